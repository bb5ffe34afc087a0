using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Analysis
{
    public class cAnalysis
    {
        Dictionary<string, List<decimal>> dictDataEntry = new Dictionary<string, List<decimal>>();
        Dictionary<string, List<decimal>> dictResults = new Dictionary<string, List<decimal>>();

        public void Analysis(DataGridView dataEntryGrid, DataGridView resultsGrid, DataGridView statisticsGrid, Dictionary<string, List<decimal>> dictDataEntry)
        {
            // The results dictionary is rebuilt on every run so that deviations from an earlier
            // run are not appended to the new lists.
            dictResults = new Dictionary<string, List<decimal>>();
            this.dictDataEntry = dictDataEntry;
            // The pending cell edit is committed before reading. The averages themselves are
            // computed from the dictDataEntry passed in, not from the grid cells.
            dataEntryGrid.EndEdit(DataGridViewDataErrorContexts.Commit); // Incase the values are null, push the value into datagrid
            CalculateAverage(dataEntryGrid);
            // Colours are reset before the new deviations are written, so red highlights from a
            // previous run do not remain on cells that now pass.
            ResetGridBackColor(resultsGrid, statisticsGrid);
            CalculateSqrRoot(resultsGrid);
            GetDatafromResults(resultsGrid);

            statisticsGrid.ReadOnly = true;
            statisticsGrid.EnableHeadersVisualStyles = false;
            statisticsGrid.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            statisticsGrid.Show();
            // The order of these steps matters. Row 2 counts must exist before the percentages in
            // row 3 are computed, and the row 4 agreement must exist before the accept or reject
            // decision in row 7 reads it.
            GetValueOfItem(statisticsGrid);
            GetPercentValueOfItem(statisticsGrid);
            GetDefuzzification(statisticsGrid);
            dataEntryGrid.AutoResizeColumns();
            resultsGrid.AutoResizeColumns();
            statisticsGrid.AutoResizeColumns();
        }

        /// <summary>
        /// gets the datagrid view from results and converts the selected data into decimal
        /// </summary>
        /// <param name="resultsGrid">Datagridview from results tab</param>
        private void GetDatafromResults(DataGridView resultsGrid)
        {
            // Gets the results of the square root and stores them per item in a dictionary
            for (int column = 1; column < resultsGrid.Columns.Count; column++)
            {
                // Every grid row is read, but an empty cell, such as the grid's new-entry row, holds
                // no deviation and is skipped, so it adds nothing to the means or under‑0.2 counts.
                for (int row = 0; row < resultsGrid.RowCount; row++)
                {
                    if (resultsGrid[column, row].Value == null)
                        continue;

                    if (dictResults.ContainsKey("Item" + column))
                    {
                        if (Convert.ToDecimal(resultsGrid[column, row].Value) == 0)
                        {
                            dictResults["Item" + column].Add(Convert.ToDecimal("0.0"));
                        }
                        else
                        {
                            dictResults["Item" + column].Add(Convert.ToDecimal(resultsGrid[column, row].Value));
                        }
                    }
                    else
                    {
                       // Creating the list on first sight of a key groups each results column into
                       // a list under "Item" plus the column index. Column 0 is skipped because
                       // data starts at column 1.
                       dictResults["Item" + column] = new List<decimal>();
                        if (Convert.ToDecimal(resultsGrid[column, row].Value) == 0)
                        {
                            dictResults["Item" + column].Add(Convert.ToDecimal("0.0"));
                        }
                        else
                        {
                            dictResults["Item" + column].Add(Convert.ToDecimal(resultsGrid[column, row].Value));
                        }
                    }
                }
            }         
        }

        /// <summary>
        /// Gets the value of the items
        /// </summary>
        /// <param name="statisticsGrid">Statistics grid</param>
        private void GetValueOfItem(DataGridView statisticsGrid)
        {
            int iAvgCount = 1; // Start of the column
           
            decimal iFinalAvg = 0.0m;

            // This relies on dictResults enumerating in the order its keys were added ("Item1",
            // "Item2", …). That order is what keeps the statistics columns aligned with the
            // results columns.
            foreach (var item in dictResults)
            {
                decimal sum = 0;
                item.Value.ForEach(delegate(decimal x)
                {
                    sum += x;

                });
                // An item with no values divides by zero and throws a DivideByZeroException. The
                // same holds for every per-item average in this class.
                decimal fItemCalculatedAvg = sum / item.Value.Count;
                statisticsGrid[iAvgCount, 0].Value = Math.Round(fItemCalculatedAvg, 5);
                GetItemLessThanZeroPointTwo(statisticsGrid, iAvgCount, item);
                iFinalAvg += fItemCalculatedAvg; // To display the average for the alternatives
                iAvgCount++;
            }

            // The overall mean is the mean of the item means, not of all ratings. It lands in the
            // last item column of row 1, which the cell painting handler draws as one merged cell.
            statisticsGrid[dictResults.Count, 1].Value = Math.Round(iFinalAvg / dictResults.Count, 5); // to display the alternative overall total   
            statisticsGrid[dictResults.Count, 1].Style.BackColor = Color.MediumSpringGreen;
        }

        /// <summary>
        /// Gets the results from square root that are less than 0.2
        /// </summary>
        /// <param name="statisticsGrid">Statistics grid</param>
        /// <param name="iAvgCount">Count</param>
        /// <param name="itemResults">List of the datagrid view</param>
        private void GetItemLessThanZeroPointTwo(DataGridView statisticsGrid, int iAvgCount, KeyValuePair<string, List<decimal>> itemResults)
        {
            int count = 0;

            foreach (decimal item in itemResults.Value)
            {
                if (item < 0.2m)
                {
                    count++;
                }
            }

            statisticsGrid[iAvgCount, 2].Value = count;
        }

        /// <summary>
        /// Gets the percentage of the_Value_of_Items
        /// </summary>
        /// <param name="statisticsGrid">Statistics grid</param>
        private void GetPercentValueOfItem(DataGridView statisticsGrid)
        {
            int column = 1;
            int iTotalPercent = 0;

            foreach (var item in dictResults)
            {
                // Integer arithmetic truncates the percentage. Example: 2 of 3 deviations under
                // 0.2 gives 200/3 = 66, not 67.
                int percent = ((Convert.ToInt32(statisticsGrid[column, 2].Value) * 100) / item.Value.Count);
                iTotalPercent += percent;
                statisticsGrid[column, 3].Value = percent + "%";
                column++;
            }
            // The overall agreement is the integer mean of the already truncated per-item
            // percentages. It is written in the column numbered dictResults.Count, which is the
            // last item column because item columns start at 1.
            statisticsGrid[dictResults.Count, 4].Value = iTotalPercent / dictResults.Keys.Count;

            statisticsGrid[dictResults.Count, 4].Style.BackColor = Color.Orange;

        }

        /// <summary>
        /// Checks to see if the items get accepted or rejected
        /// </summary>
        /// <param name="statisticsGrid">Statistics grid</param>
        private void GetDefuzzification(DataGridView statisticsGrid)
        {
            int column = 1;
            List<decimal> lValues = new List<decimal>();

            foreach (var item in dictDataEntry)
            {
                decimal sum = 0;
                item.Value.ForEach(delegate(decimal x) // this for each lambda method lets us to go through each item in the list and adds all the values
                {
                    sum += x;

                });
                // The mean is rounded before the acceptance test and the ranking, so items that
                // differ only beyond the fifth decimal place share a rank.
                decimal fItemCalculatedAvg = Math.Round(sum / item.Value.Count, 5);
                statisticsGrid[column, 5].Value = fItemCalculatedAvg;

                // Checks the number of the items that are greater than 0.5 from the data entry table and defuzzification
                if (Convert.ToInt32(statisticsGrid[dictResults.Count, 4].Value) > 75 && Convert.ToDouble(fItemCalculatedAvg) > 0.5)
                {
                    statisticsGrid[column, 7].Value = "Accept";
                    statisticsGrid[column, 7].Style.BackColor = Color.Green;
                }
                else
                {
                    statisticsGrid[column, 7].Value = "Reject";
                    statisticsGrid[column, 7].Style.BackColor = Color.Red;
                }
                lValues.Add(fItemCalculatedAvg);
                column++;
            }

            GetRank(statisticsGrid, lValues);
        }

        /// <summary>
        /// Gets the rank from defuzzification and sorts it out
        /// </summary>
        /// <param name="statisticsGrid">Statistics grid</param>
        /// <param name="lValues">Defuzzification values</param>
        private void GetRank(DataGridView statisticsGrid, List<decimal> lValues)
        {
            decimal[] fValues = new decimal[lValues.Count];
            int iCount = 0;
            foreach (decimal item in lValues)
            {
                fValues[iCount] = item;
                iCount++;
            }
            CalculateRnk(fValues);
            
            int iCountGoItem = 1;
            foreach (var item in dictDataEntry)
            {
                statisticsGrid[iCountGoItem, 6].Value = fValues[iCountGoItem - 1];
                iCountGoItem++;
            }
        }

        /// <summary>
        /// Calculates the defuzzification and sorts the values giving the rank to each item
        /// </summary>
        /// <param name="input">Defuzzifications values</param>
        public void CalculateRnk(decimal[] input)
        {
            // Ranks come from a sorted copy, so the caller's array keeps its original item order
            // until it is overwritten with ranks.
            decimal[] clone = new decimal[input.Length];
            Array.Copy(input, clone, input.Length);
            // Sorting ascending and then reversing puts the largest value first, so rank 1 goes to
            // the highest defuzzified score.
            Array.Sort(clone);
            Array.Reverse(clone);
       
            Dictionary<decimal, int> ranks = new Dictionary<decimal, int>();
            int rank = 1;
            for (int i = 0; i < clone.Length; i++)
            {
                decimal value = clone[i];
                if (!ranks.ContainsKey(value))
                {
                    ranks[value] = rank;
                    rank++;
                }
            }

            for (int i = 0; i < input.Length; i++)
            {
                // Each value is replaced by its rank in place. Equal values share one rank, and
                // the next distinct value takes the next number with no gap. Example: {0.7, 0.9,
                // 0.7} becomes {2, 1, 2}.
                input[i] = ranks[input[i]];
            }
        }
        
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == 1) // Merges the row with columns
            {
                if (e.ColumnIndex == 1)
                {
                    e.PaintBackground(e.ClipBounds, true);
                    Rectangle rect = e.CellBounds;
                    for (int i = 1; i < (sender as DataGridView).ColumnCount - 1; i++)
                    {
                        // The merged rectangle is widened by the widths of the visible cells
                        // through the second‑to‑last column, so that row 1 is drawn as one block.
                        rect.Width += (sender as DataGridView).GetCellDisplayRectangle(i, 0, true).Width;
                    }
                    // One pixel is taken off each side so that the fill does not cover the grid
                    // lines on the right and bottom edges.
                    rect.Width -= 1;
                    rect.Height -= 1;
                    using (SolidBrush backBrush = new SolidBrush(e.CellStyle.BackColor))
                    using (SolidBrush brush = new SolidBrush(e.CellStyle.ForeColor))
                    {
                        e.Graphics.FillRectangle(backBrush, rect);
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit; // Antialias with grid fit
                        e.Graphics.DrawString(e.Value.ToString(),
                            e.CellStyle.Font, brush, rect, sf);
                    }
                    // Painting is marked as handled so that the default renderer does not redraw
                    // the individual cell borders over the merged area.
                    e.Handled = true;
                }
                else if (e.ColumnIndex > 0)
                {
                    using (Pen p = new Pen((sender as DataGridView).GridColor))
                    {
                        e.Graphics.DrawLine(p,
                            e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                        // Only the last merged column draws a right border, which closes the
                        // merged block.
                        if (e.ColumnIndex == (sender as DataGridView).ColumnCount - 2)
                        {
                            e.Graphics.DrawLine(p,
                                e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                        }
                    }
                    e.Handled = true;
                }
            }
        }

        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            // The merged area is repainted after a scroll because it extends past the cell that
            // owns it. Note that this invalidates row 0, while the merge itself is drawn in row 1.
            for (int i = 0; i < (sender as DataGridView).ColumnCount; i++)
            {
                (sender as DataGridView).InvalidateCell(i, 0); // Repaints the first row of every column
            }
        }

        /// <summary>
        /// Calculates the square root
        /// </summary>
        /// <param name="resultsGrid">Results grid</param>
        private void CalculateSqrRoot(DataGridView resultsGrid)
        {
            int iAvgCount = 1;

            foreach (var item in dictDataEntry)
            {
                // Calculates the square root for each value of the item

                decimal sum = 0;
                item.Value.ForEach(delegate(decimal x) // this for each lambda method lets us to go through each item in the list and adds all the values
                {
                    sum += x;
                    
                });

                decimal fItemCalculatedValue = sum / item.Value.Count;
                int rowcount = 0; // Start of the rows
                foreach (var value in item.Value)
                {
                    // Deviation of one rating from the item mean: sqrt((1/3)·d²) = |d|/√3.
                    // Example: mean 0.6, rating 0.9 gives 0.3/1.732 ≈ 0.17321.
                    var calculations = Math.Sqrt(0.3333333333333333 * Math.Pow(Convert.ToDouble(Math.Abs(fItemCalculatedValue - value)), 2));
                    var result = Math.Round(calculations, 5);
                    // A zero result is stored as the decimal parsed from "0.0", which equals zero
                    // numerically.
                    var fFinalResult = result == 0 ? Convert.ToDecimal("0.0") : Convert.ToDecimal(result);
                    resultsGrid[iAvgCount, rowcount].Value = fFinalResult;

                    // The colour test uses the unrounded value, while the statistics count in
                    // GetItemLessThanZeroPointTwo reads the rounded grid value, so a deviation a
                    // hair above 0.2 turns red here but can still round down to 0.2.
                    if (calculations > 0.2) // Turns it to red if the calculations are greater than 0.2
                        resultsGrid[iAvgCount, rowcount].Style.BackColor = Color.Red;
                    rowcount++;
                }

                iAvgCount++;
            }
        }

        /// <summary>
        /// Calculates the average of the items from the column
        /// </summary>
        /// <param name="dataEntryGrid">Data Entry Grid</param>
        private void CalculateAverage(DataGridView dataEntryGrid)
        {
            int iAvgCount = 1;

            foreach (var item in dictDataEntry)
            {
                decimal sum = 0;
                item.Value.ForEach(delegate(decimal x) // this for each lambda method lets us to go through each item in the list and adds all the values
                {
                     sum += x;
                });
                decimal fItemCalculatedAvg = sum / item.Value.Count;
                // The average is written in the row just below the last rating of each item, so
                // the grid needs at least one more row than the number of ratings.
                dataEntryGrid[iAvgCount, item.Value.Count].Value = "";
                dataEntryGrid[iAvgCount, item.Value.Count].Value = Math.Round(fItemCalculatedAvg, 5);
                dataEntryGrid[iAvgCount, item.Value.Count].Style.BackColor = Color.YellowGreen;
                iAvgCount++;
            }

        }

        /// <summary>
        /// Resets the back colour of the grids when recalculating
        /// </summary>
        /// <param name="resultsGrid">Results grid</param>
        /// <param name="statisticsGrid">Statistics grid</param>
        private void ResetGridBackColor(DataGridView resultsGrid, DataGridView statisticsGrid)
        {
            int iAvgCount = 1;

            foreach (var item in dictDataEntry)
            {
                int rowcount = 0; // Start of the rows
                foreach (var value in item.Value)
                {
                    resultsGrid[iAvgCount, rowcount].Style.BackColor = Color.White;
                    rowcount++;
                }

                // Rows 0 to 7 are the statistics rows written by this class: mean, overall mean,
                // count, percent, agreement, defuzzified value, rank and decision.
                for (int i = 0; i < 8; i++)
                {
                    statisticsGrid[iAvgCount, i].Style.BackColor = Color.White;
                }
                iAvgCount++;
            }
        }
    }


}
