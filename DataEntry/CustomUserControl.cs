/*
 * Provides a side panel of buttons that reads numeric entries from data grids on the parent
 * control and passes them to an analysis routine. It can also clear those grids, and it exports
 * results and statistics, with optional charts, to an Excel workbook through COM interop. Analyse
 * finds the grids by name inside FlowLayoutPanels on the parent, builds a per-column dictionary of
 * decimals and stores the grids in fields. Export and the chart code read those fields, so Analyse
 * must succeed first. Status text goes out through eUpdateStatusLabel, which is raised without a
 * null check, so the host must subscribe before any button is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace DataEntry
{
    public class CustomUserControl : UserControl
    {
        public delegate void updateStatusLabel(string text);
        /// <summary>
        /// Raised with an empty string to clear the status, or with progress and error text.
        /// </summary>
        public event updateStatusLabel eUpdateStatusLabel;

        /// <summary>
        /// Keyed "Item" plus the data-entry column index, each list holding that column's values
        /// from the top row down with the total row excluded; rebuilt on every Analyse.
        /// </summary>
        Dictionary<string, List<decimal>> dictDataEntry;
        /// <summary>
        /// These three grids are set by Button_Analyse_Click and read by the export and chart
        /// methods; resultsGrid stays null until Analyse has run.
        /// </summary>
        DataGridView dataEntryGrid;
        DataGridView resultsGrid;
        DataGridView statisticsGrid;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_Analyse;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_Reset;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.CheckedListBox checkedListBox_Charts;

        /// <summary>
        /// Name fragments matched with Contains against each grid's Name, so a grid named for
        /// example DataEntryGrid1 counts as the data-entry grid.
        /// </summary>
        readonly string dataGridView_DataEntry = "DataEntry";
        readonly string dataGridView_Results = "Results";
        readonly string dataGridView_Statistics = "Statistics";

        public CustomUserControl()
        {
            InitializeComponent();
        }

        private void RichTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Collects input, styles the data-entry and results grids, then runs the analysis.
        /// </summary>
        private void Button_Analyse_Click(object sender, EventArgs e)
        {
            try
            {
                eUpdateStatusLabel("");

                // Fresh grids act as placeholders; GetGridViewControls replaces each with the
                // matching grid on the parent, and a grid it does not find stays as this empty
                // instance.
                dataEntryGrid = new DataGridView();
                resultsGrid = new DataGridView();
                statisticsGrid = new DataGridView();

                // Recreated before collection so values from an earlier analysis are not appended
                // again.
                dictDataEntry = new Dictionary<string, List<decimal>>();

                // On false the status label already holds the reason, so the handler just returns.
                if (!GetGridViewControls(ref dataEntryGrid, ref resultsGrid, ref statisticsGrid))
                    return;

                dataEntryGrid.EnableHeadersVisualStyles = false;
                dataEntryGrid.ColumnHeadersDefaultCellStyle.BackColor = Color.CadetBlue;

                resultsGrid.ReadOnly = true;
                resultsGrid.EnableHeadersVisualStyles = false;
                resultsGrid.ColumnHeadersDefaultCellStyle.BackColor = Color.LightPink;
                resultsGrid.Show();

                Analysis.cAnalysis cAnalysis = new Analysis.cAnalysis();
                // Receives the dictionary filled by GetGridViewControls together with the three
                // grids.
                cAnalysis.Analysis(dataEntryGrid, resultsGrid, statisticsGrid, dictDataEntry);

            }
            catch (Exception ex)
            {
                eUpdateStatusLabel("Failed to analyse the data!! " + ex.Message);
            }

        }

        private void Button_Reset_Click(object sender, EventArgs e)
        {
            try
            {
                eUpdateStatusLabel("");

                // Visits every grid inside any FlowLayoutPanel on the parent; column 0 is kept,
                // and every other cell in every row, including the last, is emptied and repainted
                // white.
                foreach (System.Object sControl in this.Parent.Controls)
                {
                    if (sControl is FlowLayoutPanel)
                    {
                        // Each child of the panel is cast to DataGridView; any exception in this
                        // loop is swallowed, so Reset can stop partway without a message.
                        foreach (DataGridView dg in ((FlowLayoutPanel)sControl).Controls)
                        {
                            for (int col = 1; col < dg.Columns.Count; col++)
                            {
                                for (int row = 0; row < dg.RowCount; row++)
                                {
                                    dg[col, row].Value = null;
                                    dg[col, row].Style.BackColor = Color.White;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
            }
        }

        private void Button_Export_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses cell [1, 1] of the results grid as the sign that Analyse has filled it; a
                // results grid with fewer than two rows or columns makes this indexer throw, which
                // shows the failure message instead.
                if (resultsGrid != null && resultsGrid[1, 1].Value != null)
                {
                    eUpdateStatusLabel("Exporting file in progress...");

                    // The parent's Text becomes the suggested file name.
                    Export(this.Parent.Text);

                    eUpdateStatusLabel("Exporting file completed!");
                }
                else
                {
                    MessageBox.Show("Please analyse the data first before export", "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to export the results!!", "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CheckedListBox_Charts_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Walks the parent's FlowLayoutPanels, fills dictDataEntry from the data-entry grid and
        /// returns the three grids through the ref parameters. Returns false, after setting the
        /// status text, when a data cell is empty or any exception occurs, such as a non-numeric
        /// value failing Convert.ToDecimal or a panel child that is not a DataGridView.
        /// </summary>
        private bool GetGridViewControls(ref DataGridView dataEntryGrid, ref DataGridView resultsGrid, ref DataGridView statisticsGrid)
        {
            DataGridView dg = null;

            try
            {
                foreach (System.Object sControl in this.Parent.Controls)
                {
                    if (sControl is FlowLayoutPanel)
                    {
                        foreach (System.Object sControl2 in ((FlowLayoutPanel)sControl).Controls)
                        {
                            dg = (DataGridView)sControl2;

                            if (dg.Name.Contains(dataGridView_DataEntry.Trim()))
                            {
                                // Column 0 is skipped. Example: a grid with columns 0 to 3 and 5
                                // rows reads rows 0 to 3 of columns 1, 2 and 3 into keys Item1,
                                // Item2 and Item3, four values each.
                                for (int col = 1; col < dg.Columns.Count; col++)
                                {
                                    for (int row = 0; row < dg.RowCount - 1; row++) // to exlude last total row
                                    {
                                        // The first blank cell stops the whole scan; values
                                        // already added stay in the dictionary, but the caller
                                        // does not analyse.
                                        if (dg[col, row].Value == null || dg[col, row].Value.ToString() == "")
                                        {
                                            eUpdateStatusLabel("Please make sure all the items are filled in!!");
                                            return false;
                                        }

                                        // Creates the list on the first row of a column, then
                                        // appends in row order.
                                        if (dictDataEntry.ContainsKey("Item" + col))
                                            dictDataEntry["Item" + col].Add(Convert.ToDecimal(dg[col, row].Value));
                                        else
                                        {
                                            dictDataEntry["Item" + col] = new List<decimal>();
                                            dictDataEntry["Item" + col].Add(Convert.ToDecimal(dg[col, row].Value));
                                        }
                                    }
                                }

                                dataEntryGrid = dg;
                            }

                            // Not an else-if, so a grid whose name contains more than one fragment
                            // is assigned to each matching role.
                            if (dg.Name.Contains(dataGridView_Results.Trim()))
                            {
                                resultsGrid = dg;
                            }

                            if (dg.Name.Contains(dataGridView_Statistics.Trim()))
                            {
                                statisticsGrid = dg;
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                eUpdateStatusLabel("Please make sure all the items are numbers!! " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Puts every cell of the results grid on the clipboard; GetClipboardContent gives null
        /// when there is nothing to copy, and the clipboard is then left unchanged.
        /// </summary>
        private void CopyAlltoClipboard()
        {
            resultsGrid.SelectAll();
            DataObject dataObj = resultsGrid.GetClipboardContent();

            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }

        /// <summary>
        /// Asks for a target .xlsx path and builds a workbook holding a title cell, the results
        /// table, the statistics table and any checked charts. It then saves, closes and releases
        /// Excel.
        /// </summary>
        private void Export(string ConstructName)
        {
            // Declared outside the try so that a failed export can still quit and release Excel.
            Excel.Application xlApp = null;
            Excel.Workbook xlWorkBook = null;
            Excel.Worksheet xlSheet = null;

            try
            {
                SaveFileDialog sf = new SaveFileDialog();

                sf.Filter = "Excel Documents (*.xlsx)|*.xlsx";
                sf.FileName = ConstructName + ".xlsx";

                if (sf.ShowDialog() == DialogResult.OK)
                {
                    // Stops before Excel is started when the chosen file is reported as in use.
                    if (Fudelo.General.FileInUse(sf.FileName))
                    {
                        MessageBox.Show("File is in use. Please close the file and try again :" + sf.FileName, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Row 1 holds the title, so the tables start at row 2, column 1.
                    int StartCol = 1;
                    int StartRow = 2;
                    int j = 0;

                    object misValue = System.Reflection.Missing.Value;
                    xlApp = new Excel.Application();
                    xlWorkBook = xlApp.Workbooks.Add(misValue);
                    // Works on the first worksheet of the new workbook; Excel's collections are
                    // 1-based.
                    xlSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);

                    Excel.Range excelCell = (Excel.Range)xlSheet.Cells[1, 1];
                    excelCell.Value = "Defuzzification Report";
                    excelCell.Font.Bold = true;
                    excelCell.Font.Size = 14;
                    excelCell.Interior.Color = Excel.XlRgbColor.rgbLightBlue;
                    excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

                    int i;

                    // Export the grids to spreadsheet
                    StartRow = ExportResults(xlSheet, StartCol, StartRow, out i, out j);

                    // Starts the statistics table at the row ExportResults returned and receives
                    // back the row where its data begins, which GetChartRange needs to locate the
                    // chart row.
                    StartRow = ExportStatistics(xlSheet, StartCol, StartRow, out i, out j);

                    // Draw charts
                    DrawCharts(xlSheet, StartRow, i, misValue);

                    xlSheet.Columns.AutoFit();

                    // Turns off Excel's prompts so SaveAs over an existing file does not stop to
                    // ask.
                    xlApp.DisplayAlerts = false;

                    // Saving first means Close(true) has a file name to use; the workbook is then
                    // closed and Excel quit before the COM references are released.
                    xlWorkBook.SaveAs(sf.FileName, misValue, misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);
                    xlWorkBook.Close(true, misValue, misValue);
                    xlApp.Quit();

                    MessageBox.Show("File exported successfully to path :" + sf.FileName, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Released sheet first, then workbook, then application, the reverse of
                    // creation.
                    ReleaseObject(xlSheet);
                    ReleaseObject(xlWorkBook);
                    ReleaseObject(xlApp);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

                // A failed export quits Excel without saving and releases it, so no Excel process
                // is left holding the workbook.
                if (xlApp != null)
                {
                    xlApp.DisplayAlerts = false;
                    xlApp.Quit();
                    ReleaseObject(xlSheet);
                    ReleaseObject(xlWorkBook);
                    ReleaseObject(xlApp);
                }
            }

        }

        /// <summary>
        /// Adds one chart per checked entry whose text is exactly "Scatter Plot", "Bar Graph" or
        /// "Box Plot", so these strings must match the list items set in InitializeComponent. The
        /// height value is a horizontal offset that grows by 200 for every checked entry, matched
        /// or not, giving left edges of 320, 520, 720 and so on. Any failure, including a null
        /// range when no statistics row holds "Defuzzification", is caught and ignored, leaving the
        /// workbook without that chart.
        /// </summary>
        private void DrawCharts(Excel.Worksheet xlSheet, int StartRow, int j, object misValue)
        {
            try
            {
                if (checkedListBox_Charts.CheckedItems.Count > 0)
                {
                    int height = 20;

                    for (int i = 0; i < checkedListBox_Charts.CheckedItems.Count; i++)
                    {
                        if (checkedListBox_Charts.CheckedItems[i].ToString() == "Scatter Plot")
                        {
                            Excel.Chart xlChart = DeclareChartObjects(xlSheet, StartRow, ref j, misValue, height);

                            xlChart.ChartType = Excel.XlChartType.xlXYScatter;
                            xlChart.ChartTitle.Text = "Scatter Plot Defuzzification";
                        }
                        else if (checkedListBox_Charts.CheckedItems[i].ToString() == "Bar Graph")
                        {
                            Excel.Chart xlChart = DeclareChartObjects(xlSheet, StartRow, ref j, misValue, height);

                            xlChart.ChartType = Excel.XlChartType.xlBarClustered;
                            xlChart.ChartTitle.Text = "Bar Graph Defuzzification";
                        }
                        else if (checkedListBox_Charts.CheckedItems[i].ToString() == "Box Plot")
                        {
                            Excel.Chart xlChart = DeclareChartObjects(xlSheet, StartRow, ref j, misValue, height);

                            xlChart.ChartType = Excel.XlChartType.xlDoughnut;
                            xlChart.ChartTitle.Text = "Box Plot Defuzzification";
                        }

                        height += 200;
                    }
                }
            }
            catch (Exception ex)
            { 
            }
        }

        private Excel.Chart DeclareChartObjects(Excel.Worksheet xlSheet, int StartRow, ref int j, object misValue, int height)
        {
            Excel.ChartObjects xlCharts = (Excel.ChartObjects)xlSheet.ChartObjects(Type.Missing);
            // Left is the offset plus 300 and top is 80, with each chart 300 wide by 250 high.
            Excel.ChartObject xlChartObj = xlCharts.Add(height + 300, 80, 300, 250);
            Excel.Chart xlChart = xlChartObj.Chart;

            Excel.Range chartRange = GetChartRange(xlSheet, StartRow, ref j);

            xlChart.SetSourceData(chartRange, misValue);

            return xlChart;
        }

        /// <summary>
        /// Searches the statistics grid row by row for a cell whose text is "Defuzzification" and
        /// returns that row's cells on the sheet, from column 1 to the grid's column count.
        /// StartRow must be the sheet row of the grid's first data row: with StartRow 10 and a
        /// match at grid row 2, the range is row 12. The ref j is overwritten by the loop. Returns
        /// null when no cell matches.
        /// </summary>
        private Excel.Range GetChartRange(Excel.Worksheet xlSheet, int StartRow, ref int j)
        {
            for (int row = 0; row < statisticsGrid.Rows.Count; row++)
            {
                for (j = 0; j < statisticsGrid.Columns.Count; j++)
                {
                    if (statisticsGrid.Rows[row].Cells[j].Value != null)
                        if (statisticsGrid.Rows[row].Cells[j].Value.ToString() == "Defuzzification")
                        {
                            return xlSheet.get_Range((Excel.Range)xlSheet.Cells[StartRow + row, 1], (Excel.Range)xlSheet.Cells[StartRow + row, statisticsGrid.Columns.Count]).Cells;
                        }
                }
            }

            return null;
        }

        /// <summary>
        /// Writes the results grid at StartRow, with a light cyan header row and the data below it.
        /// Returns Rows.Count + 5 as the row for the next table, which does not depend on StartRow.
        /// Example: from row 2 with 4 data rows, data fills rows 3 to 6 and the next table starts
        /// at 9. On return, j holds the column count and i the row count.
        /// </summary>
        private int ExportResults(Excel.Worksheet xlSheet, int StartCol, int StartRow, out int j, out int i)
        {
            for (j = 0; j < resultsGrid.Columns.Count; j++)
            {
                Excel.Range myRange = (Excel.Range)xlSheet.Cells[StartRow, StartCol + j];
                myRange.Value2 = resultsGrid.Columns[j].HeaderText;
                myRange.Interior.Color = Excel.XlRgbColor.rgbLightCyan;

                myRange.BorderAround2(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
                myRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                myRange.Borders.Weight = Excel.XlBorderWeight.xlThin;

                myRange.Font.Bold = true;
                myRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            }

            StartRow = StartRow + 1;

            for (i = 0; i < resultsGrid.Rows.Count; i++)
            {
                for (j = 0; j < resultsGrid.Columns.Count; j++)
                {
                    try
                    {
                        // Each cell is written in its own try, so one failing cell leaves the rest
                        // of the table in place.
                        Excel.Range myRange = (Excel.Range)xlSheet.Cells[StartRow + i, StartCol + j];

                        myRange.Value2 = resultsGrid[j, i].Value == null ? "" : resultsGrid[j, i].Value;
                        myRange.BorderAround2(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
                        myRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        myRange.Borders.Weight = Excel.XlBorderWeight.xlHairline;

                        myRange.Font.Bold = true;

                        myRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

                        if (j == 0)
                            myRange.Interior.Color = Excel.XlRgbColor.rgbLightBlue;
                    }
                    catch
                    {
                        // doNothing
                    }
                }
            }

            StartRow = resultsGrid.Rows.Count + 5;

            return StartRow;
        }

        /// <summary>
        /// Same layout as ExportResults with yellow styling, but returns StartRow + 1, the row of
        /// the first data line, rather than a row after the table; Export passes that to the chart
        /// code as the base row.
        /// </summary>
        private int ExportStatistics(Excel.Worksheet xlSheet, int StartCol, int StartRow, out int j, out int i)
        {
            for (j = 0; j < statisticsGrid.Columns.Count; j++)
            {
                Excel.Range myRange = (Excel.Range)xlSheet.Cells[StartRow, StartCol + j];
                myRange.Value2 = statisticsGrid.Columns[j].HeaderText;
                myRange.Interior.Color = Excel.XlRgbColor.rgbLightYellow;

                myRange.BorderAround2(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
                myRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                myRange.Borders.Weight = Excel.XlBorderWeight.xlThin;

                myRange.Font.Bold = true;
                myRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            }

            StartRow = StartRow + 1;

            for (i = 0; i < statisticsGrid.Rows.Count; i++)
            {
                for (j = 0; j < statisticsGrid.Columns.Count; j++)
                {
                    try
                    {
                        Excel.Range myRange = (Excel.Range)xlSheet.Cells[StartRow + i, StartCol + j];

                        myRange.Value2 = statisticsGrid[j, i].Value == null ? "" : statisticsGrid[j, i].Value;
                        myRange.BorderAround2(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic, Type.Missing);
                        myRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        myRange.Borders.Weight = Excel.XlBorderWeight.xlHairline;

                        myRange.Font.Bold = true;

                        myRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

                        if (j == 0)
                            myRange.Interior.Color = Excel.XlRgbColor.rgbLemonChiffon;
                    }
                    catch
                    {
                        // doNothing
                    }
                }
            }

            return StartRow;
        }

        /// <summary>
        /// Releases this process's COM reference and forces a garbage collection so Excel can exit;
        /// a failure is shown in a message box instead of being thrown.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occurred while releasing object " + ex.ToString());
            }
            finally
            {
                // Runs on every call, including failed releases.
                GC.Collect();
            }
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
        }

        private void button_Load_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes designer-created components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the Analyse button docked at the top and a filling panel below it,
        /// with Reset and Export stacked at the panel's top and the chart list filling the rest.
        /// The items "Scatter Plot" and "Bar Graph" are the strings DrawCharts compares, and
        /// CheckOnClick toggles a check with a single click.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Analyse = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkedListBox_Charts = new System.Windows.Forms.CheckedListBox();
            this.button_Export = new System.Windows.Forms.Button();
            this.button_Reset = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Analyse
            // 
            this.button_Analyse.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_Analyse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Analyse.Location = new System.Drawing.Point(0, 0);
            this.button_Analyse.Name = "button_Analyse";
            this.button_Analyse.Size = new System.Drawing.Size(160, 46);
            this.button_Analyse.TabIndex = 0;
            this.button_Analyse.Text = "Analyse";
            this.button_Analyse.UseVisualStyleBackColor = true;
            this.button_Analyse.Click += new System.EventHandler(this.Button_Analyse_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkedListBox_Charts);
            this.panel1.Controls.Add(this.button_Export);
            this.panel1.Controls.Add(this.button_Reset);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 569);
            this.panel1.TabIndex = 2;
            // 
            // checkedListBox_Charts
            // 
            this.checkedListBox_Charts.CheckOnClick = true;
            this.checkedListBox_Charts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox_Charts.FormattingEnabled = true;
            this.checkedListBox_Charts.Items.AddRange(new object[] {
            "Scatter Plot",
            "Bar Graph"});
            this.checkedListBox_Charts.Location = new System.Drawing.Point(0, 89);
            this.checkedListBox_Charts.Name = "checkedListBox_Charts";
            this.checkedListBox_Charts.Size = new System.Drawing.Size(160, 480);
            this.checkedListBox_Charts.TabIndex = 4;
            this.checkedListBox_Charts.SelectedIndexChanged += new System.EventHandler(this.CheckedListBox_Charts_SelectedIndexChanged);
            // 
            // button_Export
            // 
            this.button_Export.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_Export.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Export.Location = new System.Drawing.Point(0, 46);
            this.button_Export.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(160, 43);
            this.button_Export.TabIndex = 3;
            this.button_Export.Text = "Export";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.Button_Export_Click);
            // 
            // button_Reset
            // 
            this.button_Reset.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_Reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Reset.Location = new System.Drawing.Point(0, 0);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(160, 46);
            this.button_Reset.TabIndex = 0;
            this.button_Reset.Text = "Reset";
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.Button_Reset_Click);
            // 
            // CustomUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button_Analyse);
            this.Name = "CustomUserControl";
            this.Size = new System.Drawing.Size(160, 615);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
