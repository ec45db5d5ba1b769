/*
 * Stores server, database, login and password in an encrypted file in the current directory and
 * reads them back. SaveConfig writes the values with a BinaryWriter to a plain temporary file, has
 * CryptoHelper.EncryptFile produce the config file from it, and deletes the temporary file.
 * ReadConfig reverses this with CryptoHelper.DecryptFile and a BinaryReader. The first constructor
 * supplies values for saving; the second names the file to read, after which ReadConfig(string)
 * fills the properties.
 */
using System;

namespace BUSLayer
{
    public class iSalesConfig
    {
        /// <summary>
        /// Both constructors place this temporary file in the current directory. It holds the
        /// values unencrypted between writing or decrypting and its deletion.
        /// </summary>
        private const string _TmpConfigFile = "TmpDRASALIADataConfig.config";

        #region configurations
        private string ConfigFile = "";
        private string TmpConfigFile = "";

        /// <summary>
        /// Server name
        /// </summary>
        private string _Server = "";
        public string Server { get { return _Server; } }

        /// <summary>
        /// Database name
        /// </summary>
        private string _Database = "";
        public string Database { get { return _Database; } }

        /// <summary>
        /// Database login name
        /// </summary>
        private string _UserID = "";
        public string UserID { get { return _UserID; } }

        /// <summary>
        /// Database login password
        /// </summary>
        private string _Password = "";
        public string Password { get { return _Password; } }
        #endregion

        #region constructor
        public iSalesConfig(string Server, string Database, string UserID, string Password)
        {
            // With this constructor, ConfigFile stays empty until SaveConfig sets it.
            TmpConfigFile = string.Format("{0}\\{1}", System.Environment.CurrentDirectory, _TmpConfigFile);
            _Server = Server;
            _Database = Database;
            _UserID = UserID;
            _Password = Password;
        }

        public iSalesConfig(string FileName)
        {
            TmpConfigFile = string.Format("{0}\\{1}", System.Environment.CurrentDirectory, _TmpConfigFile);
            ConfigFile = string.Format("{0}\\{1}", System.Environment.CurrentDirectory, FileName);
        }
        #endregion

        #region callback function
        /// <summary>
        /// A progress callback that does nothing, shared by all instances and passed to every
        /// CryptoHelper call.
        /// </summary>
        private static CryptoProgressCallBack back = new CryptoProgressCallBack(ProgressCallBackEncrypt);

        /// <summary>
        /// Callback for process encrypt
        /// </summary>
        /// <param name="min">progress min</param>
        /// <param name="max">progress max</param>
        /// <param name="value">value current progress</param>
        private static void ProgressCallBackEncrypt(int min, int max, int value)
        {
        }

        #endregion

        #region encrypt/decrypt config
        /// <summary>
        /// Save config to file
        /// </summary>
        public bool SaveConfig(string private_key)
        {
            bool flag = false;
            // When the constructor gave no file name, the key argument itself becomes the config
            // file name in the current directory.
            if (ConfigFile == "") ConfigFile = string.Format("{0}\\{1}", System.Environment.CurrentDirectory, private_key);
            System.IO.FileStream fs = System.IO.File.Create(TmpConfigFile);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
            // The four values are written in the same order 100 times, and readers take only the
            // first set. BinaryWriter length-prefixes each string and throws on null, so none of
            // the values may be null.
            for (int i = 0; i < 100; i++)
            {
                bw.Write(_Server);
                bw.Write(_Database);
                bw.Write(_UserID);
                bw.Write(_Password);
            }
            bw.Close();
            fs.Close();

            // True is returned only after EncryptFile returns and the temporary file is deleted.
            // Exceptions from file access or CryptoHelper are not caught.
            if (System.IO.File.Exists(TmpConfigFile))
            {
                CryptoHelper.EncryptFile(TmpConfigFile, ConfigFile, private_key, back);
                System.IO.File.Delete(TmpConfigFile);
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Read config file
        /// </summary>
        public void ReadConfig(ref string _Server, ref string _Database,
            ref string UID, ref string PWD, string public_key)
        {
            CryptoHelper.DecryptFile(ConfigFile, TmpConfigFile, public_key, back);
            System.IO.FileStream fs = System.IO.File.OpenRead(TmpConfigFile);
            System.IO.BinaryReader bw = new System.IO.BinaryReader(fs);
            // The ref parameters hide the fields of the same names. This overload therefore fills
            // the caller's variables and leaves the instance's properties unchanged.
            _Server = bw.ReadString();
            _Database = bw.ReadString();
            UID = bw.ReadString();
            PWD = bw.ReadString();
            bw.Close();
            fs.Close();
            System.IO.File.Delete(TmpConfigFile);
        }

        public void ReadConfig(string public_key)
        {
            CryptoHelper.DecryptFile(ConfigFile, TmpConfigFile, public_key, back);
            System.IO.FileStream fs = System.IO.File.OpenRead(TmpConfigFile);
            System.IO.BinaryReader bw = new System.IO.BinaryReader(fs);
            // The read order must match SaveConfig: server, database, user id, password.
            _Server = bw.ReadString();
            _Database = bw.ReadString();
            _UserID = bw.ReadString();
            _Password = bw.ReadString();
            bw.Close();
            fs.Close();
            System.IO.File.Delete(TmpConfigFile);
        }

        public static bool GetFile(string FileName)
        {
            // Resolves the name against the current working directory, as the constructors do.
            string ConfigFile = string.Format("{0}\\{1}", System.Environment.CurrentDirectory, FileName);
            return System.IO.File.Exists(ConfigFile);
        }
        #endregion
    }
}
