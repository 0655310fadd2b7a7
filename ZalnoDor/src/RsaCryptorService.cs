using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZalnoDor
{
    /// <summary>
    /// Decrypts the saved account list (SaveAccountSetting.txt) with the RSA private key of
    /// dKey.xml. The text is Base64 of one or more RSA blocks (PKCS#1 v1.5, each as long as the
    /// key), whose plain bytes together are the UTF-8 text.
    /// </summary>
    public class RsaCryptorService
    {
        private const string KeyFileName = "dKey.xml";

        private readonly string KeyContainerName;
        private RSACryptoServiceProvider rsa = null;

        public RsaCryptorService(string keyContainerName)
        {
            KeyContainerName = keyContainerName;
        }

        /// <summary>
        /// Loads the key (RSAKeyValue XML) from dKey.xml in the given folder.
        /// </summary>
        public void ReadKey(string dir)
        {
            CspParameters cspParams = new CspParameters();
            cspParams.KeyContainerName = KeyContainerName;
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider(cspParams);
            // The key lives in the file only; it is not kept in the machine's key store.
            provider.PersistKeyInCsp = false;
            provider.FromXmlString(File.ReadAllText(Path.Combine(dir, KeyFileName)));
            rsa = provider;
        }

        public string DecryptString(string encrypted)
        {
            if (rsa == null)
                throw new InvalidOperationException("RsaCryptorService: " + KeyFileName + " not read");

            byte[] data = Convert.FromBase64String(encrypted.Trim());
            int blockSize = rsa.KeySize / 8;
            using (MemoryStream plain = new MemoryStream())
            {
                for (int offset = 0; offset < data.Length; offset += blockSize)
                {
                    byte[] block = new byte[Math.Min(blockSize, data.Length - offset)];
                    Array.Copy(data, offset, block, 0, block.Length);
                    byte[] decrypted = rsa.Decrypt(block, false);
                    plain.Write(decrypted, 0, decrypted.Length);
                }
                return Encoding.UTF8.GetString(plain.ToArray());
            }
        }
    }
}
