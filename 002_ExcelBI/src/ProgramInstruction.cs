/*
 * Holds the settings of one step in a user's program: the catalog code it runs, an indent, and
 * parameters for files, worksheets, workbooks, cells, paths and messages. Only the one-argument
 * constructor assigns defaults. The empty constructor leaves strings null, numbers zero and flags
 * false.
 */
namespace ExcelBI
{
    public class ProgramInstruction
    {
        public string Code { get; set; }
        public int Indent { get; set; }

        //pliki
        public string FileName1 { get; set; }
        public bool WorkbookOpenNextFileFromDirectory { get; set; }
        public bool WorkbookOpenRW { get; set; }
        public bool WorkbookSaveUseTheSameName { get; set; }
        public bool WorkbookCloseAutoSave { get; set; }

        //arkusze
        public string WorksheetName { get; set; }

        //skoroszyt
        public string WorkbookIdentifier { get; set; }
        public string WorkbookIdentifierReference { get; set; }

        //komórki
        public string CellNewValue { get; set; }                    //(wartość)
        public string CellAddress { get; set; }                     //(np. A1)
        /// <summary>
        /// Stores an index number, not a format string; the one-argument constructor sets it to 0.
        /// </summary>
        public int CellFormat { get; set; }                         //(indeks formatu)
        public string RangeAddress { get; set; }                    //zakres (np. A1:B6)
        public int cellMoveHorizontal { get; set; }                 //przesuwanie w poziomie
        public int cellMoveVertical { get; set; }                   //przesuwanie w pionie

        //ścieżka i rozszerzenie dla plików
        public string Path { get; set; }
        public string Extension { get; set; }

        //komunikaty
        public string Message { get; set; }
               
        public ProgramInstruction() { }

        /// <summary>
        /// Every string starts empty rather than null, so code reading a fresh step can concatenate
        /// or compare without null checks. Read-write open, saving under the same name and saving
        /// on close all default to true. Extension defaults to "xls", written without a leading
        /// dot.
        /// </summary>
        public ProgramInstruction(string code)
        {
            this.Code = code;
            // Starts at zero, the outermost level.
            this.Indent = 0;

            this.FileName1 = "";
            this.WorkbookOpenNextFileFromDirectory = false;
            this.WorkbookOpenRW = true;
            this.WorkbookSaveUseTheSameName = true;
            this.WorkbookCloseAutoSave = true;

            this.WorksheetName = "";

            this.WorkbookIdentifier = "";
            this.WorkbookIdentifierReference = "";

            this.CellNewValue = "";
            this.CellAddress = "";
            this.CellFormat = 0;
            this.RangeAddress = "";
            // Both move offsets start at zero, so by default a step created here moves nothing.
            this.cellMoveHorizontal = 0;
            this.cellMoveVertical = 0;

            this.Path = "";
            this.Extension = "xls";

            this.Message = "";
        }
    }
}
