/*
 * A Windows Forms control that shows four axis readouts (X, B, Z, R) side by side in a 13-column,
 * 5-row table, plus an optional pressure control. The overridden Update methods write each new
 * value into its label. They can be called from any thread: each one first re-invokes itself on
 * the UI thread. The two availability methods reshape the table by removing cells, row styles or
 * column styles. Event registration, on-load setup and text translation are put off until the Load
 * event fires, and teardown runs through Dispose and CleanupControls.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition
{
    internal class HorizontalAxisPosition : AxisPositionBase
    {
        #region INSTANCE VARIABLES

        /// <summary>
        /// Guards Dispose so that CleanupControls and the disposal of components run at most once.
        /// It is set to true on both the disposing and the finalizer path.
        /// </summary>
        private bool isDisposed;

        private System.ComponentModel.IContainer components;

        #endregion


        #region INIT

        /// <summary>
        /// InitializeComponent must run before InitializeUI, so the labels and the table already
        /// exist. The Load handler is attached last, so registration and translation wait until the
        /// control is actually loaded.
        /// </summary>
        public HorizontalAxisPosition()
        {
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();   
            
            this.Load += this.OpaqueAxisPosition_Load;
        }


        private void InitializeInstanceVariables()
        {
            
        }


        private void InitializeUI()
        {
            // Sets every readout to zero at start. Until a value is written, the designer leaves
            // the value labels showing "???".
            this.BackgaugePosition = 0.0f;
            this.BendingBeamPosition = 0.0f;
            this.ClampingBeamPosition = 0.0f;
            this.ClampPressure = 0;
            this.RadiusAdjustmentPosition = 0.0f;
        }

        #endregion


        #region EVT REG | UNREG

        /// <summary>
        /// Registers for events on all UI objects.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            
        }

        #endregion


        #region INITIAL CLEANUP | DISPOSE

        /// <summary>
        /// The finalizer passes false, so only the base class cleanup runs. Other managed controls
        /// are not touched from the finalizer thread.
        /// </summary>
        ~HorizontalAxisPosition()
        {
            this.Dispose(false);
        }

    
        /// <summary>
        /// The control is hidden and its layout suspended before teardown, so removing handlers and
        /// disposing children does not trigger repainting or relayout.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            this.Visible = false;
            this.SuspendLayout();

            // unregister from stuff now
            this.UnregisterUIEvents();

            // dispose of anything not managed by designer

            if (this.pressureControl != null)
                this.pressureControl.Dispose();

            // The R labels are disposed here only when they are detached (Parent is null), as
            // after UpdateRadiusAvailable(false). While they are still in the table, they are
            // disposed along with it.
            if (this.rTitleLabel != null && this.rTitleLabel.Parent == null)
                this.rTitleLabel.Dispose();

            if (this.rValueLabel != null && this.rValueLabel.Parent == null)
                this.rValueLabel.Dispose();
        }


        /// <summary>
        /// Unregisters from events on all UI objects.
        /// </summary>
        /// <remarks>
        /// NOTE : IT IS IMPORTANT TO USE INVOKEREQUIRED / INVOKE WHEN UNREGISTERING AS WELL AS INITIAL REGISTER.
        ///        THIS IS BECAUSE THE THREAD WHICH SPAWNED WHEN THIS CONTROL WAS LOADED MIGHT NOT BE THE SAME THREAD
        ///        THAT IS DESTROYING THIS CONTROL NOW
        /// </remarks>
        protected override void UnregisterUIEvents()
        {
            
        } // END UnregisterUIEvents()

        #endregion


        #region INIT ON LOAD

        /// <summary>
        /// Runs in this order: register UI events, then the delayed initialization, then translate
        /// the text.
        /// </summary>
        private void OpaqueAxisPosition_Load(object sender, System.EventArgs e)
        {
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        } // END OpaqueAxisPosition_Load()


        /// <summary>
        /// Performs initalization that needs to be delayed until after the form is loaded.
        /// </summary>
        private void InitializeOnLoad()
        {
            

        } // END InitializeOnLoad()

        #endregion


        #region TRANSLATION

        /// <summary>
        /// Translates text for display from constants to the user's selected language.
        /// </summary>
        private void TranslateUIText()
        { 
            
        } // END TranslateUIText()

        #endregion


        #region CONTROL REFRESH HANDLING

        protected override void UpdateBackgauge(float backgaugePosition)
        {
            // Checks InvokeRequired on the target label, and if needed re-enters this method on
            // the UI thread. Invoke blocks the caller until the label is updated.
            if (this.xValueLabel.InvokeRequired)

                // NOTE : It's OK to use Invoke here, as all of these updates should occur on one thread,
                //        so we don't need to worry about an asynchronous message getting handled at some
                //        unexpectedly delayed point in time.

                this.Invoke(new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(UpdateBackgauge), new object[] { backgaugePosition });

            else
            {
                xValueLabel.Text = DRADEREX.Pathfinder.Utilities.Formatting.FormatFunctions.ConvertToFormattedString(backgaugePosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BackgaugePositionFormat, true);
            }
        }


        /// <summary>
        /// The bend angle is shown using the bend-angle display format.
        /// </summary>
        protected override void UpdateBendingBeam(float bendingAngle)
        {
            if (this.bValueLabel.InvokeRequired)
                this.Invoke(new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(UpdateBendingBeam), new object[] { bendingAngle });

            else
            {
                bValueLabel.Text = DRADEREX.Pathfinder.Utilities.Formatting.FormatFunctions.ConvertToFormattedString(bendingAngle, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.BendAngleFormat, true);
            }
        }


        /// <summary>
        /// The clamp position is shown using the clamp-position display format.
        /// </summary>
        protected override void UpdateClampingBeam(float clampPosition)
        {
            if (this.zValueLabel.InvokeRequired)
                this.Invoke(new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(UpdateClampingBeam), new object[] { clampPosition });

            else
            {
                zValueLabel.Text = DRADEREX.Pathfinder.Utilities.Formatting.FormatFunctions.ConvertToFormattedString(clampPosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ClampPositionFormat, true);
            }
        }


        /// <summary>
        /// Checks InvokeRequired on pressureControl rather than a label, so pressureControl must
        /// exist before the first pressure update.
        /// </summary>
        protected override void UpdateClampPressure(int clampPressure)
        {
            if (this.pressureControl.InvokeRequired)
                this.Invoke(new DRADEREX.Pathfinder.Utilities.Delegates.Int32Delegate(UpdateClampPressure), new object[] { clampPressure });

            else
            {
                this.pressureControl.CurrentPressure = clampPressure;
            }
        }


        /// <summary>
        /// The R readout is formatted with the thickness format, not a position format.
        /// </summary>
        protected override void UpdateRadiusAdjustment(float radiusPosition)
        {
            if (this.rValueLabel.InvokeRequired)
                this.Invoke(new DRADEREX.Pathfinder.Utilities.Delegates.FloatDelegate(UpdateRadiusAdjustment), new object[] { radiusPosition });

            else
            {
                rValueLabel.Text = DRADEREX.Pathfinder.Utilities.Formatting.FormatFunctions.ConvertToFormattedString(radiusPosition, DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats.ThicknessFormat, true);
            }
        }


        /// <summary>
        /// If pressure is available, the pressure control goes into row 3 starting at column 1. It
        /// spans ColumnCount - 2 columns, which is 11 of the full 13 or 8 after the R columns are
        /// removed. If not, the control is taken out and the layout collapses to three rows.
        /// </summary>
        protected override void UpdatePressureAvailable(bool isPressureAvailable)
        {
            if (this.InvokeRequired)
                this.Invoke(new DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate(UpdatePressureAvailable), new object[] { isPressureAvailable });

            else
            {
                if (isPressureAvailable)
                {
                    this.pressureControl.IsVerticalOrientation = false;
                    this.mainTableLayoutPanel.Controls.Add(this.pressureControl, 1, 3);
                    this.mainTableLayoutPanel.SetColumnSpan(this.pressureControl, (this.mainTableLayoutPanel.ColumnCount - 2));
                }
                else
                {
                    this.mainTableLayoutPanel.Controls.Remove(this.pressureControl);

                    // The two percent rows take the height that rows 3 and 4 gave up. The result
                    // is 50 percent, the fixed 25-pixel readout row, then 50 percent.
                    this.mainTableLayoutPanel.RowStyles[0].Height = 50.0f;
                    this.mainTableLayoutPanel.RowStyles[2].Height = 50.0f;

                    // Styles are removed from the highest index first, so index 3 is still valid
                    // after index 4 is gone. This relies on the five designer row styles still
                    // being present.
                    this.mainTableLayoutPanel.RowStyles.RemoveAt(4);
                    this.mainTableLayoutPanel.RowStyles.RemoveAt(3);

                    this.mainTableLayoutPanel.RowCount = 3;
                }
            }
        }


        /// <summary>
        /// Does nothing when R is available. Otherwise it drops the R title and value cells and
        /// narrows the grid from 13 to 10 columns.
        /// </summary>
        protected override void UpdateRadiusAvailable(bool isRadiusAvailable)
        {
            if (this.InvokeRequired)
                this.Invoke(new DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate(UpdateRadiusAvailable), new object[] { isRadiusAvailable });

            else
            {
                if (isRadiusAvailable)
                    return;

                this.mainTableLayoutPanel.Controls.Remove(this.rTitleLabel);
                this.mainTableLayoutPanel.Controls.Remove(this.rValueLabel);

                // With the R pair gone, the four remaining spacer columns (0, 3, 6 and 9) are
                // widened from 20 to 25 percent each, so together they still add up to 100.
                this.mainTableLayoutPanel.ColumnStyles[0].Width = 25.0f;
                this.mainTableLayoutPanel.ColumnStyles[3].Width = 25.0f;
                this.mainTableLayoutPanel.ColumnStyles[6].Width = 25.0f;
                this.mainTableLayoutPanel.ColumnStyles[9].Width = 25.0f;

                // As with the rows, index 11 is removed before index 10, so the second index still
                // refers to the intended column style.
                this.mainTableLayoutPanel.ColumnStyles.RemoveAt(11);
                this.mainTableLayoutPanel.ColumnStyles.RemoveAt(10);

                this.mainTableLayoutPanel.ColumnCount = 10;
            }
        }
        #endregion


        #region DISPOSE

        /// <summary>
        /// Cleanup and disposal of components happen only when disposing is true and only the first
        /// time. base.Dispose is still called on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                    CleanupControls();

                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            isDisposed = true;

            base.Dispose(disposing);
        }

        #endregion


        #region COMPONENT DESIGNER GENERATED CODE

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rValueLabel = new System.Windows.Forms.Label();
            this.zValueLabel = new System.Windows.Forms.Label();
            this.bValueLabel = new System.Windows.Forms.Label();
            this.rTitleLabel = new System.Windows.Forms.Label();
            this.zTitleLabel = new System.Windows.Forms.Label();
            this.bTitleLabel = new System.Windows.Forms.Label();
            this.xTitleLabel = new System.Windows.Forms.Label();
            this.xValueLabel = new System.Windows.Forms.Label();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 13;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayoutPanel.Controls.Add(this.rValueLabel, 11, 1);
            this.mainTableLayoutPanel.Controls.Add(this.zValueLabel, 8, 1);
            this.mainTableLayoutPanel.Controls.Add(this.bValueLabel, 5, 1);
            this.mainTableLayoutPanel.Controls.Add(this.rTitleLabel, 10, 1);
            this.mainTableLayoutPanel.Controls.Add(this.zTitleLabel, 7, 1);
            this.mainTableLayoutPanel.Controls.Add(this.bTitleLabel, 4, 1);
            this.mainTableLayoutPanel.Controls.Add(this.xTitleLabel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.xValueLabel, 2, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 5;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(800, 80);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // rValueLabel
            // 
            this.rValueLabel.AutoSize = true;
            this.rValueLabel.BackColor = System.Drawing.Color.Transparent;
            this.rValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rValueLabel.Location = new System.Drawing.Point(657, 9);
            this.rValueLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.rValueLabel.MinimumSize = new System.Drawing.Size(50, 0);
            this.rValueLabel.Name = "rValueLabel";
            this.rValueLabel.Size = new System.Drawing.Size(50, 25);
            this.rValueLabel.TabIndex = 0;
            this.rValueLabel.Text = "???";
            this.rValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // zValueLabel
            // 
            this.zValueLabel.AutoSize = true;
            this.zValueLabel.BackColor = System.Drawing.Color.Transparent;
            this.zValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zValueLabel.Location = new System.Drawing.Point(478, 9);
            this.zValueLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.zValueLabel.MinimumSize = new System.Drawing.Size(50, 0);
            this.zValueLabel.Name = "zValueLabel";
            this.zValueLabel.Size = new System.Drawing.Size(50, 25);
            this.zValueLabel.TabIndex = 6;
            this.zValueLabel.Text = "???";
            this.zValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bValueLabel
            // 
            this.bValueLabel.AutoSize = true;
            this.bValueLabel.BackColor = System.Drawing.Color.Transparent;
            this.bValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bValueLabel.Location = new System.Drawing.Point(302, 9);
            this.bValueLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.bValueLabel.MinimumSize = new System.Drawing.Size(50, 0);
            this.bValueLabel.Name = "bValueLabel";
            this.bValueLabel.Size = new System.Drawing.Size(50, 25);
            this.bValueLabel.TabIndex = 5;
            this.bValueLabel.Text = "???";
            this.bValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rTitleLabel
            // 
            this.rTitleLabel.AutoSize = true;
            this.rTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.rTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rTitleLabel.Location = new System.Drawing.Point(626, 9);
            this.rTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.rTitleLabel.Name = "rTitleLabel";
            this.rTitleLabel.Size = new System.Drawing.Size(31, 25);
            this.rTitleLabel.TabIndex = 3;
            this.rTitleLabel.Text = "R :";
            this.rTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zTitleLabel
            // 
            this.zTitleLabel.AutoSize = true;
            this.zTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.zTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zTitleLabel.Location = new System.Drawing.Point(450, 9);
            this.zTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.zTitleLabel.Name = "zTitleLabel";
            this.zTitleLabel.Size = new System.Drawing.Size(28, 25);
            this.zTitleLabel.TabIndex = 2;
            this.zTitleLabel.Text = "Z :";
            this.zTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bTitleLabel
            // 
            this.bTitleLabel.AutoSize = true;
            this.bTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.bTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bTitleLabel.Location = new System.Drawing.Point(271, 9);
            this.bTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.bTitleLabel.Name = "bTitleLabel";
            this.bTitleLabel.Size = new System.Drawing.Size(31, 25);
            this.bTitleLabel.TabIndex = 1;
            this.bTitleLabel.Text = "B :";
            this.bTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTitleLabel
            // 
            this.xTitleLabel.AutoSize = true;
            this.xTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.xTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xTitleLabel.Location = new System.Drawing.Point(93, 9);
            this.xTitleLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.xTitleLabel.Name = "xTitleLabel";
            this.xTitleLabel.Size = new System.Drawing.Size(30, 25);
            this.xTitleLabel.TabIndex = 0;
            this.xTitleLabel.Text = "X :";
            this.xTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xValueLabel
            // 
            this.xValueLabel.AutoSize = true;
            this.xValueLabel.BackColor = System.Drawing.Color.Transparent;
            this.xValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xValueLabel.Location = new System.Drawing.Point(123, 9);
            this.xValueLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.xValueLabel.MinimumSize = new System.Drawing.Size(50, 0);
            this.xValueLabel.Name = "xValueLabel";
            this.xValueLabel.Size = new System.Drawing.Size(50, 25);
            this.xValueLabel.TabIndex = 4;
            this.xValueLabel.Text = "???";
            this.xValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // HorizontalAxisPosition
            // 
            this.AutoSize = true;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "HorizontalAxisPosition";
            this.Size = new System.Drawing.Size(800, 80);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

            }

        #endregion

        #region DESIGNER CREATED CONTROLS
        /// <summary>
        /// Columns repeat the pattern of a percent-width spacer followed by a title label and a
        /// value label, for X, B, Z and R. Row 1 (fixed 25 pixels) holds the readouts, and row 3 is
        /// where the pressure control is placed.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Label rTitleLabel;
        private System.Windows.Forms.Label zTitleLabel;
        private System.Windows.Forms.Label bTitleLabel;
        private System.Windows.Forms.Label xTitleLabel;
        private System.Windows.Forms.Label xValueLabel;
        private System.Windows.Forms.Label rValueLabel;
        private System.Windows.Forms.Label zValueLabel;
        private System.Windows.Forms.Label bValueLabel;

        #endregion
    }
}
