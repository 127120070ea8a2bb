/*
 * Collects a short job note in a text box and keeps a copy of the text, without trailing
 * whitespace, which callers read through JobNote. The constructor builds the controls, but event
 * wiring, initial focus and translated captions are applied only when Load fires. Save and Cancel
 * only set DialogResult, so the caller reads JobNote afterwards. Dispose moves itself onto the
 * control's thread, removes the same handlers, and releases the designer components once.
 */
using System;
using System.Windows.Forms;


namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
	#region AddJobNoteMessageDialog

	/// <summary>
	/// Overrides RegisterUIEvents, UnregisterUIEvents, CleanupControls and Dispose from
	/// MessageDialogBase, and keeps the entered note in its own field rather than reading the text
	/// box on demand.
	/// </summary>
	internal class AddJobNoteMessageDialog : MessageDialogBase
	{
		#region Constructors

		/// <summary>
		/// The Load handler is the only one attached here, so nothing from RegisterUIEvents is
		/// wired until the form loads.
		/// </summary>
		public AddJobNoteMessageDialog()
		{
			// InitializeComponent must run first, because every later step and the Load handler
			// use the controls it creates.
			InitializeComponent();
			InitializeInstanceVariables();
			InitializeUI();
            Load += new EventHandler(AddJobNoteMessageDialog_Load);
		}

		#endregion

		#region Destructor

		/// <summary>
		/// Passes false, so the designer components are not disposed from this path.
		/// </summary>
		~AddJobNoteMessageDialog()
		{
			Dispose(false);
		}

		#endregion

		#region InitializeInstanceVariables

		/// <summary>
		/// Starts the note as empty so JobNote never returns null before any typing.
		/// </summary>
		private void InitializeInstanceVariables()
		{
			jobNote = String.Empty;
		}

		#endregion

		#region InitializeUI

		private void InitializeUI()
		{

		}

		#endregion

        #region RegisterUIEvents

        /// <summary>
        /// Each handler added here has a matching removal in UnregisterUIEvents, so adding a
        /// handler in one place and not the other leaves it attached after cleanup.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            jobNoteTextBox.TextChanged += new EventHandler(jobNoteTextBox_TextChanged);
            saveButton.Click += new EventHandler(saveButton_Click);
            cancelButton.Click += new EventHandler(cancelButton_Click);
        }

        #endregion
        
		#region InitializeOnLoad

        private void InitializeOnLoad()
        {
            // Selecting before focusing highlights any text already in the box, so the first
            // keystroke replaces it.
            jobNoteTextBox.SelectAll();
            jobNoteTextBox.Focus();
        }

		#endregion

		#region TranslateUIText

        private void TranslateUIText()
        {
            Text = " ";

            // The caption is built by inserting the NewJobNote resource into the one-value prompt
            // format.
            jobNoteLabel.Text = String.Format(ViewPresenter.Resources.FormResource.GenericOneValuePrompt, ViewPresenter.Resources.FormResource.NewJobNote);

            saveButton.Text = ViewPresenter.Resources.FormResource.Save;
            cancelButton.Text = ViewPresenter.Resources.FormResource.Cancel;
        }

		#endregion

        #region CleanupControls

        /// <summary>
        /// This runs only from the first Dispose call that reaches the control's thread. The base
        /// cleanup runs first, then the form is hidden, then the handlers are detached.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();
        }

        #endregion

        #region UnregisterUIEvents

        /// <summary>
        /// Removing fresh delegate instances works because delegates are equal when they wrap the
        /// same method on the same target.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            jobNoteTextBox.TextChanged -= new EventHandler(jobNoteTextBox_TextChanged);
            saveButton.Click -= new EventHandler(saveButton_Click);
            cancelButton.Click -= new EventHandler(cancelButton_Click);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter writes only the field and does not update the text box, so the next
        /// TextChanged overwrites a value set from outside.
        /// </summary>
        public string JobNote
        {
            get { return this.jobNote; }
            set { this.jobNote = value; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// TextChanged is attached only here, so text placed in the box before Load is not copied
        /// into jobNote until it changes again. SelectAll and the caption changes do not alter the
        /// box's text, so they do not fire it.
        /// </summary>
        private void AddJobNoteMessageDialog_Load(Object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        #region jobNoteTextBox

        private void jobNoteTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only trailing whitespace is removed, so typing "Check seal  " stores "Check seal".
            // Leading spaces and inner line breaks in the multiline box are kept.
            this.jobNote = this.jobNoteTextBox.Text.TrimEnd();
        }

        #endregion

        #region saveButton

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult to a value other than None closes
        /// the form.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // The note is already current from the TextChanged handler, so only the result needs
            // setting.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region cancelButton

        /// <summary>
        /// The typed text stays in jobNote after Cancel, so callers must check DialogResult before
        /// using JobNote.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #endregion

        #region System.IDisposable Implementation

        protected override void Dispose(bool releaseManagedAndUnmangedResources)
        {
            // Calls from another thread are posted with BeginInvoke and return at once, so cleanup
            // runs later on the control's own thread.
            if (this.InvokeRequired)
            {
                // The delegate wraps this same Dispose method, so the posted call re-enters here
                // on the control's thread, where InvokeRequired is false.
                Utilities.Delegates.DisposeDelegate disposeDelegate = new Utilities.Delegates.DisposeDelegate(Dispose);
                this.BeginInvoke(disposeDelegate, new object[] { releaseManagedAndUnmangedResources });
                return;
            }

            // The flag limits CleanupControls and component disposal to the first call, although
            // base.Dispose still runs every time.
            if (!isDisposed)
            {
                CleanupControls();

                // When this is false, as from the finalizer, CleanupControls still runs but the
                // components container is not disposed.
                if (releaseManagedAndUnmangedResources)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }

            // The flag is set outside the check, so it stays true on repeated calls and no second
            // cleanup happens.
            isDisposed = true;
            base.Dispose(releaseManagedAndUnmangedResources);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// The main panel's 462 pixels give 285 to the keyboard row and 58 to the buttons, which
        /// leaves 119 for the note row. The multiline note box is capped at 500 characters.
        /// </summary>
        private void InitializeComponent()
		{
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jobNoteTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jobNoteLabel = new System.Windows.Forms.Label();
            this.jobNoteTextBox = new System.Windows.Forms.TextBox();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.saveButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.keyboard = new DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXKeyboard();
            this.mainTableLayoutPanel.SuspendLayout();
            this.jobNoteTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.jobNoteTableLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.keyboard, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 285F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(664, 462);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // jobNoteTableLayoutPanel
            // 
            this.jobNoteTableLayoutPanel.ColumnCount = 2;
            this.jobNoteTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.jobNoteTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jobNoteTableLayoutPanel.Controls.Add(this.jobNoteLabel, 0, 1);
            this.jobNoteTableLayoutPanel.Controls.Add(this.jobNoteTextBox, 1, 1);
            this.jobNoteTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jobNoteTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jobNoteTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jobNoteTableLayoutPanel.Name = "jobNoteTableLayoutPanel";
            this.jobNoteTableLayoutPanel.RowCount = 3;
            this.jobNoteTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jobNoteTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.jobNoteTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jobNoteTableLayoutPanel.Size = new System.Drawing.Size(664, 119);
            this.jobNoteTableLayoutPanel.TabIndex = 0;
            // 
            // jobNoteLabel
            // 
            this.jobNoteLabel.AutoSize = true;
            this.jobNoteLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jobNoteLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jobNoteLabel.Location = new System.Drawing.Point(5, 27);
            this.jobNoteLabel.Margin = new System.Windows.Forms.Padding(5);
            this.jobNoteLabel.Name = "jobNoteLabel";
            this.jobNoteLabel.Size = new System.Drawing.Size(115, 65);
            this.jobNoteLabel.TabIndex = 0;
            this.jobNoteLabel.Text = "New Job Note :";
            this.jobNoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jobNoteTextBox
            // 
            this.jobNoteTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jobNoteTextBox.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jobNoteTextBox.Location = new System.Drawing.Point(135, 22);
            this.jobNoteTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.jobNoteTextBox.MaxLength = 500;
            this.jobNoteTextBox.Multiline = true;
            this.jobNoteTextBox.Name = "jobNoteTextBox";
            this.jobNoteTextBox.Size = new System.Drawing.Size(519, 75);
            this.jobNoteTextBox.TabIndex = 1;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.buttonTableLayoutPanel.Controls.Add(this.cancelButton, 3, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.saveButton, 1, 1);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(0, 404);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 3;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(664, 58);
            this.buttonTableLayoutPanel.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cancelButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cancelButton.Location = new System.Drawing.Point(553, 5);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
            this.cancelButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 48);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.SystemColors.Control;
            this.saveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.saveButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.saveButton.Location = new System.Drawing.Point(431, 5);
            this.saveButton.Margin = new System.Windows.Forms.Padding(0);
            this.saveButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(100, 48);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = false;
            // 
            // keyboard
            // 
            this.keyboard.CausesValidation = false;
            this.keyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyboard.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.keyboard.IsInExpandedMode = false;
            this.keyboard.Location = new System.Drawing.Point(2, 124);
            this.keyboard.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.keyboard.MinimumSize = new System.Drawing.Size(660, 275);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(660, 275);
            this.keyboard.TabIndex = 1;
            this.keyboard.UseSendKeys = true;
            // 
            // AddJobNoteMessageDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(674, 472);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(680, 500);
            this.Name = "AddJobNoteMessageDialog";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.jobNoteTableLayoutPanel.ResumeLayout(false);
            this.jobNoteTableLayoutPanel.PerformLayout();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region Member Variable declarations

        /// <summary>
        /// Set by the first Dispose call that runs on the control's thread. Calls posted from other
        /// threads do not set it until they run.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Holds the box text without trailing whitespace. It is never null, because it starts as
        /// String.Empty and Text.TrimEnd returns a string.
        /// </summary>
        private string jobNote;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        /// <summary>
        /// The three absolute columns take 210 of the 664 pixels, and the remaining 454 split 95/5
        /// into about 431 and 23. That puts Save at x=431 and Cancel at 431+100+23, which is about
        /// 553.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private CoreUserControls.DRADEREXTextButton saveButton;
        private System.Windows.Forms.Label jobNoteLabel;
        private CoreUserControls.DRADEREXTextButton cancelButton;
        private CoreUserControls.UserInput.DRADEREXKeyboard keyboard;
        /// <summary>
        /// The fixed 75-pixel middle row leaves 44 of the 119 pixels, split 22 above and 22 below.
        /// This centres the label and the text box, which sits at y=22.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel jobNoteTableLayoutPanel;
        private System.Windows.Forms.TextBox jobNoteTextBox;
    
		#endregion
	}

	#endregion
}
