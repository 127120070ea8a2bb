/*
 * Presents the setup and configuration screen: a vertical tool strip of menus on the left, one
 * tool control in a central panel, and on the right an axis position readout above a slot that
 * holds either a number pad or a jog control. Every menu click goes to one handler, which asks the
 * current tool whether it may be left, disposes it, and has ToolsViewManager show the chosen tool;
 * AddContentControl swaps a new control into the central panel. The manager's CurrentControl tells
 * the view which type sits at index 0 of that panel, and editability, closing and cleanup all
 * depend on that pairing. Setup runs in two stages: the constructor builds and configures
 * controls, and the Load event wires events, opens the last used tool and translates captions.
 * Most public show and hide methods marshal onto the UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using EvraTra.Common;

using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition;

using DRADEREX.Pathfinder.Sequencer;

using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Calibration;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Tools;


namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views
{
	/// <summary>
	/// This form displays all of the tools to the operator:  Machine parameters, controller settings, diagnostics, materials, calibration, system info, and references.
	/// </summary>
	internal class ToolsView : PortedViewBase
	{
		/// <summary>
		/// True while the content panel spans two columns and rightTableLayoutPanel is out of the
		/// layout; AddContentControl reads it so that it removes or restores the right panel only
		/// once.
		/// </summary>
		private bool mainContentExpanded;

		/// <summary>
		/// Source of the current and last used tool and target of every Show call. It is null until
		/// the constructor assigns it after InitializeInstanceVariables, so InitializeUI does not
		/// touch it, and the wiring that needs it waits for the Load handler.
		/// </summary>
		private ToolsViewManager manager;

		/// <summary>
		/// Axis readout created in InitializeUI and placed in row 0 of rightTableLayoutPanel;
		/// UpdateAxisPositions skips its update while it is null.
		/// </summary>
		private VerticalAxisPosition axisPositionControl;
		/// <summary>
		/// Default occupant of NumberPadPanel; ShowJogTool removes it before adding the jog
		/// control.
		/// </summary>
		private DRADEREXNumberPad numberPad;
		/// <summary>
		/// Jog control whose state, speed and limit events are forwarded to the manager;
		/// ShowNumberPad removes it before adding the number pad.
		/// </summary>
		private JogAndReference jogControl;
		/// <summary>
		/// Close icon created in code rather than by the designer, so its position is set by hand
		/// here and in ToolsView_Resize.
		/// </summary>
		private DRADEREXPictureBox48 closeViewPictureBox;

		/// <summary>
		/// Set by Dispose so that CleanupControls runs only on the first disposing call.
		/// </summary>
		private bool isDisposed;

		/// <summary>
		/// Backing field for IsInAutomaticMode; together with isOperatorLogin it feeds
		/// AreControlsEditable.
		/// </summary>
		private bool isInAutomaticMode;
		private bool isOperatorLogin;

		/// <summary>
		/// Designer container, disposed in Dispose after CleanupControls.
		/// </summary>
		private IContainer components;
		private ToolStrip menuToolStrip;
		private ToolStripSeparator controllerDiagnosticsToolStripSeparator;
		private ToolStripSeparator diagnosticsMaterialsToolStripSeparator;
		private ToolStripSeparator materialReferenceToolStripSeparator;
		private ToolStripDropDownButton machineParametersToolStripButton;
		private ToolStripDropDownButton controllerSettingsToolStripButton;
		private ToolStripMenuItem clockCalendarToolStripMenuItem;
		private ToolStripMenuItem operatorPreferencesToolStripMenuItem;
		private ToolStripMenuItem backgaugeToolStripMenuItem;
		private ToolStripMenuItem bendingBeamToolStripMenuItem;
		private ToolStripMenuItem clampingBeamToolStripMenuItem;
		private ToolStripDropDownButton diagnosticsToolStripButton;
		private ToolStripMenuItem inputAndOutputStatusToolStripMenuItem;
		private ToolStripMenuItem expandedIOStatusToolStripMenuItem;
		private ToolStripMenuItem sercosBackgaugeDiagnosticsToolStripMenuItem;
		private ToolStripButton systemInformationToolStripButton;
		private ToolStripSeparator calibrateSystemToolStripSeparator;
		private ToolStripSeparator systemAdminstratorToolStripSeparator;
		private ToolStripSeparator machineControllerToolStripSeparator;
		private ToolStripButton referenceMachineToolStripButton;
		private ToolStripSeparator referenceCalibrateToolStripSeparator;
		private ToolStripMenuItem radiusAdjustmentToolStripMenuItem;
		private ToolStripMenuItem shearSlitterToolStripMenuItem;
		private GroupBox mainGroupBox;
		private Panel NumberPadPanel;
		private ToolStripButton materialsToolStripButton;
		private TableLayoutPanel mainTableLayoutPanel;
		/// <summary>
		/// Holds the tool control at index 0. Several methods index Controls[0] and cast it by
		/// manager.CurrentControl, so the panel is expected to hold the single control matching
		/// that value.
		/// </summary>
		private Panel mainContentPanel;
		/// <summary>
		/// Right column: axis readout in row 0 (25%) and NumberPadPanel in row 1 (75%).
		/// AddContentControl removes and re-adds it when a tool expands.
		/// </summary>
		private TableLayoutPanel rightTableLayoutPanel;
		private ToolStripDropDownButton administratorToolsToolStripButton;
		private ToolStripMenuItem backupRestoreImportToolStripMenuItem;
		private ToolStripMenuItem checkUpdatesToolStripMenuItem;
		private ToolStripSeparator bottomToolStripSeparator;
		private ToolStripMenuItem advancedSettingsToolStripMenuItem;
		private ToolStripMenuItem xmlImportExportToolStripMenuItem;
		private ToolStripDropDownButton calibrateMachineToolStripButton;
		private ToolStripMenuItem clampingBeamPressureToolStripMenuItem;
		private ToolStripMenuItem clampingBeamPositionToolStripMenuItem;
		private ToolStripMenuItem bendingBeamPositionToolStripMenuItem;
		private ToolStripMenuItem radiusAdjustmentPositionToolStripMenuItem;
		private ToolStripMenuItem backgaugePositionToolStripMenuItem;
		private ToolStripMenuItem backgaugeFingersToolStripMenuItem;
		private ToolStripMenuItem copyProfilesToolStripMenuItem;
		private ToolStripMenuItem controllerNameToolStripMenuItem;
		private ToolStripMenuItem smartPathSettingsToolStripMenuItem;
		private ToolStripMenuItem searchSettingsToolStripMenuItem;

        public ToolsView(ToolsViewManager manager)
		{
            this.InitializeComponent();
            this.InitializeInstanceVariables();
            this.InitializeUI();
			// Must stay after InitializeInstanceVariables, which sets manager back to null; moving
			// this line above that call leaves the view without a manager.
			this.manager = manager;
			// Event wiring, loading the initial tool and translation are deferred to Load, when
			// manager is already set.
			Load += ToolsView_Load;
		}

		/// <summary>
		/// Resets state to its defaults. The constructor calls it before manager is assigned, so it
		/// must not read manager.
		/// </summary>
		protected override void InitializeInstanceVariables()
		{
			manager = null;
			mainContentExpanded = false;
			isOperatorLogin = false;
		}

		protected override void InitializeUI()
		{
			// Double buffering together with AllPaintingInWmPaint and UserPaint reduces flicker;
			// ResizeRedraw repaints the whole view on every resize.
			DoubleBuffered = true;
			ResizeRedraw = true;
			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.UserPaint, true);

			menuToolStrip.BackgroundImage = ImageFactory.GetImage(ImageFactory.ImageLibrary.PathfinderExtended, ImageFactory.ImageCategory.Backgrounds, "ToolsBackground");
            menuToolStrip.Font = this.Font;

            closeViewPictureBox = new DRADEREXPictureBox48();
            closeViewPictureBox.Margin = new Padding(0);
            closeViewPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PathfinderExtended, ImageFactory.ImageCategory.HeaderIcons_GradientStyle, "CloseWindow_48");
			// Puts the 48-pixel close icon against the right edge of the group box and 3 pixels
			// above it. For example, a group box 282 wide puts it at x = 234. The icon is not
			// anchored, so ToolsView_Resize repeats this.
			closeViewPictureBox.Location = new Point(mainGroupBox.Width - 48, -3);
			closeViewPictureBox.BringToFront();
			mainGroupBox.Controls.Add(closeViewPictureBox);

			axisPositionControl = new VerticalAxisPosition();
			axisPositionControl.Dock = DockStyle.Fill;
			axisPositionControl.BackColor = rightTableLayoutPanel.BackColor;
			axisPositionControl.TextColor = Color.Black;
			// The readout shows radius and pressure only when the machine reports those
			// capabilities.
			axisPositionControl.IsRadiusAvailable = MachineManager.Instance.IsRadiusAdjustmentEnabled;
			axisPositionControl.IsPressureAvailable = MachineManager.Instance.IsHydraulicWithPressure;			
			rightTableLayoutPanel.Controls.Add(axisPositionControl, 0, 0);
                        
            // Copy Profiles is offered only with a LocalAndNetwork database connection; the check
            // below also hides it in AIMBackup mode or when IsGodLogin is set.
            copyProfilesToolStripMenuItem.Visible = (DatabaseConnectionManager.Instance.ConnectionMode == DRADEREX.Pathfinder.Data.Managers.DatabaseConnectionMode.LocalAndNetwork);

			// Backgauge position calibration and XML import/export are hidden on every machine,
			// but their click handlers are still wired.
			backgaugePositionToolStripMenuItem.Visible = false;
						
			xmlImportExportToolStripMenuItem.Visible = false;

			calibrateMachineToolStripButton.Visible = true;

			if ((DatabaseConnectionManager.Instance.ConnectionMode == DRADEREX.Pathfinder.Data.Managers.DatabaseConnectionMode.AIMBackup || GlobalData.Instance.IsGodLogin))
			{
				copyProfilesToolStripMenuItem.Visible = false;
			}
			
			backgaugeFingersToolStripMenuItem.Visible = MachineManager.Instance.CanSetupMultipleBackgaugeFingers;
			// this setting should be available for all non-blackbox machines
			expandedIOStatusToolStripMenuItem.Visible = !GeneralInformation.Instance.IsBlackBox52XX;

            radiusAdjustmentToolStripMenuItem.Visible = MachineManager.Instance.IsRadiusAdjustmentEnabled;
			radiusAdjustmentPositionToolStripMenuItem.Visible = MachineManager.Instance.IsRadiusAdjustmentEnabled;

			shearSlitterToolStripMenuItem.Visible = MachineManager.Instance.IsShearEnabled;

			clampingBeamPressureToolStripMenuItem.Visible = MachineManager.Instance.IsHydraulicWithPressure;

			// A SERCOS machine gets SERCOS diagnostics in place of the Reference Machine button,
			// so exactly one of the two is visible.
			bool isSercos = MachineManager.Instance.IsSERCOSEnabled;
			sercosBackgaugeDiagnosticsToolStripMenuItem.Visible = isSercos;
			referenceMachineToolStripButton.Visible = !isSercos;
			
			// Administrator tools and calibration start enabled only for an administrator login.
			// InitializeOnLoad later sets calibrateMachineToolStripButton.Enabled from
			// AreControlsEditable, which replaces this value.
			bool isGod = GlobalData.Instance.IsAdministratorLogin;
			administratorToolsToolStripButton.Enabled = isGod;
			calibrateMachineToolStripButton.Enabled = isGod;
			
			// The jog control is set up from machine capabilities. Limits can be changed only by
			// an administrator login, and referencing of the backgauge and bending beam is
			// switched off.
			jogControl = new JogAndReference();
			jogControl.Margin = new Padding(0);
			jogControl.Dock = DockStyle.Fill;
			jogControl.IsRadiusEnabled = MachineManager.Instance.IsRadiusAdjustmentEnabled;
			jogControl.IsShearEnabled = MachineManager.Instance.IsShearEnabled;
			jogControl.IsClampRotateEnabled = MachineManager.Instance.IsClampRotateEnabled;
			jogControl.HasTwoSpeedBeam = MachineManager.Instance.HasTwoSpeedBeam;
			jogControl.AreLimitsChangeable = GlobalData.Instance.IsAdministratorLogin;
			jogControl.ShouldReferenceBackgauge = false;
            jogControl.ShouldReferenceBendingBeam = false;

			// The number pad is docked to the bottom of NumberPadPanel when it is added there.
			numberPad = new DRADEREXNumberPad();
			numberPad.UseSendKeys = true;
			numberPad.Dock = DockStyle.Bottom;

			// Makes the number pad the starting occupant of NumberPadPanel. ShowNumberPad calls
			// HideJogTool first, so jogControl has to exist before this line.
			ShowNumberPad();
		}
		
		/// <summary>
		/// Called from the Load handler. Every item that opens a tool goes to ChildMenuItem_Click,
		/// which tells them apart by sender. UnregisterUIEvents has to list the same subscriptions.
		/// </summary>
		protected override void RegisterUIEvents()
		{
			base.RegisterUIEvents();

			Resize += ToolsView_Resize;

			// Jog events go straight to manager handlers, so manager must be set when this runs.
			jogControl.JogStateChanged += manager.OnJogStateChanged;
			jogControl.JogSpeedChanged += manager.OnJogSpeedChanged;
			jogControl.LimitsEnabledChanged += manager.OnLimitsEnabledChanged;
			
			backgaugeToolStripMenuItem.Click += this.ChildMenuItem_Click;
			backgaugeFingersToolStripMenuItem.Click += this.ChildMenuItem_Click;
			bendingBeamToolStripMenuItem.Click += this.ChildMenuItem_Click;
			clampingBeamToolStripMenuItem.Click += this.ChildMenuItem_Click;
			radiusAdjustmentToolStripMenuItem.Click += this.ChildMenuItem_Click;
			shearSlitterToolStripMenuItem.Click += this.ChildMenuItem_Click;
			clockCalendarToolStripMenuItem.Click += this.ChildMenuItem_Click;
			controllerNameToolStripMenuItem.Click += new EventHandler(ChildMenuItem_Click);
			operatorPreferencesToolStripMenuItem.Click += this.ChildMenuItem_Click;
			smartPathSettingsToolStripMenuItem.Click += this.ChildMenuItem_Click;
			searchSettingsToolStripMenuItem.Click += this.ChildMenuItem_Click;
			inputAndOutputStatusToolStripMenuItem.Click += this.ChildMenuItem_Click;
			expandedIOStatusToolStripMenuItem.Click += this.ChildMenuItem_Click;
			sercosBackgaugeDiagnosticsToolStripMenuItem.Click += this.ChildMenuItem_Click;
			materialsToolStripButton.Click += this.ChildMenuItem_Click;
			referenceMachineToolStripButton.Click += this.ChildMenuItem_Click;
			bendingBeamPositionToolStripMenuItem.Click += this.ChildMenuItem_Click;
			clampingBeamPositionToolStripMenuItem.Click += this.ChildMenuItem_Click;
			clampingBeamPressureToolStripMenuItem.Click += this.ChildMenuItem_Click;
			radiusAdjustmentPositionToolStripMenuItem.Click += this.ChildMenuItem_Click;
			systemInformationToolStripButton.Click += this.ChildMenuItem_Click;
			backupRestoreImportToolStripMenuItem.Click += this.ChildMenuItem_Click;
			checkUpdatesToolStripMenuItem.Click +=new EventHandler(ChildMenuItem_Click);
			advancedSettingsToolStripMenuItem.Click += new EventHandler(ChildMenuItem_Click);
			xmlImportExportToolStripMenuItem.Click += new EventHandler(ChildMenuItem_Click);
			copyProfilesToolStripMenuItem.Click += new EventHandler(ChildMenuItem_Click);

			closeViewPictureBox.Click += OnCloseView;
		}
		
		protected override void InitializeOnLoad()
		{
			base.InitializeOnLoad();

			// Reopens the tool recorded in manager.LastUsedTool; the success result is ignored
			// here.
			LoadToolControl(manager.LastUsedTool);

			// These three actions need both non-automatic mode and a non-operator login;
			// SetIsInAutomaticMode keeps them in step afterwards.
			calibrateMachineToolStripButton.Enabled = AreControlsEditable;
			backupRestoreImportToolStripMenuItem.Enabled = AreControlsEditable;
			checkUpdatesToolStripMenuItem.Enabled = AreControlsEditable;
		}
		
		/// <summary>
		/// Replaces the designer's English captions with FormResource strings. It is called last in
		/// the Load handler, after the initial tool has loaded.
		/// </summary>
		protected override void TranslateUIText()
		{
			base.TranslateUIText();

			mainGroupBox.Text = FormResource.SetupAndConfiguration;

			machineParametersToolStripButton.Text = FormResource.MachineParameters;
			backgaugeToolStripMenuItem.Text = FormResource.Backgauge;
			backgaugeFingersToolStripMenuItem.Text = FormResource.BackgaugeFingers;
			bendingBeamToolStripMenuItem.Text = FormResource.BendingBeam;
			clampingBeamToolStripMenuItem.Text = FormResource.ClampingBeam;
			radiusAdjustmentToolStripMenuItem.Text = FormResource.RadiusAdjustment;
			shearSlitterToolStripMenuItem.Text = FormResource.ShearSlitter;

			controllerSettingsToolStripButton.Text = FormResource.ControllerSettings;
			smartPathSettingsToolStripMenuItem.Text = FormResource.SettingsSmartPath;
			operatorPreferencesToolStripMenuItem.Text = FormResource.OperatorPreferences;
			searchSettingsToolStripMenuItem.Text = FormResource.SettingsSearch;
			clockCalendarToolStripMenuItem.Text = FormResource.ClockCalendar;
			controllerNameToolStripMenuItem.Text = FormResource.ControllerName;

			diagnosticsToolStripButton.Text = FormResource.Diagnostics;
			inputAndOutputStatusToolStripMenuItem.Text = FormResource.InputOutputStatus;
			expandedIOStatusToolStripMenuItem.Text = FormResource.ExpandedIOStatus;
			sercosBackgaugeDiagnosticsToolStripMenuItem.Text = FormResource.SERCOSDiagnostics;
			materialsToolStripButton.Text = FormResource.MaterialDefinitions;
			referenceMachineToolStripButton.Text = FormResource.ReferenceMachine;

			calibrateMachineToolStripButton.Text = FormResource.CalibrateMachine;
			backgaugePositionToolStripMenuItem.Text = FormResource.BackgaugePosition;
			bendingBeamPositionToolStripMenuItem.Text = FormResource.BendingBeamPosition;
			clampingBeamPositionToolStripMenuItem.Text = FormResource.ClampingBeamPosition;
			clampingBeamPressureToolStripMenuItem.Text = FormResource.ClampingBeamPressure;
			radiusAdjustmentPositionToolStripMenuItem.Text = FormResource.RadiusAdjustmentPosition;
			systemInformationToolStripButton.Text = FormResource.SystemInformation;

			administratorToolsToolStripButton.Text = FormResource.AdministratorTools;
			backupRestoreImportToolStripMenuItem.Text = FormResource.BackupRestoreImport;
			checkUpdatesToolStripMenuItem.Text = FormResource.CheckForUpdates;
			advancedSettingsToolStripMenuItem.Text = FormResource.AdvancedSettings;
			xmlImportExportToolStripMenuItem.Text = FormResource.XMLImportExport;
			copyProfilesToolStripMenuItem.Text = FormResource.CopyProfilesToSharedDatabase;
		}

		/// <summary>
		/// Finalizer path: Dispose(false) skips CleanupControls and only passes through to the base
		/// class, so child controls are not touched here.
		/// </summary>
		~ToolsView()
		{
			Dispose(false);
		}

		/// <summary>
		/// Runs once from the first Dispose(true). It hides the view and suspends layout, detaches
		/// handlers, disposes the current tool and then the controls this class created in code.
		/// </summary>
		protected override void CleanupControls()
		{
			Visible = false;
			SuspendLayout();
			// Handlers come off before anything is disposed, so no click or jog event reaches the
			// manager during teardown.
			UnregisterUIEvents();

			// Disposes the control in mainContentPanel if it is one of the types DisposeLastTool
			// checks for.
			DisposeLastTool();
			
			if (axisPositionControl != null)
			{
				axisPositionControl.Dispose();
			}
			
			if (numberPad != null)
			{
				numberPad.Dispose();
			}
			
			if (jogControl != null)
			{
				jogControl.Dispose();
			}
			
			// The close icon's image comes from ImageFactory and is disposed along with the
			// picture box.
			if (closeViewPictureBox.Image != null)
			{
				closeViewPictureBox.Image.Dispose();
			}			
			if (closeViewPictureBox != null)
			{
				closeViewPictureBox.Dispose();
			}
			
			base.CleanupControls();
		}

		/// <summary>
		/// Mirrors RegisterUIEvents. Removing a newly created EventHandler works because delegates
		/// compare equal when they point at the same method on the same instance.
		/// </summary>
		protected override void UnregisterUIEvents()
		{
			jogControl.JogStateChanged -= manager.OnJogStateChanged;
			jogControl.JogSpeedChanged -= manager.OnJogSpeedChanged;
			jogControl.LimitsEnabledChanged -= manager.OnLimitsEnabledChanged;

			backgaugeToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			backgaugeFingersToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			bendingBeamToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			clampingBeamToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			radiusAdjustmentToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			shearSlitterToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			clockCalendarToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			controllerNameToolStripMenuItem.Click -= new EventHandler(ChildMenuItem_Click);
			smartPathSettingsToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			operatorPreferencesToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			searchSettingsToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			inputAndOutputStatusToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			expandedIOStatusToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			sercosBackgaugeDiagnosticsToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			materialsToolStripButton.Click -= this.ChildMenuItem_Click;
			referenceMachineToolStripButton.Click -= this.ChildMenuItem_Click;
			bendingBeamPositionToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			clampingBeamPositionToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			clampingBeamPressureToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			radiusAdjustmentPositionToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			systemInformationToolStripButton.Click -= this.ChildMenuItem_Click;
			backupRestoreImportToolStripMenuItem.Click -= this.ChildMenuItem_Click;
			checkUpdatesToolStripMenuItem.Click -= new EventHandler(ChildMenuItem_Click);
			advancedSettingsToolStripMenuItem.Click -= new EventHandler(ChildMenuItem_Click);
			xmlImportExportToolStripMenuItem.Click -= new EventHandler(ChildMenuItem_Click);
			copyProfilesToolStripMenuItem.Click -= new EventHandler(ChildMenuItem_Click);

			closeViewPictureBox.Click -= OnCloseView;
		}

		/// <summary>
		/// Setting a new value stores it and reapplies editability to the current tool and the
		/// toolbar through SetIsInAutomaticMode; setting the same value does nothing.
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
					SetIsInAutomaticMode(isInAutomaticMode);
				}
			}
		}

		/// <summary>
		/// Only stores the flag and refreshes no control. The new value takes effect through
		/// AreControlsEditable the next time SetIsInAutomaticMode or InitializeOnLoad runs.
		/// </summary>
		public bool IsOperatorLogin
		{
			get
			{
				return isOperatorLogin;
			}
			set
			{
				if (value != isOperatorLogin)
				{
					isOperatorLogin = value;
				}
			}
		}

		/// <summary>
		/// Editing is allowed only when the machine is not in automatic mode and the login is not
		/// an operator login. For example, automatic false with operator true gives false.
		/// </summary>
		private bool AreControlsEditable
		{
			get
			{
				return !isInAutomaticMode && !isOperatorLogin;
			}
		}
				
		/// <summary>
		/// Marshals onto the UI thread with Invoke, then pushes editability to the tool in
		/// mainContentPanel by the type that manager.CurrentControl implies, and updates the
		/// toolbar. The parameter hides the field of the same name; the property setter assigns the
		/// field first, so both hold the same value.
		/// </summary>
		void SetIsInAutomaticMode(bool isInAutomaticMode)
		{
			if (InvokeRequired)
			{
				BoolDelegate del = new BoolDelegate(SetIsInAutomaticMode);
				this.Invoke(del, isInAutomaticMode);
				return;
			}
			
			// When no tool is loaded, only the toolbar below is updated.
			if (mainContentPanel.Controls.Count > 0)
			{
				// Each case relies on Controls[0] being the control type that belongs to
				// manager.CurrentControl.
				switch (manager.CurrentControl)
				{
					case ToolsViewManager.CurrentToolsControl.MachineParametersBackgauge:
					case ToolsViewManager.CurrentToolsControl.MachineParametersBendingBeam: case ToolsViewManager.CurrentToolsControl.MachineParametersClampingBeam:
					case ToolsViewManager.CurrentToolsControl.MachineParametersRadiusAdjustment: case ToolsViewManager.CurrentToolsControl.MachineParametersShear:
					case ToolsViewManager.CurrentToolsControl.ClockCalendar: case ToolsViewManager.CurrentToolsControl.OperatorPreferences:
					case ToolsViewManager.CurrentToolsControl.AdvancedSettings:
						(mainContentPanel.Controls[0] as ParameterDisplay).AreControlsEditable = AreControlsEditable;
						break;
					// These tools receive no editability setting from this method.
					case ToolsViewManager.CurrentToolsControl.MachineParametersBackgaugeFingers:
					case ToolsViewManager.CurrentToolsControl.ExpandedDiagnostics:
					case ToolsViewManager.CurrentToolsControl.MaterialsAluminum: case ToolsViewManager.CurrentToolsControl.MaterialsCopper:
					case ToolsViewManager.CurrentToolsControl.MaterialsStainless: case ToolsViewManager.CurrentToolsControl.MaterialsZinc:
					case ToolsViewManager.CurrentToolsControl.ImportExport: case ToolsViewManager.CurrentToolsControl.CheckUpdates:
						break;
					case ToolsViewManager.CurrentToolsControl.ControllerName:
						(mainContentPanel.Controls[0] as ControllerName).AreControlsEditable = AreControlsEditable;
						break;
					case ToolsViewManager.CurrentToolsControl.SmartPathSettings:
						(mainContentPanel.Controls[0] as SequencerSettings).AreControlsEditable = AreControlsEditable;
						break;
					case ToolsViewManager.CurrentToolsControl.SystemInformation:
						(mainContentPanel.Controls[0] as SystemInfo).AreControlsEditable = AreControlsEditable;
						break;
					case ToolsViewManager.CurrentToolsControl.Diagnostics:
						(mainContentPanel.Controls[0] as IOStatus).AreControlsEditable = AreControlsEditable;
						break;
					case ToolsViewManager.CurrentToolsControl.SERCOSDiagnostics:
						(mainContentPanel.Controls[0] as SERCOSDiagnostics).AreControlsEditable = AreControlsEditable;
						break;
					// Materials and machine referencing depend on automatic mode alone, so an
					// operator login can still edit them. For example, automatic false with
					// operator true gives true here but false for the parameter cases above.
					case ToolsViewManager.CurrentToolsControl.MaterialsSteel:
						(mainContentPanel.Controls[0] as MaterialDefinitionDisplay).AreControlsEditable = isInAutomaticMode == false;
						break;
					case ToolsViewManager.CurrentToolsControl.ReferenceAxes:
						(mainContentPanel.Controls[0] as MachineReference).AreControlsEditable = isInAutomaticMode == false;
						break;

					default:
						break;
				}
			}
			
			// Calibration, backup and update checks follow the full AreControlsEditable rule,
			// while the Materials and Reference buttons below follow automatic mode only.
			calibrateMachineToolStripButton.Enabled = AreControlsEditable;
			backupRestoreImportToolStripMenuItem.Enabled = AreControlsEditable;
			checkUpdatesToolStripMenuItem.Enabled = AreControlsEditable;
			
			materialsToolStripButton.Enabled = isInAutomaticMode == false;
			referenceMachineToolStripButton.Enabled = isInAutomaticMode == false;
		}

		/// <summary>
		/// Runs the deferred setup in this order: event wiring, then loading the last used tool and
		/// setting enabled states, then translating captions.
		/// </summary>
		private void ToolsView_Load(object sender, EventArgs e)
		{
			RegisterUIEvents();
			InitializeOnLoad();
			TranslateUIText();
		}

		/// <summary>
		/// Keeps the close icon pinned to the group box's right edge; for example, a group box 600
		/// wide puts it at x = 552.
		/// </summary>
		private void ToolsView_Resize(object sender, EventArgs e)
		{
			closeViewPictureBox.Location = new Point(mainGroupBox.Width - 48, -3);
			closeViewPictureBox.BringToFront();
		}

		/// <summary>
		/// Closes the view from the close icon. A calibration tool decides through
		/// CheckAndLeave(true) whether the view may be left, and manager.OnExitButtonClick runs
		/// only if it agrees. Backgauge parameters, SmartPath settings and advanced settings are
		/// first told to release handlers or close; for these tools doExit stays true.
		/// </summary>
		private void OnCloseView(object sender, EventArgs e)
		{
			bool doExit = true;
			
			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateBackgauge ||
				manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateBendingBeam ||
				manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateClampingBeam ||
				manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibratePressure ||
				manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateRadiusAdjustment)
			{
				// Expects a calibration screen at index 0 whenever CurrentControl is one of the
				// five calibration values.
				CalibrationBase calibration = mainContentPanel.Controls[0] as CalibrationBase;
				doExit = calibration.CheckAndLeave(true);
			}

			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.MachineParametersBackgauge)
			{
				(mainContentPanel.Controls[0] as ParameterDisplay).RemoveEventHandlers();
			}
			
			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.SmartPathSettings)
			{
				(mainContentPanel.Controls[0] as SequencerSettings).CloseControl();
			}
			
			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.AdvancedSettings)
			{
				(mainContentPanel.Controls[0] as ParameterDisplay).CloseControl();
			}
			
			if (doExit)
			{
				manager.OnExitButtonClick();
			}
		}

		/// <summary>
		/// Hides the view without disposing it, marshalling to the UI thread with Invoke when
		/// called from another thread.
		/// </summary>
		public void HideView()
		{
			if (InvokeRequired)
			{
				EmptyDelegate del = new EmptyDelegate(HideView);
				this.Invoke(del);
				return;
			}
			Visible = false;
		}
		
		/// <summary>
		/// Disposes the control at index 0 of mainContentPanel if it is one of the listed types and
		/// leaves any other type alone. It does not clear the panel; AddContentControl does that
		/// after calling it.
		/// </summary>
		private void DisposeLastTool()
		{
			if (mainContentPanel.Controls.Count > 0)
			{
				// Only the first control is checked, which matches the single-control layout that
				// AddContentControl keeps.
				Control currentControl = mainContentPanel.Controls[0];
				
				if (currentControl as ParameterDisplay != null)
				{
					(currentControl as ParameterDisplay).Dispose();
				}
				
				if (currentControl as ControllerName != null)
				{
					(currentControl as ControllerName).Dispose();
				}
				
				if (currentControl as SequencerSettings != null)
				{
					(currentControl as SequencerSettings).Dispose();
				}
				
				if (currentControl as IOStatus != null)
				{
					(currentControl as IOStatus).Dispose();
				}
				
				if (currentControl as ExpandedIOStatus != null)
				{
					(currentControl as ExpandedIOStatus).Dispose();
				}

				if (currentControl as BackupRestore != null)
				{
					(currentControl as BackupRestore).Dispose();
				}
				
				if (currentControl as SystemInfo != null)
				{
					(currentControl as SystemInfo).Dispose();
				}
				
				if (currentControl as MaterialDefinitionDisplay != null)
				{
					(currentControl as MaterialDefinitionDisplay).Dispose();
				}
				
				if (currentControl as MachineReference != null)
				{
					(currentControl as MachineReference).Dispose();
				}
				
				if (currentControl as SERCOSDiagnostics != null)
				{
					(currentControl as SERCOSDiagnostics).Dispose();
				}
				
				if (currentControl as CalibrationBendingBeam != null)
				{
					(currentControl as CalibrationBendingBeam).Dispose();
				}
				
				if (currentControl as CalibrationClampingBeam != null)
				{
					(currentControl as CalibrationClampingBeam).Dispose();
				}
				
				if (currentControl as CalibrationClampPressure != null)
				{
					(currentControl as CalibrationClampPressure).Dispose();
				}
				
				if (currentControl as CalibrationRadiusAdjustment != null)
				{
					(currentControl as CalibrationRadiusAdjustment).Dispose();
				}
			}
		}
		
		/// <summary>
		/// Shared click handler for every tool item. Once ValidateNewScreenSelection lets the
		/// current tool go, it disposes that tool, checks sender against each item in turn and
		/// loads the matching tool. If nothing matches or loading fails, it loads the last used
		/// tool again.
		/// </summary>
		private void ChildMenuItem_Click(object sender, System.EventArgs e)
		{
			// do not load if currently calibrating and tools is double clicked
			if (ValidateNewScreenSelection(sender))
			{
				// Check For Updates keeps the current tool: it is not disposed, and
				// LoadToolControl only calls manager.CheckForUpdates for it.
				if (sender.Equals(checkUpdatesToolStripMenuItem) == false)
				{
					DisposeLastTool();
				}
				
				// Stays false if sender matches none of the items below or the manager reports
				// failure.
				bool success = false;
				
				if (sender.Equals(backgaugeToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.MachineParametersBackgauge);
				}

				if (sender.Equals(bendingBeamToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.MachineParametersBendingBeam);
				}

				if (sender.Equals(clampingBeamToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.MachineParametersClampingBeam);
				}
				if (sender.Equals(radiusAdjustmentToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.MachineParametersRadiusAdjustment);
				}
				if (sender.Equals(shearSlitterToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.MachineParametersShear);
				}
				
				if (sender.Equals(clockCalendarToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.ClockCalendar);
				}
				
				if (sender.Equals(controllerNameToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.ControllerName);
				}
				
				if (sender.Equals(smartPathSettingsToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.SmartPathSettings);
				}
				
				if (sender.Equals(operatorPreferencesToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.OperatorPreferences);
				}
				
				if (sender.Equals(searchSettingsToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.MainSearchSettings);
				}
				
				if (sender.Equals(inputAndOutputStatusToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.Diagnostics);
				}

				if (sender.Equals(expandedIOStatusToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.ExpandedDiagnostics);
				}
				
				if (sender.Equals(sercosBackgaugeDiagnosticsToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.SERCOSDiagnostics);
				}

				if (sender.Equals(materialsToolStripButton))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.MaterialsSteel);
				}
				
				if (sender.Equals(referenceMachineToolStripButton))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.ReferenceAxes);
				}
				
				if (sender.Equals(clampingBeamPressureToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.CalibratePressure);
				}
				
				if (sender.Equals(clampingBeamPositionToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.CalibrateClampingBeam);
				}
				
				if (sender.Equals(bendingBeamPositionToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.CalibrateBendingBeam);
				}
				
				if (sender.Equals(radiusAdjustmentPositionToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.CalibrateRadiusAdjustment);
				}
				
				if (sender.Equals(backgaugePositionToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.CalibrateBackgauge);
				}
				
				if (sender.Equals(systemInformationToolStripButton))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.SystemInformation);
				}
				
				if (sender.Equals(backupRestoreImportToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.BackupRestore);
				}
				
				if (sender.Equals(checkUpdatesToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.CheckUpdates);
				}

				if (sender.Equals(advancedSettingsToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.AdvancedSettings);
				}

				if (sender.Equals(copyProfilesToolStripMenuItem))
				{
					success = LoadToolControl(ToolsViewManager.CurrentToolsControl.CopyProfilesToSharedDatabase);
				}
				
				// Falls back to manager.LastUsedTool because the current tool has already been
				// disposed. For example, if ShowReferenceControl returns false, the previous tool
				// is shown again.
				if (success == false)
				{
					LoadToolControl(manager.LastUsedTool);
				}
			}
		}

		/// <summary>
		/// Replaces the tool in mainContentPanel with control. Passing true removes the right
		/// column and spans the content over columns 1 and 2, and passing false restores it. For
		/// example, true while not expanded removes rightTableLayoutPanel and sets a span of 2; a
		/// later false sets the span back to 1 and re-adds the panel. Repeated calls with the same
		/// flag leave the layout unchanged.
		/// </summary>
		public void AddContentControl(DRADEREXUserControlBase control, bool expandIntoRightPanel)
		{
			if (expandIntoRightPanel && !mainContentExpanded)
			{
				mainTableLayoutPanel.Controls.Remove(rightTableLayoutPanel);
				mainTableLayoutPanel.SetColumnSpan(mainContentPanel, 2);
				mainContentExpanded = true;
			}
			else if (!expandIntoRightPanel && mainContentExpanded)
			{
				mainTableLayoutPanel.SetColumnSpan(mainContentPanel, 1);
				mainTableLayoutPanel.Controls.Add(rightTableLayoutPanel);
				mainContentExpanded = false;
			}

			// The previous tool is disposed before Clear, so it is not left undisposed once it
			// leaves the panel.
			DisposeLastTool();
			mainContentPanel.Controls.Clear();
			mainContentPanel.Controls.Add(control);
		}

		/// <summary>
		/// Switches NumberPadPanel to the number pad, removing the jog control first so the two do
		/// not share the panel.
		/// </summary>
		public void ShowNumberPad()
		{
			if (InvokeRequired)
			{
				EmptyDelegate del = new EmptyDelegate(ShowNumberPad);
				this.Invoke(del);
				return;
			}			
			HideJogTool();
			NumberPadPanel.Controls.Add(numberPad);
		}
		
		/// <summary>
		/// Removes the pad without disposing it; CleanupControls disposes it.
		/// </summary>
		public void HideNumberPad()
		{
			if (InvokeRequired)
			{
				EmptyDelegate del = new EmptyDelegate(HideNumberPad);
				this.Invoke(del);
				return;
			}
			NumberPadPanel.Controls.Remove(numberPad);
		}
		
		/// <summary>
		/// Switches NumberPadPanel to the jog control, removing the number pad first.
		/// </summary>
		public void ShowJogTool()
		{
			if (InvokeRequired)
			{
				EmptyDelegate del = new EmptyDelegate(ShowJogTool);
				this.Invoke(del);
				return;
			}			
			HideNumberPad();
			NumberPadPanel.Controls.Add(jogControl);
		}
		
		/// <summary>
		/// Removes the jog control without disposing it; CleanupControls disposes it.
		/// </summary>
		public void HideJogTool()
		{
			if (InvokeRequired)
			{
				EmptyDelegate del = new EmptyDelegate(HideJogTool);
				this.Invoke(del);
				return;
			}
			NumberPadPanel.Controls.Remove(jogControl);
		}

		/// <summary>
		/// Copies the four axis positions and the integer pressure into the readout, and returns
		/// without effect while axisPositionControl is null. Unlike the show and hide methods, it
		/// does no thread marshalling itself.
		/// </summary>
		public void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure)
		{
			if (axisPositionControl == null)
			{
				return;
			}

			axisPositionControl.BackgaugePosition = backgauge;
			axisPositionControl.BendingBeamPosition = bendingBeam;
			axisPositionControl.ClampingBeamPosition = clampingBeam;
			axisPositionControl.RadiusAdjustmentPosition = radius;
			axisPositionControl.ClampPressure = pressure;
		}
		
		/// <summary>
		/// After a display format change, redraws the readout and has the number pad update its
		/// decimal separator, marshalling to the UI thread first.
		/// </summary>
		public void DisplayFormatChanged()
		{
			if (InvokeRequired)
			{
				EmptyDelegate del = new EmptyDelegate(DisplayFormatChanged);
				this.Invoke(del);
				return;
			}
			
			axisPositionControl.RefreshAll();
			numberPad.UpdateDecimalSeparator();
		}

		/// <summary>
		/// Decides whether a click on newScreen may replace the current tool. Choosing the item for
		/// the screen already shown (system information, reference, or a calibration) returns false
		/// so that screen is not reloaded. Leaving a calibration returns the result of
		/// CheckAndLeave(false). Otherwise it closes backgauge parameters, SmartPath settings or
		/// advanced settings as needed and returns true, so these steps run before the new tool
		/// loads.
		/// </summary>
		private bool ValidateNewScreenSelection(object newScreen)
		{
			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.SystemInformation && newScreen.Equals(systemInformationToolStripButton))
			{
				return false;
			}
			
			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.ReferenceAxes && newScreen.Equals(referenceMachineToolStripButton))
			{
				return false;
			}

			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateBackgauge && newScreen.Equals(backgaugePositionToolStripMenuItem))
			{
				return false;
			}

			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateBendingBeam && newScreen.Equals(bendingBeamPositionToolStripMenuItem))
			{
				return false;
			}
			
			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateClampingBeam && newScreen.Equals(clampingBeamPositionToolStripMenuItem))
			{
				return false;
			}
			
			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibratePressure && newScreen.Equals(clampingBeamPressureToolStripMenuItem))
			{
				return false;
			}
			
			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateRadiusAdjustment && newScreen.Equals(radiusAdjustmentPositionToolStripMenuItem))
			{
				return false;
			}

			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateBackgauge ||
				manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateBendingBeam ||
				manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateClampingBeam ||
				manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibratePressure ||
				manager.CurrentControl == ToolsViewManager.CurrentToolsControl.CalibrateRadiusAdjustment)
			{
				CalibrationBase calibration = mainContentPanel.Controls[0] as CalibrationBase;
				// Called with false here, whereas OnCloseView passes true.
				return calibration.CheckAndLeave(false);
			}

			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.MachineParametersBackgauge)
			{
				(mainContentPanel.Controls[0] as ParameterDisplay).RemoveEventHandlers();
			}
			
			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.SmartPathSettings)
			{
				(mainContentPanel.Controls[0] as SequencerSettings).CloseControl();
			}
			
			if (manager.CurrentControl == ToolsViewManager.CurrentToolsControl.AdvancedSettings)
			{
				(mainContentPanel.Controls[0] as ParameterDisplay).CloseControl();
			}
			
			return true;
		}
		
		/// <summary>
		/// Maps a tool value to the manager call that shows it and returns the manager's result.
		/// Check For Updates always reports true, and any value without a case, such as
		/// MaterialsAluminum, returns false.
		/// </summary>
		private bool LoadToolControl(ToolsViewManager.CurrentToolsControl toolControl)
		{
			bool success = false;
			
			switch (toolControl)
			{
				case ToolsViewManager.CurrentToolsControl.AdvancedSettings:
					// One ParameterDisplay path serves every settings category; only the category
					// argument differs.
					success = manager.ShowParameterDisplayControl(ParameterDisplay.SettingCategory.ADVANCED_SETTINGS);
					break;
				case ToolsViewManager.CurrentToolsControl.BackupRestore:
					success = manager.ShowBackupRestoreControl();
					break;
				case ToolsViewManager.CurrentToolsControl.CalibrateBendingBeam:
					// The four calibration values share one manager method, which receives the
					// tool value itself.
					success = manager.ShowCalibrationControl(toolControl);
					break;
				case ToolsViewManager.CurrentToolsControl.CalibrateClampingBeam:
					success = manager.ShowCalibrationControl(toolControl);
					break;
				case ToolsViewManager.CurrentToolsControl.CalibratePressure:
					success = manager.ShowCalibrationControl(toolControl);
					break;
				case ToolsViewManager.CurrentToolsControl.CalibrateRadiusAdjustment:
					success = manager.ShowCalibrationControl(toolControl);
					break;
				case ToolsViewManager.CurrentToolsControl.CheckUpdates:
					manager.CheckForUpdates();
					success = true;
					break;
				case ToolsViewManager.CurrentToolsControl.ClockCalendar:
					success = manager.ShowParameterDisplayControl(ParameterDisplay.SettingCategory.CALENDAR);
					break;
				case ToolsViewManager.CurrentToolsControl.ControllerName:
					success = manager.ShowControllerNameControl();
					break;
				case ToolsViewManager.CurrentToolsControl.Diagnostics:
					success = manager.ShowInputOutputControl();
					break;
				case ToolsViewManager.CurrentToolsControl.ExpandedDiagnostics:
					success = manager.ShowExpandedIOControl();
					break;
				case ToolsViewManager.CurrentToolsControl.MachineParametersBackgauge:
					success = manager.ShowParameterDisplayControl(ParameterDisplay.SettingCategory.BACKGAUGE);
					break;
				case ToolsViewManager.CurrentToolsControl.MachineParametersBendingBeam:
					success = manager.ShowParameterDisplayControl(ParameterDisplay.SettingCategory.BENDINGBEAM);
					break;
				case ToolsViewManager.CurrentToolsControl.MachineParametersClampingBeam:
					success = manager.ShowParameterDisplayControl(ParameterDisplay.SettingCategory.CLAMPINGBEAM);
					break;
				case ToolsViewManager.CurrentToolsControl.MachineParametersRadiusAdjustment:
					success = manager.ShowParameterDisplayControl(ParameterDisplay.SettingCategory.RADIUSADJUST);
					break;
				case ToolsViewManager.CurrentToolsControl.MachineParametersShear:
					success = manager.ShowParameterDisplayControl(ParameterDisplay.SettingCategory.SHEARSLITTER);
					break;
				case ToolsViewManager.CurrentToolsControl.MaterialsSteel:
					success = manager.ShowMaterialDefinitionControl(MaterialType.Steel);
					break;
				case ToolsViewManager.CurrentToolsControl.OperatorPreferences:
					success = manager.ShowParameterDisplayControl(ParameterDisplay.SettingCategory.OPERATORPREFERENCES);
					break;
				case ToolsViewManager.CurrentToolsControl.MainSearchSettings:
					success = manager.ShowParameterDisplayControl(ParameterDisplay.SettingCategory.SEARCH_SETTINGS);
					break;
				case ToolsViewManager.CurrentToolsControl.ReferenceAxes:
					success = manager.ShowReferenceControl();
					break;
				case ToolsViewManager.CurrentToolsControl.SERCOSDiagnostics:
					success = manager.ShowSERCOSBackgaugeControl();
					break;
				case ToolsViewManager.CurrentToolsControl.SmartPathSettings:
					success = manager.ShowSmartPathSettingsControl();
					break;
				case ToolsViewManager.CurrentToolsControl.SystemInformation:
					success = manager.ShowSysInfoControl();
					break;
				case ToolsViewManager.CurrentToolsControl.CopyProfilesToSharedDatabase:
					success = manager.CopyProfilesToSharedDatabase();
					break;

				default:
					break;
			}
			return success;
		}

		/// <summary>
		/// Disposal runs on the UI thread: a disposing call from another thread is re-queued with
		/// BeginInvoke and returns at once, so the work happens later. isDisposed makes
		/// CleanupControls run only on the first disposing call, and the finalizer's call with
		/// false skips it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && InvokeRequired)
			{
				this.BeginInvoke(new DisposeDelegate(Dispose), disposing);
				return;
			}
			
			if (!isDisposed && disposing)
			{
				CleanupControls();

				if (disposing && (components != null))
				{
					components.Dispose();
				}
			}
			// Set on every path that reaches here, including the finalizer's.
			isDisposed = true;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The group box fills the view and holds a three-column table: the
		/// vertical tool strip (200 to 320 wide) in column 0, mainContentPanel taking the remaining
		/// width in column 1, and rightTableLayoutPanel in column 2. NumberPadPanel sits in row 1
		/// of the right table, and InitializeUI fills row 0. TranslateUIText overwrites the
		/// captions set here.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::DRADEREX.Pathfinder.ViewPresenter.Ported.Views.ToolsView));
            this.menuToolStrip = new System.Windows.Forms.ToolStrip();
            this.machineParametersToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.backgaugeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgaugeFingersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bendingBeamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clampingBeamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radiusAdjustmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shearSlitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.machineControllerToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.controllerSettingsToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.smartPathSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clockCalendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controllerNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controllerDiagnosticsToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.diagnosticsToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.inputAndOutputStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandedIOStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sercosBackgaugeDiagnosticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticsMaterialsToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.materialsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.materialReferenceToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.referenceMachineToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.referenceCalibrateToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calibrateMachineToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.backgaugePositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bendingBeamPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clampingBeamPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clampingBeamPressureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radiusAdjustmentPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrateSystemToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.systemInformationToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.systemAdminstratorToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.administratorToolsToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.backupRestoreImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xmlImportExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyProfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NumberPadPanel = new System.Windows.Forms.Panel();
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mainContentPanel = new System.Windows.Forms.Panel();
            this.rightTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.menuToolStrip.SuspendLayout();
            this.mainGroupBox.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            this.rightTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuToolStrip
            // 
            this.menuToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuToolStrip.CanOverflow = false;
            this.menuToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.menuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.machineParametersToolStripButton,
            this.machineControllerToolStripSeparator,
            this.controllerSettingsToolStripButton,
            this.controllerDiagnosticsToolStripSeparator,
            this.diagnosticsToolStripButton,
            this.diagnosticsMaterialsToolStripSeparator,
            this.materialsToolStripButton,
            this.materialReferenceToolStripSeparator,
            this.referenceMachineToolStripButton,
            this.referenceCalibrateToolStripSeparator,
            this.calibrateMachineToolStripButton,
            this.calibrateSystemToolStripSeparator,
            this.systemInformationToolStripButton,
            this.systemAdminstratorToolStripSeparator,
            this.administratorToolsToolStripButton,
            this.bottomToolStripSeparator});
            this.menuToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.menuToolStrip.Location = new System.Drawing.Point(0, 0);
            this.menuToolStrip.MaximumSize = new System.Drawing.Size(320, 0);
            this.menuToolStrip.MinimumSize = new System.Drawing.Size(200, 0);
            this.menuToolStrip.Name = "menuToolStrip";
            this.menuToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.menuToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuToolStrip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuToolStrip.Size = new System.Drawing.Size(200, 231);
            this.menuToolStrip.Stretch = true;
            this.menuToolStrip.TabIndex = 0;
            this.menuToolStrip.Text = "toolStrip1";
            // 
            // machineParametersToolStripButton
            // 
            this.machineParametersToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.machineParametersToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backgaugeToolStripMenuItem,
            this.backgaugeFingersToolStripMenuItem,
            this.bendingBeamToolStripMenuItem,
            this.clampingBeamToolStripMenuItem,
            this.radiusAdjustmentToolStripMenuItem,
            this.shearSlitterToolStripMenuItem});
            this.machineParametersToolStripButton.ImageTransparentColor = Color.Magenta;
            this.machineParametersToolStripButton.Name = "machineParametersToolStripButton";
            this.machineParametersToolStripButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.machineParametersToolStripButton.Size = new System.Drawing.Size(199, 39);
            this.machineParametersToolStripButton.Text = "Machine Parameters";
            this.machineParametersToolStripButton.TextAlign = ContentAlignment.MiddleLeft;
            this.machineParametersToolStripButton.TextImageRelation = TextImageRelation.Overlay;
            // 
            // backgaugeToolStripMenuItem
            // 
            this.backgaugeToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.backgaugeToolStripMenuItem.Name = "backgaugeToolStripMenuItem";
            this.backgaugeToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.backgaugeToolStripMenuItem.Size = new System.Drawing.Size(174, 40);
            this.backgaugeToolStripMenuItem.Text = "Backgauge";
            this.backgaugeToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // backgaugeFingersToolStripMenuItem
            // 
            this.backgaugeFingersToolStripMenuItem.Name = "backgaugeFingersToolStripMenuItem";
            this.backgaugeFingersToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.backgaugeFingersToolStripMenuItem.Size = new System.Drawing.Size(174, 40);
            this.backgaugeFingersToolStripMenuItem.Text = "Backgauge Fingers";
            this.backgaugeFingersToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bendingBeamToolStripMenuItem
            // 
            this.bendingBeamToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bendingBeamToolStripMenuItem.Name = "bendingBeamToolStripMenuItem";
            this.bendingBeamToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.bendingBeamToolStripMenuItem.Size = new System.Drawing.Size(174, 40);
            this.bendingBeamToolStripMenuItem.Text = "Bending Beam";
            this.bendingBeamToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // clampingBeamToolStripMenuItem
            // 
            this.clampingBeamToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.clampingBeamToolStripMenuItem.Name = "clampingBeamToolStripMenuItem";
            this.clampingBeamToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.clampingBeamToolStripMenuItem.Size = new System.Drawing.Size(174, 40);
            this.clampingBeamToolStripMenuItem.Text = "Clamping Beam";
            this.clampingBeamToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // radiusAdjustmentToolStripMenuItem
            // 
            this.radiusAdjustmentToolStripMenuItem.Name = "radiusAdjustmentToolStripMenuItem";
            this.radiusAdjustmentToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.radiusAdjustmentToolStripMenuItem.Size = new System.Drawing.Size(174, 40);
            this.radiusAdjustmentToolStripMenuItem.Text = "Radius Adjustment";
            this.radiusAdjustmentToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            this.radiusAdjustmentToolStripMenuItem.Visible = false;
            // 
            // shearSlitterToolStripMenuItem
            // 
            this.shearSlitterToolStripMenuItem.Name = "shearSlitterToolStripMenuItem";
            this.shearSlitterToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.shearSlitterToolStripMenuItem.Size = new System.Drawing.Size(174, 40);
            this.shearSlitterToolStripMenuItem.Text = "Shear/Slitter";
            this.shearSlitterToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            this.shearSlitterToolStripMenuItem.Visible = false;
            // 
            // machineControllerToolStripSeparator
            // 
            this.machineControllerToolStripSeparator.Name = "machineControllerToolStripSeparator";
            this.machineControllerToolStripSeparator.Size = new System.Drawing.Size(199, 6);
            // 
            // controllerSettingsToolStripButton
            // 
            this.controllerSettingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.controllerSettingsToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smartPathSettingsToolStripMenuItem,
            this.operatorPreferencesToolStripMenuItem,
            this.searchSettingsToolStripMenuItem,
            this.clockCalendarToolStripMenuItem,
            this.controllerNameToolStripMenuItem});
            this.controllerSettingsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("controllerSettingsToolStripButton.Image")));
            this.controllerSettingsToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.controllerSettingsToolStripButton.ImageTransparentColor = Color.Magenta;
            this.controllerSettingsToolStripButton.Name = "controllerSettingsToolStripButton";
            this.controllerSettingsToolStripButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.controllerSettingsToolStripButton.Size = new System.Drawing.Size(199, 39);
            this.controllerSettingsToolStripButton.Text = "Controller Settings";
            this.controllerSettingsToolStripButton.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // smartPathSettingsToolStripMenuItem
            // 
            this.smartPathSettingsToolStripMenuItem.Name = "smartPathSettingsToolStripMenuItem";
            this.smartPathSettingsToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.smartPathSettingsToolStripMenuItem.Size = new System.Drawing.Size(185, 40);
            this.smartPathSettingsToolStripMenuItem.Text = "SmartPath Settings";
            // 
            // operatorPreferencesToolStripMenuItem
            // 
            this.operatorPreferencesToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.operatorPreferencesToolStripMenuItem.Name = "operatorPreferencesToolStripMenuItem";
            this.operatorPreferencesToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.operatorPreferencesToolStripMenuItem.Size = new System.Drawing.Size(185, 40);
            this.operatorPreferencesToolStripMenuItem.Text = "Operator Preferences";
            this.operatorPreferencesToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // searchSettingsToolStripMenuItem
            // 
            this.searchSettingsToolStripMenuItem.Name = "searchSettingsToolStripMenuItem";
            this.searchSettingsToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.searchSettingsToolStripMenuItem.Size = new System.Drawing.Size(185, 40);
            this.searchSettingsToolStripMenuItem.Text = "Search Settings";
            // 
            // clockCalendarToolStripMenuItem
            // 
            this.clockCalendarToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.clockCalendarToolStripMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.clockCalendarToolStripMenuItem.Name = "clockCalendarToolStripMenuItem";
            this.clockCalendarToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.clockCalendarToolStripMenuItem.Size = new System.Drawing.Size(185, 40);
            this.clockCalendarToolStripMenuItem.Text = "Clock / Calendar";
            this.clockCalendarToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // controllerNameToolStripMenuItem
            // 
            this.controllerNameToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.controllerNameToolStripMenuItem.Name = "controllerNameToolStripMenuItem";
            this.controllerNameToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.controllerNameToolStripMenuItem.Size = new System.Drawing.Size(185, 40);
            this.controllerNameToolStripMenuItem.Text = "Controller Name";
            this.controllerNameToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // controllerDiagnosticsToolStripSeparator
            // 
            this.controllerDiagnosticsToolStripSeparator.Name = "controllerDiagnosticsToolStripSeparator";
            this.controllerDiagnosticsToolStripSeparator.Size = new System.Drawing.Size(199, 6);
            // 
            // diagnosticsToolStripButton
            // 
            this.diagnosticsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.diagnosticsToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inputAndOutputStatusToolStripMenuItem,
            this.expandedIOStatusToolStripMenuItem,
            this.sercosBackgaugeDiagnosticsToolStripMenuItem});
            this.diagnosticsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("diagnosticsToolStripButton.Image")));
            this.diagnosticsToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.diagnosticsToolStripButton.ImageTransparentColor = Color.Magenta;
            this.diagnosticsToolStripButton.Name = "diagnosticsToolStripButton";
            this.diagnosticsToolStripButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.diagnosticsToolStripButton.Size = new System.Drawing.Size(199, 39);
            this.diagnosticsToolStripButton.Text = "Diagnostics";
            this.diagnosticsToolStripButton.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // inputAndOutputStatusToolStripMenuItem
            // 
            this.inputAndOutputStatusToolStripMenuItem.Name = "inputAndOutputStatusToolStripMenuItem";
            this.inputAndOutputStatusToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.inputAndOutputStatusToolStripMenuItem.Size = new System.Drawing.Size(251, 40);
            this.inputAndOutputStatusToolStripMenuItem.Text = "Input And Output Status";
            this.inputAndOutputStatusToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // expandedIOStatusToolStripMenuItem
            // 
            this.expandedIOStatusToolStripMenuItem.Name = "expandedIOStatusToolStripMenuItem";
            this.expandedIOStatusToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.expandedIOStatusToolStripMenuItem.Size = new System.Drawing.Size(251, 40);
            this.expandedIOStatusToolStripMenuItem.Text = "Expanded I/O Status (5392-Board)";
            this.expandedIOStatusToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sercosBackgaugeDiagnosticsToolStripMenuItem
            // 
            this.sercosBackgaugeDiagnosticsToolStripMenuItem.Name = "sercosBackgaugeDiagnosticsToolStripMenuItem";
            this.sercosBackgaugeDiagnosticsToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.sercosBackgaugeDiagnosticsToolStripMenuItem.Size = new System.Drawing.Size(251, 40);
            this.sercosBackgaugeDiagnosticsToolStripMenuItem.Text = "SERCOS Backgauge Diagnostics";
            this.sercosBackgaugeDiagnosticsToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // diagnosticsMaterialsToolStripSeparator
            // 
            this.diagnosticsMaterialsToolStripSeparator.Name = "diagnosticsMaterialsToolStripSeparator";
            this.diagnosticsMaterialsToolStripSeparator.Size = new System.Drawing.Size(199, 6);
            // 
            // materialsToolStripButton
            // 
            this.materialsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.materialsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("materialsToolStripButton.Image")));
            this.materialsToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.materialsToolStripButton.ImageTransparentColor = Color.Magenta;
            this.materialsToolStripButton.Name = "materialsToolStripButton";
            this.materialsToolStripButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.materialsToolStripButton.Size = new System.Drawing.Size(199, 39);
            this.materialsToolStripButton.Text = "Materials";
            this.materialsToolStripButton.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // materialReferenceToolStripSeparator
            // 
            this.materialReferenceToolStripSeparator.Name = "materialReferenceToolStripSeparator";
            this.materialReferenceToolStripSeparator.Size = new System.Drawing.Size(199, 6);
            // 
            // referenceMachineToolStripButton
            // 
            this.referenceMachineToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.referenceMachineToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("referenceMachineToolStripButton.Image")));
            this.referenceMachineToolStripButton.ImageTransparentColor = Color.Magenta;
            this.referenceMachineToolStripButton.Name = "referenceMachineToolStripButton";
            this.referenceMachineToolStripButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.referenceMachineToolStripButton.Size = new System.Drawing.Size(199, 39);
            this.referenceMachineToolStripButton.Text = "Reference Machine";
            this.referenceMachineToolStripButton.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // referenceCalibrateToolStripSeparator
            // 
            this.referenceCalibrateToolStripSeparator.Name = "referenceCalibrateToolStripSeparator";
            this.referenceCalibrateToolStripSeparator.Size = new System.Drawing.Size(199, 6);
            // 
            // calibrateMachineToolStripButton
            // 
            this.calibrateMachineToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.calibrateMachineToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backgaugePositionToolStripMenuItem,
            this.bendingBeamPositionToolStripMenuItem,
            this.clampingBeamPositionToolStripMenuItem,
            this.clampingBeamPressureToolStripMenuItem,
            this.radiusAdjustmentPositionToolStripMenuItem});
            this.calibrateMachineToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("calibrateMachineToolStripButton.Image")));
            this.calibrateMachineToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.calibrateMachineToolStripButton.ImageTransparentColor = Color.Magenta;
            this.calibrateMachineToolStripButton.Name = "calibrateMachineToolStripButton";
            this.calibrateMachineToolStripButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.calibrateMachineToolStripButton.Size = new System.Drawing.Size(199, 39);
            this.calibrateMachineToolStripButton.Text = "Calibrate Machine";
            this.calibrateMachineToolStripButton.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // backgaugePositionToolStripMenuItem
            // 
            this.backgaugePositionToolStripMenuItem.Enabled = false;
            this.backgaugePositionToolStripMenuItem.Name = "backgaugePositionToolStripMenuItem";
            this.backgaugePositionToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.backgaugePositionToolStripMenuItem.Size = new System.Drawing.Size(220, 40);
            this.backgaugePositionToolStripMenuItem.Text = "Backgauge Position";
            // 
            // bendingBeamPositionToolStripMenuItem
            // 
            this.bendingBeamPositionToolStripMenuItem.Name = "bendingBeamPositionToolStripMenuItem";
            this.bendingBeamPositionToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.bendingBeamPositionToolStripMenuItem.Size = new System.Drawing.Size(220, 40);
            this.bendingBeamPositionToolStripMenuItem.Text = "Bending Beam Position";
            // 
            // clampingBeamPositionToolStripMenuItem
            // 
            this.clampingBeamPositionToolStripMenuItem.Name = "clampingBeamPositionToolStripMenuItem";
            this.clampingBeamPositionToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.clampingBeamPositionToolStripMenuItem.Size = new System.Drawing.Size(220, 40);
            this.clampingBeamPositionToolStripMenuItem.Text = "Clamping Beam Position";
            // 
            // clampingBeamPressureToolStripMenuItem
            // 
            this.clampingBeamPressureToolStripMenuItem.Name = "clampingBeamPressureToolStripMenuItem";
            this.clampingBeamPressureToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.clampingBeamPressureToolStripMenuItem.Size = new System.Drawing.Size(220, 40);
            this.clampingBeamPressureToolStripMenuItem.Text = "Clamping Beam Pressure";
            // 
            // radiusAdjustmentPositionToolStripMenuItem
            // 
            this.radiusAdjustmentPositionToolStripMenuItem.Name = "radiusAdjustmentPositionToolStripMenuItem";
            this.radiusAdjustmentPositionToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.radiusAdjustmentPositionToolStripMenuItem.Size = new System.Drawing.Size(220, 40);
            this.radiusAdjustmentPositionToolStripMenuItem.Text = "Radius Adjustment Position";
            // 
            // calibrateSystemToolStripSeparator
            // 
            this.calibrateSystemToolStripSeparator.Name = "calibrateSystemToolStripSeparator";
            this.calibrateSystemToolStripSeparator.Size = new System.Drawing.Size(199, 6);
            // 
            // systemInformationToolStripButton
            // 
            this.systemInformationToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.systemInformationToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("systemInformationToolStripButton.Image")));
            this.systemInformationToolStripButton.ImageTransparentColor = Color.Magenta;
            this.systemInformationToolStripButton.Name = "systemInformationToolStripButton";
            this.systemInformationToolStripButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.systemInformationToolStripButton.Size = new System.Drawing.Size(199, 39);
            this.systemInformationToolStripButton.Text = "System Information";
            this.systemInformationToolStripButton.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // systemAdminstratorToolStripSeparator
            // 
            this.systemAdminstratorToolStripSeparator.Name = "systemAdminstratorToolStripSeparator";
            this.systemAdminstratorToolStripSeparator.Size = new System.Drawing.Size(199, 6);
            // 
            // administratorToolsToolStripButton
            // 
            this.administratorToolsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.administratorToolsToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupRestoreImportToolStripMenuItem,
            this.checkUpdatesToolStripMenuItem,
            this.advancedSettingsToolStripMenuItem,
            this.xmlImportExportToolStripMenuItem,
            this.copyProfilesToolStripMenuItem});
            this.administratorToolsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("administratorToolsToolStripButton.Image")));
            this.administratorToolsToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.administratorToolsToolStripButton.ImageTransparentColor = Color.Magenta;
            this.administratorToolsToolStripButton.Name = "administratorToolsToolStripButton";
            this.administratorToolsToolStripButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.administratorToolsToolStripButton.Size = new System.Drawing.Size(199, 39);
            this.administratorToolsToolStripButton.Text = "Administrator Tools";
            this.administratorToolsToolStripButton.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // backupRestoreImportToolStripMenuItem
            // 
            this.backupRestoreImportToolStripMenuItem.Name = "backupRestoreImportToolStripMenuItem";
            this.backupRestoreImportToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.backupRestoreImportToolStripMenuItem.Size = new System.Drawing.Size(248, 40);
            this.backupRestoreImportToolStripMenuItem.Text = "Backup / Restore / Import";
            // 
            // checkUpdatesToolStripMenuItem
            // 
            this.checkUpdatesToolStripMenuItem.Name = "checkUpdatesToolStripMenuItem";
            this.checkUpdatesToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.checkUpdatesToolStripMenuItem.Size = new System.Drawing.Size(248, 40);
            this.checkUpdatesToolStripMenuItem.Text = "Check For Updates";
            // 
            // advancedSettingsToolStripMenuItem
            // 
            this.advancedSettingsToolStripMenuItem.Name = "advancedSettingsToolStripMenuItem";
            this.advancedSettingsToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.advancedSettingsToolStripMenuItem.Size = new System.Drawing.Size(248, 40);
            this.advancedSettingsToolStripMenuItem.Text = "Advanced Settings";
            // 
            // xmlImportExportToolStripMenuItem
            // 
            this.xmlImportExportToolStripMenuItem.Name = "xmlImportExportToolStripMenuItem";
            this.xmlImportExportToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.xmlImportExportToolStripMenuItem.Size = new System.Drawing.Size(248, 40);
            this.xmlImportExportToolStripMenuItem.Text = "XML Import / Export";
            // 
            // copyProfilesToolStripMenuItem
            // 
            this.copyProfilesToolStripMenuItem.Name = "copyProfilesToolStripMenuItem";
            this.copyProfilesToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.copyProfilesToolStripMenuItem.Size = new System.Drawing.Size(248, 40);
            this.copyProfilesToolStripMenuItem.Text = "Copy Profiles to Shared Database";
            // 
            // bottomToolStripSeparator
            // 
            this.bottomToolStripSeparator.Name = "bottomToolStripSeparator";
            this.bottomToolStripSeparator.Size = new System.Drawing.Size(199, 6);
            // 
            // NumberPadPanel
            // 
            this.NumberPadPanel.BackColor = SystemColors.Control;
            this.NumberPadPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumberPadPanel.Location = new System.Drawing.Point(0, 52);
            this.NumberPadPanel.Margin = new System.Windows.Forms.Padding(0);
            this.NumberPadPanel.Name = "NumberPadPanel";
            this.NumberPadPanel.Size = new System.Drawing.Size(190, 159);
            this.NumberPadPanel.TabIndex = 0;
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.mainTableLayoutPanel);
            this.mainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGroupBox.Location = new System.Drawing.Point(5, 5);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.Size = new System.Drawing.Size(282, 256);
            this.mainGroupBox.TabIndex = 7;
            this.mainGroupBox.TabStop = false;
            this.mainGroupBox.Text = "Setup and Configuration";
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.Controls.Add(this.menuToolStrip, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.mainContentPanel, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.rightTableLayoutPanel, 2, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(276, 231);
            this.mainTableLayoutPanel.TabIndex = 9;
            // 
            // mainContentPanel
            // 
            this.mainContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContentPanel.Location = new System.Drawing.Point(203, 3);
            this.mainContentPanel.Name = "mainContentPanel";
            this.mainContentPanel.Size = new System.Drawing.Size(1, 225);
            this.mainContentPanel.TabIndex = 1;
            // 
            // rightTableLayoutPanel
            // 
            this.rightTableLayoutPanel.AutoSize = true;
            this.rightTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rightTableLayoutPanel.ColumnCount = 1;
            this.rightTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.rightTableLayoutPanel.Controls.Add(this.NumberPadPanel, 0, 1);
            this.rightTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightTableLayoutPanel.Location = new System.Drawing.Point(86, 20);
            this.rightTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.rightTableLayoutPanel.MinimumSize = new System.Drawing.Size(190, 0);
            this.rightTableLayoutPanel.Name = "rightTableLayoutPanel";
            this.rightTableLayoutPanel.RowCount = 2;
            this.rightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.rightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.rightTableLayoutPanel.Size = new System.Drawing.Size(190, 211);
            this.rightTableLayoutPanel.TabIndex = 2;
            // 
            // ToolsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.mainGroupBox);
            this.Name = "ToolsView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.menuToolStrip.ResumeLayout(false);
            this.menuToolStrip.PerformLayout();
            this.mainGroupBox.ResumeLayout(false);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.rightTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
