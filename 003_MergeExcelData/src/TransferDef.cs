/*
 * Holds one copy rule with the same sheet, cell and description fields as ExcelCopyDef, plus an
 * integer EmptyRowNumber.
 */
using System;

namespace MergeExcelData
{
	public class TransferDef
	{
        public String SheetFrom { get; set; }
        public String CellFrom { get; set; }
        public String SheetTo { get; set; }
        public String CellTo { get; set; }
        public String Description { get; set; }
        public int EmptyRowNumber { get; set; }

        public TransferDef(String sheetFrom, String cellFrom, String sheetTo, String cellTo, String description)
        {
            this.SheetFrom = sheetFrom;
            this.CellFrom = cellFrom;
            this.SheetTo = sheetTo;
            this.CellTo = cellTo;
            this.Description = description;
  
            // EmptyRowNumber starts at zero, and nothing in this class changes it later.
            this.EmptyRowNumber = 0;
        }
	}
}
