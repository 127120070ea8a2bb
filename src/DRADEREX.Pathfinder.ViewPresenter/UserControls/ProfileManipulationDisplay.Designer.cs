using DRADEREX.Pathfinder.CoreUserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    partial class ProfileManipulationDisplay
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
            this.activityLabel = new System.Windows.Forms.Label();
            this.activityPictureBox = new DRADEREXPictureBox192();
            System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activityPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.ColumnCount = 3;
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainTableLayoutPanel.Controls.Add(this.activityLabel, 0, 2);
            mainTableLayoutPanel.Controls.Add(this.activityPictureBox, 1, 1);
            mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 4;
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            mainTableLayoutPanel.Size = new System.Drawing.Size(220, 240);
            mainTableLayoutPanel.TabIndex = 15;
            // 
            // activityLabel
            // 
            this.activityLabel.AutoSize = true;
            mainTableLayoutPanel.SetColumnSpan(this.activityLabel, 3);
            this.activityLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activityLabel.ForeColor = System.Drawing.Color.White;
            this.activityLabel.Location = new System.Drawing.Point(10, 206);
            this.activityLabel.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.activityLabel.Name = "activityLabel";
            this.activityLabel.Size = new System.Drawing.Size(200, 19);
            this.activityLabel.TabIndex = 1;
            this.activityLabel.Text = "???";
            this.activityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // activityPictureBox
            // 
            this.activityPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.activityPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.activityPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.activityPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.activityPictureBox.Image = null;
            this.activityPictureBox.Location = new System.Drawing.Point(14, 9);
            this.activityPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.activityPictureBox.MaximumSize = new System.Drawing.Size(192, 192);
            this.activityPictureBox.MinimumSize = new System.Drawing.Size(192, 192);
            this.activityPictureBox.Name = "activityPictureBox";
            this.activityPictureBox.Size = new System.Drawing.Size(192, 192);
            this.activityPictureBox.TabIndex = 2;
            this.activityPictureBox.TabStop = false;
            // 
            // ProfileManipulationDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(mainTableLayoutPanel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(220, 240);
            this.MinimumSize = new System.Drawing.Size(220, 240);
            this.Name = "ProfileManipulationDisplay";
            this.Size = new System.Drawing.Size(220, 240);
            mainTableLayoutPanel.ResumeLayout(false);
            mainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activityPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label activityLabel;
        private DRADEREXPictureBox192 activityPictureBox;
    }
}
