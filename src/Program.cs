/*
 * Entry point that checks a seven-argument command line and the requested printer, prepares a PDF
 * printer for PDF commands, and runs BrowseForm. PDF output goes through a novaPDF printer set up
 * through its options object. When that fails or PDFCreator is named, it falls back to a
 * PDFCreator COM instance driven by late-bound reflection calls. BrowseForm reads pdfCreator,
 * pdfCreatorClass and pdfFileName from here to wait for that job. Afterwards the temp PDF name
 * file is removed, PDFCreator is closed and, for previewpdf, the result is opened.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using SHDocVw;
using System.Reflection;
using Microsoft.Win32;
using novapiLib;

namespace ZenveTia {
	static class Program {
		static private NovaPdfOptionsClass novaOptions = null;
		static internal object pdfCreator = null;
		static private bool pdfFnAsk = false;

		private static string author;
		internal static bool preview;
		private static string printerName;
		private static bool nameWithStars;

		[STAThread]
		static void Main(string[] pars) {
			bool _testing = false;
			// One or two arguments without the marker mean test mode. The first is a file to
			// preview, or to run with the second as command, padded with empty printer, file,
			// author and sign. Example: "a/b.htm print" becomes marker, "print", the full path and
			// four empty strings.
			if (pars.Length == 1 || pars.Length == 2) {
				if (pars[0] != marker) {
					// tryb testowy, parametrem byl nazwa pliku/url file://
					string fn = pars[0];
					fn = Path.GetFullPath(fn); // Zamiana / na \
					pars = new string[] { marker, pars.Length == 1 ? "preview" : pars[1], fn, "", "", "", "" };
					_testing = true;
				}
			}
			// Any other call must have exactly seven arguments led by the marker, or the program
			// exits.
			if (pars.Length != 7) return; // 0-marker, 1-command, 2-url, ew 3-printer, 4-pdfFileName, 5-author, 6-sign
			if (pars[0] != marker) return;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			bool printerInstalled = true;
			// The printer name matches case-insensitively; if it is missing, a message is shown
			// and the form never runs, but the finally block still cleans up.
			if (!(String.IsNullOrEmpty(pars[3]))) {
				printerInstalled = false;
				foreach (string installedPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters) {
					printerInstalled = string.Equals(installedPrinter, pars[3], StringComparison.OrdinalIgnoreCase);
					if (printerInstalled) break;
				}
			}
			if (!printerInstalled) {
				MessageBox.Show(String.Format("Nieznaleziono drukarki o nazwie '{0}'.\n\nSprawdź nazwę drukarki w ustawieniach systemowych panelu sterowania Microsoft Windows.", pars[3]), "Wydruk - enova", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			string tmpPdfFileName = string.Empty;
			string sign = "_";
			try {
				author = pars[5];
				preview = pars[1] == "previewpdf";
				printerName = pars[3];
				nameWithStars = pars[2].Contains("*");
				// Signed or starred output first goes to a temp .pdf; otherwise it goes straight
				// to pars[4].
				if (pars[1] == "pdf" || pars[1] == "previewpdf") {
					tmpPdfFileName = Path.GetTempFileName() + ".pdf";
					sign = pars[6];
					pdfFileName = (sign == "_" && !nameWithStars) ? pars[4] : tmpPdfFileName;

					// With no output name, pdf asks the user for one while previewpdf uses a free
					// name from GetPdfName in the temp folder.
					if (String.IsNullOrEmpty(pdfFileName)) {
						pdfFnAsk = !preview;
						pdfFileName = Path.Combine(Path.GetTempPath(), GetPdfName());
					}
					// SetPdfFile returns false only when the user cancels the save dialog.
					if (!SetPdfFile()) return;
				}
				if (printerInstalled) {
					using (BrowseForm form = new BrowseForm(nameWithStars, pars[2], pars[1], pars[3], _testing, pars[6], pars[4], tmpPdfFileName))
						Application.Run(form);
				}
			} finally {
				// The empty file that GetTempFileName created for the temp PDF's name is removed too.
				if (tmpPdfFileName != string.Empty)
					File.Delete(Path.ChangeExtension(tmpPdfFileName, null));
				closePDF();
			}
		}

		/// <summary>
		/// An empty printer name falls back to a fixed default. If both PDF printers fail, messages
		/// are shown but true is still returned, so printing goes on.
		/// </summary>
		static private bool SetPdfFile() {
			if (String.IsNullOrEmpty(printerName))
				printerName = "Drukarka enova PDF";
			// Any name other than "PDFCreator" tries novaPDF first and falls back to PDFCreator.
			// NV_NOT_A_NOVAPDF_PRINTER is passed over without a message.
			if (printerName != "PDFCreator") {
				try {
					return init_novaPDF();
				} catch (System.Runtime.InteropServices.COMException ex) {
					if ((uint)ex.ErrorCode != NovaErrors.NV_NOT_A_NOVAPDF_PRINTER)
						ShowExceptionBox(printerName, ex);
				} catch (Exception ex) {
					ShowExceptionBox(printerName, ex);
				}
			}
			// inny PDF
			try {
				return init_PDFCreator();
			} catch (System.Runtime.InteropServices.COMException ex) {
				if ((uint)ex.ErrorCode != NovaErrors.NV_NOT_A_NOVAPDF_PRINTER)
					ShowExceptionBox(printerName, ex);
			} catch (Exception ex) {
				ShowExceptionBox(printerName, ex);
			}
			return true;
		}
		/// <summary>
		/// Sets 15-unit side margins, opens the result only for previewpdf, disallows modification
		/// and fills the author fields. Without pdfFnAsk it saves silently to pdfFileName and
		/// overwrites an existing file.
		/// </summary>
		static private bool init_novaPDF() {
			novaOptions = new NovaPdfOptionsClass();
			novaOptions.Initialize(printerName, "Example Licensee", "LICENSE-KEY-PLACEHOLDER", "enova");

			novaOptions.SetOptionLong2(NovaOptions.NOVAPDF_PAGE_MARGIN_LEFT, 15, "", 0);
			novaOptions.SetOptionLong2(NovaOptions.NOVAPDF_PAGE_MARGIN_RIGHT, 15, "", 0);

			novaOptions.SetOptionLong2(NovaOptions.NOVAPDF_ACTION_OPEN_DOCUMENT, preview ? 1 : 0, "", 0);
			novaOptions.SetOptionLong2(NovaOptions.NOVAPDF_SEC_MODIFY, 0, "", 0);
			novaOptions.SetOptionString2(NovaOptions.NOVAPDF_INFO_AUTHOR, author, "", 0);
			novaOptions.SetOptionString2(NovaOptions.NOVAPDF_INFO_CREATOR, "enova - oprogramowanie dla firm, zarządzanie i księgowość", "", 0);
			novaOptions.SetOptionString2(NovaOptions.NOVAPDF_INFO_KEYWORDS, "enova", "", 0);
			novaOptions.SetOptionString2(NovaOptions.NOVAPDF_INFO_SUBJECT, "", "", 0);

			if (pdfFnAsk) {
				novaOptions.SetOptionLong2(NovaOptions.NOVAPDF_SAVE_PROMPT, 1, "", 0);
			} else {
				novaOptions.SetOptionLong2(NovaOptions.NOVAPDF_SAVE_PROMPT, 0, "", 0);
				novaOptions.SetOptionString2(NovaOptions.NOVAPDF_SAVE_FOLDER, Path.GetDirectoryName(pdfFileName), "", 0);
				novaOptions.SetOptionString2(NovaOptions.NOVAPDF_SAVE_FILE, Path.GetFileName(pdfFileName), "", 0);
				novaOptions.SetOptionLong2(NovaOptions.NOVAPDF_SAVE_CONFLICT_STRATEGY, NovaOptions.FILE_CONFLICT_STRATEGY_OVERWRITE, "", 0);
			}
			return true;
		}

		/// <summary>
		/// These late-bound helpers call a method, read a property or write a property through
		/// InvokeMember.
		/// </summary>
		static internal object Invoke(Type type, string name,object instance, params object[] args) {
			return type.InvokeMember(name, BindingFlags.InvokeMethod, null, instance, args);
		}
		static internal object InvokeGet(Type type, string name, object instance, params object[] args) {
			return type.InvokeMember(name, BindingFlags.GetProperty, null, instance, args);
		}
		static internal void InvokeSet(Type type, string name, object instance, params object[] args) {
			type.InvokeMember(name, BindingFlags.SetProperty, null, instance, args);
		}

		static internal Type pdfCreatorClass;
		static internal string pdfFileName;
		/// <summary>
		/// Cancelling the save dialog returns false. An absent ProgID or a failed cStart throws,
		/// and SetPdfFile reports it. Autosave targets the folder and name of pdfFileName, and
		/// readyPDF later toggles cPrinterStop.
		/// </summary>
		static private bool init_PDFCreator() {
			if (pdfFnAsk) {
				using (SaveFileDialog fd = new SaveFileDialog()) {
					fd.DefaultExt = "pdf";
					fd.Filter = "Plik Acrobat Portable Document Format (*.pdf)|*.pdf";
					if (fd.ShowDialog() != DialogResult.OK) {
						return false;
					}
					pdfFileName = fd.FileName;
				}
			}
			pdfCreatorClass = Type.GetTypeFromProgID("PDFCreator.clsPDFCreator");
			if (pdfCreatorClass == null)
				throw new InvalidOperationException("Program PDFCreator do budowy plików PDF nie został zainstalowany. Zainstaluj program PDFCreator.");
			pdfCreator = Activator.CreateInstance(pdfCreatorClass);

			if (!(Boolean)Invoke(pdfCreatorClass, "cStart", pdfCreator, "/NoProcessingAtStartup", false))
				throw new InvalidOperationException("Nie można poprawnie zainicjować drukarki typu PDFCreator. Problem może byc powodowany przez pozostawiony w systemie proces PDFCreator, który należy zamknąć przy użyciu Menadżera Zadań Windows (CTRL+SHIFT+ESC, zakładka 'Procesy').");

			InvokeSet(pdfCreatorClass, "cOption", pdfCreator, "UseAutosave", 1);
			InvokeSet(pdfCreatorClass, "cOption", pdfCreator, "UseAutosaveDirectory", 1);
			InvokeSet(pdfCreatorClass, "cOption", pdfCreator, "AutosaveDirectory", Path.GetDirectoryName(pdfFileName));
			InvokeSet(pdfCreatorClass, "cOption", pdfCreator, "AutosaveFilename", Path.GetFileName(pdfFileName));
			InvokeSet(pdfCreatorClass, "cOption", pdfCreator, "AutosaveFormat", 0);
			Invoke(pdfCreatorClass, "cClearCache", pdfCreator);
			return true;
		}

		/// <summary>
		/// Runs only after PDFCreator was used. It pumps messages 100 times before cClose and
		/// ignores close errors; for previewpdf it waits 300 ms and opens the PDF with its
		/// associated program.
		/// </summary>
		static private void closePDF() {
			if (pdfCreator == null) return;
			int n = 100;
			while (--n >= 0)
				Application.DoEvents();
			try {
				Invoke(pdfCreatorClass, "cClose", pdfCreator);
			} catch { }
			if (preview) {
				System.Threading.Thread.Sleep(300);
				Process.Start(pdfFileName);
			}
		}

		static void ShowExceptionBox(string printerName, Exception ex) {
			MessageBox.Show(String.Format("Nie udało się poprawnie zainicjować drukarki PDF o nazwie '{0}'.\n{1}\n\nSprawdź instalację driver'a drukarki PDF.", printerName, ex.Message), "Wydruk - enova", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Expected as the first argument of every non-test call.
		/// </summary>
		const string marker = "asdfghjkl";

		/// <summary>
		/// Tries the base name, then the base name with " 2", " 3" and so on up to 99. It takes the
		/// first name that is free or can be deleted, and falls back to the base name if all are
		/// locked.
		/// </summary>
		static private string GetPdfName() {
			for (var i = 1; i < 100; i++) {
				var pdfname = "enova podglad";
				if (i > 1)
					pdfname += " " + i;
				pdfname += ".pdf";
				var tempFileName = Path.Combine(Path.GetTempPath(), pdfname);
				if (!File.Exists(tempFileName))
					return pdfname;
				try {
					File.Delete(tempFileName);
					return pdfname;
				} catch {
					continue;
				}
			}
			return "enova podglad.pdf";
		}
	}
}
