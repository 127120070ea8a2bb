/*
 * A WinForms user control that shows one close-hem machine step: a summary row with the step
 * number, backgauge position and an inside or outside hem picture, and a details panel with
 * numeric edits and two checkboxes. The details panel is visible only while the step is selected.
 * The constructor builds the controls and loads the images, and the Load event then wires the
 * handlers, collapses rows the base flags disallow, and sets localized text. User edits are
 * written into base-class properties and announced through Fire_ValueChanged. The Update overrides
 * push values back into the controls, marshalling onto the UI thread through Invoke, and three
 * focus flags drive validation and keyboard advance or retreat.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations
{
	/// <summary>
	/// Derives from MachineStepsOperationBase and fills in its hooks for event wiring, validation,
	/// navigation, sizing and pushing values into the controls.
	/// </summary>
	internal class MachineStepsOperationCloseHem : DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations.MachineStepsOperationBase
	{
		#region Constructor(s)

		/// <summary>
		/// InitializeComponent must run first, because InitializeUI assigns images and colours to
		/// the designer-created controls.
		/// </summary>
		public MachineStepsOperationCloseHem()
		{
			InitializeComponent();

			//
			// Init Variables, etc
			//
			InitializeInstanceVariables();
			InitializeUI();

			// Event wiring and row trimming are deferred to Load, so IsPressureAllowed, StepNumber
			// and the other base values are read when the control loads, not when it is
			// constructed.
			this.Load += new EventHandler(MachineStepsOperationCloseHem_Load);
		}

		/// <summary>
		/// No edit has focus at start, and isCloseInsideMachine starts true to match the hemInside
		/// picture set in InitializeUI, so the property setter's change check agrees with what is
		/// shown.
		/// </summary>
		private void InitializeInstanceVariables()
		{
			isBackgaugeOffsetFocus = false;
			isClampPressureFocus = false;
			isClampOpenFocus = false;
			isCloseInsideMachine = true;
		}

		private void InitializeUI()
		{
			// Both hem images are created here and owned by this control; CleanupControls disposes
			// them.
			hemInside = ImageFactory.GetImage(ImageFactory.ImageCategory.MachineStepsControl, ImageFactory.PathfinderButtonImageType.HemInside);
			hemOutside = ImageFactory.GetImage(ImageFactory.ImageCategory.MachineStepsControl, ImageFactory.PathfinderButtonImageType.HemOutside);

			stepPictureBox.Image = hemInside;
			stepNumberButton.Text = string.Empty;		// This is for design view.
			stepNumberButton.BackColor = stepNumberColor;
			this.BackColor = MachineStepsOperationBase.UnselectedStepColor;

			// The same checkmark image instance is later assigned to both checkboxes by
			// UpdateEnabled and UpdateBatchStop.
			checkmark = ImageFactory.GetImage(ImageFactory.ImageCategory.GeneralButtons, ImageFactory.GeneralButtonImageType.Checkmark);
			enabledCheckbox.Image = checkmark;
		}
		#endregion

		#region UI Event Subscription/Unsubscription

		/// <summary>
		/// Called from the Load handler. Every subscription here has a matching removal in
		/// UnregisterUIEvents, so any handler added here must also be removed there.
		/// </summary>
		protected override void RegisterUIEvents()
		{
			mainTableLayoutPanel.Click += OnClick;
			summaryTableLayoutPanel.Click += OnClick;
			positionLabel.Click += OnClick;
			positionTextLabel.Click += OnClick;
			hemTextLabel.Click += OnClick;
			stepPictureBox.Click += OnClick;
			// Only the step number button asks for the operation to become current; the other
			// summary parts raise a plain operation click.
			stepNumberButton.Click += OnMakeOperationCurrentClick;

			backgaugeOffsetLabel.Click += OnBackgaugeOffsetClick;
			backgaugeOffsetFPEdit.Click += OnBackgaugeOffsetClick;

			clampOpenLabel.Click += OnClampOpenPositionClick;
			clampOpenFPEdit.Click += OnClampOpenPositionClick;

			pressureLabel.Click += OnPressureClick;
			pressureIntEdit.Click += OnPressureClick;

			// The backgauge position and hem offset edits get no handlers in this class, so
			// clicking their labels moves focus to the backgauge offset edit instead.
			backgaugePositionLabel.Click += OnBackgaugeOffsetClick;

			hemOffsetLabel.Click += OnBackgaugeOffsetClick;

			// The spinner events.
			backgaugeOffsetFPEdit.Enter += backgaugeOffsetFPEdit_Enter;
			// Enter and Leave keep the three focus flags in step with the real focus, which
			// ForceControlValidation and AdvanceOrRetreat depend on.
			backgaugeOffsetFPEdit.Leave += backgaugeOffsetFPEdit_Leave;
			clampOpenFPEdit.Enter += clampOpenFPEdit_Enter;
			clampOpenFPEdit.Leave += clampOpenFPEdit_Leave;
			pressureIntEdit.Enter += pressureIntEdit_Enter;
			pressureIntEdit.Leave += pressureIntEdit_Leave;

			// ValueUpdated stores the value into the base property and announces it;
			// LimitsExceeded reports the rejected text and puts focus back on the edit.
			backgaugeOffsetFPEdit.ValueUpdated += new FloatDelegate(backgaugeOffsetFPEdit_ValueUpdated);
			backgaugeOffsetFPEdit.LimitsExceeded += backgaugeOffsetFPEdit_LimitsExceeded;

			pressureIntEdit.ValueUpdated += new Int32Delegate(pressureIntEdit_ValueUpdated);
			pressureIntEdit.LimitsExceeded += pressureIntEdit_LimitsExceeded;

			clampOpenFPEdit.ValueUpdated += new FloatDelegate(clampOpenFPEdit_ValueUpdated);
			clampOpenFPEdit.LimitsExceeded += clampOpenFPEdit_LimitsExceeded;

			// Setup the enabled checkbox stuff.
			batchStopLabel.Click += OnBatchStopClick;
			batchStopCheckbox.Click += OnBatchStopClick;

			enabledLabel.Click += OnEnabledClick;
			enabledCheckbox.Click += OnEnabledClick;
		}

		/// <summary>
		/// Collapses the rows hidden by the base flags. The heights removed here match what
		/// GetDesiredHeight subtracts, so the two must change together.
		/// </summary>
		private void InitializeOnLoad()
		{
			if(IsPressureAllowed == false)
			{
				this.pressureLabel.Visible = false;
				this.pressureIntEdit.Visible = false;

				// Row 1 of the numeric table holds the pressure label and edit; setting its height
				// to 0 removes the gap the hidden controls would leave.
				this.numericTableLayoutPanel.RowStyles[1].Height = 0;
			}

			if(IsBatchStopAllowed == false)
			{
				this.batchStopLabel.Visible = false;
				this.batchStopCheckbox.Visible = false;
			}

			if(IsEnableAllowed == false)
			{
				this.enabledLabel.Visible = false;
				this.enabledCheckbox.Visible = false;
			}

			if(IsBatchStopAllowed == false && IsEnableAllowed == false)
			{
				// Row 0 of the details table is the 36-pixel checkbox row, and it collapses only
				// when both checkboxes are hidden.
				this.detailsTableLayoutPanel.RowStyles[0].Height = 0;
			}

			// A positive step number is shown as two digits, so 7 becomes "07" and 12 stays "12";
			// zero or a negative number shows "??".
			if(StepNumber > 0)
			{
				this.stepNumberButton.Text = StepNumber.ToString("00");
			}
			else
			{
				this.stepNumberButton.Text = "??";
			}
		}

		/// <summary>
		/// Replaces the designer's English text with resource strings at load time;
		/// clampClosedLabel gets its text here even though it has no click handler.
		/// </summary>
		private void TranslateUIText()
		{
			this.positionTextLabel.Text = ViewPresenter.Resources.FormResource.Position;
			this.hemTextLabel.Text = ViewPresenter.Resources.FormResource.Close;
			this.enabledLabel.Text = ViewPresenter.Resources.FormResource.Enabled;
			this.batchStopLabel.Text = ViewPresenter.Resources.FormResource.BatchStop;

			this.backgaugeOffsetLabel.Text = ViewPresenter.Resources.FormResource.BackgaugeOffset;
			this.pressureLabel.Text = ViewPresenter.Resources.FormResource.Pressure;
			this.clampOpenLabel.Text = ViewPresenter.Resources.FormResource.ClampOpenPosition;
			this.hemOffsetLabel.Text = ViewPresenter.Resources.FormResource.HemOffset;
			this.clampClosedLabel.Text = ViewPresenter.Resources.FormResource.ClampClosedPosition;
			this.backgaugePositionLabel.Text = ViewPresenter.Resources.FormResource.BackgaugePosition;
		}

		/// <summary>
		/// The finalizer passes false, so Dispose skips CleanupControls and only marks the control
		/// disposed and calls the base.
		/// </summary>
		~MachineStepsOperationCloseHem()
		{
			Dispose(false);
		}

		/// <summary>
		/// The control is hidden and layout is suspended before anything is torn down, and handlers
		/// are removed before the edits they point at are disposed.
		/// </summary>
		protected override void CleanupControls()
		{
			base.CleanupControls();

			this.Visible = false;

			SuspendLayout();

			UnregisterUIEvents();

			// Both checkboxes may be showing the shared checkmark, so both are cleared before the
			// image is disposed.
			enabledCheckbox.Image = null;
			batchStopCheckbox.Image = null;
			if (checkmark != null)
			{
				checkmark.Dispose();
			}

			// The picture box is cleared before either hem image is disposed, so it never holds a
			// disposed image.
			stepPictureBox.Image = null;
			if (hemInside != null)
			{
				hemInside.Dispose();
			}
			if (hemOutside != null)
			{
				hemOutside.Dispose();
			}

			// Each designer edit control is disposed directly here.
			this.backgaugePositionFPEdit.Dispose();
			this.backgaugeOffsetFPEdit.Dispose();
			this.hemOffsetFPEdit.Dispose();
			this.clampOpenFPEdit.Dispose();
			this.clampClosedFPEdit.Dispose();
			this.pressureIntEdit.Dispose();
		}

		/// <summary>
		/// Mirror of RegisterUIEvents; it runs from CleanupControls during disposal.
		/// </summary>
		protected override void UnregisterUIEvents()
		{
			mainTableLayoutPanel.Click -= OnClick;
			summaryTableLayoutPanel.Click -= OnClick;
			positionLabel.Click -= OnClick;
			positionTextLabel.Click -= OnClick;
			hemTextLabel.Click -= OnClick;
			stepPictureBox.Click -= OnClick;
			stepNumberButton.Click -= OnMakeOperationCurrentClick;

			backgaugeOffsetLabel.Click -= OnBackgaugeOffsetClick;
			backgaugeOffsetFPEdit.Click -= OnBackgaugeOffsetClick;

			clampOpenLabel.Click -= OnClampOpenPositionClick;
			clampOpenFPEdit.Click -= OnClampOpenPositionClick;

			pressureLabel.Click -= OnPressureClick;
			pressureIntEdit.Click -= OnPressureClick;

			backgaugePositionLabel.Click -= OnBackgaugeOffsetClick;

			hemOffsetLabel.Click -= OnBackgaugeOffsetClick;

			// The spinner events.
			backgaugeOffsetFPEdit.Enter -= backgaugeOffsetFPEdit_Enter;
			backgaugeOffsetFPEdit.Leave -= backgaugeOffsetFPEdit_Leave;
			clampOpenFPEdit.Enter -= clampOpenFPEdit_Enter;
			clampOpenFPEdit.Leave -= clampOpenFPEdit_Leave;
			pressureIntEdit.Enter -= pressureIntEdit_Enter;
			pressureIntEdit.Leave -= pressureIntEdit_Leave;
			
			backgaugeOffsetFPEdit.ValueUpdated -= backgaugeOffsetFPEdit_ValueUpdated;
			backgaugeOffsetFPEdit.LimitsExceeded -= backgaugeOffsetFPEdit_LimitsExceeded;

			pressureIntEdit.ValueUpdated -= pressureIntEdit_ValueUpdated;
			pressureIntEdit.LimitsExceeded -= pressureIntEdit_LimitsExceeded;

			clampOpenFPEdit.ValueUpdated -= clampOpenFPEdit_ValueUpdated;
			clampOpenFPEdit.LimitsExceeded -= clampOpenFPEdit_LimitsExceeded;

			// Setup the enabled checkbox stuff.
			batchStopLabel.Click -= OnBatchStopClick;
			batchStopCheckbox.Click -= OnBatchStopClick;

			enabledLabel.Click -= OnEnabledClick;
			enabledCheckbox.Click -= OnEnabledClick;
		}
		#endregion

		#region Properties


		/// <summary>
		/// The setter acts only when the value changes and then swaps the summary picture through
		/// UpdateCloseInsideMachine, which may marshal to the UI thread.
		/// </summary>
		public bool IsCloseInsideMachine
		{
			get
			{
				return isCloseInsideMachine;
			}
			set
			{
				if (value != isCloseInsideMachine)
				{
					isCloseInsideMachine = value;
					UpdateCloseInsideMachine(isCloseInsideMachine);
				}
			}
		}
		#endregion

		#region UI Handlers

		/// <summary>
		/// The order is wire events, then collapse rows and set the step number, then translate
		/// labels.
		/// </summary>
		private void MachineStepsOperationCloseHem_Load(object sender, EventArgs e)
		{
			RegisterUIEvents();
			InitializeOnLoad();
			TranslateUIText();
		}

		#region NumericUpDown event handlers

		/// <summary>
		/// Forwards the rejected value and limits as text to the base, then returns focus so the
		/// entry can be corrected.
		/// </summary>
		private void clampOpenFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
		{
			this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
			clampOpenFPEdit.Focus();
		}

		/// <summary>
		/// The value is stored first and then read back from the property, cast to float, for the
		/// change notification.
		/// </summary>
		private void clampOpenFPEdit_ValueUpdated(float newValue)
		{
			ClampOpenPosition = newValue;
			Fire_ValueChanged(OperationPropertyType.ClampOpenPosition, (float)ClampOpenPosition);
		}

		private void pressureIntEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
		{
			this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
			pressureIntEdit.Focus();
		}

		/// <summary>
		/// Same flow as the clamp open edit, with an integer value.
		/// </summary>
		private void pressureIntEdit_ValueUpdated(int value)
		{
			ClampPressure = value;
			Fire_ValueChanged(OperationPropertyType.ClampPressure, ClampPressure);
		}

		private void backgaugeOffsetFPEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
		{
			this.Fire_LimitsExceeded(value, lowerLimit, upperLimit);
			backgaugeOffsetFPEdit.Focus();
		}

		private void backgaugeOffsetFPEdit_ValueUpdated(float value)
		{
			BackgaugeOffset = value;
			Fire_ValueChanged(OperationPropertyType.BackgaugeOffset, (float)BackgaugeOffset);
		}

		#endregion

		#region Click Handlers

		/// <summary>
		/// Toggles the current flag and reports it as 1 for on and 0 for off.
		/// </summary>
		private void OnBatchStopClick(object sender, System.EventArgs e)
		{
			bool value = !IsBatchStop;

			this.IsBatchStop = value;
			this.Fire_ValueChanged(OperationPropertyType.BatchStop, (value == true) ? 1 : 0);
		}

		/// <summary>
		/// While the operation is current, clicks on Enabled are ignored and nothing is fired.
		/// </summary>
		private void OnEnabledClick(object sender, System.EventArgs e)
		{
			if (IsCurrent == false)
			{
				bool value = !IsEnabled;

				this.IsEnabled = value;
				this.Fire_ValueChanged(OperationPropertyType.Enabled, (value == true) ? 1 : 0);
			}
		}

		/// <summary>
		/// Shared by all summary parts, so clicking anywhere on the step except its number raises
		/// the same operation click.
		/// </summary>
		private void OnClick(object sender, System.EventArgs e)
		{
			Fire_OperationClick();
		}

		private void OnMakeOperationCurrentClick(object sender, System.EventArgs e)
		{
			Fire_MakeOperationCurrentClick();
		}

		private void OnPressureClick(object sender, EventArgs e)
		{
			this.pressureIntEdit.Focus();
		}

		private void OnClampOpenPositionClick(object sender, System.EventArgs e)
		{
			this.clampOpenFPEdit.Focus();
		}

		private void OnBackgaugeOffsetClick(object sender, System.EventArgs e)
		{
			this.backgaugeOffsetFPEdit.Focus();
		}

		#endregion

		#region Focus Event Handlers

		private void pressureIntEdit_Leave(object sender, System.EventArgs e)
		{
			isClampPressureFocus = false;
		}

		private void pressureIntEdit_Enter(object sender, System.EventArgs e)
		{
			isClampPressureFocus = true;
		}

		private void clampOpenFPEdit_Leave(object sender, System.EventArgs e)
		{
			isClampOpenFocus = false;
		}

		private void clampOpenFPEdit_Enter(object sender, System.EventArgs e)
		{
			isClampOpenFocus = true;
		}

		private void backgaugeOffsetFPEdit_Leave(object sender, System.EventArgs e)
		{
			isBackgaugeOffsetFocus = false;
		}

		private void backgaugeOffsetFPEdit_Enter(object sender, System.EventArgs e)
		{
			isBackgaugeOffsetFocus = true;
		}
		#endregion

		#endregion

		#region Delegate implementation

		/// <summary>
		/// Checks backgauge offset, then pressure, then clamp open, and returns the first focused
		/// edit's ForceVerify result; if none of the three has focus, it returns true.
		/// </summary>
		protected override bool ForceControlValidation()
		{
			if (isBackgaugeOffsetFocus == true)
			{
				return (backgaugeOffsetFPEdit.ForceVerify());
			}

			if (isClampPressureFocus == true)
			{
				return (pressureIntEdit.ForceVerify());
			}

			if (isClampOpenFocus == true)
			{
				return (clampOpenFPEdit.ForceVerify());
			}

			return (true);
		}

		/// <summary>
		/// Forward order is backgauge offset, then pressure, then clamp open, then back to
		/// backgauge offset. Backward runs the reverse way. Pressure is skipped when it is not
		/// allowed. With no edit focused, advance starts at backgauge offset and retreat at clamp
		/// open.
		/// </summary>
		protected override void AdvanceOrRetreat(bool isAdvance)
		{
			if (isAdvance == true)
			{
				if (isClampOpenFocus == true)
				{
					// Clamp Open -> Backgauge Offset
					backgaugeOffsetFPEdit.Focus();
				}
				else if (isClampPressureFocus == true)
				{
					// Pressure -> Clamp Open
					clampOpenFPEdit.Focus();
				}
				else if(isBackgaugeOffsetFocus == true)
				{
					// Backgauge Offset -> Pressure
					if (this.IsPressureAllowed == true)
					{
						this.pressureIntEdit.Focus();
					}
					else
					{
						this.clampOpenFPEdit.Focus();
					}
				}
				else
				{
					backgaugeOffsetFPEdit.Focus();
				}
			}
			else
			{
				if (this.isBackgaugeOffsetFocus == true)
				{
					// Backgauge Offset <- Clamp Open
					clampOpenFPEdit.Focus();
				}
				else if (this.isClampPressureFocus == true)
				{
					// Pressure <- Backgauge Offset, the step back from pressure.
					backgaugeOffsetFPEdit.Focus();
				}
				else if (this.isClampOpenFocus == true)
				{
					// Clamp Open <- Pressure
					if (this.IsPressureAllowed == true)
					{
						this.pressureIntEdit.Focus();
					}
					else
					{
						this.backgaugeOffsetFPEdit.Focus();
					}
				}
				else
				{
					clampOpenFPEdit.Focus();
				}
			}
		}

		/// <summary>
		/// 310 matches the designer height. With pressure hidden and both checkboxes hidden, the
		/// result is 310 - 35 - 36 = 239, matching the rows collapsed in InitializeOnLoad.
		/// </summary>
		protected override int GetDesiredHeight()
		{
			int height = 310;

			if (IsPressureAllowed == false)
			{
				height = height - 35;
			}

			if (IsBatchStopAllowed == false && IsEnableAllowed == false)
			{
				height = height - 36;
			}

			return (height);
		}

		/// <summary>
		/// Calls from another thread are re-posted through Invoke with the same argument. The
		/// details panel is visible only while the step is selected.
		/// </summary>
		protected override void UpdateSelection(bool isSelected)
		{
			if (this.InvokeRequired == true)
			{
				this.Invoke(new BoolDelegate(UpdateSelection), new object[] {isSelected});
				return;
			}

			// Colours are applied before the base update runs, and focus moves only after the
			// details panel is made visible.
			summaryTableLayoutPanel.BackColor = (isSelected == true) ? GetSelectedColor() : GetUnselectedColor();
			summaryTableLayoutPanel.ForeColor = GetTextColor();
			detailsTableLayoutPanel.Visible = isSelected;

			base.UpdateSelection(isSelected);

			if(isSelected == true)
			{
				// For now, just force focus to current.
				this.backgaugeOffsetFPEdit.Focus();
			}
		}

		/// <summary>
		/// Refreshes the summary and step number colours from the current base state, marshalling
		/// to the UI thread when needed.
		/// </summary>
		protected override void UpdateColors()
		{
			if (this.InvokeRequired == true)
			{
				this.Invoke(new EmptyDelegate(UpdateColors), null);
				return;
			}

			summaryTableLayoutPanel.BackColor = (IsSelected == true) ? GetSelectedColor() : GetUnselectedColor();
			summaryTableLayoutPanel.ForeColor = GetTextColor();
			stepNumberButton.BackColor = GetStepNumberColor();
		}

		/// <summary>
		/// Pushes the position into both the summary label and the details edit, each formatted
		/// with BackgaugePositionFormat.
		/// </summary>
		protected override void UpdateBackgaugePosition(float backgaugePosition)
		{
			if (this.backgaugePositionFPEdit.InvokeRequired == true)
			{
				this.Invoke(new FloatDelegate(UpdateBackgaugePosition), new object[] {backgaugePosition});
				return;
			}

			// -1 is shown as zero, so an incoming -1 displays as a formatted 0.
			if(-1 == backgaugePosition)
			{
				backgaugePosition = 0;
			}

			// Backgauge Position control.
			positionLabel.Text = FormatFunctions.ConvertToFormattedString(backgaugePosition, NumericTextDisplayFormats.BackgaugePositionFormat, true);
			backgaugePositionFPEdit.InitData(backgaugePosition, NumericTextDisplayFormats.BackgaugePositionFormat, true);
		}

		/// <summary>
		/// Same pattern as UpdateBackgaugePosition: marshal, map -1 to 0, then initialise the edit.
		/// </summary>
		protected override void UpdateHemOffset(float hemOffset)
		{
			if (this.hemOffsetFPEdit.InvokeRequired == true)
			{
				this.Invoke(new FloatDelegate(UpdateHemOffset), new object[] {hemOffset});
				return;
			}

			if(-1 == hemOffset)
			{
				hemOffset = 0;
			}

			// Hem Offset control.
			hemOffsetFPEdit.InitData(hemOffset, NumericTextDisplayFormats.HemOffsetFormat, true);
		}

		/// <summary>
		/// Pushes the offset into the editable backgauge offset edit without raising this control's
		/// change notification.
		/// </summary>
		protected override void UpdateBackgaugeOffset(float backgaugeOffset)
		{
			if (this.backgaugeOffsetFPEdit.InvokeRequired == true)
			{
				this.Invoke(new FloatDelegate(UpdateBackgaugeOffset), new object[] {backgaugeOffset});
				return;
			}

			if(-1 == backgaugeOffset)
			{
				backgaugeOffset = 0;
			}

			// Backgauge Offset control.
			backgaugeOffsetFPEdit.InitData(backgaugeOffset, NumericTextDisplayFormats.BackgaugeOffsetFormat, false);
		}

		/// <summary>
		/// Clamp closed uses the same ClampPositionFormat as clamp open.
		/// </summary>
		protected override void UpdateClampClosedPosition(float clampClosedPosition)
		{
			if (this.clampClosedFPEdit.InvokeRequired == true)
			{
				this.Invoke(new FloatDelegate(UpdateClampClosedPosition), new object[] {clampClosedPosition});
				return;
			}

			if(-1 == clampClosedPosition)
			{
				clampClosedPosition = 0;
			}

			// Clamp Closed control.
			clampClosedFPEdit.InitData(clampClosedPosition, NumericTextDisplayFormats.ClampPositionFormat, true);
		}

		/// <summary>
		/// Same pattern as the other updates: marshal to the UI thread, map -1 to 0, then
		/// initialise the edit.
		/// </summary>
		protected override void UpdateClampOpenPosition(float clampOpenPosition)
		{
			if (this.clampOpenFPEdit.InvokeRequired == true)
			{
				this.Invoke(new FloatDelegate(UpdateClampOpenPosition), new object[] {clampOpenPosition});
				return;
			}

			if(-1 == clampOpenPosition)
			{
				clampOpenPosition = 0;
			}

			// Clamp Open control.
			clampOpenFPEdit.InitData(clampOpenPosition, NumericTextDisplayFormats.ClampPositionFormat, false);
		}

		/// <summary>
		/// Integer counterpart of the float updates; -1 is again treated as 0.
		/// </summary>
		protected override void UpdateClampPressure(int clampPressure)
		{
			if (this.pressureIntEdit.InvokeRequired == true)
			{
				this.Invoke(new Int32Delegate(UpdateClampPressure), new object[] {clampPressure});
				return;
			}

			if(-1 == clampPressure)
			{
				clampPressure = 0;
			}

			// Pressure control.
			pressureIntEdit.InitData(clampPressure, NumericTextDisplayFormats.ClampPressure, false);
		}

		/// <summary>
		/// Shows the shared checkmark or clears it, then recomputes the summary and step number
		/// colours, which depend on this flag.
		/// </summary>
		protected override void UpdateBatchStop(bool isSelected)
		{
			// We'll base our colors based on Enabled first then Batch Stop.  That gives us three
			// levels of color.
			if (this.batchStopCheckbox.InvokeRequired == true)
			{
				this.Invoke(new BoolDelegate(UpdateBatchStop), new object[] {isSelected});
				return;
			}

			if (isSelected == true)
			{
				batchStopCheckbox.Image = checkmark;
			}
			else
			{	
				batchStopCheckbox.Image = null;
			}

			summaryTableLayoutPanel.BackColor = (IsSelected == true) ? GetSelectedColor() : GetUnselectedColor();
			summaryTableLayoutPanel.ForeColor = GetTextColor();
			stepNumberButton.BackColor = GetStepNumberColor();
		}

		/// <summary>
		/// Same as UpdateBatchStop but for the enabled checkbox.
		/// </summary>
		protected override void UpdateEnabled(bool isSelected)
		{
			// We'll base our colors based on Enabled first then Batch Stop.  That gives us three
			// levels of color.
			if (this.enabledCheckbox.InvokeRequired == true)
			{
				this.Invoke(new BoolDelegate(UpdateEnabled), new object[] {isSelected});
				return;
			}

			if (isSelected == true)
			{
				enabledCheckbox.Image = checkmark;
			}
			else
			{	
				enabledCheckbox.Image = null;
			}

			summaryTableLayoutPanel.BackColor = (IsSelected == true) ? GetSelectedColor() : GetUnselectedColor();
			summaryTableLayoutPanel.ForeColor = GetTextColor();
			stepNumberButton.BackColor = GetStepNumberColor();
		}

		/// <summary>
		/// Picks hemInside for true and hemOutside for false; only the IsCloseInsideMachine setter
		/// calls it.
		/// </summary>
		private void UpdateCloseInsideMachine(bool isCloseInsideMachine)
		{
			if (this.stepPictureBox.InvokeRequired == true)
			{
				this.Invoke(new BoolDelegate(UpdateCloseInsideMachine), new object[] {isCloseInsideMachine});
				return;
			}

			if (isCloseInsideMachine == true)
			{
				stepPictureBox.Image = hemInside;
			}
			else
			{	
				stepPictureBox.Image = hemOutside;
			}
		}
		#endregion
		#region Private Variables

		/// <summary>
		/// The three focus flags are set by Enter and cleared by Leave of the matching edit.
		/// </summary>
		private bool isBackgaugeOffsetFocus;
		private bool isClampPressureFocus;
		private bool isClampOpenFocus;

		/// <summary>
		/// Owned images, created in InitializeUI and disposed in CleanupControls.
		/// </summary>
		private Image checkmark;
		private Image hemInside;
		private Image hemOutside;
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The isDisposed guard makes CleanupControls and the components disposal run at most
			// once, while base.Dispose is still called on every call.
			if ( !isDisposed )
			{
				if( disposing )
				{
					CleanupControls();
					if(components != null)
					{
						components.Dispose();
					}
				}
			}
			isDisposed = true;

			base.Dispose( disposing );
		}

		/// <summary>
		/// Set by Dispose, so a later Dispose(true) skips cleanup.
		/// </summary>
		private bool isDisposed = false;
		/// <summary>
		/// Backing field for IsCloseInsideMachine; the picture box shows the matching image.
		/// </summary>
		private bool isCloseInsideMachine;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.summaryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.positionLabel = new System.Windows.Forms.Label();
			this.hemTextLabel = new System.Windows.Forms.Label();
			this.stepPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48();
			this.positionTextLabel = new System.Windows.Forms.Label();
			this.detailsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.checkboxTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.enabledLabel = new System.Windows.Forms.Label();
			this.enabledCheckbox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
			this.batchStopCheckbox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
			this.batchStopLabel = new System.Windows.Forms.Label();
			this.numericTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.backgaugePositionFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
			this.clampOpenFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
			this.clampClosedFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
			this.backgaugeOffsetFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
			this.hemOffsetLabel = new System.Windows.Forms.Label();
			this.backgaugePositionLabel = new System.Windows.Forms.Label();
			this.pressureLabel = new System.Windows.Forms.Label();
			this.clampClosedLabel = new System.Windows.Forms.Label();
			this.clampOpenLabel = new System.Windows.Forms.Label();
			this.backgaugeOffsetLabel = new System.Windows.Forms.Label();
			this.hemOffsetFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
			this.pressureIntEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
			this.stepNumberButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
			this.mainTableLayoutPanel.SuspendLayout();
			this.summaryTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.stepPictureBox)).BeginInit();
			this.detailsTableLayoutPanel.SuspendLayout();
			this.checkboxTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.enabledCheckbox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.batchStopCheckbox)).BeginInit();
			this.numericTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainTableLayoutPanel
			// 
			this.mainTableLayoutPanel.ColumnCount = 1;
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.Controls.Add(this.summaryTableLayoutPanel, 0, 0);
			this.mainTableLayoutPanel.Controls.Add(this.detailsTableLayoutPanel, 0, 1);
			this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
			this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 2;
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.Size = new System.Drawing.Size(294, 304);
			this.mainTableLayoutPanel.TabIndex = 0;
			// 
			// summaryTableLayoutPanel
			// 
			this.summaryTableLayoutPanel.ColumnCount = 4;
			this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.summaryTableLayoutPanel.Controls.Add(this.positionLabel, 1, 1);
			this.summaryTableLayoutPanel.Controls.Add(this.hemTextLabel, 2, 0);
			this.summaryTableLayoutPanel.Controls.Add(this.stepPictureBox, 3, 0);
			this.summaryTableLayoutPanel.Controls.Add(this.positionTextLabel, 1, 0);
			this.summaryTableLayoutPanel.Controls.Add(this.stepNumberButton, 0, 0);
			this.summaryTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.summaryTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.summaryTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.summaryTableLayoutPanel.Name = "summaryTableLayoutPanel";
			this.summaryTableLayoutPanel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.summaryTableLayoutPanel.RowCount = 2;
			this.summaryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.summaryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.summaryTableLayoutPanel.Size = new System.Drawing.Size(294, 58);
			this.summaryTableLayoutPanel.TabIndex = 0;
			// 
			// positionLabel
			// 
			this.positionLabel.AutoSize = true;
			this.positionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.positionLabel.Location = new System.Drawing.Point(33, 29);
			this.positionLabel.Margin = new System.Windows.Forms.Padding(0);
			this.positionLabel.Name = "positionLabel";
			this.positionLabel.Size = new System.Drawing.Size(103, 29);
			this.positionLabel.TabIndex = 4;
			this.positionLabel.Text = "??";
			this.positionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// hemTextLabel
			// 
			this.hemTextLabel.AutoSize = true;
			this.hemTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hemTextLabel.Location = new System.Drawing.Point(136, 0);
			this.hemTextLabel.Margin = new System.Windows.Forms.Padding(0);
			this.hemTextLabel.Name = "hemTextLabel";
			this.summaryTableLayoutPanel.SetRowSpan(this.hemTextLabel, 2);
			this.hemTextLabel.Size = new System.Drawing.Size(103, 58);
			this.hemTextLabel.TabIndex = 3;
			this.hemTextLabel.Text = "Close";
			this.hemTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// stepPictureBox
			// 
			this.stepPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.stepPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.stepPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stepPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.stepPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.stepPictureBox.Image = null;
			this.stepPictureBox.Location = new System.Drawing.Point(239, 5);
			this.stepPictureBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.stepPictureBox.MaximumSize = new System.Drawing.Size(48, 48);
			this.stepPictureBox.MinimumSize = new System.Drawing.Size(48, 48);
			this.stepPictureBox.Name = "stepPictureBox";
			this.summaryTableLayoutPanel.SetRowSpan(this.stepPictureBox, 2);
			this.stepPictureBox.Size = new System.Drawing.Size(48, 48);
			this.stepPictureBox.TabIndex = 1;
			this.stepPictureBox.TabStop = false;
			// 
			// positionTextLabel
			// 
			this.positionTextLabel.AutoSize = true;
			this.positionTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.positionTextLabel.Location = new System.Drawing.Point(33, 0);
			this.positionTextLabel.Margin = new System.Windows.Forms.Padding(0);
			this.positionTextLabel.Name = "positionTextLabel";
			this.positionTextLabel.Size = new System.Drawing.Size(103, 29);
			this.positionTextLabel.TabIndex = 2;
			this.positionTextLabel.Text = "Position";
			this.positionTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// detailsTableLayoutPanel
			// 
			this.detailsTableLayoutPanel.ColumnCount = 1;
			this.detailsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.detailsTableLayoutPanel.Controls.Add(this.checkboxTableLayoutPanel, 0, 0);
			this.detailsTableLayoutPanel.Controls.Add(this.numericTableLayoutPanel, 0, 1);
			this.detailsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailsTableLayoutPanel.Location = new System.Drawing.Point(0, 58);
			this.detailsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.detailsTableLayoutPanel.Name = "detailsTableLayoutPanel";
			this.detailsTableLayoutPanel.RowCount = 2;
			this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.detailsTableLayoutPanel.Size = new System.Drawing.Size(294, 246);
			this.detailsTableLayoutPanel.TabIndex = 1;
			// 
			// checkboxTableLayoutPanel
			// 
			this.checkboxTableLayoutPanel.ColumnCount = 4;
			this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.checkboxTableLayoutPanel.Controls.Add(this.enabledLabel, 0, 0);
			this.checkboxTableLayoutPanel.Controls.Add(this.enabledCheckbox, 1, 0);
			this.checkboxTableLayoutPanel.Controls.Add(this.batchStopCheckbox, 3, 0);
			this.checkboxTableLayoutPanel.Controls.Add(this.batchStopLabel, 2, 0);
			this.checkboxTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkboxTableLayoutPanel.Location = new System.Drawing.Point(5, 0);
			this.checkboxTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.checkboxTableLayoutPanel.Name = "checkboxTableLayoutPanel";
			this.checkboxTableLayoutPanel.RowCount = 1;
			this.checkboxTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.checkboxTableLayoutPanel.Size = new System.Drawing.Size(284, 36);
			this.checkboxTableLayoutPanel.TabIndex = 0;
			// 
			// enabledLabel
			// 
			this.enabledLabel.AutoSize = true;
			this.enabledLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.enabledLabel.Location = new System.Drawing.Point(3, 0);
			this.enabledLabel.Name = "enabledLabel";
			this.enabledLabel.Size = new System.Drawing.Size(104, 36);
			this.enabledLabel.TabIndex = 3;
			this.enabledLabel.Text = "Enabled";
			this.enabledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// enabledCheckbox
			// 
			this.enabledCheckbox.BackColor = System.Drawing.Color.White;
			this.enabledCheckbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.enabledCheckbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.enabledCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.enabledCheckbox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.enabledCheckbox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.enabledCheckbox.Image = null;
			this.enabledCheckbox.Location = new System.Drawing.Point(110, 2);
			this.enabledCheckbox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.enabledCheckbox.MaximumSize = new System.Drawing.Size(32, 32);
			this.enabledCheckbox.MinimumSize = new System.Drawing.Size(32, 32);
			this.enabledCheckbox.Name = "enabledCheckbox";
			this.enabledCheckbox.Size = new System.Drawing.Size(32, 32);
			this.enabledCheckbox.TabIndex = 1;
			this.enabledCheckbox.TabStop = false;
			// 
			// batchStopCheckbox
			// 
			this.batchStopCheckbox.BackColor = System.Drawing.Color.White;
			this.batchStopCheckbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.batchStopCheckbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.batchStopCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.batchStopCheckbox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.batchStopCheckbox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.batchStopCheckbox.Image = null;
			this.batchStopCheckbox.Location = new System.Drawing.Point(252, 2);
			this.batchStopCheckbox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.batchStopCheckbox.MaximumSize = new System.Drawing.Size(32, 32);
			this.batchStopCheckbox.MinimumSize = new System.Drawing.Size(32, 32);
			this.batchStopCheckbox.Name = "batchStopCheckbox";
			this.batchStopCheckbox.Size = new System.Drawing.Size(32, 32);
			this.batchStopCheckbox.TabIndex = 0;
			this.batchStopCheckbox.TabStop = false;
			// 
			// batchStopLabel
			// 
			this.batchStopLabel.AutoSize = true;
			this.batchStopLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.batchStopLabel.Location = new System.Drawing.Point(145, 0);
			this.batchStopLabel.Name = "batchStopLabel";
			this.batchStopLabel.Size = new System.Drawing.Size(104, 36);
			this.batchStopLabel.TabIndex = 2;
			this.batchStopLabel.Text = "Batch Stop";
			this.batchStopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numericTableLayoutPanel
			// 
			this.numericTableLayoutPanel.ColumnCount = 2;
			this.numericTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.numericTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.numericTableLayoutPanel.Controls.Add(this.backgaugePositionFPEdit, 1, 5);
			this.numericTableLayoutPanel.Controls.Add(this.clampOpenFPEdit, 1, 2);
			this.numericTableLayoutPanel.Controls.Add(this.clampClosedFPEdit, 1, 4);
			this.numericTableLayoutPanel.Controls.Add(this.backgaugeOffsetFPEdit, 1, 0);
			this.numericTableLayoutPanel.Controls.Add(this.hemOffsetLabel, 0, 3);
			this.numericTableLayoutPanel.Controls.Add(this.backgaugePositionLabel, 0, 5);
			this.numericTableLayoutPanel.Controls.Add(this.pressureLabel, 0, 1);
			this.numericTableLayoutPanel.Controls.Add(this.clampClosedLabel, 0, 4);
			this.numericTableLayoutPanel.Controls.Add(this.clampOpenLabel, 0, 2);
			this.numericTableLayoutPanel.Controls.Add(this.backgaugeOffsetLabel, 0, 0);
			this.numericTableLayoutPanel.Controls.Add(this.hemOffsetFPEdit, 1, 3);
			this.numericTableLayoutPanel.Controls.Add(this.pressureIntEdit, 1, 1);
			this.numericTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.numericTableLayoutPanel.Location = new System.Drawing.Point(0, 36);
			this.numericTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.numericTableLayoutPanel.Name = "numericTableLayoutPanel";
			this.numericTableLayoutPanel.RowCount = 6;
			this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.numericTableLayoutPanel.Size = new System.Drawing.Size(289, 210);
			this.numericTableLayoutPanel.TabIndex = 1;
			// 
			// backgaugePositionFPEdit
			// 
			this.backgaugePositionFPEdit.AllowNegative = false;
			this.backgaugePositionFPEdit.AllowZeroPassThrough = false;
			this.backgaugePositionFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backgaugePositionFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.backgaugePositionFPEdit.InitialValue = 0F;
			this.backgaugePositionFPEdit.Location = new System.Drawing.Point(189, 170);
			this.backgaugePositionFPEdit.LowerLimit = float.NegativeInfinity;
			this.backgaugePositionFPEdit.Margin = new System.Windows.Forms.Padding(0);
			this.backgaugePositionFPEdit.Name = "backgaugePositionFPEdit";
			this.backgaugePositionFPEdit.Size = new System.Drawing.Size(100, 40);
			this.backgaugePositionFPEdit.TabIndex = 12;
			this.backgaugePositionFPEdit.UpperLimit = float.PositiveInfinity;
			this.backgaugePositionFPEdit.ValueChanged = false;
			// 
			// clampOpenFPEdit
			// 
			this.clampOpenFPEdit.AllowNegative = false;
			this.clampOpenFPEdit.AllowZeroPassThrough = false;
			this.clampOpenFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clampOpenFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.clampOpenFPEdit.InitialValue = 0F;
			this.clampOpenFPEdit.Location = new System.Drawing.Point(189, 68);
			this.clampOpenFPEdit.LowerLimit = float.NegativeInfinity;
			this.clampOpenFPEdit.Margin = new System.Windows.Forms.Padding(0);
			this.clampOpenFPEdit.Name = "clampOpenFPEdit";
			this.clampOpenFPEdit.Size = new System.Drawing.Size(100, 34);
			this.clampOpenFPEdit.TabIndex = 11;
			this.clampOpenFPEdit.UpperLimit = float.PositiveInfinity;
			this.clampOpenFPEdit.ValueChanged = false;
			// 
			// clampClosedFPEdit
			// 
			this.clampClosedFPEdit.AllowNegative = false;
			this.clampClosedFPEdit.AllowZeroPassThrough = false;
			this.clampClosedFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clampClosedFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.clampClosedFPEdit.InitialValue = 0F;
			this.clampClosedFPEdit.Location = new System.Drawing.Point(189, 136);
			this.clampClosedFPEdit.LowerLimit = float.NegativeInfinity;
			this.clampClosedFPEdit.Margin = new System.Windows.Forms.Padding(0);
			this.clampClosedFPEdit.Name = "clampClosedFPEdit";
			this.clampClosedFPEdit.Size = new System.Drawing.Size(100, 34);
			this.clampClosedFPEdit.TabIndex = 10;
			this.clampClosedFPEdit.UpperLimit = float.PositiveInfinity;
			this.clampClosedFPEdit.ValueChanged = false;
			// 
			// backgaugeOffsetFPEdit
			// 
			this.backgaugeOffsetFPEdit.AllowNegative = false;
			this.backgaugeOffsetFPEdit.AllowZeroPassThrough = false;
			this.backgaugeOffsetFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backgaugeOffsetFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.backgaugeOffsetFPEdit.InitialValue = 0F;
			this.backgaugeOffsetFPEdit.Location = new System.Drawing.Point(189, 0);
			this.backgaugeOffsetFPEdit.LowerLimit = float.NegativeInfinity;
			this.backgaugeOffsetFPEdit.Margin = new System.Windows.Forms.Padding(0);
			this.backgaugeOffsetFPEdit.Name = "backgaugeOffsetFPEdit";
			this.backgaugeOffsetFPEdit.Size = new System.Drawing.Size(100, 34);
			this.backgaugeOffsetFPEdit.TabIndex = 9;
			this.backgaugeOffsetFPEdit.UpperLimit = float.PositiveInfinity;
			this.backgaugeOffsetFPEdit.ValueChanged = false;
			// 
			// hemOffsetLabel
			// 
			this.hemOffsetLabel.AutoSize = true;
			this.hemOffsetLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hemOffsetLabel.Location = new System.Drawing.Point(3, 102);
			this.hemOffsetLabel.Name = "hemOffsetLabel";
			this.hemOffsetLabel.Size = new System.Drawing.Size(183, 34);
			this.hemOffsetLabel.TabIndex = 6;
			this.hemOffsetLabel.Text = "Hem Offset";
			this.hemOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// backgaugePositionLabel
			// 
			this.backgaugePositionLabel.AutoSize = true;
			this.backgaugePositionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backgaugePositionLabel.Location = new System.Drawing.Point(3, 170);
			this.backgaugePositionLabel.Name = "backgaugePositionLabel";
			this.backgaugePositionLabel.Size = new System.Drawing.Size(183, 40);
			this.backgaugePositionLabel.TabIndex = 5;
			this.backgaugePositionLabel.Text = "Backgauge Position";
			this.backgaugePositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pressureLabel
			// 
			this.pressureLabel.AutoSize = true;
			this.pressureLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pressureLabel.Location = new System.Drawing.Point(3, 34);
			this.pressureLabel.Name = "pressureLabel";
			this.pressureLabel.Size = new System.Drawing.Size(183, 34);
			this.pressureLabel.TabIndex = 4;
			this.pressureLabel.Text = "Pressure";
			this.pressureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// clampClosedLabel
			// 
			this.clampClosedLabel.AutoSize = true;
			this.clampClosedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clampClosedLabel.Location = new System.Drawing.Point(3, 136);
			this.clampClosedLabel.Name = "clampClosedLabel";
			this.clampClosedLabel.Size = new System.Drawing.Size(183, 34);
			this.clampClosedLabel.TabIndex = 3;
			this.clampClosedLabel.Text = "Clamp Closed Position";
			this.clampClosedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// clampOpenLabel
			// 
			this.clampOpenLabel.AutoSize = true;
			this.clampOpenLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clampOpenLabel.Location = new System.Drawing.Point(3, 68);
			this.clampOpenLabel.Name = "clampOpenLabel";
			this.clampOpenLabel.Size = new System.Drawing.Size(183, 34);
			this.clampOpenLabel.TabIndex = 2;
			this.clampOpenLabel.Text = "Clamp Open Position";
			this.clampOpenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// backgaugeOffsetLabel
			// 
			this.backgaugeOffsetLabel.AutoSize = true;
			this.backgaugeOffsetLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backgaugeOffsetLabel.Location = new System.Drawing.Point(3, 0);
			this.backgaugeOffsetLabel.Name = "backgaugeOffsetLabel";
			this.backgaugeOffsetLabel.Size = new System.Drawing.Size(183, 34);
			this.backgaugeOffsetLabel.TabIndex = 1;
			this.backgaugeOffsetLabel.Text = "Backgauge Offset";
			this.backgaugeOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// hemOffsetFPEdit
			// 
			this.hemOffsetFPEdit.AllowNegative = false;
			this.hemOffsetFPEdit.AllowZeroPassThrough = false;
			this.hemOffsetFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hemOffsetFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.hemOffsetFPEdit.InitialValue = 0F;
			this.hemOffsetFPEdit.Location = new System.Drawing.Point(189, 102);
			this.hemOffsetFPEdit.LowerLimit = float.NegativeInfinity;
			this.hemOffsetFPEdit.Margin = new System.Windows.Forms.Padding(0);
			this.hemOffsetFPEdit.Name = "hemOffsetFPEdit";
			this.hemOffsetFPEdit.Size = new System.Drawing.Size(100, 34);
			this.hemOffsetFPEdit.TabIndex = 7;
			this.hemOffsetFPEdit.UpperLimit = float.PositiveInfinity;
			this.hemOffsetFPEdit.ValueChanged = false;
			// 
			// pressureIntEdit
			// 
			this.pressureIntEdit.AllowNegative = false;
			this.pressureIntEdit.AllowZeroPassThrough = false;
			this.pressureIntEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pressureIntEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.pressureIntEdit.InitialValue = 0;
			this.pressureIntEdit.Location = new System.Drawing.Point(189, 34);
			this.pressureIntEdit.LowerLimit = -2147483648;
			this.pressureIntEdit.Margin = new System.Windows.Forms.Padding(0);
			this.pressureIntEdit.Name = "pressureIntEdit";
			this.pressureIntEdit.Size = new System.Drawing.Size(100, 34);
			this.pressureIntEdit.TabIndex = 13;
			this.pressureIntEdit.UpperLimit = 2147483647;
			this.pressureIntEdit.ValueChanged = false;
			// 
			// stepNumberButton
			// 
			this.stepNumberButton.AutoSize = true;
			this.stepNumberButton.BackColor = System.Drawing.Color.SteelBlue;
			this.stepNumberButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stepNumberButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.stepNumberButton.ForeColor = System.Drawing.Color.White;
			this.stepNumberButton.Location = new System.Drawing.Point(5, 0);
			this.stepNumberButton.Margin = new System.Windows.Forms.Padding(0);
			this.stepNumberButton.Name = "stepNumberButton";
			this.stepNumberButton.Size = new System.Drawing.Size(28, 29);
			this.stepNumberButton.TabIndex = 5;
			this.stepNumberButton.Text = "#";
			this.stepNumberButton.UseVisualStyleBackColor = false;
			// 
			// MachineStepsOperationCloseHem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainTableLayoutPanel);
			this.MinimumSize = new System.Drawing.Size(300, 58);
			this.Name = "MachineStepsOperationCloseHem";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(300, 310);
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.summaryTableLayoutPanel.ResumeLayout(false);
			this.summaryTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.stepPictureBox)).EndInit();
			this.detailsTableLayoutPanel.ResumeLayout(false);
			this.checkboxTableLayoutPanel.ResumeLayout(false);
			this.checkboxTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.enabledCheckbox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.batchStopCheckbox)).EndInit();
			this.numericTableLayoutPanel.ResumeLayout(false);
			this.numericTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32 enabledCheckbox;
		private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32 batchStopCheckbox;
		private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel summaryTableLayoutPanel;
		private System.Windows.Forms.Label positionLabel;
		private System.Windows.Forms.Label hemTextLabel;
		private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48 stepPictureBox;
		private System.Windows.Forms.Label positionTextLabel;
		private System.Windows.Forms.TableLayoutPanel detailsTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel checkboxTableLayoutPanel;
		private System.Windows.Forms.Label enabledLabel;
		private System.Windows.Forms.Label batchStopLabel;
		private System.Windows.Forms.TableLayoutPanel numericTableLayoutPanel;
		private DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton stepNumberButton;
		/// <summary>
		/// The backgauge position, hem offset and clamp closed edits are only filled through
		/// InitData, and this class wires no events to them.
		/// </summary>
		private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl backgaugePositionFPEdit;
		private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl clampOpenFPEdit;
		private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl clampClosedFPEdit;
		private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl backgaugeOffsetFPEdit;
		private System.Windows.Forms.Label hemOffsetLabel;
		private System.Windows.Forms.Label backgaugePositionLabel;
		private System.Windows.Forms.Label pressureLabel;
		private System.Windows.Forms.Label clampClosedLabel;
		private System.Windows.Forms.Label clampOpenLabel;
		private System.Windows.Forms.Label backgaugeOffsetLabel;
		private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl hemOffsetFPEdit;
		private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl pressureIntEdit;
	}
}
