/*
 * Describes a job by its XML file, copy count, wait and classification flags, and file list.
 * Setting XmlFile also captures that file's creation time, which Date exposes read-only.
 */
using System.Collections.Generic;
using System.IO;

namespace Entities {
    public class JobEn {
        private System.DateTime time_Stamp;
        private string xmlFile;
        private bool clasif;

        public string XmlFile {
            get {
                return xmlFile;
            }
            set {
                // Date changes only here; a null, empty or nonexistent path gives
                // DateTime.MinValue.
                xmlFile = value;
                //if file is sent by LPD client it will not exist, so we set the minimum date
                time_Stamp = string.IsNullOrEmpty(xmlFile) || !File.Exists(xmlFile) ? System.DateTime.MinValue : new FileInfo(XmlFile).CreationTime;
            }
        }
        public System.DateTime Date {
            get {
                return time_Stamp;
            }
        }
        public int Copies { get; set; }
        public bool WaitCopies { get; set; }
        public bool Clasif {
            get {
                return clasif;
            }
            set {
                clasif = value;
            }
        }
        /// <summary>
        /// Starts null; callers must assign a list before use.
        /// </summary>
        public List<FileEn> Files { get; set; }
    }
}
