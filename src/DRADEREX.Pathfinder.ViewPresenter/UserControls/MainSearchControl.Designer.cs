using DRADEREX.Pathfinder.CoreUserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    partial class MainSearchControl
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
            this.goButton = new DRADEREXImageButton48();
            this.valueTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.valueTextBox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            mainTableLayoutPanel.SuspendLayout();
            this.valueTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.AutoSize = true;
            mainTableLayoutPanel.ColumnCount = 2;
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            mainTableLayoutPanel.Controls.Add(this.goButton, 1, 1);
            mainTableLayoutPanel.Controls.Add(this.valueTableLayoutPanel, 0, 1);
            mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 3;
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainTableLayoutPanel.Size = new System.Drawing.Size(204, 62);
            mainTableLayoutPanel.TabIndex = 15;
            // 
            // goButton
            // 
            this.goButton.BackColor = System.Drawing.SystemColors.Control;
            this.goButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.goButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.goButton.FlatAppearance.BorderSize = 0;
            this.goButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.goButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.goButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.goButton.Location = new System.Drawing.Point(154, 7);
            this.goButton.Margin = new System.Windows.Forms.Padding(2);
            this.goButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.goButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.goButton.Name = "goButton";
            this.goButton.Size = new System.Drawing.Size(48, 48);
            this.goButton.TabIndex = 23;
            this.goButton.TabStop = false;
            this.goButton.UseVisualStyleBackColor = false;
            // 
            // valueTableLayoutPanel
            // 
            this.valueTableLayoutPanel.AutoSize = true;
            this.valueTableLayoutPanel.ColumnCount = 1;
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.valueTableLayoutPanel.Controls.Add(this.valueTextBox, 0, 1);
            this.valueTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTableLayoutPanel.Location = new System.Drawing.Point(0, 5);
            this.valueTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.valueTableLayoutPanel.Name = "valueTableLayoutPanel";
            this.valueTableLayoutPanel.RowCount = 3;
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.valueTableLayoutPanel.Size = new System.Drawing.Size(152, 52);
            this.valueTableLayoutPanel.TabIndex = 26;
            // 
            // valueTextBox
            // 
            this.valueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTextBox.Location = new System.Drawing.Point(2, 13);
            this.valueTextBox.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.Size = new System.Drawing.Size(148, 26);
            this.valueTextBox.TabIndex = 0;
            // 
            // MainSearchControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(mainTableLayoutPanel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(204, 62);
            this.Name = "MainSearchControl";
            this.Size = new System.Drawing.Size(204, 62);
            mainTableLayoutPanel.ResumeLayout(false);
            mainTableLayoutPanel.PerformLayout();
            this.valueTableLayoutPanel.ResumeLayout(false);
            this.valueTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel valueTableLayoutPanel;
        private DRADEREXImageButton48 goButton;
        private System.Windows.Forms.TextBox valueTextBox;
    }
}
