namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    partial class ProfileCountMessageDialog
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mainCounterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rightCounterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.decrementButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.incrementButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.leftCounterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.counterIntEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.countDownButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.countUpButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.messageLabel = new System.Windows.Forms.Label();
            this.numberPad = new DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXNumberPad();
            this.mainTableLayoutPanel.SuspendLayout();
            this.mainCounterTableLayoutPanel.SuspendLayout();
            this.rightCounterTableLayoutPanel.SuspendLayout();
            this.leftCounterTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.mainTableLayoutPanel.Controls.Add(this.mainCounterTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.messageLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.numberPad, 1, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Padding = new System.Windows.Forms.Padding(5);
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(534, 262);
            this.mainTableLayoutPanel.TabIndex = 0;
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
            this.mainCounterTableLayoutPanel.TabIndex = 3;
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
            this.decrementButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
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
            this.incrementButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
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
            this.counterIntEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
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
            this.buttonTableLayoutPanel.Controls.Add(this.cancelButton, 5, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.countDownButton, 3, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.countUpButton, 1, 1);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(5, 183);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 3;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(349, 74);
            this.buttonTableLayoutPanel.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cancelButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cancelButton.Location = new System.Drawing.Point(227, 5);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
            this.cancelButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 64);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // countDownButton
            // 
            this.countDownButton.BackColor = System.Drawing.SystemColors.Control;
            this.countDownButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.countDownButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.countDownButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.countDownButton.Location = new System.Drawing.Point(123, 5);
            this.countDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.countDownButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.countDownButton.Name = "countDownButton";
            this.countDownButton.Size = new System.Drawing.Size(100, 64);
            this.countDownButton.TabIndex = 2;
            this.countDownButton.Text = "Count Down";
            this.countDownButton.UseVisualStyleBackColor = false;
            // 
            // countUpButton
            // 
            this.countUpButton.BackColor = System.Drawing.SystemColors.Control;
            this.countUpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.countUpButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.countUpButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.countUpButton.Location = new System.Drawing.Point(19, 5);
            this.countUpButton.Margin = new System.Windows.Forms.Padding(0);
            this.countUpButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.countUpButton.Name = "countUpButton";
            this.countUpButton.Size = new System.Drawing.Size(100, 64);
            this.countUpButton.TabIndex = 1;
            this.countUpButton.Text = "Count Up";
            this.countUpButton.UseVisualStyleBackColor = false;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.messageLabel.Location = new System.Drawing.Point(10, 10);
            this.messageLabel.Margin = new System.Windows.Forms.Padding(5);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(339, 68);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "Enter a new value, then click Count Up to count up from that value, or Count Down to count down from that value.";
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numberPad
            // 
            this.numberPad.AllowDashEntry = true;
            this.numberPad.AllowFractionEntry = true;
            this.numberPad.CausesValidation = false;
            this.numberPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberPad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.numberPad.Location = new System.Drawing.Point(354, 5);
            this.numberPad.Margin = new System.Windows.Forms.Padding(0);
            this.numberPad.MaximumSize = new System.Drawing.Size(175, 250);
            this.numberPad.MinimumSize = new System.Drawing.Size(175, 250);
            this.numberPad.Name = "numberPad";
            this.numberPad.Padding = new System.Windows.Forms.Padding(2);
            this.mainTableLayoutPanel.SetRowSpan(this.numberPad, 3);
            this.numberPad.Size = new System.Drawing.Size(175, 250);
            this.numberPad.TabIndex = 1;
            this.numberPad.UseSendKeys = true;
            // 
            // ProfileCountMessageDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(544, 272);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MaximumSize = new System.Drawing.Size(550, 300);
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "ProfileCountMessageDialog";
            this.Text = "Profile Counter";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.mainCounterTableLayoutPanel.ResumeLayout(false);
            this.rightCounterTableLayoutPanel.ResumeLayout(false);
            this.rightCounterTableLayoutPanel.PerformLayout();
            this.leftCounterTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton countUpButton;
        private System.Windows.Forms.Label messageLabel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton countDownButton;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton cancelButton;
        private DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXNumberPad numberPad;
        private System.Windows.Forms.TableLayoutPanel mainCounterTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel rightCounterTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton decrementButton;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton incrementButton;
        private System.Windows.Forms.TableLayoutPanel leftCounterTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl counterIntEdit;
    }
}
