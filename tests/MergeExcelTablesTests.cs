/*
 * Tests the MergeExcelTables tool, which stacks sheets from many workbooks into one, run as an
 * executable on a saved definition, through the Progress dialog and through the StartForm wizard.
 * Each instance writes three sources with headers in differing orders: a.xlsx with Styczeń, Luty
 * and Notatki, b.xlsx with only Styczeń and c.xlsx with only Luty. Definition fills the folder,
 * mask and destination and turns off prompts so runs need no input, Save writes it to
 * definicja.met, and Rows flattens a sheet into bar-joined strings. Install is called before runs
 * that must merge every file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MergeExcelTables;
using OfficeOpenXml;
using Xunit;

namespace Tests
{
    public class MergeExcelTablesTests
    {
        private readonly string dir;
        private readonly string source;

        /// <summary>Trzy skoroszyty z kilkoma arkuszami, nagłówki w różnej kolejności; b.xlsx nie ma arkusza "Luty".</summary>
        public MergeExcelTablesTests()
        {
            TestEnvironment.Init();
            dir = TestEnvironment.NewDir("met");
            source = Path.Combine(dir, "zrodla");
            Directory.CreateDirectory(source);
            TestEnvironment.WriteWorkbook(Path.Combine(source, "a.xlsx"),
                "Styczeń", new[] { new object[] { "Nazwa", "Ilość", "Cena" }, new object[] { "Jabłka", 10, 2.5 }, new object[] { "Gruszki", 5, 3.0 } },
                "Luty", new[] { new object[] { "Cena", "Nazwa", "Ilość" }, new object[] { 4.0, "Śliwki", 7 } },
                "Notatki", new[] { new object[] { "Uwaga" }, new object[] { "bez znaczenia" } });
            TestEnvironment.WriteWorkbook(Path.Combine(source, "b.xlsx"),
                "Styczeń", new[] { new object[] { "Nazwa", "Ilość", "Cena" }, new object[] { "Banany", 3, 6.0 } });
            TestEnvironment.WriteWorkbook(Path.Combine(source, "c.xlsx"),
                "Luty", new[] { new object[] { "Ilość", "Cena", "Nazwa" }, new object[] { 1, 9.5, "Kiwi" } });
        }

        private MergeDefinition Definition(string destination)
        {
            MergeDefinition definition = new MergeDefinition();
            definition.SrcFolder = source;
            definition.SrcFileMask = "*.xlsx";
            definition.DestPath = destination;
            definition.PostAskBeforeStarting = false;
            definition.PostShowMessage = false;
            return definition;
        }

        private string Save(MergeDefinition definition)
        {
            string path = Path.Combine(dir, "definicja.met");
            definition.Save(path);
            return path;
        }

        /// <summary>
        /// Joins each row from firstRow to the last used row with |, an empty cell giving an empty
        /// string; for example Stare with 1 and no price becomes Stare|1|.
        /// </summary>
        private static string[] Rows(ExcelWorksheet ws, int firstRow)
        {
            return Enumerable.Range(firstRow, ws.Dimension.End.Row - firstRow + 1)
                .Select(r => string.Join("|", Enumerable.Range(1, ws.Dimension.End.Column).Select(c => Convert.ToString(ws.Cells[r, c].Value))))
                .ToArray();
        }

        /// <summary>
        /// Only Styczeń and Luty are merged: lower-case luty still matches Luty, and Notatki is
        /// left out. Matching by header name lines columns up regardless of order, adds Cena after
        /// the existing Nazwa and Ilość headers and appends below the old Stare row. Afterwards all
        /// three sources sit in one subfolder of the move target and the source folder is empty.
        /// </summary>
        [Fact]
        public void MergesListedSheetsByHeaderNameIntoExistingFileAndMovesSources()
        {
            TestEnvironment.Install("MED");
            string destination = Path.Combine(dir, "wynik.xlsx");
            TestEnvironment.WriteWorkbook(destination, "scalone", new[] { new object[] { "Nazwa", "Ilość" }, new object[] { "Stare", 1 } });
            MergeDefinition definition = Definition(destination);
            definition.DestOverwrite = false;
            definition.SrcAllSheets = false;
            definition.SrcSheetList = new List<string> { "Styczeń", "luty" };
            definition.MatchByName = true;
            definition.PostExecAction = PostExecActionEnum.Move;
            definition.PostFolderPath = Path.Combine(dir, "przeniesione");
            TestEnvironment.Run("MergeExcelTables.exe", Save(definition));

            using (ExcelPackage result = TestEnvironment.OpenWorkbook(destination))
            {
                ExcelWorksheet ws = result.Workbook.Worksheets.Single();
                Assert.Equal(new[] { "Nazwa|Ilość|Cena", "Stare|1|" }, Rows(ws, 1).Take(2));
                Assert.Equal(new[] { "Banany|3|6", "Gruszki|5|3", "Jabłka|10|2.5", "Kiwi|1|9.5", "Śliwki|7|4" }, Rows(ws, 3).OrderBy(r => r));
            }
            Assert.Empty(Directory.GetFiles(source));
            string dated = Directory.GetDirectories(definition.PostFolderPath).Single();
            Assert.Equal(new[] { "a.xlsx", "b.xlsx", "c.xlsx" }, Directory.GetFiles(dated).Select(Path.GetFileName).OrderBy(f => f));
        }

        /// <summary>
        /// DestAddDate gives the output a suffixed name, found with the wynik_*.xlsx pattern. With
        /// DestSingleSheet off, each source sheet name gets its own sheet beside the default
        /// Sheet1, Notatki included. Matching by position keeps each source's column order, so the
        /// a.xlsx and c.xlsx Luty rows differ in layout, each prefixed by a Źródło column of file
        /// and sheet. Styczeń holds a header and three rows.
        /// </summary>
        [Fact]
        public void MergesByPositionIntoSheetPerSourceSheetWithSourceColumnAndDeletesSources()
        {
            TestEnvironment.Install("MED");
            MergeDefinition definition = Definition(Path.Combine(dir, "wynik.xlsx"));
            definition.DestAddDate = true;
            definition.DestSingleSheet = false;
            definition.MatchAddColumnWithSource = true;
            definition.PostExecAction = PostExecActionEnum.Delete;
            TestEnvironment.Run("MergeExcelTables.exe", Save(definition));

            string destination = Directory.GetFiles(dir, "wynik_*.xlsx").Single();
            using (ExcelPackage result = TestEnvironment.OpenWorkbook(destination))
            {
                Assert.Equal(new[] { "Luty", "Notatki", "Sheet1", "Styczeń" }, result.Workbook.Worksheets.Select(w => w.Name).OrderBy(n => n));
                ExcelWorksheet luty = result.Workbook.Worksheets["Luty"];
                Assert.Equal("Źródło", luty.Cells["A1"].Value);
                Assert.Equal(new[] { "a.xlsx - Luty|4|Śliwki|7", "c.xlsx - Luty|1|9.5|Kiwi" }, Rows(luty, 2).OrderBy(r => r));
                Assert.Equal(4, Rows(result.Workbook.Worksheets["Styczeń"], 1).Length);
            }
            Assert.Empty(Directory.GetFiles(source));
        }

        /// <summary>
        /// Without Install, copying b.xlsx to d1 to d3 gives six sources, and the Progress dialog
        /// stops after three files with the licence message. Only the files named in TmpActions'
        /// processing entries are deleted; the other three remain.
        /// </summary>
        [Fact]
        public void WithoutFullLicenceStopsAfterThreeFilesAndDeletesOnlyThoseMerged()
        {
            for (int i = 1; i <= 3; i++)
            {
                File.Copy(Path.Combine(source, "b.xlsx"), Path.Combine(source, "d" + i + ".xlsx"));
            }
            MergeDefinition definition = Definition(Path.Combine(dir, "wynik.xlsx"));
            definition.PostExecAction = PostExecActionEnum.Delete;
            string[] sources = Directory.GetFiles(source);
            using (Progress progress = new Progress(definition, false))
            {
                progress.ShowDialog();
            }

            Assert.Contains("SCALANIE PRZERWANE ZE WZGLĘDU NA BRAK LICENCJI", definition.TmpActions);
            Assert.Equal(3, definition.TmpActions.Count(a => a.StartsWith("Przetwarzanie pliku")));
            Assert.True(definition.TmpStopTime >= definition.TmpStartTime);
            // Stripping the prefix leaves the paths of the files that were processed.
            string[] merged = definition.TmpActions.Where(a => a.StartsWith("Przetwarzanie pliku: ")).Select(a => a.Substring("Przetwarzanie pliku: ".Length)).ToArray();
            Assert.Equal(sources.Except(merged).OrderBy(f => f), Directory.GetFiles(source).OrderBy(f => f));
        }

        /// <summary>
        /// The wizard keeps values across Back and Next: the path typed in step 2 and the by-name
        /// choice from step 3 survive going back. Step 1 has Back disabled and step 5 has Next
        /// disabled; Save writes the file and Cancel hides the form. The saved definition carries
        /// every choice and its own save path.
        /// </summary>
        [Fact]
        public void WizardWalksFiveStepsAndSavesTheDefinition()
        {
            MergeDefinition definition = new MergeDefinition();
            string file = Path.Combine(dir, "kreator.met");
            using (StartForm start = new StartForm(definition, new Splash()))
            {
                start.Show();
                Application.DoEvents();
                Assert.False(TestEnvironment.Find<Button>(start, "btnBack").Enabled);
                TestEnvironment.Find<TextBox>(start, "txtFolder").Text = source;
                TestEnvironment.Find<RadioButton>(start, "rbSelectedSheets").Checked = true;
                TestEnvironment.Find<TextBox>(start, "txtSheetList").Lines = new[] { "Styczeń", "Luty" };
                TestEnvironment.Click(start, "btnNext");

                Assert.Equal("Krok 2/5", TestEnvironment.Find<Label>(start, "lblStep").Text);
                TestEnvironment.Find<TextBox>(start, "txtPath").Text = Path.Combine(dir, "wynik.xlsx");
                TestEnvironment.Click(start, "btnNext");
                TestEnvironment.Find<RadioButton>(start, "rbByName").Checked = true;
                TestEnvironment.Click(start, "btnBack");
                Assert.Equal(Path.Combine(dir, "wynik.xlsx"), TestEnvironment.Find<TextBox>(start, "txtPath").Text);
                TestEnvironment.Click(start, "btnNext");
                Assert.True(TestEnvironment.Find<RadioButton>(start, "rbByName").Checked);
                TestEnvironment.Click(start, "btnNext");

                TestEnvironment.Find<RadioButton>(start, "rbMove").Checked = true;
                TestEnvironment.Find<TextBox>(start, "txtFolderPath").Text = Path.Combine(dir, "archiwum");
                TestEnvironment.Click(start, "btnNext");

                Assert.Equal("Krok 5/5", TestEnvironment.Find<Label>(start, "lblStep").Text);
                Assert.False(TestEnvironment.Find<Button>(start, "btnNext").Enabled);
                TestEnvironment.Find<TextBox>(start, "txtFilePath").Text = file;
                TestEnvironment.Click(start, "btnSave");
                TestEnvironment.Click(start, "btnCancel");
                Assert.False(start.Visible);
            }

            MergeDefinition saved = MergeDefinition.Open(file);
            Assert.Equal(source, saved.SrcFolder);
            Assert.False(saved.SrcAllSheets);
            Assert.Equal(new[] { "Styczeń", "Luty" }, saved.SrcSheetList);
            Assert.Equal(Path.Combine(dir, "wynik.xlsx"), saved.DestPath);
            Assert.True(saved.MatchByName);
            Assert.Equal(PostExecActionEnum.Move, saved.PostExecAction);
            Assert.Equal(file, saved.SaveFilePath);
        }

        /// <summary>
        /// Opening a saved definition prefills the wizard: folder and mask on step 1, destination
        /// on step 2, and the Delete action on step 4, reached after two more Next clicks.
        /// </summary>
        [Fact]
        public void WizardOpensOnTheFile()
        {
            MergeDefinition definition = Definition(Path.Combine(dir, "wynik.xlsx"));
            definition.PostExecAction = PostExecActionEnum.Delete;
            MergeDefinition opened = MergeDefinition.Open(Save(definition));
            using (StartForm start = new StartForm(opened, new Splash()))
            {
                start.Show();
                Application.DoEvents();
                Assert.Equal(source, TestEnvironment.Find<TextBox>(start, "txtFolder").Text);
                Assert.Equal("*.xlsx", TestEnvironment.Find<TextBox>(start, "txtFileMask").Text);
                TestEnvironment.Click(start, "btnNext");
                Assert.Equal(Path.Combine(dir, "wynik.xlsx"), TestEnvironment.Find<TextBox>(start, "txtPath").Text);
                TestEnvironment.Click(start, "btnNext");
                TestEnvironment.Click(start, "btnNext");
                Assert.True(TestEnvironment.Find<RadioButton>(start, "rbDelete").Checked);
            }
        }
    }
}
