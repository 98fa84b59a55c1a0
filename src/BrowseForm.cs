/*
 * Loads a local HTML file into a hidden browser control and, depending on the command, either
 * opens the browser's print preview or prints it through ExecWB. The path of PT.htm from the
 * program folder is passed as the input argument of those commands. Print completion is tracked
 * through a sentry temp file whose path is written to an info file in the temp folder. timer1
 * polls that file: its deletion counts as the print being done, and ten minutes without a write to
 * it counts as a timeout. After completion the form may sign the temporary PDF and wait for the
 * PDF printer, then either closes or, for starred names, moves the output and loads the next
 * numbered input.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using SHDocVw;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto;
using iTextSharp.text.pdf;
using iTextSharp.text.xml.xmp;

namespace ZenveTia {
	public partial class BrowseForm : Form {
		/// <summary>
		/// The spooler calls let the constructor swap the default printer for this session and let
		/// FormClosed put the saved one back.
		/// </summary>
		[DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
		static extern bool SetDefaultPrinter(string printerName);
		[DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
		static extern bool GetDefaultPrinter(StringBuilder printerName, ref int len);
		/// <summary>
		/// FindWindow and IsWindowVisible locate the browser's print-preview dialog by its window
		/// class to tell whether the preview is still open.
		/// </summary>
		[DllImport("User32.dll")]
		static extern int FindWindow(string className, string windowName);
		[DllImport("User32.dll")]
		static extern bool IsWindowVisible(int handle);

		private WebBrowser brw;
		private string command;
		private string url;
		/// <summary>
		/// Write time of the sentry file at the last check, compared on every tick to detect
		/// activity.
		/// </summary>
		private DateTime sentryDT;
		/// <summary>
		/// Moment of the last observed sentry change; the ten-minute timeout is measured from it.
		/// </summary>
		private DateTime changeDT;
		/// <summary>
		/// Stays MinValue until printing starts or the info file disappears; it drives the
		/// five-second reveal of the form.
		/// </summary>
		private DateTime startDT;
		/// <summary>
		/// Stays MinValue until the sentry file is first seen missing; after that, signing waits
		/// one second and finishing waits ten seconds from this moment.
		/// </summary>
		private DateTime sentryDeletedDT;
		private string sentryFN;
		private string infoFN;
		private string tempFN;
		private string saveDefaultPrinter;
		private readonly bool testing;
		private string sign;
		private readonly string signFile;
		private readonly string tmpPDF;
		private readonly bool nameWithStars;
		/// <summary>
		/// Index substituted for '*' in both the input path and the output file name; it starts at
		/// 0.
		/// </summary>
		private int counter;
		private readonly string originalUrl;
		/// <summary>
		/// Makes sure signPDF is attempted at most once per form.
		/// </summary>
		private bool signedPDF;

		public BrowseForm(bool nameWithStars, string url, string command, string defaultPrinter, bool testing, string sign, string signFile, string tmpPDF) {
			this.nameWithStars = nameWithStars;
			this.originalUrl = url;
			this.command = command;
			this.testing = testing;
			this.sign = sign;
			this.signFile = signFile;
			this.tmpPDF = tmpPDF;

			// The browser is created after InitializeComponent and brought to the front so that,
			// docked Fill, it takes the space left above the bottom-docked panel; init() must come
			// after it because it sets brw.Url.
			InitializeComponent();
			brw = new WebBrowser();
			brw.Dock = DockStyle.Fill;
			brw.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(brw_DocumentCompleted);
			Controls.Add(brw);
			brw.BringToFront();
			init();

			// An empty printer name leaves the system default untouched; otherwise the current
			// default is saved in saveDefaultPrinter for FormClosed to restore.
			if (String.IsNullOrEmpty(defaultPrinter)) {
				saveDefaultPrinter = null;
			} else {
				saveDefaultPrinter = GetDefaultPrinter();
				SetDefaultPrinter(defaultPrinter);
			}

			// The form starts fully transparent and is shown only if a print runs past five
			// seconds. Preview is maximized; other commands stay out of the taskbar.
			Opacity = 0;
			if (ShowWithoutActivation) {
				Text = "Wydruk - enova";
				ShowInTaskbar = false;
			} else {
				WindowState = FormWindowState.Maximized;
			}
		}

		/// <summary>
		/// Resets all timing fields and loads the current input file; documentPrinted calls it
		/// again for each further numbered file. The info file holds the sentry path on its first
		/// line and "pdf" or an empty line on its second.
		/// </summary>
		private void init() {
			sentryDT = changeDT = startDT = sentryDeletedDT = DateTime.MinValue;
			url = Path.GetFullPath(GetUrl());
			string u;
			if (url.StartsWith(@"file:///"))
				u = url;
			else
				u = @"file:///" + url;
			sentryFN = Path.GetTempFileName();
			infoFN = Path.Combine(Path.GetTempPath(), @"zenvetia.info");
			var sw = new StreamWriter(infoFN, false, Encoding.ASCII);
			try {
				sw.WriteLine(sentryFN);
				if (command == "pdf" || command == "previewpdf") {
					sw.WriteLine("pdf");
				} else {
					sw.WriteLine("");
				}
			}finally {
				sw.Dispose();
			}
			// Setting Url last means DocumentCompleted cannot fire before the info file is
			// written.
			brw.Url = new Uri(u);
		}

		protected override bool ShowWithoutActivation {
			get {
				return command != "preview";
			}
		}

		/// <summary>
		/// The buffer holds 1024 characters; the call's result is ignored, so a failed call yields
		/// an empty string.
		/// </summary>
		private string GetDefaultPrinter() {
			int capacity = 1024;
			StringBuilder pn = new StringBuilder(capacity);
			int res = capacity;
			GetDefaultPrinter(pn, ref res);
			return pn.ToString();
		}

		/// <summary>
		/// If PT.htm is missing, the user is told and the form closes without running the command.
		/// </summary>
		private void ExecWB(OLECMDID cmd, OLECMDEXECOPT opt) {
			var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"PT.htm");
			if (!File.Exists(path)) {
				MessageBox.Show(String.Format("Nieznaleziony plik wzorca wydruku '{0}'.\n\nSprawdź poprawność instalacji programu.", path), "Wydruk - enova", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
				return;
			}
			IWebBrowser2 brw2 = (IWebBrowser2)brw.ActiveXInstance;
			Object pvaIn = path;
			Object pvaOut = null;
			brw2.ExecWB(cmd, opt, ref pvaIn, ref pvaOut);
		}

		/// <summary>
		/// Shows the certificate picker over the current user's personal store, filtered to
		/// certificates valid now; returns null when nothing is picked.
		/// </summary>
		public X509Certificate2 chooseCert(String tytul, String opis) {
			X509Store st = new X509Store("MY", StoreLocation.CurrentUser);
			st.Open(OpenFlags.OpenExistingOnly);

			var certCollection = st.Certificates;
			var currentCerts = certCollection.Find(X509FindType.FindByTimeValid, DateTime.Now, false);

			var signingCert = X509Certificate2UI.SelectFromCollection(currentCerts, tytul, opis, X509SelectionFlag.SingleSelection, Handle);

			if (signingCert.Count > 0) {
				return signingCert[0];
			} else {
				return null;
			}
		}

		private void signPDF() {
			// "_" means no signing was asked for, or signing already happened.
			if (sign == "_") return;
			if (File.Exists(tmpPDF)) {
				// The timer is paused while the certificate dialog is open so ticks cannot
				// re-enter.
				timer1.Enabled = false;
				var cert = chooseCert("Wybór certyfikatu do podpisu", "Wybierz certyfikat, którego kluczem prywatnym ma być podpisany dokument");
				
				if (cert != null) {
					// Only the document Info dictionary is copied out, and the reader is closed
					// before PDFSigner is given the same file.
					iTextSharp.text.pdf.PdfReader pdfReader = new iTextSharp.text.pdf.PdfReader(tmpPDF);
					MetaData metadata = new MetaData();
					metadata.Info = pdfReader.Info;
					pdfReader.Close();
					PDFSigner signer = new PDFSigner(tmpPDF, signFile, cert, metadata);
					signer.Sign(null, null, null, sign.Contains("V"));
					// The temporary PDF is removed and sign set to "_" only after signing, so a
					// second call does nothing.
					File.Delete(tmpPDF);
					sign = "_";
				}

				timer1.Enabled = true;
			}
		}

		/// <summary>
		/// Preview blocks until its dialog appears. The print commands create the sentry first. The
		/// prompt variants leave startDT at MinValue for the timer to set. Any other command only
		/// starts the timer.
		/// </summary>
		private void brw_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
			switch (command) {
				case "preview":
					ExecWB(OLECMDID.OLECMDID_PRINTPREVIEW, OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT);
					waitForPreview();
					break;
				case "previewpdf":
				case "pdf":
				case "printer":
				case "print":
					createSentry();
					startDT = DateTime.Now;
					ExecWB(OLECMDID.OLECMDID_PRINT, OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER);
					break;
				case "printerprompt":
				case "printprompt":
					createSentry();
					ExecWB(OLECMDID.OLECMDID_PRINT, OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER);
					break;
			}
			timer1.Enabled = true;
		}

		private void createSentry() {
			// Writing the file records its initial write time, and changeDT starts the ten-minute
			// inactivity window.
			File.WriteAllText(sentryFN, "waiting");
			sentryDT = File.GetLastWriteTime(sentryFN);
			changeDT = DateTime.Now;
		}
		/// <summary>
		/// Tries up to 100 times at 100 ms, about ten seconds, pumping messages so the browser can
		/// open its dialog; it returns quietly on timeout.
		/// </summary>
		private static void waitForPreview() {
			int n = 100;
			while (--n >= 0) {
				int hwndDlg = FindWindow("Internet Explorer_TridentDlgFrame", "");
				if (hwndDlg != 0 && IsWindowVisible(hwndDlg))
					return;
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
		}

		private void timer1_Tick(object sender, EventArgs e) {
			if (command == "preview") {
				int hwndDlg = FindWindow("Internet Explorer_TridentDlgFrame", "");
				if (hwndDlg == 0 || !IsWindowVisible(hwndDlg)) {
					Close();
				}
			} else {
				// The first line of the .delfile names a further file for removeSentries to
				// delete; it is read only once.
				if (tempFN == null && File.Exists(infoFN + ".delfile"))
					tempFN = File.ReadAllLines(infoFN + ".delfile")[0];
				// Example: if the sentry vanishes at time T, signing runs on the first tick after
				// T+1s and documentPrinted on the first tick after T+10s.
				if (sentryDeletedDT != DateTime.MinValue) {
					if (!signedPDF && sentryDeletedDT.AddSeconds(1) < DateTime.Now) {
						signPDF();
						signedPDF = true;
					}
					if (sentryDeletedDT.AddSeconds(10) < DateTime.Now) {
						documentPrinted();
						return;
					}
				} else {
					// A missing sentry means printing finished; the form is hidden, and when
					// readyPDF reports a PDFCreator job it finishes at once, skipping the signing
					// delay.
					if (!File.Exists(sentryFN)) {
						sentryDeletedDT = DateTime.Now;
						Hide();
						if (readyPDF()) {
							documentPrinted();
							return;
						}
					} else {
						// For prompt commands, startDT is set once the info file has been deleted.
						if (startDT == DateTime.MinValue) {
							if (!File.Exists(infoFN))
								startDT = DateTime.Now;
						} else if ((command != "pdf" && command != "previewpdf") && startDT.AddSeconds(5) < DateTime.Now) {
							// Non-PDF jobs running over five seconds make the form visible so its
							// button can close it.
							Opacity = 100;
							ShowInTaskbar = true; // nie chce chowac formatki podczas ustawiania certyfikatu do podpisu
						}
						// Any write to the sentry resets the timeout; with no change for ten
						// minutes the job is treated as finished.
						var sentryDT2 = File.GetLastWriteTime(sentryFN);
						if (sentryDT != sentryDT2) {
							changeDT = DateTime.Now;
							sentryDT = sentryDT2;
						} else {
							if (changeDT.AddMinutes(10) < DateTime.Now) {
								documentPrinted();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Works only when a PDFCreator instance exists. Each wait tries 600 times at 100 ms, about
		/// a minute: one queued job, then the printer is released, then the output file appears,
		/// then the queue empties, and the printer is stopped again. It returns true even when a
		/// wait runs out.
		/// </summary>
		private bool readyPDF() {
			if (Program.pdfCreator == null)
				return false;
			int n = 600;
			while (--n >= 0 && ((int)Program.InvokeGet(Program.pdfCreatorClass, "cCountOfPrintjobs", Program.pdfCreator)) != 1) {
				System.Threading.Thread.Sleep(100);
				Application.DoEvents();
			}
			Program.InvokeSet(Program.pdfCreatorClass, "cPrinterStop", Program.pdfCreator, false);
			n = 600;
			while (--n >= 0 && !File.Exists(Program.pdfFileName)) {
				System.Threading.Thread.Sleep(100);
				Application.DoEvents();
			}
			n = 600;
			while (--n >= 0 && ((int)Program.InvokeGet(Program.pdfCreatorClass, "cCountOfPrintjobs", Program.pdfCreator)) != 0) {
				System.Threading.Thread.Sleep(100);
				Application.DoEvents();
			}
			Program.InvokeSet(Program.pdfCreatorClass, "cPrinterStop", Program.pdfCreator, true);
			return true;
		}

		/// <summary>
		/// For starred names the output is moved and the next input loaded, and DocumentCompleted
		/// restarts the timer. Example: counter 0 and out*.pdf give out0.pdf, then in1.htm loads if
		/// it exists; otherwise the form closes.
		/// </summary>
		private void documentPrinted() {
			timer1.Stop();
			if (nameWithStars) {
				removeSentries();
				File.Move(Program.pdfFileName, signFile.Replace("*", counter.ToString()));
				counter++;
				string url = GetUrl();
				if (File.Exists(url)) {
					init();
					return;
				}
			}
			Close();
		}

		private void button1_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// Example: doc*.htm with counter 2 gives doc2.htm.
		/// </summary>
		public string GetUrl() {
			if (!nameWithStars) {
				return originalUrl;
			} else {
				return originalUrl.Replace("*", counter.ToString());
			}
		}

		private void BrowseForm_FormClosed(object sender, FormClosedEventArgs e) {
			// Outside test mode and for unstarred names, the input file and the path with its last
			// four characters removed are both deleted.
			if (!testing && !nameWithStars) {
				File.Delete(url);
				File.Delete(url.Substring(0, url.Length - 4));
			}
			removeSentries();
			if (saveDefaultPrinter != null) {
				SetDefaultPrinter(saveDefaultPrinter);
			}
		}
		/// <summary>
		/// tempFN is reset so a later tick can read a new .delfile.
		/// </summary>
		private void removeSentries() {
			File.Delete(sentryFN);
			File.Delete(infoFN + ".delfile");
			File.Delete(infoFN);
			if (tempFN != null)
				File.Delete(tempFN);
			tempFN = null;
		}
	}
}
