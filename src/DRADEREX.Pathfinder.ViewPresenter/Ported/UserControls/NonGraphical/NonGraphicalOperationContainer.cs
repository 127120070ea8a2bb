/*
 * Provides a base user control for editing an operation without graphics: it keeps the current
 * operation and an automatic-mode flag, and hands changes of either to overridable hooks that pass
 * them on to parameter controls. Parameter clicks become ParameterSelected and
 * FirstParameterSelected events. Tab, Enter and Shift+Tab are intercepted so that, once the
 * control validates, the subclass advances or retreats. Several hooks throw
 * NotImplementedException here, so a subclass must override them before the paths that call them
 * are used.
 */
using System;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.CoreUserControls;


namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{

    internal class NonGraphicalOperationContainer : DRADEREXUserControlBase
    {
        #region Instance Variables

        /// <summary>
        /// Starts false and is changed through IsInAutomaticMode, so each change reaches the
        /// subclass hooks.
        /// </summary>
        protected bool isInAutomaticMode;
        /// <summary>
        /// Starts null and is assigned through the write-only Operation property.
        /// </summary>
        protected IOperation operation;

        #endregion Instance Variables

        #region Events

        /// <summary>
        /// Raised with a "status - description" text when a parameter control is clicked.
        /// </summary>
        public event StringDelegate ParameterSelected;
        public event EmptyDelegate FirstParameterSelected;
        public event EmptyDelegate OperationStatusChanged;
        public event StringStringStringDelegate LimitsExceeded;

        public event EmptyDelegate Advance;
        public event EmptyDelegate Retreat;

        #endregion Events

        #region Constructor

        public NonGraphicalOperationContainer()
        {
            // Fields are reset before the UI is set up.
            InitializeInstanceVariables();
            InitializeUI();
        }

        private void InitializeInstanceVariables()
        {
            operation = null;
            isInAutomaticMode = false;
        }

        private void InitializeUI()
        {
        }

        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();            
        }

        private void InitializeOnLoad()
        {

        }

        private void TranslateUIText()
        {

        }

        #endregion Constructor

        #region Public Properties

        public bool IsInAutomaticMode
        {
            get { return isInAutomaticMode; }

            set
            {
                // Assigning the current value does nothing, so the hooks run only on a real
                // change: subscriptions first, then the parameters.
                if (value != isInAutomaticMode)
                {
                    isInAutomaticMode = value;
                    ToggleEventSubscriptions();
                    DistributeAutoModeStatusToParameters();
                }
            }
        }

        public IOperation Operation
        {
            set
            {
                operation = value;
                // A null operation is stored but not distributed, so parameter controls keep
                // whatever they were last given.
                if (operation != null)
                {
                    DistributeOperationToParameters();
                }
            }
        }

        #endregion Public Properties

        #region Public Methods

        public virtual void SetFocus()
        {
            // The base version throws, so OnControlClicked fails unless a subclass overrides this.
            throw new System.NotImplementedException("This must be implemented in a sub-class!");
        }

        #endregion Public Methods

        #region Private/Protected Event Handelers/Firers

        protected void OnControlClicked(object sender, EventArgs e)
        {
            SetFocus();
        }

        protected void OnParameterClicked(object sender, EventArgs e)
        {
            if (ParameterSelected != null)
            {
                // Senders of any other type are ignored for the text event but still checked
                // below.
                NonGraphicalOperationParameter parameter = sender as NonGraphicalOperationParameter;
                if (parameter != null)
                {
                    // With status "A" and description "B", subscribers get "A - B"; the base
                    // status is empty, giving " - B".
                    ParameterSelected(string.Format("{0} - {1}", OperationStatus, parameter.Description));
                }
            }

            // SenderIsFirstParameter is called only when this event has subscribers, so the base
            // version throws only in that case.
            if (FirstParameterSelected != null && SenderIsFirstParameter(sender))
            {
                FirstParameterSelected();
            }
        }

        protected void OnOperationStatusChanged()
        {
            if (OperationStatusChanged != null)
            {
                OperationStatusChanged();
            }
        }

        #endregion Private/Protected Event Handelers/Firers

        #region Protected Methods

        protected virtual void ToggleEventSubscriptions()
        {
            throw new System.NotImplementedException("This must be implemented in a sub-class!");
        }

        protected virtual void DistributeAutoModeStatusToParameters()
        {
            throw new System.NotImplementedException("This must be implemented in a sub-class!");
        }

        protected virtual void DistributeOperationToParameters()
        {
            throw new System.NotImplementedException("This must be implemented in a sub-class!");
        }

        protected virtual bool SenderIsFirstParameter(object sender)
        {
            throw new System.NotImplementedException("This must be implemented in a sub-class!");
        }

        #endregion Protected Methods

        #region Protected Properties

        protected virtual string OperationStatus 
        { 
            get { return string.Empty; }
        }

        #endregion Protected Properties

        #region Navigation

        #region <Tab/Enter/Shift+Tab> Override

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only key-down messages are handled here; all others go to the base handler.
            if (msg.Msg == NativeMethods.WM_KEYDOWN || msg.Msg == NativeMethods.WM_SYSKEYDOWN)
            {
                // LButton (1) plus Back (8) is Tab (9), so with Shift this matches Shift+Tab.
                if (keyData == (Keys.LButton | Keys.Back | Keys.Shift))
                {
                    if (ForceControlValidation())
                    {
                        AdvanceOrRetreat(false);
                    }
                    // The key is consumed even when validation fails, so the default tab movement
                    // never happens for these keys.
                    return true;
                }
                if (keyData == Keys.Tab || keyData == Keys.Return)
                {
                    if (ForceControlValidation())
                    {
                        AdvanceOrRetreat(true);
                    }
                    return true;
                }                
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected virtual bool ForceControlValidation()
        {
            // Because this returns false, Tab, Enter and Shift+Tab are swallowed without
            // navigation unless a subclass overrides it.
            return false;
        }

        /// <summary>
        /// Called with true for Tab or Enter and false for Shift+Tab, only after validation
        /// succeeds.
        /// </summary>
        protected virtual void AdvanceOrRetreat(bool isAdvance)
        {
            // Override
        }

        #endregion <Tab/Enter/Shift+Tab> Override

        #region Up/Down Arrow key Firers

        protected void Fire_Advance()
        {
            // The null check makes firing with no subscribers a no-op; the same holds for the
            // other firers.
            if (Advance != null)
            {
                Advance();
            }
        }

        protected void Fire_Retreat()
        {
            if (Retreat != null)
            {
                Retreat();
            }
        }

        protected void Fire_LimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            if (LimitsExceeded != null)
            {
                // The three values are passed to subscribers as the caller formatted them.
                LimitsExceeded(currentValue, minValue, maxValue);
            }
        }

        #endregion Up/Down Arrow key Firers

        #endregion Navigation
    }
}
