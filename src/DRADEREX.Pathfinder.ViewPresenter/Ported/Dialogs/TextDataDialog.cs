/*
 * Modal dialog that collects one trimmed line of text, typed into a text box or entered through an
 * on-screen keyboard, and can mask it as a password. Callers set Title, Instruction, CurrentValue
 * and IsInMaskPasswordMode before showing it, because the Load handler copies them into the
 * controls only once. Edits refresh the trimmed value and enable OK only when it is non-empty. The
 * OK button, the Enter key in the box and the keyboard's Enter all go through okButton_Click.
 * Cancel closes through its designer DialogResult. Disposal first moves onto the UI thread, then
 * removes the handlers and disposes the keyboard.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Utilities.Delegates;

using DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;

#endregion

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs
{
    internal class TextDataDialog : DialogBase
    {
        #region Private Data Members

        private string title;
        private string instruction;
        private string currentValue;
        private bool isInMaskPasswordMode;

        /// <summary>
        /// Makes sure CleanupControls and the disposal of components run at most once.
        /// </summary>
        private bool isDisposed;

        #endregion

        #region Designer Members

        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private DRADEREXKeyboard ucKeyboard;
        private Label instructionLabel;
        private TextBox currentValueTextBox;

        #endregion

        #region Constructors

        /// <summary>
        /// Control handlers are not attached here; they are attached in the Load handler.
        /// currentValue is left null until it is set or typed.
        /// </summary>
        public TextDataDialog()
        {
            this.InitializeComponent();
            this.InitializeInstanceVariables();
            this.InitializeUI();

            // create event handlers
            this.Load += new EventHandler(this.TextDataDialog_Load);
        }

        /// <summary>
        /// The chained constructor runs first, so these values replace the empty defaults it sets.
        /// </summary>
        public TextDataDialog(string title, string instruction)
            : this()
        {
            this.title = title;
            this.instruction = instruction;
        }

        #endregion

        #region Private Methods

        private void InitializeInstanceVariables()
        {
            this.title = string.Empty;
            this.instruction = string.Empty;
            this.isInMaskPasswordMode = false;
        }

        private void InitializeUI()
        {
        }

        #endregion

        /// <summary> 
        /// Registers for UI events.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            // Each handler added here is removed in UnregisterUIEvents, so the two lists must be
            // kept in step.
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.currentValueTextBox.TextChanged += new EventHandler(this.currentValueTextBox_TextChanged);
            this.currentValueTextBox.KeyDown += new KeyEventHandler(this.currentValueTextBox_KeyDown);
            // Enter on the on-screen keyboard takes the same path as clicking OK.
            this.ucKeyboard.EnterPressed += new EventHandler(this.okButton_Click);
        }

        /// <summary>
        /// Initializes the UI on load.
        /// </summary>
        private void InitializeOnLoad()
        {
            this.Text = this.title;
            this.instructionLabel.Text = this.instruction;
            this.currentValueTextBox.UseSystemPasswordChar = this.isInMaskPasswordMode;

            // In password mode the preset value is never copied into the box, so it is never
            // displayed.
            if (!this.isInMaskPasswordMode)
            {
                // The handlers were registered before this call, so this assignment raises
                // TextChanged, which trims the value and sets the OK state. For example, a preset
                // of "  abc " becomes "abc" and OK is enabled.
                this.currentValueTextBox.Text = this.currentValue;
            }

            // Puts focus in the text box so typing starts there.
            this.currentValueTextBox.Select();
        }

        /// <summary>
        /// Translates the text in the UI.
        /// </summary>
        private void TranslateUIText()
        {
            this.okButton.Text = FormResource.OK;
            this.cancelButton.Text = FormResource.Cancel;
        }

        /// <summary>
        /// Passing false skips disposing components, but CleanupControls still runs.
        /// </summary>
        ~TextDataDialog()
        {
            this.Dispose(false);
        }


        /// <summary>
        /// Cleans up the contols.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            // The dialog is hidden before its handlers are removed and the keyboard is disposed.
            this.Visible = false;
            this.UnregisterUIEvents();

            if (this.ucKeyboard != null)
            {
                this.ucKeyboard.Dispose();
            }
        }

        /// <summary>
        /// Unregisters for UI events.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            // A new delegate with the same target and method counts as equal, so this removes the
            // handler that was added earlier.
            this.okButton.Click -= new EventHandler(this.okButton_Click);
            this.currentValueTextBox.TextChanged -= new EventHandler(this.currentValueTextBox_TextChanged);
            this.currentValueTextBox.KeyDown -= new KeyEventHandler(this.currentValueTextBox_KeyDown);
            this.ucKeyboard.EnterPressed -= new EventHandler(this.okButton_Click);
        }

        #region Public Properties

        /// <summary>
        /// Write-only, and read only when the dialog loads.
        /// </summary>
        public string Title
        {
            set { this.title = value; }
        }

        public string Instruction
        {
            set { this.instruction = value; }
        }

        public string CurrentValue
        {
            get { return this.currentValue; }
            set { this.currentValue = value; }
        }

        public bool IsInMaskPasswordMode
        {
            get { return this.isInMaskPasswordMode; }
            set { this.isInMaskPasswordMode = value; }
        }
        #endregion

        #region Event Handlers

        private void TextDataDialog_Load(object sender, EventArgs e)
        {
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        }

        private void currentValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // The stored value is always trimmed, so a box holding only "   " gives an empty value
            // and disables OK.
            this.currentValue = this.currentValueTextBox.Text.Trim();

            if (this.currentValue == string.Empty)
            {
                this.okButton.Enabled = false;
            }
            else
            {
                this.okButton.Enabled = true;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The Enter paths bypass the disabled button, so this check is what stops an empty
            // value from being accepted.
            if (!string.IsNullOrEmpty(this.currentValue))
            {
                // Setting DialogResult on a modal form closes it and returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void currentValueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.okButton_Click(this, EventArgs.Empty);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // A call from another thread is posted to the UI thread and returns at once, so
            // disposal finishes later.
            if (this.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.DisposeDelegate method =
                    new DRADEREX.Pathfinder.Utilities.Delegates.DisposeDelegate(this.Dispose);

                this.BeginInvoke(method, disposing);

                return;
            }

            if (!this.isDisposed)
            {
                this.CleanupControls();

                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }

            // The flag is set and base.Dispose is called even when cleanup was skipped.
            this.isDisposed = true;

            base.Dispose(disposing);
        }

        #region Designer Generated Code

        /// <summary>
        /// ControlBox is off, so the OK and Cancel buttons are the only way to close the dialog.
        /// Cancel closes through its DialogResult, with no check of the value.
        /// </summary>
        private void InitializeComponent()
        {
            this.instructionLabel = new Label();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.ucKeyboard = new DRADEREXKeyboard();
            this.currentValueTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // instructionLabel
            // 
            this.instructionLabel.Dock = DockStyle.Top;
            this.instructionLabel.Location = new Point(20, 20);
            this.instructionLabel.Margin = new Padding(0);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new Size(655, 60);
            this.instructionLabel.TabIndex = 0;
            this.instructionLabel.Text = "THIS IS FOR INSTRUCTIONAL TEXT";
            this.instructionLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // okButton
            // 
            this.okButton.Location = new Point(439, 440);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(120, 45);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(565, 440);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(120, 45);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ucKeyboard
            // 
            this.ucKeyboard.BackColor = Color.Transparent;
            this.ucKeyboard.BorderStyle = BorderStyle.Fixed3D;
            this.ucKeyboard.CausesValidation = false;
            this.ucKeyboard.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.ucKeyboard.IsInExpandedMode = true;
            this.ucKeyboard.Location = new Point(10, 152);
            this.ucKeyboard.Margin = new Padding(10);
            this.ucKeyboard.MinimumSize = new Size(660, 275);
            this.ucKeyboard.Name = "ucKeyboard";
            this.ucKeyboard.Size = new Size(675, 275);
            this.ucKeyboard.TabIndex = 0;
            this.ucKeyboard.TabStop = false;
            this.ucKeyboard.UseSendKeys = true;
            // 
            // currentValueTextBox
            // 
            this.currentValueTextBox.Location = new Point(10, 96);
            this.currentValueTextBox.Name = "currentValueTextBox";
            this.currentValueTextBox.Size = new Size(675, 26);
            this.currentValueTextBox.TabIndex = 1;
            // 
            // TextDataDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(695, 494);
            this.ControlBox = false;
            this.Controls.Add(this.currentValueTextBox);
            this.Controls.Add(this.instructionLabel);
            this.Controls.Add(this.ucKeyboard);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "TextDataDialog";
            this.Padding = new Padding(20);
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TITLE";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
