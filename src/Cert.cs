/*
 * Loads a PKCS#12 file with BouncyCastle and exposes the private key of its first key entry
 * together with that entry's certificate chain. The constructors taking a path load at once; the
 * parameterless one leaves Chain and AsymmetricKey null.
 */
using System;
using System.IO;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Crypto;

namespace ZenveTia {
	class Cert {
		private AsymmetricKeyParameter akp;
		private X509Certificate[] chain;
		private string path = "";
		private string password = "";

		public X509Certificate[] Chain
		{
			get { return chain; }
		}

		public AsymmetricKeyParameter AsymmetricKey
		{
			get { return akp; }
		}

		public string Path
		{
			get { return path; }
		}

		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		/// <summary>
		/// Reads the path and password fields, so the password must be set before this runs; an
		/// empty password is used otherwise.
		/// </summary>
		private void processCert()
		{
            Pkcs12Store pk12 = new Pkcs12StoreBuilder().Build();
            pk12.Load(new FileStream(Path, FileMode.Open, FileAccess.Read), password.ToCharArray());

			//then Iterate throught certificate entries to find the private key entry

			string alias = null;
			// The first alias holding a key entry is chosen, and its chain is copied out in the
			// order the store returns it.
			foreach (string al in pk12.Aliases)
			{
				if (pk12.IsKeyEntry(al))
				{
					alias = al;
					break;
				}
			}
			akp = pk12.GetKey(alias).Key;
            {
                X509CertificateEntry[] ce = pk12.GetCertificateChain(alias);
                chain = new X509Certificate[ce.Length];
                for (int k = 0; k < ce.Length; ++k)
                {
                    chain[k] = ce[k].Certificate;
                }
            }
		}

		public Cert() { }

		public Cert(String cpath)
		{
			path = cpath;
			processCert();
		}
		public Cert(String cpath, String cpassword)
		{
			path = cpath;
			Password = cpassword;
			processCert();
		}
	}
}
