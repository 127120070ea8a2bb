/*
 * A modal dialog that asks for a new profile name and a copy mode: graphical by default, or one of
 * two optional toggles, non-graphical or to/from shared. The constructor builds the controls,
 * resets the fields and loads the checkmark image. The Load handler then hooks the control events,
 * shows or hides each toggle row from the flags the caller set, and fills in localized text. Those
 * flags only shape the screen if they are set before the form loads. On Copy the name is checked
 * by CurrentProfileManager; if it passes, ProfileCopyType holds the chosen mode and DialogResult
 * becomes OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Business;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;



namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
	internal class ProfileCopyMessageDialog : MessageDialogBase
	{
		/// <summary>
		/// Current toggle states; at most one is true at a time, because turning either one on
		/// clears the other.
		/// </summary>
		private bool isCopyNonGraphical;
		private bool isCopyToFromShared;
		/// <summary>
		/// One image shared by both picture boxes as the tick mark; disposed in CleanupControls.
		/// </summary>
		private Image checkmark;
		/// <summary>
		/// Stops CleanupControls from running on a second Dispose call.
		/// </summary>
		private bool isDisposed;
		private string profileName;
		/// <summary>
		/// Result read by the caller; rewritten only when a copy click passes the name check,
		/// otherwise it keeps the Graphical default or whatever the caller set.
		/// </summary>
		private DRADEREX.Pathfinder.Data.Enums.ProfileCopyType profileCopyType;
		private int profileID;
		private bool isSharedProfile;
		private bool canCopyToFromShared;
		private bool mustCopyLocal;
		private bool canCopyNonGraphical;

		public ProfileCopyMessageDialog()
		{
			InitializeComponent();
			InitializeInstanceVariables();
			InitializeUI();

            this.Load += new EventHandler(CopyMessageDialog_Load);
		}

		private void InitializeInstanceVariables()
		{
			this.isCopyNonGraphical = false;
			this.isCopyToFromShared = false;
			this.profileName = string.Empty;
			// -1 until the caller supplies the ID of the profile being copied.
			this.profileID = -1;
			this.profileCopyType = DRADEREX.Pathfinder.Data.Enums.ProfileCopyType.Graphical;
			this.isSharedProfile = false;
			this.canCopyNonGraphical = false;
			this.canCopyToFromShared = false;
			this.mustCopyLocal = false;
		}

		private void InitializeUI()
		{
			this.checkmark = ImageFactory.GetImage(ImageFactory.ImageCategory.Button64x64,
								ImageFactory.GeneralButtonImageType.CheckMark);
		}

		/// <summary>
		/// Runs from the Load handler, so the TextChanged hook is in place before InitializeOnLoad
		/// writes the starting name.
		/// </summary>
		protected override void RegisterUIEvents()
		{
            this.profileNameTextBox.TextChanged += new EventHandler(this.profileNameTextBox_TextChanged);
			this.copySharedLabel.Click += new EventHandler(this.OnCopyShared);
			this.copySharedPictureBox.Click += new EventHandler(this.OnCopyShared);
			this.copyNonGraphicalLabel.Click += new EventHandler(this.OnCopyNonGraphical);
			this.copyNonGraphicalPictureBox.Click += new EventHandler(this.OnCopyNonGraphical);
			this.copyButton.Click +=new EventHandler(copyButton_Click);
			this.cancelButton.Click += new EventHandler(cancelButton_Click);
		}

		private void InitializeOnLoad()
		{
			this.copyNonGraphicalLabel.Visible = this.canCopyNonGraphical;
			this.copyNonGraphicalPictureBox.Visible = this.canCopyNonGraphical;
			this.copyNonGraphicalLabel.Text = FormResource.CopyNonGraphical;
			this.copySharedLabel.Visible = this.canCopyToFromShared;
			this.copySharedPictureBox.Visible = this.canCopyToFromShared;
			this.copySharedLabel.Text = isSharedProfile ?
				FormResource.CopyLocal : FormResource.CopyShared;
			// For a shared profile, the toggle is forced on and its click handlers are removed so
			// the user cannot turn it off. Forcing it on also disables the non-graphical row. For
			// a local profile, the toggle row is hidden instead. Removing with a new delegate
			// works because delegates compare equal by target and method.
			if (this.mustCopyLocal)
			{
				if(isSharedProfile)
				{
					this.OnCopyShared(this, EventArgs.Empty);
					this.copySharedLabel.Click -= new EventHandler(this.OnCopyShared);
					this.copySharedPictureBox.Click -= new EventHandler(this.OnCopyShared);
				}
				else
				{
					this.copySharedLabel.Visible		= false;
					this.copySharedPictureBox.Visible	= false;
				}
			}
			// Fires TextChanged, so a starting name such as "Day  " is stored back as "Day".
			// SelectAll lets the first keystroke replace it.
			this.profileNameTextBox.Text = this.profileName;
			this.profileNameTextBox.SelectAll();
			this.profileNameTextBox.Focus();
		}

		private void TranslateUIText()
		{
			// The title is a single space rather than empty text.
			this.Text = " ";
			this.profileNameLabel.Text = string.Format(FormResource.GenericOneValuePrompt,
				FormResource.NewProfileName);
			this.copyButton.Text = FormResource.Copy;
			this.cancelButton.Text = FormResource.Cancel;
		}

		~ProfileCopyMessageDialog()
		{
			Dispose(false);
		}

		protected override void CleanupControls()
		{
			base.CleanupControls();
			// Picture images are cleared before the shared checkmark is disposed, so neither box
			// keeps a reference to a disposed image.
			this.Visible = false;
            this.UnregisterUIEvents();
			this.copyNonGraphicalPictureBox.Image = null;
			this.copySharedPictureBox.Image = null;
			if (this.checkmark != null)
				this.checkmark.Dispose();
		}

		protected override void UnregisterUIEvents()
		{
			this.profileNameTextBox.TextChanged -= new EventHandler(this.profileNameTextBox_TextChanged);
			this.copySharedLabel.Click -= new EventHandler(this.OnCopyShared);
			this.copySharedPictureBox.Click -= new EventHandler(this.OnCopyShared);
			this.copyNonGraphicalLabel.Click -= new EventHandler(this.OnCopyNonGraphical);
			this.copyNonGraphicalPictureBox.Click -= new EventHandler(this.OnCopyNonGraphical);
			this.copyButton.Click -= new EventHandler(copyButton_Click);
			this.cancelButton.Click -= new EventHandler(cancelButton_Click);
		}

		#region Properties

		public string ProfileName
		{
			get { return this.profileName; }
			set { this.profileName = value; }
		}

		public int ProfileID
		{
			get { return this.profileID; }
			set { this.profileID = value; }
		}

		public DRADEREX.Pathfinder.Data.Enums.ProfileCopyType ProfileCopyType
		{
			get { return this.profileCopyType; }
			set { this.profileCopyType = value; }
		}

		public bool IsSharedProfile
		{
			get { return this.isSharedProfile; }
			set { this.isSharedProfile = value; }
		}

		public bool CanCopyToFromShared
		{
			get { return this.canCopyToFromShared; }
			set { this.canCopyToFromShared = value; }
		}

		public bool MustCopyLocal
		{
			get { return this.mustCopyLocal; }
			set { this.mustCopyLocal = value; }
		}

		public bool CanCopyNonGraphical
		{
			get { return this.canCopyNonGraphical; }
			set { this.canCopyNonGraphical = value; }
		}

		#endregion

		#region Event Handlers

		private void CopyMessageDialog_Load(object sender, EventArgs e)
		{
			this.RegisterUIEvents();
			this.InitializeOnLoad();
			this.TranslateUIText();
		}

		/// <summary>
		/// Only trailing whitespace is dropped; leading spaces stay in the name passed to the
		/// conflict check.
		/// </summary>
		private void profileNameTextBox_TextChanged(object sender, EventArgs e)
		{
            this.profileName = this.profileNameTextBox.Text.TrimEnd();
		}

		/// <summary>
		/// Each click flips the state. Turning it on unticks the shared toggle and disables its
		/// row; turning it off enables that row again.
		/// </summary>
		private void OnCopyNonGraphical(object sender, EventArgs e)
		{
			this.isCopyNonGraphical = !this.isCopyNonGraphical;
			if (this.isCopyNonGraphical)
			{
				this.copySharedPictureBox.Image = null;
				this.isCopyToFromShared = false;
			}
			this.copySharedPictureBox.Enabled = !this.isCopyNonGraphical;
			this.copySharedLabel.Enabled = !this.isCopyNonGraphical;

			this.copyNonGraphicalPictureBox.Image =
				this.isCopyNonGraphical ? this.checkmark : null;
		}

		/// <summary>
		/// Mirror of OnCopyNonGraphical, with the two toggles swapped.
		/// </summary>
		private void OnCopyShared(object sender, EventArgs e)
		{
			this.isCopyToFromShared = !this.isCopyToFromShared;
			if (this.isCopyToFromShared)
			{
				this.copyNonGraphicalPictureBox.Image = null;
				this.isCopyNonGraphical = false;
			}
			this.copyNonGraphicalPictureBox.Enabled = !this.isCopyToFromShared;
			this.copyNonGraphicalLabel.Enabled = !this.isCopyToFromShared;

			this.copySharedPictureBox.Image =
				this.isCopyToFromShared ? this.checkmark : null;
		}

		private void copyButton_Click(object sender, EventArgs e)
		{
            string invalidMessage = String.Empty;

			// True when exactly one of the two flags is set: a shared profile without the toggle
			// gives true, and a shared profile with the toggle gives false.
			bool enforceUniqueness =
				(this.isSharedProfile && !this.isCopyToFromShared) ||
				(!this.isSharedProfile && this.isCopyToFromShared);

			if (CurrentProfileManager.Instance.CheckCopyProfileNameConflict(this.profileName,
				this.profileID, enforceUniqueness, out invalidMessage))
			{
				// Precedence: non-graphical wins, then the shared toggle, which maps a shared
				// profile to CopyShared and a local one to CopyLocal; with neither ticked the type
				// is Graphical.
				if (this.isCopyNonGraphical)
				{
                    this.profileCopyType = DRADEREX.Pathfinder.Data.Enums.ProfileCopyType.NonGraphical;
				}
				else if (this.isCopyToFromShared)
				{
					if (this.isSharedProfile)
					{
                        this.profileCopyType = DRADEREX.Pathfinder.Data.Enums.ProfileCopyType.CopyShared;
					}
					else
					{
                        this.profileCopyType = DRADEREX.Pathfinder.Data.Enums.ProfileCopyType.CopyLocal;
					}
				}
				else
				{
                    this.profileCopyType = DRADEREX.Pathfinder.Data.Enums.ProfileCopyType.Graphical;
				}
				// Setting DialogResult closes a form shown with ShowDialog.
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// On a failed check the dialog stays open, and the name is refocused and
				// reselected for another try.
				MessageDialogPresenter.ShowOKMessageDialog(invalidMessage);
				this.profileNameTextBox.Focus();
				this.profileNameTextBox.SelectAll();
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// A call from another thread is posted to the UI thread with BeginInvoke and returns
			// at once; the posted call then does the real work.
			if (this.InvokeRequired)
			{
				DisposeDelegate FDisposeDelegate = new DisposeDelegate(Dispose);
				this.BeginInvoke(FDisposeDelegate, new object[] { disposing });
				return;
			}
			else if(!this.isDisposed)
			{
				this.CleanupControls();
				if (disposing && (components != null))
				{
					components.Dispose();
				}
			}
			// Set on every pass that reaches here, and base.Dispose runs each time; only the
			// cleanup block is guarded.
			this.isDisposed = true;
			base.Dispose(disposing);
		}


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton copyButton;
        private System.Windows.Forms.Label profileNameLabel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton cancelButton;
        private DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXKeyboard keyboard;
        private System.Windows.Forms.TableLayoutPanel topTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel nameTableLayoutPanel;
        private System.Windows.Forms.TextBox profileNameTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label copyNonGraphicalLabel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32 copyNonGraphicalPictureBox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32 copySharedPictureBox;
        private System.Windows.Forms.Label copySharedLabel;

		/// <summary>
		/// Lays out three rows: the name entry and the two toggle rows on top, an on-screen
		/// keyboard in a fixed 285-pixel row, and the Copy and Cancel buttons in a fixed 58-pixel
		/// row. The name box is capped at 25 characters.
		/// </summary>
		private void InitializeComponent()
		{
            this.profileNameLabel = new System.Windows.Forms.Label();
            this.nameTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.profileNameTextBox = new System.Windows.Forms.TextBox();
            this.copyNonGraphicalLabel = new System.Windows.Forms.Label();
            this.copyNonGraphicalPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
            this.copySharedPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
            this.copySharedLabel = new System.Windows.Forms.Label();
            this.keyboard = new DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXKeyboard();
            mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.copyButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            topTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            mainTableLayoutPanel.SuspendLayout();
            buttonTableLayoutPanel.SuspendLayout();
            topTableLayoutPanel.SuspendLayout();
            this.nameTableLayoutPanel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyNonGraphicalPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copySharedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.AutoSize = true;
            mainTableLayoutPanel.ColumnCount = 1;
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mainTableLayoutPanel.Controls.Add(buttonTableLayoutPanel, 0, 2);
            mainTableLayoutPanel.Controls.Add(this.keyboard, 0, 1);
            mainTableLayoutPanel.Controls.Add(topTableLayoutPanel, 0, 0);
            mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainTableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 3;
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 285F));
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            mainTableLayoutPanel.Size = new System.Drawing.Size(664, 462);
            mainTableLayoutPanel.TabIndex = 0;
            // 
            // buttonTableLayoutPanel
            // 
            buttonTableLayoutPanel.ColumnCount = 5;
            buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            buttonTableLayoutPanel.Controls.Add(this.cancelButton, 3, 1);
            buttonTableLayoutPanel.Controls.Add(this.copyButton, 1, 1);
            buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonTableLayoutPanel.Location = new System.Drawing.Point(0, 404);
            buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            buttonTableLayoutPanel.RowCount = 3;
            buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            buttonTableLayoutPanel.Size = new System.Drawing.Size(664, 58);
            buttonTableLayoutPanel.TabIndex = 0;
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
            // copyButton
            // 
            this.copyButton.BackColor = System.Drawing.SystemColors.Control;
            this.copyButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copyButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.copyButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.copyButton.Location = new System.Drawing.Point(431, 5);
            this.copyButton.Margin = new System.Windows.Forms.Padding(0);
            this.copyButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(100, 48);
            this.copyButton.TabIndex = 1;
            this.copyButton.Text = "Copy";
            this.copyButton.UseVisualStyleBackColor = false;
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
            // topTableLayoutPanel
            // 
            topTableLayoutPanel.ColumnCount = 1;
            topTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            topTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            topTableLayoutPanel.Controls.Add(this.nameTableLayoutPanel, 0, 0);
            topTableLayoutPanel.Controls.Add(tableLayoutPanel1, 0, 1);
            topTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            topTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            topTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            topTableLayoutPanel.Name = "topTableLayoutPanel";
            topTableLayoutPanel.RowCount = 2;
            topTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            topTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            topTableLayoutPanel.Size = new System.Drawing.Size(664, 119);
            topTableLayoutPanel.TabIndex = 2;
            // 
            // nameTableLayoutPanel
            // 
            this.nameTableLayoutPanel.ColumnCount = 2;
            this.nameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.nameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.nameTableLayoutPanel.Controls.Add(this.profileNameLabel, 0, 1);
            this.nameTableLayoutPanel.Controls.Add(this.profileNameTextBox, 1, 1);
            this.nameTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.nameTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.nameTableLayoutPanel.Name = "nameTableLayoutPanel";
            this.nameTableLayoutPanel.RowCount = 3;
            this.nameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.nameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.nameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.nameTableLayoutPanel.Size = new System.Drawing.Size(664, 59);
            this.nameTableLayoutPanel.TabIndex = 0;
            // 
            // profileNameLabel
            // 
            this.profileNameLabel.AutoSize = true;
            this.profileNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileNameLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.profileNameLabel.Location = new System.Drawing.Point(5, 20);
            this.profileNameLabel.Margin = new System.Windows.Forms.Padding(5);
            this.profileNameLabel.Name = "profileNameLabel";
            this.profileNameLabel.Size = new System.Drawing.Size(142, 18);
            this.profileNameLabel.TabIndex = 0;
            this.profileNameLabel.Text = "New Profile Name :";
            this.profileNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // profileNameTextBox
            // 
            this.profileNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileNameTextBox.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.profileNameTextBox.Location = new System.Drawing.Point(162, 15);
            this.profileNameTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.profileNameTextBox.MaxLength = 25;
            this.profileNameTextBox.Name = "profileNameTextBox";
            this.profileNameTextBox.Size = new System.Drawing.Size(492, 25);
            this.profileNameTextBox.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 7;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel1.Controls.Add(this.copyNonGraphicalLabel, 5, 1);
            tableLayoutPanel1.Controls.Add(this.copyNonGraphicalPictureBox, 4, 1);
            tableLayoutPanel1.Controls.Add(this.copySharedPictureBox, 1, 1);
            tableLayoutPanel1.Controls.Add(this.copySharedLabel, 2, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 59);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(664, 60);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // copyNonGraphicalLabel
            // 
            this.copyNonGraphicalLabel.AutoSize = true;
            this.copyNonGraphicalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copyNonGraphicalLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.copyNonGraphicalLabel.Location = new System.Drawing.Point(406, 14);
            this.copyNonGraphicalLabel.MinimumSize = new System.Drawing.Size(175, 0);
            this.copyNonGraphicalLabel.Name = "copyNonGraphicalLabel";
            this.copyNonGraphicalLabel.Size = new System.Drawing.Size(175, 32);
            this.copyNonGraphicalLabel.TabIndex = 3;
            this.copyNonGraphicalLabel.Text = "Copy To Non-Graphical";
            this.copyNonGraphicalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // copyNonGraphicalPictureBox
            // 
            this.copyNonGraphicalPictureBox.BackColor = System.Drawing.Color.White;
            this.copyNonGraphicalPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.copyNonGraphicalPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.copyNonGraphicalPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copyNonGraphicalPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.copyNonGraphicalPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.copyNonGraphicalPictureBox.Image = null;
            this.copyNonGraphicalPictureBox.Location = new System.Drawing.Point(371, 14);
            this.copyNonGraphicalPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.copyNonGraphicalPictureBox.MaximumSize = new System.Drawing.Size(32, 32);
            this.copyNonGraphicalPictureBox.MinimumSize = new System.Drawing.Size(32, 32);
            this.copyNonGraphicalPictureBox.Name = "copyNonGraphicalPictureBox";
            this.copyNonGraphicalPictureBox.Size = new System.Drawing.Size(32, 32);
            this.copyNonGraphicalPictureBox.TabIndex = 1;
            this.copyNonGraphicalPictureBox.TabStop = false;
            // 
            // copySharedPictureBox
            // 
            this.copySharedPictureBox.BackColor = System.Drawing.Color.White;
            this.copySharedPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.copySharedPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.copySharedPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copySharedPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.copySharedPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.copySharedPictureBox.Image = null;
            this.copySharedPictureBox.Location = new System.Drawing.Point(79, 14);
            this.copySharedPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.copySharedPictureBox.MaximumSize = new System.Drawing.Size(32, 32);
            this.copySharedPictureBox.MinimumSize = new System.Drawing.Size(32, 32);
            this.copySharedPictureBox.Name = "copySharedPictureBox";
            this.copySharedPictureBox.Size = new System.Drawing.Size(32, 32);
            this.copySharedPictureBox.TabIndex = 0;
            this.copySharedPictureBox.TabStop = false;
            // 
            // copySharedLabel
            // 
            this.copySharedLabel.AutoSize = true;
            this.copySharedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copySharedLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.copySharedLabel.Location = new System.Drawing.Point(114, 14);
            this.copySharedLabel.MinimumSize = new System.Drawing.Size(175, 0);
            this.copySharedLabel.Name = "copySharedLabel";
            this.copySharedLabel.Size = new System.Drawing.Size(175, 32);
            this.copySharedLabel.TabIndex = 2;
            this.copySharedLabel.Text = "Copy To/From Shared";
            this.copySharedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProfileCopyMessageDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(674, 472);
            this.Controls.Add(mainTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(680, 500);
            this.Name = "ProfileCopyMessageDialog";
            mainTableLayoutPanel.ResumeLayout(false);
            buttonTableLayoutPanel.ResumeLayout(false);
            topTableLayoutPanel.ResumeLayout(false);
            this.nameTableLayoutPanel.ResumeLayout(false);
            this.nameTableLayoutPanel.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyNonGraphicalPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copySharedPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
