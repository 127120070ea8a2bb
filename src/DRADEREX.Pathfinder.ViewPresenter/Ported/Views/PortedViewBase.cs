/*
 * Base user control for ported views: the constructor sets a fixed designer layout, subclasses get
 * empty virtual setup hooks to override, and disposal is moved onto the control's UI thread before
 * it releases anything.
 */
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views
{
    internal class PortedViewBase : DRADEREX.Pathfinder.CoreUserControls.DRADEREXUserControlBase, IView
    {
        #region Constructors


        /// <summary>
        /// Constructor
        /// </summary>
		public PortedViewBase()
		{
			InitializeComponent();
		}


        #endregion

        #region Virtual methods

        /// <summary>
        /// Empty hooks; nothing in this class calls them, so any call order is left to subclasses
        /// or callers.
        /// </summary>
        protected virtual void InitializeInstanceVariables()
        {
        }


        protected virtual void InitializeUI()
        {
        }


        protected virtual void RegisterUIEvents()
        {
        }


        protected virtual void UnregisterUIEvents()
        {
        }


        protected virtual void InitializeOnLoad()
        {
        }


        protected virtual void TranslateUIText()
        {
        }


        #endregion

        #region Additional disposing

        /// <summary>
        /// Releases the unmanaged resources used by the control and optionally releases the 
        /// managed resources.
        /// </summary>
        /// <param name="disposing">Whether to release managed and unmanaged resources or just
        /// unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {

            // A call from another thread re-enters this method through Invoke, which blocks until
            // the creating thread finishes disposing.
            if (this.InvokeRequired)
            {
                DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate d = new DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate(this.Dispose);
                this.Invoke(d, disposing);
            }
            else
            {
                if (disposing)
                {
                    // InitializeComponent never creates a container, so this check guards against
                    // disposing a null field.
                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        #endregion


        #region Ported Region

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewBase
            // 
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "ViewBase";
            this.ResumeLayout(false);

        }

        #endregion

        #region IView Members

        /// <summary>
        /// Explicit IView implementation that forwards to Control.Focus and returns whether focus
        /// was set.
        /// </summary>
        bool IView.Focus()
        {
            return base.Focus();
        }

        #endregion

        
    }
}
