/*
 * Base screen for calibrating one machine axis: the operator jogs the axis with two buttons,
 * enters a measured value, and pairs it with the latest encoder reading from the communication
 * proxy before adding the pair to the CalibrationDetails list. Construction builds the designer
 * controls and the extra buttons, and the Load event then wires handlers, lays out the button row,
 * starts encoder capture for the current axis and sets the texts. The add button is enabled only
 * while a reading has arrived and a measurement has been entered since the last add. Subclasses
 * supply the jog actions and set the axis and format, and CheckAndLeave ends the capture.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Calibration
{
    internal class CalibrationBase : global::DRADEREX.Pathfinder.CoreUserControls.DRADEREXUserControlBase
	{
		#region Member Events
		/// <summary>
		/// Raised through Fire_JogStateChanged; the base raises JogHalt whenever either jog button
		/// is released.
		/// </summary>
		public event JogStateChangedDelegate JogStateChanged;
		#endregion

		#region Member Variables
		protected DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl fpMeasurement;
		protected DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton96 rightButton;
		protected DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton96 leftButton;
		protected CalibrationDetails calibrationDetails;
		protected GroupBox calibrationGroupBox;
		protected Label instructionLabel;
		/// <summary>
		/// Last value reported by fpMeasurement; reset to 0 after each add.
		/// </summary>
		protected float measuredValue;
		protected Int32Delegate backgaugeCallbackDelegate;
		protected Int32Delegate bendingBeamCallbackDelegate;
		protected Int32Delegate clampingBeamCallbackDelegate;
		protected Int32Delegate radiusAdjustmentCallbackDelegate;
		protected Int32Delegate clampingBeamPressureCallbackDelegate;

		private TableLayoutPanel addTableLayoutPanel;
		private Button addButton;
		private Button referenceButton;
		private MachineAxisType measurementAxis;
		private FloatingPointFormat measurementFormat;
		/// <summary>
		/// Both flags must be true to enable the add button; only the measurement flag is cleared
		/// after an add.
		/// </summary>
		private bool isValidMeasurement;
		private bool isValidInputReading;
		private bool allowReferencingOfEncoder;
		#endregion

		#region Constructor(s)
		/// <summary>
		/// The flag is only read at Load, when it decides whether the reference button is shown;
		/// event wiring is also deferred to Load.
		/// </summary>
		public CalibrationBase(bool allowReferencingOfEncoder)
		{
			InitializeComponent();
			InitializeInstanceVariables();
			InitializeUI();

			this.allowReferencingOfEncoder = allowReferencingOfEncoder;

			this.Load += CalibrationBase_Load;
		}
		#endregion

		#region Initialization Methods
		private void InitializeInstanceVariables()
		{
			this.isValidMeasurement = false;
			this.isValidInputReading = false;
			this.measurementAxis = MachineAxisType.Backgauge;
			this.measurementFormat = null;
			this.measuredValue = 0.0f;

			this.backgaugeCallbackDelegate = null;
			this.bendingBeamCallbackDelegate = null;
			this.clampingBeamCallbackDelegate = null;
			this.radiusAdjustmentCallbackDelegate = null;
			this.clampingBeamPressureCallbackDelegate = null;
		}

		private void InitializeUI()
		{
			this.addTableLayoutPanel = new TableLayoutPanel();

			this.addButton = new Button();
			this.addButton.Dock = DockStyle.Fill;
			this.addButton.Margin = new Padding(0);
			this.addButton.MinimumSize = new System.Drawing.Size(120, 30);
			this.addButton.UseVisualStyleBackColor = true;

			this.referenceButton = new Button();
			this.referenceButton.Dock = DockStyle.Fill;
			this.referenceButton.Margin = new Padding(0);
			this.referenceButton.MinimumSize = new System.Drawing.Size(120, 30);
			this.referenceButton.UseVisualStyleBackColor = true;

			// Starts disabled because neither a measurement nor an input reading exists yet.
			this.addButton.Enabled = false;
		}

		/// <summary>
		/// Called from the Load handler, so the encoder subscription exists before InitializeOnLoad
		/// starts the capture.
		/// </summary>
		protected override void RegisterUIEvents()
		{
			MachineManager.Instance.CommunicationProxy.EncoderAnalogDataCapture += OnEncoderAnalogDataCapture;

			this.leftButton.MouseDown += leftButton_MouseDown;
			this.leftButton.MouseUp += leftButton_MouseUp;
			this.rightButton.MouseDown += rightButton_MouseDown;
			this.rightButton.MouseUp += rightButton_MouseUp;

			this.addButton.Click += addButton_Click;
			this.referenceButton.Click += referenceButton_Click;

			this.fpMeasurement.ValueUpdated += fpMeasurement_ValueUpdated;
		}

		/// <summary>
		/// With referencing allowed, five columns (33% / auto / 34% / auto / 33%) centre both
		/// buttons; otherwise three columns (50% / auto / 50%) centre the add button alone.
		/// </summary>
		private void InitializeOnLoad()
		{
			this.addTableLayoutPanel.Dock = DockStyle.Fill;
			this.addTableLayoutPanel.Margin = new Padding(0);
			this.addTableLayoutPanel.RowCount = 1;
			this.addTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

			if (allowReferencingOfEncoder)
			{
				this.addTableLayoutPanel.ColumnCount = 5;
				this.addTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));
				this.addTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
				this.addTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34));
				this.addTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
				this.addTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));

				this.addTableLayoutPanel.Controls.Add(this.referenceButton, 1, 0);
				this.addTableLayoutPanel.Controls.Add(this.addButton, 3, 0);
			}
			else
			{
				this.addTableLayoutPanel.ColumnCount = 3;
				this.addTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
				this.addTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
				this.addTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

				this.addTableLayoutPanel.Controls.Add(this.addButton, 1, 0);
			}

			// Row 8 of the side panel is the fixed 48-pixel row between two 20% spacer rows.
			this.sideTableLayoutPanel.Controls.Add(this.addTableLayoutPanel, 0, 8);

			// Uses the axis field as it stands at Load, so a subclass must set MeasurementAxis
			// before the control loads; changing it later does not restart the capture.
			MachineManager.Instance.CommunicationProxy.StartCalibrationEncoderAnalogCapture(this.measurementAxis);
		}

		private void TranslateUIText()
		{
			this.calibrationGroupBox.Text = string.Format(FormResource.CalibrateAxis, "???");
			this.measurementTextLabel.Text = FormResource.Measurement;
			this.inputTextLabel.Text = FormResource.InputReading;
			this.addButton.Text = FormResource.AddToList;
			this.referenceButton.Text = FormResource.ReferenceEncoder;
		}

		/// <summary>
		/// Runs the base cleanup first, then disposes the two child controls if they were created.
		/// </summary>
		protected override void CleanupControls()
		{
			base.CleanupControls();

			if (this.fpMeasurement != null)
				this.fpMeasurement.Dispose();

			if (this.calibrationDetails != null)
				this.calibrationDetails.Dispose();
		}
		#endregion

		#region De-Initialization Methods
		protected override void UnregisterUIEvents()
		{
			MachineManager.Instance.CommunicationProxy.EncoderAnalogDataCapture -= OnEncoderAnalogDataCapture;

			this.leftButton.MouseDown -= leftButton_MouseDown;
			this.leftButton.MouseUp -= leftButton_MouseUp;
			this.rightButton.MouseDown -= rightButton_MouseDown;
			this.rightButton.MouseUp -= rightButton_MouseUp;

			this.addButton.Click -= addButton_Click;

			this.fpMeasurement.ValueUpdated -= fpMeasurement_ValueUpdated;
		}
		#endregion

		#region Implementation Methods
		/// <summary>
		/// Lets calibrationDetails decide whether leaving is allowed; only on success is the
		/// reading handler removed and the capture stopped, after which the calling thread blocks
		/// for one second before returning.
		/// </summary>
		public bool CheckAndLeave(bool canCancel)
		{
			bool success = this.calibrationDetails.CheckAndLeave(canCancel);

			if (success)
			{
				MachineManager.Instance.CommunicationProxy.EncoderAnalogDataCapture -= OnEncoderAnalogDataCapture;
				MachineManager.Instance.CommunicationProxy.StopCalibrationEncoderAnalogCapture();

				Thread.Sleep(1000);
			}

			return success;
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Registration runs before InitializeOnLoad so readings from the capture it starts already
		/// reach OnEncoderAnalogDataCapture.
		/// </summary>
		private void CalibrationBase_Load(object sender, EventArgs e)
		{
			RegisterUIEvents();
			InitializeOnLoad();
			TranslateUIText();

			this.fpMeasurement.Focus();
		}

		/// <summary>
		/// Marks the measurement valid; the add button becomes enabled only if an encoder reading
		/// has also arrived, and focus moves to it.
		/// </summary>
		private void fpMeasurement_ValueUpdated(float newValue)
		{
			measuredValue = newValue;
			this.isValidMeasurement = true;
			this.addButton.Enabled = (this.isValidInputReading && this.isValidMeasurement);

			this.addButton.Focus();
		}

		/// <summary>
		/// Example: measured 12.5 with reading text "1520" adds Measurement 12.5, Count 1520; the
		/// editor then resets to 0 and the button stays disabled until a new value is entered,
		/// while the last reading remains valid.
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			ICalibrationMeasurement measurement = DatabaseLoadManager.Instance.GetNewCalibrationMeasurement();

			measurement.Measurement = this.measuredValue;
			// The text box is only written from an int in OnEncoderAnalogDataCapture, so this
			// parse reads back that value.
			measurement.Count = Convert.ToInt32(this.inputReadingTextBox.Text);
			this.calibrationDetails.AddMeasurement(measurement);

			this.measuredValue = 0.0f;
			this.fpMeasurement.InitData(measuredValue, this.measurementFormat, false);
			this.fpMeasurement.Focus();

			this.isValidMeasurement = false;
			this.addButton.Enabled = (this.isValidInputReading && this.isValidMeasurement);
		}

		/// <summary>
		/// After confirmation, existing measurements are cleared and the main panel is disabled
		/// until the completion callback re-enables it.
		/// </summary>
		private void referenceButton_Click(object sender, EventArgs e)
		{
			bool proceedWithReferencing = MessageDialogPresenter.ShowYesNoMessageDialog(String.Format(MessageResource.QuestionReferenceEncoder, Environment.NewLine));

			if (proceedWithReferencing)
			{
				this.calibrationDetails.ClearAllMeasurements();

				this.mainTableLayoutPanel.Enabled = false;

				// Subscribing before issuing the request means a completion that arrives straight
				// away is still handled.
				MachineManager.Instance.CommunicationProxy.ReferenceAxisEncoderComplete += OnReferenceAxisEncoderComplete;

				MachineManager.Instance.CommunicationProxy.ReferenceAxisEncoder(this.measurementAxis);
			}
		}

		/// <summary>
		/// The completion may arrive off the UI thread, so the call is re-dispatched with Invoke
		/// before touching controls.
		/// </summary>
		private void OnReferenceAxisEncoderComplete(bool isReferenced)
		{
			if (mainTableLayoutPanel.InvokeRequired)
			{
				this.Invoke(new BoolDelegate(OnReferenceAxisEncoderComplete), isReferenced);
			}
			else
			{
				// Unsubscribing here makes the handler run once per reference request; the next
				// click subscribes again.
				MachineManager.Instance.CommunicationProxy.ReferenceAxisEncoderComplete -= OnReferenceAxisEncoderComplete;

				if (!isReferenced)
				{
					MessageDialogPresenter.ShowOKMessageDialog(MessageResource.EncoderNotReferenced);
				}
				else
				{
					MessageDialogPresenter.ShowOKMessageDialog(MessageResource.EncoderReferenced);
				}

				this.mainTableLayoutPanel.Enabled = true;
			}
		}

		/// <summary>
		/// Readings may arrive off the UI thread and are re-dispatched with Invoke; exceptions
		/// raised inside the try are caught and not rethrown.
		/// </summary>
		private void OnEncoderAnalogDataCapture(int newInputReading)
		{
			try
			{
				if (this.inputReadingTextBox.InvokeRequired)
				{
					this.Invoke(new Int32Delegate(OnEncoderAnalogDataCapture), newInputReading);
				}
				else
				{
					this.inputReadingTextBox.Text = newInputReading.ToString();

					this.isValidInputReading = true;
					this.addButton.Enabled = (this.isValidInputReading && this.isValidMeasurement);
				}
			}
			catch (Exception exc)
			{
				string test = exc.Message;
			}
		}

		/// <summary>
		/// Jog starts on press through the subclass override and stops on release via JogHalt.
		/// </summary>
		private void leftButton_MouseDown(object sender, MouseEventArgs e)
		{
			StartLeftActivity();
		}

		private void leftButton_MouseUp(object sender, MouseEventArgs e)
		{
			Fire_JogStateChanged(JogState.JogHalt);

			// Focus returns to the measurement editor so a value can be typed straight after
			// jogging.
			this.fpMeasurement.Focus();
		}

		private void rightButton_MouseDown(object sender, MouseEventArgs e)
		{
			StartRightActivity();
		}

		private void rightButton_MouseUp(object sender, MouseEventArgs e)
		{
			Fire_JogStateChanged(JogState.JogHalt);

			this.fpMeasurement.Focus();
		}
		#endregion

		#region Virtual Implementation Methods
		/// <summary>
		/// The base versions throw NotImplementedException, so a subclass that does not override
		/// both makes pressing that jog button throw.
		/// </summary>
		protected virtual void StartLeftActivity()
		{
			throw new NotImplementedException("This must be implemented in a subclass!");
		}

		protected virtual void StartRightActivity()
		{
			throw new NotImplementedException("This must be implemented in a subclass!");
		}
		#endregion

		#region Properties
		/// <summary>
		/// A null format is stored but not pushed; a non-null one is passed to calibrationDetails
		/// and reloads the editor with the current value.
		/// </summary>
		protected FloatingPointFormat MeasurementFormat
		{
			get { return this.measurementFormat; }
			set
			{
				this.measurementFormat = value;

				if (this.measurementFormat != null)
				{
					this.calibrationDetails.MeasurementFormat = this.measurementFormat;

					this.fpMeasurement.InitData(this.measuredValue, this.measurementFormat, false);
				}
			}
		}

		/// <summary>
		/// Keeps calibrationDetails on the same axis as this control.
		/// </summary>
		protected MachineAxisType MeasurementAxis
		{
			get { return this.measurementAxis; }
			set
			{
				this.measurementAxis = value;
				this.calibrationDetails.MeasurementAxis = this.measurementAxis;
			}
		}
		#endregion

		#region Event Firing Methods
		/// <summary>
		/// Checks for subscribers first, since raising an event with no handlers would throw
		/// NullReferenceException.
		/// </summary>
		protected void Fire_JogStateChanged(JogState newState)
		{
			if (JogStateChanged != null)
				JogStateChanged(newState);
		}
		#endregion

		#region Disposal Methods
		/// <summary>
		/// A call from a non-UI thread is posted to the UI thread with BeginInvoke and returns
		/// before disposal happens.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new DisposeDelegate(Dispose), disposing);
			}
			else
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}

				base.Dispose(disposing);
			}
		}
		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel mainTableLayoutPanel;
		private TableLayoutPanel sideTableLayoutPanel;
		private TableLayoutPanel jogButtonTableLayoutPanel;
		private Label measurementTextLabel;
		private Label inputTextLabel;
		private TextBox inputReadingTextBox;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fpMeasurement = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
			this.measurementTextLabel = new System.Windows.Forms.Label();
			this.inputTextLabel = new System.Windows.Forms.Label();
			this.inputReadingTextBox = new System.Windows.Forms.TextBox();
			this.calibrationDetails = new DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Calibration.CalibrationDetails();
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.sideTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.instructionLabel = new System.Windows.Forms.Label();
			this.jogButtonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.rightButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton96();
			this.leftButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXImageButton96();
			this.calibrationGroupBox = new System.Windows.Forms.GroupBox();
			System.Windows.Forms.TableLayoutPanel measurementTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			System.Windows.Forms.TableLayoutPanel countTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			measurementTableLayoutPanel.SuspendLayout();
			countTableLayoutPanel.SuspendLayout();
			this.mainTableLayoutPanel.SuspendLayout();
			this.sideTableLayoutPanel.SuspendLayout();
			this.jogButtonTableLayoutPanel.SuspendLayout();
			this.calibrationGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// measurementTableLayoutPanel
			// 
			measurementTableLayoutPanel.ColumnCount = 4;
			measurementTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			measurementTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			measurementTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			measurementTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			measurementTableLayoutPanel.Controls.Add(this.fpMeasurement, 2, 0);
			measurementTableLayoutPanel.Controls.Add(this.measurementTextLabel, 1, 0);
			measurementTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			measurementTableLayoutPanel.Location = new System.Drawing.Point(0, 438);
			measurementTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			measurementTableLayoutPanel.Name = "measurementTableLayoutPanel";
			measurementTableLayoutPanel.RowCount = 1;
			measurementTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			measurementTableLayoutPanel.Size = new System.Drawing.Size(300, 30);
			measurementTableLayoutPanel.TabIndex = 2;
			// 
			// fpMeasurement
			// 
			this.fpMeasurement.AllowNegative = false;
			this.fpMeasurement.AllowZeroPassThrough = false;
			this.fpMeasurement.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.fpMeasurement.InitialValue = 0F;
			this.fpMeasurement.Location = new System.Drawing.Point(150, 2);
			this.fpMeasurement.LowerLimit = 0F;
			this.fpMeasurement.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.fpMeasurement.Name = "fpMeasurement";
			this.fpMeasurement.Size = new System.Drawing.Size(150, 26);
			this.fpMeasurement.TabIndex = 1;
			this.fpMeasurement.UpperLimit = 0F;
			this.fpMeasurement.ValueChanged = false;
			// 
			// measurementTextLabel
			// 
			this.measurementTextLabel.AutoSize = true;
			this.measurementTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.measurementTextLabel.Location = new System.Drawing.Point(0, 0);
			this.measurementTextLabel.Margin = new System.Windows.Forms.Padding(0);
			this.measurementTextLabel.Name = "measurementTextLabel";
			this.measurementTextLabel.Size = new System.Drawing.Size(150, 30);
			this.measurementTextLabel.TabIndex = 0;
			this.measurementTextLabel.Text = "Measurement";
			this.measurementTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// countTableLayoutPanel
			// 
			countTableLayoutPanel.ColumnCount = 4;
			countTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			countTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			countTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			countTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			countTableLayoutPanel.Controls.Add(this.inputTextLabel, 1, 0);
			countTableLayoutPanel.Controls.Add(this.inputReadingTextBox, 2, 0);
			countTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			countTableLayoutPanel.Location = new System.Drawing.Point(0, 468);
			countTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			countTableLayoutPanel.Name = "countTableLayoutPanel";
			countTableLayoutPanel.RowCount = 1;
			countTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			countTableLayoutPanel.Size = new System.Drawing.Size(300, 30);
			countTableLayoutPanel.TabIndex = 3;
			// 
			// inputTextLabel
			// 
			this.inputTextLabel.AutoSize = true;
			this.inputTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inputTextLabel.Location = new System.Drawing.Point(0, 0);
			this.inputTextLabel.Margin = new System.Windows.Forms.Padding(0);
			this.inputTextLabel.Name = "inputTextLabel";
			this.inputTextLabel.Size = new System.Drawing.Size(150, 30);
			this.inputTextLabel.TabIndex = 0;
			this.inputTextLabel.Text = "Input Reading";
			this.inputTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// inputReadingTextBox
			// 
			this.inputReadingTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.inputReadingTextBox.Enabled = false;
			this.inputReadingTextBox.Location = new System.Drawing.Point(150, 2);
			this.inputReadingTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.inputReadingTextBox.Name = "inputReadingTextBox";
			this.inputReadingTextBox.Size = new System.Drawing.Size(150, 26);
			this.inputReadingTextBox.TabIndex = 1;
			// 
			// calibrationDetails
			// 
			this.calibrationDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calibrationDetails.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.calibrationDetails.Location = new System.Drawing.Point(342, 25);
			this.calibrationDetails.Margin = new System.Windows.Forms.Padding(10, 25, 10, 15);
			this.calibrationDetails.MeasurementAxis = DRADEREX.Pathfinder.Data.Enums.MachineAxisType.Backgauge;
			this.calibrationDetails.MeasurementFormat = null;
			this.calibrationDetails.Name = "calibrationDetails";
			this.calibrationDetails.Size = new System.Drawing.Size(300, 536);
			this.calibrationDetails.TabIndex = 0;
			// 
			// mainTableLayoutPanel
			// 
			this.mainTableLayoutPanel.ColumnCount = 5;
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.mainTableLayoutPanel.Controls.Add(this.sideTableLayoutPanel, 1, 0);
			this.mainTableLayoutPanel.Controls.Add(this.calibrationDetails, 3, 0);
			this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
			this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 1;
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.Size = new System.Drawing.Size(667, 576);
			this.mainTableLayoutPanel.TabIndex = 0;
			// 
			// sideTableLayoutPanel
			// 
			this.sideTableLayoutPanel.ColumnCount = 1;
			this.sideTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.sideTableLayoutPanel.Controls.Add(countTableLayoutPanel, 0, 6);
			this.sideTableLayoutPanel.Controls.Add(this.instructionLabel, 0, 1);
			this.sideTableLayoutPanel.Controls.Add(this.jogButtonTableLayoutPanel, 0, 3);
			this.sideTableLayoutPanel.Controls.Add(measurementTableLayoutPanel, 0, 5);
			this.sideTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sideTableLayoutPanel.Location = new System.Drawing.Point(14, 0);
			this.sideTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.sideTableLayoutPanel.Name = "sideTableLayoutPanel";
			this.sideTableLayoutPanel.RowCount = 10;
			this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
			this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
			this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.sideTableLayoutPanel.Size = new System.Drawing.Size(300, 576);
			this.sideTableLayoutPanel.TabIndex = 1;
			// 
			// instructionLabel
			// 
			this.instructionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.instructionLabel.Location = new System.Drawing.Point(10, 14);
			this.instructionLabel.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.instructionLabel.Name = "instructionLabel";
			this.instructionLabel.Size = new System.Drawing.Size(280, 300);
			this.instructionLabel.TabIndex = 0;
			this.instructionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// jogButtonTableLayoutPanel
			// 
			this.jogButtonTableLayoutPanel.ColumnCount = 5;
			this.jogButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.jogButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
			this.jogButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
			this.jogButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
			this.jogButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.jogButtonTableLayoutPanel.Controls.Add(this.rightButton, 3, 0);
			this.jogButtonTableLayoutPanel.Controls.Add(this.leftButton, 1, 0);
			this.jogButtonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jogButtonTableLayoutPanel.Location = new System.Drawing.Point(0, 328);
			this.jogButtonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.jogButtonTableLayoutPanel.Name = "jogButtonTableLayoutPanel";
			this.jogButtonTableLayoutPanel.RowCount = 1;
			this.jogButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.jogButtonTableLayoutPanel.Size = new System.Drawing.Size(300, 96);
			this.jogButtonTableLayoutPanel.TabIndex = 1;
			// 
			// rightButton
			// 
			this.rightButton.BackColor = System.Drawing.Color.Transparent;
			this.rightButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.rightButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightButton.FlatAppearance.BorderSize = 0;
			this.rightButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.rightButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.rightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rightButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.rightButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rightButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rightButton.Location = new System.Drawing.Point(156, 0);
			this.rightButton.Margin = new System.Windows.Forms.Padding(0);
			this.rightButton.MaximumSize = new System.Drawing.Size(96, 96);
			this.rightButton.MinimumSize = new System.Drawing.Size(96, 96);
			this.rightButton.Name = "rightButton";
			this.rightButton.Size = new System.Drawing.Size(96, 96);
			this.rightButton.TabIndex = 12;
			this.rightButton.UseVisualStyleBackColor = false;
			// 
			// leftButton
			// 
			this.leftButton.BackColor = System.Drawing.Color.Transparent;
			this.leftButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.leftButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leftButton.FlatAppearance.BorderSize = 0;
			this.leftButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.leftButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.leftButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.leftButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.leftButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.leftButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.leftButton.Location = new System.Drawing.Point(14, 0);
			this.leftButton.Margin = new System.Windows.Forms.Padding(0);
			this.leftButton.MaximumSize = new System.Drawing.Size(96, 96);
			this.leftButton.MinimumSize = new System.Drawing.Size(96, 96);
			this.leftButton.Name = "leftButton";
			this.leftButton.Size = new System.Drawing.Size(96, 96);
			this.leftButton.TabIndex = 11;
			this.leftButton.UseVisualStyleBackColor = false;
			// 
			// calibrationGroupBox
			// 
			this.calibrationGroupBox.Controls.Add(this.mainTableLayoutPanel);
			this.calibrationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calibrationGroupBox.Location = new System.Drawing.Point(0, 0);
			this.calibrationGroupBox.Name = "calibrationGroupBox";
			this.calibrationGroupBox.Size = new System.Drawing.Size(673, 601);
			this.calibrationGroupBox.TabIndex = 1;
			this.calibrationGroupBox.TabStop = false;
			this.calibrationGroupBox.Text = "Calibrate";
			// 
			// CalibrationBase
			// 
			this.Controls.Add(this.calibrationGroupBox);
			this.Name = "CalibrationBase";
			this.Size = new System.Drawing.Size(673, 601);
			measurementTableLayoutPanel.ResumeLayout(false);
			measurementTableLayoutPanel.PerformLayout();
			countTableLayoutPanel.ResumeLayout(false);
			countTableLayoutPanel.PerformLayout();
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.sideTableLayoutPanel.ResumeLayout(false);
			this.jogButtonTableLayoutPanel.ResumeLayout(false);
			this.calibrationGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
