namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    partial class ExpandedIOStatus
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.commStatsGroupBox = new System.Windows.Forms.GroupBox();
            this.commTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.goodPacketTextLabel = new System.Windows.Forms.Label();
            this.totalPacketTextBox = new System.Windows.Forms.TextBox();
            this.badPacketTextLabel = new System.Windows.Forms.Label();
            this.totalPacketTextLabel = new System.Windows.Forms.Label();
            this.badPacketTextBox = new System.Windows.Forms.TextBox();
            this.goodPacketTextBox = new System.Windows.Forms.TextBox();
            this.digitalRawDataGroupBox = new System.Windows.Forms.GroupBox();
            this.digitalTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.encoderCountTextLabel = new System.Windows.Forms.Label();
            this.switchInputTextBox = new System.Windows.Forms.TextBox();
            this.homePositionTextLabel = new System.Windows.Forms.Label();
            this.switchInputTextLabel = new System.Windows.Forms.Label();
            this.homePositionTextBox = new System.Windows.Forms.TextBox();
            this.encoderCountTextBox = new System.Windows.Forms.TextBox();
            this.analogRawDataGroupBox = new System.Windows.Forms.GroupBox();
            this.analogTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.inputOneTextLabel = new System.Windows.Forms.Label();
            this.inputFourTextBox = new System.Windows.Forms.TextBox();
            this.inputTwoTextLabel = new System.Windows.Forms.Label();
            this.inputThreeTextBox = new System.Windows.Forms.TextBox();
            this.inputOneTextBox = new System.Windows.Forms.TextBox();
            this.inputTwoTextBox = new System.Windows.Forms.TextBox();
            this.inputThreeTextLabel = new System.Windows.Forms.Label();
            this.inputFourTextLabel = new System.Windows.Forms.Label();
            this.mainGroupBox.SuspendLayout();
            this.commStatsGroupBox.SuspendLayout();
            this.commTableLayoutPanel.SuspendLayout();
            this.digitalRawDataGroupBox.SuspendLayout();
            this.digitalTableLayoutPanel.SuspendLayout();
            this.analogRawDataGroupBox.SuspendLayout();
            this.analogTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.AutoSize = true;
            this.mainGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainGroupBox.Controls.Add(this.commStatsGroupBox);
            this.mainGroupBox.Controls.Add(this.digitalRawDataGroupBox);
            this.mainGroupBox.Controls.Add(this.analogRawDataGroupBox);
            this.mainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.Size = new System.Drawing.Size(600, 500);
            this.mainGroupBox.TabIndex = 0;
            this.mainGroupBox.TabStop = false;
            this.mainGroupBox.Text = "Expanded I/O Status (5392-Board)";
            // 
            // commStatsGroupBox
            // 
            this.commStatsGroupBox.AutoSize = true;
            this.commStatsGroupBox.Controls.Add(this.commTableLayoutPanel);
            this.commStatsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.commStatsGroupBox.Location = new System.Drawing.Point(3, 198);
            this.commStatsGroupBox.Name = "commStatsGroupBox";
            this.commStatsGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.commStatsGroupBox.Size = new System.Drawing.Size(594, 85);
            this.commStatsGroupBox.TabIndex = 2;
            this.commStatsGroupBox.TabStop = false;
            this.commStatsGroupBox.Text = "Comm. Statistics";
            // 
            // commTableLayoutPanel
            // 
            this.commTableLayoutPanel.AutoSize = true;
            this.commTableLayoutPanel.ColumnCount = 4;
            this.commTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.commTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.commTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.commTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.commTableLayoutPanel.Controls.Add(this.goodPacketTextLabel, 0, 0);
            this.commTableLayoutPanel.Controls.Add(this.totalPacketTextBox, 3, 0);
            this.commTableLayoutPanel.Controls.Add(this.badPacketTextLabel, 0, 1);
            this.commTableLayoutPanel.Controls.Add(this.totalPacketTextLabel, 2, 0);
            this.commTableLayoutPanel.Controls.Add(this.badPacketTextBox, 1, 1);
            this.commTableLayoutPanel.Controls.Add(this.goodPacketTextBox, 1, 0);
            this.commTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.commTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.commTableLayoutPanel.Name = "commTableLayoutPanel";
            this.commTableLayoutPanel.RowCount = 2;
            this.commTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.commTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.commTableLayoutPanel.Size = new System.Drawing.Size(574, 52);
            this.commTableLayoutPanel.TabIndex = 19;
            // 
            // goodPacketTextLabel
            // 
            this.goodPacketTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodPacketTextLabel.AutoSize = true;
            this.goodPacketTextLabel.Location = new System.Drawing.Point(53, 0);
            this.goodPacketTextLabel.Name = "goodPacketTextLabel";
            this.goodPacketTextLabel.Size = new System.Drawing.Size(75, 13);
            this.goodPacketTextLabel.TabIndex = 13;
            this.goodPacketTextLabel.Text = "Good Packets";
            this.goodPacketTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalPacketTextBox
            // 
            this.totalPacketTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.totalPacketTextBox.Location = new System.Drawing.Point(421, 3);
            this.totalPacketTextBox.Name = "totalPacketTextBox";
            this.totalPacketTextBox.ReadOnly = true;
            this.totalPacketTextBox.Size = new System.Drawing.Size(150, 20);
            this.totalPacketTextBox.TabIndex = 18;
            this.totalPacketTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // badPacketTextLabel
            // 
            this.badPacketTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.badPacketTextLabel.AutoSize = true;
            this.badPacketTextLabel.Location = new System.Drawing.Point(60, 26);
            this.badPacketTextLabel.Name = "badPacketTextLabel";
            this.badPacketTextLabel.Size = new System.Drawing.Size(68, 13);
            this.badPacketTextLabel.TabIndex = 14;
            this.badPacketTextLabel.Text = "Bad Packets";
            this.badPacketTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalPacketTextLabel
            // 
            this.totalPacketTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.totalPacketTextLabel.AutoSize = true;
            this.totalPacketTextLabel.Location = new System.Drawing.Point(342, 0);
            this.totalPacketTextLabel.Name = "totalPacketTextLabel";
            this.totalPacketTextLabel.Size = new System.Drawing.Size(73, 13);
            this.totalPacketTextLabel.TabIndex = 15;
            this.totalPacketTextLabel.Text = "Total Packets";
            this.totalPacketTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // badPacketTextBox
            // 
            this.badPacketTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.badPacketTextBox.Location = new System.Drawing.Point(134, 29);
            this.badPacketTextBox.Name = "badPacketTextBox";
            this.badPacketTextBox.ReadOnly = true;
            this.badPacketTextBox.Size = new System.Drawing.Size(150, 20);
            this.badPacketTextBox.TabIndex = 17;
            this.badPacketTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // goodPacketTextBox
            // 
            this.goodPacketTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.goodPacketTextBox.Location = new System.Drawing.Point(134, 3);
            this.goodPacketTextBox.Name = "goodPacketTextBox";
            this.goodPacketTextBox.ReadOnly = true;
            this.goodPacketTextBox.Size = new System.Drawing.Size(150, 20);
            this.goodPacketTextBox.TabIndex = 16;
            this.goodPacketTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // digitalRawDataGroupBox
            // 
            this.digitalRawDataGroupBox.AutoSize = true;
            this.digitalRawDataGroupBox.Controls.Add(this.digitalTableLayoutPanel);
            this.digitalRawDataGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.digitalRawDataGroupBox.Location = new System.Drawing.Point(3, 113);
            this.digitalRawDataGroupBox.Name = "digitalRawDataGroupBox";
            this.digitalRawDataGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.digitalRawDataGroupBox.Size = new System.Drawing.Size(594, 85);
            this.digitalRawDataGroupBox.TabIndex = 1;
            this.digitalRawDataGroupBox.TabStop = false;
            this.digitalRawDataGroupBox.Text = "Digital Input Raw Data";
            // 
            // digitalTableLayoutPanel
            // 
            this.digitalTableLayoutPanel.AutoSize = true;
            this.digitalTableLayoutPanel.ColumnCount = 4;
            this.digitalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.digitalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.digitalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.digitalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.digitalTableLayoutPanel.Controls.Add(this.encoderCountTextLabel, 0, 0);
            this.digitalTableLayoutPanel.Controls.Add(this.switchInputTextBox, 3, 0);
            this.digitalTableLayoutPanel.Controls.Add(this.homePositionTextLabel, 0, 1);
            this.digitalTableLayoutPanel.Controls.Add(this.switchInputTextLabel, 2, 0);
            this.digitalTableLayoutPanel.Controls.Add(this.homePositionTextBox, 1, 1);
            this.digitalTableLayoutPanel.Controls.Add(this.encoderCountTextBox, 1, 0);
            this.digitalTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.digitalTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.digitalTableLayoutPanel.Name = "digitalTableLayoutPanel";
            this.digitalTableLayoutPanel.RowCount = 2;
            this.digitalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.digitalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.digitalTableLayoutPanel.Size = new System.Drawing.Size(574, 52);
            this.digitalTableLayoutPanel.TabIndex = 13;
            // 
            // encoderCountTextLabel
            // 
            this.encoderCountTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.encoderCountTextLabel.AutoSize = true;
            this.encoderCountTextLabel.Location = new System.Drawing.Point(50, 0);
            this.encoderCountTextLabel.Name = "encoderCountTextLabel";
            this.encoderCountTextLabel.Size = new System.Drawing.Size(78, 13);
            this.encoderCountTextLabel.TabIndex = 7;
            this.encoderCountTextLabel.Text = "Encoder Count";
            this.encoderCountTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // switchInputTextBox
            // 
            this.switchInputTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.switchInputTextBox.Location = new System.Drawing.Point(421, 3);
            this.switchInputTextBox.Name = "switchInputTextBox";
            this.switchInputTextBox.ReadOnly = true;
            this.switchInputTextBox.Size = new System.Drawing.Size(150, 20);
            this.switchInputTextBox.TabIndex = 12;
            // 
            // homePositionTextLabel
            // 
            this.homePositionTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.homePositionTextLabel.AutoSize = true;
            this.homePositionTextLabel.Location = new System.Drawing.Point(53, 26);
            this.homePositionTextLabel.Name = "homePositionTextLabel";
            this.homePositionTextLabel.Size = new System.Drawing.Size(75, 13);
            this.homePositionTextLabel.TabIndex = 8;
            this.homePositionTextLabel.Text = "Home Position";
            this.homePositionTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // switchInputTextLabel
            // 
            this.switchInputTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.switchInputTextLabel.AutoSize = true;
            this.switchInputTextLabel.Location = new System.Drawing.Point(349, 0);
            this.switchInputTextLabel.Name = "switchInputTextLabel";
            this.switchInputTextLabel.Size = new System.Drawing.Size(66, 13);
            this.switchInputTextLabel.TabIndex = 9;
            this.switchInputTextLabel.Text = "Switch Input";
            this.switchInputTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // homePositionTextBox
            // 
            this.homePositionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.homePositionTextBox.Location = new System.Drawing.Point(134, 29);
            this.homePositionTextBox.Name = "homePositionTextBox";
            this.homePositionTextBox.ReadOnly = true;
            this.homePositionTextBox.Size = new System.Drawing.Size(150, 20);
            this.homePositionTextBox.TabIndex = 11;
            this.homePositionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // encoderCountTextBox
            // 
            this.encoderCountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.encoderCountTextBox.Location = new System.Drawing.Point(134, 3);
            this.encoderCountTextBox.Name = "encoderCountTextBox";
            this.encoderCountTextBox.ReadOnly = true;
            this.encoderCountTextBox.Size = new System.Drawing.Size(150, 20);
            this.encoderCountTextBox.TabIndex = 10;
            this.encoderCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // analogRawDataGroupBox
            // 
            this.analogRawDataGroupBox.AutoSize = true;
            this.analogRawDataGroupBox.Controls.Add(this.analogTableLayoutPanel);
            this.analogRawDataGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.analogRawDataGroupBox.Location = new System.Drawing.Point(3, 16);
            this.analogRawDataGroupBox.Name = "analogRawDataGroupBox";
            this.analogRawDataGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.analogRawDataGroupBox.Size = new System.Drawing.Size(594, 97);
            this.analogRawDataGroupBox.TabIndex = 0;
            this.analogRawDataGroupBox.TabStop = false;
            this.analogRawDataGroupBox.Text = "Analog Input Raw Data";
            // 
            // analogTableLayoutPanel
            // 
            this.analogTableLayoutPanel.AutoSize = true;
            this.analogTableLayoutPanel.ColumnCount = 4;
            this.analogTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.analogTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.analogTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.analogTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.analogTableLayoutPanel.Controls.Add(this.inputOneTextLabel, 0, 0);
            this.analogTableLayoutPanel.Controls.Add(this.inputFourTextBox, 3, 1);
            this.analogTableLayoutPanel.Controls.Add(this.inputTwoTextLabel, 0, 1);
            this.analogTableLayoutPanel.Controls.Add(this.inputThreeTextBox, 3, 0);
            this.analogTableLayoutPanel.Controls.Add(this.inputOneTextBox, 1, 0);
            this.analogTableLayoutPanel.Controls.Add(this.inputTwoTextBox, 1, 1);
            this.analogTableLayoutPanel.Controls.Add(this.inputThreeTextLabel, 2, 0);
            this.analogTableLayoutPanel.Controls.Add(this.inputFourTextLabel, 2, 1);
            this.analogTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.analogTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.analogTableLayoutPanel.Name = "analogTableLayoutPanel";
            this.analogTableLayoutPanel.RowCount = 2;
            this.analogTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.analogTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.analogTableLayoutPanel.Size = new System.Drawing.Size(574, 64);
            this.analogTableLayoutPanel.TabIndex = 8;
            // 
            // inputOneTextLabel
            // 
            this.inputOneTextLabel.AutoSize = true;
            this.inputOneTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputOneTextLabel.Location = new System.Drawing.Point(3, 3);
            this.inputOneTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.inputOneTextLabel.Name = "inputOneTextLabel";
            this.inputOneTextLabel.Size = new System.Drawing.Size(194, 26);
            this.inputOneTextLabel.TabIndex = 0;
            this.inputOneTextLabel.Text = "Input 1\r\n(Radius Adjustment)";
            this.inputOneTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // inputFourTextBox
            // 
            this.inputFourTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputFourTextBox.Location = new System.Drawing.Point(489, 35);
            this.inputFourTextBox.Name = "inputFourTextBox";
            this.inputFourTextBox.ReadOnly = true;
            this.inputFourTextBox.Size = new System.Drawing.Size(82, 20);
            this.inputFourTextBox.TabIndex = 7;
            this.inputFourTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // inputTwoTextLabel
            // 
            this.inputTwoTextLabel.AutoSize = true;
            this.inputTwoTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputTwoTextLabel.Location = new System.Drawing.Point(3, 35);
            this.inputTwoTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.inputTwoTextLabel.Name = "inputTwoTextLabel";
            this.inputTwoTextLabel.Size = new System.Drawing.Size(194, 26);
            this.inputTwoTextLabel.TabIndex = 1;
            this.inputTwoTextLabel.Text = "Input 2\r\n(Clamping Beam)";
            this.inputTwoTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // inputThreeTextBox
            // 
            this.inputThreeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputThreeTextBox.Location = new System.Drawing.Point(489, 3);
            this.inputThreeTextBox.Name = "inputThreeTextBox";
            this.inputThreeTextBox.ReadOnly = true;
            this.inputThreeTextBox.Size = new System.Drawing.Size(82, 20);
            this.inputThreeTextBox.TabIndex = 6;
            this.inputThreeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // inputOneTextBox
            // 
            this.inputOneTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputOneTextBox.Location = new System.Drawing.Point(203, 3);
            this.inputOneTextBox.Name = "inputOneTextBox";
            this.inputOneTextBox.ReadOnly = true;
            this.inputOneTextBox.Size = new System.Drawing.Size(80, 20);
            this.inputOneTextBox.TabIndex = 4;
            this.inputOneTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // inputTwoTextBox
            // 
            this.inputTwoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputTwoTextBox.Location = new System.Drawing.Point(203, 35);
            this.inputTwoTextBox.Name = "inputTwoTextBox";
            this.inputTwoTextBox.ReadOnly = true;
            this.inputTwoTextBox.Size = new System.Drawing.Size(80, 20);
            this.inputTwoTextBox.TabIndex = 5;
            this.inputTwoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // inputThreeTextLabel
            // 
            this.inputThreeTextLabel.AutoSize = true;
            this.inputThreeTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputThreeTextLabel.Location = new System.Drawing.Point(289, 3);
            this.inputThreeTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.inputThreeTextLabel.Name = "inputThreeTextLabel";
            this.inputThreeTextLabel.Size = new System.Drawing.Size(194, 26);
            this.inputThreeTextLabel.TabIndex = 2;
            this.inputThreeTextLabel.Text = "Input 3\r\n(Bending Beam)";
            this.inputThreeTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // inputFourTextLabel
            // 
            this.inputFourTextLabel.AutoSize = true;
            this.inputFourTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputFourTextLabel.Location = new System.Drawing.Point(289, 35);
            this.inputFourTextLabel.Margin = new System.Windows.Forms.Padding(3);
            this.inputFourTextLabel.Name = "inputFourTextLabel";
            this.inputFourTextLabel.Size = new System.Drawing.Size(194, 26);
            this.inputFourTextLabel.TabIndex = 3;
            this.inputFourTextLabel.Text = "Input 4\r\n(Pressure)";
            this.inputFourTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ExpandedIOStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainGroupBox);
            this.Name = "UCExpandedIOStatus";
            this.Size = new System.Drawing.Size(600, 500);
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            this.commStatsGroupBox.ResumeLayout(false);
            this.commStatsGroupBox.PerformLayout();
            this.commTableLayoutPanel.ResumeLayout(false);
            this.commTableLayoutPanel.PerformLayout();
            this.digitalRawDataGroupBox.ResumeLayout(false);
            this.digitalRawDataGroupBox.PerformLayout();
            this.digitalTableLayoutPanel.ResumeLayout(false);
            this.digitalTableLayoutPanel.PerformLayout();
            this.analogRawDataGroupBox.ResumeLayout(false);
            this.analogRawDataGroupBox.PerformLayout();
            this.analogTableLayoutPanel.ResumeLayout(false);
            this.analogTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region private GUI variables
        private System.Windows.Forms.GroupBox mainGroupBox;
        private System.Windows.Forms.GroupBox digitalRawDataGroupBox;
        private System.Windows.Forms.GroupBox analogRawDataGroupBox;
        private System.Windows.Forms.GroupBox commStatsGroupBox;
        private System.Windows.Forms.Label inputTwoTextLabel;
        private System.Windows.Forms.Label inputOneTextLabel;
        private System.Windows.Forms.Label inputFourTextLabel;
        private System.Windows.Forms.Label inputThreeTextLabel;
        private System.Windows.Forms.TextBox inputOneTextBox;
        private System.Windows.Forms.TextBox inputFourTextBox;
        private System.Windows.Forms.TextBox inputThreeTextBox;
        private System.Windows.Forms.TextBox inputTwoTextBox;
        private System.Windows.Forms.TextBox switchInputTextBox;
        private System.Windows.Forms.TextBox homePositionTextBox;
        private System.Windows.Forms.TextBox encoderCountTextBox;
        private System.Windows.Forms.Label switchInputTextLabel;
        private System.Windows.Forms.Label homePositionTextLabel;
        private System.Windows.Forms.Label encoderCountTextLabel;
        private System.Windows.Forms.TextBox totalPacketTextBox;
        private System.Windows.Forms.TextBox badPacketTextBox;
        private System.Windows.Forms.TextBox goodPacketTextBox;
        private System.Windows.Forms.Label totalPacketTextLabel;
        private System.Windows.Forms.Label badPacketTextLabel;
        private System.Windows.Forms.Label goodPacketTextLabel;
        private System.Windows.Forms.TableLayoutPanel analogTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel digitalTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel commTableLayoutPanel;
        #endregion
    }
}
