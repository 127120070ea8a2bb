using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Business;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using Delegates = DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs
{
    /// <summary>
    /// Dialog asking whether to update the black box software now or later.
    /// </summary>
    public class AvailableFlashDialog : DialogBase
    {
        #region Instance variables
        /// <summary>
        /// Set to true on object dispose - should perform housekeeping if not true
        /// </summary>	
        private bool isDisposed;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer  components;
        private Button      nowButton;
        private Button      laterButton;
        private TextBox     promptTextBox;

        #endregion
        #region Constructors
        public AvailableFlashDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();

            Load += AvailableFlashDialog_Load;
        }
        #endregion

        #region Initialization methods
        /// <summary>
        /// Initialize instance variables
        /// </summary>
        private void InitializeInstanceVariables()
        {
        }

        /// <summary>
        /// Initialize any UI controls
        /// </summary>
        private void InitializeUI()
        {
            promptTextBox.AppendText( string.Format( Resources.MessageResource.FlashBlackBoxSoftwareUpdate, 
                                                     Environment.NewLine ) );
        }
        #endregion
        #region RegisterUIEvents
        /// <summary>
        /// RegisterUIEvents - this method registers UI event handlers
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();
        }
        #endregion
        #region InitializeOnLoad
        /// <summary>
        /// InitializeOnLoad - this method initializes the UI after it has loaded and
        ///                    the event handlers are registered
        /// </summary>
        private void InitializeOnLoad()
        {
        }
        #endregion
        #region TranslateUIText
        /// <summary>
        /// TranslateUIText - this method is used to translate UI text to another language
        /// </summary>
        private void TranslateUIText()
        {
            Text          = Resources.FormResource.BlackBoxUpdate;
            nowButton.Text   = Resources.FormResource.UpdateNow;
            laterButton.Text = Resources.FormResource.UpdateLater;
        }
        #endregion

        #region Form event handlers

        /// <summary>
        /// Finalizer - housekeeping if Dispose was not called
        /// </summary>
        ~AvailableFlashDialog()
        {
            Dispose( false );
        }
        #endregion

        #region CleanupControls
        /// <summary>
        /// CleanupControls - this method cleans up any controls or event handlers before
        ///                   form disposal occurs
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;

            UnregisterUIEvents();
        }
        #endregion
        #region UnregisterUIEvents
        /// <summary>
        /// UnregisterUIEvents - this method unregisters UI event handlers
        /// </summary>
        protected override void UnregisterUIEvents()
        {
        }
        #endregion

        #region Specific object event handlers

        #region AvailableFlashDialog_Load
        /// <summary>
        /// AvailableFlashDialog_Load - this method handles the form load event
        /// </summary>
        private void AvailableFlashDialog_Load( object sender, EventArgs e )
        {
            RegisterUIEvents();

            InitializeOnLoad();
            TranslateUIText();
        }
        #endregion
        #endregion
        #region IDisposable Members

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing">unmanaged code</param>
        protected override void Dispose( bool disposing )
        {
            // fix threading issue
            if ( InvokeRequired )
            {
                Utilities.Delegates.DisposeDelegate del = Dispose;
                BeginInvoke( del, new object[] { disposing } );
                return;
            }
            else
            {

                // Check to see if Dispose has already been called.
                if ( !isDisposed )
                {
                    CleanupControls();

                    // If disposing equals true, dispose the designer components.
                    if ( disposing && components != null )
                        components.Dispose();
                }
                // Note disposing has been done.
                isDisposed = true;
            }

            // Call base class implementation.
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.nowButton = new System.Windows.Forms.Button();
            this.laterButton = new System.Windows.Forms.Button();
            this.promptTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // nowButton
            // 
            this.nowButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.nowButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.nowButton.Location = new System.Drawing.Point(133, 276);
            this.nowButton.Name = "nowButton";
            this.nowButton.Size = new System.Drawing.Size(120, 60);
            this.nowButton.TabIndex = 0;
            this.nowButton.Text = "Update Now";
            this.nowButton.UseVisualStyleBackColor = true;
            // 
            // laterButton
            // 
            this.laterButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.laterButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.laterButton.Location = new System.Drawing.Point(342, 276);
            this.laterButton.Name = "laterButton";
            this.laterButton.Size = new System.Drawing.Size(120, 60);
            this.laterButton.TabIndex = 1;
            this.laterButton.Text = "Update Later";
            this.laterButton.UseVisualStyleBackColor = true;
            // 
            // promptTextBox
            // 
            this.promptTextBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.promptTextBox.Location = new System.Drawing.Point(57, 40);
            this.promptTextBox.Multiline = true;
            this.promptTextBox.Name = "promptTextBox";
            this.promptTextBox.ReadOnly = true;
            this.promptTextBox.Size = new System.Drawing.Size(480, 160);
            this.promptTextBox.TabIndex = 2;
            this.promptTextBox.TabStop = false;
            // 
            // BeginFlashDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(594, 368);
            this.ControlBox = false;
            this.Controls.Add(this.promptTextBox);
            this.Controls.Add(this.laterButton);
            this.Controls.Add(this.nowButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BeginFlashDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Black Box Update";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
