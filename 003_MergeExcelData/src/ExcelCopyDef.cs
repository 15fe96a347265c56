using System;
using System.ComponentModel;

namespace MergeExcelData
{
	/// <summary>
	/// Klasa przechowujące dane o kopiowaniu zawartości arkusza
	/// </summary>
    public class ExcelCopyDef
    {
        /// <summary>
        /// A plain settable type with a parameterless constructor, as a BindingList row expects.
        /// </summary>
        public String CellFrom { get; set; }
        public String SheetFrom { get; set; }
        public String CellTo { get; set; }
        public String SheetTo { get; set; }
        public String Description { get; set; }

        /// <summary>
        /// Leaves every field null; the save filter drops a rule with a null field.
        /// </summary>
        public ExcelCopyDef()
        {
        }

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="sheetFrom">arkusz źródłowy</param>
		/// <param name="cellFrom">komórka źródłowa</param>
		/// <param name="sheetTo">arkusz destynacyjny</param>
		/// <param name="cellTo">komórka destynacyjna</param>
		/// <param name="description">opis kopiuwanej zawartości</param>
        public ExcelCopyDef(String sheetFrom, String cellFrom, String sheetTo, String cellTo, String description)
        {
            this.SheetFrom = sheetFrom;
            this.CellFrom = cellFrom;
            this.SheetTo = sheetTo;
            this.CellTo = cellTo;
            this.Description = description;
        }
    }
}
