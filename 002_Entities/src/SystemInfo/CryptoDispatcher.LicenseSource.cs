using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace SystemInfo {
internal sealed partial class CryptoDispatcher {
	internal sealed partial class LicenseSource {
		private object sections;

		private object comments;

		private static object instance;

		public LicenseSource(TextReader a) : this(a, ReadState.None) {
			InitializeLoader();
			PrepareBootstrap();
		}

		public LicenseSource(TextReader a, CryptoDispatcher.ReadState c) {
			InitializeLoader();
			PrepareBootstrap();
			sections = new CryptoDispatcher.LicenseRecordList();
			comments = new ArrayList();
			ParseEntry(OpenTokenReader(a, c));
		}

		public LicenseSource() {
			Localization.StringTable.Initialize();
			PrepareBootstrap();
			sections = new CryptoDispatcher.LicenseRecordList();
			comments = new ArrayList();
		}

		[SpecialName]
		public CryptoDispatcher.LicenseRecordList GetTextSource() {return (CryptoDispatcher.LicenseRecordList)sections;}

		public CryptoDispatcher.LicenseRecordList GetRecords() => GetTextSource();

		public void WriteTo(TextWriter a) {
			CryptoDispatcher.IConfigWriter c = new CryptoDispatcher.IConfigWriter(a);
			// Comments are written before any section. Each section's header is then followed by
			// its entries and comments in order.
			IEnumerator l = SingletonHolder043.Invoke(comments, SingletonHolder043.Instance07);
			try {
				while (ControlActions.Invoke(l, ControlActions.Instance)) {
					string f = (string)SingletonHolder090.Invoke(l, SingletonHolder090.Instance01);
					c.WriteSeparator(f);
				}
			} finally {
				IDisposable n = (object)l as IDisposable;
				if (n != null) {
					SingletonHolder013.Invoke(n, SingletonHolder013.Instance02);
				}
			}
			for (int g = 0; g < GetCollectionCount(sections); g++) {
				CryptoDispatcher.LicenseRecord p = (CryptoDispatcher.LicenseRecord)GetItemAt(sections, g);
				WriteSetting(c, GetPairName(p), GetPairValue(p));
				for (int i = 0; i < p.ChildCount(); i++) {
					CryptoDispatcher.LicenseField d = (CryptoDispatcher.LicenseField)GetPairAt(p, i);
					CryptoDispatcher.EntryKind o = d.GetKind();
					switch (o) {
						case CryptoDispatcher.EntryKind.Entry:
							WriteEntry(c, GetItemName(d), GetItemValue(d), d.GetComment());
							break;
						case CryptoDispatcher.EntryKind.Comment:
							WriteComment(c, GetItemComment(d));
							break;
					}
				}
			}
			FlushWriter(c);
		}

		public void Save(string a) {
			StreamWriter d = new StreamWriter(a);
			try {
				WriteTo(d);
			} finally {
				ResourceReleaser.Invoke(d, ResourceReleaser.Instance);
			}
		}
	}
}
}
