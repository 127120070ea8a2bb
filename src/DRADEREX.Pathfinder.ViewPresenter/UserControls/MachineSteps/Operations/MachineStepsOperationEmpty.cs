/*
 * A WinForms control that shows one machine step as a picture and caption for a flip, rotate or
 * turn operation, with a numbered button beside them. The constructor builds the designer layout,
 * loads the three images and shows flip by default, then leaves event wiring and the step number
 * text to the Load event. Setting OperationType swaps the picture and caption, and selection and
 * color updates recolor the summary panel; each of these moves onto the UI thread first when
 * called from another thread. Disposal unhooks the events and disposes the three images, guarded
 * by a flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations
{
    internal class MachineStepsOperationEmpty : MachineStepsOperationBase
    {
        #region Instance Variables

        /// <summary>
        /// The three images are loaded once in InitializeUI and swapped into the picture box as the
        /// type changes; CleanupControls disposes them, so none may be shown after that.
        /// </summary>
        private Image flip;
        private Image rotate;
        private Image turn;
        /// <summary>
        /// Set on the first Dispose call so CleanupControls and components.Dispose run at most
        /// once, even though base.Dispose is still reached on every call.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Starts as Flip to match the flip image and caption set in InitializeUI, because the
        /// OperationType setter only refreshes the UI when the value changes.
        /// </summary>
        private EmptyOperationType operationType;

        #endregion

        #region Constructor

        public MachineStepsOperationEmpty()
        {
            // InitializeComponent must come first, since InitializeUI writes to the controls it
            // creates.
            this.InitializeComponent();

            this.InitializeInstanceVariables();

            this.InitializeUI();

            // Click handlers are attached in the Load handler, not here.
            this.Load += MachineStepsOperationEmpty_Load;
        }

        #endregion

        #region Private Methods

        private void InitializeInstanceVariables()
        {
            this.operationType = EmptyOperationType.Flip;
        }

        private void InitializeUI()
        {
            this.flip = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.Flip);
            this.rotate = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.Rotate);
            this.turn = ImageFactory.GetImage(ImageFactory.ImageCategory.Pathfinder, ImageFactory.PathfinderButtonImageType.Turn);

            this.activityTextLabel.Text = FormResource.Flip;
            this.stepPictureBox.Image = this.flip;

            // Left blank until Load, when InitializeOnLoad writes the step number.
            this.stepNumberButton.Text = string.Empty;

            this.stepNumberButton.BackColor = this.stepNumberColor;

            this.BackColor = UnselectedStepColor;
        }

        /// <summary>
        /// Clicks on the panels, label and picture go to an empty handler; only the number button
        /// raises MakeOperationCurrentClick. UnregisterUIEvents must detach exactly this set.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            this.mainTableLayoutPanel.Click += OnClick;
            this.summaryTableLayoutPanel.Click += OnClick;
            this.activityTextLabel.Click += OnClick;
            this.stepPictureBox.Click += OnClick;
            this.stepNumberButton.Click += OnMakeOperationCurrentClick;
        }

        private void InitializeOnLoad()
        {
            // Formats with at least two digits: 3 becomes "03", 12 stays "12", 123 stays "123";
            // zero or a negative number shows "??".
            if (this.StepNumber > 0)
            {
                this.stepNumberButton.Text = this.StepNumber.ToString("00");
            }
            else
            {
                this.stepNumberButton.Text = "??";
            }
        }

        private void TranslateUIText()
        {
        }

        /// <summary>
        /// Runs with disposing false, so CleanupControls and components are skipped and only the
        /// flag and base disposal run.
        /// </summary>
        ~MachineStepsOperationEmpty()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();

            // Hidden with layout suspended before the images are released, so no paint or layout
            // pass uses them in between.
            this.Visible = false;

            this.SuspendLayout();

            this.UnregisterUIEvents();

            // The picture box is detached from its image before the images it may reference are
            // disposed.
            this.stepPictureBox.Image = null;

            if (this.flip != null)
            {
                this.flip.Dispose();
            }

            if (this.rotate != null)
            {
                this.rotate.Dispose();
            }

            if (this.turn != null)
            {
                this.turn.Dispose();
            }
        }

        protected override void UnregisterUIEvents()
        {
            this.mainTableLayoutPanel.Click -= OnClick;
            this.summaryTableLayoutPanel.Click -= OnClick;
            this.activityTextLabel.Click -= OnClick;
            this.stepPictureBox.Click -= OnClick;
            this.stepNumberButton.Click -= OnMakeOperationCurrentClick;
        }

        #endregion

        #region Public Properties

        public EmptyOperationType OperationType
        {
            get
            {
                return this.operationType;
            }
            set
            {
                // Assigning the current value does nothing, so the image and caption refresh only
                // on a real change.
                if (value != this.operationType)
                {
                    this.operationType = value;

                    UpdateOperationType();
                }
            }
        }

        #endregion

        #region Event Processing

        private void MachineStepsOperationEmpty_Load(object sender, EventArgs e)
        {
            // Register UI events only when the UserControl is loaded
            // This way, we can create MachineStepsOperationEmpty without
            // affecting MachineStepsView.
            this.RegisterUIEvents();

            // Runs after Load rather than in the constructor, so a StepNumber set after
            // construction but before loading is shown.
            this.InitializeOnLoad();

            this.TranslateUIText();
        }

        private void OnClick(object sender, EventArgs e)
        {
        }

        private void OnMakeOperationCurrentClick(object sender, EventArgs e)
        {
            Fire_MakeOperationCurrentClick();
        }

        /// <summary>
        /// True raises Advance and false raises Retreat.
        /// </summary>
        protected override void AdvanceOrRetreat(bool isAdvance)
        {
            if (isAdvance)
            {
                Fire_Advance();
            }
            else
            {
                Fire_Retreat();
            }
        }

        protected override int GetDesiredHeight()
        {
            // Matches the designer Size height: a 58-pixel minimum content height plus 3 pixels of
            // padding above and below gives 64.
            int desiredHeight = 64;

            return desiredHeight;
        }

        #endregion

        #region Update UI Methods

        protected override void UpdateSelection(bool isSelected)
        {
            // From another thread this re-enters itself synchronously on the UI thread with the
            // same argument, and only that call changes colors.
            if (this.InvokeRequired)
            {
                BoolDelegate cbDelegate = new BoolDelegate(this.UpdateSelection);
                this.Invoke(cbDelegate, new Object[] { isSelected });
            }
            else
            {
                this.summaryTableLayoutPanel.BackColor = isSelected ? GetSelectedColor() : GetUnselectedColor();

                this.summaryTableLayoutPanel.ForeColor = GetTextColor();

                base.UpdateSelection(isSelected);
            }
        }

        /// <summary>
        /// Unlike UpdateSelection, this reads the current IsSelected and also recolors the step
        /// number button, and it does not call the base method.
        /// </summary>
        protected override void UpdateColors()
        {
            if (this.InvokeRequired)
            {
                EmptyDelegate cbDelegate = new EmptyDelegate(this.UpdateColors);
                this.Invoke(cbDelegate);
            }
            else
            {
                this.summaryTableLayoutPanel.BackColor = this.IsSelected ? GetSelectedColor() : GetUnselectedColor();

                this.summaryTableLayoutPanel.ForeColor = GetTextColor();

                this.stepNumberButton.BackColor = GetStepNumberColor();
            }
        }

        private void UpdateOperationType()
        {
            if (this.stepPictureBox.InvokeRequired)
            {
                EmptyDelegate cbDelegate = new EmptyDelegate(UpdateOperationType);
                this.Invoke(cbDelegate);
            }
            else
            {
                // Any value other than these three leaves the current image and caption in place.
                switch (this.operationType)
                {
                    case EmptyOperationType.Flip:
                        this.stepPictureBox.Image = this.flip;
                        this.activityTextLabel.Text = FormResource.Flip;
                        break;
                    case EmptyOperationType.Rotate:
                        this.stepPictureBox.Image = this.rotate;
                        this.activityTextLabel.Text = FormResource.Rotate;
                        break;
                    case EmptyOperationType.Turn:
                        this.stepPictureBox.Image = this.turn;
                        this.activityTextLabel.Text = FormResource.Turn;
                        break;
                }
            }
        }

        #endregion

        #region CleanUp After Form Is Closed

        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    this.CleanupControls();
                }

                // Both cleanup steps happen only on the first explicit Dispose; a finalizer call
                // skips them.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }

            this.isDisposed = true;

            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.summaryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.activityTextLabel = new System.Windows.Forms.Label();
            this.stepPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48();
            this.stepNumberButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.summaryTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.summaryTableLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point( 3, 3);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 2;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(294, 58);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // summaryTableLayoutPanel
            // 
            this.summaryTableLayoutPanel.ColumnCount = 4;
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.summaryTableLayoutPanel.Controls.Add(this.activityTextLabel, 2, 0);
            this.summaryTableLayoutPanel.Controls.Add(this.stepPictureBox, 3, 0);
            this.summaryTableLayoutPanel.Controls.Add(this.stepNumberButton, 0, 0);
            this.summaryTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.summaryTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.summaryTableLayoutPanel.Name = "summaryTableLayoutPanel";
            this.summaryTableLayoutPanel.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 0);
            this.summaryTableLayoutPanel.RowCount = 2;
            this.summaryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.Size = new System.Drawing.Size(294, 58);
            this.summaryTableLayoutPanel.TabIndex = 0;
            // 
            // activityTextLabel
            // 
            this.activityTextLabel.AutoSize = true;
            this.activityTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityTextLabel.Location = new System.Drawing.Point(136, 0);
            this.activityTextLabel.Margin = new System.Windows.Forms.Padding( 0 );
            this.activityTextLabel.Name = "activityTextLabel";
            this.summaryTableLayoutPanel.SetRowSpan(this.activityTextLabel, 2);
            this.activityTextLabel.Size = new System.Drawing.Size(103, 58);
            this.activityTextLabel.TabIndex = 3;
            this.activityTextLabel.Text = "Activity";
            this.activityTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stepPictureBox
            // 
            this.stepPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.stepPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.stepPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepPictureBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.stepPictureBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.stepPictureBox.Image = null;
            this.stepPictureBox.Location = new System.Drawing.Point(239, 5);
            this.stepPictureBox.Margin = new System.Windows.Forms.Padding( 0, 5, 0, 5);
            this.stepPictureBox.MaximumSize = new System.Drawing.Size(48, 48);
            this.stepPictureBox.MinimumSize = new System.Drawing.Size(48, 48);
            this.stepPictureBox.Name = "stepPictureBox";
            this.summaryTableLayoutPanel.SetRowSpan(this.stepPictureBox, 2);
            this.stepPictureBox.Size = new System.Drawing.Size(48, 48);
            this.stepPictureBox.TabIndex = 1;
            this.stepPictureBox.TabStop = false;
            // 
            // stepNumberButton
            // 
            this.stepNumberButton.AutoSize = true;
            this.stepNumberButton.BackColor = System.Drawing.Color.SteelBlue;
            this.stepNumberButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepNumberButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.stepNumberButton.ForeColor = System.Drawing.Color.White;
            this.stepNumberButton.Location = new System.Drawing.Point(5, 0);
            this.stepNumberButton.Margin = new System.Windows.Forms.Padding(0);
            this.stepNumberButton.Name = "stepNumberButton";
            this.stepNumberButton.Size = new System.Drawing.Size(28, 29);
            this.stepNumberButton.TabIndex = 4;
            this.stepNumberButton.Text = "#";
            this.stepNumberButton.UseVisualStyleBackColor = false;
            // 
            // MachineStepsOperationEmpty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(300, 58);
            this.Name = "MachineStepsOperationEmpty";
            this.Padding = new System.Windows.Forms.Padding( 3 );
            this.Size = new System.Drawing.Size(300, 64);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.summaryTableLayoutPanel.ResumeLayout(false);
            this.summaryTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel summaryTableLayoutPanel;
        private Label activityTextLabel;
        private DRADEREXPictureBox48 stepPictureBox;
        private DRADEREXGenericButton stepNumberButton;
        #endregion
    }
}
