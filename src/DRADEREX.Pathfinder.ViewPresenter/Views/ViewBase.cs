using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;

namespace DRADEREX.Pathfinder.ViewPresenter.Views
{
    internal class ViewBase : DRADEREXUserControlBase
    {
        #region constructors

        public ViewBase()
        {
            // This call is required by the designer.
            InitializeComponent();

            this.Font = CommonSettings.Instance.NormalFont;
        }

        #endregion //constructors

        #region control logic

        /// <summary>
        /// What should happen when the control visibility caused
        /// the display to become visible
        /// </summary>
        protected virtual void RegisterUIEvents()
        {
        }

        /// <summary>
        /// What should happen when the control visibility caused
        /// the display to become invisible
        /// </summary>
        protected virtual void UnregisterUIEvents()
        {
        }

        /// <summary>
        /// Cleanup any controls
        /// </summary>
        protected virtual void CleanupControls()
        {
        }

        #endregion //control logic


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewBase
            // 
            this.ResumeLayout(false);

        }
        #endregion
        
    } //internal class ViewBase : DRADEREXUserControlBase
} //namespace DRADEREX.Pathfinder.ViewPresenter.Views
