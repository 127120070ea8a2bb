namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters
{
    partial class IntParameterDisplay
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
            this.intEditControl = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textLabel.Location = new System.Drawing.Point(0, 0);
            this.textLabel.Margin = new System.Windows.Forms.Padding(0);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(260, 40);
            this.textLabel.TabIndex = 3;
            this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textLabel.Click += new System.EventHandler(this.DescriptionLabel_Click);
            // 
            // intEditControl
            // 
            this.intEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.intEditControl.InitialValue = 0;
            this.intEditControl.Location = new System.Drawing.Point(265, 7);
            this.intEditControl.LowerLimit = 0;
            this.intEditControl.Margin = new System.Windows.Forms.Padding(5, 7, 5, 5);
            this.intEditControl.Name = "intEditControl";
            this.intEditControl.Size = new System.Drawing.Size(130, 28);
            this.intEditControl.TabIndex = 4;
            this.intEditControl.UpperLimit = 0;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.mainTableLayoutPanel.Controls.Add(this.intEditControl, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.textLabel, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(400, 40);
            this.mainTableLayoutPanel.TabIndex = 5;
            // 
            // IntParameterDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "UCIntEdit";
            this.Size = new System.Drawing.Size(400, 40);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label textLabel;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl intEditControl;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
    }
}
