/*
 * Wraps BouncyCastle RSA operations with no shared state between calls. It can generate a key pair
 * and return both halves as PEM text, or sign bytes with SHA1withRSA using a PEM private key and
 * return Base64. It can also turn PEM keys into RSACryptoServiceProvider objects. The readers cast
 * whatever the PEM decodes to, so a private PEM must decode to a key pair and a public PEM to bare
 * RSA key parameters, or an InvalidCastException is thrown.
 */
using System;

using System.Security.Cryptography;

using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Utilities;
using System.IO;

namespace muArt
{
    public static class RsaHelper
    {
        public static void GenerateRsaKeyPair(int keySize, out string privateKey, out string publicKey)
        {
            RsaKeyPairGenerator keyGenerator = new RsaKeyPairGenerator();
            // keySize is in bits and is passed to the generator unchanged.
            KeyGenerationParameters param = new KeyGenerationParameters(new SecureRandom(), keySize);
            keyGenerator.Init(param);
            AsymmetricCipherKeyPair pair = keyGenerator.GenerateKeyPair();

            
            using (StringWriter privateWriter = new StringWriter())
            {
                PemWriter pem = new PemWriter(privateWriter);
                pem.WriteObject(pair.Private);
                // Flushes the PEM output into the StringWriter before its text is read.
                pem.Writer.Flush();
                privateKey = privateWriter.ToString();
            }
            using (StringWriter publicWriter = new StringWriter())
            {
                PemWriter pem = new PemWriter(publicWriter);
                pem.WriteObject(pair.Public);
                pem.Writer.Flush();
                publicKey = publicWriter.ToString();
            }
        }

        public static string Sign(byte[] data, string pemPrivateKey)
        {
            using (TextReader reader = new StringReader(pemPrivateKey))
            {
                // A traditional RSA private key PEM, such as the one GenerateRsaKeyPair writes,
                // decodes to a key pair; the public half is ignored.
                AsymmetricCipherKeyPair pemKey = (AsymmetricCipherKeyPair)new PemReader(reader).ReadObject();
                RsaPrivateCrtKeyParameters priv = (RsaPrivateCrtKeyParameters)pemKey.Private;
                ISigner sig = SignerUtilities.GetSigner("SHA1withRSA");
                sig.Init(true, priv);
                sig.BlockUpdate(data, 0, data.Length);
                // The raw signature is as long as the modulus, for example 256 bytes for a
                // 2048-bit key, which becomes 344 Base64 characters.
                return Convert.ToBase64String(sig.GenerateSignature());
            }   
        }

        public static RSACryptoServiceProvider PrivateKeyFromPem(string pem)
      {
            using (System.IO.TextReader reader = new System.IO.StringReader(pem))
            {
                AsymmetricCipherKeyPair pemKey = (AsymmetricCipherKeyPair)new PemReader(reader).ReadObject();
                RsaPrivateCrtKeyParameters priv = (RsaPrivateCrtKeyParameters)pemKey.Private;
                var rsa = new RSACryptoServiceProvider();
                // D must be as long as the modulus and the CRT values half as long, leading zeros kept
                int size = priv.Modulus.ToByteArrayUnsigned().Length, half = (size + 1) / 2;
                // For a 2048-bit key, size is 256 and half is 128, so a P that happens to have a
                // leading zero byte is padded back to 128 bytes instead of 127. ImportParameters
                // rejects the mismatched lengths that plain ToByteArrayUnsigned could produce.
                // Modulus and public exponent need no padding.
                RSAParameters parms = new RSAParameters()
                {
                    Modulus = priv.Modulus.ToByteArrayUnsigned(),
                    P = BigIntegers.AsUnsignedByteArray(half, priv.P),
                    Q = BigIntegers.AsUnsignedByteArray(half, priv.Q),
                    DP = BigIntegers.AsUnsignedByteArray(half, priv.DP),
                    DQ = BigIntegers.AsUnsignedByteArray(half, priv.DQ),
                    InverseQ = BigIntegers.AsUnsignedByteArray(half, priv.QInv),
                    D = BigIntegers.AsUnsignedByteArray(size, priv.Exponent),
                    Exponent = priv.PublicExponent.ToByteArrayUnsigned()
                };

                rsa.ImportParameters(parms);
              
                return rsa;
            }   
        }
        public static RSACryptoServiceProvider PublicKeyFromPem(string pem)
      {
            using (System.IO.TextReader reader = new System.IO.StringReader(pem))
            {
                // The cast needs a PEM that holds only a public key, such as the public output of
                // GenerateRsaKeyPair.
                RsaKeyParameters pubKey = (RsaKeyParameters)new PemReader(reader).ReadObject();
            
                var rsa = new RSACryptoServiceProvider();
                // Only the public parts are imported, so the returned provider can verify or
                // encrypt but cannot sign.
                RSAParameters parms = new RSAParameters()
                {
                    Modulus = pubKey.Modulus.ToByteArrayUnsigned(),
                    Exponent = pubKey.Exponent.ToByteArrayUnsigned()
          
                };

                rsa.ImportParameters(parms);

                return rsa;
            }
        }
    }
}
