using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using Delegates = DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs
{
    /// <summary>
    /// This class is the base class for all Pathfinder dialogs
    /// </summary>
    public class DialogBase : Form
    {
        #region Instance variables
        /// <summary>
        /// Set to true to allow the dialog to move
        /// </summary>
        private bool allowDialogToMove;

        /// <summary>
        /// Set to true to allow the dialog to resize
        /// </summary>
        private bool allowDialogToResize;
        #endregion

        #region Constructors
        public DialogBase()
        {
            InitializeComponent();
            
            allowDialogToMove = false;
            allowDialogToResize = false;

            Font = CommonSettings.Instance.NormalFont;
        }
        #endregion
        #region Protected windows form event handlers

        #region RegisterUIEvents
        /// <summary>
        /// RegisterUIEvents - this method registers all UI event handlers
        /// </summary>
        protected virtual void RegisterUIEvents()
        {
        }
        #endregion

        #region UnregisterUIEvents
        /// <summary>
        /// UnregisterUIEvents - this method unregisters all UI event handlers
        /// </summary>
        protected virtual void UnregisterUIEvents()
        {
        }
        #endregion

        #region CleanupControls
        /// <summary>
        /// CleanupControls - this method cleans up the UI controls
        /// </summary>
        protected virtual void CleanupControls()
        {
        }
        #endregion
        #endregion

        #region Public properties

        #region AllowDialogToMove
        /// <summary>
        /// AllowDialogToMove - this property gets/sets whether the dialog is able to move
        /// </summary>
        public bool AllowDialogToMove
        {
            get
            {
                return allowDialogToMove;
            }
            set
            {
                if (allowDialogToMove == value)
                    return;

                allowDialogToMove = value;
            }
        }
        #endregion

        #region AllowDialogToResize
        /// <summary>
        /// AllowDialogToResize - get/sets whether the dialog is able to be resized
        /// </summary>
        public bool AllowDialogToResize
        {
            get { return allowDialogToResize; }
            set
            {
                if (value == allowDialogToResize)
                    return;
                allowDialogToResize = value;

                UpdateResizability(allowDialogToResize);
            }
        }
        #endregion

        #endregion

        #region Private initialization methods
        /// <summary>
        /// InitializeComponent - this method initializes the UI
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // DialogBase
            // 
            ClientSize = new Size( 292, 266 );
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ResumeLayout( false );

        }
        #endregion
        #region WndProc event
        /// <summary>
        /// WndProc - override the windowing message procedure
        /// </summary>
        /// <param name="m">windowing message</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (!allowDialogToMove)
            {
                // handle SYSCOMMAND (Title commands) messages
                if (m.Msg == 0x112) // WM_SYSCOMMAND
                {
                    IntPtr param = m.WParam;
                    if (param.ToInt32() == 0xF010) // SC_MOVE
                    {
                        // if AllowDialogToMove == false, then suppress processing of these windows messages
                        return;
                    }
                }

                // handle non-client area events (ie, under the title)
                if (m.Msg == 0xA1) // WM_NCLBUTTONDOWN (non-client left-mouse down)
                {
                    if (m.WParam.ToInt32() == 2)
                    {
                        // window is being dragged by dragging its title. 
                        // if AllowDialogToMove == false, then suppress processing of these windows messages
                        return;
                    }
                }
            }
            base.WndProc(ref m);           
        }
        #endregion

        #region UpdateResizability

        /// <summary>
        /// UpdateResizability - show/hide resizable options for dialog
        /// </summary>
        /// <param name="isResizable">Show or hide the resizable options</param>
        private void UpdateResizability(bool isResizable)
        {
            if (InvokeRequired)
            {
                Utilities.Delegates.BoolDelegate del = UpdateResizability;
                Invoke( del, new object[] {isResizable} );
            }
            else
            {
                SuspendLayout();
                ControlBox = isResizable;
                MinimizeBox = isResizable;
                MaximizeBox = isResizable;
                if (isResizable)
                    SizeGripStyle = SizeGripStyle.Auto;
                else
                    SizeGripStyle = SizeGripStyle.Hide;
                ResumeLayout();
            }
            
        }
        #endregion
    }
}
