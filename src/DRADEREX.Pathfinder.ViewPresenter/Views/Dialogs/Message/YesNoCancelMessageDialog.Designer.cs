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
    internal class YesNoCancelMessageDialog : MessageDialogBase
    {
        #region Controls

        private bool isDisposed;
        private IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel buttonTableLayoutPanel;
        private DRADEREXTextButton yesButton;
        private Label messageLabel;
        private DRADEREXTextButton noButton;
        private DRADEREXTextButton cancelButton;

        #endregion

        #region Ctor

        public YesNoCancelMessageDialog()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();
            Load += YesNoCancelMessageDialog_Load;
        }

        #endregion

        #region InitializeInstanceVariables

        private void InitializeInstanceVariables()
        {
        }

        #endregion

        #region InitializeUI

        private void InitializeUI()
        {
        }

        #endregion

        #region RegisterUIEvents

        protected override void RegisterUIEvents()
        {
            yesButton.Click += yesButton_Click;
            noButton.Click += noButton_Click;
            cancelButton.Click += cancelButton_Click;
        }

        #endregion

        #region InitializeOnLoad

        private void InitializeOnLoad()
        {
            yesButton.Focus();
            yesButton.Select();
        }

        #endregion

        #region TranslateUIText

        private void TranslateUIText()
        {
            Text = " ";
            yesButton.Text = FormResource.Yes;
            noButton.Text = FormResource.No;
            cancelButton.Text = FormResource.Cancel;
        }

        #endregion

        #region Destructor

        ~YesNoCancelMessageDialog()
        {
            Dispose(false);
        }

        #endregion

        #region CleanupControls

        /// <summary>
        /// Method to release resources of the controls
        /// </summary>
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
            yesButton.Click -= yesButton_Click;
            noButton.Click -= noButton_Click;
            cancelButton.Click -= cancelButton_Click;
        }

        #endregion

        #region Event handlers

        private void YesNoCancelMessageDialog_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        private void yesButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }

        private void noButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region UpdateMessageText

        protected override void UpdateMessageText(string message)
        {
            if (messageLabel.InvokeRequired)
            {
                var del = new StringDelegate(UpdateMessageText);
                Invoke(del, new object[] {message});
                return;
            }
            messageLabel.Text = message;


            var lineCount = DialogUtilities.CountNewLinesInString(message, 35);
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

            if (!isDisposed)
            {
                CleanupControls();
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();
                }
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainTableLayoutPanel = new TableLayoutPanel();
            buttonTableLayoutPanel = new TableLayoutPanel();
            noButton = new DRADEREXTextButton();
            yesButton = new DRADEREXTextButton();
            messageLabel = new Label();
            cancelButton = new DRADEREXTextButton();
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
            mainTableLayoutPanel.Location = new Point(5, 5);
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
            buttonTableLayoutPanel.ColumnCount = 7;
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 90F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            buttonTableLayoutPanel.Controls.Add(cancelButton, 5, 1);
            buttonTableLayoutPanel.Controls.Add(noButton, 3, 1);
            buttonTableLayoutPanel.Controls.Add(yesButton, 1, 1);
            buttonTableLayoutPanel.Dock = DockStyle.Fill;
            buttonTableLayoutPanel.Location = new Point(5, 49);
            buttonTableLayoutPanel.Margin = new Padding(0);
            buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            buttonTableLayoutPanel.RowCount = 3;
            buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            buttonTableLayoutPanel.RowStyles.Add(new RowStyle());
            buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            buttonTableLayoutPanel.Size = new Size(474, 58);
            buttonTableLayoutPanel.TabIndex = 0;
            // 
            // noButton
            // 
            noButton.BackColor = SystemColors.Control;
            noButton.Dock = DockStyle.Fill;
            noButton.Font = new Font("Arial", 12F, FontStyle.Bold);
            noButton.ForeColor = SystemColors.ControlText;
            noButton.Location = new Point(255, 5);
            noButton.Margin = new Padding(0);
            noButton.MinimumSize = new Size(56, 48);
            noButton.Name = "noButton";
            noButton.Size = new Size(100, 48);
            noButton.TabIndex = 2;
            noButton.Text = "No";
            noButton.UseVisualStyleBackColor = false;
            // 
            // yesButton
            // 
            yesButton.BackColor = SystemColors.Control;
            yesButton.Dock = DockStyle.Fill;
            yesButton.Font = new Font("Arial", 12F, FontStyle.Bold);
            yesButton.ForeColor = SystemColors.ControlText;
            yesButton.Location = new Point(147, 5);
            yesButton.Margin = new Padding(0);
            yesButton.MinimumSize = new Size(56, 48);
            yesButton.Name = "yesButton";
            yesButton.Size = new Size(100, 48);
            yesButton.TabIndex = 1;
            yesButton.Text = "Yes";
            yesButton.UseVisualStyleBackColor = false;
            // 
            // messageLabel
            // 
            messageLabel.AutoSize = true;
            messageLabel.Dock = DockStyle.Fill;
            messageLabel.Font = new Font("Arial", 10F, FontStyle.Bold);
            messageLabel.Location = new Point(10, 10);
            messageLabel.Margin = new Padding(5);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(464, 34);
            messageLabel.TabIndex = 0;
            messageLabel.Text = "???";
            // 
            // cancelButton
            // 
            cancelButton.BackColor = SystemColors.Control;
            cancelButton.Dock = DockStyle.Fill;
            cancelButton.Font = new Font("Arial", 12F, FontStyle.Bold);
            cancelButton.ForeColor = SystemColors.ControlText;
            cancelButton.Location = new Point(363, 5);
            cancelButton.Margin = new Padding(0);
            cancelButton.MinimumSize = new Size(56, 48);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(100, 48);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = false;
            // 
            // YesNoCancelMessageDialog
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            ClientSize = new Size(494, 122);
            Controls.Add(mainTableLayoutPanel);
            MaximumSize = new Size(500, 500);
            MinimumSize = new Size(500, 150);
            Name = "YesNoCancelMessageDialog";
            mainTableLayoutPanel.ResumeLayout(false);
            mainTableLayoutPanel.PerformLayout();
            buttonTableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
