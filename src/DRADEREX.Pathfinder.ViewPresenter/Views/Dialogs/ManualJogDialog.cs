/*
 * Hosts a jog-and-reference control beside a vertical axis-position readout, and re-raises the jog
 * control's state, speed and limits events as its own. The designer code builds the table layout,
 * exit button and readout. The capability properties only store flags, and the Load handler reads
 * them once when it creates the jog control and configures the readout, so they must be set before
 * the form loads. A presenter pushes live axis values in through UpdateAxisPositions. Disposal is
 * moved onto the UI thread, unhooks events and disposes the child controls once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources.Strings;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs {
	/// <summary>
	/// The dialog never closes itself: the exit button only raises DialogClosed, so whoever
	/// subscribes decides what happens next.
	/// </summary>
	internal class ManualJogDialog : DialogBase, IManualJogDialog {
		#region Delegates and Events

		public event EmptyDelegate DialogClosed;
		/// <summary>
		/// JogStateChanged, JogSpeedChanged and LimitsEnabledChanged carry the jog control's values
		/// through unchanged; with no subscriber the value is dropped.
		/// </summary>
		public event JogStateChangedDelegate JogStateChanged;
		public event BoolDelegate JogSpeedChanged;
		public event BoolDelegate LimitsEnabledChanged;

		#endregion

		#region Construction and Disposal

		/// <summary>
		/// InitializeComponent must run first, because InitializeUI sets the image on
		/// exitPictureBox, which only exists after the designer code creates it.
		/// </summary>
		public ManualJogDialog () {
			InitializeComponent ();
			InitializeInstanceVariables ();
			InitializeUI ();
			this.Load += new EventHandler (ManualJogDialog_Load);
		}

		/// <summary>
		/// Every optional feature starts off, so a caller that sets no properties before Load gets
		/// the most limited jog control and a readout without radius or pressure.
		/// </summary>
		private void InitializeInstanceVariables () {
			isRadiusEnabled = false;
			isShearEnabled = false;
			isClampRotateEnabled = false;
			hasTwoSpeedBeam = false;
			areLimitsChangeable = false;
			isPressureEnabled = false;
			this.AllowDialogToMove = true;
			this.AllowDialogToResize = false;
		}

		/// <summary>
		/// Double buffering with AllPaintingInWmPaint and UserPaint draws the form off-screen in
		/// one pass to reduce flicker, and ResizeRedraw repaints the whole client area on resize.
		/// </summary>
		private void InitializeUI () {
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;
			this.SetStyle (ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle (ControlStyles.UserPaint, true);

			// These override the designer's black background and null image at runtime.
			exitPictureBox.BackColor = Color.Transparent;
			exitPictureBox.Image = ImageFactory.GetImage (ImageFactory.ImageCategory.GeneralButtons, ImageFactory.GeneralButtonImageType.ExitupBig);
		}

		/// <summary>
		/// Only the exit click is wired here; the jog control's events are attached in
		/// InitializeOnLoad, because that control does not exist until then.
		/// </summary>
		protected override void RegisterUIEvents () {
			this.exitPictureBox.Click += new EventHandler (OnExitClick);
		}

		/// <summary>
		/// The jog control is built at Load rather than in the designer, so it picks up whatever
		/// flags were set between construction and Show. A flag changed after Load has no effect,
		/// since the setters only write the field.
		/// </summary>
		private void InitializeOnLoad () {
			// Initialize the jog and reference user control
			jogAndReference = new JogAndReference ();
			jogAndReference.Margin = new Padding (0);
			jogAndReference.Dock = DockStyle.Fill;
			jogAndReference.JogStateChanged += new JogStateChangedDelegate (OnJogStateChanged);
			jogAndReference.JogSpeedChanged += new BoolDelegate (OnJogSpeedChanged);
			jogAndReference.LimitsEnabledChanged += new BoolDelegate (OnLimitsEnabledChanged);

			// Referencing of both the backgauge and the bending beam is switched off for this
			// dialog, whatever the other flags say.
			jogAndReference.ShouldReferenceBackgauge = false;
			jogAndReference.ShouldReferenceBendingBeam = false;
			jogAndReference.IsRadiusEnabled = isRadiusEnabled;
			jogAndReference.IsShearEnabled = isShearEnabled;
			jogAndReference.IsClampRotateEnabled = isClampRotateEnabled;
			jogAndReference.HasTwoSpeedBeam = hasTwoSpeedBeam;
			jogAndReference.AreLimitsChangeable = areLimitsChangeable;

			// Cell (1,1) with a row span of 2 puts the jog control in the 70% column, covering
			// both the exit-button row and the stretching row below it.
			mainTableLayoutPanel.Controls.Add (jogAndReference, 1, 1);
			mainTableLayoutPanel.SetRowSpan (jogAndReference, 2);

			// The designer defaults IsRadiusAvailable to true, but this overwrites it with the
			// flag, which stays false unless the caller set it.
			verticalAxisPosition.IsRadiusAvailable = isRadiusEnabled;
			verticalAxisPosition.IsPressureAvailable = isPressureEnabled;
		}

		/// <summary>
		/// The localized caption replaces the designer's fixed "Manual Jog" title.
		/// </summary>
		private void TranslateUIText () {
			this.Text = Captions.Text_Dialog_ManualJog;
		}

		~ManualJogDialog () {
			this.Dispose (false);
		}

		/// <summary>
		/// The form is hidden and its layout suspended first, so the children are disposed while
		/// the dialog is neither visible nor laying itself out.
		/// </summary>
		protected override void CleanupControls () {
			base.CleanupControls ();

			this.Visible = false;
			this.SuspendLayout ();

			// Unregister the UI events before disposing the user controls
			this.UnregisterUIEvents ();

			// verticalAxisPosition comes from InitializeComponent, but jogAndReference stays null
			// if the form never loaded, hence both checks.
			if (verticalAxisPosition != null) {
				verticalAxisPosition.Dispose ();
			}

			if (jogAndReference != null) {
				jogAndReference.Dispose ();
			}
		}

		/// <summary>
		/// Removing a freshly created delegate works because delegate removal matches on target and
		/// method, not on the instance. The jog control is checked because it only exists after
		/// Load.
		/// </summary>
		protected override void UnregisterUIEvents () {
			this.exitPictureBox.Click -= new EventHandler (OnExitClick);

			if (jogAndReference != null) {
				jogAndReference.JogStateChanged -= new JogStateChangedDelegate (OnJogStateChanged);
				jogAndReference.JogSpeedChanged -= new BoolDelegate (OnJogSpeedChanged);
				jogAndReference.LimitsEnabledChanged -= new BoolDelegate (OnLimitsEnabledChanged);
			}
		}

		#endregion

		#region Properties

		// These properties allow you to specify which buttons to make
		// visible at a time. The user will not be able to press buttons
		// that aren't supported.
		public bool IsRadiusEnabled {
			get { return this.isRadiusEnabled; }
			set { this.isRadiusEnabled = value; }
		}

		public bool IsShearEnabled {
			get { return this.isShearEnabled; }
			set { this.isShearEnabled = value; }
		}

		public bool IsClampRotateEnabled {
			get { return this.isClampRotateEnabled; }
			set { this.isClampRotateEnabled = value; }
		}

		public bool HasTwoSpeedBeam {
			get { return this.hasTwoSpeedBeam; }
			set { this.hasTwoSpeedBeam = value; }
		}

		public bool AreLimitsChangeable {
			get { return this.areLimitsChangeable; }
			set { this.areLimitsChangeable = value; }
		}

		/// <summary>
		/// Unlike the other flags, pressure is not passed to the jog control; it only decides
		/// whether the readout shows clamp pressure.
		/// </summary>
		public bool IsPressureEnabled {
			get { return this.isPressureEnabled; }
			set { this.isPressureEnabled = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The values go straight to the readout, which exists from construction, so this can be
		/// called before Load. The radius maps to RadiusAdjustmentPosition and the integer pressure
		/// to ClampPressure.
		/// </summary>
		public void UpdateAxisPositions (float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure) {
			this.verticalAxisPosition.BackgaugePosition = backgauge;
			this.verticalAxisPosition.BendingBeamPosition = bendingBeam;
			this.verticalAxisPosition.ClampingBeamPosition = clampingBeam;
			this.verticalAxisPosition.RadiusAdjustmentPosition = radius;
			this.verticalAxisPosition.ClampPressure = pressure;
		}

		#endregion

		#region User Event Handler
		/// <summary>
		/// Order matters: events are registered, then the jog control is built and placed using the
		/// current flags, then the caption is localized.
		/// </summary>
		private void ManualJogDialog_Load (object sender, EventArgs e) {
			// Anything that has to happen when the dialog loads goes here
			this.RegisterUIEvents ();

			this.InitializeOnLoad ();
			this.TranslateUIText ();
		}

		private void OnExitClick (object sender, EventArgs e) {
			if (this.DialogClosed != null) {
				this.DialogClosed ();
			}
		}

		/// <summary>
		/// Each relay checks for null because invoking an event that has no subscribers throws a
		/// NullReferenceException.
		/// </summary>
		private void OnJogStateChanged (JogState state) {
			if (this.JogStateChanged != null) {
				this.JogStateChanged (state);
			}
		}

		private void OnJogSpeedChanged (bool isInSlowSpeed) {
			if (this.JogSpeedChanged != null) {
				this.JogSpeedChanged (isInSlowSpeed);
			}
		}

		private void OnLimitsEnabledChanged (bool areLimitsEnabled) {
			if (this.LimitsEnabledChanged != null) {
				this.LimitsEnabledChanged (areLimitsEnabled);
			}
		}
		#endregion

		#region IDisposable Overrides

		/// <summary>
		/// When called from a non-UI thread, Dispose posts itself back through BeginInvoke with the
		/// same disposing flag and returns at once, so the cleanup happens later on the UI thread.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (this.InvokeRequired) {
				DRADEREX.Pathfinder.Utilities.Delegates.DisposeDelegate disposeDelegate = new DRADEREX.Pathfinder.Utilities.Delegates.DisposeDelegate (Dispose);
				this.BeginInvoke (disposeDelegate, new object[] { disposing });
				return;
			}

			// isDisposed makes CleanupControls run only once, while base.Dispose is still reached
			// on every call that gets this far.
			if (!isDisposed) {
				CleanupControls ();

				if (disposing && (components != null)) {
					components.Dispose ();
				}
			}

			isDisposed = true;
			base.Dispose (disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// isDisposed is set by Dispose and guards against cleaning up the child controls twice.
		/// </summary>
		private bool isDisposed;

		private bool isRadiusEnabled;
		private bool isShearEnabled;
		private bool isClampRotateEnabled;
		private bool hasTwoSpeedBeam;
		private bool areLimitsChangeable;
		private bool isPressureEnabled;

		/// <summary>
		/// jogAndReference is created in InitializeOnLoad, not by the designer code, and stays null
		/// until the form loads.
		/// </summary>
		private JogAndReference jogAndReference;
		private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
		private DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition.VerticalAxisPosition verticalAxisPosition;
		private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48 exitPictureBox;

		private void InitializeComponent () {
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel ();
			this.exitPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48 ();
			this.verticalAxisPosition = new DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition.VerticalAxisPosition ();
			this.mainTableLayoutPanel.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize) (this.exitPictureBox)).BeginInit ();
			this.SuspendLayout ();
			// 
			// mainTableLayoutPanel
			// 
			this.mainTableLayoutPanel.ColumnCount = 5;
			// There are five columns: a 10 px margin, 70% for the jog control, 30% for the
			// readout, 48 px for the exit button and a 5 px margin. At a width of 494, the 63
			// fixed pixels leave 431, split about 301.7 and 129.3, which puts the readout's left
			// edge near x=311.
			this.mainTableLayoutPanel.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Absolute, 10F));
			this.mainTableLayoutPanel.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 70F));
			this.mainTableLayoutPanel.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 30F));
			this.mainTableLayoutPanel.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Absolute, 48F));
			this.mainTableLayoutPanel.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Absolute, 5F));
			this.mainTableLayoutPanel.Controls.Add (this.exitPictureBox, 3, 1);
			// The readout spans columns 2 and 3, about 129.3 + 48 px less its 5 px right margin,
			// which gives its designed width of 172.
			this.mainTableLayoutPanel.Controls.Add (this.verticalAxisPosition, 2, 2);
			this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point (0, 0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 4;
			// There are four rows: a 5 px margin, a 48 px row for the exit button, a stretching
			// row and a 5 px margin. At a height of 494 the stretching row gets 494 - 58 = 436,
			// the readout's height, starting at y=53.
			this.mainTableLayoutPanel.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Absolute, 5F));
			this.mainTableLayoutPanel.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Absolute, 48F));
			this.mainTableLayoutPanel.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Absolute, 5F));
			this.mainTableLayoutPanel.Size = new System.Drawing.Size (494, 494);
			this.mainTableLayoutPanel.TabIndex = 0;
			// 
			// exitPictureBox
			// 
			this.exitPictureBox.BackColor = System.Drawing.Color.Black;
			this.exitPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.exitPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.exitPictureBox.Font = new System.Drawing.Font ("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.exitPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.exitPictureBox.Image = null;
			this.exitPictureBox.Location = new System.Drawing.Point (440, 5);
			this.exitPictureBox.Margin = new System.Windows.Forms.Padding (0);
			this.exitPictureBox.MaximumSize = new System.Drawing.Size (48, 48);
			this.exitPictureBox.MinimumSize = new System.Drawing.Size (48, 48);
			this.exitPictureBox.Name = "exitPictureBox";
			this.exitPictureBox.Size = new System.Drawing.Size (48, 48);
			this.exitPictureBox.TabIndex = 0;
			this.exitPictureBox.TabStop = false;
			// 
			// verticalAxisPosition
			// 
			this.verticalAxisPosition.BackColor = System.Drawing.Color.Transparent;
			this.verticalAxisPosition.BackgaugePosition = 0F;
			this.verticalAxisPosition.BendingBeamPosition = 0F;
			this.verticalAxisPosition.ClampingBeamPosition = 0F;
			this.verticalAxisPosition.ClampPressure = 0;
			this.mainTableLayoutPanel.SetColumnSpan (this.verticalAxisPosition, 2);
			this.verticalAxisPosition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.verticalAxisPosition.Font = new System.Drawing.Font ("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.verticalAxisPosition.IsPressureAvailable = false;
			this.verticalAxisPosition.IsRadiusAvailable = true;
			this.verticalAxisPosition.Location = new System.Drawing.Point (311, 53);
			this.verticalAxisPosition.Margin = new System.Windows.Forms.Padding (0, 0, 5, 0);
			this.verticalAxisPosition.Name = "verticalAxisPosition";
			this.verticalAxisPosition.RadiusAdjustmentPosition = 0F;
			this.verticalAxisPosition.Size = new System.Drawing.Size (172, 436);
			this.verticalAxisPosition.TabIndex = 0;
			this.verticalAxisPosition.TextColor = System.Drawing.Color.Black;
			// 
			// ManualJogDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			// Not AutoSize: its only child fills it, and Mono shrinks such a form to 1x1 past its MinimumSize.
			this.AutoSize = false;
			// AutoSizeMode only takes effect when AutoSize is true, so with AutoSize off this
			// setting does nothing.
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size (494, 494);
			this.Controls.Add (this.mainTableLayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			// MinimumSize measures the whole window including the FixedDialog border, while
			// ClientSize measures only the interior, so the two differ.
			this.MinimumSize = new System.Drawing.Size (500, 500);
			this.Name = "ManualJogDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Manual Jog";
			this.mainTableLayoutPanel.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize) (this.exitPictureBox)).EndInit ();
			this.ResumeLayout (false);

		}
		#endregion

		#region IManualJogDialog Members

		/// <summary>
		/// This explicit interface member shows the form modelessly through base.Show, for callers
		/// that hold only IManualJogDialog.
		/// </summary>
		void IManualJogDialog.Show () {
			base.Show ();
		}

		#endregion

		#region IView Members

		/// <summary>
		/// This returns whether the form actually took input focus, as reported by Control.Focus.
		/// </summary>
		bool DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.IView.Focus () {
			return this.Focus ();
		}

		#endregion
	}
}
