using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features
{
    /// <summary>
    /// This class is the base representation of the ProfileEditor portion of the HO User Interface.
    /// </summary>
    internal partial class ProfileEditorTeardropHem : ProfileEditorFeatureBase
    {
        #region Local Instance Variables

        private Label hemTeardropLabel;
        private DRADEREXFloatingPointEditControl hemTeardropEdit;
        private bool isDisposed = false;
        private float teardropHemOffset;

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ProfileEditorTeardropHem()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Initialize all instance variables
            InitializeInstanceVariables();

            // Called at runtime to initialize the UI
            InitializeUI();

            //// This is UI specific initialization.  Wire it to the OnLoad event of the control.
            this.Load += new EventHandler(ProfileEditorTeardropHem_Load);
        }

        private void InitializeInstanceVariables()
        {
            IsSelected = false;
            teardropHemOffset = -999f;
        }

        /// <summary>
        /// This method is used to initialize the intial state of the UI.
        /// </summary>
        private void InitializeUI()
        {
            SetupComponents();

            // Basic UI Properties
            TabStop = true;
        }

        /// <summary>
        /// This method is used to register the UI Event Handlers.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            // Register the Common Event Handlers
            this.Click += new EventHandler(OnClick);

            // Particular Event Handlers for this class
            mainTableLayoutPanel.Click += new EventHandler(OnClick);

            activityPictureBox.Click += new EventHandler(OnClick);
            hemTeardropLabel.Click += new EventHandler(OnClick);

            hemTeardropEdit.ValueUpdated += new FloatDelegate(hemTeardropEdit_ValueUpdated);
            hemTeardropEdit.LimitsExceeded += new StringStringStringDelegate(hemTeardropEdit_LimitsExceeded);
        }

        /// <summary>
        /// This method is used to do any initialization that requires the UI to be up and running.
        /// </summary>
        private void InitializeOnLoad()
        {
            // Initially we assume it is unselected.
            UpdateSelection(IsSelected);
        }

        /// <summary>
        /// This method is used to translate the text.
        /// </summary>
        private void TranslateUIText()
        {
        }

        #endregion

        #region Destructor / Dispose / Stupification / Cleanup

        /// <summary>
        /// Destructor responsible for removing all items from memory when object goes out of scope
        /// </summary>
        ~ProfileEditorTeardropHem()
        {
            Dispose(false);
        }

        /// <summary>
        /// This method is used to perform the cleanup calls on the Controls.  These should not 
        /// be called in the Dispose because for Event Systems child objects against parent objects
        /// on different threads the results can be catastrophic.  Instead the Parent will cleanup
        /// the children using this method.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            SuspendLayout();

            // Unregister Events
            UnregisterUIEvents();

            // Clean Up Controls
            if (activityPictureBox.Image != null) activityPictureBox.Image.Dispose();
            if (activityPictureBox != null) activityPictureBox.Dispose();
            if (hemTeardropLabel != null) hemTeardropLabel.Dispose();
            if (hemTeardropEdit != null) hemTeardropEdit.Dispose();
        }

        /// <summary>
        /// This method is used to unregister the UI Event Handlers.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            // Unregister the Common Event Handlers
            this.Click -= new EventHandler(OnClick);

            // Particular Event Handlers for this class
            mainTableLayoutPanel.Click -= new EventHandler(OnClick);

            activityPictureBox.Click -= new EventHandler(OnClick);
            hemTeardropLabel.Click -= new EventHandler(OnClick);

            hemTeardropEdit.ValueUpdated -= new FloatDelegate(hemTeardropEdit_ValueUpdated);
            hemTeardropEdit.LimitsExceeded -= new StringStringStringDelegate(hemTeardropEdit_LimitsExceeded);

            if (unselectedTableLayoutPanel != null)
            {
                unselectedTableLayoutPanel.Click -= new EventHandler(OnClick);
            }

            if (selectedTableLayoutPanel != null)
            {
                selectedTableLayoutPanel.Click -= new EventHandler(OnClick);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// This property gets or sets the value of the Teardrop Hem Offset.
        /// </summary>
        public float TeardropHemOffset
        {
            get { return teardropHemOffset; }
            set
            {
                if (value != teardropHemOffset)
                {
                    teardropHemOffset = value;
                    UpdateOffset(teardropHemOffset);
                }
            }
        }

        #endregion

        #region UI Event Handlers

        private void ProfileEditorTeardropHem_Load(object sender, System.EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }


        /// <summary>
        /// OnClick Event Handler fires the feature click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnClick(object sender, EventArgs e)
        {
            // When the user clicks anywhere in the Teardrop Hem profile we will fire the 
            // event that tells the Sequencer to go to the next logical step.
            Fire_FeatureClick();
        }

        /// <summary>
        /// This method is used to update the value.
        /// </summary>
        /// <param name="newValue"></param>
        void hemTeardropEdit_ValueUpdated(float newValue)
        {
            // Simply update the Teardrop Hem Offset Property
            TeardropHemOffset = newValue;

            // Once we have completed the action - we want to let the Sequencer know something has changed.
            Fire_ValueChanged(FeaturePropertyType.TeardropOffset, newValue);
        }

        /// <summary>
        /// This event handler communicates that the limits of the edit control have been exceeded.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lowerLimit"></param>
        /// <param name="upperLimit"></param>
        void hemTeardropEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // This method simply fires the LimitsExceeded event.
            Fire_LimitsExceeded(value, lowerLimit, upperLimit);
        }

        #endregion

        #region Private Methods

        protected override bool ForceControlValidation()
        {
            return hemTeardropEdit.ForceVerify();//<- this method attempts to validate the current text box value.
        }

        protected override void ForceControlSelection()
        {
            hemTeardropEdit.Select();
            hemTeardropEdit.Focus();
        }

        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            if (isAdvance) Fire_Advance();
            else Fire_Retreat();
        }

        /// <summary>
        /// This method is used to update the UI to a Selected or Unselected State.
        /// </summary>
        /// <param name="isSelected"></param>
        protected override void UpdateSelection(bool isSelected)
        {
            // Check for Invoke!
            if (InvokeRequired)
            {
                BoolDelegate method = new BoolDelegate(UpdateSelection);
                Invoke(method, new object[] { isSelected });
            }
            else
            {
                // Remove all Child Controls
                mainTableLayoutPanel.Controls.Clear();

                if (isSelected)
                {
                    SetupSelected();
                    mainTableLayoutPanel.Controls.Add(selectedTableLayoutPanel, 0, 0);
                    hemTeardropEdit.Focus();
                }
                else
                {
                    SetupUnselected();
                    mainTableLayoutPanel.Controls.Add(unselectedTableLayoutPanel, 0, 0);
                    Focus();
                }

                // Update the UI for the Base Class.
                base.UpdateSelection(isSelected);
            }
        }

        /// <summary>
        /// This method is used to Setup the Selected Components.
        /// </summary>
        protected override void SetupComponents()
        {
            if (activityPictureBox == null)
            {
                activityPictureBox = new DRADEREXPictureBox32();
                activityPictureBox.BackColor = Color.Transparent;
                activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Hyperview, ImageFactory.PathfinderButtonImageType.Teardrop_Closed_Hem_Icon);

                activityPictureBox.Dock = DockStyle.Fill;
                activityPictureBox.Margin = new Padding(0);
            }

            // Initialize the Teardrop Hem Description
            if (hemTeardropLabel == null)
            {
                hemTeardropLabel = new Label();
                hemTeardropLabel.Dock = DockStyle.Fill;
                hemTeardropLabel.Margin = new Padding(5);
                hemTeardropLabel.TextAlign = ContentAlignment.MiddleLeft;
                hemTeardropLabel.TabIndex = 0;
            }

            // Initialize the Teardrop Hem Edit Box
            if (hemTeardropEdit == null)
            {
                hemTeardropEdit = new DRADEREXFloatingPointEditControl();
                hemTeardropEdit.Dock = DockStyle.Fill;
                hemTeardropEdit.Margin = new Padding(5);
                hemTeardropEdit.TabStop = true;
                hemTeardropEdit.TabIndex = 1;
            }

            // Clear the Table Layout Panel
            if (unselectedTableLayoutPanel != null)
            {
                unselectedTableLayoutPanel.Controls.Clear();
            }

            if (selectedTableLayoutPanel != null)
            {
                selectedTableLayoutPanel.Controls.Clear();
            }
        }

        /// <summary>
        /// This method is used to build the Unselected sub panel.
        /// </summary>
        protected override void SetupUnselected()
        {
            #region Setup Row Panel

            if (unselectedTableLayoutPanel == null)
            {
                unselectedTableLayoutPanel = new TableLayoutPanel();

                unselectedTableLayoutPanel.Margin = new Padding(0);
                unselectedTableLayoutPanel.Padding = new Padding(0);
                unselectedTableLayoutPanel.TabStop = false;
                unselectedTableLayoutPanel.TabIndex = 0;
                unselectedTableLayoutPanel.Dock = DockStyle.Fill;
                unselectedTableLayoutPanel.Click += new EventHandler(OnClick);

                // Dynamic Row and Column processing
                unselectedTableLayoutPanel.RowStyles.Clear();
                unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
                unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));

                unselectedTableLayoutPanel.ColumnStyles.Clear();
                unselectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32f));
                unselectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }

            SetupComponents();

            // Add Components to the Unselected Table Layout Panel
            unselectedTableLayoutPanel.Controls.Add(activityPictureBox, 0, 1);

            unselectedTableLayoutPanel.Controls.Add(hemTeardropLabel, 1, 0);
            unselectedTableLayoutPanel.SetRowSpan(hemTeardropLabel, 3);

            #endregion
        }

        /// <summary>
        /// This method is used to build the Selected sub panel.
        /// </summary>
        protected override void SetupSelected()
        {
            #region Setup Row Panel

            if (selectedTableLayoutPanel == null)
            {
                selectedTableLayoutPanel = new TableLayoutPanel();

                selectedTableLayoutPanel.Margin = new Padding(0);
                selectedTableLayoutPanel.Padding = new Padding(0);
                selectedTableLayoutPanel.TabStop = false;
                selectedTableLayoutPanel.TabIndex = 0;
                selectedTableLayoutPanel.Dock = DockStyle.Fill;
                selectedTableLayoutPanel.Click += new EventHandler(OnClick);

                // Dynamic Row and Column processing
                selectedTableLayoutPanel.RowStyles.Clear();
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));

                selectedTableLayoutPanel.ColumnStyles.Clear();
                selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32f));
                selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }

            // Setup Subcomponents
            SetupComponents();

            // Add Components to the Selected Table Layout Panel
            selectedTableLayoutPanel.Controls.Add(activityPictureBox, 0, 1);

            selectedTableLayoutPanel.Controls.Add(hemTeardropEdit, 1, 0);
            selectedTableLayoutPanel.SetRowSpan(hemTeardropEdit, 3);

            #endregion
        }

        /// <summary>
        /// This method is used to Update the Offset Value for a Teardrop Hem - it
        /// handles the setting of the Offset value into both the Label on the Unselected
        /// panel and the Edit Control on the Selected Panel.
        /// </summary>
        /// <param name="offset"></param>
        private void UpdateOffset(float offset)
        {
            if (hemTeardropLabel.InvokeRequired || hemTeardropEdit.InvokeRequired)
            {
                FloatDelegate method = new FloatDelegate(UpdateOffset);
                Invoke(method, new object[] { offset });
            }
            else
            {
                // The text displayed in the lavel control should be a formatted
                // string of the offset value.
                hemTeardropLabel.Text = FormatFunctions.ConvertToFormattedString
                    (offset, HemOffsetFormat, true);

                // The Edit control should have its value _directly_ set.  We are
                // essentially initializing the control with its current state.
                hemTeardropEdit.InitData(offset, HemOffsetFormat, false);
            }
        }

        #endregion
    }
}
