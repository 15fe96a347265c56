// ZASTĘPNIK (stand-in) Microsoft.Office.Interop.Excel: tylko składowe wywoływane przez
// MergeExcelData (003) i MergeExcelTables (004). Zamiast Excela i COM działa na prawdziwych
// plikach .xlsx przez EPPlus 4.5.3.3. Okna nie ma: Visible i Caption są tylko zapamiętywane.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }

    public interface Workbook : _Workbook
    {
    }

    public interface _Worksheet
    {
        string Name { get; set; }
        void Delete();
        /// <summary>ws.Range[adres] - zakres pod adresem (np. "B3" albo "A1:C4").</summary>
        Range Range { get; }
        Range UsedRange { get; }
        Hyperlinks Hyperlinks { get; }
    }

    public interface Worksheet : _Worksheet
    {
    }

    public class Application
    {
        internal readonly List<WorkbookFile> OpenWorkbooks = new List<WorkbookFile>();
        private readonly Workbooks workbooks;

        public Application()
        {
            workbooks = new WorkbookList(this);
            EnableEvents = true;
            DisplayAlerts = true;
        }

        public bool Visible { get; set; }
        public bool EnableEvents { get; set; }
        public bool DisplayAlerts { get; set; }
        /// <summary>
        /// This is a fixed value with no setter, unlike Excel, where Caption can be set.
        /// </summary>
        public string Caption { get { return "Excel"; } }
        public Workbooks Workbooks { get { return workbooks; } }

        /// <summary>Zamyka wszystkie skoroszyty bez zapisu.</summary>
        public void Quit()
        {
            OpenWorkbooks.Clear();
        }
    }

    internal class WorkbookList : Workbooks
    {
        private readonly Application app;

        public WorkbookList(Application app)
        {
            this.app = app;
        }

        /// <summary>Nowy skoroszyt ma jeden domyślny arkusz, jak w Excelu.</summary>
        public Workbook Add(object Template)
        {
            // Template is ignored; Excel can create the workbook from it.
            ExcelPackage package = new ExcelPackage();
            package.Workbook.Worksheets.Add("Sheet1");
            return Register(new WorkbookFile(app, package, null));
        }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad)
        {
            // Only Filename is used. ReadOnly, Password and the other arguments have no effect
            // here, unlike in Excel.
            string path = Path.GetFullPath(Filename);
            return Register(new WorkbookFile(app, new ExcelPackage(new MemoryStream(File.ReadAllBytes(path))), path));
        }

        private Workbook Register(WorkbookFile wb)
        {
            app.OpenWorkbooks.Add(wb);
            return wb;
        }

        /// <summary>Kopia listy, bo wywołujący zamykają skoroszyty w trakcie wyliczania.</summary>
        public IEnumerator GetEnumerator()
        {
            return app.OpenWorkbooks.ToArray().GetEnumerator();
        }
    }

    internal class WorkbookFile : Workbook
    {
        private readonly Application app;
        private ExcelPackage package;
        private string fullName;

        public WorkbookFile(Application app, ExcelPackage package, string fullName)
        {
            this.app = app;
            this.package = package;
            this.fullName = fullName;
        }

        internal ExcelWorksheets Sheets { get { return package.Workbook.Worksheets; } }

        /// <summary>
        /// Every unsaved workbook is named Book1 here, while Excel numbers them Book1, Book2 and so
        /// on.
        /// </summary>
        public string Name { get { return fullName == null ? "Book1" : System.IO.Path.GetFileName(fullName); } }
        public string Path { get { return fullName == null ? "" : System.IO.Path.GetDirectoryName(fullName); } }
        public Sheets Worksheets { get { return new SheetList(this); } }

        /// <summary>Zapisuje plik i wczytuje pakiet od nowa, bo EPPlus zamyka go po zapisie.</summary>
        public void Save()
        {
            if (fullName == null)
            {
                throw new InvalidOperationException("Skoroszyt nie ma jeszcze nazwy pliku.");
            }
            byte[] data = package.GetAsByteArray();
            File.WriteAllBytes(fullName, data);
            package = new ExcelPackage(new MemoryStream(data));
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            // FileFormat, Password and AccessMode are ignored; the package is always written as
            // EPPlus produces it.
            fullName = System.IO.Path.GetFullPath((string)Filename);
            Save();
        }

        /// <summary>Zapisuje tylko gdy SaveChanges to true; pominięty argument zamyka bez zapisu.</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // When SaveChanges is omitted and there are unsaved changes, Excel can ask the user;
            // here the workbook closes without saving. RouteWorkbook is ignored.
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                if (Filename is string)
                {
                    fullName = System.IO.Path.GetFullPath((string)Filename);
                }
                Save();
            }
            app.OpenWorkbooks.Remove(this);
        }
    }

    internal class SheetList : Sheets
    {
        private readonly WorkbookFile wb;

        public SheetList(WorkbookFile wb)
        {
            this.wb = wb;
        }

        /// <summary>Dodaje pusty arkusz o nazwie SheetN, na końcu skoroszytu.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            // Before, After, Count and Type are ignored, so exactly one sheet is always appended
            // at the end, whereas Excel inserts before the active sheet by default.
            int n = wb.Sheets.Count + 1;
            while (wb.Sheets.Any(s => s.Name.Equals("Sheet" + n, StringComparison.OrdinalIgnoreCase)))
            {
                n++;
            }
            return new Sheet(wb, wb.Sheets.Add("Sheet" + n).Name);
        }

        public IEnumerator GetEnumerator()
        {
            return wb.Sheets.Select(s => new Sheet(wb, s.Name)).ToArray().GetEnumerator();
        }
    }

    internal class Sheet : Worksheet
    {
        private readonly WorkbookFile wb;
        private string name;

        public Sheet(WorkbookFile wb, string name)
        {
            this.wb = wb;
            this.name = name;
        }

        internal ExcelWorksheet Ws { get { return wb.Sheets[name]; } }

        public string Name
        {
            get { return name; }
            set { Ws.Name = value; name = value; }
        }

        public void Delete()
        {
            wb.Sheets.Delete(name);
        }

        public Range Range { get { return new Range(this, "A1"); } }

        /// <summary>Jak w Excelu: pusty arkusz ma zakres A1.</summary>
        public Range UsedRange
        {
            get { return new Range(this, Ws.Dimension == null ? "A1" : Ws.Dimension.Address); }
        }

        public Hyperlinks Hyperlinks { get { return new Hyperlinks(); } }
    }

    public class Range
    {
        private enum CountBy { Cells, Rows, Columns }

        private readonly Sheet sheet;
        private readonly string address;
        private readonly CountBy countBy;

        internal Range(Sheet sheet, string address)
            : this(sheet, address, CountBy.Cells)
        {
        }

        private Range(Sheet sheet, string address, CountBy countBy)
        {
            this.sheet = sheet;
            this.address = address;
            this.countBy = countBy;
        }

        internal ExcelRange Cells { get { return sheet.Ws.Cells[address]; } }

        /// <summary>Zakres pod adresem podanym względem arkusza.</summary>
        public Range this[object Cell1]
        {
            // Only a single address string works; Excel also accepts a Range object here, and a
            // second corner.
            get { return new Range(sheet, (string)Cell1); }
        }

        /// <summary>Jak Value2 w Excelu: data wraca jako liczba.</summary>
        public object Value2
        {
            get
            {
                object value = Cells.Value;
                return value is DateTime ? ((DateTime)value).ToOADate() : value;
            }
            set { Cells.Value = value; }
        }

        public object NumberFormat
        {
            get { return Cells.Style.Numberformat.Format; }
            set { Cells.Style.Numberformat.Format = Convert.ToString(value); }
        }

        public int Row { get { return Cells.Start.Row; } }
        public int Column { get { return Cells.Start.Column; } }
        public Range Rows { get { return new Range(sheet, address, CountBy.Rows); } }
        public Range Columns { get { return new Range(sheet, address, CountBy.Columns); } }

        public int Count
        {
            get
            {
                ExcelRange cells = Cells;
                int rows = cells.End.Row - cells.Start.Row + 1;
                int columns = cells.End.Column - cells.Start.Column + 1;
                return countBy == CountBy.Rows ? rows : countBy == CountBy.Columns ? columns : rows * columns;
            }
        }
    }

    public class Hyperlinks
    {
        /// <summary>Wstawia do komórki Anchor odnośnik do Address z podpowiedzią i tekstem.</summary>
        public object Add(object Anchor, string Address, object SubAddress, object ScreenTip, object TextToDisplay)
        {
            ExcelRange cell = ((Range)Anchor).Cells;
            // SubAddress is ignored, so links to a place inside the workbook are not made.
            ExcelHyperLink link = new ExcelHyperLink(Address, UriKind.RelativeOrAbsolute);
            link.ToolTip = ScreenTip as string;
            link.Display = TextToDisplay as string;
            cell.Hyperlink = link;
            cell.Value = TextToDisplay as string ?? Address;
            return link;
        }
    }
}
