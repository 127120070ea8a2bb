/*
 * Lets the operator type a name for a new or renamed category or sub-category, and closes with OK
 * only after the name passes a clash check against the current profile. The caller sets IsEdit,
 * CategoryIndex and Name before showing the dialog. A CategoryIndex of -1 means a top-level
 * category, and any other value selects the parent category of a sub-category. The trimmed
 * text-box contents are kept in name, which the caller reads back after OK. initialName keeps the
 * value first passed in, so an edit left unchanged skips the clash check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs.Message;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
	internal class AddEditCategorySubCategoryMessageDialog : MessageDialogBase
	{
        #region Instance Variables

        /// <summary>
        /// Set after the first pass through Dispose so that CleanupControls and component disposal
        /// are not repeated on a second call.
        /// </summary>
        private bool isDisposed;
        private bool isEdit;
        private int categoryIndex;
        private string initialName;
        private string name;

		#endregion

        #region UI Code

        private IContainer components = null;
        private	TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel buttonTableLayoutPanel;
        private DRADEREXTextButton addUpdateButton;
        private Label categoryTextLabel;
        private DRADEREXTextButton cancelButton;
        private DRADEREXKeyboard keyboard;
        private TableLayoutPanel jobNoteTableLayoutPanel;
        private TextBox categoryTextBox;
		#endregion

        #region Constructor

        public AddEditCategorySubCategoryMessageDialog()
        {
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();
			
			Load += new EventHandler(AddEditCategorySubCategoryMessageDialog_Load);
		}

        private void InitializeInstanceVariables()
        {
            initialName = string.Empty;
            name = string.Empty;
            categoryIndex = -1;
            isEdit = false;
        }

        private void InitializeUI()
        {
        }

        protected override void RegisterUIEvents()
        {
            categoryTextBox.TextChanged += new EventHandler(categoryTextBox_TextChanged);
            categoryTextBox.KeyDown += new KeyEventHandler(categoryTextBox_KeyDown);
            addUpdateButton.Click += new EventHandler(addUpdateButton_Click);
            cancelButton.Click += new EventHandler(cancelButton_Click);
        }

		private void InitializeOnLoad()
		{		
            // When no name was supplied, the box is seeded with the default new-category or
            // new-sub-category text, chosen by CategoryIndex in the same way as the caption.
            if (string.Empty == name)
            {
                categoryTextBox.Text = (-1 == categoryIndex) ? FormResource.NewCategory : FormResource.NewSubCategory;
            }
            else
            {
                categoryTextBox.Text = name;
            }

            // Selecting all the text lets the first key typed replace the default name instead of
            // appending to it.
            categoryTextBox.SelectAll();
            categoryTextBox.Focus();
		}	
		
        private void TranslateUIText()
        {
            Text = " ";
            categoryTextLabel.Text = String.Format(FormResource.GenericOneValuePrompt, (-1 == categoryIndex) ? FormResource.Category : FormResource.SubCategory);
            addUpdateButton.Text = (isEdit == true) ? FormResource.Update : FormResource.Add;
            cancelButton.Text = FormResource.Cancel;
        }

        #endregion
        #region Destructor

        ~AddEditCategorySubCategoryMessageDialog()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;

            UnregisterUIEvents();
        }

        protected override void UnregisterUIEvents()
        {
            categoryTextBox.TextChanged -= new EventHandler(categoryTextBox_TextChanged);
            addUpdateButton.Click -= new EventHandler(addUpdateButton_Click);
            cancelButton.Click -= new EventHandler(cancelButton_Click);
        }

        #endregion
		#region Public Methods

        public bool IsEdit
        {
            set
            {
                isEdit = value;
            }
            get
            {
                return isEdit;
            }
        }

        public int CategoryIndex
        {
            set
            {
                categoryIndex = value;
            }
            get
            {
                return categoryIndex;
            }
        }

        public string Name
        {
            set
            {
                initialName = value;
                name = value;
            }
            get
            {
                return name;
            }
        }

        #endregion
		#region Private Form Event Methods

        private void AddEditCategorySubCategoryMessageDialog_Load(object sender, EventArgs e)
		{     
            // Events are attached before the text box is seeded, so setting its Text fires
            // TextChanged, which copies the seeded text into name and enables the add/update
            // button.
            RegisterUIEvents();

			InitializeOnLoad();

            TranslateUIText();
		}

        private void categoryTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only trailing blanks are dropped: "Mixer  " becomes "Mixer", while a name made only
            // of spaces becomes empty and disables the button.
            name = categoryTextBox.Text.TrimEnd();
            addUpdateButton.Enabled = (name != string.Empty);
        }

        private void categoryTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return acts as the add/update button, but only while the trimmed name is non-empty,
            // which matches the button's enabled state.
            if (e.KeyCode == Keys.Return && name != string.Empty)
            {
                addUpdateButton_Click(this, EventArgs.Empty);
            }
        }

        private void addUpdateButton_Click(object sender, EventArgs e)
        {
            string dupCheckMessage = string.Empty;

            // The clash check runs for every add and for any edit whose name differs from the one
            // passed in; an edit left unchanged goes straight to OK.
            if (isEdit == false || name != initialName)
            {
                // With categoryIndex -1 the name is checked among categories, otherwise among the
                // sub-categories of that category; a false result from either check counts as a
                // clash.
                if (-1 == categoryIndex)
                {
                    if (CurrentProfileManager.Instance.CheckCategoryNameConflict(name) == false)
                    {
                        dupCheckMessage = String.Format(MessageResource.CategoryExists, name);
                    }
                }
                else
                {
                    if (CurrentProfileManager.Instance.CheckSubCategoryNameConflict(categoryIndex, name) == false)
                    {
                        dupCheckMessage = String.Format(MessageResource.SubCategoryExists, name);
                    }
                }
            }

            if (dupCheckMessage != string.Empty)
            {
                // On a clash the dialog stays open, and the text is refocused and selected so the
                // operator can retype it.
                MessageDialogPresenter.ShowOKMessageDialog(dupCheckMessage);
                categoryTextBox.Focus();
                categoryTextBox.SelectAll();
                return;
            }

            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

		#endregion

		#region Protected Methods

		protected override void Dispose(bool disposing)
		{
            if (InvokeRequired == true)
            {
                // Moves the call onto the thread that owns the form and returns; the queued call
                // repeats these checks there.
                BeginInvoke(new DRADEREX.Pathfinder.Utilities.Delegates.DisposeDelegate(Dispose), new object[]{ disposing });
                return;
            }

            // The guard makes cleanup run only once. CleanupControls runs whether disposing is
            // true or false, but the component container is disposed only when disposing is true.
            if (isDisposed == false)
            {
                CleanupControls();

                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }

            isDisposed = true;

			base.Dispose(disposing);
		}

		#endregion

		#region Windows Designer Generated Code

		private void InitializeComponent()
		{
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jobNoteTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.categoryTextLabel = new System.Windows.Forms.Label();
            this.categoryTextBox = new System.Windows.Forms.TextBox();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.addUpdateButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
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
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(664, 437);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // jobNoteTableLayoutPanel
            // 
            this.jobNoteTableLayoutPanel.ColumnCount = 2;
            this.jobNoteTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.jobNoteTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jobNoteTableLayoutPanel.Controls.Add(this.categoryTextLabel, 0, 1);
            this.jobNoteTableLayoutPanel.Controls.Add(this.categoryTextBox, 1, 1);
            this.jobNoteTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jobNoteTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jobNoteTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jobNoteTableLayoutPanel.Name = "jobNoteTableLayoutPanel";
            this.jobNoteTableLayoutPanel.RowCount = 3;
            this.jobNoteTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jobNoteTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.jobNoteTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.jobNoteTableLayoutPanel.Size = new System.Drawing.Size(664, 94);
            this.jobNoteTableLayoutPanel.TabIndex = 0;
            // 
            // categoryTextLabel
            // 
            this.categoryTextLabel.AutoSize = true;
            this.categoryTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryTextLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.categoryTextLabel.Location = new System.Drawing.Point(5, 38);
            this.categoryTextLabel.Margin = new System.Windows.Forms.Padding(5);
            this.categoryTextLabel.Name = "categoryTextLabel";
            this.categoryTextLabel.Size = new System.Drawing.Size(80, 18);
            this.categoryTextLabel.TabIndex = 0;
            this.categoryTextLabel.Text = "Category :";
            this.categoryTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // categoryTextBox
            // 
            this.categoryTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryTextBox.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.categoryTextBox.Location = new System.Drawing.Point(100, 33);
            this.categoryTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.categoryTextBox.MaxLength = 20;
            this.categoryTextBox.Name = "categoryTextBox";
            this.categoryTextBox.Size = new System.Drawing.Size(554, 25);
            this.categoryTextBox.TabIndex = 1;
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
            this.buttonTableLayoutPanel.Controls.Add(this.addUpdateButton, 1, 1);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(0, 379);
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
            // addUpdateButton
            // 
            this.addUpdateButton.BackColor = System.Drawing.SystemColors.Control;
            this.addUpdateButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addUpdateButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.addUpdateButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.addUpdateButton.Location = new System.Drawing.Point(431, 5);
            this.addUpdateButton.Margin = new System.Windows.Forms.Padding(0);
            this.addUpdateButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.addUpdateButton.Name = "addUpdateButton";
            this.addUpdateButton.Size = new System.Drawing.Size(100, 48);
            this.addUpdateButton.TabIndex = 1;
            this.addUpdateButton.Text = "Add";
            this.addUpdateButton.UseVisualStyleBackColor = false;
            // 
            // keyboard
            // 
            this.keyboard.CausesValidation = false;
            this.keyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyboard.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.keyboard.IsInExpandedMode = false;
            this.keyboard.Location = new System.Drawing.Point(2, 99);
            this.keyboard.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.keyboard.MinimumSize = new System.Drawing.Size(660, 275);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(660, 275);
            this.keyboard.TabIndex = 1;
            this.keyboard.UseSendKeys = true;
            // 
            // AddEditCategorySubCategoryMessageDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(674, 447);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(680, 475);
            this.Name = "AddEditCategorySubCategoryMessageDialog";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.jobNoteTableLayoutPanel.ResumeLayout(false);
            this.jobNoteTableLayoutPanel.PerformLayout();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
