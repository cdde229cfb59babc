using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Printing;
using System.Drawing;
using System.Xml.Serialization;
using Entities.Enums;
using PdfiumViewer;
using Common;

namespace Entities
{
    [Serializable]
    public class FileEn
    {
        /// <summary>
        /// Identificador único del archivo
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _iD;
        /// <summary>
        /// Clave única de la fila, distinta en cada página de un archivo dividido
        /// </summary>
        public string CheckSum { get; set; }

        /// <summary>
        /// Archivo o carpeta, según lo que nombre la ruta del archivo procesado
        /// </summary>
        public FileTypes FileType => System.IO.Directory.Exists(this.InternalFilePath) ? FileTypes.Folder : FileTypes.File;

        /// <summary>
        /// Ruta del archivo original PDF
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _sourceFilePath;
        /// <summary>
        /// Ruta del archivo procesado PDF
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _internalFilePath;
        /// <summary>
        /// Ruta del archivo de impresión PDF
        /// </summary>
        private string _internalPrintFilePath;
        /// <summary>
        /// Flag para saber si se debe de imprimir un archivo
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _print;
        /// <summary>
        /// Rango de páginas a imprimir
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _range;
        /// <summary>
        /// Número de copias a imprimir
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _copies;
        /// <summary>
        /// Impresora
        /// </summary>
        private string _printer;
        /// <summary>
        /// Flag para saber si se debe de imprimir en color o en blanco y negro
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _color;
        /// <summary>
        /// Páginas por página
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _pagesPerPage;
        /// <summary>
        /// Flag para saber si se debe de imprimir a doble cara
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _duplex;
        /// <summary>
        /// Flag para saber si el archivo de impresión tiene páginas de diferente tamaño
        /// </summary>
        private bool? _isPortraitPrint;
        /// <summary>
        /// Flag para saber si ha sido impreso
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _imprimido;
        /// <summary>
        /// Flag para saber si se esta imprimiendo actualmente
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _guardado;
        /// <summary>
        /// Valor que indica el tipo de orientación de impresión
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private OrientationEnum _orientationPrint;
        /// <summary>
        /// Valor que indica el numero de columnas a imprimir por página
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _colsPrint;
        /// <summary>
        /// Valor que indica el numero de filas a imprimir por página
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _rowsPrint;
        /// <summary>
        /// Valor que indica el tipo de impresión
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private PrintingTypeEnum _printingType;
        /// <summary>
        /// Flag que indica el si se deben de imprimir los bordes de delimitación
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _printBorders;
        /// <summary>
        /// Valor que indica el tamaño de la escala de impresión
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _scale;
        /// <summary>
        /// Identificador del trabajo de encuadernación
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _bindingID;
        /// <summary>
        /// Tipo de encuadernación
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _bindingType;
        /// <summary>
        /// Ruta del archivo de configuración de la impresión
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _advancedPrintingConfigFile;

        #region Properties

        /// <summary>
        /// Identificador único del archivo
        /// </summary>
        public string ID
        {
            get
            {
                return this._iD;
            }
            set
            {
                this._iD = value;
            }
        }

        /// <summary>
        /// Ruta del archivo original PDF
        /// </summary>
        public string SourceFilePath
        {
            get
            {
                return this._sourceFilePath;
            }
            set
            {
                this._sourceFilePath = value;
            }
        }

        /// <summary>
        /// Ruta del archivo procesado PDF
        /// </summary>
        public string InternalFilePath
        {
            get
            {
                return this._internalFilePath;
            }
            set
            {
                this._internalFilePath = value;
            }
        }

        public string InternalPrintFilePath
        {
            get
            {
                return this._internalPrintFilePath;
            }
            set
            {
                this._internalPrintFilePath = value;
                this._isPortraitPrint = null;
                OrientationEnum orient;
                if (!IsPortrait)
                {
                    orient = OrientationEnum.Landscape;
                }
                else
                {
                    orient = OrientationEnum.Portrait;
                }
                OrientationPrint = orient;
            }
        }

        /// <summary>
        /// Nombre del arvhivo
        /// </summary>
        public string File
        {
            get
            {
                return System.IO.Path.GetFileName(this.SourceFilePath);
            }
        }

        /// <summary>
        /// Directorio del archivo original PDF
        /// </summary>
        public string Directory
        {
            get
            {
                return System.IO.Path.GetDirectoryName(this.SourceFilePath);
            }
        }

        /// <summary>
        /// Flag para saber si se debe de imprimir un archivo
        /// </summary>
        public bool Print
        {
            get
            {
                return this._print;
            }
            set
            {
                this._print = value;
            }
        }

        /// <summary>
        /// Número de páginas que tiene el archivo
        /// </summary>
        public int TotalPages
        {
            get
            {
                int pageCount;
                using (PdfiumViewer.PdfDocument document = PdfiumViewer.PdfDocument.Load(this.InternalFilePath))
                {
                    pageCount = document.PageCount;
                }
                return pageCount;
            }
        }

        /// <summary>
        /// Número de páginas que tiene el archivo
        /// </summary>
        public int Pages
        {
            get
            {
                int pageCount;
                bool all = this.Range == null;
                if (all)
                {
                    using (PdfiumViewer.PdfDocument document = PdfiumViewer.PdfDocument.Load(this.InternalPrintFilePath))
                    {
                        pageCount = document.PageCount;
                    }
                }
                else
                {
                    pageCount = this.Range
                        .Split(',')
                        .Select(x => x.IndexOf('-') > 0 ?
                            x.Split('-')[1].Trim().ToInt32() - x.Split('-')[0].Trim().ToInt32() + 1 :
                            1
                        ).Sum();
                }
                return pageCount;
            }
        }

        /// <summary>
        /// Rango de páginas a imprimir
        /// </summary>
        public string Range
        {
            get
            {
                return this._range;
            }
            set
            {
                this._range = value;
            }
        }

        /// <summary>
        /// Número de copias a imprimir
        /// </summary>
        public int Copies
        {
            get
            {
                return this._copies;
            }
            set
            {
                this._copies = value;
            }
        }

        /// <summary>
        /// Impresora
        /// </summary>
        public string Printer
        {
            get
            {
                return this._printer;
            }
            set
            {
                this._printer = value;
                this.AdvPrintingConfigFile = string.Empty;
            }
        }

        /// <summary>
        /// True si el archivo se ha de imprimir en color, false si se ha de imprimir en blanco y negro.
        /// </summary>
        public bool Color
        {
            get
            {
                return this._color;
            }
            set
            {
                this._color = value;
            }
        }

        /// <summary>
        /// Páginas por página
        /// </summary>
        public string PagesPerPage
        {
            get
            {
                return this._pagesPerPage;
            }
            set
            {
                this._pagesPerPage = value;
            }
        }

        /// <summary>
        /// Número de páginas a imprimir
        /// </summary>
        public int PrintPages
        {
            get
            {
                return this.Pages;
            }
        }

        /// <summary>
        /// True si el archivo se ha de imprimir a doble cara, false si no se ha de imprimir a doble cara.
        /// </summary>
        public bool Duplex
        {
            get
            {
                return this._duplex;
            }
            set
            {
                this._duplex = value;
            }
        }

        /// <summary>
        /// Fecha de modificación del archivo
        /// </summary>
        public System.DateTime? ModifDate
        {
            get
            {
                FileInfo fileInfo = new FileInfo(this.InternalFilePath);
                DateTime date = fileInfo.LastWriteTime;
                return date;
            }
        }

        /// <summary>
        /// Flag para saber si es o no es vertical
        /// </summary>
        public bool IsPortrait
        {
            get
            {
                using (PdfiumViewer.PdfDocument document = PdfiumViewer.PdfDocument.Load(this.InternalPrintFilePath))
                {
                    return document.PageSizes[0].Height >= document.PageSizes[0].Width;
                }
            }
        }

        /// <summary>
        /// Flag para saber si es o no en vertical el archivo original
        /// </summary>
        public bool IsOriginalPortrait
        {
            get
            {
                using (PdfiumViewer.PdfDocument document = PdfiumViewer.PdfDocument.Load(this.InternalFilePath))
                {
                    return document.PageSizes[0].Height >= document.PageSizes[0].Width;
                }
            }
        }

        public bool HasDifferentPageSizes
        {
            get
            {
                if (_isPortraitPrint == null)
                {
                    using (PdfReader reader = new PdfReader(this.InternalPrintFilePath))
                    {
                        int n = reader.NumberOfPages;
                        iTextSharp.text.Rectangle page;
                        bool portrait;
                        bool isequalSize = true;
                        portrait = (reader.GetPageSizeWithRotation(1).Height >= reader.GetPageSizeWithRotation(1).Width);
                        page = reader.GetPageSizeWithRotation(1);
                        for (int i = 2; i <= n && isequalSize; i++)
                        {
                            isequalSize = (portrait == (reader.GetPageSizeWithRotation(i).Height >= reader.GetPageSizeWithRotation(i).Width));
                            isequalSize = isequalSize && (page.Width == reader.GetPageSizeWithRotation(i).Width);
                            isequalSize = isequalSize && (page.Height == reader.GetPageSizeWithRotation(i).Height);
                        }
                        _isPortraitPrint = !isequalSize;
                    }
                }
                return ((bool)_isPortraitPrint);
            }
        }

        public string Info
        {
            get
            {
                bool isportrait = HasDifferentPageSizes;

                string res = "";
                if (isportrait)
                {
                    res = "(Páginas de diferente tamaño)";
                }
                else
                {
                    res = "";
                }
                return res;
            }
        }

        /// <summary>
        /// Flag para saber si ha sido impreso
        /// </summary>
        public bool Printed
        {
            get
            {
                return this._imprimido;
            }
            set
            {
                this._imprimido = value;
            }
        }

        /// <summary>
        /// Flag para saber si se esta imprimiendo actualmente
        /// </summary>
        public bool Printing
        {
            get
            {
                return this._guardado;
            }
            set
            {
                this._guardado = value;
            }
        }

        /// <summary>
        /// Valor que indica el tipo de orientación de impresión
        /// </summary>
        public OrientationEnum OrientationPrint
        {
            get
            {
                return this._orientationPrint;
            }
            set
            {
                this._orientationPrint = value;
            }
        }
        /// <summary>
        /// Valor que indica el tipo de orientación de impresión
        /// </summary>
        public String OrientationPrintText
        {
            get
            {
                string res = "";
                res = OrientationPrint.GetDescription();
                return res;
            }
            set
            {
                this.OrientationPrint = value.ToEnumValue<OrientationEnum>();
            }
        }

        /// <summary>
        /// Valor que indica el numero de columnas a imprimir por página
        /// </summary>
        public int ColsPrint
        {
            get
            {
                return this._colsPrint;
            }
            set
            {
                this._colsPrint = value;
            }
        }

        /// <summary>
        /// Valor que indica el numero de filas a imprimir por página
        /// </summary>
        public int RowsPrint
        {
            get
            {
                return this._rowsPrint;
            }
            set
            {
                this._rowsPrint = value;
            }
        }

        /// <summary>
        /// Valor que indica el tipo de impresión
        /// </summary>
        [XmlIgnore()]
        public PrintingTypeEnum PrintingType
        {
            get
            {
                return this._printingType;
            }
            private set
            {
                this._printingType = value;
            }
        }
        /// <summary>
        /// Valor que indica el tipo de impresión
        /// </summary>
        public String PrintingTypeText
        {
            get
            {
                return PrintingType.GetDescription();
            }
            set
            {
                PrintingType = value.ToEnumValue<PrintingTypeEnum>();

                bool isA3Combine = PrintingType == PrintingTypeEnum.Booklet;
                bool isRealSize = PrintingType == PrintingTypeEnum.RealSize;

                if (isA3Combine) Duplex = true;
                if (isRealSize) Scale = 100;
            }
        }

        /// <summary>
        /// Valor que indica si se deben de imprimir los bordes delimitadores
        /// </summary>
        public bool PrintBorders
        {
            get
            {
                return this._printBorders;
            }
            set
            {
                this._printBorders = value;
            }
        }

        /// <summary>
        /// Valor que indica la escala de impresión
        /// </summary>
        public int Scale
        {
            get
            {
                return this._scale;
            }
            set
            {
                this._scale = value;
            }
        }

        /// <summary>
        /// Identificador del trabajo de encuadernación
        /// </summary>
        public string BindingID
        {
            get
            {
                return this._bindingID;
            }
            set
            {
                this._bindingID = value;
            }
        }

        /// <summary>
        /// Tipo de encuadernación
        /// </summary>
        public string BindingType
        {
            get
            {
                return this._bindingType;
            }
            set
            {
                this._bindingType = value;
            }
        }

        /// <summary>
        /// Número de hojas
        /// </summary>
        public int Sheets
        {
            get
            {
                int sheets;
                if (this.Duplex)
                {
                    sheets = (int)Math.Ceiling(this.Pages * this.Copies / 2.0m);
                }
                else
                {
                    sheets = this.Pages * this.Copies;
                }
                return sheets;
            }
        }

        /// <summary>
        /// Ruta del archivo de configuración de la impresión
        /// </summary>
        public string AdvPrintingConfigFile
        {
            get
            {
                return this._advancedPrintingConfigFile;
            }
            set
            {
                this._advancedPrintingConfigFile = value;
            }
        }

        #endregion Properties

        #region Metodos

        /// <summary>
        /// Reemplaza el archivo de impresión por otro
        /// </summary>
        /// <param name="newFile">Fichero con el que se sustituye</param>
        public void ReplaceFile(string newFile)
        {
            InternalFilePath = newFile;
            InternalPrintFilePath = newFile;
            PrintingType = PrintingTypeEnum.Fit;
            PagesPerPage = "1";
            Scale = 100;
            ColsPrint = 1;
            RowsPrint = 1;
            PrintBorders = false;
            this.Range = "1-" + this.TotalPages;
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Contructor por defecto
        /// </summary>
        public FileEn()
        {
            this._print = true;
            this._copies = 1;
            this._color = false;
            this._pagesPerPage = "1";
            this._duplex = true;
            this._isPortraitPrint = null;
            this._imprimido = false;
            this._guardado = false;
            this._orientationPrint = OrientationEnum.Portrait;
            this._colsPrint = 1;
            this._rowsPrint = 1;
            this._printingType = PrintingTypeEnum.Fit;
            this._printBorders = false;
            this._scale = 100;
            this._bindingID = "";
            this._bindingType = "";
        }

        /// <summary>
        /// Contstructor
        /// </summary>
        /// <param name="sourceFilePath">Ruta del archivo original PDF</param>
        /// <param name="internalFilePath">Ruta del archivo procesadp PDF</param>
        public FileEn(string sourceFilePath, string internalFilePath)
        {
            this._print = true;
            this._copies = 1;
            this._color = false;
            this._pagesPerPage = "1";
            this._duplex = true;
            this._isPortraitPrint = null;
            this._imprimido = false;
            this._guardado = false;
            this._orientationPrint = OrientationEnum.Portrait;
            this._colsPrint = 1;
            this._rowsPrint = 1;
            this._printingType = PrintingTypeEnum.Fit;
            this._printBorders = false;
            this._scale = 100;
            this._bindingID = "";
            this._bindingType = "";
            this.SourceFilePath = sourceFilePath;
            this.InternalFilePath = internalFilePath;
            this.InternalPrintFilePath = internalFilePath;

            if (string.IsNullOrEmpty(this.InternalFilePath) || !System.IO.File.Exists(this.InternalFilePath))
            {
                this.Print = false;
                throw new Exception(Constants.FileInbox + " " + internalFilePath + " " +Constants.NotExist+"!");
            }

            this.Range = "1-" + this.Pages;
            this.OrientationPrint = IsPortrait ? OrientationEnum.Portrait : OrientationEnum.Landscape;
        }
        #endregion Constructors
    }
}
