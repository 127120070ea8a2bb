/*
 * Draws one sequence step as a 56-pixel flat button whose icon is chosen from the step's type, its
 * hem manipulation flag and the button's selection mode. A label filling the button shows the
 * segment text, and clicks on either the label or the button raise StepButtonClick with the button
 * itself as sender, so a handler can read SequenceStep back from it. Callers change the look only
 * by assigning ButtonMode; the step is fixed at construction. Dispose moves itself onto the UI
 * thread, hides the button and detaches both click handlers once.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using Common = EvraTra.Common;
using Data = DRADEREX.Pathfinder.Data;
using Business = DRADEREX.Pathfinder.Business;
using Delegates = DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    internal class SequenceStepButton : DRADEREXGenericButton
    {
        #region Delegate Declarations

        /// <summary>
        /// Handlers receive only the sender, which is always this SequenceStepButton; the original
        /// EventArgs and whether the label or the button was clicked are dropped.
        /// </summary>
        public delegate void StepButtonClickedEventHandler(object sender);

        #endregion


        #region Event Declarations

        public event StepButtonClickedEventHandler StepButtonClick;

        #endregion


        #region Attributes

        /// <summary>
        /// Step shown by this button; set once in the constructor and read on every ButtonMode
        /// assignment for its StepType and Manipulation.
        /// </summary>
        private Data.Interfaces.ISequenceStep sequenceStep;
        /// <summary>
        /// Backing field for ButtonMode; keeps the last assigned mode even when no image case
        /// matches the step type.
        /// </summary>
        private SequenceStepButtonMode buttonMode;

        /// <summary>
        /// Docked to fill the button, so it covers the whole face and would take the clicks unless
        /// it forwards them itself.
        /// </summary>
        private Label activityLabel;

        private bool isDisposed;

        #endregion


        #region Control event Declarations

        private System.ComponentModel.IContainer components = null;

        #endregion


        #region Constructors and Destructor

        /// <summary>
        /// step must be non-null, because the ButtonMode assignment below dereferences it
        /// immediately.
        /// </summary>
        public SequenceStepButton(Data.Interfaces.ISequenceStep step, string segmentLabel)
        {
            this.InitializeComponent();

            this.sequenceStep = step;
            // Must follow the sequenceStep assignment, since the setter reads the step's type to
            // pick the unselected icon.
            this.ButtonMode = SequenceStepButtonMode.Unselected;

            this.activityLabel = new Label();
            this.activityLabel.AutoSize = false;
            this.activityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // The label text is set only here; nothing in this class changes it later.
            this.activityLabel.Text = segmentLabel;
            this.activityLabel.ForeColor = Color.White;
            this.activityLabel.BackColor = Color.Transparent;
            this.activityLabel.Dock = DockStyle.Fill;
            this.Controls.Add(this.activityLabel);

            // The label and the button share one handler so a click anywhere on the face raises
            // StepButtonClick.
            this.activityLabel.Click += new EventHandler(this.stepButton_Click);
            this.Click += new EventHandler(this.stepButton_Click);
        }

        ///<summary>Destructor</summary>
        ~SequenceStepButton()
        {
            Dispose(false);
        }

        #endregion


        #region Initialization Methods

        protected void CleanupControls()
        {
            this.Visible = false;
            this.UnregisterUIEvents();
        }

        protected void UnregisterUIEvents()
        {
            // Removing with a new EventHandler works because delegates compare equal when target
            // and method match, so these lines undo the constructor's two subscriptions.
            this.activityLabel.Click -= new EventHandler(this.stepButton_Click);
            this.Click -= new EventHandler(this.stepButton_Click);
        }

        #endregion

        #region Public Properties

        public Data.Interfaces.ISequenceStep SequenceStep
        {
            get { return this.sequenceStep; }
        }

        public SequenceStepButtonMode ButtonMode
        {
            get { return this.buttonMode; }
            set
            {
                // The mode is stored before the image is picked; each mode then chooses by
                // StepType, and a step type outside the four handled cases leaves the previous
                // Image in place.
                this.buttonMode = value;

                switch (this.buttonMode)
                {
                    case SequenceStepButtonMode.Unselected:
                        switch (this.sequenceStep.StepType)
                        {
                            case Data.Enums.SequenceStepType.ZBend:
                                this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "ZHemLow_48");
                                break;
                            case Data.Enums.SequenceStepType.Bend:
                                this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "BendLow_48");
                                break;
                            case Data.Enums.SequenceStepType.Hem:
                                // Manipulation is tested as a bit flag: any value with the
                                // Hem_Inside bit set gets the inside icon, and everything else,
                                // including no flags at all, gets the outside icon.
                                if ((sequenceStep.Manipulation & Data.Enums.SequenceStepManipulation.HEMINSIDE) != 0)
                                    this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "HemInsideLow_48");
                                else
                                    this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "HemOutsideLow_48");
                                break;
                            case Data.Enums.SequenceStepType.Radius:
                                this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "RadiusLow_48");
                                break;
                        }
                        break;
                    case SequenceStepButtonMode.SelectedInvalid:
                        switch (this.sequenceStep.StepType)
                        {
                            case Data.Enums.SequenceStepType.ZBend:
                                // The invalid Z-bend image is PlainOnRed_48, whose name does not
                                // follow the ZHemLow pattern used for the unselected and valid
                                // Z-bend images.
                                this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "PlainOnRed_48");
                                break;
                            case Data.Enums.SequenceStepType.Bend:
                                this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "BendLowRedOn_48");
                                break;
                            case Data.Enums.SequenceStepType.Hem:
                                if ((sequenceStep.Manipulation & Data.Enums.SequenceStepManipulation.HEMINSIDE) != 0)
                                    this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "HemInsideLowRedOn_48");
                                else
                                    this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "HemOutsideLowRedOn_48");
                                break;
                            case Data.Enums.SequenceStepType.Radius:
                                this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "RadiusLowRedOn_48");
                                break;
                        }
                        break;
                    case SequenceStepButtonMode.SelectedValid:
                        switch (this.sequenceStep.StepType)
                        {
                            case Data.Enums.SequenceStepType.ZBend:
                                this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "ZHemLowGreenOn_48");
                                break;
                            case Data.Enums.SequenceStepType.Bend:
                                this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "BendLowGreenOn_48");
                                break;
                            case Data.Enums.SequenceStepType.Hem:
                                if ((sequenceStep.Manipulation & Data.Enums.SequenceStepManipulation.HEMINSIDE) != 0)
                                    this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "HemInsideLowGreenOn_48");
                                else
                                    this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "HemOutsideLowGreenOn_48");
                                break;
                            case Data.Enums.SequenceStepType.Radius:
                                this.Image = Common.ImageFactory.GetImage(Common.ImageFactory.ImageLibrary.Pathfinder, Common.ImageFactory.ImageCategory.Misc, "RadiusLowGreenOn_48");
                                break;
                        }
                        break;
                }
            }
        }

        #endregion


        #region Methods

        #region Click Event

        private void stepButton_Click(object sender, EventArgs e)
        {
            // Raises nothing when no handler is attached, so a button without subscribers ignores
            // clicks.
            if (StepButtonClick != null)
                StepButtonClick(this);
        }

        #endregion

        #endregion


        #region Operations

        /// <inherits />
        protected override void Dispose(bool disposing)
        {
            // Off the UI thread the dispose is re-posted with BeginInvoke and this call returns
            // before any cleanup happens.
            if (this.InvokeRequired)
            {
                Utilities.Delegates.DisposeDelegate d = new Utilities.Delegates.DisposeDelegate(this.Dispose);
                this.BeginInvoke(d, new object[] { disposing });
                return;
            }

            // The guard keeps CleanupControls, and with it the handler removal, to a single run;
            // base.Dispose still runs on every call.
            if (!this.isDisposed)
            {
                this.CleanupControls();

                if (disposing)
                {
                    if (components != null) components.Dispose();
                }
            }
            this.isDisposed = true;

            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.None;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.FlatStyle = FlatStyle.Flat;
            this.Margin = new Padding(0);
            this.Size = new System.Drawing.Size(56, 56);

            this.ResumeLayout(false);
        }

        #endregion
    }
}
