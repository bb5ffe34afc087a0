/*
 * Drives a fresh MainForm through its buttons and checks its grids, status text, Excel export and
 * user-guide window. Controls are found by name anywhere in the control tree. Clicks go through
 * Button.OnClick, so the form's own handlers run. The export test calls CustomUserControl's
 * private steps by reflection, saves the workbook to a temporary .xlsx and reads it back with
 * EPPlus. Test parallelization is off for the whole assembly, since each test builds Windows Forms
 * windows and one test reads the process-wide Application.OpenForms.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DataEntry;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class MainFormTests
    {
        readonly MainForm form = new MainForm();

        /// <summary>
        /// Searches all nested controls. Single throws unless exactly one control has the name, so
        /// a renamed or duplicated control fails the test here.
        /// </summary>
        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        // The buttons' own Click wiring runs, as a user's click would; the window need not be shown.
        static void Click(Form form, string button)
        {
            // OnClick is protected, so it is reached by reflection; it raises Click to whatever
            // handlers the form attached.
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Button>(form, button), new object[] { EventArgs.Empty });
        }

        static object Call(object target, string method, params object[] args)
        {
            // Finds a non-public instance method by name alone, so an overloaded name would throw
            // AmbiguousMatchException. Invoke wraps any exception the method throws in a
            // TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        DataGridView Grid(string name) => Find<DataGridView>(form, "dataGridView_" + name);

        /// <summary>
        /// Text of the status strip's first item, where the form's error message is expected to
        /// appear.
        /// </summary>
        string Status => Find<StatusStrip>(form, "statusStrip1").Items[0].Text;

        // Three experts rate three items, one column an item.
        void TypeRatings()
        {
            // Rows are experts and columns are items, with grid column 0 left for labels, so item
            // n goes in column n. The item means are 0.7, 0.5 and 0.83333.
            string[,] ratings = { { "0.7", "0.3", "0.8" }, { "0.7", "0.3", "0.9" }, { "0.7", "0.9", "0.8" } };
            for (int row = 0; row < 3; row++)
                for (int item = 1; item <= 3; item++)
                    Grid("DataEntry")[item, row].Value = ratings[row, item - 1];
        }

        [Fact]
        public void StartShowsTheGridsPanelStatusAndUserGuide()
        {
            FlowLayoutPanel grids = (FlowLayoutPanel)Grid("DataEntry").Parent;
            Assert.Same(form, grids.Parent);
            Assert.Equal(new[] { "dataGridView_DataEntry", "dataGridView_Results", "dataGridView_Statistics" }, grids.Controls.Cast<Control>().Select(c => c.Name));
            Assert.Equal(DockStyle.Right, form.Controls.OfType<CustomUserControl>().Single().Dock);
            Assert.Equal("User Guide", Find<Button>(form, "button_UserGuide").Text);
            // Row 3 is the label row below the three default expert rows.
            Assert.Equal("Average", Grid("DataEntry")[0, 3].Value);
        }

        [Fact]
        public void CreateShapesTheGridsAndNamesTheWindow()
        {
            Find<TextBox>(form, "textBox_Construct").Text = "Bridge";
            Find<NumericUpDown>(form, "numericUpDown_Experts").Value = 4;
            Find<NumericUpDown>(form, "numericUpDown_Items").Value = 2;
            Click(form, "button_Create");

            Assert.Equal("Bridge", form.Text);
            // Four expert rows plus the Average row. The results grid has only the expert rows,
            // and each grid has a label column plus one column per item.
            Assert.Equal(5, Grid("DataEntry").RowCount);
            Assert.Equal("Expert 4", Grid("Results")[0, 3].Value);
            Assert.Equal(4, Grid("Results").RowCount);
            Assert.All(new[] { "DataEntry", "Results", "Statistics" }, name => Assert.Equal(3, Grid(name).ColumnCount));
            Assert.Equal("Defuzzification", Grid("Statistics")[0, 5].Value);
            Assert.False(Grid("DataEntry").AllowUserToAddRows);
        }

        [Fact]
        public void AnalyseFillsTheAveragesAndStatistics()
        {
            TypeRatings();
            Click(form, "button_Analyse");

            Assert.Equal(0.83333m, Grid("DataEntry")[3, 3].Value);
            Assert.Equal(0.5m, Grid("Statistics")[2, 5].Value);
            Assert.Equal("Accept", Grid("Statistics")[3, 7].Value);
            // An empty status means no error was reported.
            Assert.Equal("", Status);
        }

        [Fact]
        public void AnalyseStopsOnAnEmptyCell()
        {
            TypeRatings();
            // Expert 2's item 2 rating is cleared; the asserts below check that neither averages
            // nor statistics were written.
            Grid("DataEntry")[2, 1].Value = "";
            Click(form, "button_Analyse");

            Assert.Equal("Please make sure all the items are filled in!!", Status);
            Assert.Null(Grid("DataEntry")[1, 3].Value);
            Assert.Null(Grid("Statistics")[1, 5].Value);
        }

        [Fact]
        public void ResetEmptiesEveryGridButTheLabels()
        {
            TypeRatings();
            Click(form, "button_Analyse");
            Click(form, "button_Reset");

            foreach (string name in new[] { "DataEntry", "Results", "Statistics" })
            {
                DataGridView grid = Grid(name);
                // Every column-0 label must survive, and every other cell must be null rather than
                // an empty string.
                for (int row = 0; row < grid.RowCount; row++)
                {
                    Assert.NotNull(grid[0, row].Value);
                    for (int col = 1; col < grid.ColumnCount; col++)
                        Assert.Null(grid[col, row].Value);
                }
            }
        }

        [Fact]
        public void ExportWritesTheTablesAndOneChartPerCheckedChart()
        {
            TypeRatings();
            Click(form, "button_Analyse");
            CheckedListBox charts = Find<CheckedListBox>(form, "checkedListBox_Charts");
            // Checks the first two chart entries; the expected output is a scatter chart followed
            // by a bar chart.
            charts.SetItemChecked(0, true);
            charts.SetItemChecked(1, true);

            // Export's own steps, in its order, without its file dialog and message boxes (reflection takes
            // Missing.Value for a left-out argument, so DrawCharts gets null for it).
            CustomUserControl panel = form.Controls.OfType<CustomUserControl>().Single();
            object missing = Missing.Value;
            Excel.Workbook book = new Excel.Application().Workbooks.Add(missing);
            Excel.Worksheet sheet = (Excel.Worksheet)book.Worksheets.get_Item(1);
            object[] args = { sheet, 1, 2, null, null };
            // Each step's result feeds the next: ExportResults's return value becomes
            // ExportStatistics's third argument, and ExportStatistics returns the row DrawCharts
            // starts from.
            args = new object[] { sheet, 1, Call(panel, "ExportResults", args), null, null };
            int startRow = (int)Call(panel, "ExportStatistics", args);
            // args[3] is read after ExportStatistics has run, because Invoke writes each by-ref
            // argument's final value back into the array.
            Call(panel, "DrawCharts", sheet, startRow, args[3], null);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            // Saving builds the recorded charts and writes the .xlsx; Close then disposes the
            // package.
            book.SaveAs(path, missing, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
            book.Close(true, missing, missing);

            using (ExcelPackage package = new ExcelPackage(new FileInfo(path)))
            {
                // Index 1 is the workbook's single sheet, Sheet1.
                ExcelWorksheet written = package.Workbook.Worksheets[1];
                Assert.Equal("Item 2", written.Cells[2, 3].Value);
                // The cell comes back from the file as a double, so it is compared with 0.23094 as
                // a double rather than as the grid's decimal.
                Assert.Equal(0.23094, written.Cells[5, 3].Value);
                Assert.Equal("Statistics", written.Cells[8, 1].Value);
                Assert.Equal("Defuzzification", written.Cells[14, 1].Value);
                Assert.Equal(0.83333, written.Cells[14, 4].Value);
                Assert.Equal("Reject", written.Cells[16, 3].Value);
                ExcelChart[] drawn = written.Drawings.Cast<ExcelChart>().ToArray();
                // In each chart's plot area, the second child is expected to be the element naming
                // the chart type.
                Assert.Equal(new[] { "scatterChart", "barChart" }, drawn.Select(c => c.ChartXml.GetElementsByTagName("c:plotArea")[0].ChildNodes[1].LocalName));
                Assert.Equal("Bar Graph Defuzzification", drawn[1].Title.Text);
                // The series is named by the "Defuzzification" cell and plots the values beside it.
                Assert.All(drawn, c => Assert.Equal(new[] { "'Sheet1'!A14", "'Sheet1'!B14:D14" }, c.ChartXml.GetElementsByTagName("c:f").Cast<XmlNode>().Select(f => f.InnerText)));
            }
            // The temporary file is deleted only if every assert above passes.
            File.Delete(path);
        }

        [Fact]
        public void UserGuideOpensWithItsPicture()
        {
            Click(form, "button_UserGuide");

            // The guide window is found among the process's open forms and disposed when the test
            // ends.
            using (User_Guide guide = Application.OpenForms.OfType<User_Guide>().Single())
            {
                PictureBox picture = (PictureBox)guide.Controls["pictureBox1"];
                // The picture must load at its full 726 × 553 size.
                Assert.Equal(new System.Drawing.Size(726, 553), picture.Image.Size);
                Assert.NotNull(guide.Icon);
            }
        }
    }
}
