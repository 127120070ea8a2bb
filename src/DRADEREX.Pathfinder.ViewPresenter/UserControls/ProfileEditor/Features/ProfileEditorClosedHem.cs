using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features
{
    /// <summary>
    /// This class is the base representation of the ProfileEditor portion of the HO User Interface.
    /// </summary>
    internal partial class ProfileEditorClosedHem : ProfileEditorFeatureBase
    {
        #region Local Instance Variables

        private bool isDisposed = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ProfileEditorClosedHem()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Initialize all instance variables
            InitializeInstanceVariables();

            // Called at runtime to initialize the UI
            InitializeUI();

            //// This is UI specific initialization.  Wire it to the OnLoad event of the control.
            this.Load += new EventHandler(ProfileEditorClosedHem_Load);
        }

        private void InitializeInstanceVariables()
        {
            // In this case (the Closed Hem) - we do not need any presentation data to be filled on Load

            IsSelected = false;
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
        ~ProfileEditorClosedHem()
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

        #endregion

        #region UI Event Handlers
        
        private void ProfileEditorClosedHem_Load(object sender, System.EventArgs e)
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
            // When the user clicks anywhere in the Closed Hem profile we will fire the 
            // event that tells the Sequencer to go to the next logical step.
            Fire_FeatureClick();
        }

        #endregion

        #region Private Methods

        protected override bool ForceControlValidation()
        {
            // Indicate that there is nothing to force - so return true;
            return (true);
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

                // It will always be the selected because it has no Unselected State.
                SetupSelected();

                // Update the Bounds
                if (isSelected) // set to hover
                {
                    selectedTableLayoutPanel.RowStyles[0].Height = 4f;
                    selectedTableLayoutPanel.RowStyles[2].Height = 4f;
                }
                else
                {
                    selectedTableLayoutPanel.RowStyles[0].Height = 4f;
                    selectedTableLayoutPanel.RowStyles[2].Height = 4f;
                }

                mainTableLayoutPanel.Controls.Add(selectedTableLayoutPanel, 0, 0);
                Focus();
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
                activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.Hyperview,
                    ImageFactory.PathfinderButtonImageType.Closed_Hem_Icon);
                activityPictureBox.Dock = DockStyle.Fill;
                activityPictureBox.Margin = new Padding(0);
            }

            // Clear the Table Layout Panel
            if (selectedTableLayoutPanel != null)
            {
                selectedTableLayoutPanel.Controls.Clear();
            }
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
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 4f));
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 4f));

                selectedTableLayoutPanel.ColumnStyles.Clear();
                selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32f));
                selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }

            // Setup Subcomponents
            SetupComponents();

            // Add Components to the Selected Table Layout Panel
            selectedTableLayoutPanel.Controls.Add(activityPictureBox, 0, 1);

            #endregion
        }

        #endregion
    }
}
