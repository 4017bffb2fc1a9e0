/*
 * Checks the pieces the form relies on without a board attached: ISO week numbering, command-line
 * parsing, the signed EEPROM container, and RSA signing with PEM keys. TestKeyPair is shared with
 * MainFormTests, which signs boards with it.
 */
using System;
using System.Text;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace muArt.Tests
{
    public class RulesTests
    {
        // a key pair of the test's own on secp112r2: base64 of the private number and of the uncompressed point
        internal static void TestKeyPair(out string privateKey, out string publicKey)
        {
            X9ECParameters curve = ECNamedCurveTable.GetByName("secp112r2");
            // Taking one bit fewer than the group order's length keeps d below the order.
            BigInteger d = new BigInteger(curve.N.BitLength - 1, new SecureRandom());
            privateKey = Convert.ToBase64String(d.ToByteArrayUnsigned());
            // The public key is the uncompressed point 0x04 followed by X and Y. For this 112-bit
            // curve that is 1 + 14 + 14 = 29 bytes, which gives 40 base64 characters.
            publicKey = Convert.ToBase64String(curve.G.Multiply(d).Normalize().GetEncoded(false));
        }

        [Fact]
        public void IsoWeekAtYearEnds()
        {
            // An early-January Sunday still belongs to week 53 of the previous ISO year, while a
            // late-December Monday already opens week 1.
            Assert.Equal(53, Helpers.GetIso8601WeekOfYear(new DateTime(2021, 1, 3)));
            Assert.Equal(1, Helpers.GetIso8601WeekOfYear(new DateTime(2024, 12, 30)));
        }

        [Fact]
        public void FactorySwitchWithAndWithoutKey()
        {
            CmdLineParser withKey = new CmdLineParser(new[] { "-factory", "S0mEkEy+/=" });
            Assert.True(withKey.Contains("factory"));
            // A key containing base64's '+', '/' and '=' stays one argument under the switch name
            // without its dash.
            Assert.Equal(new[] { "S0mEkEy+/=" }, withKey.Arguments["factory"]);

            CmdLineParser withoutKey = new CmdLineParser(new[] { "-factory" });
            Assert.True(withoutKey.Contains("factory"));
            Assert.Empty(withoutKey.Arguments["factory"]);

            Assert.False(new CmdLineParser(new string[0]).Contains("factory"));
        }

        [Fact]
        public void ContainerRoundTripsAndVerifiesOnlyWithItsKey()
        {
            TestKeyPair(out string privateKey, out string publicKey);
            ProductInformation info = new ProductInformation { Product = "μArt", Revision = "C3", DateCode = "2650", Serial = Helpers.GenerateSerial(6) };
            byte[] written = new EepromContainer(info, privateKey).ToByteArray();
            // The encoded container must stay under 88 bytes to fit the user area.
            Assert.True(written.Length < 88);

            // The container is padded with zeros, as the user area reads back, so FromByteArray
            // must find its end within a larger buffer.
            byte[] userArea = new byte[128];
            written.CopyTo(userArea, 0);
            EepromContainer read = EepromContainer.FromByteArray(userArea);
            Assert.True(read.VerifySignature(publicKey));
            Assert.Equal(info, XmlHelper.DeserializeFromXmlByteArray<ProductInformation>(read.Payload));
            Assert.False(read.VerifySignature("BMOG1BCoCu2Dr6MydJvryT5OCkHL8EuC60i0H4g="));

            // Flipping a single bit inside the container must make verification fail, and a blank
            // area must fail too.
            userArea[5] ^= 0x01;
            Assert.False(EepromContainer.FromByteArray(userArea).VerifySignature(publicKey));
            Assert.False(EepromContainer.FromByteArray(new byte[128]).VerifySignature(publicKey));
        }

        [Fact]
        public void RsaSignatureVerifiesWithThePemKeys()
        {
            RsaHelper.GenerateRsaKeyPair(1024, out string privatePem, out string publicPem);
            byte[] data = Encoding.UTF8.GetBytes("μArt C3");
            string signature = RsaHelper.Sign(data, privatePem);

            Assert.True(RsaHelper.PublicKeyFromPem(publicPem).VerifyData(data, "SHA1", Convert.FromBase64String(signature)));
            // RSA signing with SHA-1 and PKCS#1 v1.5 padding is deterministic, so re-signing with
            // the parsed private key must reproduce RsaHelper.Sign's output byte for byte.
            Assert.Equal(signature, Convert.ToBase64String(RsaHelper.PrivateKeyFromPem(privatePem).SignData(data, "SHA1")));
        }
    }
}
