// Stand-in for the phone (see PhoneServer.cs): the PC's public key as the handshake brings it. It
// tells how long the signature in front of each request is, and encrypts the trust verdict.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ixdezo;

namespace Phone
{
    public sealed partial class PhoneServer
    {
        const SSPHandShakeTrustType TrustAccepted = SSPHandShakeTrustType.TRUST_ALWAYS;
        const string VerdictOk = "OK";

        sealed class HostKey
        {
            RSAParameters _key;

            /// <summary>
            /// Request 01 carries the key (base64 of its SubjectPublicKeyInfo, space-padded, then
            /// AES-encrypted) and the MD5 of the key's bytes, which must match.
            /// </summary>
            public static HostKey FromHandshake(SSPIxdaLiaequest01 request)
            {
                byte[] der = Convert.FromBase64String(DecryptKeyText(request.Enckey.ToByteArray()).TrimEnd(' '));
                using (var md5 = MD5.Create())
                    if (!md5.ComputeHash(der).SequenceEqual(request.Md5.ToByteArray()))
                        throw new CryptographicException("the PC's key does not match its MD5");
                // SEQUENCE { SEQUENCE algorithm, BIT STRING { 0 unused bits, SEQUENCE { INTEGER n, INTEGER e } } }
                int pos = 0;
                Enter(der, ref pos);
                int algorithm = Enter(der, ref pos);
                pos += algorithm;
                Enter(der, ref pos);
                pos++;
                Enter(der, ref pos);
                int length = Enter(der, ref pos);
                var modulus = der.Skip(pos).Take(length).SkipWhile(b => b == 0).ToArray();
                pos += length;
                length = Enter(der, ref pos);
                return new HostKey { _key = new RSAParameters { Modulus = modulus, Exponent = der.Skip(pos).Take(length).ToArray() } };
            }

            /// <summary>
            /// The key text is encrypted with the AES key that the PC and the phone share.
            /// </summary>
            static string DecryptKeyText(byte[] enckey)
            {
                return IxdaLia.Infrastructure.EncryptUtils.AES.AESDecrypt(Convert.ToBase64String(enckey));
            }

            /// <summary>
            /// Steps over a DER tag and length; returns the content's length.
            /// </summary>
            static int Enter(byte[] der, ref int pos)
            {
                pos++;
                int length = der[pos++];
                if (length < 0x80)
                    return length;
                int bytes = length & 0x7F;
                length = 0;
                while (bytes-- > 0)
                    length = (length << 8) | der[pos++];
                return length;
            }

            /// <summary>
            /// Each request is signed with the PC's private key: the signature is as long as the modulus.
            /// </summary>
            public int SignatureLength
            {
                get { return _key.Modulus.Length; }
            }

            /// <summary>
            /// RSA with PKCS#1 v1.5 padding, as base64.
            /// </summary>
            public string Encrypt(string text)
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(_key);
                    return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
                }
            }
        }
    }
}
