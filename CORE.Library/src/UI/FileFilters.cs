/*
 * Holds file-type filter strings in the Windows Forms dialog Filter format, where a display text
 * and a wildcard pattern are separated by a vertical bar. Entries can be joined with a further
 * bar, for example Text + "|" + allFiles, to offer several choices in one OpenFileDialog or
 * SaveFileDialog.
 */
using System.Windows.Forms;

namespace CORE.Library.UI
{
    public static class FileFilters
    {
        public static readonly string ETabs = "ETABS Model Files (.edb)|*.edb";

        public static readonly string AutocadDWG = "Autocad DWG files (.dwg)|*.dwg";

        public static readonly string AutocadDXF = "Autocad DXF files (.dxf)|*.dxf";

        public static readonly string Revit = "Revit Model files (.rvt)|*.rvt";

        public static readonly string RevitFamily = "Revit Family files (.rfa)|*.rfa";

        public static readonly string Text = "Text files (.txt)|*.txt";

        public static readonly string Rtf = "Richt Text Format files (.rtf)|*.rtf";

        public static readonly string XML = "XML files (.xml)|*.xml";

        public static readonly string Rhino = "Rhino Model files (.3dm)|*.3dm";

        public static readonly string StudioMax = "3D Studio Max Model (.3ds)|*.3ds";

        public static readonly string CSV = "CSV tables (.csv)|*.csv";

        /// <summary>
        /// Several patterns within one entry are separated by semicolons, so all three Excel
        /// extensions appear under a single choice.
        /// </summary>
        public static readonly string Excel = "Excel files (.xls,.xlsx,.xlsm)|*.xls;*.xlsx;*.xlsm";

        /// <summary>
        /// Holds two complete entries, so it adds two choices to a dialog rather than one.
        /// </summary>
        public static readonly string Word = "Word files (.doc)|*.doc|Word files (.docx)|*.docx";

        public static readonly string Tekla = "Tekla Model files (.db1)|*.db1";

        public static readonly string SAP = "SAP Model files (.sdb)|*.sdb";

        public static readonly string PDF = "PDF files (.pdf)|*.pdf";

        public static readonly string allFiles = "All Files (*.*)|*.*";
    }
}
