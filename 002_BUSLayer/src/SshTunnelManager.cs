using Newtonsoft.Json;
using Renci.SshNet;
using Renci.SshNet.Common;
using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BUSLayer
{
    public class SshTunnelManager
    {
        /// <summary>
        /// Relative path, so it resolves against the process's current directory; saving, loading
        /// and the File.Exists checks see the same file only while that directory is unchanged.
        /// </summary>
        private const string ConfigFile = "ssh_config.dat";
        /// <summary>
        /// Encrypt and Decrypt both build the key and IV from these constants; changing either
        /// makes every saved ssh_config.dat undecryptable, so LoadConfig throws and Init returns
        /// false.
        /// </summary>
        private const string EncryptionKey = "YOUR_32_BYTE_ENCRYPTION_KEY_HERE"; // 32 bytes
        private const string EncryptionIV = "YOUR_16_BYTE_IV_";                 // 16 bytes

        private SshClient sshClient;
        private ForwardedPortLocal port;
        /// <summary>
        /// Non-null only while a monitor loop runs; Disconnect cancels and clears it, so the next
        /// StartKeepAliveMonitor creates a fresh token.
        /// </summary>
        private CancellationTokenSource cts;
        /// <summary>
        /// Monitor locks are re-entrant on the same thread, which lets TryReconnect hold this lock
        /// while calling Disconnect and Connect, which take it again.
        /// </summary>
        private readonly object syncLock = new object();

        /// <summary>
        /// Read without the lock; it is false from the moment Disconnect clears sshClient until a
        /// new client finishes connecting.
        /// </summary>
        public bool IsConnected => sshClient != null && sshClient.IsConnected;
        
        /// <summary>
        /// Returns false without a message when the file is missing or UseSsh is false; only a
        /// failure to read, decrypt or parse the file records E001, for example the FormatException
        /// thrown on non-Base64 text.
        /// </summary>
        public bool Init()
        {
            if (!File.Exists(ConfigFile)) return false;
            try
            {
                var config = LoadConfig();
                if (config != null && config.UseSsh)
                {
                    return Connect(config);
                }
            }
            catch (Exception ex)
            {
                MessageManager.SetMessage("E001", "SSH Init Error", ex.Message, MessageType.Error);
            }
            return false;
        }
        /// <summary>
        /// Same steps and results as Init.
        /// </summary>
        public bool StartSSH()
        {
            if (!File.Exists(ConfigFile)) return false;
            try
            {
                var config = LoadConfig();
                if (config != null && config.UseSsh)
                {
                    return Connect(config);
                }
            }
            catch (Exception ex)
            {
                MessageManager.SetMessage("E001", "SSH Init Error", ex.Message, MessageType.Error);
            }
            return false;
        }

        /// <summary>
        /// Runs Connect on a task and drops its bool, so the outcome shows only in
        /// MessageManager.LastMessage.
        /// </summary>
        private void ConnectInBackground(SshConfig config)
        {
            Task.Factory.StartNew(() => { Connect(config); });
        }

        /// <summary>
        /// Same sequence as Connect, except that it returns true as soon as port.Start returns,
        /// without probing the local port.
        /// </summary>
        public bool Old_Connect(SshConfig config)
        {
            lock (syncLock)
            {
                try
                {
                    Disconnect(); // Đóng cũ trước khi mở mới

                    sshClient = new SshClient(config.SshHost, config.SshPort, config.SshUser, config.SshPassword);
                    sshClient.KeepAliveInterval = TimeSpan.FromSeconds(30);

                    sshClient.ErrorOccurred += (s, e) =>
                    {
                        MessageManager.SetMessage("E004", "SSH Error", e.Exception.Message, MessageType.Error);
                        TryReconnect(config);
                    };

                    sshClient.Connect();

                    port = new ForwardedPortLocal("127.0.0.1", (uint)config.LocalPort, config.RemoteHost, (uint)config.RemotePort);
                    sshClient.AddForwardedPort(port);
                    port.Start();

                    StartKeepAliveMonitor(config);

                    MessageManager.SetMessage("S001", "SSH Connected", "SSH tunnel đã được thiết lập.", MessageType.Info);
                    return true;
                }
                catch (Exception ex)
                {
                    MessageManager.SetMessage("E002", "SSH Connection Error", ex.Message, MessageType.Error);
                    return false;
                }
            }
        }
        /// <summary>
        /// Holds syncLock for the whole attempt, including the probe loop, so Disconnect and
        /// TryReconnect on other threads wait until it returns. Any exception records E002 and
        /// returns false, leaving fields already assigned for the next Disconnect to clear.
        /// </summary>
        public bool Connect(SshConfig config)
        {
            lock (syncLock)
            {
                try
                {
                    // Disconnect records S002 here; the S001, E002 or E003 set later in this
                    // method overwrites it.
                    Disconnect();

                    sshClient = new SshClient(config.SshHost, config.SshPort, config.SshUser, config.SshPassword);
                    sshClient.KeepAliveInterval = TimeSpan.FromSeconds(30);

                    // The handler is attached to this new client instance only, so each
                    // reconnect's client carries its own single handler.
                    sshClient.ErrorOccurred += (s, e) =>
                    {
                        MessageManager.SetMessage("E004", "SSH Error", e.Exception.Message, MessageType.Error);
                        TryReconnect(config);
                    };

                    sshClient.Connect();

                    port = new ForwardedPortLocal("127.0.0.1", (uint)config.LocalPort, config.RemoteHost, (uint)config.RemotePort);
                    sshClient.AddForwardedPort(port);
                    port.Start();

                    // ⏰ Chờ tối đa 5 giây cho cổng hoàn tất
                    int wait = 0;
                    // Each pass probes for up to 500 ms and then sleeps 500 ms. If the first probe
                    // succeeds wait stays 0; if ten sleeps pass and the eleventh probe also fails,
                    // the post-increment leaves wait at 11.
                    while (!IsSqlPortOpen("127.0.0.1", config.LocalPort) && wait++ < 10)
                    {
                        System.Threading.Thread.Sleep(500);
                    }

                    // Only 11 means timeout: a port that answers on the eleventh probe leaves wait
                    // at 10 and counts as up.
                    if (wait > 10)
                    {
                        MessageManager.SetMessage("E003", "SSH Tunnel Error", "Không thể mở tunnel SSH đến SQL Server.", MessageType.Error);
                        return false;
                    }

                    // Reached only after the probe succeeds, so a failed attempt leaves no monitor
                    // running; TryReconnect starts one itself in that case.
                    StartKeepAliveMonitor(config);

                    MessageManager.SetMessage("S001", "SSH Connected", "SSH tunnel đã được thiết lập.", MessageType.Info);
                    return true;
                }
                catch (Exception ex)
                {
                    MessageManager.SetMessage("E002", "SSH Connection Error", ex.Message, MessageType.Error);
                    return false;
                }
            }
        }

        /// <summary>
        /// True only if the TCP handshake completes within 500 ms; the using block closes the probe
        /// connection, and any socket exception counts as closed.
        /// </summary>
        private bool IsSqlPortOpen(string host, int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    var result = client.BeginConnect(host, port, null, null);
                    return result.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(500)) && client.Connected;
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// The loop wakes every 3 seconds and ends within one sleep after cancellation; passing
        /// cts.Token to StartNew also skips the task if cancellation comes before it starts.
        /// </summary>
        private void StartKeepAliveMonitor(SshConfig config)
        {
            if (cts == null) cts = new CancellationTokenSource();
            var token = cts.Token;

            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                while (!token.IsCancellationRequested)
                {
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(3));
                    if (!token.IsCancellationRequested && !IsConnected)
                    {
                        TryReconnect(config);
                    }
                }
            }, cts.Token);
        }
        /// <summary>
        /// True when the file exists and decodes to a non-null config, whether or not UseSsh is
        /// set; decode errors record E001 as in Init.
        /// </summary>
        public bool IsExist()
        {
            if (!File.Exists(ConfigFile)) return false;
            try
            {
                var config = LoadConfig();
                if (config != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageManager.SetMessage("E001", "SSH Init Error", ex.Message, MessageType.Error);
            }
            return false;
        }

        /// <summary>
        /// Called from the ErrorOccurred handler and the monitor loop. Connect runs Disconnect
        /// again, which finds the fields already null and only records S002. If Connect fails, a
        /// new monitor is started so retries continue every 3 seconds.
        /// </summary>
        private void TryReconnect(SshConfig config)
        {
            lock (syncLock)
            {
                try
                {
                    Disconnect(); // Phải đóng trước khi reconnect
                    if (!Connect(config)) StartKeepAliveMonitor(config);
                }
                catch (Exception ex)
                {
                    MessageManager.SetMessage("E005", "SSH Reconnect Error", ex.Message, MessageType.Error);
                }
            }
        }

        /// <summary>
        /// Cancels the monitor first, so a loop that wakes afterwards sees cancellation before it
        /// can treat the closing session as a drop; then stops the forward before removing it from
        /// a still-connected client, then disconnects and disposes the client. Each step skips
        /// fields already null, and any exception records E003, the code Connect also uses for a
        /// tunnel timeout.
        /// </summary>
        public void Disconnect()
        {
            lock (syncLock)
            {
                try
                {
                    if (cts != null)
                    {
                        cts.Cancel();
                        cts.Dispose();
                        cts = null;
                    }

                    if (port != null)
                    {
                        if (port.IsStarted) port.Stop();
                        if (sshClient != null && sshClient.IsConnected)
                            sshClient.RemoveForwardedPort(port);
                        port = null;
                    }

                    if (sshClient != null)
                    {
                        if (sshClient.IsConnected) sshClient.Disconnect();
                        sshClient.Dispose();
                        sshClient = null;
                    }

                    MessageManager.SetMessage("S002", "SSH Disconnected", "Tunnel đã được đóng.", MessageType.Info);
                }
                catch (Exception ex)
                {
                    MessageManager.SetMessage("E003", "SSH Disconnection Error", ex.Message, MessageType.Error);
                }
            }
        }

        /// <summary>
        /// Overwrites ssh_config.dat with the Base64 text of the encrypted JSON; exceptions from
        /// serialization, encryption or the file system reach the caller.
        /// </summary>
        public void SaveConfig(SshConfig config)
        {
            var json = JsonConvert.SerializeObject(config);
            var encrypted = Encrypt(json);
            File.WriteAllText(ConfigFile, encrypted);
        }

        /// <summary>
        /// Throws on a missing file, bad Base64, data that fails to decrypt or invalid JSON; Init,
        /// StartSSH and IsExist catch these, and any other caller must. JSON text of null yields a
        /// null config, which those three treat as absent.
        /// </summary>
        public SshConfig LoadConfig()
        {
            var encrypted = File.ReadAllText(ConfigFile);
            var json = Decrypt(encrypted);
            return JsonConvert.DeserializeObject<SshConfig>(json);
        }

        private string Encrypt(string plainText)
        {
            // Aes accepts only 16, 24 or 32-byte keys and a 16-byte IV, so the UTF-8 byte counts
            // of the constants, not their character counts, decide whether these assignments
            // succeed.
            byte[] key = Encoding.UTF8.GetBytes(EncryptionKey);
            byte[] iv = Encoding.UTF8.GetBytes(EncryptionIV);

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;

                using (var encryptor = aes.CreateEncryptor())
                using (var ms = new MemoryStream())
                using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                using (var writer = new StreamWriter(cs))
                {
                    writer.Write(plainText);
                    // Closing the writer flushes through the CryptoStream, which writes the final
                    // padded block; calling ToArray before that would return truncated data, and
                    // ToArray still works on the now-closed MemoryStream.
                    writer.Close();
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        private string Decrypt(string cipherText)
        {
            byte[] key = Encoding.UTF8.GetBytes(EncryptionKey);
            byte[] iv = Encoding.UTF8.GetBytes(EncryptionIV);

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;

                using (var decryptor = aes.CreateDecryptor())
                using (var ms = new MemoryStream(Convert.FromBase64String(cipherText)))
                using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (var reader = new StreamReader(cs))
                {
                    // StreamReader defaults to UTF-8, matching the StreamWriter in Encrypt, so the
                    // JSON round-trips unchanged; a wrong key or altered text usually fails the
                    // padding check with a CryptographicException.
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
