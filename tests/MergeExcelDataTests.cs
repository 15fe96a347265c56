/*
 * Drives the MergeExcelData tool both as an executable fed saved definition files and through its
 * MainForm editor. Each instance writes three survey workbooks whose B2 holds a name and C2 an
 * amount formatted 0.00; the second lacks the Dane sheet. Definition saves rules that copy B2 and
 * C2 into sheet Wynik beside the {NR} and {PLIK} columns, and Rows reads the result back sorted by
 * that number. Tests check the rows produced across runs, the effect of the overwrite and
 * keep-sheet flags, and what the editor loads, saves and runs.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MergeExcelData;
using OfficeOpenXml;
using Xunit;

namespace Tests
{
    public class MergeExcelDataTests
    {
        /// <summary>
        /// Per-test folder holding the sources, definition files and results.
        /// </summary>
        private readonly string dir;
        private readonly string source;

        /// <summary>Trzy ankiety; ankieta2 nie ma arkusza "Dane".</summary>
        public MergeExcelDataTests()
        {
            TestEnvironment.Init();
            dir = TestEnvironment.NewDir("med");
            source = Path.Combine(dir, "ankiety");
            Directory.CreateDirectory(source);
            // For i = 2 the sheet is named Inny, so the Dane rules find nothing there; the others
            // get Jan i in B2 and i × 1.5 in C2, for example 4.5 for the third.
            for (int i = 1; i <= 3; i++)
            {
                string path = Path.Combine(source, "ankieta" + i + ".xlsx");
                TestEnvironment.WriteWorkbook(path, i == 2 ? "Inny" : "Dane", new[] { new object[] { null, null }, new object[] { null, "Jan " + i, i * 1.5 } });
                // Reopened to give C2 the 0.00 format that the merge must carry over.
                using (ExcelPackage package = TestEnvironment.OpenWorkbook(path))
                {
                    package.Workbook.Worksheets[1].Cells["C2"].Style.Numberformat.Format = "0.00";
                    package.Save();
                }
            }
        }

        /// <summary>
        /// Each rule is sheet-from, cell-from, sheet-to, cell-to, description, and the descriptions
        /// become the header row. {NR} and {PLIK} fill columns A and D with the running number and
        /// the source path, so their sheet X need not exist in the sources.
        /// </summary>
        private static ExcelCopyDef[] Rules()
        {
            return new[]
            {
                new ExcelCopyDef("X", "{NR}", "Wynik", "A1", "Lp"),
                new ExcelCopyDef("Dane", "B2", "Wynik", "B1", "Nazwisko"),
                new ExcelCopyDef("Dane", "C2", "Wynik", "C1", "Kwota"),
                new ExcelCopyDef("X", "{PLIK}", "Wynik", "D1", "Plik"),
            };
        }

        /// <summary>
        /// Saves the rules plus an unfinished row under name in the test folder and returns the
        /// path; overwrite and dontRemove are the ExcelCopyPath flags checked by
        /// OverwriteReplacesTheFileAndDontRemoveKeepsDefaultSheet.
        /// </summary>
        private string Definition(string name, string destination, bool overwrite, bool dontRemove)
        {
            ExcelCopyDefXMLList definition = new ExcelCopyDefXMLList();
            definition.ConfigurationFileName = Path.Combine(dir, name);
            foreach (ExcelCopyDef rule in Rules())
            {
                definition.list.Add(rule);
            }
            // Niedokończony wiersz siatki (pola null) zapis pomija.
            definition.list.Add(new ExcelCopyDef { SheetFrom = "Dane", CellFrom = "B2" });
            definition.excelCopyPath = new ExcelCopyPath(source, destination, overwrite, false, false, dontRemove);
            definition.SaveXMLToFile();
            return definition.ConfigurationFileName;
        }

        private static Row[] Rows(ExcelWorksheet ws)
        {
            // Data rows run from 2 to the last used row, End.Row - 1 of them; sorting by column A
            // makes the check independent of the order in which files were read.
            return Enumerable.Range(2, ws.Dimension.End.Row - 1).Select(r => new Row(ws, r)).OrderBy(r => r.Number).ToArray();
        }

        private class Row
        {
            public int Number;
            public object Name;
            public object Amount;
            public string Format;
            public string File;

            public Row(ExcelWorksheet ws, int row)
            {
                Number = System.Convert.ToInt32(ws.Cells[row, 1].Value);
                Name = ws.Cells[row, 2].Value;
                Amount = ws.Cells[row, 3].Value;
                Format = ws.Cells[row, 3].Style.Numberformat.Format;
                File = Path.GetFileName((string)ws.Cells[row, 4].Value);
                // Column D must also be a hyperlink whose local path equals the stored path.
                Assert.Equal(ws.Cells[row, 4].Value, ws.Cells[row, 4].Hyperlink.LocalPath);
            }
        }

        /// <summary>
        /// Running the same definition twice appends: six rows numbered 1 to 6, three per run,
        /// under a header taken from the descriptions in a sheet named WYNIK. Rows from ankieta2
        /// have empty name and amount in General format; the others copy the value and its 0.00
        /// format.
        /// </summary>
        [Fact]
        public void RunsDefinitionsCreatingThenAppending()
        {
            string destination = Path.Combine(dir, "wynik.xlsx");
            string definition = Definition("ankiety.med", destination, false, false);
            TestEnvironment.Run("MergeExcelData.exe", definition, definition);

            using (ExcelPackage result = TestEnvironment.OpenWorkbook(destination))
            {
                Assert.Equal(new[] { "WYNIK" }, result.Workbook.Worksheets.Select(w => w.Name));
                ExcelWorksheet ws = result.Workbook.Worksheets["WYNIK"];
                Assert.Equal(new object[] { "Lp", "Nazwisko", "Kwota", "Plik" }, Enumerable.Range(1, 4).Select(c => ws.Cells[1, c].Value));
                Row[] rows = Rows(ws);
                Assert.Equal(Enumerable.Range(1, 6), rows.Select(r => r.Number));
                foreach (Row row in rows)
                {
                    // The file number is the digit after ankieta, so ankieta3.xlsx gives 3.
                    int file = int.Parse(row.File.Substring("ankieta".Length, 1));
                    Assert.Equal(file == 2 ? null : "Jan " + file, row.Name);
                    Assert.Equal(file == 2 ? null : (object)(file * 1.5), row.Amount);
                    Assert.Equal(file == 2 ? "General" : "0.00", row.Format);
                }
            }
        }

        /// <summary>
        /// The first definition creates the file; the second, with overwrite on, replaces it, so
        /// numbering restarts at 1 to 3, and with dontRemove the default Sheet1 stays beside WYNIK.
        /// </summary>
        [Fact]
        public void OverwriteReplacesTheFileAndDontRemoveKeepsDefaultSheet()
        {
            string destination = Path.Combine(dir, "wynik.xlsx");
            TestEnvironment.Run("MergeExcelData.exe", Definition("a.med", destination, false, false), Definition("b.med", destination, true, true));

            using (ExcelPackage result = TestEnvironment.OpenWorkbook(destination))
            {
                Assert.Equal(new[] { "Sheet1", "WYNIK" }, result.Workbook.Worksheets.Select(w => w.Name));
                Assert.Equal(new[] { 1, 2, 3 }, Rows(result.Workbook.Worksheets["WYNIK"]).Select(r => r.Number));
            }
        }

        /// <summary>
        /// A bare MainForm shows the five rule columns and only the new-row placeholder. Given a
        /// definition, saving writes only complete grid rows, so the one with an empty CellTo is
        /// dropped, along with the source path and the ShowWindow flag.
        /// </summary>
        [Fact]
        public void EmptyEditorSavesTheDefinitionItIsGiven()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                DataGridView grid = TestEnvironment.Find<DataGridView>(form, "dataGridView");
                Assert.Equal(new[] { "SheetFrom", "CellFrom", "SheetTo", "CellTo", "Description" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Equal(1, grid.Rows.Count);
                Assert.True(grid.Rows[0].IsNewRow);
            }

            ExcelCopyDefXMLList definition = new ExcelCopyDefXMLList();
            definition.ConfigurationFileName = Path.Combine(dir, "nowa.med");
            using (MainForm form = new MainForm(definition))
            {
                form.Show();
                Application.DoEvents();
                DataGridView grid = TestEnvironment.Find<DataGridView>(form, "dataGridView");
                grid.Rows.Add("Dane", "{PLIK}", "Wynik", "A1", "Plik");
                grid.Rows.Add("Dane", "B2", "Wynik", "", "niepełny wiersz");
                TestEnvironment.Find<TextBox>(form, "txtSourcePath").Text = source;
                TestEnvironment.Find<CheckBox>(form, "cbShowWindow").Checked = true;
                TestEnvironment.Click(form, "btnSave");
            }

            ExcelCopyDefXMLList saved = new ExcelCopyDefXMLList();
            saved.ConfigurationFileName = definition.ConfigurationFileName;
            saved.ReadXMLFromFile();
            Assert.Equal("{PLIK}", saved.list.Single().CellFrom);
            Assert.Equal(source, saved.excelCopyPath.SourcePath);
            Assert.True(saved.excelCopyPath.ShowWindow);
        }

        /// <summary>
        /// Loading a saved definition fills the grid and the source path; editing the second
        /// description, ticking DontRemove and saving updates the file. Four rules come back
        /// because Definition's unfinished row was never saved.
        /// </summary>
        [Fact]
        public void EditorLoadsTheFileAndSavesChanges()
        {
            string file = Definition("edycja.med", Path.Combine(dir, "wynik.xlsx"), false, false);
            ExcelCopyDefXMLList definition = new ExcelCopyDefXMLList();
            definition.ConfigurationFileName = file;
            definition.ReadXMLFromFile();
            using (MainForm form = new MainForm(definition))
            {
                form.Show();
                Application.DoEvents();
                DataGridView grid = TestEnvironment.Find<DataGridView>(form, "dataGridView");
                // Compared in upper case so the check does not depend on the letter case of the
                // stored description.
                Assert.Equal("NAZWISKO", grid.Rows[1].Cells["Description"].Value.ToString().ToUpper());
                Assert.Equal(source, TestEnvironment.Find<TextBox>(form, "txtSourcePath").Text);
                grid.Rows[1].Cells["Description"].Value = "Imię i nazwisko";
                TestEnvironment.Find<CheckBox>(form, "cbDontRemove").Checked = true;
                TestEnvironment.Click(form, "btnSave");
            }

            ExcelCopyDefXMLList saved = new ExcelCopyDefXMLList();
            saved.ConfigurationFileName = file;
            saved.ReadXMLFromFile();
            Assert.Equal("Imię i nazwisko", saved.list[1].Description);
            Assert.Equal(4, saved.list.Count);
            Assert.True(saved.excelCopyPath.DontRemove);
        }

        /// <summary>
        /// Running from the editor copies only the rule with a valid address: the 1B row is
        /// dropped, so only column A is filled, giving A1:A4 as the header plus one row per survey,
        /// with ankieta2's row empty. Here the sheet keeps the name Wynik as typed.
        /// </summary>
        [Fact]
        public void EditorRunsGridRulesAndDropsRowsWithBadAddress()
        {
            string destination = Path.Combine(dir, "z-edytora.xlsx");
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                DataGridView grid = TestEnvironment.Find<DataGridView>(form, "dataGridView");
                grid.Rows.Add("Dane", "B2", "Wynik", "A1", "Nazwisko");
                grid.Rows.Add("Dane", "C2", "Wynik", "1B", "Zły adres");
                TestEnvironment.Find<TextBox>(form, "txtSourcePath").Text = source;
                TestEnvironment.Find<TextBox>(form, "txtDestinationFile").Text = destination;
                TestEnvironment.Click(form, "btnRun");
            }

            using (ExcelPackage result = TestEnvironment.OpenWorkbook(destination))
            {
                ExcelWorksheet ws = result.Workbook.Worksheets.Single();
                Assert.Equal("Wynik", ws.Name);
                Assert.Equal("A1:A4", ws.Dimension.Address);
                Assert.Equal(new object[] { "Jan 1", "Jan 3", "Nazwisko" }, TestEnvironment.Column(ws, 1).Where(v => v != null).Select(v => v.ToString()).OrderBy(v => v));
            }
        }
    }
}
