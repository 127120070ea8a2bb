/*
 * Builds one page of machine settings as a vertical stack of generated editor rows inside a
 * scrolling panel, with a help label underneath. On Load, the chosen SettingCategory selects one
 * Bind method. That method walks the parameter key list from the CollectionManager singleton,
 * drops some rows depending on machine type, black box type or database mode, and appends a row
 * for each Single or list parameter. The rows report focus, help text, next/previous navigation
 * and limit errors back to this control. The editable flag decides whether new rows are read-only
 * and can later toggle every existing row. Global parameter events subscribed here must be removed
 * again, through CleanupControls or RemoveEventHandlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.Utilities.Enums;
using Resources = DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Business;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters
{
    /// <summary>
    /// The content is built in the Load handler rather than in the constructor, so the category and
    /// the editable flag must be set before the control is first shown.
    /// </summary>
    internal class ParameterDisplay : DRADEREXUserControlBase
    {
        #region UI Controls

        private IContainer components;
        private GroupBox settingsGroupBox;
        private TableLayoutPanel mainTableLayoutPanel;
        private Label descriptionLabel;
        /// <summary>
        /// Children are kept in the order they were added. That order decides both where each new
        /// row is placed and which row OnAdvance and OnRetreat move focus to.
        /// </summary>
        private Panel scrollingContentPanel;        

        #endregion UI Controls
               
        #region Public Events
        /// <summary>
        /// Each value is mapped by InitializeOnLoad to exactly one Bind method, which fills the
        /// page for that category.
        /// </summary>
        public enum SettingCategory
        {
            BACKGAUGE,
            BENDINGBEAM,
            CLAMPINGBEAM,
            RADIUSADJUST,
            SHEARSLITTER,
            CALENDAR,
            OPERATORPREFERENCES,
            ADVANCED_SETTINGS,
            SEARCH_SETTINGS
        }
                
        /// <summary>
        /// Raised after the user picks a new language, once the restart message has been
        /// acknowledged.
        /// </summary>
        public event EmptyDelegate StopApplication;
        /// <summary>
        /// Passed on unchanged from the AdvancedSettings child through
        /// OnChangeMachineTypeRequested; ConnectionInfoChanged is passed on the same way.
        /// </summary>
        public event EmptyDelegate ChangeMachineTypeRequested;
        public event EmptyDelegate ConnectionInfoChanged;
        
        #endregion

        #region Private Members

        /// <summary>
        /// Each of these is created only by its own Bind method, so at most one of them is non-null
        /// on a given page. CleanupControls recognises them by reference.
        /// </summary>
        private DateTimeControl dateTimeControl;
        private AdvancedSettings advancedSettingsControl;
        private SearchSettings searchSettingsControl;

        /// <summary>
        /// Read only when the control loads and by RemoveEventHandlers, so changing it after Load
        /// does not rebuild the page.
        /// </summary>
        private SettingCategory selectedSettingCategory_ = SettingCategory.BACKGAUGE;        
        /// <summary>
        /// Window handle of the last edit box that reported focus. It is written by
        /// On_EditControlEntered.
        /// </summary>
        private IntPtr currentEditTextboxHandle_ = (System.IntPtr)0;
        /// <summary>
        /// These two are set only by BindBackgaugeParameters, so that OnBackgaugeParameterChanged
        /// can reset a conflicting stopping-mode or tolerance-test choice to its first entry.
        /// </summary>
        private ListParameterDisplay stoppingModeEditControl = null;
        private ListParameterDisplay toleranceTestingModeEditControl = null;
        private bool isDisposed = false;
        /// <summary>
        /// Mirrors AreControlsEditable. The Add methods read it when each row is created, and the
        /// setter pushes later changes to existing rows.
        /// </summary>
        private bool areControlsEditable = false;

        #endregion Private Members

        #region Constructors
        /// <summary>
        /// Runs in this order: the designer layout, then reset fields, then scroll tuning. Content
        /// is not bound yet; that waits for the Load event.
        /// </summary>
        public ParameterDisplay() : base()
        {
          //  This call is required by the Windows Form Designer.
            InitializeComponent();

            InitializeInstanceVariables();            
                        
            InitializeUI();

          //  Events                 
            this.Load += new EventHandler(ParameterDisplay_Load);   
        }

        /// <summary>
        /// The chained constructor runs first, and the category set here is read later at Load.
        /// That is why this category, and not BACKGAUGE, decides what gets bound.
        /// </summary>
        public ParameterDisplay(SettingCategory selectedSettingCategory) : this()
        {           
            selectedSettingCategory_ = selectedSettingCategory;
        }
        #endregion

        #region Initailization                
        /// <summary>
        /// Puts the backgauge row references and the editable flag back to their starting values,
        /// so a new page starts read-only.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            stoppingModeEditControl = null;
            toleranceTestingModeEditControl = null;
            areControlsEditable = false;
        }

        private void InitializeUI()
        {
            // One scroll-arrow click moves the panel by the height of one floating-point row,
            // which is the most common row type.
            scrollingContentPanel.VerticalScroll.SmallChange = new FloatingPointParameterDisplay().Height;
        }
        #endregion

        #region User Control Members
        /// <summary>
        /// Called by the Load handler before binding. Rows are subscribed one by one as the Add
        /// methods create them, so nothing is registered here.
        /// </summary>
        protected override void RegisterUIEvents()
        {
        }

        /// <summary>
        /// Dispatches once per load on the stored category. Each Bind method sets the group box
        /// title and appends rows in key-list order.
        /// </summary>
        private void InitializeOnLoad()
        {
            switch (selectedSettingCategory_)
            {
                case SettingCategory.BACKGAUGE:
                    BindBackgaugeParameters();
                    break;
                case SettingCategory.BENDINGBEAM:
                    BindBendingBeamParameters();
                    break;
                case SettingCategory.CLAMPINGBEAM:
                    BindClampingBeamParameters();
                    break;
                case SettingCategory.RADIUSADJUST:
                    BindRadiusAdjustmentParameters();
                    break;
                case SettingCategory.SHEARSLITTER:
                    BindShearParameters();
                    break;
                case SettingCategory.CALENDAR:
                    BindDateTimeParameters();
                    break;
                case SettingCategory.OPERATORPREFERENCES:
                    BindOperatorPreferences();
                    break;
                case SettingCategory.ADVANCED_SETTINGS:
                    BindAdvancedSettings();
                    break;
                case SettingCategory.SEARCH_SETTINGS:
                    BindSearchSettings();
                    break;
                // A value outside the enum binds nothing and leaves an empty page titled
                // "Settings".
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Runs last in the Load handler. The titles and the language row text already come from
        /// the resource classes during binding.
        /// </summary>
        void TranslateUIText()
        {
        }
        #endregion Lifecycle

        #region Dispose Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>           
        ~ParameterDisplay()
        {
            // On the finalizer thread only the base gets Dispose(false); no child control cleanup
            // is attempted from here.
            Dispose(false);
        }

        /// <summary>
        /// Hides the page, then walks the panel's children from last to first. It detaches this
        /// control's handlers from each editor row and disposes the rows and the special child
        /// controls. Going backwards keeps the remaining indices valid even when disposing a child
        /// takes it out of the collection.
        /// </summary>
        protected override void CleanupControls()
        {
            // Hiding first stops the panel from repainting while its children are torn down one by
            // one.
            Visible = false;

            UnregisterUIEvents();

            //  clean up controls added to scrolling area            
            for (int cIndex = scrollingContentPanel.Controls.Count - 1; cIndex >= 0; cIndex--)
            {   
                // Every row type is removed from the same five events. Removing a handler that was
                // never added, such as LimitsExceeded on list rows, does nothing.
                if (scrollingContentPanel.Controls[cIndex] is ParameterDisplayBase)
                {
                    (scrollingContentPanel.Controls[cIndex] as ParameterDisplayBase).EditControlEntered -= new IntPtrDelegate(On_EditControlEntered);
                    (scrollingContentPanel.Controls[cIndex] as ParameterDisplayBase).ShowHelpMessage -= new StringDelegate(On_ShowHelpMessage);
                    (scrollingContentPanel.Controls[cIndex] as ParameterDisplayBase).Advance -= new ParameterDisplayDelegate(OnAdvance);
                    (scrollingContentPanel.Controls[cIndex] as ParameterDisplayBase).Retreat -= new ParameterDisplayDelegate(OnRetreat);
                    (scrollingContentPanel.Controls[cIndex] as ParameterDisplayBase).LimitsExceeded -= new StringStringStringDelegate(OnLimitsExceeded);  
                    // Only this control's subscriptions are removed here; any link the row itself
                    // holds to its bound parameter is left to the row's own Dispose.
                    scrollingContentPanel.Controls[cIndex].Dispose();                    
                }
                else if (advancedSettingsControl == scrollingContentPanel.Controls[cIndex])
                {
                    advancedSettingsControl.Dispose();
                }
                else if (dateTimeControl == scrollingContentPanel.Controls[cIndex])
                {
                    // These events belong to the long-lived parameter collection, so the
                    // subscriptions made in BindDateTimeParameters must be removed before
                    // disposing. Otherwise the collection would keep calling a disposed control.
                    CollectionManager.Instance.Parameters.DateDisplayFormat.CurrentValueChanged -= new ParameterChangedDelegate(dateTimeControl.DateDisplayFormatChanged);
                    CollectionManager.Instance.Parameters.DateSeparatorValue.CurrentValueChanged -= new ParameterChangedDelegate(dateTimeControl.DateSeparatorChanged);
                    CollectionManager.Instance.Parameters.TimeDisplayFormat.CurrentValueChanged -= new ParameterChangedDelegate(dateTimeControl.TimeFormatChanged);
                    dateTimeControl.Dispose();
                }
                else if (searchSettingsControl == scrollingContentPanel.Controls[cIndex])
                {
                    searchSettingsControl.Dispose();
                }
                else if (scrollingContentPanel.Controls[cIndex] is TableLayoutPanel)
                {
                    scrollingContentPanel.Controls[cIndex].Dispose();
                }
            }

            // Empties whatever is left, including any child type the loop did not handle, before
            // the base class runs its own cleanup.
            scrollingContentPanel.Controls.Clear();
            // The base cleanup runs only after this class has emptied the scrolling panel.
            base.CleanupControls();
        }

        protected override void UnregisterUIEvents()
        { }

        #endregion Dispose Methods

        #region Property Members
        /// <summary>
        /// Setting the same value again does nothing. A real change is pushed to every existing row
        /// at once. Rows created later read the field directly.
        /// </summary>
        public bool AreControlsEditable
        {
            get { return areControlsEditable; }

            set
            {
                // Prevents a full walk over the rows, and a possible cross-thread Invoke, when the
                // value does not change.
                if (value != areControlsEditable)
                {
                    areControlsEditable = value;
                    UpdateControlsEditable(areControlsEditable);
                }
            }
        }
        #endregion Property Members        
        #region Methods

        /// <summary>
        /// Undoes the two subscriptions made at the end of BindBackgaugeParameters. Nothing in this
        /// class calls it, so the owner must call it before discarding a backgauge page. Otherwise
        /// the singleton's parameters keep a reference to this control.
        /// </summary>
        public void RemoveEventHandlers()
        {
            //Remove backgauge related event handlers here if needed            
            if (selectedSettingCategory_ == SettingCategory.BACKGAUGE && CollectionManager.Instance.Parameters is IStoppingModeProvider)
            {
                (CollectionManager.Instance.Parameters as IStoppingModeProvider).BackgaugeStoppingMode.CurrentValueChanged -= new ParameterChangedDelegate(OnBackgaugeParameterChanged);
                (CollectionManager.Instance.Parameters as IStoppingModeProvider).BackgaugeToleranceTestingMode.CurrentValueChanged -= new ParameterChangedDelegate(OnBackgaugeParameterChanged);
            }
        }

        /// <summary>
        /// Only the advanced page has a child that needs closing; for every other category this
        /// call does nothing.
        /// </summary>
        public void CloseControl()  
        {
            if (advancedSettingsControl != null)
                advancedSettingsControl.CloseControl();
        }
        #endregion Methods
        #region Public EventHandlers
        /// <summary>
        /// Register, bind, then translate, in that order. Binding needs the category and the
        /// editable flag that were set after construction but before the first show.
        /// </summary>
        private void ParameterDisplay_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }       
        #endregion
        #region Event Handlers       

        /// <summary>
        /// Rejects the one combination that is not allowed: stopping mode HOLD together with
        /// tolerance test MAXIMUM. Example: if stopping mode changes to HOLD while the tolerance
        /// test is already MAXIMUM, a message is shown and the stopping-mode list is put back to
        /// index 0. The reverse order resets the tolerance-test list instead.
        /// </summary>
        void OnBackgaugeParameterChanged(object sender, int id, 
                                        string currentValue, string state, bool sendToController)
        {
            if ((int)Data.Enums.Parameters.BackgaugeStoppingMode == id)
            {
                // The new value arrives as a string holding the enum's integer value, so it is
                // parsed before being compared with HOLD.
                StoppingMode backgaugeStoppingMode = (StoppingMode)Convert.ToInt32(currentValue);
                // The other setting is read straight from the provider, so the check uses its
                // current value and not anything cached by the rows.
                if (CollectionManager.Instance.Parameters is IStoppingModeProvider
                    && StoppingMode.HOLD == backgaugeStoppingMode
                    && ToleranceTestMode.MAXIMUM
                        == ((CollectionManager.Instance.Parameters as IStoppingModeProvider).BackgaugeToleranceTestingMode.CurrentValue))
                {
                    MessageDialogPresenter.ShowOKMessageDialog(String.Format(Resources.MessageResource.InvalidStoppingModeBasedOnToleranceTest, Environment.NewLine));
                    //  Set to default.
                    stoppingModeEditControl.SetIndex(0);
                    // Returns at once after the reset, so the tolerance branch is never looked at
                    // for the same change.
                    return;
                }                
            }
            else if ((int)Data.Enums.Parameters.BackgaugeToleranceTestingMode == id)
            {
                // Mirror of the stopping-mode branch: a new tolerance-test value is checked
                // against the current stopping mode.
                ToleranceTestMode backgaugeTestMode = (ToleranceTestMode)Convert.ToInt32(currentValue);
                if (CollectionManager.Instance.Parameters is IStoppingModeProvider
                    && ToleranceTestMode.MAXIMUM == backgaugeTestMode
                    && StoppingMode.HOLD
                        == ((CollectionManager.Instance.Parameters as IStoppingModeProvider).BackgaugeStoppingMode.CurrentValue))
                {
                    MessageDialogPresenter.ShowOKMessageDialog(String.Format(Resources.MessageResource.InvalidToleranceTestBasedOnStoppingMode, Environment.NewLine));
                    toleranceTestingModeEditControl.SetIndex(0); 
                }
            }
        }

        /// <summary>
        /// Opens the language picker. A new language only takes effect after a restart, so a
        /// confirmed choice is followed by a message and a stop request to the owner.
        /// </summary>
        private void changeLanguageButton_Click(object sender, EventArgs e)
        {
            LanguageManager languageManager = new LanguageManager();
            // If the picker returns false, nothing changes and the application keeps running.
            if (languageManager.SelectLanguage())
            {
                MessageDialogPresenter.ShowOKMessageDialog(String.Format(Resources.MessageResource.ShutdownRestartToUseChanges, Environment.NewLine));
                // Raised only if someone has subscribed, so a page with no owner attached just
                // shows the message.
                if (StopApplication != null)
                {
                    StopApplication();
                }
            }
        }
        #endregion
        #region Control Event Handlers
        /// <summary>
        /// Rows call this when one of their edit boxes gains focus, passing its window handle.
        /// </summary>
        void On_EditControlEntered(IntPtr newFocusedControlHandle)
        {
            // A handle that does not map to a control of this process, or whose control has no
            // parent, is ignored and the previous handle is kept.
            if (Control.FromHandle(newFocusedControlHandle) != null && Control.FromHandle(newFocusedControlHandle).Parent != null)
            {
                currentEditTextboxHandle_ = newFocusedControlHandle;
                Control ctrlParent = Control.FromHandle(newFocusedControlHandle).Parent;
            }
        }
        
        /// <summary>
        /// Every row sends its help text here, so the label under the scroll area always describes
        /// the row that reported last.
        /// </summary>
        void On_ShowHelpMessage(String message)
        {
            descriptionLabel.Text = message;
        }

        /// <summary>
        /// Moves focus to the nearest enabled control above the sender. Disabled rows are skipped.
        /// Example: sender at index 3, index 2 disabled, index 1 enabled, so index 1 gets focus. If
        /// the sender is first, or every control above it is disabled, focus stays where it is.
        /// </summary>
        void OnRetreat(ParameterDisplayBase parameterDisplay)
        {
            int indexOfSender = FindIndexOfControlInContentPanel(parameterDisplay);

            if (-1 != indexOfSender)
            {
                // Stops at index 0 and never wraps around to the last row.
                while (indexOfSender > 0)
                {
                    --indexOfSender;

                    if (scrollingContentPanel.Controls[indexOfSender].Enabled)
                    {
                        scrollingContentPanel.Controls[indexOfSender].Focus();
                        scrollingContentPanel.Controls[indexOfSender].Select();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same search as OnRetreat, but downwards. It can also land on the date-time, advanced,
        /// search or language panel, because those take part whenever they are enabled.
        /// </summary>
        void OnAdvance(ParameterDisplayBase parameterDisplay)
        {
            int indexOfSender = FindIndexOfControlInContentPanel(parameterDisplay);

            if (-1 != indexOfSender)
            {
                // Stops at the last child and never wraps around to the first row.
                while (indexOfSender < scrollingContentPanel.Controls.Count - 1)
                {
                    ++indexOfSender;

                    if (scrollingContentPanel.Controls[indexOfSender].Enabled)
                    {
                        scrollingContentPanel.Controls[indexOfSender].Focus();
                        scrollingContentPanel.Controls[indexOfSender].Select();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The resource format is given four arguments in this order: the rejected value, a line
        /// break, the minimum and the maximum.
        /// </summary>
        void OnLimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            MessageDialogPresenter.ShowOKMessageDialog(String.Format(Resources.MessageResource.ValueOutOfRange,
                                                                     currentValue, Environment.NewLine,
                                                                     minValue, maxValue));
        }
        #endregion

        #region Setting Bind Methods
        /// <summary>
        /// Adds a row for each backgauge key, except two groups that are skipped: one on PSB or
        /// GENERIC machines, and one on the classic or brake-control black boxes. It keeps
        /// references to the stopping-mode and tolerance-test lists. Then it subscribes to both of
        /// those parameters so the conflict check in OnBackgaugeParameterChanged runs whenever
        /// either one changes.
        /// </summary>
        private void BindBackgaugeParameters()
        {
            settingsGroupBox.Text = Resources.FormResource.SettingsBackgauge;
            
            // Keys are taken in the collection's own order, and that order becomes the
            // top-to-bottom order of the rows.
            foreach (int parameterId in CollectionManager.Instance.Parameters.BackgaugeKeys)
            {
                // Every backgauge row starts enabled. Whether it can be edited depends only on
                // AreControlsEditable through IsReadOnly.
                bool isParameterEditable = true;
                
                //Check if the parameter is one of the fields which should be hidden based on MachineType
                if( parameterId == ((int)Data.Enums.Parameters.BackgaugeMaximumPositionNegative)
                    || parameterId == ((int)Data.Enums.Parameters.BackgaugeStoppingMode)
                    || parameterId == ((int)Data.Enums.Parameters.UnloadContinuous)
                    || parameterId == ((int)Data.Enums.Parameters.BackgaugeToleranceTestingMode)
                    || parameterId == ((int)Data.Enums.Parameters.ProphetOperatorWarning) )
                {
                    // This check uses RealMachineType, while the clamping-beam read-only rule uses
                    // CurrentMachineType.
                    if((GeneralInformation.Instance.RealMachineType == MachineType.PSB)
                        || (GeneralInformation.Instance.RealMachineType == MachineType.GENERIC))
                    {
                        continue;
                    }
                }                

                //Check if the parameter is one of the fields which should be hidden based on BlackBox
                if( parameterId == ((int)Data.Enums.Parameters.BackgaugePLCScalingFactor)
                    || parameterId == ((int)Data.Enums.Parameters.MovableRearSupportsByExtent)
                    || parameterId == ((int)Data.Enums.Parameters.MovableRearSupportsMaximumExtent) )
                {
                    //for black box 0 or 1
                    if((GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_CLASSIC)
                        || (GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_BRAKE_CONTROL))
                    {
                        continue;
                    }
                }


                // Only Single value parameters and list parameters get a row. A key of any other
                // type is skipped without notice.
                if (CollectionManager.Instance.Parameters[parameterId] is ValueParameter<Single>)
                {
                    AddFloatingPointEdit(CollectionManager.Instance.Parameters[parameterId] as ValueParameter<Single>, isParameterEditable);
                }
                else if( CollectionManager.Instance.Parameters[parameterId] is ListParameterBase)
                {
                    // The returned row is kept only for the two mode parameters, so SetIndex(0) in
                    // the change handler acts on what is shown on screen.
                    ListParameterDisplay control = AddListEdit(CollectionManager.Instance.Parameters[parameterId] as ListParameterBase, isParameterEditable);
                    if ((int)Data.Enums.Parameters.BackgaugeStoppingMode == parameterId)
                    {
                        stoppingModeEditControl = control;
                    }
                    else if ((int)Data.Enums.Parameters.BackgaugeToleranceTestingMode == parameterId)
                    {
                        toleranceTestingModeEditControl = control;
                    }
                }
            }
          
            // Subscribed after the loop, and only when the parameter collection implements the
            // stopping-mode provider. RemoveEventHandlers checks the same condition when it undoes
            // this.
            if (CollectionManager.Instance.Parameters is IStoppingModeProvider)
            {
                (CollectionManager.Instance.Parameters as IStoppingModeProvider).BackgaugeStoppingMode.CurrentValueChanged += new ParameterChangedDelegate(OnBackgaugeParameterChanged);
                (CollectionManager.Instance.Parameters as IStoppingModeProvider).BackgaugeToleranceTestingMode.CurrentValueChanged += new ParameterChangedDelegate(OnBackgaugeParameterChanged);
            }
        }

        /// <summary>
        /// Adds a row for each bending-beam key. Four ids are dropped on the classic and
        /// brake-control black boxes; every other key follows the same type dispatch as the
        /// backgauge rows.
        /// </summary>
        private void BindBendingBeamParameters()
        {
            settingsGroupBox.Text = Resources.FormResource.SettingsBendingBeam;
            
            foreach (int parameterId in CollectionManager.Instance.Parameters.BendingBeamKeys)
            {
                bool isParameterEditable = true;

                //Check if the parameter is one of the fields which should be hidden based on BlackBox
                if( parameterId == 218
                    || parameterId == 201
                    || parameterId == 213
                    || parameterId == 214 )
                {
                    //for black box 0 or 1
                    if((GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_CLASSIC)
                        || (GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_BRAKE_CONTROL))
                    {
                        // Skipped rows never reach the panel, so navigation and the editable
                        // toggle never see them.
                        continue;
                    }
                }

                if (CollectionManager.Instance.Parameters[parameterId] is ValueParameter<Single>)
                {
                    AddFloatingPointEdit(CollectionManager.Instance.Parameters[parameterId] as ValueParameter<Single>, isParameterEditable);
                }
                else if (CollectionManager.Instance.Parameters[parameterId] is ListParameterBase)
                {
                    AddListEdit(CollectionManager.Instance.Parameters[parameterId] as ListParameterBase, isParameterEditable);
                }
            }          
        }

        /// <summary>
        /// Adds a row for each clamping-beam key. One id is always added disabled, another is added
        /// disabled on PSA, PSX, PRESSMASTER and PBBDC machines, and four ids are dropped on the
        /// classic and brake-control black boxes.
        /// </summary>
        private void BindClampingBeamParameters()
        {
            settingsGroupBox.Text = Resources.FormResource.SettingsClampingBeam;

            foreach (int parameterId in CollectionManager.Instance.Parameters.ClampingBeamKeys)
            {
                bool isParameterEditable = true;

                // This sets the control's Enabled to false, not IsReadOnly, so the row is also
                // skipped by OnAdvance and OnRetreat.
                if (parameterId == 308)
                {
                    isParameterEditable = false;
                }

                //Check if the parameter is one of the fields which should be hidden based on BlackBox
                if( parameterId == 301
                    || parameterId == 309
                    || parameterId == 318
                    || parameterId == 319 )
                {
                    //for black box 0 or 1
                    if((GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_CLASSIC)
                        || (GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_BRAKE_CONTROL))
                    {
                        // The hide check runs before the read-only check, so a hidden id never
                        // reaches the machine-type rule.
                        continue;
                    }
                }

                //Check if the parameter is one of the fields which should be read only based on MachineType
                if (GeneralInformation.Instance.CurrentMachineType == MachineType.PSA
                    || GeneralInformation.Instance.CurrentMachineType == MachineType.PSX
                    || GeneralInformation.Instance.CurrentMachineType == MachineType.PRESSMASTER
                    || GeneralInformation.Instance.CurrentMachineType == MachineType.PBBDC)
                {
                    // Only this one id is affected by the machine-type rule; the rest of the
                    // clamping keys stay enabled on those machines.
                    if (parameterId == 317)
                    {
                        isParameterEditable = false;
                    }
                }


                if (CollectionManager.Instance.Parameters[parameterId] is ValueParameter<Single>)
                {
                    AddFloatingPointEdit(CollectionManager.Instance.Parameters[parameterId] as ValueParameter<Single>, isParameterEditable);
                }
                else if (CollectionManager.Instance.Parameters[parameterId] is ListParameterBase)
                {
                    AddListEdit(CollectionManager.Instance.Parameters[parameterId] as ListParameterBase, isParameterEditable);
                }
            }  
            
        }

                
        /// <summary>
        /// Adds a row for each radius-adjustment key, dropping the two speed limits on the classic
        /// and brake-control black boxes.
        /// </summary>
        private void BindRadiusAdjustmentParameters()
        {
            settingsGroupBox.Text = Resources.FormResource.SettingsRadiusAdjustment;
            
            foreach (int parameterId in CollectionManager.Instance.Parameters.RadiusAdjustmentKeys)
            {
                bool isParameterEditable = true;

                //Check if the parameter is one of the fields which should be hidden based on BlackBox
                if( parameterId == ((int)Data.Enums.Parameters.RadiusMaxSpeed)
                    || parameterId == ((int)Data.Enums.Parameters.RadiusMaxTipSpeed) )
                {
                    //for black box 0 or 1
                    if((GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_CLASSIC)
                        || (GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_BRAKE_CONTROL))
                    {
                        continue;
                    }
                }

                if (CollectionManager.Instance.Parameters[parameterId] is ValueParameter<Single>)
                {
                    AddFloatingPointEdit(CollectionManager.Instance.Parameters[parameterId] as ValueParameter<Single>, isParameterEditable);
                }
                else if (CollectionManager.Instance.Parameters[parameterId] is ListParameterBase)
                {
                    AddListEdit(CollectionManager.Instance.Parameters[parameterId] as ListParameterBase, isParameterEditable);
                }
            }            
        }

        /// <summary>
        /// Adds a row for each shear key with no filtering at all. Every Single or list parameter
        /// in the key list appears.
        /// </summary>
        private void BindShearParameters()
        {
            settingsGroupBox.Text = Resources.FormResource.SettingsShearSlitter;
            
            foreach (int parameterId in CollectionManager.Instance.Parameters.ShearKeys)
            {
                bool isParameterEditable = true;

                // Same type dispatch as the other Bind methods: Single values get a numeric row
                // and list parameters get a drop-down row.
                if (CollectionManager.Instance.Parameters[parameterId] is ValueParameter<Single>)
                {
                    AddFloatingPointEdit(CollectionManager.Instance.Parameters[parameterId] as ValueParameter<Single>, isParameterEditable);
                }
                else if (CollectionManager.Instance.Parameters[parameterId] is ListParameterBase)
                {
                    AddListEdit(CollectionManager.Instance.Parameters[parameterId] as ListParameterBase, isParameterEditable);
                }
            }            
        }

        /// <summary>
        /// Adds the clock/calendar parameter rows, then a date-time editor when the page is
        /// editable at load time. That editor subscribes to the date format, date separator and
        /// time format parameters so it can follow changes to them.
        /// </summary>
        private void BindDateTimeParameters()
        {
            settingsGroupBox.Text = Resources.FormResource.SettingsClockCalendar;
                        
            foreach (int parameterId in CollectionManager.Instance.Parameters.DateTimeKeys)
            {
                bool isParameterEditable = true;
                
                if (CollectionManager.Instance.Parameters[parameterId] is ValueParameter<Single>)
                {
                    AddFloatingPointEdit(CollectionManager.Instance.Parameters[parameterId] as ValueParameter<Single>, isParameterEditable);
                }
                else if (CollectionManager.Instance.Parameters[parameterId] is ListParameterBase)
                {
                    AddListEdit(CollectionManager.Instance.Parameters[parameterId] as ListParameterBase, isParameterEditable);
                }
            } 
            
            //  Add a control to manage the date and time.
            if (areControlsEditable)
            {
                // Created only when editable at load. Switching AreControlsEditable on later does
                // not create it, because binding happens only once.
                dateTimeControl = new DateTimeControl();
                CollectionManager.Instance.Parameters.DateDisplayFormat.CurrentValueChanged += new ParameterChangedDelegate(dateTimeControl.DateDisplayFormatChanged);
                CollectionManager.Instance.Parameters.DateSeparatorValue.CurrentValueChanged += new ParameterChangedDelegate(dateTimeControl.DateSeparatorChanged);
                CollectionManager.Instance.Parameters.TimeDisplayFormat.CurrentValueChanged += new ParameterChangedDelegate(dateTimeControl.TimeFormatChanged);

                // Added enabled and last, so it sits below the parameter rows.
                // UpdateControlsEditable toggles its Enabled later, since it is not a
                // ParameterDisplayBase.
                AddEditControl(dateTimeControl, true);                
            }
        }

        /// <summary>
        /// Adds the operator preference rows, drops one id on the classic and brake-control black
        /// boxes, and drops the two database list rows when there is no database connection. A
        /// language row is always appended at the bottom.
        /// </summary>
        private void BindOperatorPreferences()
        {
            settingsGroupBox.Text = Resources.FormResource.SettingsOperatorPreferences;

            foreach (int parameterId in CollectionManager.Instance.Parameters.PreferenceKeys)
            {                
                bool isParameterEditable = true;
                //Check if the parameter is one of the fields which should be hidden based on BlackBox
                if (parameterId == ((int)Data.Enums.Parameters.IGSShearLengthonEntry))
                {
                    //for black box 0 or 1
                    if ((GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_CLASSIC)
                        || (GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_BRAKE_CONTROL))
                    {
                        continue;
                    }
                }
                if (CollectionManager.Instance.Parameters[parameterId] is ValueParameter<Single>)
                {
                    AddFloatingPointEdit(CollectionManager.Instance.Parameters[parameterId] as ValueParameter<Single>, isParameterEditable);
                }
                else if (CollectionManager.Instance.Parameters[parameterId] is ListParameterBase)
                {
                    // Checked only inside the list branch, so the connection mode matters only for
                    // these two list parameters.
                    if (((int)Data.Enums.Parameters.DatabaseLayupRejectEntry == parameterId
                        || (int)Data.Enums.Parameters.DatabaseProductionMode == parameterId)
                        && DatabaseConnectionManager.Instance.ConnectionMode == DatabaseConnectionMode.None)
                    {
                        continue;
                    }
                    AddListEdit(CollectionManager.Instance.Parameters[parameterId] as ListParameterBase, isParameterEditable);
                }
            }
            // Appended after the loop, so the language row is always the last child on this page.
            AddLanguageButton();
        }

        /// <summary>
        /// Adds the advanced parameter rows, then an AdvancedSettings child whose two events are
        /// passed on through this control's own events.
        /// </summary>
        private void BindAdvancedSettings()
        {
            settingsGroupBox.Text = Resources.FormResource.SettingsAdvanced;
            
            foreach (int parameterId in CollectionManager.Instance.Parameters.AdvancedKeys)
            {
                bool isParameterEditable = true;

                //Check if the parameter is one of the fields which should be hidden based on BlackBox
                if( parameterId == 800
                    || parameterId == 901
                    || parameterId == 902
                    || parameterId == 903
                    || parameterId == 904
                    || parameterId == 905
                    || parameterId == 906
                    || parameterId == 907
                    || parameterId == 908 )
                {
                    //for any other black box other than 0 or 1
                    if((GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_DRADEREX)
                        || (GeneralInformation.Instance.CurrentBlackBoxType == DRADEREXBlackBox.BLACKBOX_SERVO))
                    {
                        // Unlike the other Bind methods, these ids are hidden on BLACKBOX_SERVO
                        // and the other black box named here, not on the classic or brake-control
                        // ones.
                        continue;
                    }
                }

                if (CollectionManager.Instance.Parameters[parameterId] is ValueParameter<Single>)
                {
                    AddFloatingPointEdit(CollectionManager.Instance.Parameters[parameterId] as ValueParameter<Single>, isParameterEditable);
                }
                else if (CollectionManager.Instance.Parameters[parameterId] is ListParameterBase)
                {
                    AddListEdit(CollectionManager.Instance.Parameters[parameterId] as ListParameterBase, isParameterEditable);
                }
            }
            
            //  Add a control to manage advanced operations.
            advancedSettingsControl = new AdvancedSettings();            
            // Copied once at bind time. UpdateControlsEditable later changes only the child's
            // Enabled, not this property.
            advancedSettingsControl.AreControlsEditable = areControlsEditable;
            // These subscriptions are not undone in CleanupControls. The child is disposed
            // together with this control, so its events no longer fire.
            advancedSettingsControl.ChangeMachineTypeRequested += new EmptyDelegate(OnChangeMachineTypeRequested);
            advancedSettingsControl.ConnectionInfoChanged += new EmptyDelegate(OnConnectionInfoChanged);

            // Added last, below all advanced parameter rows.
            AddEditControl(advancedSettingsControl, true);                
        }

        /// <summary>
        /// Adds the main search parameter rows, then a SearchSettings child at the bottom that gets
        /// the editable flag as it is at load time.
        /// </summary>
        private void BindSearchSettings()
        {
            settingsGroupBox.Text = Resources.FormResource.SettingsSearch;

            foreach (int parameterId in CollectionManager.Instance.Parameters.MainSearchKeys)
            {
                bool isParameterEditable = true;
                
                if (CollectionManager.Instance.Parameters[parameterId] is ValueParameter<Single>)
                {
                    AddFloatingPointEdit(CollectionManager.Instance.Parameters[parameterId] as ValueParameter<Single>, isParameterEditable);
                }
                else if (CollectionManager.Instance.Parameters[parameterId] is ListParameterBase)
                {
                    AddListEdit(CollectionManager.Instance.Parameters[parameterId] as ListParameterBase, isParameterEditable);
                }
            }

            //  Add a control to search for parameters
            searchSettingsControl = new SearchSettings();
            // Like the advanced child, it gets the flag once; later changes reach it only through
            // its Enabled.
            searchSettingsControl.AreControlsEditable = areControlsEditable;
            AddEditControl(searchSettingsControl, true);
        }
        #endregion Setting Bind Methods

        #region Control Adding Methods

        //  Controls are added to the top of the scrolling context
        //  area, one after another, from top to bottom.
        private void AddFloatingPointEdit(ValueParameter<Single> propertyToBind, Boolean enable)
        {
            // A null parameter adds nothing, so no row, placement or subscription is created for
            // it.
            if (null != propertyToBind)
            {
                // Each row is wired to the five handlers before it is placed. CleanupControls
                // removes the same five.
                FloatingPointParameterDisplay edit = new FloatingPointParameterDisplay();
                edit.EditControlEntered += new IntPtrDelegate(On_EditControlEntered);
                edit.ShowHelpMessage += new StringDelegate(On_ShowHelpMessage);
                edit.Advance += new ParameterDisplayDelegate(OnAdvance);
                edit.Retreat += new ParameterDisplayDelegate(OnRetreat);
                edit.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);

                // The row is placed below the current last child and added to the panel; enable
                // only sets Enabled, not the read-only state.
                AddEditControl(edit, enable);

                //Bind the object after adding the edit control to the scroll panel.
                edit.BindParameter(propertyToBind);
                // Read-only follows the page-wide flag as it is when the row is created. The next
                // line then sets the width to the panel's width minus two scrollbar widths.
                // Example: a 594-pixel panel with a 17-pixel scrollbar gives 560.
                edit.IsReadOnly = !areControlsEditable;

                //Make the width same as the panel. Deduct the vertical scrollbar width from the panel width.
                edit.Size = new Size(scrollingContentPanel.Width - 2 * SystemInformation.VerticalScrollBarWidth, edit.Height);
            }
        }

        //  Controls are added to the top of the scrolling context
        //  area, one after another, from top to bottom.
        private void AddIntEdit(ValueParameter<Int32> propertyToBind, Boolean enable)
        {
            // Same sequence as AddFloatingPointEdit, for Int32 parameters.
            if (null != propertyToBind)
            {
                IntParameterDisplay edit = new IntParameterDisplay();
                edit.EditControlEntered += new IntPtrDelegate(On_EditControlEntered);
                edit.ShowHelpMessage += new StringDelegate(On_ShowHelpMessage);
                edit.Advance += new ParameterDisplayDelegate(OnAdvance);
                edit.Retreat += new ParameterDisplayDelegate(OnRetreat);
                edit.LimitsExceeded += new StringStringStringDelegate(OnLimitsExceeded);

                AddEditControl(edit, enable);

                //Bind the object after adding the edit control to the scroll panel.
                edit.BindParameter(propertyToBind);
                edit.IsReadOnly = !areControlsEditable;

                //Make the width same as the panel. Deduct the vertical scrollbar width from the panel width.
                edit.Size = new Size(scrollingContentPanel.Width - 2 * SystemInformation.VerticalScrollBarWidth, edit.Height);
            }
        }

        //  Controls are added to the top of the scrolling context
        //  area, one after another, from top to bottom.
        private void AddStringEdit(ValueParameter<String> propertyToBind, Boolean enable)
        {
            // Same sequence for string parameters, but without a LimitsExceeded subscription, so a
            // string row never reports range errors here.
            if (null != propertyToBind)
            {
                StringParameterDisplay edit = new StringParameterDisplay();
                edit.EditControlEntered += new IntPtrDelegate(On_EditControlEntered);
                edit.ShowHelpMessage += new StringDelegate(On_ShowHelpMessage);
                edit.Advance += new ParameterDisplayDelegate(OnAdvance);
                edit.Retreat += new ParameterDisplayDelegate(OnRetreat);

                AddEditControl(edit, enable);

                //Bind the object after adding the edit control to the scroll panel.
                edit.BindParameter(propertyToBind);
                edit.IsReadOnly = !areControlsEditable;

                //Make the width same as the panel. Deduct the vertical scrollbar width from the panel width.
                edit.Size = new Size(scrollingContentPanel.Width - 2 * SystemInformation.VerticalScrollBarWidth, edit.Height);
            }
        }

        /// <summary>
        /// Same sequence for list parameters, without LimitsExceeded. Returns the new row, or null
        /// when the parameter is null, so the caller can keep a reference to it.
        /// </summary>
        private ListParameterDisplay AddListEdit(ListParameterBase propertyToBind, Boolean enable)
        {
            // Stays null when no row is created, and that null is what the caller receives.
            ListParameterDisplay edit = null;

            if (null != propertyToBind)
            {
                edit = new ListParameterDisplay();
                edit.EditControlEntered += new IntPtrDelegate(On_EditControlEntered);
                edit.ShowHelpMessage += new StringDelegate(On_ShowHelpMessage);
                edit.Advance += new ParameterDisplayDelegate(OnAdvance);
                edit.Retreat += new ParameterDisplayDelegate(OnRetreat);

                AddEditControl(edit, enable);

                //Bind the object after adding the edit control to the scroll panel.
                edit.BindParameter(propertyToBind);
                edit.IsReadOnly = !areControlsEditable;

                //Make the width same as the panel. Deduct the vertical scrollbar width from the panel width.
                edit.Size = new Size(scrollingContentPanel.Width - 2 * SystemInformation.VerticalScrollBarWidth, edit.Height);                
            }

            //Pass the reference a little deeper so that it can be referenced in OnBackgaugeParameterChanged
            return edit;
        }

        /// <summary>
        /// Stacks a control under the last child in the panel and sets its Enabled before adding
        /// it. The panel's left padding is the x position for every row.
        /// </summary>
        private void AddEditControl(Control editControl, Boolean enable)
        {
            Point nextEditLocation;

            // The first child starts at the panel's top-left padding corner.
            nextEditLocation = new Point(scrollingContentPanel.Padding.Left, scrollingContentPanel.Padding.Top);

            if (scrollingContentPanel.Controls.Count > 0)
            {
                // The new top is the last child's top plus its height, plus the top padding.
                // Example: with padding 0, a last row at Y=40 and 30 high puts the next row at
                // Y=70.
                nextEditLocation.Y += scrollingContentPanel.Controls[scrollingContentPanel.Controls.Count - 1].Location.Y + scrollingContentPanel.Controls[scrollingContentPanel.Controls.Count - 1].Size.Height;
            }

            editControl.Location = nextEditLocation;
            // Enabled is set before the control joins the panel. A disabled row is skipped by
            // navigation and stays disabled until UpdateControlsEditable runs.
            editControl.Enabled = enable;
            // Appending keeps the collection order equal to the on-screen order, which both
            // placement and navigation rely on.
            scrollingContentPanel.Controls.Add(editControl);
        }


        /// <summary>
        /// Builds a two-column row: the current language on the left (65%) and a change button on
        /// the right (35%), 40 pixels high and as wide as the editor rows.
        /// </summary>
        private void AddLanguageButton()
        {
            TableLayoutPanel _controlPanel = new TableLayoutPanel();
            _controlPanel.ColumnCount = 2;
            _controlPanel.RowCount = 1;
            _controlPanel.Margin = new Padding(3);
            _controlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _controlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            _controlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));

            Label currentLanguageLabel = new Label();            
            // Shows the display name of the UI culture of the thread that builds the page, which
            // is the language currently in use.
            currentLanguageLabel.Text = String.Format(Resources.FormResource.CurrentLanguage, Thread.CurrentThread.CurrentUICulture.DisplayName);
            currentLanguageLabel.Dock = DockStyle.Fill;
            currentLanguageLabel.Margin = new Padding(0);
            currentLanguageLabel.TextAlign = ContentAlignment.MiddleLeft;

            Button changeLanguageButton = new Button();
            changeLanguageButton.Text = Resources.FormResource.ChangeLanguage;
            changeLanguageButton.Dock = DockStyle.Fill;
            changeLanguageButton.Margin = new Padding(5);
            changeLanguageButton.Click += new EventHandler(changeLanguageButton_Click);
            // The button starts enabled only on an editable page. Later toggles change the panel's
            // Enabled, and a disabled parent also greys out the button inside it.
            changeLanguageButton.Enabled = areControlsEditable;

            _controlPanel.Controls.Add(currentLanguageLabel, 0, 0);
            _controlPanel.Controls.Add(changeLanguageButton, 1, 0);

            // The height is fixed at 40 pixels because the row is laid out without AutoSize.
            _controlPanel.Size = new Size(scrollingContentPanel.Width - 2 * SystemInformation.VerticalScrollBarWidth, 40);


            // Always added enabled; whether the button can be used is controlled by its own
            // Enabled, set just above.
            AddEditControl(_controlPanel, true);
            
        }
        #endregion Control Adding Methods

        #region Private Methods
        /// <summary>
        /// Applies the editable flag to every child. Editor rows become read-only or editable but
        /// stay enabled; any other child, such as the date-time, advanced, search or language
        /// panel, is enabled or disabled as a whole.
        /// </summary>
        private void UpdateControlsEditable(Boolean areControlsEditable)
        {
            // A call from a worker thread is re-run on the UI thread with Invoke, which blocks the
            // caller until the update is done.
            if (base.InvokeRequired)
            {
                BoolDelegate uiInvokeDelegate = new BoolDelegate(UpdateControlsEditable);
                base.Invoke(uiInvokeDelegate, new Object[] { areControlsEditable });                
            }
            else
            {
                 // Only existing children are touched; rows added later read areControlsEditable
                 // when they are created.
                 foreach (Control c in scrollingContentPanel.Controls)
                 {
                     if (c is ParameterDisplayBase)
                     {
                         (c as ParameterDisplayBase).IsReadOnly = !areControlsEditable;
                     }
                     else
                     {
                        // Also overrides a row's own starting state. A non-editor child added as
                        // disabled becomes enabled when the page turns editable.
                        c.Enabled = areControlsEditable;
                     }
                 }
            }
        }

        /// <summary>
        /// Passes the AdvancedSettings request on to this control's subscribers, and does nothing
        /// if there are none.
        /// </summary>
        private void OnChangeMachineTypeRequested()
        {
            if (ChangeMachineTypeRequested != null)
            {
                ChangeMachineTypeRequested();
            }
        }

        /// <summary>
        /// Same pass-on for the connection change reported by AdvancedSettings.
        /// </summary>
        private void OnConnectionInfoChanged()
        {
            if (ConnectionInfoChanged != null)
            {
                ConnectionInfoChanged();
            }
        }

        /// <summary>
        /// Linear search by reference over the panel's children. Returns the position, or -1 when
        /// the control is not a direct child, and both navigation handlers then do nothing.
        /// </summary>
        private int FindIndexOfControlInContentPanel(Control control)
        {
            for (int index = 0; index < scrollingContentPanel.Controls.Count; ++index)
            {
                if (scrollingContentPanel.Controls[index] == control)
                {
                    return index;
                }
            }

            return -1;
        }

        #endregion
        
        #region Component Designer generated code


        /// <summary>
        /// Makes sure disposal runs on the UI thread, runs the cleanup only once, and always hands
        /// on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Off the UI thread, disposal is posted to the UI thread with BeginInvoke and this
            // call returns at once. The control is disposed later, not when this call returns.
            if (disposing && this.InvokeRequired == true)
            {
                DisposeDelegate del = new DisposeDelegate(this.Dispose);
                this.BeginInvoke(del, new object[] { disposing });
                return;
            }
            // A second explicit Dispose skips CleanupControls, so child rows and handlers are
            // never detached twice.
            if (!isDisposed)
            {
                // The container is only released when disposing explicitly.
                if (disposing)
                {
                    CleanupControls();

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }

            // The flag is set even after Dispose(false), so a later explicit Dispose does no child
            // cleanup.
            isDisposed = true;
            base.Dispose(disposing);
        }


        /// <summary>
        /// The group box fills the control and holds a two-row table: the scrolling panel takes all
        /// spare height and the help label sizes to its text. AutoScaleMode None keeps every size
        /// in raw pixels, and the row widths computed elsewhere depend on that.
        /// </summary>
        private void InitializeComponent()
        {
            this.settingsGroupBox = new System.Windows.Forms.GroupBox();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.scrollingContentPanel = new System.Windows.Forms.Panel();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.settingsGroupBox.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.AutoSize = true;
            this.settingsGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.settingsGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.settingsGroupBox.Controls.Add(this.mainTableLayoutPanel);
            this.settingsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.settingsGroupBox.Name = "settingsGroupBox";
            this.settingsGroupBox.Size = new System.Drawing.Size(600, 500);
            this.settingsGroupBox.TabIndex = 2;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = "Settings";
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.scrollingContentPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.descriptionLabel, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 2;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(594, 475);
            this.mainTableLayoutPanel.TabIndex = 8;
            // 
            // scrollingContentPanel
            // 
            this.scrollingContentPanel.AutoScroll = true;
            this.scrollingContentPanel.AutoSize = true;
            this.scrollingContentPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.scrollingContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollingContentPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollingContentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollingContentPanel.Name = "scrollingContentPanel";
            this.scrollingContentPanel.Size = new System.Drawing.Size(594, 434);
            this.scrollingContentPanel.TabIndex = 0;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 454);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(594, 21);
            this.descriptionLabel.TabIndex = 0;
            // 
            // ParameterDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.settingsGroupBox);
            this.Name = "UCParameterDisplay";
            this.Size = new System.Drawing.Size(600, 500);
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
