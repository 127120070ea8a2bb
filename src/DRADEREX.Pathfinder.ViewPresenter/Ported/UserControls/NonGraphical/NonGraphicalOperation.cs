/*
 * Shows one step of a non-graphical step list as a bordered row, with a drawn step-number badge,
 * an icon chosen by operation type and, for some types, a details panel in the third layout
 * column. Assigning Operation builds the row, and the Load handler then hooks relays for the
 * details panel. Focus, clicks and parameter events from the details panel are turned into
 * ControlSelected, StatusTextChanged, FirstParameterSelected, Advance and Retreat for the owner.
 * IsInAutomaticMode and IsInCurrentBatch change how the row and badge are coloured and whether
 * clicks and parameter events are relayed at all.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DRADEREX.Pathfinder.CoreUserControls;
    using DRADEREX.Pathfinder.Data.Enums;
    using DRADEREX.Pathfinder.Data.Interfaces;
    using DRADEREX.Pathfinder.Utilities.Drawing;
    using DRADEREX.Pathfinder.ViewPresenter.Presenters;
    using DRADEREX.Pathfinder.ViewPresenter.Resources;
    using EvraTra.Common;
    using DRADEREX.Pathfinder.Utilities.Delegates;

    /// <summary>
    /// One row of the step list, showing a single IOperation; it may own a
    /// NonGraphicalOperationContainer that holds the editable parameters.
    /// </summary>
    internal class NonGraphicalOperation : DRADEREXUserControlBase
    {
        #region Events

        /// <summary>
        /// Raised from the Enter handler each time this row gains focus, with this control as
        /// sender.
        /// </summary>
        public event EventHandler ControlSelected;
        public event EmptyDelegate FirstParameterSelected;
        public event StringDelegate StatusTextChanged;
        /// <summary>
        /// Advance and Retreat pass on the details panel's events of the same names without
        /// arguments; they are hooked only in RegisterUIEvents.
        /// </summary>
        public event EmptyDelegate Advance;
        public event EmptyDelegate Retreat;

        #endregion

        #region Fields
        /// <summary>
        /// Null for Flip, Rotate and FlipAndRotate steps, which have no parameters to edit, and for
        /// any type OperationLoaded does not handle; much of the class checks for null before using
        /// it.
        /// </summary>
        private NonGraphicalOperationContainer operationDetails;
        private int stepNumber;
        private IOperation operation;
        private bool isSelected;
        /// <summary>
        /// When true, clicks and parameter events are detached (see ToggleEventSubscriptions) and
        /// the row and badge use the automatic-mode colours.
        /// </summary>
        private bool isInAutomaticMode;
        /// <summary>
        /// Starts true; it only changes the row colour when automatic mode is on and the row is not
        /// selected.
        /// </summary>
        private bool isInCurrentBatch;
        private bool isDisposed;
        /// <summary>
        /// Only the location (Padding.Left, 5) is used when drawing; the badge size comes from
        /// measuring the step number text.
        /// </summary>
        private Rectangle stepNumberRectangle;
        /// <summary>
        /// Bold copy of the control font, created in InitializeUI and disposed in CleanupControls;
        /// the brushes below come from System.Drawing.Brushes and are not disposed here.
        /// </summary>
        private Font stepNumberFont;
        private Brush stepNumberFontBrushNormal;
        private Brush stepNumberBrushNormal;
        private Brush stepNumberBrushBatchStop;
        private Brush stepNumberBrushAutoModeSelected;
        #endregion Fields

        #region Public Static Properties

        /// <summary>
        /// Static fields shared by every instance, so changing one recolours all rows the next time
        /// each one paints.
        /// </summary>
        public static Color UnselectedStepColor = Color.Transparent;
        public static Color NormalSelectedStepColor = Color.Silver;
        public static Color NormalSelectedParameterColor = Color.Yellow;
        public static Color AutoModeNotInBatchStepColor = Color.DimGray;
        public static Color AutoModeSelectedStepColor = Color.RoyalBlue;
        public static Color AutoModeSelectedParameterColor = Color.RoyalBlue;

        #endregion Public Static Properties

        #region Constructor/Destructor
        /// <summary>
        /// Builds the designer controls first, because InitializeUI reads Padding and Font, which
        /// the designer has set by then.
        /// </summary>
        public NonGraphicalOperation()
            : base()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            // Event wiring is left until Load, so that an Operation assigned before then already
            // has its details panel to hook.
            this.Load += new EventHandler(NonGraphicalOperation_Load);
        }

        private void InitializeInstanceVariables()
        {
            operation = null;
            isInCurrentBatch = true;
            stepNumber = 0;
            isSelected = false;
            isInAutomaticMode = false;
        }

        private void InitializeUI()
        {
            // With the designer Padding of (3, 0, 0, 0), the badge starts at (3, 5), inside the
            // 20-pixel first column where dummyPanel sits.
            stepNumberRectangle = new Rectangle(Padding.Left, 5, 20, 28);
            stepNumberFont = new Font(Font, FontStyle.Bold);
            stepNumberFontBrushNormal = Brushes.White;
            stepNumberBrushNormal = Brushes.RoyalBlue;
            stepNumberBrushBatchStop = Brushes.Red;
            stepNumberBrushAutoModeSelected = Brushes.LimeGreen;
        }

        /// <summary>
        /// Hooks only the details panel's Advance, Retreat and LimitsExceeded; click and parameter
        /// events are handled by ToggleEventSubscriptions instead.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            // When this runs from the Load handler, the panel exists only if Operation was
            // assigned before Load and its type creates one.
            if (operationDetails != null)
            {
                this.operationDetails.Advance += new EmptyDelegate(this.OnAdvance);
                this.operationDetails.Retreat += new EmptyDelegate(this.OnRetreat);
                this.operationDetails.LimitsExceeded += new StringStringStringDelegate(this.OnLimitsExceeded);
            }
        }

        private void InitializeOnLoad()
        {
        }

        private void TranslateUIText()
        {
        }

        /// <summary>
        /// The finalizer still runs CleanupControls, because that step in Dispose does not depend
        /// on the disposing flag.
        /// </summary>
        ~NonGraphicalOperation()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hides the row and detaches its handlers before disposing the details panel, so the
        /// disposed panel has no handlers back into this row.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();

            if (operationDetails != null)
                operationDetails.Dispose();

            stepNumberFont.Dispose();
        }

        /// <summary>
        /// Removes the handlers added by RegisterUIEvents and by ToggleEventSubscriptions; removing
        /// a handler that was never added does nothing.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            if (operationDetails != null)
            {
                // A new delegate instance still removes the original handler, because delegates
                // with the same target and method compare equal.
                this.operationDetails.Advance -= new EmptyDelegate(this.OnAdvance);
                this.operationDetails.Retreat -= new EmptyDelegate(this.OnRetreat);
                this.operationDetails.LimitsExceeded -= new StringStringStringDelegate(this.OnLimitsExceeded);
            }

            this.Click -= new EventHandler(OnControlClicked);
            this.activityPictureBox.Click -= new EventHandler(OnControlClicked);
            this.dummyPanel.Click -= new EventHandler(OnControlClicked);
            this.mainTableLayoutPanel.Click -= new EventHandler(OnControlClicked);

            if (operationDetails != null)
            {
                this.operationDetails.ParameterSelected -= new StringDelegate(OnParameterSelected);
                this.operationDetails.FirstParameterSelected -= new EmptyDelegate(OnFirstParameterSelected);
                this.operationDetails.OperationStatusChanged -= new EmptyDelegate(OnOperationStatusChanged);
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// A change is passed on to the details panel, click and parameter relays are attached or
        /// detached to match, and the row repaints; assigning the current value does nothing.
        /// </summary>
        public bool IsInAutomaticMode
        {
            get
            {
                return isInAutomaticMode;
            }
            set
            {
                if (value != isInAutomaticMode)
                {
                    isInAutomaticMode = value;
                    if (operationDetails != null)
                        operationDetails.IsInAutomaticMode = isInAutomaticMode;
                    ToggleEventSubscriptions();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Repaints only when the value changes, since the value only affects the background
        /// colour.
        /// </summary>
        public bool IsInCurrentBatch
        {
            get
            {
                return isInCurrentBatch;
            }
            set
            {
                if (value != isInCurrentBatch)
                {
                    isInCurrentBatch = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Setting the number does not repaint; the new number appears at the next paint.
        /// </summary>
        public int StepNumber
        {
            get
            {
                return stepNumber;
            }
            set
            {
                stepNumber = value;
            }
        }

        /// <summary>
        /// Assigning a different reference runs OperationLoaded, which picks the icon and builds
        /// the details panel; assigning the same reference again does nothing.
        /// </summary>
        public IOperation Operation
        {
            set
            {
                if (value != operation)
                {
                    operation = value;
                    OperationLoaded();
                }
            }

            get
            {
                return operation;
            }
        }
        
        #endregion Public Properties

        /// <summary>
        /// Uses the click path, so focus moves into the details panel when one exists and otherwise
        /// to the row itself, which then raises Enter.
        /// </summary>
        public void SetFocus()
        {
            OnControlClicked(this, new EventArgs());
        }

        private void NonGraphicalOperation_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary>
        /// Shared handler for clicks on the row, icon, spacer panel and layout panel, attached only
        /// outside automatic mode.
        /// </summary>
        private void OnControlClicked(object sender, EventArgs e)
        {
            if (operationDetails != null)
                operationDetails.SetFocus();
            else
                Focus();
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {         
            // Handle when user presses Enter
            if (e.KeyData == Keys.Enter)
            {
                // Moves forward through tab stops among the parent's direct children without
                // wrapping, so pressing Enter on the last row leaves focus where it is.
                Parent.SelectNextControl(this, true, true, false, false);
            }          
        }

        /// <summary>
        /// Marks the row selected, tells the owner, sends the type's status text and repaints to
        /// show the selected colours.
        /// </summary>
        private void UCNonGraphicalOperation_Enter(object sender, EventArgs e)
        {
            isSelected = true;

            if (ControlSelected != null)
                ControlSelected(this, new EventArgs());

            // StatusText is empty for hem, bend and shear steps, so an empty string is sent for
            // them.
            if (StatusTextChanged != null)
            {
                // Set the ready-to-run text in the status bar
                StatusTextChanged(StatusText);
            }

            Invalidate();
        }

        private void UCNonGraphicalOperation_Leave(object sender, EventArgs e)
        {
            isSelected = false;
            Invalidate();
        }

        /// <summary>
        /// Attached to the layout panel's Paint event; it draws the badge and divider there and
        /// picks this control's BackColor from selection, mode and batch.
        /// </summary>
        private void UCNonGraphicalOperation_Paint(object sender, PaintEventArgs e)
        {
            DrawStepNumber(e.Graphics);

            // Do not draw a line if the child operation is empty
            if (operationDetails != null)
            {
                // Divider at x = 70, just right of the 20-pixel spacer and 55-pixel icon columns,
                // drawn only when a details panel fills the next column.
                using (Pen linePen = new Pen(Brushes.Black, 1.5f))
                    e.Graphics.DrawLine(linePen, 70, 3, 70, 56);
            }

            // For example, a selected row in automatic mode is RoyalBlue, an unselected automatic
            // row outside the batch is DimGray, and other unselected rows are Transparent.
            if (isSelected)
            {
                if (isInAutomaticMode)
                    BackColor = AutoModeSelectedStepColor;
                else
                    BackColor = NormalSelectedStepColor;
            }
            else
            {
                if (isInAutomaticMode)
                {
                    if (isInCurrentBatch)
                        BackColor = UnselectedStepColor;
                    else
                        BackColor = AutoModeNotInBatchStepColor;
                }
                else
                    BackColor = UnselectedStepColor;
            }
        }

        /// <summary>
        /// Passes on the details panel's message unchanged; the owner shows it as status text.
        /// </summary>
        private void OnParameterSelected(string message)
        {
            if (StatusTextChanged != null)
            {
                // Set the parameter limits and description text
                StatusTextChanged(message);
            }
        }

        private void OnFirstParameterSelected()
        {
            if (FirstParameterSelected != null)
                FirstParameterSelected();
        }

        private void OnOperationStatusChanged()
        {
            Invalidate();
        }

        private void OnRetreat()
        {
            if (Retreat != null)
                Retreat();
        }

        private void OnAdvance()
        {
            if (Advance != null)
                Advance();
        }

        /// <summary>
        /// Passes the current value, a line break, the minimum and the maximum as format arguments
        /// 0 to 3 of the resource string, then shows the result in a dialog with only an OK button.
        /// </summary>
        private void OnLimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            string message = string.Format(MessageResource.ValueOutOfRange, currentValue, Environment.NewLine, minValue, maxValue);
            MessageDialogPresenter.ShowOKMessageDialog(message);
        }

        /// <summary>
        /// Picks the 48-pixel icon for the operation type; unhandled types leave the previous image
        /// in place.
        /// </summary>
        private void OperationLoaded()
        {
            switch (operation.OperationType)
            {
                case OperationType.CloseHem:
                    {
                        activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Pathfinder,
                                                                                     ImageFactory.ImageCategory.PFStepIcon,
                                                                                     "HemStep_48");
                        // Hem, normal bend, radius bend and shear steps get a parameter panel that
                        // fills layout cell (2, 0); flip and rotate types get only an icon.
                        operationDetails = new NonGraphicalHemOperation();
                        operationDetails.Dock = DockStyle.Fill;
                        mainTableLayoutPanel.Controls.Add(operationDetails, 2, 0);
                    }
                    break;
                case OperationType.Flip:
                    {
                        activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Pathfinder,
                                                                                     ImageFactory.ImageCategory.PFStepIcon,
                                                                                     "FlipStep_48");
                    }
                    break;
                case OperationType.FlipAndRotate:
                    {
                        activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Pathfinder,
                                                                                     ImageFactory.ImageCategory.PFStepIcon,
                                                                                     "FlipRotateStep_48");
                    }
                    break;
                case OperationType.NormalBend:
                    {
                        activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Pathfinder,
                                                                                     ImageFactory.ImageCategory.PFStepIcon,
                                                                                     "BendStep_48");
                        operationDetails = new NonGraphicalNormalBendOperation();
                        operationDetails.Dock = DockStyle.Fill;
                        mainTableLayoutPanel.Controls.Add(operationDetails, 2, 0);
                    }
                    break;
                case OperationType.RadiusBend:
                    {
                        activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Pathfinder,
                                                                                     ImageFactory.ImageCategory.PFStepIcon,
                                                                                     "RadiusStep_48");
                        operationDetails = new NonGraphicalRadiusBendOperation();
                        operationDetails.Dock = DockStyle.Fill;
                        mainTableLayoutPanel.Controls.Add(operationDetails, 2, 0);
                    }
                    break;
                case OperationType.Rotate:
                    {
                        activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Pathfinder,
                                                                                     ImageFactory.ImageCategory.PFStepIcon,
                                                                                     "RotateStep_48");
                    }
                    break;
                case OperationType.Shear:
                    {
                        activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Pathfinder,
                                                                                     ImageFactory.ImageCategory.PFStepIcon,
                                                                                     "ShearStep_48");
                        operationDetails = new NonGraphicalShearOperation();
                        operationDetails.Dock = DockStyle.Fill;
                        mainTableLayoutPanel.Controls.Add(operationDetails, 2, 0);
                    }
                    break;
            }

            // The panel gets the operation only after being created and added to the layout.
            if (operationDetails != null)
                operationDetails.Operation = operation;
            // Attaches the click and parameter relays now that operationDetails is known, unless
            // automatic mode is on.
            ToggleEventSubscriptions();
        }

        /// <summary>
        /// Outside automatic mode, clicks select the row and parameter events are passed on; in
        /// automatic mode the same handlers are removed, so clicks and parameter status no longer
        /// reach the owner.
        /// </summary>
        private void ToggleEventSubscriptions()
        {
            if (!isInAutomaticMode)
            {
                this.Click += new EventHandler(OnControlClicked);
                this.activityPictureBox.Click += new EventHandler(OnControlClicked);
                this.dummyPanel.Click += new EventHandler(OnControlClicked);
                this.mainTableLayoutPanel.Click += new EventHandler(OnControlClicked);

                if (operationDetails != null)
                {
                    this.operationDetails.ParameterSelected += new StringDelegate(OnParameterSelected);
                    this.operationDetails.FirstParameterSelected += new EmptyDelegate(OnFirstParameterSelected);
                    this.operationDetails.OperationStatusChanged += new EmptyDelegate(OnOperationStatusChanged);
                }
            }
            else
            {
                this.Click -= new EventHandler(OnControlClicked);
                this.activityPictureBox.Click -= new EventHandler(OnControlClicked);
                this.dummyPanel.Click -= new EventHandler(OnControlClicked);
                this.mainTableLayoutPanel.Click -= new EventHandler(OnControlClicked);

                if (operationDetails != null)
                {
                    this.operationDetails.ParameterSelected -= new StringDelegate(OnParameterSelected);
                    this.operationDetails.FirstParameterSelected -= new EmptyDelegate(OnFirstParameterSelected);
                    this.operationDetails.OperationStatusChanged -= new EmptyDelegate(OnOperationStatusChanged);
                }  
            }
        }

        /// <summary>
        /// Draws a rounded badge sized to the measured step number text, then the number on top of
        /// it.
        /// </summary>
        private void DrawStepNumber(Graphics graphics)
        {
            ExtendedGraphics extendedGraphics = new ExtendedGraphics(graphics);
            // The rectangle is exactly the size of the measured text, so a two-digit step number
            // gives a wider badge than a one-digit one.
            RectangleF textRectangle = new RectangleF(stepNumberRectangle.Location, graphics.MeasureString(stepNumber.ToString(), stepNumberFont));

            // Fill colour order: LimeGreen when selected in automatic mode, otherwise Red for a
            // batch-stop step, otherwise RoyalBlue.
            Brush backColorBrush = stepNumberBrushNormal;

            if (isSelected && isInAutomaticMode)
                backColorBrush = stepNumberBrushAutoModeSelected;
            else if (operation.IsBatchStop)
                backColorBrush = stepNumberBrushBatchStop;

            // The last argument, 5, is the corner value passed to ExtendedGraphics for the rounded
            // rectangle.
            extendedGraphics.FillRoundRectangle(backColorBrush, textRectangle.X, textRectangle.Y, textRectangle.Width, textRectangle.Height, 5);

            Brush textBrush = stepNumberFontBrushNormal;

            // A selected batch-stop step in automatic mode shows red digits on the green badge, so
            // the batch stop still shows; in every other case the digits are white.
            if (isSelected && isInAutomaticMode && operation.IsBatchStop)
                textBrush = stepNumberBrushBatchStop;

            graphics.DrawString(stepNumber.ToString(), stepNumberFont, textBrush, textRectangle);
        }

        /// <summary>
        /// Returns the current status message for the operation.
        /// </summary>
        private string StatusText
        {
            get
            {
                string statusMessage = string.Empty;
                // Only flip, rotate and flip-and-rotate steps have a status message; every other
                // type returns an empty string.
                switch (operation.OperationType)
                {
                    case OperationType.Flip:
                        {
                            statusMessage = FormResource.OperationFlipStatus;
                        }
                        break;
                    case OperationType.Rotate:
                        {
                            statusMessage = FormResource.OperationRotateStatus;
                        }
                        break;
                    case OperationType.FlipAndRotate:
                        {
                            statusMessage = FormResource.OperationTurnStatus;
                        }
                        break;
                }

                return statusMessage;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting 
        /// unmanaged resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Called from another thread, the call is posted to the UI thread with BeginInvoke and
            // returns at once, before anything is disposed.
            if (this.InvokeRequired)
                this.BeginInvoke(new DisposeDelegate(this.Dispose), new object[] { disposing });
            else
            {
                // isDisposed makes CleanupControls and the designer container disposal run at most
                // once, even if Dispose is called again.
                if (!isDisposed)
                {
                    CleanupControls();

                    if (disposing && components != null)
                    {
                        components.Dispose();
                    }
                }
                // base.Dispose is still called on every pass on the UI thread, not only the first.
                isDisposed = true;
                base.Dispose(disposing);
            }
        }
        #region Windows Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Column layout: 20 pixels for dummyPanel, 55 pixels for the icon, an auto-sized column
        /// for the details panel, then the remaining width.
        /// </summary>
        protected TableLayoutPanel mainTableLayoutPanel;
        protected PictureBox activityPictureBox;
        private Panel dummyPanel;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.activityPictureBox = new System.Windows.Forms.PictureBox();
            this.dummyPanel = new System.Windows.Forms.Panel();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activityPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 4;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.activityPictureBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.dummyPanel, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(1737, 60);
            this.mainTableLayoutPanel.TabIndex = 0;
            this.mainTableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.UCNonGraphicalOperation_Paint);
            // 
            // activityPictureBox
            // 
            this.activityPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.activityPictureBox.Location = new System.Drawing.Point(20, 6);
            this.activityPictureBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.activityPictureBox.Name = "activityPictureBox";
            this.activityPictureBox.Size = new System.Drawing.Size(48, 48);
            this.activityPictureBox.TabIndex = 0;
            this.activityPictureBox.TabStop = false;
            // 
            // dummyPanel
            // 
            this.dummyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dummyPanel.Location = new System.Drawing.Point(0, 0);
            this.dummyPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dummyPanel.Name = "dummyPanel";
            this.dummyPanel.Size = new System.Drawing.Size(20, 60);
            this.dummyPanel.TabIndex = 1;
            // 
            // NonGraphicalOperation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCNonGraphicalOperation";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Size = new System.Drawing.Size(1740, 60);
            this.Leave += new System.EventHandler(this.UCNonGraphicalOperation_Leave);
            this.Enter += new System.EventHandler(this.UCNonGraphicalOperation_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.mainTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.activityPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
