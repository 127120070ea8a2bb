namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    internal partial class IOStatus
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.ioGridView = new System.Windows.Forms.DataGridView();
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inputNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inputOnColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.outputNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outputOnColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ioGridView)).BeginInit();
            mainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopPanel
            // 
            TopPanel.Controls.Add(ioGridView);
            TopPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            TopPanel.Location = new System.Drawing.Point(3, 16);
            TopPanel.Name = "TopPanel";
            TopPanel.Size = new System.Drawing.Size(574, 461);
            TopPanel.TabIndex = 0;
            // 
            // ioGridView
            // 
            ioGridView.AllowUserToAddRows = false;
            ioGridView.AllowUserToDeleteRows = false;
            ioGridView.AllowUserToResizeColumns = false;
            ioGridView.AllowUserToResizeRows = false;
            ioGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            ioGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            ioGridView.ColumnHeadersHeight = 60;
            ioGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ioGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.inputNameColumn,
            this.inputOnColumn,
            this.outputNameColumn,
            this.outputOnColumn});
            ioGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            ioGridView.GridColor = System.Drawing.SystemColors.Control;
            ioGridView.Location = new System.Drawing.Point(0, 0);
            ioGridView.MultiSelect = false;
            ioGridView.Name = "ioGridView";
            ioGridView.ReadOnly = true;
            ioGridView.RowHeadersVisible = false;
            ioGridView.RowTemplate.Height = 32;
            ioGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            ioGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            ioGridView.Size = new System.Drawing.Size(574, 461);
            ioGridView.TabIndex = 0;
            // 
            // mainGroupBox
            // 
            mainGroupBox.Controls.Add(TopPanel);
            mainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            mainGroupBox.Location = new System.Drawing.Point(10, 10);
            mainGroupBox.Name = "mainGroupBox";
            mainGroupBox.Size = new System.Drawing.Size(580, 480);
            mainGroupBox.TabIndex = 0;
            mainGroupBox.TabStop = false;
            mainGroupBox.Text = "Input And Output Status";
            // 
            // idColumn
            // 
            this.idColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.idColumn.DataPropertyName = "ID";
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Width = 30;
            // 
            // inputNameColumn
            // 
            this.inputNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.inputNameColumn.DataPropertyName = "InputName";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.inputNameColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.inputNameColumn.FillWeight = 50F;
            this.inputNameColumn.HeaderText = "Input Name";
            this.inputNameColumn.Name = "inputNameColumn";
            this.inputNameColumn.ReadOnly = true;
            // 
            // inputOnColumn
            // 
            this.inputOnColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.inputOnColumn.DataPropertyName = "InputValue";
            this.inputOnColumn.FillWeight = 1F;
            this.inputOnColumn.HeaderText = "On";
            this.inputOnColumn.MinimumWidth = 50;
            this.inputOnColumn.Name = "inputOnColumn";
            this.inputOnColumn.ReadOnly = true;
            this.inputOnColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.inputOnColumn.Width = 50;
            // 
            // outputNameColumn
            // 
            this.outputNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.outputNameColumn.DataPropertyName = "OutputName";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.outputNameColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.outputNameColumn.FillWeight = 50F;
            this.outputNameColumn.HeaderText = "Output Name";
            this.outputNameColumn.Name = "outputNameColumn";
            this.outputNameColumn.ReadOnly = true;
            // 
            // outputOnColumn
            // 
            this.outputOnColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.outputOnColumn.DataPropertyName = "OutputValue";
            this.outputOnColumn.FillWeight = 1F;
            this.outputOnColumn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.outputOnColumn.HeaderText = "On";
            this.outputOnColumn.MinimumWidth = 50;
            this.outputOnColumn.Name = "outputOnColumn";
            this.outputOnColumn.ReadOnly = true;
            this.outputOnColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.outputOnColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.outputOnColumn.Width = 50;
            // 
            // UCIOStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(mainGroupBox);
            this.Name = "UCIOStatus";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(600, 500);
            TopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ioGridView)).EndInit();
            mainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Windows Form Designer Instance Variables
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.GroupBox mainGroupBox;
        private System.Windows.Forms.DataGridView ioGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn inputNameColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn inputOnColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn outputNameColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn outputOnColumn;
        #endregion
    }
}
