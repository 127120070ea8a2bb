/*
 * Provides a user control base that applies the common normal font and offers empty virtual hooks
 * for wiring, unwiring and cleaning up UI events, which derived controls override and must call
 * themselves.
 */
namespace DRADEREX.Pathfinder.CoreUserControls
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The base class of all user control type classes.
    /// </summary>
    public class DRADEREXUserControlBase : UserControl
    {
        
        #region - Constructors -

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DRADEREXUserControlBase()
        {
            Font = CommonSettings.Instance.NormalFont;
        }

        /// <summary>
        /// Runs only if the object was never disposed, because Dispose(bool) below suppresses
        /// finalization.
        /// </summary>
        ~DRADEREXUserControlBase()
        {
            Dispose(false);
        }
        
        #endregion
        
        #region - Properties -

        /// <summary>
        /// Whether a call must be handed to the thread of the window this control draws in; false when
        /// neither this control nor a parent has a window, as the framework answers (Mono answers true
        /// for a control whose window is gone, and the Invoke that follows throws: a control finalized
        /// after its window ended the program).
        /// </summary>
        public new bool InvokeRequired
        {
            get
            {
                for (Control control = this; control != null; control = control.Parent)
                {
                    if (control.IsHandleCreated)
                    {
                        return base.InvokeRequired;
                    }
                }
                return false;
            }
        }

        #endregion

        #region - Methods -

        /// <summary>
        /// Virtual method that derived classes may override to initialize UI events.
        /// </summary>
        protected virtual void RegisterUIEvents()
        {
            // Do nothing; users may override
        }

        /// <summary>
        /// Virtual method that derived classes may override to uninitialize UI events.
        /// </summary>
        protected virtual void UnregisterUIEvents()
        {
            // Do nothing; users may override
        }

        /// <summary>
        /// Cleans up all child controls.
        /// </summary>
        protected virtual void CleanupControls()
        {
            // Do nothing; users may override
        }
        
        private void InitializeComponent() 
        {
        }

        protected override void Dispose(bool disposing) 
        {
            base.Dispose(disposing);
            
            // Reached on both the explicit and the finalizer path, after the base cleanup, so a
            // control that has been disposed is not finalized again.
            GC.SuppressFinalize(this);
        }
        
        #endregion
    }
}
