namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    partial class RadiusStepMessageDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Utilities.Delegates.DisposeDelegate(Dispose), disposing);
                return;
            }

            if (!isDisposed)
            {
                CleanupControls();

                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }

            this.isDisposed = true;

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.maxLabel = new System.Windows.Forms.Label();
            this.minLabel = new System.Windows.Forms.Label();
            this.maxTextLabel = new System.Windows.Forms.Label();
            this.minTextLabel = new System.Windows.Forms.Label();
            this.okButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.messageLabel = new System.Windows.Forms.Label();
            this.numberPad = new DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXNumberPad();
            this.mainCounterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rightCounterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.decrementButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.incrementButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.leftCounterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.counterIntEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.mainCounterTableLayoutPanel.SuspendLayout();
            this.rightCounterTableLayoutPanel.SuspendLayout();
            this.leftCounterTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.messageLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.numberPad, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.mainCounterTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Padding = new System.Windows.Forms.Padding(5);
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(534, 262);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 7;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.buttonTableLayoutPanel.Controls.Add(this.maxLabel, 5, 2);
            this.buttonTableLayoutPanel.Controls.Add(this.minLabel, 1, 2);
            this.buttonTableLayoutPanel.Controls.Add(this.maxTextLabel, 5, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.minTextLabel, 1, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.okButton, 3, 1);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(5, 183);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 4;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(349, 74);
            this.buttonTableLayoutPanel.TabIndex = 0;
            // 
            // maxLabel
            // 
            this.maxLabel.AutoSize = true;
            this.maxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maxLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.maxLabel.Location = new System.Drawing.Point(227, 37);
            this.maxLabel.Margin = new System.Windows.Forms.Padding(0);
            this.maxLabel.Name = "maxLabel";
            this.maxLabel.Size = new System.Drawing.Size(100, 32);
            this.maxLabel.TabIndex = 6;
            this.maxLabel.Text = "???";
            this.maxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // minLabel
            // 
            this.minLabel.AutoSize = true;
            this.minLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.minLabel.Location = new System.Drawing.Point(19, 37);
            this.minLabel.Margin = new System.Windows.Forms.Padding(0);
            this.minLabel.Name = "minLabel";
            this.minLabel.Size = new System.Drawing.Size(100, 32);
            this.minLabel.TabIndex = 5;
            this.minLabel.Text = "1";
            this.minLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maxTextLabel
            // 
            this.maxTextLabel.AutoSize = true;
            this.maxTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maxTextLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.maxTextLabel.Location = new System.Drawing.Point(227, 5);
            this.maxTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.maxTextLabel.Name = "maxTextLabel";
            this.maxTextLabel.Size = new System.Drawing.Size(100, 32);
            this.maxTextLabel.TabIndex = 4;
            this.maxTextLabel.Text = "Max";
            this.maxTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // minTextLabel
            // 
            this.minTextLabel.AutoSize = true;
            this.minTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minTextLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.minTextLabel.Location = new System.Drawing.Point(19, 5);
            this.minTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.minTextLabel.Name = "minTextLabel";
            this.minTextLabel.Size = new System.Drawing.Size(100, 32);
            this.minTextLabel.TabIndex = 3;
            this.minTextLabel.Text = "Min";
            this.minTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.SystemColors.Control;
            this.okButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.okButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.okButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.okButton.Location = new System.Drawing.Point(123, 5);
            this.okButton.Margin = new System.Windows.Forms.Padding(0);
            this.okButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.okButton.Name = "okButton";
            this.buttonTableLayoutPanel.SetRowSpan(this.okButton, 2);
            this.okButton.Size = new System.Drawing.Size(100, 64);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = false;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.messageLabel.Location = new System.Drawing.Point(10, 10);
            this.messageLabel.Margin = new System.Windows.Forms.Padding(5);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(339, 68);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "Enter the current step for this Radius Bend.";
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numberPad
            // 
            this.numberPad.AllowDashEntry = true;
            this.numberPad.AllowFractionEntry = true;
            this.numberPad.CausesValidation = false;
            this.numberPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberPad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.numberPad.Location = new System.Drawing.Point(354, 5);
            this.numberPad.Margin = new System.Windows.Forms.Padding(0);
            this.numberPad.MaximumSize = new System.Drawing.Size(175, 250);
            this.numberPad.MinimumSize = new System.Drawing.Size(175, 250);
            this.numberPad.Name = "numberPad";
            this.numberPad.Padding = new System.Windows.Forms.Padding(2);
            this.mainTableLayoutPanel.SetRowSpan(this.numberPad, 3);
            this.numberPad.Size = new System.Drawing.Size(175, 250);
            this.numberPad.TabIndex = 4;
            this.numberPad.UseSendKeys = true;
            // 
            // mainCounterTableLayoutPanel
            // 
            this.mainCounterTableLayoutPanel.ColumnCount = 5;
            this.mainCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mainCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.mainCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainCounterTableLayoutPanel.Controls.Add(this.rightCounterTableLayoutPanel, 3, 0);
            this.mainCounterTableLayoutPanel.Controls.Add(this.leftCounterTableLayoutPanel, 1, 0);
            this.mainCounterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainCounterTableLayoutPanel.Location = new System.Drawing.Point(5, 83);
            this.mainCounterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainCounterTableLayoutPanel.Name = "mainCounterTableLayoutPanel";
            this.mainCounterTableLayoutPanel.RowCount = 1;
            this.mainCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainCounterTableLayoutPanel.Size = new System.Drawing.Size(349, 100);
            this.mainCounterTableLayoutPanel.TabIndex = 2;
            // 
            // rightCounterTableLayoutPanel
            // 
            this.rightCounterTableLayoutPanel.ColumnCount = 1;
            this.rightCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rightCounterTableLayoutPanel.Controls.Add(this.decrementButton, 0, 3);
            this.rightCounterTableLayoutPanel.Controls.Add(this.incrementButton, 0, 1);
            this.rightCounterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightCounterTableLayoutPanel.Location = new System.Drawing.Point(213, 0);
            this.rightCounterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightCounterTableLayoutPanel.Name = "rightCounterTableLayoutPanel";
            this.rightCounterTableLayoutPanel.RowCount = 5;
            this.rightCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.rightCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.rightCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.rightCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.rightCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.rightCounterTableLayoutPanel.Size = new System.Drawing.Size(32, 100);
            this.rightCounterTableLayoutPanel.TabIndex = 2;
            // 
            // decrementButton
            // 
            this.decrementButton.BackColor = System.Drawing.SystemColors.Control;
            this.decrementButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.decrementButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.decrementButton.Location = new System.Drawing.Point(0, 56);
            this.decrementButton.Margin = new System.Windows.Forms.Padding(0);
            this.decrementButton.Name = "decrementButton";
            this.decrementButton.Size = new System.Drawing.Size(32, 32);
            this.decrementButton.TabIndex = 3;
            this.decrementButton.Text = "-";
            this.decrementButton.UseVisualStyleBackColor = false;
            // 
            // incrementButton
            // 
            this.incrementButton.AutoSize = true;
            this.incrementButton.BackColor = System.Drawing.SystemColors.Control;
            this.incrementButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.incrementButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.incrementButton.Location = new System.Drawing.Point(0, 12);
            this.incrementButton.Margin = new System.Windows.Forms.Padding(0);
            this.incrementButton.Name = "incrementButton";
            this.incrementButton.Size = new System.Drawing.Size(32, 32);
            this.incrementButton.TabIndex = 2;
            this.incrementButton.Text = "+";
            this.incrementButton.UseVisualStyleBackColor = false;
            // 
            // leftCounterTableLayoutPanel
            // 
            this.leftCounterTableLayoutPanel.ColumnCount = 1;
            this.leftCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftCounterTableLayoutPanel.Controls.Add(this.counterIntEdit, 0, 1);
            this.leftCounterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftCounterTableLayoutPanel.Location = new System.Drawing.Point(103, 0);
            this.leftCounterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.leftCounterTableLayoutPanel.Name = "leftCounterTableLayoutPanel";
            this.leftCounterTableLayoutPanel.RowCount = 3;
            this.leftCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.leftCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.leftCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.leftCounterTableLayoutPanel.Size = new System.Drawing.Size(100, 100);
            this.leftCounterTableLayoutPanel.TabIndex = 3;
            // 
            // counterIntEdit
            // 
            this.counterIntEdit.AllowNegative = false;
            this.counterIntEdit.AllowZeroPassThrough = false;
            this.counterIntEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.counterIntEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            this.counterIntEdit.InitialValue = 0;
            this.counterIntEdit.Location = new System.Drawing.Point(0, 32);
            this.counterIntEdit.LowerLimit = 0;
            this.counterIntEdit.Margin = new System.Windows.Forms.Padding(0);
            this.counterIntEdit.Name = "counterIntEdit";
            this.counterIntEdit.Size = new System.Drawing.Size(100, 35);
            this.counterIntEdit.TabIndex = 2;
            this.counterIntEdit.UpperLimit = 100;
            this.counterIntEdit.ValueChanged = false;
            // 
            // RadiusStepMessageDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(544, 272);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MaximumSize = new System.Drawing.Size(550, 300);
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "RadiusStepMessageDialog";
            this.Text = "Select Radius Step";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.PerformLayout();
            this.mainCounterTableLayoutPanel.ResumeLayout(false);
            this.rightCounterTableLayoutPanel.ResumeLayout(false);
            this.rightCounterTableLayoutPanel.PerformLayout();
            this.leftCounterTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private System.Windows.Forms.Label messageLabel;
        private CoreUserControls.DRADEREXTextButton okButton;
        private CoreUserControls.UserInput.DRADEREXNumberPad numberPad;
        private System.Windows.Forms.TableLayoutPanel rightCounterTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel mainCounterTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel leftCounterTableLayoutPanel;
        private CoreUserControls.EditControls.DRADEREXIntegerEditControl counterIntEdit;
        private CoreUserControls.DRADEREXGenericButton decrementButton;
        private CoreUserControls.DRADEREXGenericButton incrementButton;
        private System.Windows.Forms.Label maxLabel;
        private System.Windows.Forms.Label minLabel;
        private System.Windows.Forms.Label maxTextLabel;
        private System.Windows.Forms.Label minTextLabel;

        #endregion
    }
}
