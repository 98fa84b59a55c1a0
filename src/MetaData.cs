/*
 * Keeps PDF document-information entries in a dictionary whose indexer yields null for absent
 * keys. It offers properties for the standard fields and can serialize the entries as an XMP
 * packet.
 */
using System;
using System.Linq;
using System.Collections;
using iTextSharp.text.xml.xmp;
using System.IO;
using System.util;

namespace ZenveTia {
	class MetaData {
		private INullValueDictionary<string, string> info = new NullValueDictionary<string, string>();

		public INullValueDictionary<string, string> Info
		{
			get { return info; }
			set { info = value; }
		}

		/// <summary>
		/// A null lookup counts as absent, so the key is added; otherwise the existing value is
		/// overwritten.
		/// </summary>
		public void setValue(String key, String value)
		{
			if (info[key] == null)
			{
				info.Add(key, value);
			}
			else
			{
				info[key] = value;
			}
		}

		public String Author
		{
			get { return info["Author"]; }
			set { setValue("Author", value); }
		}

		public String Title
		{
			get { return info["Title"]; }
			set { setValue("Title", value); }
		}

		public String Subject
		{
			get { return info["Subject"]; }
			set { setValue("Subject", value); }
		}

		public String Keywords
		{
			get { return info["Keywords"]; }
			set { setValue("Keywords", value); }
		}

		public String Producer
		{
			get { return info["Producer"]; }
			set { setValue("Producer", value); }
		}

		public String Creator
		{
			get { return info["Creator"]; }
			set { setValue("Creator", value); }
		}

		public INullValueDictionary<string, string> getMetaData()
		{
			return info;
		}

		/// <summary>
		/// The writer is closed before the bytes are taken, so everything it wrote is in the
		/// buffer.
		/// </summary>
		public byte[] getStreamedMetaData()
		{
			MemoryStream baos = new MemoryStream();
			XmpWriter xmp = new XmpWriter(baos, info);
			xmp.Close();
			return baos.ToArray();
		}

	}
}
