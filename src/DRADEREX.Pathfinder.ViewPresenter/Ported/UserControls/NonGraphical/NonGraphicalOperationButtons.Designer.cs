using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using DRADEREX.Pathfinder.CoreUserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical {
    partial class NonGraphicalOperationButtons {
        // =================================================================================
        // Variables
        // =================================================================================
        #region Instance variables
        private bool deleteEnabledPreAutoMode;
        private bool isDisposed;
        private bool isShearEnabled;
        private bool isInAutomaticMode;
        private IContainer components;
        #endregion

        // =================================================================================
        // UI Controls
        // =================================================================================
        #region UI Controls
        private TableLayoutPanel mainTableLayoutPanel;
        private DRADEREXImageButton48 deleteButton;
        private DRADEREXImageButton48 turnButton;
        private DRADEREXImageButton48 rotateButton;
        private DRADEREXImageButton48 flipButton;
        private DRADEREXImageButton48 radiusButton;
        private DRADEREXImageButton48 hemButton;
        private DRADEREXImageButton48 bendButton;
        private DRADEREXImageButton48 shearButton;
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.shearButton = new DRADEREXImageButton48();
            this.deleteButton = new DRADEREXImageButton48();
            this.turnButton = new DRADEREXImageButton48();
            this.rotateButton = new DRADEREXImageButton48();
            this.flipButton = new DRADEREXImageButton48();
            this.radiusButton = new DRADEREXImageButton48();
            this.hemButton = new DRADEREXImageButton48();
            this.bendButton = new DRADEREXImageButton48();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 7;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.mainTableLayoutPanel.Controls.Add(this.shearButton, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.deleteButton, 5, 5);
            this.mainTableLayoutPanel.Controls.Add(this.turnButton, 5, 3);
            this.mainTableLayoutPanel.Controls.Add(this.rotateButton, 3, 3);
            this.mainTableLayoutPanel.Controls.Add(this.flipButton, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.radiusButton, 5, 1);
            this.mainTableLayoutPanel.Controls.Add(this.hemButton, 3, 1);
            this.mainTableLayoutPanel.Controls.Add(this.bendButton, 1, 1);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(0, 0);
            this.mainTableLayoutPanel.Margin = new Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 7;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.mainTableLayoutPanel.Size = new Size(200, 200);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // shearButton
            // 
            this.shearButton.BackColor = Color.Black;
            this.shearButton.Dock = DockStyle.Fill;
            this.shearButton.FlatAppearance.BorderSize = 0;
            this.shearButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.shearButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.shearButton.FlatStyle = FlatStyle.Flat;
            this.shearButton.ImeMode = ImeMode.NoControl;
            this.shearButton.Location = new Point(14, 138);
            this.shearButton.Margin = new Padding(0);
            this.shearButton.Name = "shearButton";
            this.shearButton.Size = new Size(48, 48);
            this.shearButton.TabIndex = 11;
            this.shearButton.UseVisualStyleBackColor = false;
            // 
            // deleteButton
            // 
            this.deleteButton.BackColor = Color.Black;
            this.deleteButton.Dock = DockStyle.Fill;
            this.deleteButton.Enabled = false;
            this.deleteButton.FlatAppearance.BorderSize = 0;
            this.deleteButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.deleteButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.deleteButton.FlatStyle = FlatStyle.Flat;
            this.deleteButton.ImeMode = ImeMode.NoControl;
            this.deleteButton.Location = new Point(138, 138);
            this.deleteButton.Margin = new Padding(0);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new Size(48, 48);
            this.deleteButton.TabIndex = 10;
            this.deleteButton.UseVisualStyleBackColor = false;
            // 
            // turnButton
            // 
            this.turnButton.BackColor = Color.Black;
            this.turnButton.Dock = DockStyle.Fill;
            this.turnButton.FlatAppearance.BorderSize = 0;
            this.turnButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.turnButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.turnButton.FlatStyle = FlatStyle.Flat;
            this.turnButton.ImeMode = ImeMode.NoControl;
            this.turnButton.Location = new Point(138, 76);
            this.turnButton.Margin = new Padding(0);
            this.turnButton.Name = "turnButton";
            this.turnButton.Size = new Size(48, 48);
            this.turnButton.TabIndex = 8;
            this.turnButton.UseVisualStyleBackColor = false;
            // 
            // rotateButton
            // 
            this.rotateButton.BackColor = Color.Black;
            this.rotateButton.Dock = DockStyle.Fill;
            this.rotateButton.FlatAppearance.BorderSize = 0;
            this.rotateButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.rotateButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.rotateButton.FlatStyle = FlatStyle.Flat;
            this.rotateButton.ImeMode = ImeMode.NoControl;
            this.rotateButton.Location = new Point(76, 76);
            this.rotateButton.Margin = new Padding(0);
            this.rotateButton.Name = "rotateButton";
            this.rotateButton.Size = new Size(48, 48);
            this.rotateButton.TabIndex = 7;
            this.rotateButton.UseVisualStyleBackColor = false;
            // 
            // flipButton
            // 
            this.flipButton.BackColor = Color.Black;
            this.flipButton.Dock = DockStyle.Fill;
            this.flipButton.FlatAppearance.BorderSize = 0;
            this.flipButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.flipButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.flipButton.FlatStyle = FlatStyle.Flat;
            this.flipButton.ImeMode = ImeMode.NoControl;
            this.flipButton.Location = new Point(14, 76);
            this.flipButton.Margin = new Padding(0);
            this.flipButton.Name = "flipButton";
            this.flipButton.Size = new Size(48, 48);
            this.flipButton.TabIndex = 6;
            this.flipButton.UseVisualStyleBackColor = false;
            // 
            // radiusButton
            // 
            this.radiusButton.BackColor = Color.Black;
            this.radiusButton.Dock = DockStyle.Fill;
            this.radiusButton.FlatAppearance.BorderSize = 0;
            this.radiusButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.radiusButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.radiusButton.FlatStyle = FlatStyle.Flat;
            this.radiusButton.ImeMode = ImeMode.NoControl;
            this.radiusButton.Location = new Point(138, 14);
            this.radiusButton.Margin = new Padding(0);
            this.radiusButton.Name = "radiusButton";
            this.radiusButton.Size = new Size(48, 48);
            this.radiusButton.TabIndex = 5;
            this.radiusButton.UseVisualStyleBackColor = false;
            // 
            // hemButton
            // 
            this.hemButton.BackColor = Color.Black;
            this.hemButton.Dock = DockStyle.Fill;
            this.hemButton.FlatAppearance.BorderSize = 0;
            this.hemButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.hemButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.hemButton.FlatStyle = FlatStyle.Flat;
            this.hemButton.ImeMode = ImeMode.NoControl;
            this.hemButton.Location = new Point(76, 14);
            this.hemButton.Margin = new Padding(0);
            this.hemButton.Name = "hemButton";
            this.hemButton.Size = new Size(48, 48);
            this.hemButton.TabIndex = 4;
            this.hemButton.UseVisualStyleBackColor = false;
            // 
            // bendButton
            // 
            this.bendButton.BackColor = Color.Black;
            this.bendButton.Dock = DockStyle.Fill;
            this.bendButton.FlatAppearance.BorderSize = 0;
            this.bendButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.bendButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.bendButton.FlatStyle = FlatStyle.Flat;
            this.bendButton.ImeMode = ImeMode.NoControl;
            this.bendButton.Location = new Point(14, 14);
            this.bendButton.Margin = new Padding(0);
            this.bendButton.Name = "bendButton";
            this.bendButton.Size = new Size(48, 48);
            this.bendButton.TabIndex = 3;
            this.bendButton.UseVisualStyleBackColor = false;
            // 
            // UCOperationButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "UCOperationButtons";
            this.Size = new Size(200, 200);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
