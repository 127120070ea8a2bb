/*
 * Shows a profile-naming dialog with a thumbnail of the profile and reports the user's choice
 * through the SaveProfile event: true for Save, false for Cancel. Callers configure it through
 * properties and SetProfileFeatures, and several setters rebuild parts of the layout at once,
 * switching to the UI thread when needed. SetProfileFeatures and ProfileOrientationAngle must come
 * before IsProfileNonGraphical is set, because that setter draws the thumbnail from them at that
 * moment. IsSecondarySave is read only at Load. Save swaps the name group for a "saving" label and
 * captures the thumbnail before raising the event, and TrySaveAgain swaps the name group back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Win32;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs
{
    internal class SaveDialog : DialogBase, ISaveDialog
    {
        #region Event Declarations

        /// <summary>
        /// Raised with true from the Save button and false from the Cancel button, and not raised
        /// at all when nothing is subscribed.
        /// </summary>
        public event BoolDelegate SaveProfile;

        #endregion

        #region Instance Variables

        /// <summary>
        /// Stops the control cleanup from running a second time when Dispose is called again.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Read only by InitializeOnLoad during Load, so setting it after the form has loaded does
        /// not change the button captions.
        /// </summary>
        private bool isSecondarySave;
        private bool saveWithoutChanges;
        private string profileName;
        private bool isProfileNonGraphical;
        /// <summary>
        /// Used only when IsProfileNonGraphical is set to false; changing it later does not redraw
        /// the thumbnail.
        /// </summary>
        private float profileOrientationAngle;

        /// <summary>
        /// Private copy filled by SetProfileFeatures, so later changes to the caller's list do not
        /// reach the thumbnail.
        /// </summary>
        private IList<IProfileFeature> featureList;

        private Image profileThumbnail;

        /// <summary>
        /// Takes the text box's place in profileNameTableLayoutPanel when SaveWithoutChanges is set
        /// to true, so the name is shown but cannot be edited.
        /// </summary>
        private Label profileNameLabel;
        /// <summary>
        /// Swapped into detailGroupBox's cell while a save is in progress, and swapped out again by
        /// TrySaveAgain.
        /// </summary>
        private Label savingLabel;

        private PictureBox nonGraphicalPictureBox;
        private DRADEREXKeyboard keyboard;
        private FinishedProfileDraw profileDrawThumbnail;

        #endregion

        #region Designer Variables

        private IContainer components = null;
        private Button cancelButton;
        private Button saveButton;
        private TableLayoutPanel mainTableLayoutPanel;
        private Panel thumbnailPanel;
        private TableLayoutPanel buttonTableLayoutPanel;
        private GroupBox detailGroupBox;
        private TableLayoutPanel profileNameTableLayoutPanel;
        private TableLayoutPanel thumbnailTableLayoutPanel;
        private TextBox profileNameTextBox;

        #endregion

        #region ctor

        /// <summary>
        /// The designer controls must exist before InitializeUI runs, because it copies this.Font
        /// into the new labels. UI events are wired later, in the Load handler.
        /// </summary>
        public SaveDialog()
        {
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();

            Load += new EventHandler(SaveDialog_Load);
        }

        private void InitializeInstanceVariables()
        {
            featureList = new List<IProfileFeature>();

            profileOrientationAngle = 0.0f;
            isSecondarySave = false;
            saveWithoutChanges = false;
        }

        /// <summary>
        /// Creates controls that the designer does not place. Each one enters a layout only when a
        /// property setter or a button handler adds it.
        /// </summary>
        private void InitializeUI()
        {
            //Form stuff
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            Text = String.Empty;

            //Profile Name Label
            profileNameLabel = new Label();
            profileNameLabel.Margin = new Padding(5);

            profileNameLabel.Dock = DockStyle.Fill;
            profileNameLabel.Font = this.Font;
            profileNameLabel.TextAlign = ContentAlignment.MiddleCenter;

            //Saving Label
            savingLabel = new Label();
            savingLabel.Margin = new Padding(5);

            savingLabel.Dock = DockStyle.Fill;
            savingLabel.Font = this.Font;
            savingLabel.TextAlign = ContentAlignment.MiddleCenter;

            savingLabel.Text = ViewPresenter.Resources.MessageResource.SavingProfile;

            //Non Graphical PictureBox
            nonGraphicalPictureBox = new PictureBox();
            nonGraphicalPictureBox.Margin = new Padding(0);

            nonGraphicalPictureBox.Dock = DockStyle.Fill;
            nonGraphicalPictureBox.Image = ImageFactory.GetImage(ImageFactory.PathfinderOtherImageType.profilecanvas);

            //Keyboard
            keyboard = new DRADEREXKeyboard();
            keyboard.Margin = new Padding(0);

            keyboard.Dock = DockStyle.Fill;
            // The keyboard goes into the dialog only when SaveWithoutChanges is set to false,
            // because the name must then be typed.
            keyboard.UseSendKeys = true;

            //Profile Draw
            profileDrawThumbnail = new FinishedProfileDraw();
            // The thumbnail only displays the profile, so sketching is off and the profile is
            // drawn white on black at scale 1.0.
            profileDrawThumbnail.SketchingEnabled = false;

            profileDrawThumbnail.Margin = new Padding(0);

            profileDrawThumbnail.Dock = DockStyle.Fill;
            profileDrawThumbnail.BackColor = Color.Black;
            profileDrawThumbnail.ProfileColor = Color.White;
            profileDrawThumbnail.ScaleFactor = 1.0f;
        }

        /// <summary>
        /// Called from the Load handler. It must stay in step with UnregisterUIEvents.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            profileNameTextBox.TextChanged += new EventHandler(profileNameTextBox_TextChanged);
            profileNameTextBox.KeyDown += new KeyEventHandler(profileNameTextBox_KeyDown);

            saveButton.Click += new EventHandler(saveButton_Click);
            cancelButton.Click += new EventHandler(cancelButton_Click);
        }

        #endregion

        #region Methods - Private

        /// <summary>
        /// Chooses the button captions for a second save, where unsaved changes are kept or
        /// dropped, or for an ordinary save or cancel.
        /// </summary>
        private void InitializeOnLoad()
        {
            if (isSecondarySave)
            {
                saveButton.Text = ViewPresenter.Resources.FormResource.SaveChanges;
                cancelButton.Text = ViewPresenter.Resources.FormResource.IgnoreChanges;
            }
            else
            {
                saveButton.Text = ViewPresenter.Resources.FormResource.Save;
                cancelButton.Text = ViewPresenter.Resources.FormResource.Cancel;
            }
        }

        #endregion

        #region UI Text

        private void TranslateUIText()
        {
            // Replaces both the designer's "Save Profile" title and the empty title set in
            // InitializeUI with a single space.
            Text = " ";

            detailGroupBox.Text = ViewPresenter.Resources.FormResource.ProfileName;
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Runs only from the finalizer. With disposing false, Dispose skips CleanupControls and
        /// the child controls.
        /// </summary>
        ~SaveDialog()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hides the form and suspends layout before tearing down, so no repaint runs against
        /// controls that are being disposed. This also disposes controls that may never have been
        /// added to a parent.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;
            SuspendLayout();

            UnregisterUIEvents();
            featureList.Clear();

            // The canvas image came from ImageFactory and is disposed together with the picture
            // box.
            if (nonGraphicalPictureBox.Image != null)
            {
                nonGraphicalPictureBox.Image.Dispose();
            }

            keyboard.Dispose();
            profileDrawThumbnail.Dispose();

            savingLabel.Dispose();
            nonGraphicalPictureBox.Dispose();
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal when their
        /// target and method match.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            profileNameTextBox.TextChanged -= new EventHandler(profileNameTextBox_TextChanged);
            profileNameTextBox.KeyDown -= new KeyEventHandler(profileNameTextBox_KeyDown);

            saveButton.Click -= new EventHandler(saveButton_Click);
            cancelButton.Click -= new EventHandler(cancelButton_Click);
        }

        #endregion

        #region Properties

        public bool IsSecondarySave
        {
            set
            {
                isSecondarySave = value;
            }

            get
            {
                return isSecondarySave;
            }
        }

        /// <summary>
        /// Each assignment applies the layout change at once through SetSaveWithoutChanges.
        /// </summary>
        public bool SaveWithoutChanges
        {
            set
            {
                saveWithoutChanges = value;
                SetSaveWithoutChanges(saveWithoutChanges);
            }

            get
            {
                return saveWithoutChanges;
            }
        }

        /// <summary>
        /// Only a changed value reaches the UI, so assigning the current name again neither
        /// refocuses nor reselects the text box.
        /// </summary>
        public string ProfileName
        {
            set
            {
                if (value != profileName)
                {
                    profileName = value;
                    SetProfileName(profileName);
                }
            }

            get
            {
                return profileName;
            }
        }

        /// <summary>
        /// Rebuilds the thumbnail area straight away, using whatever feature list and angle are set
        /// at that moment.
        /// </summary>
        public bool IsProfileNonGraphical
        {
            set
            {
                isProfileNonGraphical = value;
                SetNonGraphicalProfile(isProfileNonGraphical);
            }

            get
            {
                return isProfileNonGraphical;
            }
        }

        public float ProfileOrientationAngle
        {
            set
            {
                profileOrientationAngle = value;
            }

            get
            {
                return profileOrientationAngle;
            }
        }

        /// <summary>
        /// A null assignment is ignored and the previous thumbnail is kept.
        /// </summary>
        public Image ProfileThumbnail
        {
            set
            {
                if (value != null)
                {
                    profileThumbnail = value;
                }
            }

            get
            {
                return profileThumbnail;
            }
        }

        #endregion

        #region Methods - Public

        /// <summary>
        /// Copies the items one by one. Passing null throws at the foreach.
        /// </summary>
        public void SetProfileFeatures(IList<IProfileFeature> features)
        {
            featureList.Clear();

            foreach (IProfileFeature feature in features)
            {
                featureList.Add(feature);
            }
        }

        /// <summary>
        /// Undoes the swap made in saveButton_Click, putting detailGroupBox back in column 1, row
        /// 0, and selecting the name so it can be edited again.
        /// </summary>
        public void TrySaveAgain()
        {
            mainTableLayoutPanel.Controls.Remove(savingLabel);
            mainTableLayoutPanel.Controls.Add(detailGroupBox, 1, 0);

            profileNameTextBox.Focus();
            profileNameTextBox.SelectAll();
        }

        #endregion

        #region Event Handlers

        private void SaveDialog_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();

            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary>
        /// The trimmed name is written to the field directly, not through the ProfileName setter,
        /// so the text box is not reset and refocused.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            profileNameTextBox.Text = profileNameTextBox.Text.Trim();
            profileName = profileNameTextBox.Text;

            mainTableLayoutPanel.Controls.Remove(detailGroupBox);
            mainTableLayoutPanel.Controls.Add(savingLabel, 1, 0);

            // The thumbnail is captured before the event fires, so a SaveProfile handler can
            // already read ProfileThumbnail.
            CaptureImage();

            Fire_SaveProfile(true);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Fire_SaveProfile(false);
        }

        private void profileNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Save is enabled whenever the box contains at least one character.
            saveButton.Enabled = (profileNameTextBox.Text.Length != 0);
        }

        private void profileNameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Return matches. It moves focus to
            // Save but does not click it.
            if (e.KeyData == Keys.Return && saveButton.Enabled)
            {
                saveButton.Focus();
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Checks InvokeRequired on the text box and, from another thread, calls itself
        /// synchronously on the UI thread through Invoke.
        /// </summary>
        private void SetProfileName(string name)
        {
            if (profileNameTextBox.InvokeRequired)
            {
                StringDelegate d = new StringDelegate(SetProfileName);
                this.Invoke(d, new object[] { name });
            }
            else
            {
                // Both the label and the text box get the name, so whichever one
                // SaveWithoutChanges shows is current.
                profileNameLabel.Text = name;

                profileNameTextBox.Text = name;
                profileNameTextBox.Focus();
                profileNameTextBox.SelectAll();
            }
        }

        private void SetNonGraphicalProfile(bool isProfileNonGraphical)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate d = new BoolDelegate(SetNonGraphicalProfile);
                this.Invoke(d, new object[] { isProfileNonGraphical });
            }
            else
            {
                // Clear removes the previous thumbnail control without disposing it, so later
                // calls can swap between the canvas and the drawing.
                thumbnailPanel.Controls.Clear();

                if(isProfileNonGraphical)
                {
                    thumbnailPanel.Controls.Add(nonGraphicalPictureBox);
                }
                else
                {
                    // The start angle must be set before InitializeProfileDraw, which draws from
                    // the feature list.
                    profileDrawThumbnail.StartOrientationAngle = profileOrientationAngle;
                    profileDrawThumbnail.InitializeProfileDraw(featureList);

                    thumbnailPanel.Controls.Add(profileDrawThumbnail);
                }
            }
        }

        /// <summary>
        /// With true, the read-only label replaces the text box in row 1 and Save is enabled and
        /// focused. With false, the form grows and the keyboard fills the auto-sized row 1 of the
        /// main table. The return after Invoke keeps the body from running on the worker thread as
        /// well.
        /// </summary>
        private void SetSaveWithoutChanges(bool noChangesRequired)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate d = new BoolDelegate(SetSaveWithoutChanges);
                this.Invoke(d, new object[] { noChangesRequired });

                return;
            }

            SuspendLayout();

            if (noChangesRequired)
            {
                profileNameTableLayoutPanel.Controls.Remove(profileNameTextBox);

                profileNameTableLayoutPanel.Controls.Add(profileNameLabel, 0, 1);

                saveButton.Enabled = true;
                saveButton.Focus();
            }
            else
            {
                profileNameTextBox.ReadOnly = false;
                // Grows the form by 275 pixels to make room for the keyboard row.
                Height += 275;

                mainTableLayoutPanel.Controls.Add(keyboard, 0, 1);
            }

            ResumeLayout();
        }

        private void Fire_SaveProfile(bool shouldSave)
        {
            if (SaveProfile != null)
            {
                SaveProfile(shouldSave);
            }
        }

        /// <summary>
        /// A non-graphical profile gets a fresh canvas image from ImageFactory. Otherwise the
        /// panel's on-screen pixels are copied into a bitmap of the panel's size with a GDI SRCCOPY
        /// block transfer.
        /// </summary>
        private void CaptureImage()
        {
            if (isProfileNonGraphical)
            {
                profileThumbnail = ImageFactory.GetImage(ImageFactory.PathfinderOtherImageType.profilecanvas);
                return;
            }

            Bitmap bitmap = new Bitmap(thumbnailPanel.Width, thumbnailPanel.Height);
            Graphics destination = Graphics.FromImage(bitmap);
            destination.SmoothingMode = SmoothingMode.AntiAlias;

            Graphics source = thumbnailPanel.CreateGraphics();
            source.SmoothingMode = SmoothingMode.AntiAlias;

            IntPtr srcHdc = source.GetHdc();
            IntPtr dstHdc = destination.GetHdc();

            Gdi32.BitBlt(dstHdc, 0, 0, bitmap.Width, bitmap.Height, srcHdc, 0, 0, Gdi32.SRCCOPY);

            // Both device contexts are released before their Graphics objects are disposed. The
            // bitmap itself is kept as the thumbnail and is not disposed here.
            source.ReleaseHdc();
            destination.ReleaseHdc();

            profileThumbnail = bitmap;

            source.Dispose();
            destination.Dispose();
        }

        #endregion

        #region Dispose
        /// <summary>
        /// When called off the UI thread with disposing true, it posts itself with BeginInvoke and
        /// returns before any cleanup happens. On the UI thread, isDisposed guards the cleanup,
        /// while base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.InvokeRequired)
            {
                DisposeDelegate d = new DisposeDelegate(Dispose);
                this.BeginInvoke(d, new object[] { disposing });
            }
            else
            {
                if (!isDisposed)
                {
                    if (disposing)
                    {
                        CleanupControls();
                    }

                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                }

                isDisposed = true;

                base.Dispose(disposing);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The main table has a fixed 220-pixel thumbnail column and a fill column for the name
        /// group. Row 0 stretches, row 1 auto-sizes and stays empty until the keyboard is added,
        /// and row 2 holds the buttons across both columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.detailGroupBox = new System.Windows.Forms.GroupBox();
            this.profileNameTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.profileNameTextBox = new System.Windows.Forms.TextBox();
            this.thumbnailTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.thumbnailPanel = new System.Windows.Forms.Panel();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.detailGroupBox.SuspendLayout();
            this.profileNameTableLayoutPanel.SuspendLayout();
            this.thumbnailTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelButton.Location = new System.Drawing.Point(528, 0);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(120, 48);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            this.saveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveButton.Location = new System.Drawing.Point(398, 0);
            this.saveButton.Margin = new System.Windows.Forms.Padding(0);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(120, 48);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.detailGroupBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.thumbnailTableLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(674, 294);
            this.mainTableLayoutPanel.TabIndex = 5;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.AutoSize = true;
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.mainTableLayoutPanel.SetColumnSpan(this.buttonTableLayoutPanel, 2);
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.buttonTableLayoutPanel.Controls.Add(this.saveButton, 1, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.cancelButton, 3, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(3, 236);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(668, 48);
            this.buttonTableLayoutPanel.TabIndex = 6;
            // 
            // detailGroupBox
            // 
            this.detailGroupBox.Controls.Add(this.profileNameTableLayoutPanel);
            this.detailGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailGroupBox.Location = new System.Drawing.Point(225, 40);
            this.detailGroupBox.Margin = new System.Windows.Forms.Padding(5, 40, 5, 40);
            this.detailGroupBox.Name = "detailGroupBox";
            this.detailGroupBox.Padding = new System.Windows.Forms.Padding(5);
            this.detailGroupBox.Size = new System.Drawing.Size(444, 146);
            this.detailGroupBox.TabIndex = 2;
            this.detailGroupBox.TabStop = false;
            this.detailGroupBox.Text = "Profile Name";
            // 
            // profileNameTableLayoutPanel
            // 
            this.profileNameTableLayoutPanel.ColumnCount = 1;
            this.profileNameTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.profileNameTableLayoutPanel.Controls.Add(this.profileNameTextBox, 0, 1);
            this.profileNameTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileNameTableLayoutPanel.Location = new System.Drawing.Point(5, 24);
            this.profileNameTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.profileNameTableLayoutPanel.Name = "profileNameTableLayoutPanel";
            this.profileNameTableLayoutPanel.RowCount = 3;
            this.profileNameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.profileNameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.profileNameTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.profileNameTableLayoutPanel.Size = new System.Drawing.Size(434, 117);
            this.profileNameTableLayoutPanel.TabIndex = 13;
            // 
            // profileNameTextBox
            // 
            this.profileNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profileNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileNameTextBox.Location = new System.Drawing.Point(10, 45);
            this.profileNameTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.profileNameTextBox.Name = "profileNameTextBox";
            this.profileNameTextBox.Size = new System.Drawing.Size(414, 26);
            this.profileNameTextBox.TabIndex = 9;
            // 
            // thumbnailTableLayoutPanel
            // 
            this.thumbnailTableLayoutPanel.ColumnCount = 1;
            this.thumbnailTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.thumbnailTableLayoutPanel.Controls.Add(this.thumbnailPanel, 0, 1);
            this.thumbnailTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumbnailTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.thumbnailTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.thumbnailTableLayoutPanel.Name = "thumbnailTableLayoutPanel";
            this.thumbnailTableLayoutPanel.RowCount = 3;
            this.thumbnailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.thumbnailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.thumbnailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.thumbnailTableLayoutPanel.Size = new System.Drawing.Size(220, 226);
            this.thumbnailTableLayoutPanel.TabIndex = 7;
            // 
            // thumbnailPanel
            // 
            this.thumbnailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumbnailPanel.Location = new System.Drawing.Point(10, 13);
            this.thumbnailPanel.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.thumbnailPanel.Name = "thumbnailPanel";
            this.thumbnailPanel.Size = new System.Drawing.Size(200, 200);
            this.thumbnailPanel.TabIndex = 7;
            // 
            // SaveDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(674, 294);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(680, 300);
            this.Name = "SaveDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Save Profile";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.detailGroupBox.ResumeLayout(false);
            this.profileNameTableLayoutPanel.ResumeLayout(false);
            this.profileNameTableLayoutPanel.PerformLayout();
            this.thumbnailTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region ISaveDialog Members

        /// <summary>
        /// Forwards to the modeless Form.Show.
        /// </summary>
        void ISaveDialog.Show()
        {
            Show();
        }

        #endregion

        #region IView Members

        /// <summary>
        /// Forwards to Control.Focus and returns whether focus was taken.
        /// </summary>
        bool IView.Focus()
        {
            return Focus();
        }

        #endregion
    }
}
