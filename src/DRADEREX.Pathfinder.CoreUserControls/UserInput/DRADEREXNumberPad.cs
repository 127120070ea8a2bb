/*
 * Builds a touch number pad as a 5-row, 3-column grid of buttons, loads the key images, and turns
 * each key press into an action handled by the inherited base-class click handlers. The
 * constructor builds the controls and images, but the click wiring for digits, backspace, minus
 * and enter waits until the Load event. The separator key is wired when the controls are built and
 * sends each press to the period or comma handler according to a flag. That flag is read from the
 * global number format at load and again whenever UpdateDecimalSeparator is called. Dispose, or
 * the finalizer, runs CleanupControls only once; it unhooks the events and disposes the images
 * this control loaded.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.UserInput
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    using Utilities.Formatting;
    using Utilities.Formatting.Enums;
    using Images;

    /// <summary>
    /// Adds nothing to the input behaviour of the base class; it supplies the key layout, the
    /// images and the choice of decimal separator.
    /// </summary>
    public class DRADEREXNumberPad : DRADEREXUserInputBase
    {
        // instance attributes
        #region instances
        private bool isPeriodFractionSeparator;

        // ui
        private Image comma;
        /// <summary>
        /// Both separator images are loaded once and swapped onto the one button. This control owns
        /// them and disposes them in CleanupControls.
        /// </summary>
        private Image period;

        #endregion

        #region lifecycle
        /// <summary>
        /// InitializeComponent must run first, because InitializeUI sets images on the buttons it
        /// creates.
        /// </summary>
        public DRADEREXNumberPad()
        {
            this.InitializeComponent();
            this.InitializeInstanceVariables();
            this.InitializeUI();

            this.Load += new EventHandler(DRADEREXNumberPad_Load);
        }

        private void InitializeInstanceVariables()
        {   
            this.isPeriodFractionSeparator = true;
        }

        private void InitializeUI()
        {
            // With Selectable turned off, the pad itself cannot take input focus.
            this.SetStyle(ControlStyles.Selectable, false);

            this.comma = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Comma);
            this.period = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Period);
            // The period image is the default until Load calls UpdateDecimalSeparator.
            this.buttonFractionSeparator.Image = this.period;

            this.buttonEnter.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Enter);
            this.buttonDash.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Minus);
            this.buttonBackspace.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Backspace);
        }

        /// <summary>
        /// Called from the Load handler. Each call adds the handlers again, so a second call
        /// without UnregisterUIEvents would make every key fire twice.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            this.button0.Click += new EventHandler(this.NumberButtonClick);
            this.button1.Click += new EventHandler(this.NumberButtonClick);
            this.button2.Click += new EventHandler(this.NumberButtonClick);
            this.button3.Click += new EventHandler(this.NumberButtonClick);
            this.button4.Click += new EventHandler(this.NumberButtonClick);
            this.button5.Click += new EventHandler(this.NumberButtonClick);
            this.button6.Click += new EventHandler(this.NumberButtonClick);
            this.button7.Click += new EventHandler(this.NumberButtonClick);
            this.button8.Click += new EventHandler(this.NumberButtonClick);
            this.button9.Click += new EventHandler(this.NumberButtonClick);

            this.buttonBackspace.Click += new EventHandler(this.BackspaceButtonClick);
            this.buttonDash.Click += new EventHandler(this.DashButtonClick);
            this.buttonEnter.Click += new EventHandler(this.EnterButtonClick);
        }

        private void InitializeOnLoad()
        {   
            this.UpdateDecimalSeparator();
        }

        private void TranslateUIText()
        {
        }

        /// <summary>
        /// Passes false, so CleanupControls still runs but the components container is not
        /// disposed.
        /// </summary>
        ~DRADEREXNumberPad()
        {
            this.Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();
            this.Visible = false;
            this.UnregisterUIEvents();
            
            // The button is cleared before the comma and period images are disposed, so it does
            // not keep showing a disposed image.
            this.buttonFractionSeparator.Image = null;
        
            if (this.comma != null)
            {
                this.comma.Dispose();
            }

            if (this.period != null)
            {
                this.period.Dispose();
            }

            // These three images belong to their buttons and are disposed in place; the references
            // are not cleared.
            if (this.buttonDash.Image != null)
            {
                this.buttonDash.Image.Dispose();
            }

            if (this.buttonBackspace.Image != null)
            {
                this.buttonBackspace.Image.Dispose();
            }

            if (this.buttonEnter.Image != null)
            {
                this.buttonEnter.Image.Dispose();
            }
        }

        protected override void UnregisterUIEvents()
        {
            this.button0.Click -= new EventHandler(this.NumberButtonClick);
            this.button1.Click -= new EventHandler(this.NumberButtonClick);
            this.button2.Click -= new EventHandler(this.NumberButtonClick);
            this.button3.Click -= new EventHandler(this.NumberButtonClick);
            this.button4.Click -= new EventHandler(this.NumberButtonClick);
            this.button5.Click -= new EventHandler(this.NumberButtonClick);
            this.button6.Click -= new EventHandler(this.NumberButtonClick);
            this.button7.Click -= new EventHandler(this.NumberButtonClick);
            this.button8.Click -= new EventHandler(this.NumberButtonClick);
            this.button9.Click -= new EventHandler(this.NumberButtonClick);

            this.buttonBackspace.Click -= new EventHandler(this.BackspaceButtonClick);
            this.buttonDash.Click -= new EventHandler(this.DashButtonClick);
            this.buttonEnter.Click -= new EventHandler(this.EnterButtonClick);
        }
        #endregion

        #region properties

        /// <summary>
        /// Only enables or disables the separator key, and the getter reads that same Enabled state
        /// back.
        /// </summary>
        public bool AllowFractionEntry
        {
            get { return this.buttonFractionSeparator.Enabled; }
            set { this.buttonFractionSeparator.Enabled = value; }
        }

        public bool AllowDashEntry
        {
            get { return this.buttonDash.Enabled; }
            set { this.buttonDash.Enabled = value; }
        }
        #endregion

        #region public
        /// <summary>
        /// Re-syncs the key after the global format changes. For example, with Comma the flag
        /// becomes false, the comma image is shown and presses go to CommaButtonClick. Any other
        /// DecimalSeparator value leaves both the flag and the image unchanged.
        /// </summary>
        public void UpdateDecimalSeparator()
        {
            if (FormatFunctions.GlobalDecimalSeparator == DecimalSeparator.Period)
            {
                this.isPeriodFractionSeparator = true;
                this.buttonFractionSeparator.Image = this.period;
            }
            else if (FormatFunctions.GlobalDecimalSeparator == DecimalSeparator.Comma)
            {
                this.isPeriodFractionSeparator = false;
                this.buttonFractionSeparator.Image = this.comma;
            }
        }
        #endregion

        #region ui event  handlers

        // ui event handlers
        #region event handlers
        private void DRADEREXNumberPad_Load(object sender, EventArgs e)
        {
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        }

        /// <summary>
        /// Routes the press by the flag rather than the image, so the two must stay in step, which
        /// UpdateDecimalSeparator ensures.
        /// </summary>
        private void buttonFractionSeparator_Click(object sender, EventArgs e)
        {
            if (this.isPeriodFractionSeparator)
            {
                this.PeriodButtonClick(sender, e);
            }
            else
            {
                this.CommaButtonClick(sender, e);
            }
        }

        #endregion
        #endregion

        #region dispose

        override protected void Dispose(bool disposing)
        {
            // The guard stops CleanupControls and the disposal of components from running twice,
            // while base.Dispose is still always called.
            if (!this.isDisposed)
            {
                this.CleanupControls();

                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }

            this.isDisposed = true;

            base.Dispose(disposing);
        }

        #endregion

        #region component initializer

        private IContainer components = null;
        private TableLayoutPanel buttonTableLayoutPanel;
        private DRADEREXTextButton button0;
        private DRADEREXTextButton button1;
        private DRADEREXTextButton button2;
        private DRADEREXTextButton button3;
        private DRADEREXTextButton button4;
        private DRADEREXTextButton button5;
        private DRADEREXTextButton button6;
        private DRADEREXTextButton button7;
        private DRADEREXTextButton button8;
        private DRADEREXTextButton button9;
        private DRADEREXTextButton buttonBackspace;
        private DRADEREXTextButton buttonEnter;
        private DRADEREXTextButton buttonDash;
        private bool isDisposed;
        private DRADEREXTextButton buttonFractionSeparator;

        /// <summary>
        /// Rows hold 7 8 9, 4 5 6, 1 2 3, then 0, backspace and separator, then minus and an enter
        /// key spanning two columns. Each column is one third of the width and each row one fifth
        /// of the height. Only the separator click is hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonTableLayoutPanel = new TableLayoutPanel();
            this.buttonEnter = new DRADEREXTextButton();
            this.buttonDash = new DRADEREXTextButton();
            this.buttonFractionSeparator = new DRADEREXTextButton();
            this.buttonBackspace = new DRADEREXTextButton();
            this.button0 = new DRADEREXTextButton();
            this.button3 = new DRADEREXTextButton();
            this.button2 = new DRADEREXTextButton();
            this.button1 = new DRADEREXTextButton();
            this.button6 = new DRADEREXTextButton();
            this.button5 = new DRADEREXTextButton();
            this.button4 = new DRADEREXTextButton();
            this.button9 = new DRADEREXTextButton();
            this.button8 = new DRADEREXTextButton();
            this.button7 = new DRADEREXTextButton();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 3;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.Controls.Add(this.buttonEnter, 1, 4);
            this.buttonTableLayoutPanel.Controls.Add(this.buttonDash, 0, 4);
            this.buttonTableLayoutPanel.Controls.Add(this.buttonFractionSeparator, 2, 3);
            this.buttonTableLayoutPanel.Controls.Add(this.buttonBackspace, 1, 3);
            this.buttonTableLayoutPanel.Controls.Add(this.button0, 0, 3);
            this.buttonTableLayoutPanel.Controls.Add(this.button3, 2, 2);
            this.buttonTableLayoutPanel.Controls.Add(this.button2, 1, 2);
            this.buttonTableLayoutPanel.Controls.Add(this.button1, 0, 2);
            this.buttonTableLayoutPanel.Controls.Add(this.button6, 2, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.button5, 1, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.button4, 0, 1);
            this.buttonTableLayoutPanel.Controls.Add(this.button9, 2, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.button8, 1, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.button7, 0, 0);
            this.buttonTableLayoutPanel.Dock = DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new Point(2, 2);
            this.buttonTableLayoutPanel.Margin = new Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 5;
            this.buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.buttonTableLayoutPanel.Size = new Size(176, 261);
            this.buttonTableLayoutPanel.TabIndex = 0;
            // 
            // buttonEnter
            // 
            this.buttonEnter.BackColor = SystemColors.Control;
            this.buttonEnter.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonTableLayoutPanel.SetColumnSpan(this.buttonEnter, 2);
            this.buttonEnter.Dock = DockStyle.Fill;
            this.buttonEnter.FlatAppearance.BorderSize = 0;
            this.buttonEnter.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.buttonEnter.ForeColor = SystemColors.ControlText;
            this.buttonEnter.ImeMode = ImeMode.NoControl;
            this.buttonEnter.Location = new Point(60, 210);
            this.buttonEnter.Margin = new Padding(2);
            this.buttonEnter.MinimumSize = new Size(54, 48);
            this.buttonEnter.Name = "buttonEnter";
            this.buttonEnter.Size = new Size(114, 49);
            this.buttonEnter.TabIndex = 41;
            this.buttonEnter.UseVisualStyleBackColor = true;
            // 
            // buttonDash
            // 
            this.buttonDash.BackColor = SystemColors.Control;
            this.buttonDash.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonDash.Dock = DockStyle.Fill;
            this.buttonDash.FlatAppearance.BorderSize = 0;
            this.buttonDash.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.buttonDash.ForeColor = SystemColors.ControlText;
            this.buttonDash.ImeMode = ImeMode.NoControl;
            this.buttonDash.Location = new Point(2, 210);
            this.buttonDash.Margin = new Padding(2);
            this.buttonDash.MinimumSize = new Size(54, 48);
            this.buttonDash.Name = "buttonDash";
            this.buttonDash.Size = new Size(54, 49);
            this.buttonDash.TabIndex = 40;
            this.buttonDash.UseVisualStyleBackColor = true;
            // 
            // buttonFractionSeparator
            // 
            this.buttonFractionSeparator.BackColor = SystemColors.Control;
            this.buttonFractionSeparator.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonFractionSeparator.Dock = DockStyle.Fill;
            this.buttonFractionSeparator.FlatAppearance.BorderSize = 0;
            this.buttonFractionSeparator.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.buttonFractionSeparator.ForeColor = SystemColors.ControlText;
            this.buttonFractionSeparator.ImeMode = ImeMode.NoControl;
            this.buttonFractionSeparator.Location = new Point(118, 158);
            this.buttonFractionSeparator.Margin = new Padding(2);
            this.buttonFractionSeparator.MinimumSize = new Size(54, 48);
            this.buttonFractionSeparator.Name = "buttonFractionSeparator";
            this.buttonFractionSeparator.Size = new Size(56, 48);
            this.buttonFractionSeparator.TabIndex = 39;
            this.buttonFractionSeparator.UseVisualStyleBackColor = true;
            this.buttonFractionSeparator.Click += new EventHandler(this.buttonFractionSeparator_Click);
            // 
            // buttonBackspace
            // 
            this.buttonBackspace.BackColor = SystemColors.Control;
            this.buttonBackspace.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonBackspace.Dock = DockStyle.Fill;
            this.buttonBackspace.FlatAppearance.BorderSize = 0;
            this.buttonBackspace.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.buttonBackspace.ForeColor = SystemColors.ControlText;
            this.buttonBackspace.ImeMode = ImeMode.NoControl;
            this.buttonBackspace.Location = new Point(60, 158);
            this.buttonBackspace.Margin = new Padding(2);
            this.buttonBackspace.MinimumSize = new Size(54, 48);
            this.buttonBackspace.Name = "buttonBackspace";
            this.buttonBackspace.Size = new Size(54, 48);
            this.buttonBackspace.TabIndex = 38;
            this.buttonBackspace.UseVisualStyleBackColor = true;
            // 
            // button0
            // 
            this.button0.BackColor = SystemColors.Control;
            this.button0.Dock = DockStyle.Fill;
            this.button0.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.button0.ForeColor = SystemColors.ControlText;
            this.button0.ImeMode = ImeMode.NoControl;
            this.button0.Location = new Point(2, 158);
            this.button0.Margin = new Padding(2);
            this.button0.MinimumSize = new Size(54, 48);
            this.button0.Name = "button0";
            this.button0.Size = new Size(54, 48);
            this.button0.TabIndex = 37;
            this.button0.Text = "0";
            this.button0.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.BackColor = SystemColors.Control;
            this.button3.Dock = DockStyle.Fill;
            this.button3.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.button3.ForeColor = SystemColors.ControlText;
            this.button3.ImeMode = ImeMode.NoControl;
            this.button3.Location = new Point(118, 106);
            this.button3.Margin = new Padding(2);
            this.button3.MinimumSize = new Size(54, 48);
            this.button3.Name = "button3";
            this.button3.Size = new Size(56, 48);
            this.button3.TabIndex = 36;
            this.button3.Text = "3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.BackColor = SystemColors.Control;
            this.button2.Dock = DockStyle.Fill;
            this.button2.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.button2.ForeColor = SystemColors.ControlText;
            this.button2.ImeMode = ImeMode.NoControl;
            this.button2.Location = new Point(60, 106);
            this.button2.Margin = new Padding(2);
            this.button2.MinimumSize = new Size(54, 48);
            this.button2.Name = "button2";
            this.button2.Size = new Size(54, 48);
            this.button2.TabIndex = 35;
            this.button2.Text = "2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.BackColor = SystemColors.Control;
            this.button1.Dock = DockStyle.Fill;
            this.button1.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.button1.ForeColor = SystemColors.ControlText;
            this.button1.ImeMode = ImeMode.NoControl;
            this.button1.Location = new Point(2, 106);
            this.button1.Margin = new Padding(2);
            this.button1.MinimumSize = new Size(54, 48);
            this.button1.Name = "button1";
            this.button1.Size = new Size(54, 48);
            this.button1.TabIndex = 34;
            this.button1.Text = "1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.BackColor = SystemColors.Control;
            this.button6.Dock = DockStyle.Fill;
            this.button6.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.button6.ForeColor = SystemColors.ControlText;
            this.button6.ImeMode = ImeMode.NoControl;
            this.button6.Location = new Point(118, 54);
            this.button6.Margin = new Padding(2);
            this.button6.MinimumSize = new Size(54, 48);
            this.button6.Name = "button6";
            this.button6.Size = new Size(56, 48);
            this.button6.TabIndex = 33;
            this.button6.Text = "6";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.BackColor = SystemColors.Control;
            this.button5.Dock = DockStyle.Fill;
            this.button5.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.button5.ForeColor = SystemColors.ControlText;
            this.button5.ImeMode = ImeMode.NoControl;
            this.button5.Location = new Point(60, 54);
            this.button5.Margin = new Padding(2);
            this.button5.MinimumSize = new Size(54, 48);
            this.button5.Name = "button5";
            this.button5.Size = new Size(54, 48);
            this.button5.TabIndex = 32;
            this.button5.Text = "5";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.BackColor = SystemColors.Control;
            this.button4.Dock = DockStyle.Fill;
            this.button4.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.button4.ForeColor = SystemColors.ControlText;
            this.button4.ImeMode = ImeMode.NoControl;
            this.button4.Location = new Point(2, 54);
            this.button4.Margin = new Padding(2);
            this.button4.MinimumSize = new Size(54, 48);
            this.button4.Name = "button4";
            this.button4.Size = new Size(54, 48);
            this.button4.TabIndex = 31;
            this.button4.Text = "4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            this.button9.BackColor = SystemColors.Control;
            this.button9.Dock = DockStyle.Fill;
            this.button9.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.button9.ForeColor = SystemColors.ControlText;
            this.button9.ImeMode = ImeMode.NoControl;
            this.button9.Location = new Point(118, 2);
            this.button9.Margin = new Padding(2);
            this.button9.MinimumSize = new Size(54, 48);
            this.button9.Name = "button9";
            this.button9.Size = new Size(56, 48);
            this.button9.TabIndex = 30;
            this.button9.Text = "9";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.BackColor = SystemColors.Control;
            this.button8.Dock = DockStyle.Fill;
            this.button8.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.button8.ForeColor = SystemColors.ControlText;
            this.button8.ImeMode = ImeMode.NoControl;
            this.button8.Location = new Point(60, 2);
            this.button8.Margin = new Padding(2);
            this.button8.MinimumSize = new Size(54, 48);
            this.button8.Name = "button8";
            this.button8.Size = new Size(54, 48);
            this.button8.TabIndex = 29;
            this.button8.Text = "8";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.BackColor = SystemColors.Control;
            this.button7.Dock = DockStyle.Fill;
            this.button7.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.button7.ForeColor = SystemColors.ControlText;
            this.button7.ImeMode = ImeMode.NoControl;
            this.button7.Location = new Point(2, 2);
            this.button7.Margin = new Padding(2);
            this.button7.MinimumSize = new Size(54, 48);
            this.button7.Name = "button7";
            this.button7.Size = new Size(54, 48);
            this.button7.TabIndex = 28;
            this.button7.Text = "7";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // DRADEREXNumberPad
            // 
            this.AutoScaleDimensions = new SizeF(10F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonTableLayoutPanel);
            this.MinimumSize = new Size(180, 265);
            this.Name = "DRADEREXNumberPad";
            this.Padding = new Padding(2);
            this.Size = new Size(180, 265);
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
