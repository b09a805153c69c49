/*
 * Tests MsgHeadValidator.AssertSignature against a head signed here with XDocumentSigner and a
 * test certificate. Head gives a new unsigned document on each call, Signed signs that document in
 * place and returns its root typed as MsgHead, and Validator builds the validator from a real
 * schema validator and signer. An intact signature passes, while a head changed after signing and
 * a head never signed both raise BusinessLogicException.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml.Linq;

    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Exceptions;

    using Xunit;

    /// <summary>
    /// Before a prescription (M1) or a recall (M5) is sent, its message head must carry a signature that verifies:
    /// an unsigned head and a head changed after signing are refused as business errors (the sender then keeps the
    /// prescription pending as an invalid head).
    /// </summary>
    public class MsgHeadValidatorTests
    {
        /// <summary>
        /// A new document on each call, so signing or editing one head never reaches another.
        /// </summary>
        private static XDocument Head() => new XDocument(XElement.Parse(
            "<MsgHead xmlns=\"http://www.kith.no/xmlstds/msghead/2006-05-24\"><MsgInfo><MsgId>1</MsgId><GenDate>2026-02-03T09:15:00</GenDate></MsgInfo></MsgHead>"));

        // A self-signed test certificate with its key (RSA 1024, password "test"), made for these tests.
        private const string TestCertificate =
            "MIIGAQIBAzCCBccGCSqGSIb3DQEHAaCCBbgEggW0MIIFsDCCAq8GCSqGSIb3DQEHBqCCAqAwggKcAgEAMIIClQYJKoZIhvcNAQcB" +
            "MBwGCiqGSIb3DQEMAQMwDgQIQLpZGN22wsgCAggAgIICaKvDrY6Bk7JOeISXsyxGbUmAfvKOSJCteNe74PN9oCh4AfqHnejoTkm3" +
            "YRrvs8wQbg4fBf+PT7zmWddHUzoM4Kw0ZZaERLhyMmlV6bDYoDfI4GVAERTHAxX+ERtiC+YdahvcWaQaCn9ved8BTWJw2CMWdHkf" +
            "eG0MAwnX0woziHDXnpZieQe+Ymyu+VSJ0M9uvqZ3Maxf892ngRB0SNDT5oXUnFFmCjIjIU0nbB9ZRo+9X1+hkDLqlx5vclZvxVkv" +
            "8rympqw9kpM1lvjv7pallNG5Haq/314NxlkyOw5kWq72ZZF+X4DJxpQ7hguG8UsbNnideqGuV5ToBUB5xMN/o9v7wyaAp9GrAVBW" +
            "ax8StCqlyzsLrtA4JhhVRt+EQ0NkE+5Vp6txPJi5y6n0EtAlFJjGvzUUCpKIojEC2djJ7/+28UTVdjRF5JUI3nOLCuJXE02Hav6q" +
            "lyWuNLthfQqkB693CX9Lt8/Ls8iSc7HlArL7AXRpFjdzXk8bK2fDA+ddMO90zcwSrgVEFo+gb45M5BgBQvGEm919/adhPxsekuGB" +
            "QxzBT5RvLd0cXrKwMUf2UmjPhevcA9grPbUgVLUY+gKH0Xf3OprtmjinUGTjDTt2GWbnNcrXHbHtl1waHM5q3/8eWrLDN7XyBEtq" +
            "K70PzHBj38qvdA8NsoP3NLMTuXGCAMO2Cp96YnXy8XY+scOw32JmyzFw5dcxj92u3xFf0Byq6H/vFdmg5ARO3/hN50+OytwueUzX" +
            "nP89Dz1IFUynt5yGuLSJNHaUc+Z9C6FZZCw5jK8KBrnVhay5Uierdo7HVpvpzLGjDcUwggL5BgkqhkiG9w0BBwGgggLqBIIC5jCC" +
            "AuIwggLeBgsqhkiG9w0BDAoBAqCCAqYwggKiMBwGCiqGSIb3DQEMAQMwDgQIFa6DDas3wvsCAggABIICgNazyHvdv/IEThlcNuZE" +
            "35yCBFgLcQViZrgyNMcbfU5GOQ2rv3GA0CT6+qyflSof17U5yCk/1RnWCciZ0gwZdDc8yVCRO5qhx7S1GokyCRJeGjOZQ3MGajvC" +
            "5r1zofxsn+PvVvd0xV2v8ocIP4AiuVnXAbAxtzcRJafdW9n6sKqAFSGP8OTk8Zt7DBnwplJULBcpV9GTbIgup2iv8eJLmX1F+Gn9" +
            "ft2DP7x3NfoTHnT4MDr+yQbkLGDVwHraLtAUuVeTI2yDOr7Yq3+n4elP9YFdUQ3rBgLT6UMlOncNef+obQJum1/CSdhvx86Tp94N" +
            "YjM8MFfH5DSTkYZkRwO55DCpOstg7CBb5Edq8FbQj31QonyUhhvRre7tk/HabhVDscFImTHNJlyA52NrYhmLRL/H5f9flIkoeHyW" +
            "IIKUTzEU0CLT9HFaieEuswJZty+V7KI96up9gH03jvlX4wS1zEQA5JOZ/TLW3nJAXbpXHovzAX+tnLWwh2irUbPGqtMp8j2cX2PL" +
            "6neF91tbzP9fcodvxMAjuYEqpw5yKCu0X0dq/Pdr6txLH6jOoC8x8vbcOomwBzxkJc7M5sbe+/cOsDPd4Ud/R6s8SbY3vr3FTxeS" +
            "07SSG8NCuMhz+DXbUq1X8JJ/jnlARXhvKmfYU3JyoHZLCA0idnnHyjzmaxVhD4at/d8qRMjG0Y41resIZTQgT4N2RqzAKCtQI+AT" +
            "ypkflWVm+NaHzSKGNLVBQLEgvHTn2ILGj1E64XppqlKxWacClkHOrWjFdA237fIlcwcpbsUXd/IbGVRUJXVYOQUd/3yhOwOvCDLv" +
            "ZydKIoRiWiJQ9AM5knzYILnwkd69AaGZc70xJTAjBgkqhkiG9w0BCRUxFgQU36tsI12oZHYj5TrYFVssWnl18hAwMTAhMAkGBSsO" +
            "AwIaBQAEFLnvyx16tTPSBe5IgIXr8DpTaLIsBAhWGyTPnxgI8gICCAA=";

        /// <summary>
        /// Signs the document in place, so the returned root is the signed element itself.
        /// </summary>
        private static MsgHead Signed(XDocument head)
        {
            // Exportable is needed so the private key parameters can be exported on the next
            // lines.
            var certificate = new X509Certificate2(Convert.FromBase64String(TestCertificate), "test", X509KeyStorageFlags.Exportable);
            using (var rsa = new RSACryptoServiceProvider())
            {
                // The private key is copied into an RSACryptoServiceProvider, the key type SignXml
                // is given here; it is disposed once signing is done.
                rsa.ImportParameters(((RSA)certificate.PrivateKey).ExportParameters(true));
                new XDocumentSigner().SignXml(certificate, rsa, head, null, null);
            }

            return (MsgHead)head.Root;
        }

        /// <summary>
        /// A new validator for each check, so no check depends on an earlier one.
        /// </summary>
        private static MsgHeadValidator Validator() => new MsgHeadValidator(new XDocumentValidator(), new XDocumentSigner());

        [Fact]
        public void OnlyAHeadWithAnIntactSignatureIsSentOn()
        {
            // The intact signed head must pass without throwing.
            var signed = Signed(Head());
            Validator().AssertSignature(signed);

            // Untyped is the signed element itself, so changing MsgId after signing breaks the
            // signature of this same head.
            signed.Untyped.Descendants(XName.Get("MsgId", "http://www.kith.no/xmlstds/msghead/2006-05-24")).Single().Value = "2";
            Assert.Throws<BusinessLogicException>(() => Validator().AssertSignature(signed));
            // A fresh head from Head() has no signature at all, and is refused the same way.
            Assert.Throws<BusinessLogicException>(() => Validator().AssertSignature((MsgHead)Head().Root));
        }
    }
}
