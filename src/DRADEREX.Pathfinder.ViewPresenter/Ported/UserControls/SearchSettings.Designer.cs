namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    partial class SearchSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label search01TextLabel;
        private System.Windows.Forms.ComboBox search01ComboBox;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Label search02TextLabel;
        private System.Windows.Forms.ComboBox search03ComboBox;
        private System.Windows.Forms.Label search03TextLabel;
        private System.Windows.Forms.ComboBox search02ComboBox;
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.search03ComboBox = new System.Windows.Forms.ComboBox();
            this.search03TextLabel = new System.Windows.Forms.Label();
            this.search02TextLabel = new System.Windows.Forms.Label();
            this.search01TextLabel = new System.Windows.Forms.Label();
            this.search01ComboBox = new System.Windows.Forms.ComboBox();
            this.search02ComboBox = new System.Windows.Forms.ComboBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.mainTableLayoutPanel.Controls.Add(this.search03ComboBox, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.search03TextLabel, 0, 5);
            this.mainTableLayoutPanel.Controls.Add(this.search02TextLabel, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.search01TextLabel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.search01ComboBox, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.search02ComboBox, 1, 3);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 7;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(557, 125);
            this.mainTableLayoutPanel.TabIndex = 17;
            // 
            // search03ComboBox
            // 
            this.search03ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.search03ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.search03ComboBox.FormattingEnabled = true;
            this.search03ComboBox.Location = new System.Drawing.Point(362, 79);
            this.search03ComboBox.Margin = new System.Windows.Forms.Padding(0,5,0,5);
            this.search03ComboBox.Name = "search03ComboBox";
            this.search03ComboBox.Size = new System.Drawing.Size(195, 27);
            this.search03ComboBox.TabIndex = 26;
            // 
            // search03TextLabel
            // 
            this.search03TextLabel.AutoSize = true;
            this.search03TextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.search03TextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.search03TextLabel.Location = new System.Drawing.Point(3, 77);
            this.search03TextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.search03TextLabel.Name = "search03TextLabel";
            this.search03TextLabel.Size = new System.Drawing.Size(356, 31);
            this.search03TextLabel.TabIndex = 21;
            this.search03TextLabel.Text = "Third Level Search";
            this.search03TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // search02TextLabel
            // 
            this.search02TextLabel.AutoSize = true;
            this.search02TextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.search02TextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.search02TextLabel.Location = new System.Drawing.Point(3, 40);
            this.search02TextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.search02TextLabel.Name = "search02TextLabel";
            this.search02TextLabel.Size = new System.Drawing.Size(356, 31);
            this.search02TextLabel.TabIndex = 20;
            this.search02TextLabel.Text = "Second Level Search";
            this.search02TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // search01TextLabel
            // 
            this.search01TextLabel.AutoSize = true;
            this.search01TextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.search01TextLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.search01TextLabel.Location = new System.Drawing.Point(3, 3);
            this.search01TextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.search01TextLabel.Name = "search01TextLabel";
            this.search01TextLabel.Size = new System.Drawing.Size(356, 31);
            this.search01TextLabel.TabIndex = 11;
            this.search01TextLabel.Text = "First Level Search";
            this.search01TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // search01ComboBox
            // 
            this.search01ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.search01ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.search01ComboBox.FormattingEnabled = true;
            this.search01ComboBox.Location = new System.Drawing.Point(362, 5);
            this.search01ComboBox.Margin = new System.Windows.Forms.Padding(0,5,0,5);
            this.search01ComboBox.Name = "search01ComboBox";
            this.search01ComboBox.Size = new System.Drawing.Size(195, 27);
            this.search01ComboBox.TabIndex = 0;
            // 
            // search02ComboBox
            // 
            this.search02ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.search02ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.search02ComboBox.FormattingEnabled = true;
            this.search02ComboBox.Location = new System.Drawing.Point(362, 42);
            this.search02ComboBox.Margin = new System.Windows.Forms.Padding(0,5,0,5);
            this.search02ComboBox.Name = "search02ComboBox";
            this.search02ComboBox.Size = new System.Drawing.Size(195, 27);
            this.search02ComboBox.TabIndex = 25;
            // 
            // SearchSettings
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(0,125);
            this.Name = "SearchSettings";
            this.Size = new System.Drawing.Size(557, 125);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
