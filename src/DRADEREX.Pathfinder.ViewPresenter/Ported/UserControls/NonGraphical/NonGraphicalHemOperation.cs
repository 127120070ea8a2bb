/*
 * Shows the five editable parameters of a hem step in one row: backgauge position, clamp closed
 * position, optional pressure, clamp open position and batch stop. Construction builds the layout,
 * tags each parameter with its step type and, when the machine reports no hydraulic pressure,
 * removes the pressure cell and narrows the control. Event handlers are wired in the Load handler,
 * and Enter/Leave handlers keep one focus flag per parameter, which AdvanceOrRetreat and
 * ForceControlValidation read to pick the field to move to or verify. The base container's
 * automatic-mode flag and operation are copied down to each parameter, and disposal is marshalled
 * to the UI thread before the child controls are cleaned up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
	internal class NonGraphicalHemOperation : NonGraphicalOperationContainer
	{
		#region Instance Variables

		/// <summary>
		/// Read once from the machine manager at construction. It decides whether the pressure
		/// column stays in the layout and whether navigation steps over pressure.
		/// </summary>
		private bool hasPressure;

		/// <summary>
		/// Each flag is set by the matching parameter's Enter handler and cleared by its Leave
		/// handler. When no flag is set, navigation and validation fall back to default targets.
		/// </summary>
		private bool isBackgaugePositionFocused;
		private bool isClampCloseFocused;
		private bool isPressureFocused;
		private bool isClampOpenFocused;
		private bool isBatchStopFocused;

		/// <summary>
		/// Stops CleanupControls and the components disposal from running a second time on repeated
		/// Dispose calls.
		/// </summary>
		private bool isDisposed;

		#endregion



		#region Constructor(s)

		/// <summary>
		/// The order matters: InitializeUI uses the controls built by InitializeComponent and the
		/// hasPressure value set by InitializeInstanceVariables.
		/// </summary>
		public NonGraphicalHemOperation()
		{
			this.InitializeComponent();
			this.InitializeInstanceVariables();
			this.InitializeUI();
			this.Load += NonGraphicalHemOperation_Load;
		}

		private void InitializeInstanceVariables()
		{
			this.hasPressure = MachineManager.Instance.IsHydraulicWithPressure;

			this.isBackgaugePositionFocused = false;
			this.isClampCloseFocused = false;
			this.isPressureFocused = false;
			this.isClampOpenFocused = false;
			this.isBatchStopFocused = false;
		}

		private void InitializeUI()
		{
			this.backgaugePosition.ParameterType = MachineStepParameterType.BackgaugePosition;
			this.clampClosedPosition.ParameterType = MachineStepParameterType.ClampClosePosition;
			this.pressure.ParameterType = MachineStepParameterType.Pressure;
			this.clampOpenPosition.ParameterType = MachineStepParameterType.ClampOpenPosition;
			this.batchStop.ParameterType = MachineStepParameterType.BatchStop;

			if (!this.hasPressure)
			{
				this.tableLayoutPanel.Controls.Remove(this.pressure);
				// Column 2 holds pressure, as placed by the designer. Setting its width to 0
				// collapses the gap, and the 160 subtracted below matches that column's width, so
				// the control shrinks from 930 to 770.
				this.tableLayoutPanel.ColumnStyles[2].Width = 0;

				this.Width -= 160;
			}
		}

		#endregion



		#region Code to be Used for all in this Project

		/// <summary>
		/// Called from the Load handler. Batch stop raises no LimitsExceeded subscription here, and
		/// only batch stop reports operation status changes.
		/// </summary>
		private void RegisterUIEvents()
		{
			this.tableLayoutPanel.Click				+= OnControlClicked;

			this.backgaugePosition.Enter			+= backgaugePosition_Enter;
			this.backgaugePosition.Leave			+= backgaugePosition_Leave;

			this.clampClosedPosition.Enter			+= clampClosedPosition_Enter;
			this.clampClosedPosition.Leave			+= clampClosedPosition_Leave;

			this.pressure.Enter						+= pressure_Enter;
			this.pressure.Leave						+= pressure_Leave;

			this.clampOpenPosition.Enter			+= clampOpenPosition_Enter;
			this.clampOpenPosition.Leave			+= clampOpenPosition_Leave;

			this.batchStop.Enter					+= batchStop_Enter;
			this.batchStop.Leave					+= batchStop_Leave;


			this.backgaugePosition.LimitsExceeded	+= OnLimitsExceeded;
			this.clampClosedPosition.LimitsExceeded	+= OnLimitsExceeded;
			this.pressure.LimitsExceeded			+= OnLimitsExceeded;
			this.clampOpenPosition.LimitsExceeded	+= OnLimitsExceeded;


			this.backgaugePosition.ControlClicked	+= OnParameterClicked;
			this.clampClosedPosition.ControlClicked	+= OnParameterClicked;
			this.pressure.ControlClicked			+= OnParameterClicked;
			this.clampOpenPosition.ControlClicked	+= OnParameterClicked;
			this.batchStop.ControlClicked			+= OnParameterClicked;

			this.batchStop.OperationStatusChanged	+= OnOperationStatusChanged;
		}

		/// <summary>
		/// Detaches exactly the handlers RegisterUIEvents attaches, so the two lists must be edited
		/// together.
		/// </summary>
		protected override void UnregisterUIEvents()
		{
			this.tableLayoutPanel.Click				-= OnControlClicked;

			this.backgaugePosition.Enter			-= backgaugePosition_Enter;
			this.backgaugePosition.Leave			-= backgaugePosition_Leave;

			this.clampClosedPosition.Enter			-= clampClosedPosition_Enter;
			this.clampClosedPosition.Leave			-= clampClosedPosition_Leave;

			this.pressure.Enter						-= pressure_Enter;
			this.pressure.Leave						-= pressure_Leave;

			this.clampOpenPosition.Enter			-= clampOpenPosition_Enter;
			this.clampOpenPosition.Leave			-= clampOpenPosition_Leave;

			this.batchStop.Enter					-= batchStop_Enter;
			this.batchStop.Leave					-= batchStop_Leave;


			this.backgaugePosition.LimitsExceeded	-= OnLimitsExceeded;
			this.clampClosedPosition.LimitsExceeded	-= OnLimitsExceeded;
			this.pressure.LimitsExceeded			-= OnLimitsExceeded;
			this.clampOpenPosition.LimitsExceeded	-= OnLimitsExceeded;


			this.backgaugePosition.ControlClicked	-= OnParameterClicked;
			this.clampClosedPosition.ControlClicked	-= OnParameterClicked;
			this.pressure.ControlClicked			-= OnParameterClicked;
			this.clampOpenPosition.ControlClicked	-= OnParameterClicked;
			this.batchStop.ControlClicked			-= OnParameterClicked;

			this.batchStop.OperationStatusChanged	-= OnOperationStatusChanged;
		}

		private void InitializeOnLoad()
		{
			//Empty Method
		}

		private void TranslateUIText()
		{
			//Empty Method
		}

		/// <summary>
		/// The finalizer passes false, so Dispose skips CleanupControls and the components disposal
		/// and only marks the control disposed before calling the base.
		/// </summary>
		~NonGraphicalHemOperation()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// The control is hidden and its handlers are detached before the children are disposed, so
		/// no subscribed handler fires on a child that is being torn down.
		/// </summary>
		protected override void CleanupControls()
		{
			base.CleanupControls();

			this.Visible = false;

			this.UnregisterUIEvents();

			this.backgaugePosition.Dispose();
			this.clampClosedPosition.Dispose();
			this.pressure.Dispose();
			this.clampOpenPosition.Dispose();
			this.batchStop.Dispose();
		}

		#endregion



		#region Event Listener(s)

		private void NonGraphicalHemOperation_Load(object sender, EventArgs e)
		{
			this.RegisterUIEvents();
			this.InitializeOnLoad();
			this.TranslateUIText();
		}

		private void backgaugePosition_Enter(object sender, EventArgs e)
		{
			this.isBackgaugePositionFocused = true;
		}

		private void backgaugePosition_Leave(object sender, EventArgs e)
		{
			this.isBackgaugePositionFocused = false;
		}

		private void clampClosedPosition_Enter(object sender, EventArgs e)
		{
			this.isClampCloseFocused = true;
		}

		private void clampClosedPosition_Leave(object sender, EventArgs e)
		{
			this.isClampCloseFocused = false;
		}

		private void pressure_Enter(object sender, EventArgs e)
		{
			this.isPressureFocused = true;
		}

		private void pressure_Leave(object sender, EventArgs e)
		{
			this.isPressureFocused = false;
		}

		private void clampOpenPosition_Enter(object sender, EventArgs e)
		{
			this.isClampOpenFocused = true;
		}

		private void clampOpenPosition_Leave(object sender, EventArgs e)
		{
			this.isClampOpenFocused = false;
		}

		private void batchStop_Enter(object sender, EventArgs e)
		{
			this.isBatchStopFocused = true;
		}

		private void batchStop_Leave(object sender, EventArgs e)
		{
			this.isBatchStopFocused = false;
		}

		/// <summary>
		/// Forwards the child's current, minimum and maximum strings unchanged through the
		/// container's own event.
		/// </summary>
		private void OnLimitsExceeded(String currentValue, String minValue, String maxValue)
		{
			this.Fire_LimitsExceeded(currentValue, minValue, maxValue);
		}

		#endregion



		#region Methods Implementing the Base's Abstract Methods

		public override void SetFocus()
		{
			this.backgaugePosition.Focus();
		}

		protected override String OperationStatus
		{
			get { return FormResource.OperationHemStatus; }
		}

		/// <summary>
		/// In manual mode, adds the click and status subscriptions; in automatic mode, removes
		/// them. Enter/Leave and LimitsExceeded stay attached in both modes.
		/// </summary>
		protected override void ToggleEventSubscriptions()
		{
			if (!this.isInAutomaticMode)
			{
				this.tableLayoutPanel.Click				+= OnControlClicked;

				this.backgaugePosition.ControlClicked	+= OnParameterClicked;
				this.clampClosedPosition.ControlClicked	+= OnParameterClicked;
				this.pressure.ControlClicked			+= OnParameterClicked;
				this.clampOpenPosition.ControlClicked	+= OnParameterClicked;
				this.batchStop.ControlClicked			+= OnParameterClicked;

				this.batchStop.OperationStatusChanged	+= OnOperationStatusChanged;
			}
			else
			{
				this.tableLayoutPanel.Click				-= OnControlClicked;

				this.backgaugePosition.ControlClicked	-= OnParameterClicked;
				this.clampClosedPosition.ControlClicked	-= OnParameterClicked;
				this.pressure.ControlClicked			-= OnParameterClicked;
				this.clampOpenPosition.ControlClicked	-= OnParameterClicked;
				this.batchStop.ControlClicked			-= OnParameterClicked;

				this.batchStop.OperationStatusChanged	-= OnOperationStatusChanged;
			}
		}

		protected override void DistributeAutoModeStatusToParameters()
		{
			this.backgaugePosition.IsInAutomaticMode	= this.isInAutomaticMode;
			this.clampClosedPosition.IsInAutomaticMode	= this.isInAutomaticMode;
			this.pressure.IsInAutomaticMode				= this.isInAutomaticMode;
			this.clampOpenPosition.IsInAutomaticMode	= this.isInAutomaticMode;
			this.batchStop.IsInAutomaticMode			= this.isInAutomaticMode;
		}

		protected override void DistributeOperationToParameters()
		{
			this.backgaugePosition.Operation	= this.operation;
			this.clampClosedPosition.Operation	= this.operation;
			this.pressure.Operation				= this.operation;
			this.clampOpenPosition.Operation	= this.operation;
			this.batchStop.Operation			= this.operation;
		}

		/// <summary>
		/// Backgauge position is the leftmost column and the first in the navigation order.
		/// </summary>
		protected override bool SenderIsFirstParameter(Object sender)
		{
			return (sender == this.backgaugePosition);
		}

		/// <summary>
		/// Advance walks backgauge, clamp closed, pressure, clamp open, batch stop, then raises
		/// Fire_Advance past the last field; retreat walks the same order backwards and raises
		/// Fire_Retreat before the first. With no focus flag set, advance selects clamp closed, as
		/// if backgauge were focused, and retreat selects clamp open, as if batch stop were
		/// focused.
		/// </summary>
		protected override void AdvanceOrRetreat(Boolean isAdvance)
		{
			if (isAdvance)
			{
				if (this.isBatchStopFocused)
				{
					this.Fire_Advance();
				}
				else if (this.isClampOpenFocused)
				{
					this.batchStop.SelectParameter();
				}
				else if (this.isPressureFocused)
				{
					this.clampOpenPosition.SelectParameter();
				}
				else if (this.isClampCloseFocused)
				{
					// Without pressure the pressure control is removed from the layout, so the
					// step from clamp closed goes straight to clamp open.
					if (this.hasPressure)
					{
						this.pressure.SelectParameter();
					}
					else
					{
						this.clampOpenPosition.SelectParameter();
					}
				}
				else
				{
					this.clampClosedPosition.SelectParameter();
				}
			}
			else
			{
				if (this.isBackgaugePositionFocused)
				{
					this.Fire_Retreat();
				}
				else if (this.isClampCloseFocused)
				{
					this.backgaugePosition.SelectParameter();
				}
				else if (this.isPressureFocused)
				{
					this.clampClosedPosition.SelectParameter();
				}
				else if (this.isClampOpenFocused)
				{
					// Mirror of the advance case: with no pressure column, retreat from clamp open
					// lands on clamp closed.
					if (this.hasPressure)
					{
						this.pressure.SelectParameter();
					}
					else
					{
						this.clampClosedPosition.SelectParameter();
					}
				}
				else
				{
					this.clampOpenPosition.SelectParameter();
				}
			}
		}

		/// <summary>
		/// Verifies only the field that currently holds focus and returns its result. If no flag is
		/// set, batch stop is verified.
		/// </summary>
		protected override bool ForceControlValidation()
		{
			if (this.isBackgaugePositionFocused)
			{
				return this.backgaugePosition.ForceVerify();
			}

			if (this.isClampCloseFocused)
			{
				return this.clampClosedPosition.ForceVerify();
			}

			if (this.isPressureFocused)
			{
				return this.pressure.ForceVerify();
			}

			if (this.isClampOpenFocused)
			{
				return this.clampOpenPosition.ForceVerify();
			}

			return this.batchStop.ForceVerify();
		}

		#endregion



		#region Dispose Method - By Implementing This Method We Trying to Avoid Thread-Unsafe Calls to WinForms Controls

		/// <summary>
		/// Called off the UI thread, the call is re-posted with BeginInvoke and returns at once, so
		/// disposal happens later on the UI thread. isDisposed is set on every UI-thread call,
		/// including the finalizer path with disposing false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.InvokeRequired)
			{
				DisposeDelegate deleg = this.Dispose;

				BeginInvoke(deleg, new Object[] { disposing });
			}
			else
			{
				if (!this.isDisposed)
				{
					if (disposing)
						this.CleanupControls();

					if (disposing && (this.components != null))
					{
						this.components.Dispose();
					}
				}

				this.isDisposed = true;

				base.Dispose(disposing);
			}
		}

		#endregion



		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.batchStop = new DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical.NonGraphicalOperationParameter();
			this.clampClosedPosition = new DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical.NonGraphicalOperationParameter();
			this.clampOpenPosition = new DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical.NonGraphicalOperationParameter();
			this.pressure = new DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical.NonGraphicalOperationParameter();
			this.backgaugePosition = new DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical.NonGraphicalOperationParameter();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 5;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
			this.tableLayoutPanel.Controls.Add(this.batchStop, 4, 0);
			this.tableLayoutPanel.Controls.Add(this.clampClosedPosition, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.clampOpenPosition, 3, 0);
			this.tableLayoutPanel.Controls.Add(this.pressure, 2, 0);
			this.tableLayoutPanel.Controls.Add(this.backgaugePosition, 0, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(930, 54);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// batchStop
			// 
			this.batchStop.BackColor = System.Drawing.Color.Transparent;
			this.batchStop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.batchStop.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.batchStop.Location = new System.Drawing.Point(740, 0);
			this.batchStop.Margin = new System.Windows.Forms.Padding(0);
			this.batchStop.MaximumSize = new System.Drawing.Size(500, 54);
			this.batchStop.MinimumSize = new System.Drawing.Size(100, 54);
			this.batchStop.Name = "batchStop";
			this.batchStop.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.batchStop.Size = new System.Drawing.Size(190, 54);
			this.batchStop.TabIndex = 4;
			// 
			// clampClosedPosition
			// 
			this.clampClosedPosition.BackColor = System.Drawing.Color.Transparent;
			this.clampClosedPosition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clampClosedPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.clampClosedPosition.Location = new System.Drawing.Point(200, 0);
			this.clampClosedPosition.Margin = new System.Windows.Forms.Padding(0);
			this.clampClosedPosition.MaximumSize = new System.Drawing.Size(500, 54);
			this.clampClosedPosition.MinimumSize = new System.Drawing.Size(100, 54);
			this.clampClosedPosition.Name = "clampClosedPosition";
			this.clampClosedPosition.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.clampClosedPosition.Size = new System.Drawing.Size(190, 54);
			this.clampClosedPosition.TabIndex = 1;
			// 
			// clampOpenPosition
			// 
			this.clampOpenPosition.BackColor = System.Drawing.Color.Transparent;
			this.clampOpenPosition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clampOpenPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.clampOpenPosition.Location = new System.Drawing.Point(550, 0);
			this.clampOpenPosition.Margin = new System.Windows.Forms.Padding(0);
			this.clampOpenPosition.MaximumSize = new System.Drawing.Size(500, 54);
			this.clampOpenPosition.MinimumSize = new System.Drawing.Size(100, 54);
			this.clampOpenPosition.Name = "clampOpenPosition";
			this.clampOpenPosition.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.clampOpenPosition.Size = new System.Drawing.Size(190, 54);
			this.clampOpenPosition.TabIndex = 3;
			// 
			// pressure
			// 
			this.pressure.BackColor = System.Drawing.Color.Transparent;
			this.pressure.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pressure.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.pressure.Location = new System.Drawing.Point(390, 0);
			this.pressure.Margin = new System.Windows.Forms.Padding(0);
			this.pressure.MaximumSize = new System.Drawing.Size(500, 54);
			this.pressure.MinimumSize = new System.Drawing.Size(100, 54);
			this.pressure.Name = "pressure";
			this.pressure.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.pressure.Size = new System.Drawing.Size(160, 54);
			this.pressure.TabIndex = 2;
			// 
			// backgaugePosition
			// 
			this.backgaugePosition.BackColor = System.Drawing.Color.Transparent;
			this.backgaugePosition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backgaugePosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.backgaugePosition.Location = new System.Drawing.Point(0, 0);
			this.backgaugePosition.Margin = new System.Windows.Forms.Padding(0);
			this.backgaugePosition.MaximumSize = new System.Drawing.Size(500, 54);
			this.backgaugePosition.MinimumSize = new System.Drawing.Size(100, 54);
			this.backgaugePosition.Name = "backgaugePosition";
			this.backgaugePosition.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.backgaugePosition.Size = new System.Drawing.Size(200, 54);
			this.backgaugePosition.TabIndex = 0;
			// 
			// NonGraphicalHemOperation
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tableLayoutPanel);
			this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 5);
			this.Name = "UCNonGraphicalHemOperation";
			this.Size = new System.Drawing.Size(930, 54);
			this.tableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private IContainer									components;

		/// <summary>
		/// Columns 0 to 4 hold backgauge, clamp closed, pressure, clamp open and batch stop, with
		/// widths 200, 190, 160, 190 and 190 that add up to the control's 930 width.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel		tableLayoutPanel;
		private NonGraphicalOperationParameter				backgaugePosition;
		private NonGraphicalOperationParameter				clampOpenPosition;
		private NonGraphicalOperationParameter				pressure;
		private NonGraphicalOperationParameter				batchStop;
		private NonGraphicalOperationParameter				clampClosedPosition;

		#endregion
	}
}
