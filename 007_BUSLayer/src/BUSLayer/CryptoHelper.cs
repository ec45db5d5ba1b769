/*
 * Encrypts and decrypts whole files with a key derived from a password. An encrypted file holds 16
 * bytes of salt, then 16 bytes of check value, then the AES ciphertext. EncryptFile writes that
 * header and DecryptFile reads it back. Both directions get the key, IV and check from DeriveKeys
 * and stream the data through Copy.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace BUSLayer
{
    /// <summary>
    /// Encrypts a file to another file with a password (AES-256, key and IV from PBKDF2 over a random
    /// salt) and decrypts it back. A check value derived from the password is stored ahead of the data,
    /// so a wrong password throws CryptoHelpException before anything is written.
    /// </summary>
    public static class CryptoHelper
    {
        private const int SaltSize = 16;
        private const int Iterations = 10000;
        private const int BufferSize = 4096;

        private static void DeriveKeys(string password, byte[] salt, out byte[] key, out byte[] iv, out byte[] check)
        {
            // One generator gives a single byte stream, so the order key (32 bytes), IV (16),
            // check (16) decides which bytes each part gets, and it must stay the same for both
            // directions; a null password counts as empty.
            using (var kdf = new Rfc2898DeriveBytes(password ?? string.Empty, salt, Iterations))
            {
                key = kdf.GetBytes(32);
                iv = kdf.GetBytes(16);
                check = kdf.GetBytes(16);
            }
        }

        public static void EncryptFile(string inFile, string outFile, string password, CryptoProgressCallBack callBack)
        {
            byte[] salt = new byte[SaltSize];
            // A new salt on each call gives every encrypted file its own key and IV, even under
            // the same password.
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            DeriveKeys(password, salt, out byte[] key, out byte[] iv, out byte[] check);
            using (FileStream fin = File.OpenRead(inFile))
            using (FileStream fout = File.Create(outFile))
            {
                fout.Write(salt, 0, salt.Length);
                fout.Write(check, 0, check.Length);
                // The CryptoStream is disposed before fout, so the final padded block is written
                // into the file before it closes.
                using (Aes aes = Aes.Create())
                using (var cs = new CryptoStream(fout, aes.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                    Copy(fin, cs, callBack);
            }
        }

        public static void DecryptFile(string inFile, string outFile, string password, CryptoProgressCallBack callBack)
        {
            using (FileStream fin = File.OpenRead(inFile))
            {
                byte[] salt = new byte[SaltSize];
                byte[] stored = new byte[16];
                if (fin.Read(salt, 0, salt.Length) != salt.Length || fin.Read(stored, 0, stored.Length) != stored.Length)
                    throw new CryptoHelpException("The file is not an encrypted file.");
                DeriveKeys(password, salt, out byte[] key, out byte[] iv, out byte[] check);
                // Any differing byte throws here, before outFile is created, so a wrong password
                // leaves no output file behind.
                for (int i = 0; i < check.Length; i++)
                    if (check[i] != stored[i])
                        throw new CryptoHelpException("The password is not valid for the file.");
                using (Aes aes = Aes.Create())
                using (var cs = new CryptoStream(fin, aes.CreateDecryptor(key, iv), CryptoStreamMode.Read))
                using (FileStream fout = File.Create(outFile))
                    Copy(cs, fout, callBack);
            }
        }

        private static void Copy(Stream from, Stream to, CryptoProgressCallBack callBack)
        {
            byte[] buffer = new byte[BufferSize];
            int total = 0, read;
            // total counts the bytes written so far; encrypting a 10000-byte file read in
            // 4096-byte chunks gives callbacks with 4096, 8192 and 10000.
            while ((read = from.Read(buffer, 0, buffer.Length)) > 0)
            {
                to.Write(buffer, 0, read);
                total += read;
                callBack?.Invoke(0, total, total);
            }
        }
    }
}
