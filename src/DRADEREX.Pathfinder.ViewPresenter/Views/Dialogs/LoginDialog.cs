/*
 * Collects a login role, a starting view and a password, and hands them to a presenter through the
 * Login and Shutdown events, each carrying the current role and the typed password. The role combo
 * box is filled with RoleList names and read back by parsing the selected name into a LoginRole.
 * The start-view combo box is rebuilt from the InitialView enum whenever IsJobAvailable is set.
 * selectedRole and initialView cache the last known choice, so reads fall back to them when a
 * combo box has no selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs
{
    /// <summary>
    /// Login window: the operator picks a role and the view to start in, types the password on the
    /// on-screen keyboard and logs in or shuts down. The answer comes back through the presenter.
    /// </summary>
    internal class LoginDialog : DialogBase, ILoginDialog
    {
        #region Event Declarations

        public event LoginDelegate Login;
        public event LoginDelegate Shutdown;

        #endregion

        #region Instance Variables

        private bool isDisposed;
        /// <summary>
        /// Holds the caller's list itself, not a copy.
        /// </summary>
        private IList<string> roleList;
        private bool isJobAvailable;
        private InitialView initialView;
        /// <summary>
        /// Holds the enum's zero value until SelectRole or a parsed combo box selection sets it.
        /// </summary>
        private LoginRole selectedRole;

        #endregion

        #region Designer Variables

        private IContainer components = null;
        private TableLayoutPanel mainTableLayoutPanel;
        private Label roleLabel;
        private ComboBox roleComboBox;
        private Label initialViewLabel;
        private ComboBox initialViewComboBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private DRADEREXKeyboard keyboard;
        private FlowLayoutPanel buttonFlowLayoutPanel;
        private DRADEREXTextButton loginButton;
        private DRADEREXTextButton shutdownButton;

        #endregion

        #region ctor

        public LoginDialog()
        {
            InitializeComponent();

            roleList = new List<string>();
            isJobAvailable = true;
            // The start-view combo box stays empty until IsJobAvailable is assigned, since only
            // that setter fills its items.
            initialView = InitialView.Default;

            Text = String.Empty;
            keyboard.UseSendKeys = true;

            Load += new EventHandler(LoginDialog_Load);
        }

        protected override void RegisterUIEvents()
        {
            loginButton.Click += new EventHandler(loginButton_Click);
            shutdownButton.Click += new EventHandler(shutdownButton_Click);
            passwordTextBox.KeyDown += new KeyEventHandler(passwordTextBox_KeyDown);
            roleComboBox.DropDownClosed += new EventHandler(comboBox_DropDownClosed);
            initialViewComboBox.DropDownClosed += new EventHandler(comboBox_DropDownClosed);
        }

        protected override void UnregisterUIEvents()
        {
            loginButton.Click -= new EventHandler(loginButton_Click);
            shutdownButton.Click -= new EventHandler(shutdownButton_Click);
            passwordTextBox.KeyDown -= new KeyEventHandler(passwordTextBox_KeyDown);
            roleComboBox.DropDownClosed -= new EventHandler(comboBox_DropDownClosed);
            initialViewComboBox.DropDownClosed -= new EventHandler(comboBox_DropDownClosed);
        }

        private void TranslateUIText()
        {
            Text = " ";
            loginButton.Text = FormResource.OK;
            shutdownButton.Text = FormResource.Exit;
        }

        #endregion

        #region ILoginDialog

        /// <summary>
        /// Role names in the order offered; each is the name of a LoginRole.
        /// </summary>
        public IList<string> RoleList
        {
            get { return roleList; }
            set
            {
                roleList = value;
                roleComboBox.Items.Clear();
                foreach (string role in roleList)
                {
                    roleComboBox.Items.Add(role);
                }
                // Reapplies the role chosen earlier, so SelectRole may be called before or after
                // RoleList is set.
                SelectRole(selectedRole);
            }
        }

        public InitialView InitialView
        {
            get
            {
                // Reading the property copies the combo box choice into the field. With nothing
                // selected, it returns the last value set or read.
                if (initialViewComboBox.SelectedItem != null)
                {
                    initialView = (InitialView)initialViewComboBox.SelectedItem;
                }
                return initialView;
            }
            set
            {
                initialView = value;
                initialViewComboBox.SelectedItem = initialView;
            }
        }

        /// <summary>
        /// The job list is offered as a starting view only while jobs are available.
        /// </summary>
        public bool IsJobAvailable
        {
            get { return isJobAvailable; }
            set
            {
                isJobAvailable = value;
                initialViewComboBox.Items.Clear();
                // Clearing the items drops the selection, so the stored initialView is reselected
                // after the refill. Values are added in the order Enum.GetValues returns them, and
                // OpenJobList is left out while isJobAvailable is false.
                foreach (InitialView view in Enum.GetValues(typeof(InitialView)))
                {
                    if (view != InitialView.OpenJobList || isJobAvailable)
                    {
                        initialViewComboBox.Items.Add(view);
                    }
                }
                initialViewComboBox.SelectedItem = initialView;
            }
        }

        public void SelectRole(LoginRole role)
        {
            selectedRole = role;
            // A role whose name is not among the items gives IndexOf -1, which clears the combo
            // box selection. selectedRole still holds the role, so CurrentRole returns it.
            roleComboBox.SelectedIndex = roleComboBox.Items.IndexOf(role.ToString());
        }

        public void ClearAndFocusPassword()
        {
            passwordTextBox.Text = String.Empty;
            passwordTextBox.Focus();
        }

        bool IView.Focus()
        {
            return Focus();
        }

        #endregion

        #region Event Handlers

        private void LoginDialog_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            TranslateUIText();
            // Focus goes to the password box so typed or on-screen keys enter the password first.
            passwordTextBox.Focus();
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            if (Login != null)
            {
                Login(CurrentRole(), passwordTextBox.Text);
            }
        }

        private void shutdownButton_Click(object sender, EventArgs e)
        {
            if (Shutdown != null)
            {
                Shutdown(CurrentRole(), passwordTextBox.Text);
            }
        }

        private void passwordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a bare Return matches KeyData, so Return with a modifier does not log in.
            // Return raises the same Login event as the OK button.
            if (e.KeyData == Keys.Return)
            {
                loginButton_Click(sender, e);
            }
        }

        private void comboBox_DropDownClosed(object sender, EventArgs e)
        {
            // After either drop-down closes, focus returns to the password box so keyboard input
            // keeps going there.
            passwordTextBox.Focus();
        }

        #endregion

        #region Helper Methods

        private LoginRole CurrentRole()
        {
            // IsDefined with a string checks it against the LoginRole member names, so Parse below
            // cannot fail. Any other selection keeps the previous selectedRole.
            if (roleComboBox.SelectedItem != null && Enum.IsDefined(typeof(LoginRole), roleComboBox.SelectedItem))
            {
                selectedRole = (LoginRole)Enum.Parse(typeof(LoginRole), (string)roleComboBox.SelectedItem);
            }
            return selectedRole;
        }

        #endregion

        #region Dispose

        ~LoginDialog()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();
            // The keyboard control is disposed here during cleanup, after its handlers are
            // unregistered.
            keyboard.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Off the UI thread, disposal is re-posted with BeginInvoke. isDisposed keeps cleanup
            // from running twice, and components are disposed only when disposing is true.
            if (this.InvokeRequired)
            {
                DisposeDelegate d = new DisposeDelegate(Dispose);
                this.BeginInvoke(d, new object[] { disposing });
            }
            else
            {
                if (!isDisposed)
                {
                    CleanupControls();
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                }
                isDisposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.roleLabel = new Label();
            this.roleComboBox = new ComboBox();
            this.initialViewLabel = new Label();
            this.initialViewComboBox = new ComboBox();
            this.passwordLabel = new Label();
            this.passwordTextBox = new TextBox();
            this.keyboard = new DRADEREXKeyboard();
            this.buttonFlowLayoutPanel = new FlowLayoutPanel();
            this.loginButton = new DRADEREXTextButton();
            this.shutdownButton = new DRADEREXTextButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.roleLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.roleComboBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.initialViewLabel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.initialViewComboBox, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.passwordLabel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.passwordTextBox, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.keyboard, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.buttonFlowLayoutPanel, 0, 4);
            this.mainTableLayoutPanel.SetColumnSpan(this.keyboard, 2);
            this.mainTableLayoutPanel.SetColumnSpan(this.buttonFlowLayoutPanel, 2);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Padding = new Padding(5);
            this.mainTableLayoutPanel.RowCount = 5;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // labels
            // 
            this.roleLabel.Dock = DockStyle.Fill;
            this.roleLabel.Name = "roleLabel";
            this.roleLabel.Text = "Role";
            this.roleLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.initialViewLabel.Dock = DockStyle.Fill;
            this.initialViewLabel.Name = "initialViewLabel";
            this.initialViewLabel.Text = "Start in";
            this.initialViewLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.passwordLabel.Dock = DockStyle.Fill;
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "Password";
            this.passwordLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // roleComboBox, initialViewComboBox
            // 
            this.roleComboBox.Dock = DockStyle.Fill;
            this.roleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.roleComboBox.Name = "roleComboBox";
            this.roleComboBox.TabIndex = 1;
            this.initialViewComboBox.Dock = DockStyle.Fill;
            this.initialViewComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.initialViewComboBox.Name = "initialViewComboBox";
            this.initialViewComboBox.TabIndex = 2;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.passwordTextBox.Dock = DockStyle.Fill;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.TabIndex = 3;
            // 
            // keyboard
            // 
            this.keyboard.Dock = DockStyle.Fill;
            this.keyboard.Margin = new Padding(0);
            this.keyboard.Name = "keyboard";
            // 
            // buttonFlowLayoutPanel
            // 
            this.buttonFlowLayoutPanel.Controls.Add(this.shutdownButton);
            this.buttonFlowLayoutPanel.Controls.Add(this.loginButton);
            this.buttonFlowLayoutPanel.Dock = DockStyle.Fill;
            this.buttonFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
            // 
            // loginButton, shutdownButton
            // 
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new Size(120, 48);
            this.loginButton.TabIndex = 4;
            this.loginButton.Text = "OK";
            this.shutdownButton.Name = "shutdownButton";
            this.shutdownButton.Size = new Size(120, 48);
            this.shutdownButton.TabIndex = 5;
            this.shutdownButton.Text = "Exit";
            // 
            // LoginDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(674, 500);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "LoginDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.buttonFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
