/*
 * Shows a dialog where the user enters a custom bending angle, either by typing into a
 * floating-point edit control with an on-screen number pad or by stepping it with plus and minus
 * buttons. Callers set MaxBendingAngle and BendingAngle. Each setter pushes the value into the
 * edit control, switching to the UI thread when needed. Event handlers are attached in the Load
 * handler and detached during cleanup. OK closes the dialog only if no limits-exceeded callback
 * arrives while ForceVerify runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    internal class CustomAngleMessageDialog : MessageDialogBase
    {

        #region Global Private Data Members

        /// <summary>
        /// Starts with a range of 1 to 180. It is replaced whenever MaxBendingAngle changes, so the
        /// upper bound follows the caller's maximum while the lower bound stays 1.
        /// </summary>
        private FloatingPointFormat angleFormat = new FloatingPointFormat(1.0f, 180.0f,
            5, 1, MeasurementType.Angle, DisplayFormat.None);

        /// <summary>
        /// Cleared only by OnAngleLimitsExceeded. okButton_Click sets it back to true before and
        /// after each check, so one failed attempt never blocks the next.
        /// </summary>
        private bool isValidAngle;
        private float bendingAngle;
        private float maxBendingAngle;		
        private bool isDisposed;

        #endregion Global Private Data Members
        

        #region Constructor

        public CustomAngleMessageDialog()
        {
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();

            this.Load += new EventHandler(CustomAngleMessageDialog_Load);
        }
        
        private void InitializeInstanceVariables()
        {
            isValidAngle = true;
            // -1 marks both values as unset. Because the setters act only on a change, the first
            // real assignment always reaches the controls.
            bendingAngle = -1.0f;
            maxBendingAngle = -1.0f;
        }

        private void InitializeUI()
        {
        }

        /// <summary>
        /// Runs from the Load handler rather than the constructor. UnregisterUIEvents removes this
        /// same set; removal with fresh delegate instances works because delegates compare equal by
        /// target and method.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            incrementButton.Click += new EventHandler(OnIncrementAngle);
            decrementButton.Click += new EventHandler(OnDecrementAngle);
            okButton.Click += new EventHandler(okButton_Click);
            
            angleFPEdit.ValueUpdated += new FloatDelegate(OnAngleUpdated);
            angleFPEdit.LimitsExceeded += new StringStringStringDelegate(OnAngleLimitsExceeded);
        }

        private void InitializeOnLoad()
        {
            angleFPEdit.Focus();
            angleFPEdit.Select();
        }

        private void TranslateUIText()
        {
            // The title and prompt set in the designer are replaced here, so edit this method to
            // change the shown text.
            Text = " ";
            messageLabel.Text = "Enter the custom angle that should be bent.";
            okButton.Text = FormResource.OK;
            minTextLabel.Text = FormResource.Min;
            maxTextLabel.Text = FormResource.Max;
        }
                

        #endregion Constructor
                        

        #region Public Properties

        public float BendingAngle
        {
            get
            {
                return bendingAngle;
            }
            set
            {
                // Skips redundant InitData calls. If InitData raises ValueUpdated again,
                // OnAngleUpdated writes back the same value and this check ends the round trip.
                if (value != bendingAngle)
                {
                    bendingAngle = value;
                    SetBendingAngle(bendingAngle);
                }
            }		
        }

        public float MaxBendingAngle
        {
            get
            {
                return maxBendingAngle;
            }
            set
            {
                if (value != maxBendingAngle)
                {
                    maxBendingAngle = value;
                    // Re-initializes the edit control with the current bendingAngle, so the setter
                    // that runs last decides what the control shows.
                    SetMaxBendingAngle(maxBendingAngle);
                }
            }		
        }

		#endregion Public Properties



		#region Destructor

		~CustomAngleMessageDialog()
		{
			Dispose(false);
		}

		/// <summary>
		/// Called once from Dispose(true). It hides the form and detaches handlers before disposing
		/// the buttons those handlers were attached to.
		/// </summary>
		protected override void CleanupControls()
		{
			base.CleanupControls();
			Visible = false;
			UnregisterUIEvents();
			incrementButton.Dispose();
			decrementButton.Dispose();
			okButton.Dispose();
		}

		protected override void UnregisterUIEvents()
		{
			incrementButton.Click -= new EventHandler(OnIncrementAngle);
			decrementButton.Click -= new EventHandler(OnDecrementAngle);
			okButton.Click -= new EventHandler(okButton_Click);
			
			angleFPEdit.ValueUpdated -= new FloatDelegate(OnAngleUpdated);
			angleFPEdit.LimitsExceeded -= new StringStringStringDelegate(OnAngleLimitsExceeded);
		}

		#endregion Destructor

        
        #region UI Event Handlers

        
        private void CustomAngleMessageDialog_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        private void OnDecrementAngle(object sender, EventArgs e)
        {
            // Steps down only from 2 or more, so the value never goes below the lower bound of 1.
            // For example, 1.5 stays at 1.5 because 1.5 is less than 2.
            if (BendingAngle >= 2)
            {
                BendingAngle -= 1;
            }
        }

        private void OnIncrementAngle(object sender, EventArgs e)
        {
            // Steps up only when the result stays within the maximum. With a maximum of 90, 89
            // becomes 90, but 89.5 is unchanged because 89.5 is greater than 89.
            if (BendingAngle <= (MaxBendingAngle - 1))
            {
                BendingAngle += 1;
            }
        }
        
        private void okButton_Click(object sender, EventArgs e)
        {
            this.isValidAngle = true;
            // Any limits-exceeded callback raised inside ForceVerify clears isValidAngle before
            // the check below; otherwise DialogResult OK closes the modal dialog.
            this.angleFPEdit.ForceVerify();

            if (this.isValidAngle == true)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.isValidAngle = true;
            }
        }

        private void OnAngleLimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // The resource format string decides where the offending value, the line break and the
            // two limits appear.
            string errorMessage = string.Format(MessageResource.ValueOutOfRange, value,
                Environment.NewLine, lowerLimit, upperLimit);

            MessageDialogPresenter.ShowOKMessageDialog(errorMessage);
            this.isValidAngle = false;
        }

        private void OnAngleUpdated(float newAngle)
        {
            BendingAngle = newAngle;
        }

        protected override void UpdateMessageText(string message)
        {
            // do nothing! 
        }

        #endregion UI Event Handlers
        
        private void SetBendingAngle(float angle)
        {
            // Called from another thread, the method re-invokes itself on the control's thread
            // through the synchronous Invoke, then takes the else branch.
            if (angleFPEdit.InvokeRequired == true)
            {
                FloatDelegate eventToCall = new FloatDelegate(SetBendingAngle);
                Invoke(eventToCall, new object[] { angle });
            }
            else
            {
                angleFPEdit.InitData(angle, angleFormat, false);
            }
        }

        private void SetMaxBendingAngle(float maxAngle)
        {
            if (maxLabel.InvokeRequired == true)
            {
                FloatDelegate eventToCall = new FloatDelegate(SetMaxBendingAngle);
                Invoke(eventToCall, new object[] { maxAngle });
            }
            else
            {
                maxLabel.Text = maxAngle.ToString();
                // Keeps the lower bound at 1, matching minLabel's fixed "1", and sets the upper
                // bound to the new maximum before reloading the current angle.
                angleFormat = new FloatingPointFormat(1.0f, maxAngle, 5, 1, MeasurementType.Angle, DisplayFormat.None);
                angleFPEdit.InitData(bendingAngle, angleFormat, false);
            }
        }

        #region IDispose Implementation

		protected override void Dispose(bool disposing)
		{
			// Make sure this method is running on the UI thread.
			if (disposing && this.InvokeRequired == true)
			{
				DisposeDelegate eventToCall = new DisposeDelegate(Dispose);
				BeginInvoke(eventToCall, new object[] { disposing });
			}
			else
			{
				// The finalizer passes false, so it skips control cleanup and only marks the
				// dialog disposed before calling the base class. isDisposed stops a second
				// cleanup.
				if (disposing && !isDisposed)
				{
					CleanupControls();

					// Perform the pre-defined cleanup.
					if (disposing && components != null)
					{
						components.Dispose();
					}
				}

				isDisposed = true;
				base.Dispose(disposing);
			}
		}

        #endregion IDispose Implementation


        #region Windows Form Designer Code

        #region Windows Designer Generated Code

        /// <summary>
        /// Builds the layout: the number pad is on the right across all rows, the angle editor with
        /// the +/- buttons is in the middle, and Min, OK and Max are in the bottom row. maxLabel
        /// shows "???" until MaxBendingAngle is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.maxLabel = new System.Windows.Forms.Label();
            this.minLabel = new System.Windows.Forms.Label();
            this.maxTextLabel = new System.Windows.Forms.Label();
            this.minTextLabel = new System.Windows.Forms.Label();
            this.okButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXTextButton();
            this.messageLabel = new System.Windows.Forms.Label();
            this.numberPad = new DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXNumberPad();
            this.mainCounterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rightCounterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.decrementButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.incrementButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.leftCounterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.angleFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.mainCounterTableLayoutPanel.SuspendLayout();
            this.rightCounterTableLayoutPanel.SuspendLayout();
            this.leftCounterTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.messageLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.numberPad, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.mainCounterTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Padding = new System.Windows.Forms.Padding(5);
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(534, 262);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 7;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.buttonTableLayoutPanel.Controls.Add(this.maxLabel, 5, 2);
            this.buttonTableLayoutPanel.Controls.Add(this.minLabel, 1, 2);
            this.buttonTableLayoutPanel.Controls.Add(this.maxTextLabel, 5, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.minTextLabel, 1, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.okButton, 3, 1);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(5, 183);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 4;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(349, 74);
            this.buttonTableLayoutPanel.TabIndex = 0;
            // 
            // maxLabel
            // 
            this.maxLabel.AutoSize = true;
            this.maxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maxLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.maxLabel.Location = new System.Drawing.Point(227, 37);
            this.maxLabel.Margin = new System.Windows.Forms.Padding(0);
            this.maxLabel.Name = "maxLabel";
            this.maxLabel.Size = new System.Drawing.Size(100, 32);
            this.maxLabel.TabIndex = 6;
            this.maxLabel.Text = "???";
            this.maxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // minLabel
            // 
            this.minLabel.AutoSize = true;
            this.minLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.minLabel.Location = new System.Drawing.Point(19, 37);
            this.minLabel.Margin = new System.Windows.Forms.Padding(0);
            this.minLabel.Name = "minLabel";
            this.minLabel.Size = new System.Drawing.Size(100, 32);
            this.minLabel.TabIndex = 5;
            this.minLabel.Text = "1";
            this.minLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maxTextLabel
            // 
            this.maxTextLabel.AutoSize = true;
            this.maxTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maxTextLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.maxTextLabel.Location = new System.Drawing.Point(227, 5);
            this.maxTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.maxTextLabel.Name = "maxTextLabel";
            this.maxTextLabel.Size = new System.Drawing.Size(100, 32);
            this.maxTextLabel.TabIndex = 4;
            this.maxTextLabel.Text = "Max";
            this.maxTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // minTextLabel
            // 
            this.minTextLabel.AutoSize = true;
            this.minTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minTextLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.minTextLabel.Location = new System.Drawing.Point(19, 5);
            this.minTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.minTextLabel.Name = "minTextLabel";
            this.minTextLabel.Size = new System.Drawing.Size(100, 32);
            this.minTextLabel.TabIndex = 3;
            this.minTextLabel.Text = "Min";
            this.minTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.SystemColors.Control;
            this.okButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.okButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.okButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.okButton.Location = new System.Drawing.Point(123, 5);
            this.okButton.Margin = new System.Windows.Forms.Padding(0);
            this.okButton.MinimumSize = new System.Drawing.Size(56, 48);
            this.okButton.Name = "okButton";
            this.buttonTableLayoutPanel.SetRowSpan(this.okButton, 2);
            this.okButton.Size = new System.Drawing.Size(100, 64);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = false;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.messageLabel.Location = new System.Drawing.Point(10, 10);
            this.messageLabel.Margin = new System.Windows.Forms.Padding(5);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(339, 68);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "Enter the custom angle to bend.";
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numberPad
            // 
            this.numberPad.AllowDashEntry = true;
            this.numberPad.AllowFractionEntry = true;
            this.numberPad.CausesValidation = false;
            this.numberPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberPad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.numberPad.Location = new System.Drawing.Point(354, 5);
            this.numberPad.Margin = new System.Windows.Forms.Padding(0);
            this.numberPad.MaximumSize = new System.Drawing.Size(175, 250);
            this.numberPad.MinimumSize = new System.Drawing.Size(175, 250);
            this.numberPad.Name = "numberPad";
            this.numberPad.Padding = new System.Windows.Forms.Padding(2);
            this.mainTableLayoutPanel.SetRowSpan(this.numberPad, 3);
            this.numberPad.Size = new System.Drawing.Size(175, 250);
            this.numberPad.TabIndex = 4;
            this.numberPad.UseSendKeys = true;
            // 
            // mainCounterTableLayoutPanel
            // 
            this.mainCounterTableLayoutPanel.ColumnCount = 5;
            this.mainCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mainCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.mainCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainCounterTableLayoutPanel.Controls.Add(this.rightCounterTableLayoutPanel, 3, 0);
            this.mainCounterTableLayoutPanel.Controls.Add(this.leftCounterTableLayoutPanel, 1, 0);
            this.mainCounterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainCounterTableLayoutPanel.Location = new System.Drawing.Point(5, 83);
            this.mainCounterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainCounterTableLayoutPanel.Name = "mainCounterTableLayoutPanel";
            this.mainCounterTableLayoutPanel.RowCount = 1;
            this.mainCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainCounterTableLayoutPanel.Size = new System.Drawing.Size(349, 100);
            this.mainCounterTableLayoutPanel.TabIndex = 2;
            // 
            // rightCounterTableLayoutPanel
            // 
            this.rightCounterTableLayoutPanel.ColumnCount = 1;
            this.rightCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rightCounterTableLayoutPanel.Controls.Add(this.decrementButton, 0, 3);
            this.rightCounterTableLayoutPanel.Controls.Add(this.incrementButton, 0, 1);
            this.rightCounterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightCounterTableLayoutPanel.Location = new System.Drawing.Point(213, 0);
            this.rightCounterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightCounterTableLayoutPanel.Name = "rightCounterTableLayoutPanel";
            this.rightCounterTableLayoutPanel.RowCount = 5;
            this.rightCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.rightCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.rightCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.rightCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.rightCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.rightCounterTableLayoutPanel.Size = new System.Drawing.Size(32, 100);
            this.rightCounterTableLayoutPanel.TabIndex = 2;
            // 
            // decrementButton
            // 
            this.decrementButton.BackColor = System.Drawing.SystemColors.Control;
            this.decrementButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.decrementButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.decrementButton.Location = new System.Drawing.Point(0, 56);
            this.decrementButton.Margin = new System.Windows.Forms.Padding(0);
            this.decrementButton.Name = "decrementButton";
            this.decrementButton.Size = new System.Drawing.Size(32, 32);
            this.decrementButton.TabIndex = 3;
            this.decrementButton.Text = "-";
            this.decrementButton.UseVisualStyleBackColor = false;
            // 
            // incrementButton
            // 
            this.incrementButton.AutoSize = true;
            this.incrementButton.BackColor = System.Drawing.SystemColors.Control;
            this.incrementButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.incrementButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.incrementButton.Location = new System.Drawing.Point(0, 12);
            this.incrementButton.Margin = new System.Windows.Forms.Padding(0);
            this.incrementButton.Name = "incrementButton";
            this.incrementButton.Size = new System.Drawing.Size(32, 32);
            this.incrementButton.TabIndex = 2;
            this.incrementButton.Text = "+";
            this.incrementButton.UseVisualStyleBackColor = false;
            // 
            // leftCounterTableLayoutPanel
            // 
            this.leftCounterTableLayoutPanel.ColumnCount = 1;
            this.leftCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftCounterTableLayoutPanel.Controls.Add(this.angleFPEdit, 0, 1);
            this.leftCounterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftCounterTableLayoutPanel.Location = new System.Drawing.Point(103, 0);
            this.leftCounterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.leftCounterTableLayoutPanel.Name = "leftCounterTableLayoutPanel";
            this.leftCounterTableLayoutPanel.RowCount = 3;
            this.leftCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.leftCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.leftCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.leftCounterTableLayoutPanel.Size = new System.Drawing.Size(100, 100);
            this.leftCounterTableLayoutPanel.TabIndex = 3;
            // 
            // angleFPEdit
            // 
            this.angleFPEdit.AllowNegative = false;
            this.angleFPEdit.AllowZeroPassThrough = false;
            this.angleFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.angleFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.angleFPEdit.InitialValue = 0F;
            this.angleFPEdit.Location = new System.Drawing.Point(0, 32);
            this.angleFPEdit.LowerLimit = 0F;
            this.angleFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.angleFPEdit.Name = "angleFPEdit";
            this.angleFPEdit.Size = new System.Drawing.Size(100, 35);
            this.angleFPEdit.TabIndex = 2;
            this.angleFPEdit.UpperLimit = 100F;
            this.angleFPEdit.ValueChanged = false;
            // 
            // CustomAngleMessageDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(544, 272);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MaximumSize = new System.Drawing.Size(550, 300);
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "CustomAngleMessageDialog";
            this.Text = "Custom Bending Angle";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.PerformLayout();
            this.mainCounterTableLayoutPanel.ResumeLayout(false);
            this.rightCounterTableLayoutPanel.ResumeLayout(false);
            this.rightCounterTableLayoutPanel.PerformLayout();
            this.leftCounterTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Designer Generated Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private System.Windows.Forms.Label messageLabel;
        private DRADEREXTextButton okButton;
        private DRADEREXNumberPad numberPad;
        private System.Windows.Forms.TableLayoutPanel rightCounterTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel mainCounterTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel leftCounterTableLayoutPanel;
        private DRADEREXFloatingPointEditControl angleFPEdit;
        private DRADEREXGenericButton decrementButton;
        private DRADEREXGenericButton incrementButton;
        private System.Windows.Forms.Label maxLabel;
        private System.Windows.Forms.Label minLabel;
        private System.Windows.Forms.Label maxTextLabel;
        private System.Windows.Forms.Label minTextLabel;

        #endregion Windows Form Designer Code
    }
}
