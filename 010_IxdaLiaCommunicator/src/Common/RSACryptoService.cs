using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace IxdaLia.Communicator.Common
{
    /// <summary>
    /// This PC's RSA key pair for the phone link, kept in the user's key store: the public key
    /// goes to the phone in the handshake, each request frame is signed with the private key, and
    /// the phone's encrypted replies are decrypted with it.
    /// </summary>
    public class RSACryptoService
    {
        private static readonly RSACryptoService _current = new RSACryptoService();

        private readonly RSACryptoServiceProvider _rsa = new RSACryptoServiceProvider(2048, new CspParameters { KeyContainerName = "IxdaLia.PhoneLink" });

        public static RSACryptoService Current
        {
            get { return _current; }
        }

        /// <summary>
        /// The public key as base64 of its X.509 SubjectPublicKeyInfo (392 characters for 2048 bits).
        /// </summary>
        public static string GetPubkey()
        {
            RSAParameters p = _current._rsa.ExportParameters(false);
            byte[] rsaKey = Der(0x30, Der(0x02, Unsigned(p.Modulus)), Der(0x02, Unsigned(p.Exponent)));
            byte[] algorithm = Der(0x30, new byte[] { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 });
            byte[] bitString = new byte[rsaKey.Length + 1];
            Array.Copy(rsaKey, 0, bitString, 1, rsaKey.Length);
            return Convert.ToBase64String(Der(0x30, algorithm, Der(0x03, bitString)));
        }

        public byte[] SignData(byte[] data)
        {
            return _rsa.SignData(data, CryptoConfig.MapNameToOID("SHA256"));
        }

        /// <summary>
        /// Decrypts base64 text encrypted with the public key (PKCS#1 v1.5) and reads it as UTF-8.
        /// </summary>
        public string Decrypt(string base64)
        {
            return Encoding.UTF8.GetString(_rsa.Decrypt(Convert.FromBase64String(base64), false));
        }

        private static byte[] Unsigned(byte[] value)
        {
            if ((value[0] & 0x80) == 0)
            {
                return value;
            }
            byte[] padded = new byte[value.Length + 1];
            Array.Copy(value, 0, padded, 1, value.Length);
            return padded;
        }

        private static byte[] Der(byte tag, params byte[][] parts)
        {
            List<byte> content = new List<byte>();
            foreach (byte[] part in parts)
            {
                content.AddRange(part);
            }
            List<byte> result = new List<byte> { tag };
            if (content.Count < 0x80)
            {
                result.Add((byte)content.Count);
            }
            else
            {
                byte[] len = BitConverter.GetBytes(content.Count);
                Array.Reverse(len);
                int skip = 0;
                while (len[skip] == 0)
                {
                    skip++;
                }
                result.Add((byte)(0x80 | (len.Length - skip)));
                for (int i = skip; i < len.Length; i++)
                {
                    result.Add(len[i]);
                }
            }
            result.AddRange(content);
            return result.ToArray();
        }
    }
}
