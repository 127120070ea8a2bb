using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features
{
    /// <summary> Base class for all profile editor feature controls. </summary> 
    internal class ProfileEditorFeatureBase : DRADEREXUserControlBase
    {
        // constants:
        public static FloatingPointFormat SegmentLengthFormat = new FloatingPointFormat(0.0f, 100f, 7, 3, MeasurementType.Inches, DisplayFormat.Standard);
        public static FloatingPointFormat AngleFormat = new FloatingPointFormat(-180f, 180f, 6, 1, MeasurementType.Degrees, DisplayFormat.Standard);
        public static FloatingPointFormat ClosingHeightFormat = new FloatingPointFormat(0.0f, 10f, 6, 3, MeasurementType.Inches, DisplayFormat.Standard);
        public static FloatingPointFormat HemOffsetFormat = new FloatingPointFormat(0.0f, 10.0f, 6, 3, MeasurementType.Inches, DisplayFormat.Standard);
        public static FloatingPointFormat RadiusFormat = new FloatingPointFormat(0.0f, 100.0f, 7, 3, MeasurementType.Inches, DisplayFormat.Standard);
        public static FloatingPointFormat ArcFormat = new FloatingPointFormat(-359.9f, 359.9f, 6, 1, MeasurementType.Degrees, DisplayFormat.Standard);

        // attributes:
        bool isSelected;
        protected TableLayoutPanel unselectedTableLayoutPanel;
        protected TableLayoutPanel selectedTableLayoutPanel;
        protected DRADEREXPictureBox32 activityPictureBox;
        private System.ComponentModel.IContainer components;

        // properties:
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                if (value != isSelected)
                {
                    isSelected = value;
                    UpdateSelection(isSelected);
                }
            }
        }

        // delegates and events:
        public event ProfileEditorFeatureClickDelegate FeatureClick;
        public event EmptyDelegate Advance;
        public event EmptyDelegate Retreat;
        public new event StringStringStringDelegate LimitsExceeded;
        public event FeaturePropertyValueChangedDelegate ValueChanged;

        /// <summary> Constructor method. </summary>
        public ProfileEditorFeatureBase()
            : base()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();
        }

        /// <summary> Initializes instance variables. </summary>
        private void InitializeInstanceVariables()
        {
            isSelected = false;
        }

        /// <summary> Initializes the user interface. </summary>
        private void InitializeUI()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            TabStop = false;
            BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary> Registers events for the controls. </summary>
        protected override void RegisterUIEvents()
        {
        }

        /// <summary> Initializes the control when the control is loaded. </summary>
        private void InitializeOnLoad()
        {
        }

        /// <summary> Translates the static user interface text. </summary>
        private void TranslateUIText()
        {
        }

        /// <summary> Gives the control "focus". </summary>
        public void SelectControl()
        {
            ForceControlSelection();
        }

        // Control override methods

        /// <summary> Processes keyboard input. </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((msg.Msg == NativeMethods.WM_KEYDOWN) || (msg.Msg == NativeMethods.WM_SYSKEYDOWN))
            {
                if (keyData == (Keys.Shift | Keys.Tab))
                {
                    if (ForceControlValidation())
                    {
                        AdvanceOrRetreat(false);
                    }
                    return true;
                }
                if ((keyData == Keys.Tab) || (keyData == Keys.Return))
                {
                    if (ForceControlValidation())
                    {
                        AdvanceOrRetreat(true);
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // override methods, meant to be implemented in descendent classes.
        /// <summary> Forces the control's value to be validated, and not discarded (like EXIT in PFE). Called from ProcessCmdKey, when a TAB is pressed. Descendent classes should implement as required. </summary>
        protected virtual bool ForceControlValidation()
        {
            return false;
        }

        /// <summary> Advances or retreats to the next/previous control. Descendent classes should implement as required. </summary>
        protected virtual void AdvanceOrRetreat(bool isAdvance)
        {
        }

        /// <summary> Forces the control to receive "focus" </summary>
        protected virtual void ForceControlSelection()
        {
        }

        /// <summary> Sets the controls UI.  </summary>
        protected virtual void UpdateSelection(bool isSelected)
        {
            if (isSelected == true) // set control to selected UI 
            {
                BackColor = SystemColors.ControlDark;

                if (this is ProfileEditorRadius)
                {
                    Height = 120;
                    Width = 300;
                }
                else
                {
                    Height = 40;
                }
                ForceControlSelection();
            }
            else // set control to unslected UI
            {
                BackColor = SystemColors.Control;
                Height = 40;
                Width = 150;
            }
        }

        /// <summary> Setup the component. </summary>
        protected virtual void SetupComponents()
        {
        }

        /// <summary> Setup panel for unselected. </summary>
        protected virtual void SetupUnselected()
        {
        }

        /// <summary> Setup panel for selected. </summary>
        protected virtual void SetupSelected()
        {
        }

        /// <summary> Fires the FeatureClickEvent. </summary>
        protected void Fire_FeatureClick()
        {
            if (FeatureClick != null)
            {
                FeatureClick(this);
            }
        }

        /// <summary> Fires the Advance event. </summary>
        protected void Fire_Advance()
        {
            if (Advance != null)
            {
                Advance();
            }
        }

        /// <summary> Fires the Retreat event. </summary>
        protected void Fire_Retreat()
        {
            if (Retreat != null)
            {
                Retreat();
            }
        }

        /// <summary> Fires the LimitsExceeded event. </summary>
        protected void Fire_LimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            if (LimitsExceeded != null)
            {
                LimitsExceeded(value, lowerLimit, upperLimit);
            }
        }

        /// <summary> Fires the ValueChanged event. </summary>
        protected void Fire_ValueChanged(FeaturePropertyType propertyType, float newValue)
        {
            if (ValueChanged != null)
            {
                ValueChanged(propertyType, newValue);
            }
        }

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> Basic init method. </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            AutoScaleDimensions = new SizeF(10F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Margin = new Padding(0);
            MinimumSize = new Size(150, 40);
            Padding = new Padding(2);
            Size = new Size(150, 40);
            ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
