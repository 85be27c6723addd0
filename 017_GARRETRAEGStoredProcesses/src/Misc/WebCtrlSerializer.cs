/*
 * Keeps the recent entries of several web-wizard combo boxes, plus some last-used file paths, in
 * an XML file named webwizards.cfg under the application data folder. The constructor loads that
 * file into a CerealBox and keeps an empty box if the file is missing, unreadable or not valid XML
 * for the type. Load methods merge one stored array into a combo box; Save methods rebuild that
 * array from the combo box's items, keeping at most ten. Save calls change only the in-memory box,
 * so Serialize2Disk must run afterwards for anything to reach the file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.StoredProcesses.Misc {
    /// <summary>
    /// XmlSerializer writes and reads these public fields by name. Renaming one changes its element
    /// name, and values already saved under the old name no longer load into it.
    /// </summary>
    public class CerealBox {
        //Combo Box 2
        public string[] spUrl;  // SP URL
        public string[] spHtml;  // SP HTML
        public string[] spStyle;  // SP Style

        //Combo Box 3
        public string[] intrStyle;  // INTR Style
        public string[] intrUrl;            // INTR URL
        public string[] intrHtml;         // INTR HTML
        public string[] intrService;        // INTR Service
        public string[] intrProgLib;      // INTR Programs Library
        public string[] garretraSrcPath;       // GARRETRA Source code path

        //Last saved file names
        public string lastSpHtmlPath;
        public string LastIntrPageStylePath;
        public string LastSpPageStylePath;
        public string lastIntrHtmlPath;
        public string lastIntrSrcPath;
    }

    /// <summary>
    /// Will read and write a CerealBox type to disk
    /// </summary>
    internal class WebCtrlSerializer {
        private CerealBox cereal;
        private string cfgPath;

        internal WebCtrlSerializer() {
            // The path is fixed per user folder, so every instance reads and writes the same file.
            cfgPath = EGEnvironment.ApplicationDataFolder + "\\webwizards.cfg";
            cereal = new CerealBox();
            cereal.spUrl = null;
            cereal.spHtml = null;
            cereal.intrUrl = null;
            cereal.intrHtml = null;
            cereal.intrService = null;
            cereal.intrProgLib = null;
            cereal.garretraSrcPath = null;
            cereal.lastIntrHtmlPath = null;
            cereal.lastIntrSrcPath = null;
            cereal.lastSpHtmlPath = null;
            XmlSerializer ser = new XmlSerializer(typeof (CerealBox));
            FileStream fs = null;
            try {
                fs = new FileStream(cfgPath, FileMode.Open);
                StreamReader sr = new StreamReader(fs);
                try {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    XmlReader xr = XmlReader.Create(sr, settings);
                    // On success the whole box is replaced by the file's contents, so the nulling
                    // above only matters when loading fails.
                    cereal = (CerealBox)ser.Deserialize(xr);
                }
                catch (InvalidOperationException) {
                    // ignore any weird serialization problems
                }
                sr.Close();
                fs.Close();
            }
            catch (System.IO.IOException) {
                try {
                    if (fs != null) {
                        fs.Close();
                    }
                }
                catch (System.IO.IOException) {
                }
            }
        } //End WebCtrlSerializer ctor

        /// <summary>
        /// Writes the CerealBox to the config file
        /// </summary>
        internal void Serialize2Disk() {
            XmlSerializer ser = new XmlSerializer(typeof (CerealBox));
            FileStream fs = null;
            try {
                // FileMode.Create truncates an existing file or creates a new one. IO errors are
                // swallowed below, so a failed save leaves no trace for the caller.
                fs = new FileStream(cfgPath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                ser.Serialize(sw, cereal);
                sw.Close();
                fs.Close();
            }
            catch (System.IO.IOException) {
                try {
                    if (fs != null) {
                        fs.Close();
                    }
                }
                catch (System.IO.IOException) {
                }
            }
        } //End Serialize2Disk

        /// <summary>
        /// A null array, which means nothing was stored, adds nothing. The stored array is sorted
        /// in place, so its order in the box changes too. An item already in the combo box is
        /// skipped and stays where it was.
        /// </summary>
        private void LoadComboBox(ref ComboBox cbx, string[] items) {
            if (items == null)
                return;

            Array.Sort(items);

            for (int i = 0; i < items.Length; i++) {
                if (!cbx.Items.Contains(items[i]))
                    cbx.Items.Add(items[i]);
            }
        }

        /// <summary>
        /// Each Load and Save pair ties one combo box to one CerealBox array.
        /// </summary>
        internal void LoadSPURL(ref ComboBox cbx) {
            LoadComboBox(ref cbx, cereal.spUrl);
        }

        internal void LoadSPHTML(ref ComboBox cbx) {
            LoadComboBox(ref cbx, cereal.spHtml);
        }

        internal void LoadSPStyle(ref ComboBox cbx) {
            LoadComboBox(ref cbx, cereal.spStyle);
        }

        internal void LoadIntrStyle(ref ComboBox cbx) {
            LoadComboBox(ref cbx, cereal.intrStyle);
        }

        internal void LoadIntrURL(ref ComboBox cbx) {
            LoadComboBox(ref cbx, cereal.intrUrl);
        }

        internal void LoadIntrHTML(ref ComboBox cbx) {
            LoadComboBox(ref cbx, cereal.intrHtml);
        }

        internal void LoadIntrService(ref ComboBox cbx) {
            LoadComboBox(ref cbx, cereal.intrService);
        }

        internal void LoadIntrProgLib(ref ComboBox cbx) {
            LoadComboBox(ref cbx, cereal.intrProgLib);
        }

        internal void LoadSASsourcePaths(ref ComboBox cbx) {
            LoadComboBox(ref cbx, cereal.garretraSrcPath);
        }

        /// <summary>
        /// Rebuilds the referenced array from the combo box's items in their current order. Empty
        /// strings are dropped, the drive letter is uppercased, duplicates are removed after that
        /// change, and only the final ten survive.
        /// </summary>
        private void SaveComboBox(ref string[] items, ComboBox cbx) {
            ArrayList itemsAL = new ArrayList();
            Hashtable ht = new Hashtable();

            foreach (string s in cbx.Items) {
                if (s.Length == 0) {
                    continue;
                }

                // Force the drive letter to uppercase in case anyone messed with it on disk.
                // Do it here instead of when the combo box gets focus so that it happens only
                // when we save it.
                string s2 = s;

                // Only strings longer than two characters with a colon second are changed, so
                // "d:\data" becomes "D:\data" while a bare "d:" is left as it is.
                if ( s.Length > 2 && s.Substring(1,1) == ":" )
                    s2 = s.Substring(0,1).ToUpper() + ":" + s.Substring(2);
                else
                    s2 = s;
                
                // The Hashtable is a membership test, so the first occurrence keeps its position.
                // "c:\a" followed by "C:\a" leaves a single "C:\a".
                if (!ht.Contains(s2)) {
                    itemsAL.Add(s2);
                    ht.Add(s2, null);
                }
            }

            // Take the last 10
            int start, end;
            // Example: 13 unique items give start 3 and end 13, keeping indices 3 through 12,
            // which are the last ten in combo order.
            if (itemsAL.Count > 10) {
                end = itemsAL.Count;
                start = end - 10;
            } else { //10 items or fewer
                start = 0;
                end = itemsAL.Count;
            }

            int size = end - start;
            // An empty combo box yields a zero-length array rather than null, so a later Load adds
            // nothing either way.
            items = new string[size];

            int j = 0;
            for (int i = start; i < end; i++) {
                items[j++] = (string) itemsAL[i];
            }
        }            

        internal void SaveSPURL(ComboBox cbx) {
            // The field is passed by ref, so SaveComboBox replaces the CerealBox array itself.
            SaveComboBox(ref cereal.spUrl, cbx);
        }

        internal void SaveSPHTML(ComboBox cbx) {
            SaveComboBox(ref cereal.spHtml, cbx);
        }

        internal void SaveSPStyle(ComboBox cbx) {
            SaveComboBox(ref cereal.spStyle, cbx);
        }

        internal void SaveIntrStyle(ComboBox cbx) {
            SaveComboBox(ref cereal.intrStyle, cbx);
        }

        internal void SaveIntrURL(ComboBox cbx) {
            SaveComboBox(ref cereal.intrUrl, cbx);
        }

        internal void SaveIntrHTML(ComboBox cbx) {
            SaveComboBox(ref cereal.intrHtml, cbx);
        }

        internal void SaveIntrService(ComboBox cbx) {
            SaveComboBox(ref cereal.intrService, cbx);
        }

        internal void SaveIntrProgLib(ComboBox cbx) {
            SaveComboBox(ref cereal.intrProgLib, cbx);
        }

        internal void SaveSASsourcePaths(ComboBox cbx) {
            SaveComboBox(ref cereal.garretraSrcPath, cbx);
        }

        /// <summary>
        /// Gets or sets the last saved sp HMTL file
        /// </summary>
        internal string LastSpHtmlPath {
            get {
                return cereal.lastSpHtmlPath;
            }
            set {
                cereal.lastSpHtmlPath = value;
            }
        }

        internal string LastSpPageStylePath {
            get {
                return cereal.LastSpPageStylePath;
            }
            set {
                cereal.LastSpPageStylePath = value;
            }
        }

        internal string LastIntrHtmlPath {
            get {
                return cereal.lastIntrHtmlPath;
            }
            set {
                cereal.lastIntrHtmlPath = value;
            }
        }

        internal string LastIntrSrcPath {
            get {
                return cereal.lastIntrSrcPath;
            }
            set {
                cereal.lastIntrSrcPath = value;
            }
        }

        internal string LastIntrPageStylePath {
            get {
                return cereal.LastIntrPageStylePath;
            }
            set {
                cereal.LastIntrPageStylePath = value;
            }
        }
    }
}
