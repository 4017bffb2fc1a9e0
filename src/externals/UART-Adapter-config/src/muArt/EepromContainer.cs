/*
 * Signs product information and packs it into a byte block for the EEPROM user area, then later
 * reads such a block back and checks its signature. Writing goes through the signing constructor
 * and then ToByteArray. Reading goes through FromByteArray and then VerifySignature with the
 * matching public key. Both sides share the static curve parameters and CreateSigner, which must
 * stay identical for signatures to verify.
 */
using System;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;

namespace muArt
{
    // The product information as stored in the EEPROM user area, signed with ECDSA on secp112r2:
    // [payload length: 1 byte][payload: XML of the ProductInformation][signature: r and s, 14 bytes each]
    internal class EepromContainer
    {
        private static readonly X9ECParameters Curve = ECNamedCurveTable.GetByName("secp112r2");
        private static readonly ECDomainParameters Domain = new ECDomainParameters(Curve.Curve, Curve.G, Curve.N, Curve.H);
        /// <summary>
        /// This is the fixed width of r plus s. Each is the byte length of the curve order rounded
        /// up, so an order of 105 to 112 bits gives 14 bytes, 28 in all.
        /// </summary>
        private static readonly int SignatureLength = 2 * ((Curve.N.BitLength + 7) / 8);

        internal byte[] Payload { get; private set; }
        private byte[] Signature;

        private EepromContainer() { }

        // privateKey: base64 of the private number
        internal EepromContainer(ProductInformation info, string privateKey)
        {
            Payload = XmlHelper.SerializeToXmlByteArray(info);
            ISigner signer = CreateSigner();
            signer.Init(true, new ECPrivateKeyParameters(new BigInteger(1, Convert.FromBase64String(privateKey)), Domain));
            signer.BlockUpdate(Payload, 0, Payload.Length);
            Signature = signer.GenerateSignature();
        }

        private static ISigner CreateSigner()
        {
            // Hashes the payload with SHA-256 and encodes the signature as fixed-width r followed
            // by s, which lets FromByteArray cut it at SignatureLength.
            return new DsaDigestSigner(new ECDsaSigner(), new Sha256Digest(), PlainDsaEncoding.Instance);
        }

        internal byte[] ToByteArray()
        {
            byte[] data = new byte[1 + Payload.Length + Signature.Length];
            // The length byte keeps only the low eight bits, so FromByteArray reads the payload
            // back correctly only when it is under 256 bytes.
            data[0] = (byte)Payload.Length;
            Payload.CopyTo(data, 1);
            Signature.CopyTo(data, 1 + Payload.Length);
            return data;
        }

        // data: the whole user area, padding after the container included
        internal static EepromContainer FromByteArray(byte[] data)
        {
            // Uses the private constructor, so no key is needed. The data must hold at least 1 +
            // length + SignatureLength bytes or Array.Copy throws, and anything after that is
            // ignored.
            EepromContainer ec = new EepromContainer();
            ec.Payload = new byte[data[0]];
            ec.Signature = new byte[SignatureLength];
            Array.Copy(data, 1, ec.Payload, 0, ec.Payload.Length);
            Array.Copy(data, 1 + ec.Payload.Length, ec.Signature, 0, ec.Signature.Length);
            return ec;
        }

        // publicKey: base64 of the uncompressed curve point
        internal bool VerifySignature(string publicKey)
        {
            ISigner verifier = CreateSigner();
            verifier.Init(false, new ECPublicKeyParameters(Curve.Curve.DecodePoint(Convert.FromBase64String(publicKey)), Domain));
            verifier.BlockUpdate(Payload, 0, Payload.Length);
            return verifier.VerifySignature(Signature);
        }
    }
}
