/*
 * Shows one tools page at a time inside a ToolsView and relays that page's events outward. Each
 * Show method builds a new user control, sets its editability from the automatic-mode and
 * operator-login flags, hooks its events and hands it to AddContentControl. It then shows or hides
 * the number pad and jog panel and records the page in currentControl_. AddContentControl unhooks
 * the previous page before the new one takes its place, so only lastDisplayControl ever feeds this
 * manager's events. CreateView must run before any Show method, because those methods cast and use
 * the view without a null check.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Calibration;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Tools;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.Utilities.Delegates;

#endregion Using Directives

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Managers
{
    /// <summary>
    /// Provides functionality to perform user level machine subsystem configuration
    /// </summary>
    internal class ToolsViewManager : PortedViewManagerBase
	{

        #region Construction, Destruction, and Finalization

        /// <summary>
        /// Starts outside automatic mode, so pages opened before the flag is set are editable
        /// unless an operator is logged in.
        /// </summary>
        public ToolsViewManager()
        {
            isInAutomaticMode = false;
        }

        ~ToolsViewManager()
        {
            Dispose();
        }
       #endregion Construction, Destruction, and Finalization

        /// <summary>
        /// Raised by Fire_ViewClosed after the view has been hidden.
        /// </summary>
        public event EmptyDelegate ViewClosed;

        /// <summary>
        /// Relayed from ParameterDisplay and BackupRestore pages while either is the displayed
        /// page.
        /// </summary>
        public event EmptyDelegate StopApplication;
        public event EmptyDelegate ChangeMachineTypeRequested;
        public event EmptyDelegate ConnectionInfoChanged;
        public event EmptyDelegate CheckForUpdatesRequested;

        /// <summary>
        /// Relayed from CalibrationBase and MachineReference pages; the reference-related events
        /// below come only from MachineReference.
        /// </summary>
        public event JogStateChangedDelegate JogStateChanged;
        public event BoolDelegate JogSpeedChanged;
        public event BoolDelegate LimitsEnabledChanged;
        public event BoolDelegate ReferenceModeActiveChanged;
        public event ReferenceStateChangedDelegate ReferenceStateChanged;

        #region Properties
        /// <summary>
        /// Holds the last value passed to SetCurrentControl; before any page is shown it is the
        /// enum's first member, MachineParametersBackgauge.
        /// </summary>
        public CurrentToolsControl CurrentControl
        {
            get { return currentControl_; }
        }

        #endregion Properties

        #region Methods
       /// <summary>
       /// Unhooking runs on every call, but the view is disposed only on the first call, because
       /// isDisposed is set afterwards.
       /// </summary>
       public void Dispose()
        {
            UnregisterDisplayEvents();
            if (!isDisposed)
            {
                DisposeView();
            }
            // So that methods can determine if we've been disposed.
            isDisposed = true;
        }

        private void DisposeView()
        {
            if (view != null)
            {
                MachineManager.Instance.CommunicationProxy.NumericDisplayFormatChanged -= OnNumericDisplayFormatChanged;
                ((ToolsView)view).Dispose();
            }
        }


        /// <summary>
        /// The setter acts only on a real change. It copies the new value to the view, and leaving
        /// automatic mode while Diagnostics is showing brings back the jog panel that
        /// ShowInputOutputControl left out in automatic mode. Pages already on screen keep the
        /// editability they were created with; only pages opened later read the new value.
        /// </summary>
        public bool IsInAutomaticMode
        {
            get { return isInAutomaticMode;}
            set
            {
                if (value != isInAutomaticMode)
                {
                    isInAutomaticMode = value;
                    if (view != null)
                    {
                        ((ToolsView)view).IsInAutomaticMode = isInAutomaticMode;
                    }
                    // The jog panel is restored only for Diagnostics, not ExpandedDiagnostics,
                    // because the expanded page shows it in every mode.
                    if (!isInAutomaticMode)
                    {
                        if (currentControl_ == CurrentToolsControl.Diagnostics)
                        {
                            ((ToolsView)view).ShowJogTool();                        
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Changes are copied to the view only when the value differs, and they affect only pages
        /// created afterwards.
        /// </summary>
        public bool IsOperatorLogin
        {
            get { return isOperatorLogin; }
            set
            {
                if (value != isOperatorLogin)
                {
                    isOperatorLogin = value;
                    if (view != null)
                    {
                        ((ToolsView)view).IsOperatorLogin = isOperatorLogin;
                    }
                }
            }
        }

        /// <summary>
        /// Example: automatic false and operator true gives false. Only a non-operator login
        /// outside automatic mode makes pages editable.
        /// </summary>
        private bool AreControlsEditable
        {
            get { return !isInAutomaticMode && !isOperatorLogin; }
        }


        /// <summary>
        /// Replaces the view with a new ToolsView that calls back into this manager, and passes it
        /// the operator flag.
        /// </summary>
        public override PortedViewBase CreateView()
        {
            view = new ToolsView(this);
            ((ToolsView)view).IsOperatorLogin = isOperatorLogin;

            //Register for changes to numeric display format.
            MachineManager.Instance.CommunicationProxy.NumericDisplayFormatChanged -= OnNumericDisplayFormatChanged;
            MachineManager.Instance.CommunicationProxy.NumericDisplayFormatChanged += OnNumericDisplayFormatChanged;

            return view;
        }

        /// <summary>
        /// Page controls subscribe this method directly; with no outside subscriber the state
        /// change is dropped.
        /// </summary>
        public void OnJogStateChanged(JogState newState)
        {
            if (null != JogStateChanged)
            {
                JogStateChanged(newState);
            }
        }

        public void OnJogSpeedChanged(bool isInSlowSpeed)
        {
            if (null != JogSpeedChanged)
            {
                JogSpeedChanged(isInSlowSpeed);
            }
        }

        public void OnLimitsEnabledChanged(bool areLimitsEnabled)
        {
            if (null != LimitsEnabledChanged)
            {
                LimitsEnabledChanged(areLimitsEnabled);
            }
        }

        /// <summary>
        /// Wired only to MachineReference, in ShowReferenceControl, and unwired in
        /// UnregisterDisplayEvents.
        /// </summary>
        private void OnReferenceStateChanged(ReferenceState newState)
        {
            if (null != ReferenceStateChanged)
            {
                ReferenceStateChanged(newState);
            }
        }

        private void OnReferenceModeActiveChanged(bool isInReferenceMode)
        {
            if (null != ReferenceModeActiveChanged)
            {
                ReferenceModeActiveChanged(isInReferenceMode);
            }
        }

        #region parameter changers
        /// <summary>
        /// Builds a new ParameterDisplay for the category, hooks its three relays, shows it with
        /// the number pad and maps the category to a page value. It always returns true. Example:
        /// BACKGAUGE records MachineParametersBackgauge.
        /// </summary>
        protected internal bool ShowParameterDisplayControl(ParameterDisplay.SettingCategory settingCategory)
        {
            // We need to display a different parameter display control.
            ParameterDisplay parameterDisplayControl_ = new ParameterDisplay(settingCategory);
            // Read once here, so the page keeps this editability until it is replaced.
            parameterDisplayControl_.AreControlsEditable = AreControlsEditable;
            parameterDisplayControl_.StopApplication += OnStopApplication;
            parameterDisplayControl_.ChangeMachineTypeRequested += OnChangeMachineTypeRequested;
            parameterDisplayControl_.ConnectionInfoChanged += OnConnectionInfoChanged; 
            // The hooks above can be attached before this call, because AddContentControl unhooks
            // only the previously displayed control.
            AddContentControl(parameterDisplayControl_);
            ((ToolsView)view).ShowNumberPad();

            #region switch (settingCategory)

            // A category with no case leaves currentControl_ at the previous page's value.
            switch (settingCategory)
            {
                case ParameterDisplay.SettingCategory.ADVANCED_SETTINGS:
                    SetCurrentControl(CurrentToolsControl.AdvancedSettings);
                    break;

                case ParameterDisplay.SettingCategory.BACKGAUGE:
                    SetCurrentControl(CurrentToolsControl.MachineParametersBackgauge);
                    break;

                case ParameterDisplay.SettingCategory.BENDINGBEAM:
                    SetCurrentControl(CurrentToolsControl.MachineParametersBendingBeam);
                    break;

                case ParameterDisplay.SettingCategory.CALENDAR:
                    SetCurrentControl(CurrentToolsControl.ClockCalendar);                    
                    break;

                case ParameterDisplay.SettingCategory.CLAMPINGBEAM:
                    SetCurrentControl(CurrentToolsControl.MachineParametersClampingBeam);                    
                    break;

                case ParameterDisplay.SettingCategory.OPERATORPREFERENCES:
                    SetCurrentControl(CurrentToolsControl.OperatorPreferences);                    
                    break;

                case ParameterDisplay.SettingCategory.RADIUSADJUST:
                    SetCurrentControl(CurrentToolsControl.MachineParametersRadiusAdjustment);                    
                    break;

                case ParameterDisplay.SettingCategory.SHEARSLITTER:
                    SetCurrentControl(CurrentToolsControl.MachineParametersShear);                    
                    break;

                case ParameterDisplay.SettingCategory.SEARCH_SETTINGS:
                    SetCurrentControl(CurrentToolsControl.MainSearchSettings);
                    break;
            }

            #endregion switch (settingCategory)

            return true;
        }

        #endregion parameter changers


        #region display changers
        /// <summary>
        /// The order matters. The old control must be unhooked while lastDisplayControl still
        /// points to it, and only then replaced, so events from pages no longer shown stop reaching
        /// subscribers.
        /// </summary>
        private void AddContentControl(DRADEREXUserControlBase control)
        {
            control.Dock = DockStyle.Fill;

            UnregisterDisplayEvents();
            lastDisplayControl = control;
            ((ToolsView)view).AddContentControl(control, false);
        }

        /// <summary>
        /// Each type test is separate, so a control matching several types loses every matching
        /// handler. lastDisplayControl is not cleared here, so a later call removes the same
        /// handlers again.
        /// </summary>
        private void UnregisterDisplayEvents()
        {
            if (lastDisplayControl != null)
            {
                // The handlers removed per type mirror exactly those added in the matching Show
                // method.
                if (lastDisplayControl is ParameterDisplay)
                {
                    ParameterDisplay pd = lastDisplayControl as ParameterDisplay;
                    pd.StopApplication -= OnStopApplication;
                    pd.ChangeMachineTypeRequested -= OnChangeMachineTypeRequested;
                    pd.ConnectionInfoChanged -= OnConnectionInfoChanged; 
                }
                if (lastDisplayControl is CalibrationBase)
                {
                    CalibrationBase cb = lastDisplayControl as CalibrationBase;
                    cb.JogStateChanged -= OnJogStateChanged;
                }
                if (lastDisplayControl is MachineReference)
                {
                    MachineReference mr = lastDisplayControl as MachineReference;
                    mr.JogSpeedChanged -= OnJogSpeedChanged;
                    mr.JogStateChanged -= OnJogStateChanged;
                    mr.LimitsEnabledChanged -= OnLimitsEnabledChanged;
                    mr.ReferenceModeActiveChanged -= OnReferenceModeActiveChanged;
                    mr.ReferenceStateChanged -= OnReferenceStateChanged;
                }
                if (lastDisplayControl is BackupRestore)
                {
                    BackupRestore br = lastDisplayControl as BackupRestore;
                    br.StopApplication -= OnStopApplication;
                }
            }
        }
        /// <summary>
        /// Relays the ParameterDisplay request outward, and does nothing when no one subscribed.
        /// </summary>
        private void OnChangeMachineTypeRequested()
        {
            if (ChangeMachineTypeRequested != null)
            {
                ChangeMachineTypeRequested();
            }
        }

        private void OnConnectionInfoChanged()
        {
            if (null != ConnectionInfoChanged)
            {
                ConnectionInfoChanged();
            }
        }

//PRQA S 1172 OFF //STB030 - TOOLSEVENTFIX
        private void OnStopApplication()
        {
            // Shared by ParameterDisplay and BackupRestore pages, whichever is displayed.
            if (StopApplication != null)
            {
                StopApplication();
            }
        }
        #endregion display changers

        #region control changers

        /// <summary>
        /// Hides the number pad but leaves the jog panel as the previous page left it.
        /// </summary>
        protected internal bool ShowControllerNameControl()
        {
            // We need to display the Controller name control.
            ControllerName controllerNameControl = new ControllerName();
            controllerNameControl.AreControlsEditable = AreControlsEditable;
            AddContentControl(controllerNameControl);
            ((ToolsView)view).HideNumberPad();
            SetCurrentControl(
                CurrentToolsControl.ControllerName);
            return true;
        }

        /// <summary>
        /// The jog panel appears only outside automatic mode. The page is recorded as Diagnostics,
        /// which the IsInAutomaticMode setter checks to restore the panel later.
        /// </summary>
        protected internal bool ShowInputOutputControl()
        {
            // We need to display the IO status control.
            IOStatus ioStatusControl = new IOStatus();
            ioStatusControl.AreControlsEditable = AreControlsEditable;
            AddContentControl(ioStatusControl);
            if (!isInAutomaticMode)
            {
                ((ToolsView)view).ShowJogTool();
            }
            SetCurrentControl(CurrentToolsControl.Diagnostics );
            return true;
        }

        /// <summary>
        /// The jog panel is shown in every mode here, unlike ShowInputOutputControl, and the page
        /// value ExpandedDiagnostics is not one the IsInAutomaticMode setter checks.
        /// </summary>
        protected internal bool ShowExpandedIOControl()
        {
            // We need to display the expanded IO status control.
            ExpandedIOStatus ioStatusControl = new ExpandedIOStatus();
            ioStatusControl.AreControlsEditable = AreControlsEditable;
            AddContentControl(ioStatusControl);
            //STB036 start
            ((ToolsView)view).ShowJogTool();
            //STB036 end
            SetCurrentControl(CurrentToolsControl.ExpandedDiagnostics );
            return true;
        }

        /// <summary>
        /// Shows the number pad and leaves the jog panel unchanged.
        /// </summary>
        protected internal bool ShowSERCOSBackgaugeControl()
        {
            // We need to display the SERCOS backgauge control.
            SERCOSDiagnostics sercosControl = new SERCOSDiagnostics();
            sercosControl.AreControlsEditable = AreControlsEditable;
            AddContentControl(sercosControl);

            //STB036 start
            ((ToolsView)view).ShowNumberPad();
            //STB036 end
            SetCurrentControl(CurrentToolsControl.SERCOSDiagnostics);
            return true;
        }

        /// <summary>
        /// Maps the material to its page value; a material with no case leaves currentControl_
        /// unchanged. Example: Copper records MaterialsCopper.
        /// </summary>
        protected internal bool ShowMaterialDefinitionControl(MaterialType type)
        {
            // We need to display the material definition control for the requested material type.
            MaterialDefinitionDisplay materialDefinitionControl = new MaterialDefinitionDisplay();
            // Locked only by automatic mode, not by operator login, so operators can still edit
            // material definitions.
            materialDefinitionControl.AreControlsEditable = !isInAutomaticMode;
            materialDefinitionControl.MaterialType = type;
            AddContentControl(materialDefinitionControl);
            ((ToolsView)view).ShowNumberPad();

            #region switch (type)

            switch (type)
            {
                case MaterialType.Aluminum:
                    SetCurrentControl(CurrentToolsControl.MaterialsAluminum);
                    break;

                case MaterialType.Copper:
                    SetCurrentControl(CurrentToolsControl.MaterialsCopper);
                    break;

                case MaterialType.Stainless:
                    SetCurrentControl(CurrentToolsControl.MaterialsStainless);
                    break;

                case MaterialType.Steel:
                    SetCurrentControl(CurrentToolsControl.MaterialsSteel);
                    break;

                case MaterialType.Zinc:
                    SetCurrentControl(CurrentToolsControl.MaterialsZinc);
                    break;
            }

            #endregion switch (type)

            return true;
        }

        /// <summary>
        /// Hides both the number pad and the jog panel, since the page is display-only.
        /// </summary>
        protected internal bool ShowSysInfoControl()
        {
            // We need to display the system information control.
            SystemInfo sysInfo = new SystemInfo();
            sysInfo.AreControlsEditable = AreControlsEditable;
            AddContentControl(sysInfo);
            ((ToolsView)view).HideNumberPad(); 
            ((ToolsView)view).HideJogTool(); 
            SetCurrentControl(CurrentToolsControl.SystemInformation);
            return true;
        }

        /// <summary>
        /// Copies every sequencing weight from the MachineProfile singleton into the control before
        /// it is shown. Profile changes made after this call do not appear on the open page.
        /// </summary>
        protected internal bool ShowSmartPathSettingsControl()
        {
            // We need to display the SmartPath settings control.
            SequencerSettings sequencerSettingsControl = new SequencerSettings();

            sequencerSettingsControl.AreControlsEditable = AreControlsEditable;
            sequencerSettingsControl.AllowDoubleThicknessBends =
                MachineProfile.Instance.SmartPathAllowDoubleThicknessBends;
            sequencerSettingsControl.AllowHalfBends =
                MachineProfile.Instance.SmartPathAllowHalfBends;
            sequencerSettingsControl.AvoidAngledBackgaugeSurfacePercent =
                MachineProfile.Instance.SmartPathAvoidAngledBackgaugeSurfacePercent;
            sequencerSettingsControl.AvoidClampingOnHemPercent =
                MachineProfile.Instance.SmartPathAvoidClampingOnHemPercent;
            sequencerSettingsControl.AvoidFlipPercent =
                MachineProfile.Instance.SmartPathAvoidFlipPercent;
            sequencerSettingsControl.AvoidRotatePercent =
                MachineProfile.Instance.SmartPathAvoidRotatePercent;
            sequencerSettingsControl.AvoidTurnPercent =
                MachineProfile.Instance.SmartPathAvoidTurnPercent;
            sequencerSettingsControl.AvoidInterferencePercent =
                MachineProfile.Instance.SmartPathAvoidInterferencePercent;
            sequencerSettingsControl.BendWideProfileMiddleFirstPercent =
                MachineProfile.Instance.SmartPathBendWideProfileMiddleFirstPercent;
            sequencerSettingsControl.DoEndHemsFirstPercent =
                MachineProfile.Instance.SmartPathDoEndHemsFirstPercent;
            sequencerSettingsControl.DoHemsOutsideMachinePercent =
                MachineProfile.Instance.SmartPathDoHemsOutsideMachinePercent;
            sequencerSettingsControl.MinBackgaugeMovePercent =
                MachineProfile.Instance.SmartPathMinBackgaugeMovePercent;

            // Added only after all values are set, so the page is filled when it first appears.
            AddContentControl(sequencerSettingsControl);

            ((ToolsView)view).HideNumberPad();
            ((ToolsView)view).HideJogTool(); 
            SetCurrentControl(CurrentToolsControl.SmartPathSettings);
            return true;
        }


        /// <summary>
        /// Returns false and changes nothing on screen when referencing is required first.
        /// Otherwise it shows the calibration page for the requested type and returns true.
        /// </summary>
        protected internal bool ShowCalibrationControl(CurrentToolsControl calibrationType)
        {
            // STB349 Need to check to see if we have to reference first.
            if (MachineManager.Instance.NeedToReferenceSomeAxis && MachineManager.Instance.CommunicationProxy.IsCommEnabled 
                && !MachineManager.Instance.CommunicationProxy.MachineIsReferenced && !GlobalData.Instance.IsGodLogin)
            {
                // Shown only when all four conditions hold. Example: with communication disabled
                // the check is skipped and calibration opens on an unreferenced machine; an
                // IsGodLogin user also bypasses it.
                MessageDialogPresenter.ShowOKMessageDialog(
                    String.Format(MessageResource.ReferenceMachineBeforeCalibrate, Environment.NewLine));
                return false;
            }

            // Each beam calibration receives the matching can-reference-encoder flag from
            // MachineManager. Types with no case, such as CalibrateBackgauge, get a plain
            // CalibrationBase(false).
            CalibrationBase calibrationControl;
            // STB281 - Jogging Clamp Guards
            bool jogClampResponsibility = false;
            #region switch (calibrationType)

            switch (calibrationType)
            {             
                // Pressure and clamping-beam calibration set jogClampResponsibility, so the clamp
                // jogging warning follows once the page is displayed.
                case CurrentToolsControl.CalibratePressure:
                    calibrationControl =
                        new CalibrationClampPressure(false);
                    // STB281 - Jogging Clamp Guards
                    jogClampResponsibility = true;
                    break;

                case CurrentToolsControl.CalibrateClampingBeam:
                    calibrationControl = new CalibrationClampingBeam(MachineManager.Instance.CanReferenceClampingBeamEncoder);
                    // STB281 - Jogging Clamp Guards
                    jogClampResponsibility = true;
                    break;

                case CurrentToolsControl.CalibrateBendingBeam:
                    calibrationControl = new CalibrationBendingBeam(MachineManager.Instance.CanReferenceBendingBeamEncoder);
                    break;

                case CurrentToolsControl.CalibrateRadiusAdjustment:
                    calibrationControl = new CalibrationRadiusAdjustment(MachineManager.Instance.CanReferenceRadiusAdjustmentEncoder);
                    break;

                default:
                    calibrationControl = new CalibrationBase(false);
                    break;
            }

            #endregion switch (calibrationType)

            // Hooked here and removed by the CalibrationBase branch of UnregisterDisplayEvents
            // when another page replaces this one.
            calibrationControl.JogStateChanged += OnJogStateChanged;
            AddContentControl(calibrationControl);
            ((ToolsView)view).ShowNumberPad();
            ((ToolsView)view).HideJogTool(); 
            // STB281 - Jogging Clamp Guards
            if (jogClampResponsibility)
            {
                // Appears after the page and panels are in place but before the page value is
                // recorded.
                MessageDialogPresenter.ShowOKMessageDialog(String.Format(MessageResource.JogClampWarningCalibration, Environment.NewLine));
            }
            // Records the requested type as given, including types that fell to the default case.
            SetCurrentControl(calibrationType);
            return true;
        }

        /// <summary>
        /// Opens without the referencing check that calibration uses. It hooks the same five relays
        /// that UnregisterDisplayEvents removes for MachineReference, and always shows the clamp
        /// jogging warning.
        /// </summary>
        protected internal bool ShowReferenceControl()
        {
            // let them have what they want even if referencing is disabled
            MachineReference machineReference = new MachineReference();
            machineReference.AreControlsEditable = AreControlsEditable;
            machineReference.JogSpeedChanged += OnJogSpeedChanged;
            machineReference.JogStateChanged += OnJogStateChanged;
            machineReference.LimitsEnabledChanged += OnLimitsEnabledChanged;
            machineReference.ReferenceModeActiveChanged += OnReferenceModeActiveChanged;
            machineReference.ReferenceStateChanged += OnReferenceStateChanged;
            AddContentControl(machineReference);
            ((ToolsView) view).HideNumberPad();
            ((ToolsView)view).HideJogTool(); 
            MessageDialogPresenter.ShowOKMessageDialog(
                String.Format(MessageResource.JogClampWarningReference, Environment.NewLine));
            SetCurrentControl(CurrentToolsControl.ReferenceAxes);
            return true;
        }

        protected internal bool ShowBackupRestoreControl()
        {
            // StopApplication is the only event hooked here, matching the single handler removed
            // for BackupRestore.
            BackupRestore backupRestoreControl = new BackupRestore();
            backupRestoreControl.AreControlsEditable = AreControlsEditable;
            backupRestoreControl.StopApplication += OnStopApplication;
            AddContentControl(backupRestoreControl);
            ((ToolsView)view).HideNumberPad();
            ((ToolsView)view).HideJogTool(); 
            SetCurrentControl(CurrentToolsControl.BackupRestore);
            return true;
        }

        #endregion control changers

        /// <summary>
        /// Always returns MachineParametersBackgauge, independent of currentControl_.
        /// </summary>
        public CurrentToolsControl LastUsedTool
        {
            get { return CurrentToolsControl.MachineParametersBackgauge; }
        }

        /// <summary>
        /// Closing runs through Fire_ViewClosed, which hides the view before notifying subscribers.
        /// </summary>
        public void OnExitButtonClick()
        {
            Fire_ViewClosed();
        }

        /// <summary>
        /// Only raises CheckForUpdatesRequested; the update check itself is left to subscribers.
        /// </summary>
        public void CheckForUpdates()
        {
            if (CheckForUpdatesRequested != null)
            {
                CheckForUpdatesRequested();                
            }
        }

        /// <summary>
        /// Once the operator agrees, copies the graphical profiles of the local database (read as the
        /// temporary database) that the shared database lacks into it and tells how many were copied.
        /// It has no page of its own: false brings the last page back.
        /// </summary>
        protected internal bool CopyProfilesToSharedDatabase()
        {
            if (MessageDialogPresenter.ShowYesNoMessageDialog(MessageResource.CopyProfiles))
            {
                int profilesCopied = 0;
                DatabaseConnectionManager.Instance.TemporaryDatabasePath = DatabaseConnectionManager.Instance.LocalDatabasePath;
                DatabaseImportManager.Instance.CopyProfilesToSharedDatabase(ref profilesCopied);
                DatabaseConnectionManager.Instance.TemporaryDatabasePath = string.Empty;
                MessageDialogPresenter.ShowOKMessageDialog(string.Format(MessageResource.ProfilesCopied, profilesCopied));
            }
            return false;
        }

        #region misc

        /// <summary>
        /// The only place currentControl_ is written.
        /// </summary>
        private void SetCurrentControl(CurrentToolsControl current)
        {
            currentControl_ = current;
        }

        // STB126
        // Method added that just tell the view to handle the event
        private void OnNumericDisplayFormatChanged()
        {
            // Ignored until CreateView has created a view; the view then refreshes its numeric
            // display.
            if (view != null)
            {
                ((ToolsView) view).DisplayFormatChanged();
            }
        }
        #endregion misc


        #region Fire internal events to subscribers

//PRQA S 1172 OFF //STB030 - TOOLSEVENTFIX
        private void Fire_ViewClosed()
        {
            // The view is hidden first, so ViewClosed subscribers see it already hidden.
            if (view != null)
            {
                ((ToolsView)view).HideView();
            }
            if (ViewClosed != null)
            {
                ViewClosed();
            }
        }

        #endregion Fire internal events to subscribers
		#endregion Methods

        #region Attributes

        /// <summary>
        /// Member order matters: currentControl_ starts at the first member, and the Show methods
        /// and switch statements above map to these values.
        /// </summary>
        public enum CurrentToolsControl
        {
            // ReSharper disable InconsistentNaming
            MachineParametersBackgauge,
            MachineParametersBackgaugeFingers,
            MachineParametersBendingBeam,
            MachineParametersClampingBeam,
            MachineParametersRadiusAdjustment,
            MachineParametersShear,
            ClockCalendar,
            ControllerName,
            Diagnostics,
            ExpandedDiagnostics,
            SERCOSDiagnostics,
            MaterialsAluminum,
            MaterialsCopper,
            MaterialsStainless,
            MaterialsSteel,
            MaterialsZinc,
            OperatorPreferences,
            ReferenceAxes,
            SystemInformation,
            ImportExport,
            CheckUpdates,
            AdvancedSettings,
            BackupRestore,
            CalibratePressure,
            CalibrateClampingBeam,
            CalibrateBendingBeam,
            CalibrateRadiusAdjustment,
            CalibrateBackgauge,
            //STB193 - the option to copy profiles to the shared database sometimes goes off screen when using 800x600
            CopyProfilesToSharedDatabase,
            SmartPathSettings,
            //STB216 - Add button to PtS Settings to restore defaults
            MainSearchSettings
            // ReSharper restore InconsistentNaming
        }

        #endregion Attributes

        #region Fields

        private EmptyDelegate onDisplayFormatChangedDelegate_;
        private EmptyDelegate closeDialogDelegate_;

        //Keep track of which "tool" (Machine Parameters, Calibrate, etc) is being shown
        private CurrentToolsControl currentControl_;

        #endregion Fields

        #region Members

        /// <summary>
        /// The only page whose events are hooked. It is replaced in AddContentControl and read by
        /// UnregisterDisplayEvents.
        /// </summary>
        private DRADEREXUserControlBase lastDisplayControl;
        /// <summary>
        /// Keeps a second Dispose call from disposing the view again.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Together with isOperatorLogin, this feeds AreControlsEditable for each newly created
        /// page.
        /// </summary>
        private bool isInAutomaticMode;
        private bool isOperatorLogin;
        #endregion Members
    }
}
