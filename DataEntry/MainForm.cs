/*
 * Sets up the window around three grids and the side panel that analyses and exports them. The
 * constructor first subscribes to the panel's status event, then builds the grids at once.
 * Button_Create_Click reshapes all three grids from the spinners: a "Label" column plus one column
 * per item, and one row per expert. The panel finds the grids only through FlowLayoutPanels on
 * this form, by name substring ("DataEntry", "Results", "Statistics"), and casts every child to
 * DataGridView. So flowLayoutPanel_Grids must hold only grids, and grid names must keep those
 * substrings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DataEntry
{
    public class MainForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_Size;
        private System.Windows.Forms.Label label_Construct;
        private System.Windows.Forms.TextBox textBox_Construct;
        private System.Windows.Forms.Label label_Experts;
        private System.Windows.Forms.NumericUpDown numericUpDown_Experts;
        private System.Windows.Forms.Label label_Items;
        private System.Windows.Forms.NumericUpDown numericUpDown_Items;
        private System.Windows.Forms.Button button_Create;
        private System.Windows.Forms.Button button_UserGuide;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Grids;
        private System.Windows.Forms.DataGridView dataGridView_DataEntry;
        private System.Windows.Forms.DataGridView dataGridView_Results;
        private System.Windows.Forms.DataGridView dataGridView_Statistics;
        private CustomUserControl customUserControl1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        // In the order the analysis writes its statistics rows; the export's charts look for "Defuzzification".
        readonly string[] statisticsRows = { "Mean", "Overall mean", "Count", "Percent", "Agreement", "Defuzzification", "Rank", "Decision" };

        public MainForm()
        {
            InitializeComponent();
            // Must come before any button use, since the panel raises this event without a null
            // check.
            customUserControl1.eUpdateStatusLabel += UpdateStatusLabel;
            // Grids exist from the start, shaped by the spinner defaults of 3 experts and 3 items.
            Button_Create_Click(this, EventArgs.Empty);
        }

        private void UpdateStatusLabel(string text)
        {
            toolStripStatusLabel1.Text = text;
        }

        /// <summary>
        /// Shapes the three grids to the chosen number of experts and items and names the window
        /// after the construct, which the export suggests as its file name.
        /// </summary>
        private void Button_Create_Click(object sender, EventArgs e)
        {
            this.Text = textBox_Construct.Text;

            List<string> experts = new List<string>();
            for (int expert = 1; expert <= numericUpDown_Experts.Value; expert++)
                experts.Add("Expert " + expert);

            // The "Average" row is last because the panel's validation skips the last row. With 3
            // experts and 2 items the rows are Expert 1 to 3 plus Average, and the columns are
            // Label, Item1 and Item2.
            SetUpGrid(dataGridView_DataEntry, "Experts", experts.Concat(new[] { "Average" }));
            SetUpGrid(dataGridView_Results, "Experts", experts);
            SetUpGrid(dataGridView_Statistics, "Statistics", statisticsRows);
        }

        private void SetUpGrid(DataGridView grid, string header, IEnumerable<string> rowLabels)
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            // Column 0 only holds labels; the panel skips it when reading and when resetting.
            grid.Columns.Add("Label", header);
            grid.Columns[0].ReadOnly = true;
            // Column k gets the name "Item"+k, matching the "Item"+col keys the panel builds from
            // the column index.
            for (int item = 1; item <= numericUpDown_Items.Value; item++)
                grid.Columns.Add("Item" + item, "Item " + item);

            foreach (string label in rowLabels)
                grid.Rows.Add(label);
        }

        private void Button_UserGuide_Click(object sender, EventArgs e)
        {
            new User_Guide().Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_Size = new System.Windows.Forms.Panel();
            this.label_Construct = new System.Windows.Forms.Label();
            this.textBox_Construct = new System.Windows.Forms.TextBox();
            this.label_Experts = new System.Windows.Forms.Label();
            this.numericUpDown_Experts = new System.Windows.Forms.NumericUpDown();
            this.label_Items = new System.Windows.Forms.Label();
            this.numericUpDown_Items = new System.Windows.Forms.NumericUpDown();
            this.button_Create = new System.Windows.Forms.Button();
            this.button_UserGuide = new System.Windows.Forms.Button();
            this.flowLayoutPanel_Grids = new System.Windows.Forms.FlowLayoutPanel();
            this.dataGridView_DataEntry = new System.Windows.Forms.DataGridView();
            this.dataGridView_Results = new System.Windows.Forms.DataGridView();
            this.dataGridView_Statistics = new System.Windows.Forms.DataGridView();
            this.customUserControl1 = new DataEntry.CustomUserControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel_Size.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Experts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Items)).BeginInit();
            this.flowLayoutPanel_Grids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_DataEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Results)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Statistics)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Size
            // 
            this.panel_Size.Controls.Add(this.label_Construct);
            this.panel_Size.Controls.Add(this.textBox_Construct);
            this.panel_Size.Controls.Add(this.label_Experts);
            this.panel_Size.Controls.Add(this.numericUpDown_Experts);
            this.panel_Size.Controls.Add(this.label_Items);
            this.panel_Size.Controls.Add(this.numericUpDown_Items);
            this.panel_Size.Controls.Add(this.button_Create);
            this.panel_Size.Controls.Add(this.button_UserGuide);
            this.panel_Size.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Size.Name = "panel_Size";
            this.panel_Size.Size = new System.Drawing.Size(740, 40);
            this.panel_Size.TabIndex = 0;
            // 
            // label_Construct
            // 
            this.label_Construct.AutoSize = true;
            this.label_Construct.Location = new System.Drawing.Point(6, 12);
            this.label_Construct.Name = "label_Construct";
            this.label_Construct.Text = "Construct";
            // 
            // textBox_Construct
            // 
            this.textBox_Construct.Location = new System.Drawing.Point(70, 8);
            this.textBox_Construct.Name = "textBox_Construct";
            this.textBox_Construct.Size = new System.Drawing.Size(150, 22);
            this.textBox_Construct.TabIndex = 0;
            this.textBox_Construct.Text = "Construct";
            // 
            // label_Experts
            // 
            this.label_Experts.AutoSize = true;
            this.label_Experts.Location = new System.Drawing.Point(230, 12);
            this.label_Experts.Name = "label_Experts";
            this.label_Experts.Text = "Experts";
            // 
            // numericUpDown_Experts
            // 
            this.numericUpDown_Experts.Location = new System.Drawing.Point(285, 8);
            this.numericUpDown_Experts.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_Experts.Name = "numericUpDown_Experts";
            this.numericUpDown_Experts.Size = new System.Drawing.Size(55, 22);
            this.numericUpDown_Experts.TabIndex = 1;
            this.numericUpDown_Experts.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_Items
            // 
            this.label_Items.AutoSize = true;
            this.label_Items.Location = new System.Drawing.Point(350, 12);
            this.label_Items.Name = "label_Items";
            this.label_Items.Text = "Items";
            // 
            // numericUpDown_Items
            // 
            this.numericUpDown_Items.Location = new System.Drawing.Point(395, 8);
            this.numericUpDown_Items.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Items.Name = "numericUpDown_Items";
            this.numericUpDown_Items.Size = new System.Drawing.Size(55, 22);
            this.numericUpDown_Items.TabIndex = 2;
            this.numericUpDown_Items.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // button_Create
            // 
            this.button_Create.Location = new System.Drawing.Point(465, 6);
            this.button_Create.Name = "button_Create";
            this.button_Create.Size = new System.Drawing.Size(110, 28);
            this.button_Create.TabIndex = 3;
            this.button_Create.Text = "Create Grids";
            this.button_Create.UseVisualStyleBackColor = true;
            this.button_Create.Click += new System.EventHandler(this.Button_Create_Click);
            // 
            // button_UserGuide
            // 
            this.button_UserGuide.Location = new System.Drawing.Point(585, 6);
            this.button_UserGuide.Name = "button_UserGuide";
            this.button_UserGuide.Size = new System.Drawing.Size(110, 28);
            this.button_UserGuide.TabIndex = 4;
            this.button_UserGuide.Text = "User Guide";
            this.button_UserGuide.UseVisualStyleBackColor = true;
            this.button_UserGuide.Click += new System.EventHandler(this.Button_UserGuide_Click);
            // 
            // flowLayoutPanel_Grids
            // 
            this.flowLayoutPanel_Grids.AutoScroll = true;
            this.flowLayoutPanel_Grids.Controls.Add(this.dataGridView_DataEntry);
            this.flowLayoutPanel_Grids.Controls.Add(this.dataGridView_Results);
            this.flowLayoutPanel_Grids.Controls.Add(this.dataGridView_Statistics);
            this.flowLayoutPanel_Grids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_Grids.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_Grids.Name = "flowLayoutPanel_Grids";
            this.flowLayoutPanel_Grids.TabIndex = 1;
            this.flowLayoutPanel_Grids.WrapContents = false;
            // 
            // dataGridView_DataEntry
            // 
            this.dataGridView_DataEntry.AllowUserToAddRows = false;
            this.dataGridView_DataEntry.Name = "dataGridView_DataEntry";
            this.dataGridView_DataEntry.Size = new System.Drawing.Size(710, 180);
            this.dataGridView_DataEntry.TabIndex = 0;
            // 
            // dataGridView_Results
            // 
            this.dataGridView_Results.AllowUserToAddRows = false;
            this.dataGridView_Results.Name = "dataGridView_Results";
            this.dataGridView_Results.Size = new System.Drawing.Size(710, 160);
            this.dataGridView_Results.TabIndex = 1;
            // 
            // dataGridView_Statistics
            // 
            this.dataGridView_Statistics.AllowUserToAddRows = false;
            this.dataGridView_Statistics.Name = "dataGridView_Statistics";
            this.dataGridView_Statistics.Size = new System.Drawing.Size(710, 230);
            this.dataGridView_Statistics.TabIndex = 2;
            // 
            // customUserControl1
            // 
            this.customUserControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.customUserControl1.Name = "customUserControl1";
            this.customUserControl1.Size = new System.Drawing.Size(160, 640);
            this.customUserControl1.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 3;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 680);
            this.Controls.Add(this.flowLayoutPanel_Grids);
            this.Controls.Add(this.panel_Size);
            this.Controls.Add(this.customUserControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "MainForm";
            this.panel_Size.ResumeLayout(false);
            this.panel_Size.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Experts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Items)).EndInit();
            this.flowLayoutPanel_Grids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_DataEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Results)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Statistics)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
