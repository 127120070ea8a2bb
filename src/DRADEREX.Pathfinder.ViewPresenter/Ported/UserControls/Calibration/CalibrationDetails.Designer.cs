namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Calibration
{
    partial class CalibrationDetails
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView measurementGridView;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn measurementColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn inputReadingColumn;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.measurementGridView = new System.Windows.Forms.DataGridView();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deleteButton = new System.Windows.Forms.Button();
            this.measurementColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inputReadingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measurementGridView)).BeginInit();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.ColumnCount = 1;
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mainTableLayoutPanel.Controls.Add(this.measurementGridView, 0, 0);
            mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 2);
            mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 3;
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 95F));
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            mainTableLayoutPanel.Size = new System.Drawing.Size(500, 222);
            mainTableLayoutPanel.TabIndex = 0;
            // 
            // measurementGridView
            // 
            this.measurementGridView.AllowUserToAddRows = false;
            this.measurementGridView.AllowUserToDeleteRows = false;
            this.measurementGridView.AllowUserToResizeColumns = false;
            this.measurementGridView.AllowUserToResizeRows = false;
            alternatingRowsCellStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            alternatingRowsCellStyle.ForeColor = System.Drawing.Color.Black;
            this.measurementGridView.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            this.measurementGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeadersCellStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            columnHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersCellStyle.Padding = new System.Windows.Forms.Padding(5);
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.measurementGridView.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.measurementGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.measurementGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.measurementColumn,
                this.inputReadingColumn});
            this.measurementGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measurementGridView.Location = new System.Drawing.Point(0, 0);
            this.measurementGridView.Margin = new System.Windows.Forms.Padding(0);
            this.measurementGridView.MultiSelect = false;
            this.measurementGridView.Name = "measurementGridView";
            this.measurementGridView.ReadOnly = true;
            this.measurementGridView.RowHeadersVisible = false;
            this.measurementGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.measurementGridView.RowTemplate.Height = 32;
            this.measurementGridView.RowTemplate.ReadOnly = true;
            this.measurementGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.measurementGridView.Size = new System.Drawing.Size(500, 165);
            this.measurementGridView.TabIndex = 0;
            this.measurementGridView.SelectionChanged += new System.EventHandler(this.measurementGridView_SelectionChanged);
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 3;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonTableLayoutPanel.Controls.Add(this.deleteButton, 1, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(0, 173);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(500, 49);
            this.buttonTableLayoutPanel.TabIndex = 1;
            // 
            // deleteButton
            // 
            this.deleteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteButton.Location = new System.Drawing.Point(175, 0);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(0);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(150, 49);
            this.deleteButton.TabIndex = 0;
            this.deleteButton.Text = "Delete Selected Measurement";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // measurementColumn
            // 
            this.measurementColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.measurementColumn.HeaderText = "Measurement";
            this.measurementColumn.Name = "measurementColumn";
            this.measurementColumn.ReadOnly = true;
            this.measurementColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // inputReadingColumn
            // 
            this.inputReadingColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inputReadingColumn.HeaderText = "Input Reading";
            this.inputReadingColumn.Name = "inputReadingColumn";
            this.inputReadingColumn.ReadOnly = true;
            this.inputReadingColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CalibrationDetails
            // 
            this.Controls.Add(mainTableLayoutPanel);
            this.Name = "UCCalibrationDetails";
            this.Size = new System.Drawing.Size(500, 222);
            mainTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.measurementGridView)).EndInit();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
