using System.ComponentModel;
using System.Windows.Forms;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    internal partial class ProgressMessageDialog
    {
        private IContainer components = null;
        private DRADEREX.Pathfinder.CoreUserControls.UserControls.ProgressBarPanel progressBarPanel;

        #region Windows Form Designer generated code
        
        private void InitializeComponent()
        {
            progressBarPanel = new DRADEREX.Pathfinder.CoreUserControls.UserControls.ProgressBarPanel();
            SuspendLayout();

            //
            //progressBarPanel
            //
            progressBarPanel.AutoSize = true;
            progressBarPanel.CurrentProgress = 0;
            progressBarPanel.Dock = DockStyle.Fill;
            progressBarPanel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            progressBarPanel.Location = new System.Drawing.Point(5, 5);
            progressBarPanel.Name = "progressBarPanel";
            progressBarPanel.Size = new System.Drawing.Size(484, 212);
            progressBarPanel.TabIndex = 0;

            //
            //ProgressMessageDialog
            //
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(494, 222);
            Controls.Add(progressBarPanel);
            MaximumSize = new System.Drawing.Size(500, 300);
            MinimumSize = new System.Drawing.Size(500, 250);
            Name = "ProgressMessageDialog";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
