/*
 * Shows a message label above a centred OK button and sizes the window to the text.
 * UpdateMessageText sets the text on the UI thread and changes Height from a line count. Pressing
 * OK sets DialogResult to OK, which ends the dialog when it is shown modally. The OK handler is
 * attached on Load and removed in cleanup.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

#endregion

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    /// <summary>
    /// Shows a message with a single OK button.
    /// </summary>
    internal class OKMessageDialog : MessageDialogBase
    {
        #region Controls

        private bool isDisposed;
        private IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel buttonTableLayoutPanel;
        private DRADEREXTextButton okButton;
        private Label messageLabel;

        #endregion

        #region Ctor

        public OKMessageDialog()
        {
            InitializeComponent();
            Load += OKMessageDialog_Load;
        }

        #endregion

        #region RegisterUIEvents

        protected override void RegisterUIEvents()
        {
            okButton.Click += okButton_Click;
        }

        #endregion

        #region TranslateUIText

        private void TranslateUIText()
        {
            Text = " ";
            okButton.Text = FormResource.OK;
        }

        #endregion

        #region Destructor

        ~OKMessageDialog()
        {
            Dispose(false);
        }

        #endregion

        #region CleanupControls

        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;

            UnregisterUIEvents();
        }

        #endregion

        #region UnregisterUIEvents

        protected override void UnregisterUIEvents()
        {
            okButton.Click -= okButton_Click;
        }

        #endregion

        #region Event handlers

        private void OKMessageDialog_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            // OK takes focus so keyboard input goes to it without a tap.
            okButton.Focus();
            TranslateUIText();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult ends ShowDialog with OK; no event is raised.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region UpdateMessageText

        protected override void UpdateMessageText(string message)
        {
            // Invoke, unlike the BeginInvoke in Dispose, waits until the label has been updated on
            // the UI thread before returning.
            if (messageLabel.InvokeRequired)
            {
                var del = new StringDelegate(UpdateMessageText);
                Invoke(del, new object[] {message});
                return;
            }
            messageLabel.Text = message;

            var lineCount = DialogUtilities.CountNewLinesInString(message, 35);
            // Height changes by 40 for each line beyond two: 2 lines leave it as is, 5 lines add
            // 120, and 1 line takes away 40. MinimumSize and MaximumSize keep the form between 150
            // and 500 high. The change is relative, so each call adjusts the current height again.
            Height += 40*(lineCount - 2);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (InvokeRequired)
            {
                var del = new DisposeDelegate(Dispose);
                BeginInvoke(del, new object[] {disposing});
                return;
            }

            // isDisposed limits cleanup to one run; components are disposed only when disposing is
            // true.
            if (!isDisposed)
            {
                CleanupControls();
                if (disposing && components != null)
                    components.Dispose();
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            mainTableLayoutPanel = new TableLayoutPanel();
            buttonTableLayoutPanel = new TableLayoutPanel();
            okButton = new DRADEREXTextButton();
            messageLabel = new Label();
            mainTableLayoutPanel.SuspendLayout();
            buttonTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.AutoSize = true;
            mainTableLayoutPanel.ColumnCount = 1;
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mainTableLayoutPanel.Controls.Add(buttonTableLayoutPanel, 0, 1);
            mainTableLayoutPanel.Controls.Add(messageLabel, 0, 0);
            mainTableLayoutPanel.Dock = DockStyle.Fill;
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.Padding = new Padding(5);
            mainTableLayoutPanel.RowCount = 2;
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            mainTableLayoutPanel.Size = new Size(484, 112);
            mainTableLayoutPanel.TabIndex = 0;
            // 
            // buttonTableLayoutPanel
            // 
            buttonTableLayoutPanel.ColumnCount = 3;
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            buttonTableLayoutPanel.Controls.Add(okButton, 1, 0);
            buttonTableLayoutPanel.Dock = DockStyle.Fill;
            buttonTableLayoutPanel.Margin = new Padding(0);
            buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            buttonTableLayoutPanel.RowCount = 2;
            buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            buttonTableLayoutPanel.Size = new Size(474, 58);
            buttonTableLayoutPanel.TabIndex = 0;
            // 
            // okButton
            // 
            okButton.BackColor = SystemColors.Control;
            okButton.Dock = DockStyle.Fill;
            okButton.Font = new Font("Arial", 12F, FontStyle.Bold);
            okButton.ForeColor = SystemColors.ControlText;
            okButton.Margin = new Padding(0);
            okButton.MinimumSize = new Size(56, 48);
            okButton.Name = "okButton";
            okButton.Size = new Size(100, 48);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = false;
            // 
            // messageLabel
            // 
            messageLabel.AutoSize = true;
            messageLabel.Dock = DockStyle.Fill;
            messageLabel.Font = new Font("Arial", 10F, FontStyle.Bold);
            messageLabel.Margin = new Padding(5);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(464, 34);
            messageLabel.TabIndex = 0;
            messageLabel.Text = "???";
            // 
            // OKMessageDialog
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            ClientSize = new Size(494, 122);
            Controls.Add(mainTableLayoutPanel);
            MaximumSize = new Size(500, 500);
            MinimumSize = new Size(500, 150);
            Name = "OKMessageDialog";
            mainTableLayoutPanel.ResumeLayout(false);
            mainTableLayoutPanel.PerformLayout();
            buttonTableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
