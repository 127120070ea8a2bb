using System;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features
{
    /// <summary> Control to add a new feature in the profile editor. </summary> 
    internal class ProfileEditorAddNewFeature : ProfileEditorFeatureBase
    {
        // attributes:
        bool isDisposed;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;

        // delegates and events:
        public event EmptyDelegate AddFeature;
        public event AddFeatureDelegate SelectFeature;

        /// <summary> Constructor method. </summary>
        public ProfileEditorAddNewFeature()
            : base()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            Load += new EventHandler(ProfileEditorAddNewFeature_Load);
        }

        /// <summary> Initializes instance variables. </summary>
        private void InitializeInstanceVariables()
        {
            IsSelected = false;
        }

        /// <summary> Initializes the user interface. </summary>
        private void InitializeUI()
        {
            SetupSelected();
            mainTableLayoutPanel.Controls.Add(selectedTableLayoutPanel, 0, 0);
        }

        /// <summary> Registers events for the controls. </summary>
        protected override void RegisterUIEvents()
        {
            Click += new EventHandler(OnClick);
            mainTableLayoutPanel.Click += new EventHandler(OnClick);
            activityPictureBox.Click += new EventHandler(OnClick);

            DoubleClick += new EventHandler(OnDoubleClick);
            mainTableLayoutPanel.DoubleClick += new EventHandler(OnDoubleClick);
            activityPictureBox.DoubleClick += new EventHandler(OnDoubleClick);
        }

        /// <summary> Initializes the control when the control is loaded. </summary>
        private void InitializeOnLoad()
        {
            UpdateSelection(IsSelected);
        }

        /// <summary> Translates the static user interface text. </summary>
        private void TranslateUIText()
        {
        }

        #region IDisposable Members

        /// <summary> Destructor. </summary>
        ~ProfileEditorAddNewFeature()
        {
            Dispose(false);
        }

        /// <summary> Cleans up the control before disposing of it. </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;
            SuspendLayout();
            UnregisterUIEvents();
            if (activityPictureBox.Image != null) { activityPictureBox.Image.Dispose(); }
            activityPictureBox?.Dispose();
        }
        #endregion IDisposable Members

        /// <summary> Unregisters events from controls. </summary>
        protected override void UnregisterUIEvents()
        {
            Click -= new EventHandler(OnClick);
            mainTableLayoutPanel.Click -= new EventHandler(OnClick);
            activityPictureBox.Click -= new EventHandler(OnClick);

            DoubleClick -= new EventHandler(OnDoubleClick);
            mainTableLayoutPanel.DoubleClick -= new EventHandler(OnDoubleClick);
            activityPictureBox.DoubleClick -= new EventHandler(OnDoubleClick);

            if (unselectedTableLayoutPanel != null)
            {
                unselectedTableLayoutPanel.Click -= new EventHandler(OnClick);
            }

            if (selectedTableLayoutPanel != null)
            {
                selectedTableLayoutPanel.Click -= new EventHandler(OnClick);
            }
        }

        /// <summary> Event handler, fires when the control has completed loading. </summary>
        private void ProfileEditorAddNewFeature_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary> Event handler, fires when the mouse is clicked over the control. Selects the control. </summary>
        private void OnClick(object sender, EventArgs e)
        {
            Fire_FeatureClick();
        }

        /// <summary> Event handler, fires when the mouse is double clicked over the control. Fires the AddFeature event. </summary>
        private void OnDoubleClick(object sender, EventArgs e)
        {
            Fire_AddFeature();
        }

        /// <summary> Processes keyboard input. </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((msg.Msg == NativeMethods.WM_KEYDOWN) || (msg.Msg == NativeMethods.WM_SYSKEYDOWN))
            {
                if ((keyData == Keys.D1) || (keyData == Keys.NumPad1)) // segment
                {
                    Fire_SelectFeatureType(AddFeatureType.Segment);
                    return true;
                }
                if ((keyData == Keys.D2) || (keyData == Keys.NumPad2)) // angle
                {
                    Fire_SelectFeatureType(AddFeatureType.Angle);
                    return true;
                }
                if ((keyData == Keys.D3) || (keyData == Keys.NumPad3)) // closed hem
                {
                    Fire_SelectFeatureType(AddFeatureType.ClosedHem);
                    return true;
                }
                if ((keyData == Keys.D4) || (keyData == Keys.NumPad4)) // open hem
                {
                    Fire_SelectFeatureType(AddFeatureType.OpenHem);
                    return true;
                }
                if ((keyData == Keys.D5) || (keyData == Keys.NumPad5)) // teardrop hem
                {
                    Fire_SelectFeatureType(AddFeatureType.TeardropHem);
                    return true;
                }
                if ((keyData == Keys.D6) || (keyData == Keys.NumPad6)) // radius
                {
                    Fire_SelectFeatureType(AddFeatureType.Radius);
                    return true;
                }
                if ((keyData == Keys.D7) || (keyData == Keys.NumPad7)) // mirror
                {
                    Fire_SelectFeatureType(AddFeatureType.Mirror);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // override methods, meant to be implemented in descendent classes.
        /// <summary> Forces the control's value to be validated, and not discarded (like EXIT in PFE). Called from ProcessCmdKey, when a TAB is pressed. Descendent classes should implement as required. </summary>
        protected override bool ForceControlValidation()
        {
            return true;
        }

        /// <summary> Advances or retreats to the next/previous control. Descendent classes should implement as required. </summary>
        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            if (isAdvance == true) // fire advance event
            {
                Fire_AddFeature();
            }
            else // fire retreat event
            {
                Fire_Retreat();
            }
        }

        /// <summary> Sets the controls UI.  </summary>
        protected override void UpdateSelection(bool isSelected)
        {
            if (InvokeRequired)
            {
                Invoke(new BoolDelegate(UpdateSelection), isSelected);
                return;
            }

            SuspendLayout();

            if (isSelected == true) // set control to selected UI 
            {
                Focus();
            }
            else // set control to unslected UI
            {
                Focus();
            }

            base.UpdateSelection(isSelected);

            ResumeLayout();
        }

        /// <summary> Setup the component. </summary>
        protected override void SetupComponents()
        {
            // the pictureBox:
            if (activityPictureBox == null)
            {
                activityPictureBox = new DRADEREXPictureBox32();
                activityPictureBox.BackColor = Color.Transparent;
                activityPictureBox.Image = DRADEREX.Pathfinder.CoreUserControls.Images.ImageFactory.GetImage(DRADEREX.Pathfinder.CoreUserControls.Images.ImageFactory.ImageCategory.ActivityIcons, DRADEREX.Pathfinder.CoreUserControls.Images.ImageFactory.GeneralButtonImageType.Add);
                activityPictureBox.Dock = DockStyle.Fill;
                activityPictureBox.Margin = new Padding(0);
            }
            if (unselectedTableLayoutPanel != null)
            {
                unselectedTableLayoutPanel.Controls.Clear();
            }
            if (selectedTableLayoutPanel != null)
            {
                selectedTableLayoutPanel.Controls.Clear();
            }
        }

        /// <summary> Setup panel for selected. </summary>
        protected override void SetupSelected()
        {
            if (selectedTableLayoutPanel == null)
            {
                selectedTableLayoutPanel = new TableLayoutPanel();

                selectedTableLayoutPanel.Margin = new Padding(0);
                selectedTableLayoutPanel.Padding = new Padding(0);
                selectedTableLayoutPanel.TabStop = false;
                selectedTableLayoutPanel.TabIndex = 0;
                selectedTableLayoutPanel.Dock = DockStyle.Fill;
                selectedTableLayoutPanel.Click += new EventHandler(OnClick);

                // set row styles:
                selectedTableLayoutPanel.RowStyles.Clear();
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));

                // set column styles:
                selectedTableLayoutPanel.ColumnStyles.Clear();
                selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59f));
                selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32f));
                selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59f));
            }

            SetupComponents();
            selectedTableLayoutPanel.Controls.Add(activityPictureBox, 1, 1);
            mainTableLayoutPanel.Controls.Add(selectedTableLayoutPanel, 0, 0);
        }

        /// <summary> Fires the AddFeature event. </summary>
        private void Fire_AddFeature()
        {
            IsSelected = false;
            if (AddFeature != null)
            {
                AddFeature();
            }
        }

        /// <summary> Fires the SelectFeature event. </summary>
        private void Fire_SelectFeatureType(AddFeatureType featureToSelect)
        {
            if (SelectFeature != null)
            {
                SelectFeature(featureToSelect);
            }
        }

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                GC.SuppressFinalize(this);

                if (disposing) { CleanupControls(); }

                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> Basic init method. </summary>
        private void InitializeComponent() { 
            mainTableLayoutPanel = new TableLayoutPanel();
            SuspendLayout();
            mainTableLayoutPanel.ColumnCount = 1;
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            mainTableLayoutPanel.Dock = DockStyle.Fill;
            mainTableLayoutPanel.Location = new Point(2, 2);
            mainTableLayoutPanel.Margin = new Padding(0);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 1;
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            mainTableLayoutPanel.Size = new Size(144, 34);
            mainTableLayoutPanel.TabIndex = 0;
            AutoScaleDimensions = new SizeF(10F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mainTableLayoutPanel);
            Name = "ProfileEditorAddNewSegment";
            ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
