namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using DRADEREX.Pathfinder.CoreUserControls;
    using DRADEREX.Pathfinder.CoreUserControls.EditControls;
    using DRADEREX.Pathfinder.CoreUserControls.Images;
    using DRADEREX.Pathfinder.Data;
    using DRADEREX.Pathfinder.Utilities;
    using DRADEREX.Pathfinder.Utilities.Delegates;
    using DRADEREX.Pathfinder.ViewPresenter.Resources;

    using Formatting = DRADEREX.Pathfinder.Utilities.Formatting;

    /// <summary>
    ///   Represents a straight segment within the profile editor.
    /// </summary>
    internal partial class ProfileEditorSegment : ProfileEditorFeatureBase
    {
        #region Private Member Variables

        private Label lengthLabel;
        private DRADEREXFloatingPointEditControl lengthEdit;

        private bool isDisposed;
        private float length;

        #endregion

        #region Constructors and Destructor

        /// <summary>
        ///   Default constructor for this class.
        /// </summary>
        public ProfileEditorSegment()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            Load += ProfileEditorStraightSegment_Load;
        }

        /// <summary>
        ///   Initialize the instance variables of this class.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            IsSelected = false;
            length = -999f;
        }

        /// <summary>
        ///   Initialize the UI for this class.
        /// </summary>
        private void InitializeUI()
        {
            SetupComponents();
            TabStop = true;
        }

        /// <summary>
        ///   Register the events raised by the UI elements.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            Click += OnClick;
            mainTableLayoutPanel.Click += OnClick;
            activityPictureBox.Click += OnClick;
            lengthLabel.Click += OnClick;
            lengthEdit.ValueUpdated += this.lengthEdit_ValueUpdated;
            this.lengthEdit.LimitsExceeded += this.lengthEdit_LimitsExceeded;
        }

        /// <summary>
        ///   Initialize settings for this class that require the UI to be active.
        /// </summary>
        private void InitializeOnLoad()
        {
            UpdateSelection(IsSelected);
        }

        /// <summary>
        ///   Translate the UI text for this class.
        /// </summary>
        private void TranslateUIText()
        {
        }

        /// <summary>
        ///   Destructor for this class.
        /// </summary>
        ~ProfileEditorSegment()
        {
            Dispose(false);
        }

        /// <summary>
        ///   Cleanup the UI controls for this class.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;
            SuspendLayout();

            UnregisterUIEvents();

            if (activityPictureBox.Image != null)
            {
                activityPictureBox.Image.Dispose();
            }

            if (activityPictureBox != null)
            {
                activityPictureBox.Dispose();
            }

            if (lengthLabel != null)
            {
                lengthLabel.Dispose();
            }

            if (lengthEdit != null)
            {
                this.lengthEdit.Dispose();
            }
        }

        /// <summary>
        ///   Unregister the events raised by the UI elements.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            Click -= OnClick;
            mainTableLayoutPanel.Click -= OnClick;
            activityPictureBox.Click -= OnClick;
            lengthLabel.Click -= OnClick;
            this.lengthEdit.ValueUpdated -= this.lengthEdit_ValueUpdated;
            this.lengthEdit.LimitsExceeded -= this.lengthEdit_LimitsExceeded;

            if (unselectedTableLayoutPanel != null)
            {
                unselectedTableLayoutPanel.Click -= OnClick;
            }

            if (selectedTableLayoutPanel != null)
            {
                selectedTableLayoutPanel.Click -= OnClick;
            }
        }

        #endregion

        #region Public Properties and Indexers

        /// <summary>
        ///   Gets or sets the length.
        /// </summary>
        public float Length
        {
            get
            {
                return length;
            }
            set
            {
                if (value != length)
                {
                    length = value;
                    UpdateLength(length);
                }
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        ///   Event handler called when the load has completed.
        /// </summary>
        /// <param name="sender"> The object which raised the event. </param>
        /// <param name="e"> The event parameters. </param>
        private void ProfileEditorStraightSegment_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary>
        ///   Event handler called when the segment is clicked.
        /// </summary>
        /// <param name="sender"> The object which raised the event. </param>
        /// <param name="e"> The event parameters. </param>
        private void OnClick(object sender, EventArgs e)
        {
            Fire_FeatureClick();
        }

        /// <summary>
        ///   Event handler called when the length has been changed.
        /// </summary>
        /// <param name="newValue"> The new value. </param>
        private void lengthEdit_ValueUpdated(float newValue)
        {
            Length = newValue;
            Fire_ValueChanged(FeaturePropertyType.Length, newValue);
        }

        private void lengthEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
        }

        #endregion

        #region Specialized Fire_ Functions

        /// <summary>
        /// Force the active controls to validate their value (in case they haven't lost focus yet).
        /// </summary>
        /// <returns>Flag indicating whether validation passed or not.</returns>
        protected override bool ForceControlValidation()
        {
            return this.lengthEdit.ForceVerify();
        }

        #region Event Raisers

        /// <summary>
        /// Advance or retreat the active feature or it's sub feature.
        /// </summary>
        /// <param name="isAdvance">Flag indicating forwards (advance) or backwards (retreat).</param>
        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            if (isAdvance)
            {
                Fire_Advance();
            }
            else
            {
                Fire_Retreat();
            }
        }

        #endregion

        #endregion

        #region Setup Functions

        /// <summary>
        /// Force the active control to be selected.
        /// </summary>
        protected override void ForceControlSelection()
        {
            this.lengthEdit.Select();
            this.lengthEdit.Focus();
        }

        /// <summary>
        ///   Update the selection of this class.
        /// </summary>
        /// <param name="isSelected"> Flag indicating whether or not this class is selected. </param>
        protected override void UpdateSelection(Boolean isSelected)
        {
            if (InvokeRequired)
            {
                Invoke(new BoolDelegate(UpdateSelection), isSelected);
            }
            else
            {
                mainTableLayoutPanel.Controls.Clear();
                if (isSelected)
                {
                    SetupSelected();
                    mainTableLayoutPanel.Controls.Add(selectedTableLayoutPanel, 0, 0);

                    lengthEdit.Focus();
                }
                else
                {
                    SetupUnselected();
                    mainTableLayoutPanel.Controls.Add(unselectedTableLayoutPanel, 0, 0);

                    Focus();
                }

                base.UpdateSelection(isSelected);
            }
        }

        /// <summary>
        ///   Setup any components of this class.
        /// </summary>
        protected override void SetupComponents()
        {
            if (activityPictureBox == null)
            {
                activityPictureBox = new DRADEREXPictureBox32
                    {
                        BackColor = Color.Transparent,
                        Image =
                            ImageFactory.GetImage(
                                ImageFactory.ImageCategory.PathfinderButtonImages,
                                ImageFactory.PathfinderButtonImageType.StraightSegment),
                        Dock = DockStyle.Fill,
                        Margin = new Padding(0)
                    };
            }

            if (lengthLabel == null)
            {
                lengthLabel = new Label
                    {
                        Dock = DockStyle.Fill,
                        Margin = new Padding(5),
                        TextAlign = ContentAlignment.MiddleLeft,
                        TabIndex = 0
                    };
            }

            if (lengthEdit == null)
            {
                this.lengthEdit = new DRADEREXFloatingPointEditControl
                    {
                        Dock = DockStyle.Fill,
                        Margin = new Padding(5),
                        TabStop = true,
                        TabIndex = 1
                    };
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

        /// <summary>
        ///   Setup the layout of unselected class.
        /// </summary>
        protected override void SetupUnselected()
        {
            if (unselectedTableLayoutPanel == null)
            {
                unselectedTableLayoutPanel = new TableLayoutPanel
                    {
                        Margin = new Padding(0),
                        Padding = new Padding(0),
                        TabStop = false,
                        TabIndex = 0,
                        Dock = DockStyle.Fill
                    };

                unselectedTableLayoutPanel.Click += OnClick;

                unselectedTableLayoutPanel.RowStyles.Clear();
                unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));
                unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32.0F));
                unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));

                unselectedTableLayoutPanel.ColumnStyles.Clear();
                unselectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32.0F));
                unselectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F));
            }

            SetupComponents();

            unselectedTableLayoutPanel.Controls.Add(activityPictureBox, 0, 1);
            unselectedTableLayoutPanel.Controls.Add(lengthLabel, 1, 0);
            unselectedTableLayoutPanel.SetRowSpan(lengthLabel, 3);
        }

        /// <summary>
        ///   Setup the layout of selected class.
        /// </summary>
        protected override void SetupSelected()
        {
            if (selectedTableLayoutPanel == null)
            {
                selectedTableLayoutPanel = new TableLayoutPanel
                    {
                        Margin = new Padding(0),
                        Padding = new Padding(0),
                        TabStop = false,
                        TabIndex = 0,
                        Dock = DockStyle.Fill
                    };


                selectedTableLayoutPanel.Click += OnClick;

                selectedTableLayoutPanel.RowStyles.Clear();
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32.0F));
                selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));

                selectedTableLayoutPanel.ColumnStyles.Clear();
                selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32.0F));
                selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F));
            }

            SetupComponents();

            selectedTableLayoutPanel.Controls.Add(activityPictureBox, 0, 1);
            selectedTableLayoutPanel.Controls.Add(lengthEdit, 1, 0);
            selectedTableLayoutPanel.SetRowSpan(lengthEdit, 3);
        }

        #endregion
        
        #region Functions

        /// <summary>
        ///   Update the length.
        /// </summary>
        /// <param name="length"> The length. </param>
        private void UpdateLength(float length)
        {
            if (lengthLabel.InvokeRequired || lengthEdit.InvokeRequired)
            {
                Invoke(new FloatDelegate(UpdateLength), length);
            }
            else
            {
                lengthLabel.Text = Formatting.FormatFunctions.ConvertToFormattedString(
                    length, SegmentLengthFormat, true);

                this.lengthEdit.InitData(length, SegmentLengthFormat, false);
            }
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        ///   Dispose of the object.
        /// </summary>
        /// <param name="disposing"> Disposing flag. </param>
        protected override void Dispose(Boolean disposing)
        {
            if (!isDisposed)
            {
                GC.SuppressFinalize(this);

                if (disposing)
                {
                    CleanupControls();
                }

                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion
    }
}
