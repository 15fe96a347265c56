/*
 * Appends the rows of one source worksheet below the last filled row of a destination worksheet,
 * and creates that sheet first when it is missing. ProcessWorkSheet first builds columnMap, which
 * maps each source column to a destination column. It does this either by header name, reusing
 * destination headers and placing unknown names after the rightmost named column, or by position
 * from MatchStartingColumnNumber. It then copies values and number formats cell by cell.
 * LastFilledRow and CellText find where the data ends and read trimmed header text, and each
 * created sheet, new column and appended row range is logged in mergeDefinition.TmpActions.
 */
using System;
using System.Collections.Generic;

using Microsoft.Office.Interop.Excel;

namespace MergeExcelTables
{
    public partial class MyExcel
    {
        #region ProcessWorkSheet
        /// <summary>
        /// Dopisuje dane arkusza źródłowego pod ostatnim wypełnionym wierszem arkusza docelowego.
        /// Kolumny są dopasowane po nazwie nagłówka (MatchByName, gdy oba arkusze mają nagłówek;
        /// nieznana nazwa to nowa kolumna) albo po kolejności, od MatchStartingColumnNumber.
        /// </summary>
        private static void ProcessWorkSheet(MergeDefinition mergeDefinition, Workbook wb, Worksheet ws)
        {
            // arkusz docelowy
            string destSheetName = mergeDefinition.DestSingleSheet ? mergeDefinition.DestSheetName : ws.Name;
            Worksheet wsDest = FindWorkSheetByName(wbDestination, destSheetName);
            // A null result means no sheet of that name exists yet, so one is added, renamed and
            // logged.
            if (wsDest == null)
            {
                mergeDefinition.TmpActions.Add("Tworzenie arkusza " + destSheetName);
                wsDest = (Worksheet)wbDestination.Worksheets.Add();
                wsDest.Name = destSheetName;
            }

            Range srcUsed = ws.UsedRange;
            int srcLastRow = LastFilledRow(ws);
            // For example, a UsedRange starting in column 2 and spanning 4 columns gives 2 + 4 - 1
            // = 5.
            int srcLastColumn = srcUsed.Column + srcUsed.Columns.Count - 1;
            // With the header in row 1, data starts at row 2; without a header, data starts at the
            // first used row.
            int srcFirstRow = mergeDefinition.SrcHasHeader ? mergeDefinition.SrcHeaderNumber + 1 : srcUsed.Row;
            int destHeaderRow = mergeDefinition.DestHeaderNumber;
            // Name matching needs headers on both sides; otherwise position matching is used even
            // when MatchByName is set.
            bool byName = mergeDefinition.MatchByName && mergeDefinition.SrcHasHeader && mergeDefinition.DestHasHeader;

            // nagłówki arkusza docelowego: nazwa -> kolumna (tylko do dopasowania po nazwie)
            Dictionary<string, int> destColumns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            // Starts just left of the first match column, so on a sheet with no headers the first
            // new column lands at MatchStartingColumnNumber; for example, a start of 2 gives 1,
            // and the first new column is 2.
            int destLastColumn = mergeDefinition.MatchStartingColumnNumber - 1;
            // An empty destination (LastFilledRow 0) or one that is shorter than the header row
            // leaves the dictionary empty.
            if (byName && LastFilledRow(wsDest) >= destHeaderRow)
            {
                Range destUsed = wsDest.UsedRange;
                for (int col = mergeDefinition.MatchStartingColumnNumber; col < destUsed.Column + destUsed.Columns.Count; col++)
                {
                    string name = CellText(wsDest, col, destHeaderRow);
                    if (name != "")
                    {
                        // For a duplicate header name the rightmost column wins, and
                        // destLastColumn ends at the rightmost non-empty header, so gaps between
                        // headers are never reused.
                        destColumns[name] = col;
                        destLastColumn = col;
                    }
                }
            }

            // kolumna docelowa dla każdej kolumny źródłowej
            int[] columnMap = new int[srcLastColumn + 1];
            // Index 0 is unused, and a value of 0 in columnMap means the source column is not
            // copied.
            for (int col = 1; col <= srcLastColumn; col++)
            {
                string header = mergeDefinition.SrcHasHeader ? CellText(ws, col, mergeDefinition.SrcHeaderNumber) : "";
                if (byName)
                {
                    if (header == "")
                    {
                        // An unnamed source column keeps map 0, so its cells are skipped.
                        continue;
                    }
                    if (!destColumns.ContainsKey(header))
                    {
                        // The new column goes right of the rightmost known one and is added to the
                        // dictionary, so a later source column with the same name maps to it too.
                        destLastColumn++;
                        destColumns[header] = destLastColumn;
                        mergeDefinition.TmpActions.Add("Nowa kolumna " + header + " w arkuszu " + destSheetName);
                    }
                    columnMap[col] = destColumns[header];
                }
                else
                {
                    // With a start of 3, source column 1 goes to 3 and column 4 goes to 6.
                    columnMap[col] = mergeDefinition.MatchStartingColumnNumber + col - 1;
                }
                // brakujący nagłówek docelowy uzupełniany z nagłówka źródła
                if (mergeDefinition.DestHasHeader && header != "" && CellText(wsDest, columnMap[col], destHeaderRow) == "")
                {
                    wsDest.Range[GetAddress(columnMap[col], destHeaderRow)].Value2 = header;
                }
            }
            // Labels column 1 of the header only if that cell is still empty.
            if (mergeDefinition.MatchAddColumnWithSource && mergeDefinition.DestHasHeader && CellText(wsDest, 1, destHeaderRow) == "")
            {
                wsDest.Range[GetAddress(1, destHeaderRow)].Value2 = "Źródło";
            }

            // wiersze poniżej ostatniego wypełnionego
            int destRow = LastFilledRow(wsDest) + 1;
            // For example, on an empty sheet with header row 3, LastFilledRow gives 0, destRow
            // becomes 1 and is then moved to 4.
            if (mergeDefinition.DestHasHeader && destRow <= destHeaderRow)
            {
                destRow = destHeaderRow + 1;
            }
            int firstDestRow = destRow;
            for (int row = srcFirstRow; row <= srcLastRow; row++, destRow++)
            {
                if (mergeDefinition.MatchAddColumnWithSource)
                {
                    wsDest.Range[GetAddress(1, destRow)].Value2 = wb.Name + " - " + ws.Name;
                }
                for (int col = 1; col <= srcLastColumn; col++)
                {
                    Range srcCell = ws.Range[GetAddress(col, row)];
                    object value = srcCell.Value2;
                    // Unmapped columns and empty source cells leave the destination cell as it is.
                    if (columnMap[col] == 0 || value == null)
                    {
                        continue;
                    }
                    Range destCell = wsDest.Range[GetAddress(columnMap[col], destRow)];
                    // The format is set before the value so that raw Value2 numbers, such as date
                    // serials, display as they do in the source.
                    destCell.NumberFormat = srcCell.NumberFormat;
                    destCell.Value2 = value;
                }
            }
            // When the source has no data rows, destRow never advances and the logged range reads
            // as firstDestRow to firstDestRow - 1.
            mergeDefinition.TmpActions.Add("Dopisane wiersze " + firstDestRow + "-" + (destRow - 1) + " w arkuszu " + destSheetName);
        }

        /// <summary>
        /// Numer ostatniego wypełnionego wiersza; 0 dla pustego arkusza (UsedRange to wtedy pusta A1).
        /// </summary>
        private static int LastFilledRow(Worksheet ws)
        {
            Range used = ws.UsedRange;
            if (used.Count == 1 && used.Value2 == null)
            {
                return 0;
            }
            // For example, a UsedRange starting at row 3 with 10 rows gives 12.
            return used.Row + used.Rows.Count - 1;
        }

        private static string CellText(Worksheet ws, int col, int row)
        {
            object value = ws.Range[GetAddress(col, row)].Value2;
            // Trimming, together with the case-insensitive dictionary, makes " Name " and "name"
            // the same header.
            return value == null ? "" : value.ToString().Trim();
        }
        #endregion
    }
}
