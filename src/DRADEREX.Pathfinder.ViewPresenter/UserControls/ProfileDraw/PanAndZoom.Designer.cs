using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw
{
    partial class PanAndZoom
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel buttonTableLayoutPanel;
        private DRADEREXImageButton48 rightButton;
        private DRADEREXImageButton48 downButton;
        private DRADEREXImageButton48 resetButton;
        private DRADEREXImageButton48 upButton;
        private DRADEREXImageButton48 leftButton;
        private DRADEREXImageButton48 zoomOutButton;
        private DRADEREXImageButton48 zoomInButton;
        private DRADEREXImageButton48 rotateCWButton;
        private DRADEREXImageButton48 rotateCCWButton;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rotateCCWButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.rotateCWButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.rightButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.downButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.resetButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.upButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.leftButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.zoomOutButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.zoomInButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton48();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 2;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(200, 200);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.buttonTableLayoutPanel.ColumnCount = 4;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.buttonTableLayoutPanel.Controls.Add(this.rotateCCWButton, 3, 3);
            this.buttonTableLayoutPanel.Controls.Add(this.rotateCWButton, 1, 3);
            this.buttonTableLayoutPanel.Controls.Add(this.rightButton, 3, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.downButton, 2, 2);
            this.buttonTableLayoutPanel.Controls.Add(this.resetButton, 2, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.upButton, 2, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.leftButton, 1, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.zoomOutButton, 0, 2);
            this.buttonTableLayoutPanel.Controls.Add(this.zoomInButton, 0, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 4;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(200, 200);
            this.buttonTableLayoutPanel.TabIndex = 0;
            // 
            // rotateCCWButton
            // 
            this.rotateCCWButton.BackColor = System.Drawing.Color.Transparent;
            this.rotateCCWButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rotateCCWButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rotateCCWButton.FlatAppearance.BorderSize = 0;
            this.rotateCCWButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rotateCCWButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.rotateCCWButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rotateCCWButton.Image = null;
            this.rotateCCWButton.Location = new System.Drawing.Point(151, 151);
            this.rotateCCWButton.Margin = new System.Windows.Forms.Padding(1);
            this.rotateCCWButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.rotateCCWButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.rotateCCWButton.Name = "rotateCCWButton";
            this.rotateCCWButton.Size = new System.Drawing.Size(48, 48);
            this.rotateCCWButton.TabIndex = 8;
            this.rotateCCWButton.UseVisualStyleBackColor = false;
            // 
            // rotateCWButton
            // 
            this.rotateCWButton.BackColor = System.Drawing.Color.Transparent;
            this.rotateCWButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rotateCWButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rotateCWButton.FlatAppearance.BorderSize = 0;
            this.rotateCWButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rotateCWButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.rotateCWButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rotateCWButton.Image = null;
            this.rotateCWButton.Location = new System.Drawing.Point(51, 151);
            this.rotateCWButton.Margin = new System.Windows.Forms.Padding(1);
            this.rotateCWButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.rotateCWButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.rotateCWButton.Name = "rotateCWButton";
            this.rotateCWButton.Size = new System.Drawing.Size(48, 48);
            this.rotateCWButton.TabIndex = 7;
            this.rotateCWButton.UseVisualStyleBackColor = false;
            // 
            // rightButton
            // 
            this.rightButton.BackColor = System.Drawing.Color.Transparent;
            this.rightButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rightButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightButton.FlatAppearance.BorderSize = 0;
            this.rightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rightButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.rightButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rightButton.Image = null;
            this.rightButton.Location = new System.Drawing.Point(151, 51);
            this.rightButton.Margin = new System.Windows.Forms.Padding(1);
            this.rightButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.rightButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.rightButton.Name = "rightButton";
            this.rightButton.Size = new System.Drawing.Size(48, 48);
            this.rightButton.TabIndex = 6;
            this.rightButton.UseVisualStyleBackColor = false;
            // 
            // downButton
            // 
            this.downButton.BackColor = System.Drawing.Color.Transparent;
            this.downButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.downButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.downButton.FlatAppearance.BorderSize = 0;
            this.downButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.downButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.downButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.downButton.Image = null;
            this.downButton.Location = new System.Drawing.Point(101, 101);
            this.downButton.Margin = new System.Windows.Forms.Padding(1);
            this.downButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.downButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(48, 48);
            this.downButton.TabIndex = 5;
            this.downButton.UseVisualStyleBackColor = false;
            // 
            // resetButton
            // 
            this.resetButton.BackColor = System.Drawing.Color.Transparent;
            this.resetButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.resetButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resetButton.FlatAppearance.BorderSize = 0;
            this.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.resetButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.resetButton.Image = null;
            this.resetButton.Location = new System.Drawing.Point(101, 51);
            this.resetButton.Margin = new System.Windows.Forms.Padding(1);
            this.resetButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.resetButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(48, 48);
            this.resetButton.TabIndex = 4;
            this.resetButton.UseVisualStyleBackColor = false;
            // 
            // upButton
            // 
            this.upButton.BackColor = System.Drawing.Color.Transparent;
            this.upButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.upButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upButton.FlatAppearance.BorderSize = 0;
            this.upButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.upButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.upButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.upButton.Image = null;
            this.upButton.Location = new System.Drawing.Point(101, 1);
            this.upButton.Margin = new System.Windows.Forms.Padding(1);
            this.upButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.upButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(48, 48);
            this.upButton.TabIndex = 3;
            this.upButton.UseVisualStyleBackColor = false;
            // 
            // leftButton
            // 
            this.leftButton.BackColor = System.Drawing.Color.Transparent;
            this.leftButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.leftButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftButton.FlatAppearance.BorderSize = 0;
            this.leftButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.leftButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.leftButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.leftButton.Image = null;
            this.leftButton.Location = new System.Drawing.Point(51, 51);
            this.leftButton.Margin = new System.Windows.Forms.Padding(1);
            this.leftButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.leftButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.leftButton.Name = "leftButton";
            this.leftButton.Size = new System.Drawing.Size(48, 48);
            this.leftButton.TabIndex = 2;
            this.leftButton.UseVisualStyleBackColor = false;
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.BackColor = System.Drawing.Color.Transparent;
            this.zoomOutButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.zoomOutButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomOutButton.FlatAppearance.BorderSize = 0;
            this.zoomOutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zoomOutButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.zoomOutButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.zoomOutButton.Image = null;
            this.zoomOutButton.Location = new System.Drawing.Point(1, 101);
            this.zoomOutButton.Margin = new System.Windows.Forms.Padding(1);
            this.zoomOutButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.zoomOutButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.zoomOutButton.Name = "zoomOutButton";
            this.zoomOutButton.Size = new System.Drawing.Size(48, 48);
            this.zoomOutButton.TabIndex = 1;
            this.zoomOutButton.UseVisualStyleBackColor = false;
            // 
            // zoomInButton
            // 
            this.zoomInButton.BackColor = System.Drawing.Color.Transparent;
            this.zoomInButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.zoomInButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomInButton.FlatAppearance.BorderSize = 0;
            this.zoomInButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zoomInButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.zoomInButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.zoomInButton.Image = null;
            this.zoomInButton.Location = new System.Drawing.Point(1, 1);
            this.zoomInButton.Margin = new System.Windows.Forms.Padding(1);
            this.zoomInButton.MaximumSize = new System.Drawing.Size(48, 48);
            this.zoomInButton.MinimumSize = new System.Drawing.Size(48, 48);
            this.zoomInButton.Name = "zoomInButton";
            this.zoomInButton.Size = new System.Drawing.Size(48, 48);
            this.zoomInButton.TabIndex = 0;
            this.zoomInButton.UseVisualStyleBackColor = false;
            // 
            // PanAndZoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MaximumSize = new System.Drawing.Size(1000, 200);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "PanAndZoom";
            this.Size = new System.Drawing.Size(200, 200);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
