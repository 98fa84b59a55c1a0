// Stand-in for novapiLib, the novaPDF printer's SDK library, with the members that
// Program.init_novaPDF calls. The licence check stays in force: Initialize always refuses as an
// unregistered SDK, and the setters, allowed only after a successful Initialize, refuse too.
using System.Runtime.InteropServices;

namespace novapiLib {
	public class NovaPdfOptionsClass {
		const int NV_NOT_INITIALIZED = unchecked((int)0xD5DA0001);
		const int NV_NOT_REGISTERED = unchecked((int)0xD5DA0015);

		public void Initialize(string printerName, string licensee, string licenseKey, string applicationName) {
			throw new COMException("Biblioteka drukarki novaPDF nie jest zarejestrowana.", NV_NOT_REGISTERED);
		}

		public void SetOptionLong2(string option, int value, string profile, int reserved) {
			throw new COMException("Biblioteka drukarki novaPDF nie została zainicjowana.", NV_NOT_INITIALIZED);
		}

		public void SetOptionString2(string option, string value, string profile, int reserved) {
			throw new COMException("Biblioteka drukarki novaPDF nie została zainicjowana.", NV_NOT_INITIALIZED);
		}
	}
}
