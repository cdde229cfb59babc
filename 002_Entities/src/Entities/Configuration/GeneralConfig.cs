namespace Entities.Configuration {
	using System;
	using System.Drawing;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.CodeDom.Compiler;
	using System.Xml.Serialization;
	
	
	/// <summary>
	///Used to store general settings of application, which is serialized via XML.
	///</summary>
	[Serializable()]
	public class GeneralConfig {
		
		/// <summary>
		/// Start path of the Solid Pdf Explorer</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.String tempDir;
		
		/// <summary>
		/// Should check if odd/even files differ</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Boolean checkDiffOrientations;
		
		/// <summary>
		/// Should exclude hidden files</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Boolean excludeHiddenFiles;
		
		/// <summary>
		/// Files not containing barcodes will be found</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Boolean checkPlainFiles;
		
		/// <summary>
		/// Should fit images during print</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Boolean fitImages;
		
		/// <summary>
		///Unused</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Boolean checkUsb;
		
		/// <summary>
		/// Added to the page above to seperate the files</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Drawing.Color borderColor;
		
		/// <summary>
		/// Files never printed</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Drawing.Color printingColor;
		
		/// <summary>
		/// Files that have been printed already</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Drawing.Color printedColor;
		
		public GeneralConfig() {
			this.tempDir = "";
			this.checkDiffOrientations = false;
			this.excludeHiddenFiles = true;
			this.checkPlainFiles = false;
			this.fitImages = false;
			this.checkUsb = true;
			this.borderColor = ColorTranslator.FromHtml("");
			this.printingColor = ColorTranslator.FromHtml("");
			this.printedColor = ColorTranslator.FromHtml("");
		}
		
		/// <summary>
		/// Gets or sets the start path</summary>
		public string TempDir {
			get {
				return this.tempDir;
			}
			set {
				this.tempDir = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the file that lists the saved jobs, one per line</summary>
		public string JobListFile { get; set; } = "";
		
		/// <summary>
		/// Gets or sets parameter saying if odd/even files differ</summary>
		public bool CheckDiffOrientations {
			get {
				return this.checkDiffOrientations;
			}
			set {
				this.checkDiffOrientations = value;
			}
		}
		
		/// <summary>
		/// Gets or sets if hidden files should be excluded</summary>
		public bool ExcludeHiddenFiles {
			get {
				return this.excludeHiddenFiles;
			}
			set {
				this.excludeHiddenFiles = value;
			}
		}
		
		/// <summary>
		///Gets or sets if files not containing barcodes should be part of the search.</summary>
		public bool CheckPlainFiles {
			get {
				return this.checkPlainFiles;
			}
			set {
				this.checkPlainFiles = value;
			}
		}
		
		/// <summary>
		/// Gets or sets if images should get fitted during printing</summary>
		public bool FitImages {
			get {
				return this.fitImages;
			}
			set {
				this.fitImages = value;
			}
		}
		
		/// <summary>
		/// Gets or sets unused parameter.</summary>
		public bool CheckUSB {
			get {
				return this.checkUsb;
			}
			set {
				this.checkUsb = value;
			}
		}
		
		/// <summary>
		/// Gets or sets peeper color.</summary>
		[XmlIgnore()]
		public System.Drawing.Color BorderColor {
			get {
				return this.borderColor;
			}
			set {
				this.borderColor = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the peeper color in HTML color format.</summary>
		[XmlElement("BorderColor")]
		public string BorderColorHtml {
			get {
				return ColorTranslator.ToHtml(this.BorderColor);
			}
			set {
				this.BorderColor = ColorTranslator.FromHtml(value);
			}
		}
		
		/// <summary>
		/// Gets or sets color for files which never been printed.</summary>
		[XmlIgnore()]
		public System.Drawing.Color PrintingColor {
			get {
				return this.printingColor;
			}
			set {
				this.printingColor = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the PrintingColor in HTML color format.</summary>
		[XmlElement("PrintingColor")]
		public string PrintingColorHtml {
			get {
				return ColorTranslator.ToHtml(this.PrintingColor);
			}
			set {
				this.PrintingColor = ColorTranslator.FromHtml(value);
			}
		}
		
		/// <summary>
		///Gets or sets color for files which already have been printed.</summary>
		[XmlIgnore()]
		public System.Drawing.Color PrintedColor {
			get {
				return this.printedColor;
			}
			set {
				this.printedColor = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the PrintedColor in HTML color format.</summary>
		[XmlElement("PrintedColor")]
		public string PrintedColorHtml {
			get {
				return ColorTranslator.ToHtml(this.PrintedColor);
			}
			set {
				this.PrintedColor = ColorTranslator.FromHtml(value);
			}
		}
	}
}
