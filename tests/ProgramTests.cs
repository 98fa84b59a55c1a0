/*
 * Each test works on real files: a small PDF is written with an author, signed through PDFSigner
 * with the test certificate, and read back, so the checks cover the signature, the certificate and
 * reason inside it, and the metadata. Other tests load the same PKCS#12 file through Cert and call
 * Main by reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Crypto.Parameters;
using Xunit;

namespace ZenveTia.Tests {
	public class ProgramTests {
		// signer.pfx holds a self-signed test certificate and its key; the password is "test".
		static readonly string pfxPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "signer.pfx");

		[Theory]
		[InlineData(false, null)]
		[InlineData(true, "Zatwierdzenie")]
		public void SignedCopyVerifiesAndKeepsTheMetadata(bool visible, string reason) {
			string input = Path.GetTempFileName(), output = Path.GetTempFileName();
			Document document = new Document();
			PdfWriter.GetInstance(document, new FileStream(input, FileMode.Create));
			document.AddAuthor("Jan Kowalski");
			document.Open();
			document.Add(new Paragraph("Raport"));
			document.Close();
			// Exportable lets the signer read the private key's parameters when it turns the key
			// into a BouncyCastle key pair.
			X509Certificate2 cert = new X509Certificate2(pfxPath, "test", X509KeyStorageFlags.Exportable);

			// As BrowseForm.signPDF joins them.
			MetaData metadata = new MetaData();
			PdfReader reader = new PdfReader(input);
			// Only the reader's Info is handed over; the asserts below expect its author in the
			// Info dictionary and in the XMP stream.
			metadata.Info = reader.Info;
			reader.Close();
			new PDFSigner(input, output, cert, metadata).Sign(reason, null, null, visible);

			PdfReader signed = new PdfReader(output);
			AcroFields fields = signed.AcroFields;
			string name = Assert.Single(fields.GetSignatureNames());
			Assert.True(fields.SignatureCoversWholeDocument(name));
			PdfPkcs7 pkcs7 = fields.VerifySignature(name);
			Assert.True(pkcs7.Verify());
			Assert.Equal(cert.RawData, pkcs7.SigningCertificate.GetEncoded());
			Assert.Equal(reason, pkcs7.Reason);
			Assert.Equal("Jan Kowalski", signed.Info["Author"]);
			Assert.Contains("Jan Kowalski", Encoding.UTF8.GetString(signed.Metadata));
			float[] position = fields.GetFieldPositions(name);
			// The array holds page, then the corners; visible gives 236 > 36, while an invisible
			// field has a zero box, so 0 > 0 is false.
			Assert.Equal(visible, position[3] > position[1]);
			signed.Close();
			File.Delete(input);
			File.Delete(output);
		}

		[Fact]
		public void CertReadsTheKeyAndChainOfAPkcs12File() {
			Cert cert = new Cert(pfxPath, "test");
			Assert.True(cert.AsymmetricKey.IsPrivate);
			Org.BouncyCastle.X509.X509Certificate leaf = Assert.Single(cert.Chain);
			// Equal moduli show that the private key belongs to the single certificate in the
			// chain.
			Assert.Equal(((RsaKeyParameters)leaf.GetPublicKey()).Modulus, ((RsaKeyParameters)cert.AsymmetricKey).Modulus);
		}

		// Past the check Main would open a window or a message box, which fails here with no display.
		[Theory]
		[InlineData(new object[] { new string[] { "a", "b", "c" } })]
		[InlineData(new object[] { new string[] { "wrong", "print", "r.htm", "", "", "", "_" } })]
		public void MainReturnsBeforeAnyWindowOnWrongArguments(string[] pars) {
			// Passing means Invoke returns without an exception.
			typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { pars });
		}
	}
}
