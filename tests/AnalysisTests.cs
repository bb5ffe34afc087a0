/*
 * Runs cAnalysis.Analysis against a fresh MainForm's data-entry, results and statistics grids,
 * then checks the numbers, colours and decisions it writes back. Each test builds one rating list
 * per item, passes the lists with the three grids, and reads columns 1 to 3, because column 0
 * holds row labels. The tests also check three other cases: a second run must overwrite the first
 * run's marks, the results grid's new-entry row must stay out of counts and means, and
 * CalculateRnk must rank an array in place.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Analysis;
using DataEntry;
using Xunit;

namespace Tests
{
    public class AnalysisTests
    {
        // The main window's own grids: three experts, three items.
        readonly MainForm form = new MainForm();

        DataGridView Grid(string name) => MainFormTests.Find<DataGridView>(form, "dataGridView_" + name);

        /// <summary>
        /// Each argument array holds one item's ratings, one per expert, and is stored under
        /// "Item1", "Item2" and so on in argument order.
        /// </summary>
        void Analyse(params decimal[][] items)
        {
            Dictionary<string, List<decimal>> ratings = new Dictionary<string, List<decimal>>();
            for (int item = 0; item < items.Length; item++)
                ratings["Item" + (item + 1)] = items[item].ToList();
            new cAnalysis().Analysis(Grid("DataEntry"), Grid("Results"), Grid("Statistics"), ratings);
        }

        /// <summary>
        /// Reads the three item columns of one row, skipping the label column.
        /// </summary>
        object[] Row(string grid, int row) => Enumerable.Range(1, 3).Select(col => Grid(grid)[col, row].Value).ToArray();

        [Fact]
        public void AnalysisFillsDeviationsCountsAgreementAndDecisions()
        {
            // Item 2's ratings 0.3, 0.3 and 0.9 average 0.5. Expert 3's deviation there is |0.9 −
            // 0.5| / √3 = 0.23094, the only cell expected to be red. Expert 2's is 0.2 / √3 =
            // 0.11547, which is not red.
            Analyse(new[] { 0.7m, 0.7m, 0.7m }, new[] { 0.3m, 0.3m, 0.9m }, new[] { 0.8m, 0.9m, 0.8m });

            Assert.Equal(new object[] { 0.7m, 0.5m, 0.83333m }, Row("DataEntry", 3));
            Assert.Equal(new object[] { 0m, 0.11547m, 0.03849m }, Row("Results", 1));
            Assert.Equal(0.23094m, Grid("Results")[2, 2].Value);
            Assert.Equal(Color.Red, Grid("Results")[2, 2].Style.BackColor);
            Assert.NotEqual(Color.Red, Grid("Results")[2, 1].Style.BackColor);
            Assert.Equal(new object[] { 3, 2, 3 }, Row("Statistics", 2));
            // 2 of 3 under 0.2 truncates to 66%; the agreement is the mean of 100, 66 and 100.
            Assert.Equal(new object[] { "100%", "66%", "100%" }, Row("Statistics", 3));
            // The mean (100 + 66 + 100) / 3 = 88.67 is expected as the whole number 88.
            Assert.Equal(88, Grid("Statistics")[3, 4].Value);
            Assert.Equal(new object[] { 0.7m, 0.5m, 0.83333m }, Row("Statistics", 5));
            // Ranks follow the means, highest first: 0.83333 is 1, 0.7 is 2 and 0.5 is 3.
            Assert.Equal(new object[] { 2m, 3m, 1m }, Row("Statistics", 6));
            // A mean of exactly 0.5 is not above it.
            Assert.Equal(new object[] { "Accept", "Reject", "Accept" }, Row("Statistics", 7));
        }

        [Fact]
        public void ReanalysisClearsOldMarksAndLowAgreementRejectsEveryItem()
        {
            Analyse(new[] { 0.7m, 0.7m, 0.7m }, new[] { 0.3m, 0.3m, 0.9m }, new[] { 0.8m, 0.9m, 0.8m });
            // Items 2 and 3 now have deviations of 0.23094, 0.23094 and 0, so each scores 33%.
            // Agreement is (100 + 33 + 33) / 3 = 55, and even item 1, with a mean of 0.9, is
            // expected to be rejected.
            Analyse(new[] { 0.9m, 0.9m, 0.9m }, new[] { 0.1m, 0.9m, 0.5m }, new[] { 0.1m, 0.9m, 0.5m });

            // Expert 3's item 2 deviation is now 0, so the red from the first run must give way to
            // white.
            Assert.Equal(Color.White, Grid("Results")[2, 2].Style.BackColor);
            Assert.Equal(Color.Red, Grid("Results")[2, 1].Style.BackColor);
            Assert.Equal(55, Grid("Statistics")[3, 4].Value);
            Assert.Equal(new object[] { "Reject", "Reject", "Reject" }, Row("Statistics", 7));
        }

        [Fact]
        public void AnalysisCountsOnlyTheRatingsGiven()
        {
            // A results grid with the new-entry row the grid gives by default.
            Grid("Results").AllowUserToAddRows = true;
            Analyse(new[] { 0.7m, 0.7m, 0.7m }, new[] { 0.3m, 0.3m, 0.9m }, new[] { 0.8m, 0.9m, 0.8m });

            // Row 0 expects each item's mean deviation, for example (0.11547 + 0.11547 + 0.23094)
            // / 3 = 0.15396. The divisor is the three experts, not the four grid rows.
            Assert.Equal(new object[] { 0.0m, 0.15396m, 0.02566m }, Row("Statistics", 0));
            Assert.Equal(new object[] { 3, 2, 3 }, Row("Statistics", 2));
            Assert.Equal(new object[] { "100%", "66%", "100%" }, Row("Statistics", 3));
        }

        [Fact]
        public void CalculateRnkGivesDenseRanksHighestFirst()
        {
            decimal[] values = { 0.7m, 0.9m, 0.7m, 0.5m };
            new cAnalysis().CalculateRnk(values);

            // Equal values share a rank and the next rank follows without a gap, so 0.5 gets 3,
            // not 4.
            Assert.Equal(new[] { 2m, 1m, 2m, 3m }, values);
        }
    }
}
