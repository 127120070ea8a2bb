namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters
{
    partial class FloatingPointParameterDisplay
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
            this.textLabel = new System.Windows.Forms.Label();
            this.fpEditControl = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.AutoSize = true;
            this.textLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textLabel.Location = new System.Drawing.Point(0, 0);
            this.textLabel.Margin = new System.Windows.Forms.Padding(0);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(260, 42);
            this.textLabel.TabIndex = 1;
            this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textLabel.Click += new System.EventHandler(this.DescriptionLabel_Click);
            // 
            // fpEditControl
            // 
            this.fpEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpEditControl.InitialValue = 0F;
            this.fpEditControl.Location = new System.Drawing.Point(265, 7);
            this.fpEditControl.LowerLimit = float.NegativeInfinity;
            this.fpEditControl.Margin = new System.Windows.Forms.Padding(5, 7, 5, 5);
            this.fpEditControl.Name = "fpEditControl";
            this.fpEditControl.Size = new System.Drawing.Size(130, 30);
            this.fpEditControl.TabIndex = 2;
            this.fpEditControl.UpperLimit = float.PositiveInfinity;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.mainTableLayoutPanel.Controls.Add(this.fpEditControl, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.textLabel, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(400, 40);
            this.mainTableLayoutPanel.TabIndex = 3;
            // 
            // FloatingPointParameterDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "UCFloatingPointEdit";
            this.Size = new System.Drawing.Size(400, 40);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label textLabel;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl fpEditControl;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
    }
}
