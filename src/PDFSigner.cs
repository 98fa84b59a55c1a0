using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Security;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ZenveTia {
	/// <summary>
	/// Writes a signed copy of a PDF: the signature is made with the private key of the chosen
	/// certificate and carries that certificate, and the copy keeps the metadata handed in.
	/// </summary>
	class PDFSigner {
		private string inputPDF;
		private string outputPDF;
		private X509Certificate2 cert;
		private MetaData metadata;

		public PDFSigner(String input, String output, X509Certificate2 certificate, MetaData md)
		{
			inputPDF = input;
			outputPDF = output;
			cert = certificate;
			metadata = md;
		}

		/// <summary>
		/// A visible signature is a box on page 1; otherwise the signature has no appearance.
		/// </summary>
		public void Sign(String reason, String contact, String location, bool visible)
		{
			PdfReader reader = new PdfReader(inputPDF);
			try
			{
				using (FileStream output = new FileStream(outputPDF, FileMode.Create, FileAccess.Write))
				{
					PdfStamper stamper = PdfStamper.CreateSignature(reader, output, '\0');
					stamper.MoreInfo = metadata.getMetaData();
					stamper.XmpMetadata = metadata.getStreamedMetaData();

					PdfSignatureAppearance appearance = stamper.SignatureAppearance;
					appearance.SetCrypto(DotNetUtilities.GetKeyPair(cert.PrivateKey).Private,
						new Org.BouncyCastle.X509.X509Certificate[] { DotNetUtilities.FromX509Certificate(cert) },
						null, PdfSignatureAppearance.WincerSigned);
					appearance.Reason = reason;
					appearance.Contact = contact;
					appearance.Location = location;
					if (visible)
						appearance.SetVisibleSignature(new Rectangle(36, 36, 236, 96), 1, null);
					stamper.Close();
				}
			}
			finally
			{
				reader.Close();
			}
		}
	}
}
