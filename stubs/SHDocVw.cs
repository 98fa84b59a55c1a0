// Stand-in for SHDocVw, Internet Explorer's interop library, which Mono lacks. It holds only what
// BrowseForm uses. Under Mono the WebBrowser control has no browser engine, so nothing implements
// IWebBrowser2 here.
namespace SHDocVw {
	public interface IWebBrowser2 {
		void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut);
	}

	public enum OLECMDID {
		OLECMDID_PRINT = 6,
		OLECMDID_PRINTPREVIEW = 7
	}

	public enum OLECMDEXECOPT {
		OLECMDEXECOPT_DODEFAULT = 0,
		OLECMDEXECOPT_PROMPTUSER = 1,
		OLECMDEXECOPT_DONTPROMPTUSER = 2
	}
}
