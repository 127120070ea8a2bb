/*
 * Holds a dialog's message text and passes each new value to a virtual hook that subclasses
 * override to display it. It applies the shared message font once the designer layout is built,
 * and exposes ShowDialog and Focus through the dialog interfaces. A Dispose call made from another
 * thread is re-posted to the UI thread before anything is released.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs.Message;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    internal class MessageDialogBase : DialogBase, IMessageDialog
    {
        #region Instance Variables

        private string message;

        #endregion

		#region Constructor

        public MessageDialogBase()
        {
            InitializeComponent();

			InitializeInstanceVariables();
			InitializeUI();
        }

		private void InitializeInstanceVariables()
		{
			message = string.Empty;
		}

		private void InitializeUI()
		{
			Font = CommonSettings.Instance.MessageFont;
		}

        #endregion

		#region Public Methods

		public string Message
		{
			set
			{
				message = value;
				// Every assignment calls the hook, even when the value is unchanged, and the base
				// hook does nothing.
				UpdateMessageText(message);
			}
			get
			{
				return message;
			}
		}

		#endregion

		#region Protected Methods

        protected virtual void UpdateMessageText(string message)
        {
        }

		protected override void Dispose(bool disposing)
		{
            // BeginInvoke queues this same call on the thread that owns the form and returns at
            // once, so disposal requested from a worker thread runs later on the UI thread.
            if (disposing && InvokeRequired == true)
            {
                BeginInvoke(new DRADEREX.Pathfinder.Utilities.Delegates.DisposeDelegate(Dispose), new object[]{ disposing });
                return;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

			base.Dispose(disposing);
		}

        #endregion

		#region IView Interface

		DialogResult IMessageDialog.ShowDialog()
		{
			return ShowDialog();
		}

		bool IView.Focus()
		{
			return Focus();
		}

		#endregion

        #region Windows Generated Code

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(44, 22);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "MessageDialogBase";
            this.Padding = new Padding(5);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Message";
            this.TopMost = true;

            this.ResumeLayout(false);
        }

        // Required designer variable.
        private IContainer components = null;

        #endregion
    }
}
