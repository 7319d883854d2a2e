// Stand-in for Microsoft.Office.Interop.Excel (Application, Workbooks, Workbook and the workbook's
// Keywords property): only the members 007 calls. Excel is not on these machines and its interop
// package is not served, so each object wraps a ClosedXML workbook and the files are real .xlsx.
using System;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Stands in for the Excel application: a new instance owns its own Workbooks.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Kept only: the stand-in shows no dialogs.
        /// </summary>
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        /// <summary>
        /// A new workbook holds one empty "Sheet1", like Excel's default.
        /// </summary>
        public Workbook Add(object Template)
        {
            var workbook = new XLWorkbook();
            workbook.Worksheets.Add("Sheet1");
            return new Workbook(workbook, null);
        }

        /// <summary>
        /// Like Excel, a name given without extension finds the .xlsx file of that name.
        /// </summary>
        public Workbook Open(string Filename)
        {
            var path = File.Exists(Filename) ? Filename : Filename + ".xlsx";
            return new Workbook(new XLWorkbook(path), path);
        }
    }

    public class Workbook
    {
        internal XLWorkbook XLWorkbook { get; private set; }
        private string Path { get; set; }

        internal Workbook(XLWorkbook workbook, string path)
        {
            this.XLWorkbook = workbook;
            this.Path = path;
        }

        public Sheets Sheets => new Sheets(this.XLWorkbook);
        public DocumentProperties BuiltinDocumentProperties => new DocumentProperties(this.XLWorkbook);

        /// <summary>
        /// Saves as .xlsx; like Excel, the extension is added when the name lacks it.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
                           object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
                           object ConflictResolution, object AddToMru, object TextCodepage,
                           object TextVisualLayout, object Local)
        {
            var name = Filename.ToString();
            this.Path = name.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? name : name + ".xlsx";
            this.XLWorkbook.SaveAs(this.Path);
        }

        /// <summary>
        /// SaveChanges true saves to the workbook's own file first.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (true.Equals(SaveChanges))
                this.XLWorkbook.SaveAs(this.Path);
            this.XLWorkbook.Dispose();
        }
    }

    /// <summary>
    /// Stands in for the built-in document properties; only "Keywords" is served.
    /// </summary>
    public class DocumentProperties
    {
        private XLWorkbook XLWorkbook { get; set; }

        internal DocumentProperties(XLWorkbook workbook)
        {
            this.XLWorkbook = workbook;
        }

        public DocumentProperty this[object Index]
        {
            get
            {
                if (!"Keywords".Equals(Index))
                    throw new ArgumentException();
                return new DocumentProperty(this.XLWorkbook);
            }
        }
    }

    public class DocumentProperty
    {
        private XLWorkbook XLWorkbook { get; set; }

        internal DocumentProperty(XLWorkbook workbook)
        {
            this.XLWorkbook = workbook;
        }

        public object Value
        {
            get { return this.XLWorkbook.Properties.Keywords; }
            set { this.XLWorkbook.Properties.Keywords = value?.ToString(); }
        }
    }
}
