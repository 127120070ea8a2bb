/*
 * Shows one string setting as a label beside an edit box, and turns Tab, Enter and Shift+Tab into
 * requests to move to the next or previous setting. ParameterDisplayBase holds the shared flags,
 * the events that owners subscribe to and the key handling. It asks the subclass to validate
 * through ForceControlValidation and to apply the lock through SetReadOnly. StringParameterDisplay
 * builds the layout, and BindParameter stores the setting, wires the edit box and starts it
 * disabled. Disposal is moved onto the UI thread, and control cleanup runs once before the base
 * class releases its own container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters
{
    #region ParameterDisplayBase

    internal class ParameterDisplayBase : DRADEREXUserControlBase
    {
        #region Member Variables

        protected bool allowLeaveFocus_;
        protected bool supportsKeyboard_;
        protected bool isReadOnly;

        /// <summary>
        /// This variable shows if the control supports expanding
        /// </summary>
        protected bool allowExpand_ = true;

        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Gets whether focus may leave this parameter display
        /// </summary>
        public bool AllowLeaveFocus
        {
            get { return allowLeaveFocus_; }
        }

        /// <summary>
        /// Gets whether this parameter display supports the keyboard
        /// </summary>
        public bool SupportsKeyboard
        {
            get { return supportsKeyboard_; }
        }

        /// <summary>
        /// Gets whether this parameter display supports expanding
        /// </summary>
        public bool AllowExpand
        {
            get { return allowExpand_; }
        }

        /// <summary>
        /// isReadOnly starts true without calling SetReadOnly, so a subclass must start its editor
        /// locked itself, as BindParameter does, to keep the flag and the screen in step.
        /// </summary>
        public ParameterDisplayBase()
        {
            this.InitializeComponent();
            this.allowExpand_ = true;
            this.isReadOnly = true;
        }

        protected virtual void RegisterUIEvents() { }
        protected virtual void UnregisterUIEvents() { }

        /// <summary>
        /// Each Fire_ helper raises its event only when a handler is attached, so raising with no
        /// subscribers does nothing.
        /// </summary>
        protected void Fire_EditControlEntered(IntPtr senderControl)
        {
            if (this.EditControlEntered != null) this.EditControlEntered(senderControl);
        }

        protected void Fire_InvalidDataUpdate(string message)
        {
            if (this.InvalidDataUpdate != null) this.InvalidDataUpdate(message);
        }

        protected void Fire_RefreshHeaderData()
        {
            if (this.RefreshHeaderData != null) this.RefreshHeaderData();
        }

        protected void Fire_UpdateDataValue1(string value)
        {
            if (this.UpdateDataValue1 != null) this.UpdateDataValue1(value);
        }

        protected void Fire_UpdateDataValue2(string value)
        {
            if (this.UpdateDataValue2 != null) this.UpdateDataValue2(value);
        }

        protected void Fire_ShowHelpMessage(string value)
        {
            if (this.ShowHelpMessage != null) this.ShowHelpMessage(value);
        }

        protected void ShowErrorDialog()
        {
            ShowErrorDialog(Resources.MessageResource.InvalidData);
        }

        protected void ShowErrorDialog(string message)
        {
            ViewPresenter.Presenters.MessageDialogPresenter.ShowOKMessageDialog(message);
        }

        /// <summary>
        /// SetReadOnly runs only when the value changes: after BindParameter, setting true does
        /// nothing because the flag is already true, and setting false enables the edit box.
        /// </summary>
        public bool IsReadOnly
        {
            set
            {
                if (value != this.isReadOnly)
                {
                    this.isReadOnly = value;
                    this.SetReadOnly(this.isReadOnly);
                }
            }
        }

        /// <summary>
        /// Handles the Tab, Return and Shift+Tab key presses.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WM_KEYDOWN, WM_SYSKEYDOWN
            if ((msg.Msg == 0x0100 || msg.Msg == 0x0104))
            {
                if (keyData == (Keys.Shift | Keys.Tab))
                {
                    // True is returned whether validation passes or not, so the key never reaches
                    // the edit box or the form, and on failure focus stays here. Shift+Tab arrives
                    // as Keys.Shift | Keys.Tab, which this exact comparison matches and the Tab
                    // test below does not.
                    if (ForceControlValidation())
                    {
                        Fire_Retreat(this);
                    }
                    return true;
                }
                if (keyData == Keys.Tab || keyData == Keys.Return)
                {
                    if (ForceControlValidation())
                    {
                        Fire_Advance(this);
                    }
                    return true;
                }
            }
            // Other keys, and messages other than key-down, get normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region virtual methods

        /// <summary>
        /// Defaults to false, so a subclass that does not override this swallows Tab and Enter but
        /// never advances or retreats.
        /// </summary>
        protected virtual bool ForceControlValidation() { return false; }
        protected virtual void SetReadOnly(bool isReadOnly) { }
        public virtual void HandleNumberChar(char number) { }
        public virtual void HandleBackspace() { }
        public virtual void HandlePeriod() { }
        public virtual void HandleEnter() { }
        public virtual void HandleMinus() { }
        public virtual void BindOperationValues() { }
        public virtual void SelectFirstEditField() { }
        public virtual void ValidateCurrentField() { }

        #endregion virtual methods
        #region Events

        public event IntPtrDelegate EditControlEntered;
        public event StringDelegate InvalidDataUpdate;
        public event EmptyDelegate RefreshHeaderData;
        public event StringDelegate UpdateDataValue1;
        public event StringDelegate UpdateDataValue2;
        public event StringDelegate ShowHelpMessage;
        public event ParameterDisplayDelegate Advance;
        public event ParameterDisplayDelegate Retreat;
        public event StringStringStringDelegate LimitsExceeded;

        protected void Fire_Advance(ParameterDisplayBase parameterDisplay)
        {
            if (this.Advance != null) this.Advance(parameterDisplay);
        }

        protected void Fire_Retreat(ParameterDisplayBase parameterDisplay)
        {
            if (this.Retreat != null) this.Retreat(parameterDisplay);
        }

        protected void Fire_LimitsExceeded(string currentValue, string minValue, string maxValue)
        {
            if (this.LimitsExceeded != null)
            {
                this.LimitsExceeded(currentValue, minValue, maxValue);
            }
        }

        #endregion

        /// <summary>
        /// When called off the UI thread, this queues itself with BeginInvoke and returns at once,
        /// so the actual release happens later on the UI thread.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
            {
                var dlg = new DisposeDelegate(Dispose);
                this.BeginInvoke(dlg, disposing);
                return;
            }

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #region Native Methods
        /// <summary>
        /// StringParameterDisplay calls HideCaret whenever its edit box gains focus.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32")]
        protected static extern bool HideCaret(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32")]
        protected static extern bool ShowCaret(IntPtr hWnd);
        #endregion
    }

    #endregion

    #region StringParameterDisplay

    internal class StringParameterDisplay : ParameterDisplayBase
    {
        private ValueParameter<string> parameter_;
        private bool isDisposed;

        public StringParameterDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The edit box is disabled here to match the locked state set by the base constructor, so
        /// it becomes editable only after IsReadOnly is set to false.
        /// </summary>
        public void BindParameter(ValueParameter<string> parameter)
        {
            this.parameter_ = parameter;
            this.supportsKeyboard_ = true;

            this.valueEditControl.GotFocus += ValueInput_GotFocus;
            this.valueEditControl.Enter += ValueInput_Enter;
            this.valueEditControl.Click += ValueInput_Click;
            this.valueEditControl.Validated += ValueInput_Validated;

            valueEditControl.Enabled = false;
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has applied the change, unlike
        /// Dispose, which only queues its call.
        /// </summary>
        protected override void SetReadOnly(bool isReadOnly)
        {
            if (this.valueEditControl.InvokeRequired)
            {
                var dlg = new BoolDelegate(SetReadOnly);
                this.Invoke(dlg, isReadOnly);
                return;
            }
            this.valueEditControl.Enabled = !isReadOnly;
        }

        /// <summary>
        /// A click selects the edit box directly, so a mouse press gives it focus.
        /// </summary>
        private void ValueInput_Click(object sender, EventArgs e)
        {
            this.valueEditControl.Select();
        }

        private void ValueInput_Enter(object sender, EventArgs e)
        {
            if (this.valueEditControl.Enabled)
            {
                this.Fire_EditControlEntered(this.valueEditControl.Handle);
            }
        }

        /// <summary>
        /// The caret is hidden again each time the edit box gains focus.
        /// </summary>
        private void ValueInput_GotFocus(object sender, EventArgs e)
        {
            ParameterDisplayBase.HideCaret(this.valueEditControl.Handle);
        }

        private void UpdateCurrentValue()
        {
            var value = valueEditControl.Text;
        }

        /// <summary>
        /// A click on the label moves focus to the edit box, so the whole row acts as the click
        /// target.
        /// </summary>
        private void DescriptionLabel_Click(object sender, EventArgs e)
        {
            this.valueEditControl.Focus();
        }

        private void ValueInput_Validated(object sender, EventArgs e)
        {
            UpdateCurrentValue();
        }

        #region Destructor

        /// <summary>
        /// The finalizer passes false, so only CleanupControls runs and the component container is
        /// left alone.
        /// </summary>
        ~StringParameterDisplay()
        {
            Dispose(false);
        }

        /// <summary>
        /// The edit box is hidden and its handlers removed before it is disposed, so no handler of
        /// this class runs against a disposed control.
        /// </summary>
        protected override void CleanupControls()
        {

            base.CleanupControls();

            this.Visible = false;

            UnregisterUIEvents();

            if (valueEditControl != null)
            {
                valueEditControl.Dispose();
            }
        }

        protected override void UnregisterUIEvents()
        {
            this.valueEditControl.GotFocus -= this.ValueInput_GotFocus;
            this.valueEditControl.Enter -= this.ValueInput_Enter;
            this.valueEditControl.Click -= this.ValueInput_Click;
            this.valueEditControl.Validated -= this.ValueInput_Validated;
        }

        /// <summary>
        /// The result decides whether Tab, Enter or Shift+Tab moves on in ProcessCmdKey.
        /// </summary>
        protected override bool ForceControlValidation()
        {
            return valueEditControl.ForceVerify();
        }

        protected override void Dispose(bool disposing)
        {
            if (this.InvokeRequired)
            {
                var dlg = new DisposeDelegate(Dispose);
                this.BeginInvoke(dlg, disposing);
                return;
            }

            // The isDisposed guard lets CleanupControls run only on the first call, while
            // base.Dispose still runs on every call.
            if (!this.isDisposed)
            {
                this.CleanupControls();

                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The table splits the 400-pixel width 65 to 35, which gives 260 pixels for the label and
        /// 140 for the edit box: 130 wide plus 5-pixel margins on each side.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textLabel = new System.Windows.Forms.Label();
            this.valueEditControl = new DRADEREXStringEditControl();
            this.Error1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.Error1)).BeginInit();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textLabel.Location = new System.Drawing.Point(0, 0);
            this.textLabel.Margin = new System.Windows.Forms.Padding(0);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(260, 40);
            this.textLabel.TabIndex = 4;
            this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textLabel.Click += new System.EventHandler(this.DescriptionLabel_Click);
            // 
            // valueEditControl
            // 
            this.valueEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueEditControl.Location = new System.Drawing.Point(265, 7);
            this.valueEditControl.Margin = new System.Windows.Forms.Padding(5, 7, 5, 5);
            this.valueEditControl.Name = "valueTextBox";
            this.valueEditControl.Size = new System.Drawing.Size(130, 26);
            this.valueEditControl.TabIndex = 5;
            // 
            // Error1
            // 
            this.Error1.ContainerControl = this;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.mainTableLayoutPanel.Controls.Add(this.valueEditControl, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.textLabel, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(400, 40);
            this.mainTableLayoutPanel.TabIndex = 6;
            // 
            // StringParameterDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "UCStringEdit";
            this.Size = new System.Drawing.Size(400, 40);
            ((System.ComponentModel.ISupportInitialize)(this.Error1)).EndInit();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This container is separate from the base class's private field of the same name, and
        /// each class's Dispose releases only its own.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label textLabel;
        private DRADEREXStringEditControl valueEditControl;
        private System.Windows.Forms.ErrorProvider Error1;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        #endregion
    }
    #endregion
}
