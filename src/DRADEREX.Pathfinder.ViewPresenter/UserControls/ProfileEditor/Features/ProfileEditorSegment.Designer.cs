namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using DRADEREX.Pathfinder.CoreUserControls;
    using DRADEREX.Pathfinder.CoreUserControls.EditControls;
    using DRADEREX.Pathfinder.Utilities;
    using DRADEREX.Pathfinder.Utilities.Delegates;
    using DRADEREX.Pathfinder.ViewPresenter.Resources;

    using Formatting = DRADEREX.Pathfinder.Utilities.Formatting;

    /// <summary>
    ///   Represents a straight segment within the profile editor.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Maintainability", 
        "CA1506:AvoidExcessiveClassCoupling", 
        Justification = "Windows Forms code makes this impossible to do."
        )]
    partial class ProfileEditorSegment
    {
        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        private TableLayoutPanel mainTableLayoutPanel;

        /// <summary>
        ///   Required method for Designer support - do not modify the contents of this method with the code
        ///   editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(2, 2);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(144, 34);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // ProfileEditorStraightSegment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "ProfileEditorStraightSegment";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
