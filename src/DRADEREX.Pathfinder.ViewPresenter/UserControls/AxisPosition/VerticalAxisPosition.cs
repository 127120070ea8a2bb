/*
 * Shows four axis readings, labelled X, B, Z and R, as formatted text in a six-column, six-row
 * table. A pressure control is placed in that table only when pressure is available. Each Update
 * override can be called from any thread: if the target control reports InvokeRequired, it calls
 * itself again on the UI thread, then writes the formatted value. UpdatePressureAvailable and
 * UpdateRadiusAvailable reshape the table, and they expect the grid built in InitializeComponent.
 * Event wiring and text translation wait for the Load event, and disposal releases the pressure
 * control and any R labels that were taken out of the table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition
{
    /// <summary>
    /// This user control displays the current backgauge, bending beam, clamping beam
    /// and radius adjustment position information in a vertical layout, together with
    /// the clamp pressure when that is available.
    /// </summary>
    internal class VerticalAxisPosition : AxisPositionBase
    {
        #region Fields

        /// <summary>
        /// Set by the first Dispose call, so cleanup and component disposal run at most once even
        /// if Dispose is called again.
        /// </summary>
        private bool isDisposed;

        #endregion

        #region Construction and Finalization

        /// <summary>
        /// Creates a new instance of the <see cref="VerticalAxisPosition"/> class.
        /// </summary>
        public VerticalAxisPosition()
        {
            // InitializeComponent runs first because the value labels it creates are the targets
            // of every Update method.
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            // Event registration and text translation wait until the control loads, through
            // TransparentAxisPosition_Load.
            this.Load += new EventHandler(TransparentAxisPosition_Load);
        }

        private void InitializeInstanceVariables()
        {
        }

        private void InitializeUI()
        {
            // Starts every axis reading, and the pressure, at zero through the inherited
            // properties.
            this.BackgaugePosition = 0.0F;
            this.BendingBeamPosition = 0.0F;
            this.ClampingBeamPosition = 0.0F;
            this.ClampPressure = 0;
            this.RadiusAdjustmentPosition = 0.0F;
        }

        protected override void RegisterUIEvents()
        {
        }

        private void InitializeOnLoad()
        {
        }

        private void TranslateUIText()
        {
        }

        ~VerticalAxisPosition()
        {
            // The finalizer passes false, so CleanupControls and the designer components are
            // skipped and only the base disposal runs.
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();
            // Hides the control and suspends layout so the teardown below does not redraw or lay
            // out the control part way through.
            this.Visible = false;

            this.SuspendLayout();

            UnregisterUIEvents();
            // The pressure control is disposed here whether or not it is currently a child of the
            // table.
            if (this.pressureControl != null)
            {
                this.pressureControl.Dispose();
            }
            // The R labels are disposed here only after UpdateRadiusAvailable(false) has taken
            // them out of the table; while still parented, they are disposed with the table as its
            // child controls.
            if (this.rTitleLabel != null && this.rTitleLabel.Parent == null)
            {
                this.rTitleLabel.Dispose();
            }
            if (this.rValueLabel != null && this.rValueLabel.Parent == null)
            {
                this.rValueLabel.Dispose();
            }
        }

        protected override void UnregisterUIEvents()
        {
        }

        #endregion

        #region Methods

        private void TransparentAxisPosition_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary>
        /// Updates the backgauge position information displayed on the UI.
        /// </summary>
        /// <param name="backgaugePosition">The backgauge position to display.</param>
        protected override void UpdateBackgauge(float backgaugePosition)
        {
            // When called from another thread, Invoke runs this method again on the UI thread with
            // the same value, and that second pass takes the else branch; the other Update methods
            // follow the same pattern.
            if (xValueLabel.InvokeRequired)
            {
                FloatDelegate method = new FloatDelegate(UpdateBackgauge);
                Invoke(method, new object[] { backgaugePosition});
            }
            else
            {
                // Each reading is turned into text with its own NumericTextDisplayFormats entry
                // before it reaches the label.
                xValueLabel.Text = FormatFunctions.ConvertToFormattedString
                    (backgaugePosition, NumericTextDisplayFormats.BackgaugePositionFormat, true);
            }
        }

        /// <summary>
        /// Updates the bending angle beam position information displayed on the UI.
        /// </summary>
        /// <param name="bendingAngle">The bending beam position to display.</param>
        protected override void UpdateBendingBeam(float bendingAngle)
        {
            if (bValueLabel.InvokeRequired)
            {
                FloatDelegate method = new FloatDelegate(UpdateBendingBeam);
                Invoke(method, new object[] { bendingAngle });
            }
            else
            {
                bValueLabel.Text = FormatFunctions.ConvertToFormattedString
                    (bendingAngle, NumericTextDisplayFormats.BendAngleFormat, true);
            }
        }

        /// <summary>
        /// Updates the clamping beam position information displayed on the UI.
        /// </summary>
        /// <param name="clampPosition">The clamping beam position to display.</param>
        protected override void UpdateClampingBeam(float clampPosition)
        {
            if (zValueLabel.InvokeRequired)
            {
                FloatDelegate method = new FloatDelegate(UpdateClampingBeam);
                Invoke(method, new object[] { clampPosition });
            }
            else
            {
                zValueLabel.Text = FormatFunctions.ConvertToFormattedString
                    (clampPosition, NumericTextDisplayFormats.ClampPositionFormat, true);
            }
        }

        /// <summary>
        /// Updates the clamping pressure displayed in the UI control.
        /// </summary>
        /// <param name="clampPressure">The clamping pressure to display.</param>
        protected override void UpdateClampPressure(int clampPressure)
        {
            if (pressureControl.InvokeRequired)
            {
                Int32Delegate method = new Int32Delegate(UpdateClampPressure);
                Invoke(method, new object[] {clampPressure});
            }
            else
            {
                // Pressure goes to the control as an integer and is not formatted into a label.
                pressureControl.CurrentPressure = clampPressure;
            }
        }

        /// <summary>
        /// Updates the radius adjustment beam position when radius functionality is available.
        /// </summary>
        /// <param name="radiusPosition">The radius adjustment beam position to display.</param>
        protected override void UpdateRadiusAdjustment(float radiusPosition)
        {
            if (rValueLabel.InvokeRequired)
            {
                FloatDelegate method = new FloatDelegate(UpdateRadiusAdjustment);
                Invoke(method, new object[] { radiusPosition });
            }
            else
            {
                // The radius reading uses the thickness display format.
                rValueLabel.Text = FormatFunctions.ConvertToFormattedString(
                    radiusPosition, NumericTextDisplayFormats.ThicknessFormat, true);
            }
        }

        /// <summary>
        /// Initializes the UI for the situation when the ability to utilize
        /// pressure is available or if it is not.
        /// </summary>
        /// <param name="isPressureAvailable">A value of true tells us that the ability to utilize pressure is present.</param>
        protected override void UpdatePressureAvailable(bool isPressureAvailable)
        {
            if (InvokeRequired)
            {
                BoolDelegate method = new BoolDelegate(UpdatePressureAvailable);
                Invoke(method, new object[] {isPressureAvailable});
            }
            else
            {
                if (isPressureAvailable == true)
                {
                    this.pressureControl.IsVerticalOrientation = true;
                    // Places the pressure control in column 4, the 50-pixel column, starting at
                    // row 1, the X row.
                    mainTableLayoutPanel.Controls.Add(this.pressureControl, 4, 1);
                    // The span comes from the current RowCount. With the designer's six rows it is
                    // 4, covering rows 1 to 4. After UpdateRadiusAvailable(false) has cut the
                    // table to five rows it is 3, covering rows 1 to 3, so the order of the two
                    // calls changes the span.
                    mainTableLayoutPanel.SetRowSpan(this.pressureControl,
                        mainTableLayoutPanel.RowCount - 2);
                }
                else
                {
                    // Without pressure the grid drops to four columns, which leaves out the
                    // pressure column and the trailing percent column.
                    mainTableLayoutPanel.Controls.Remove(this.pressureControl);
                    mainTableLayoutPanel.ColumnCount = 4;
                }
            }
        }

        /// <summary>
        /// Initializes the UI for the situation when the ability to utilize radius
        /// functionality is available or if it is not.
        /// </summary>
        /// <param name="isRadiusAvailable">A value of true tells us that the ability to utilize
        /// radius functionality is present.</param>
        protected override void UpdateRadiusAvailable(bool isRadiusAvailable)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate method = new BoolDelegate(UpdateRadiusAvailable);
                Invoke(method, new object[] {isRadiusAvailable});
            }
            else
            {
                // Only the false case acts; passing true leaves the layout as it is, including
                // after an earlier false.
                if (!isRadiusAvailable)
                {
                    // Row 4 holds the R labels, and its designer height of 40 is saved so the
                    // control can shrink by that amount.
                    float prevHeight = mainTableLayoutPanel.RowStyles[4].Height;

                    mainTableLayoutPanel.Controls.Remove(rTitleLabel);
                    mainTableLayoutPanel.Controls.Remove(rValueLabel);
                    // The emptied row 4 becomes the bottom 50 percent filler row in place of row
                    // 5, so the X, B and Z rows stay between two equal filler rows.
                    mainTableLayoutPanel.RowStyles[4].SizeType = SizeType.Percent;
                    mainTableLayoutPanel.RowStyles[4].Height = 50.0f;
                    // RemoveAt(5) and index 4 above expect the six row styles from
                    // InitializeComponent, which are present on the first call with false.
                    mainTableLayoutPanel.RowStyles.RemoveAt(5);
                    mainTableLayoutPanel.RowCount = 5;
                    // Worked example: prevHeight 40 floors to 40, so a control 182 pixels high
                    // becomes 142.
                    Height -= Convert.ToInt32(Math.Floor(prevHeight));
                }
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only on the first explicit Dispose, while base.Dispose is still called
            // every time.
            if (!this.isDisposed)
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
            this.isDisposed = true;

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private Label zValueLabel;
        private Label bValueLabel;
        private Label rTitleLabel;
        private Label zTitleLabel;
        private Label bTitleLabel;
        private Label xTitleLabel;
        private Label xValueLabel;
        private Label rValueLabel;

        /// <summary>
        /// Builds the grid. Top and bottom 50 percent rows centre four 40-pixel rows for X, B, Z
        /// and R. Columns hold the title (30 px), the value (93 px) and the pressure control (50
        /// px) between percent-sized margins. Each value label shows placeholder text until its
        /// first update.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.rValueLabel = new Label();
            this.zValueLabel = new Label();
            this.bValueLabel = new Label();
            this.rTitleLabel = new Label();
            this.zTitleLabel = new Label();
            this.bTitleLabel = new Label();
            this.xTitleLabel = new Label();
            this.xValueLabel = new Label();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // mainTableLayoutPanel
            //
            this.mainTableLayoutPanel.ColumnCount = 6;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 93F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.mainTableLayoutPanel.Controls.Add(this.rValueLabel, 2, 4);
            this.mainTableLayoutPanel.Controls.Add(this.zValueLabel, 2, 3);
            this.mainTableLayoutPanel.Controls.Add(this.bValueLabel, 2, 2);
            this.mainTableLayoutPanel.Controls.Add(this.rTitleLabel, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.zTitleLabel, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.bTitleLabel, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.xTitleLabel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.xValueLabel, 2, 1);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(0, 0);
            this.mainTableLayoutPanel.Margin = new Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 6;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.mainTableLayoutPanel.Size = new Size(197, 182);
            this.mainTableLayoutPanel.TabIndex = 0;
            //
            // rValueLabel
            //
            this.rValueLabel.AutoSize = true;
            this.rValueLabel.Dock = DockStyle.Fill;
            this.rValueLabel.Location = new Point(42, 131);
            this.rValueLabel.Margin = new Padding(5, 0, 0, 0);
            this.rValueLabel.Name = "rValueLabel";
            this.rValueLabel.Size = new Size(88, 40);
            this.rValueLabel.TabIndex = 7;
            this.rValueLabel.Text = "???";
            this.rValueLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // zValueLabel
            //
            this.zValueLabel.AutoSize = true;
            this.zValueLabel.Dock = DockStyle.Fill;
            this.zValueLabel.Location = new Point(42, 91);
            this.zValueLabel.Margin = new Padding(5, 0, 0, 0);
            this.zValueLabel.Name = "zValueLabel";
            this.zValueLabel.Size = new Size(88, 40);
            this.zValueLabel.TabIndex = 6;
            this.zValueLabel.Text = "???";
            this.zValueLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // bValueLabel
            //
            this.bValueLabel.AutoSize = true;
            this.bValueLabel.Dock = DockStyle.Fill;
            this.bValueLabel.Location = new Point(42, 51);
            this.bValueLabel.Margin = new Padding(5, 0, 0, 0);
            this.bValueLabel.Name = "bValueLabel";
            this.bValueLabel.Size = new Size(88, 40);
            this.bValueLabel.TabIndex = 5;
            this.bValueLabel.Text = "???";
            this.bValueLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // rTitleLabel
            //
            this.rTitleLabel.AutoSize = true;
            this.rTitleLabel.Dock = DockStyle.Fill;
            this.rTitleLabel.Location = new Point(7, 131);
            this.rTitleLabel.Margin = new Padding(0);
            this.rTitleLabel.Name = "rTitleLabel";
            this.rTitleLabel.Size = new Size(30, 40);
            this.rTitleLabel.TabIndex = 3;
            this.rTitleLabel.Text = "R:";
            this.rTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // zTitleLabel
            //
            this.zTitleLabel.AutoSize = true;
            this.zTitleLabel.Dock = DockStyle.Fill;
            this.zTitleLabel.Location = new Point(7, 91);
            this.zTitleLabel.Margin = new Padding(0);
            this.zTitleLabel.Name = "zTitleLabel";
            this.zTitleLabel.Size = new Size(30, 40);
            this.zTitleLabel.TabIndex = 2;
            this.zTitleLabel.Text = "Z:";
            this.zTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // bTitleLabel
            //
            this.bTitleLabel.AutoSize = true;
            this.bTitleLabel.Dock = DockStyle.Fill;
            this.bTitleLabel.Location = new Point(7, 51);
            this.bTitleLabel.Margin = new Padding(0);
            this.bTitleLabel.Name = "bTitleLabel";
            this.bTitleLabel.Size = new Size(30, 40);
            this.bTitleLabel.TabIndex = 1;
            this.bTitleLabel.Text = "B:";
            this.bTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // xTitleLabel
            //
            this.xTitleLabel.AutoSize = true;
            this.xTitleLabel.Dock = DockStyle.Fill;
            this.xTitleLabel.Location = new Point(7, 11);
            this.xTitleLabel.Margin = new Padding(0);
            this.xTitleLabel.Name = "xTitleLabel";
            this.xTitleLabel.Size = new Size(30, 40);
            this.xTitleLabel.TabIndex = 0;
            this.xTitleLabel.Text = "X:";
            this.xTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // xValueLabel
            //
            this.xValueLabel.AutoSize = true;
            this.xValueLabel.Dock = DockStyle.Fill;
            this.xValueLabel.Location = new Point(42, 11);
            this.xValueLabel.Margin = new Padding(5, 0, 0, 0);
            this.xValueLabel.Name = "xValueLabel";
            this.xValueLabel.Size = new Size(88, 40);
            this.xValueLabel.TabIndex = 4;
            this.xValueLabel.Text = "???";
            this.xValueLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // VerticalAxisPosition
            //
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "TransparentAxisPosition";
            this.Size = new Size(197, 182);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
