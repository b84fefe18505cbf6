namespace ExcelAnalyzer {
	partial class Form1 {
		/// <summary>
		///  Required designer variable.
		/// </summary>
		System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.chartLayout = new System.Windows.Forms.TableLayoutPanel();
            this.scalingGroup = new System.Windows.Forms.GroupBox();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.numScale = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonPanel = new System.Windows.Forms.TableLayoutPanel();
            this.topButtonsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnSelectFile1 = new System.Windows.Forms.Button();
            this.analyze1 = new System.Windows.Forms.Button();
            this.buttonSummary = new System.Windows.Forms.Button();
            this.btnSelectFile2 = new System.Windows.Forms.Button();
            this.bottomPanel = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxStartDate = new System.Windows.Forms.TextBox();
            this.textBoxEndDate = new System.Windows.Forms.TextBox();
            this.labelResult = new System.Windows.Forms.Label();
            this.txtTierDifferences = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.labelKey = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.chartLayout.SuspendLayout();
            this.scalingGroup.SuspendLayout();
            this.numScale.BeginInit();
            this.buttonPanel.SuspendLayout();
            this.topButtonsPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.chartLayout);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainerMain.Size = new System.Drawing.Size(2538, 1384);
            this.splitContainerMain.SplitterDistance = 2045;
            this.splitContainerMain.TabIndex = 0;
            // 
            // chartLayout
            // 
            this.chartLayout.AutoSize = true;
            this.chartLayout.ColumnCount = 1;
            this.chartLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.chartLayout.Controls.Add(this.scalingGroup, 0, 0);
            this.chartLayout.Controls.Add(this.panel1, 0, 1);
            this.chartLayout.Controls.Add(this.panel2, 0, 2);
            this.chartLayout.Controls.Add(this.buttonPanel, 0, 4);
            this.chartLayout.Controls.Add(this.txtTierDifferences, 0, 3);
            this.chartLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartLayout.Location = new System.Drawing.Point(0, 0);
            this.chartLayout.Name = "chartLayout";
            this.chartLayout.Padding = new System.Windows.Forms.Padding(10, 15, 10, 15);
            this.chartLayout.RowCount = 5;
            this.chartLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.chartLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.chartLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.chartLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.chartLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.chartLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.chartLayout.Size = new System.Drawing.Size(2045, 1384);
            this.chartLayout.TabIndex = 0;
            // 
            // scalingGroup
            // 
            this.scalingGroup.Controls.Add(this.dateTimePickerStart);
            this.scalingGroup.Controls.Add(this.dateTimePickerEnd);
            this.scalingGroup.Controls.Add(this.numScale);
            this.scalingGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scalingGroup.Location = new System.Drawing.Point(13, 18);
            this.scalingGroup.Name = "scalingGroup";
            this.scalingGroup.Size = new System.Drawing.Size(2019, 144);
            this.scalingGroup.TabIndex = 1;
            this.scalingGroup.TabStop = false;
            this.scalingGroup.Text = "Scale Data";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Location = new System.Drawing.Point(1379, 0);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(300, 31);
            this.dateTimePickerStart.TabIndex = 2;
            this.dateTimePickerStart.Value = new System.DateTime(2025, 6, 15, 5, 17, 0, 0);
            this.dateTimePickerStart.ValueChanged += new System.EventHandler(this.dateTimePickerStart_ValueChanged);
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Location = new System.Drawing.Point(1713, 0);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(300, 31);
            this.dateTimePickerEnd.TabIndex = 1;
            this.dateTimePickerEnd.Value = new System.DateTime(2025, 6, 22, 5, 16, 0, 0);
            this.dateTimePickerEnd.ValueChanged += new System.EventHandler(this.dateTimePickerEnd_ValueChanged);
            // 
            // numScale
            // 
            this.numScale.Location = new System.Drawing.Point(3, 27);
            this.numScale.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScale.Name = "numScale";
            this.numScale.Size = new System.Drawing.Size(200, 31);
            this.numScale.TabIndex = 0;
            this.numScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScale.ValueChanged += new System.EventHandler(this.numScale_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(13, 168);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(2019, 294);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(13, 468);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2019, 294);
            this.panel2.TabIndex = 5;
            // 
            // buttonPanel
            // 
            this.buttonPanel.ColumnCount = 1;
            this.buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonPanel.Controls.Add(this.topButtonsPanel, 0, 0);
            this.buttonPanel.Controls.Add(this.bottomPanel, 0, 1);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel.Location = new System.Drawing.Point(13, 1068);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.RowCount = 2;
            this.buttonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.buttonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.buttonPanel.Size = new System.Drawing.Size(2019, 298);
            this.buttonPanel.TabIndex = 2;
            // 
            // topButtonsPanel
            // 
            this.topButtonsPanel.ColumnCount = 4;
            this.topButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.topButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.topButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.topButtonsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.topButtonsPanel.Controls.Add(this.btnSelectFile1, 0, 0);
            this.topButtonsPanel.Controls.Add(this.analyze1, 2, 0);
            this.topButtonsPanel.Controls.Add(this.buttonSummary, 3, 0);
            this.topButtonsPanel.Controls.Add(this.btnSelectFile2, 1, 0);
            this.topButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topButtonsPanel.Location = new System.Drawing.Point(3, 3);
            this.topButtonsPanel.Name = "topButtonsPanel";
            this.topButtonsPanel.RowCount = 1;
            this.topButtonsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.topButtonsPanel.Size = new System.Drawing.Size(2013, 44);
            this.topButtonsPanel.TabIndex = 1;
            // 
            // btnSelectFile1
            // 
            this.btnSelectFile1.Location = new System.Drawing.Point(3, 3);
            this.btnSelectFile1.Name = "btnSelectFile1";
            this.btnSelectFile1.Size = new System.Drawing.Size(497, 38);
            this.btnSelectFile1.TabIndex = 0;
            this.btnSelectFile1.Text = "Select File 1";
            this.btnSelectFile1.Click += new System.EventHandler(this.btnSelectFile1_Click);
            // 
            // analyze1
            // 
            this.analyze1.Location = new System.Drawing.Point(1009, 3);
            this.analyze1.Name = "analyze1";
            this.analyze1.Size = new System.Drawing.Size(497, 38);
            this.analyze1.TabIndex = 0;
            this.analyze1.Text = "Analyze Data";
            this.analyze1.UseVisualStyleBackColor = true;
            this.analyze1.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonSummary
            // 
            this.buttonSummary.Location = new System.Drawing.Point(1512, 3);
            this.buttonSummary.Name = "buttonSummary";
            this.buttonSummary.Size = new System.Drawing.Size(498, 38);
            this.buttonSummary.TabIndex = 2;
            this.buttonSummary.Text = "Summary";
            this.buttonSummary.UseVisualStyleBackColor = true;
            this.buttonSummary.Click += new System.EventHandler(this.btnCompare_Click);
            this.buttonSummary.Click += new System.EventHandler(this.buttonSummary_Click);
            // 
            // btnSelectFile2
            // 
            this.btnSelectFile2.Location = new System.Drawing.Point(506, 3);
            this.btnSelectFile2.Name = "btnSelectFile2";
            this.btnSelectFile2.Size = new System.Drawing.Size(497, 38);
            this.btnSelectFile2.TabIndex = 1;
            this.btnSelectFile2.Text = "Select File 2";
            this.btnSelectFile2.Click += new System.EventHandler(this.btnSelectFile2_Click);
            // 
            // bottomPanel
            // 
            this.bottomPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.bottomPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.bottomPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.bottomPanel.Controls.Add(this.textBoxStartDate, 0, 0);
            this.bottomPanel.Controls.Add(this.textBoxEndDate, 1, 0);
            this.bottomPanel.Controls.Add(this.labelResult, 0, 1);
            this.bottomPanel.Controls.Add(this.button1, 2, 0);
            this.bottomPanel.Location = new System.Drawing.Point(3, 53);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bottomPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bottomPanel.Size = new System.Drawing.Size(2013, 178);
            this.bottomPanel.TabIndex = 0;
            // 
            // textBoxStartDate
            // 
            this.textBoxStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxStartDate.Location = new System.Drawing.Point(3, 3);
            this.textBoxStartDate.Name = "textBoxStartDate";
            this.textBoxStartDate.Size = new System.Drawing.Size(658, 31);
            this.textBoxStartDate.TabIndex = 0;
            // 
            // textBoxEndDate
            // 
            this.textBoxEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEndDate.Location = new System.Drawing.Point(667, 3);
            this.textBoxEndDate.Name = "textBoxEndDate";
            this.textBoxEndDate.Size = new System.Drawing.Size(658, 31);
            this.textBoxEndDate.TabIndex = 1;
            // 
            // labelResult
            // 
            this.labelResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bottomPanel.SetColumnSpan(this.labelResult, 3);
            this.labelResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelResult.Location = new System.Drawing.Point(3, 89);
            this.labelResult.MaximumSize = new System.Drawing.Size(0, 100);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(2007, 89);
            this.labelResult.TabIndex = 2;
            this.labelResult.Text = "Results will appear here.";
            this.labelResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTierDifferences
            // 
            this.txtTierDifferences.BackColor = System.Drawing.Color.White;
            this.txtTierDifferences.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTierDifferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTierDifferences.Font = new System.Drawing.Font("Consolas", 9F);
            this.txtTierDifferences.Location = new System.Drawing.Point(13, 768);
            this.txtTierDifferences.Multiline = true;
            this.txtTierDifferences.Name = "txtTierDifferences";
            this.txtTierDifferences.ReadOnly = true;
            this.txtTierDifferences.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTierDifferences.Size = new System.Drawing.Size(2019, 294);
            this.txtTierDifferences.TabIndex = 3;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeight = 34;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 62;
            this.dataGridView1.Size = new System.Drawing.Size(489, 1384);
            this.dataGridView1.TabIndex = 1;
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.labelKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelKey.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelKey.Location = new System.Drawing.Point(0, 0);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(495, 202);
            this.labelKey.TabIndex = 1;
            this.labelKey.Text = resources.GetString("labelKey.Text");
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 1362);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(2538, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 15);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1331, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 34);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(2538, 1384);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.labelKey);
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.chartLayout.ResumeLayout(false);
            this.chartLayout.PerformLayout();
            this.scalingGroup.ResumeLayout(false);
            this.numScale.EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.topButtonsPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TableLayoutPanel buttonPanel;
        private System.Windows.Forms.Button btnSelectFile1;
        private System.Windows.Forms.Button btnSelectFile2;
        private System.Windows.Forms.Button analyze1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.GroupBox scalingGroup;
        private System.Windows.Forms.NumericUpDown numScale;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.Button buttonSummary;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.ComponentModel.ComponentResourceManager resources;
        private System.Windows.Forms.TextBox txtTierDifferences;
        private System.Windows.Forms.TextBox textBoxStartDate;
        private System.Windows.Forms.TextBox textBoxEndDate;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.TableLayoutPanel chartLayout;
        private System.Windows.Forms.TableLayoutPanel topButtonsPanel;
        private System.Windows.Forms.TableLayoutPanel bottomPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
    }
}
