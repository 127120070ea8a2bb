namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations
{
    partial class MachineStepsOperationRadiusBend
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    this.CleanupControls();
                }

                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }

            this.isDisposed = true;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.summaryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.stepsLabel = new System.Windows.Forms.Label();
            this.positionLabel = new System.Windows.Forms.Label();
            this.stepsTextLabel = new System.Windows.Forms.Label();
            this.stepPictureBox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48();
            this.positionTextLabel = new System.Windows.Forms.Label();
            this.stepNumberButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
            this.detailsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.checkboxTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.enabledLabel = new System.Windows.Forms.Label();
            this.enabledCheckbox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
            this.batchStopCheckbox = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32();
            this.batchStopLabel = new System.Windows.Forms.Label();
            this.numericTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.numberOfStepsIntEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
            this.arcFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.radiusFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.numberOfStepsLabel = new System.Windows.Forms.Label();
            this.arcLabel = new System.Windows.Forms.Label();
            this.radiusLabel = new System.Windows.Forms.Label();
            this.qualityLabel = new System.Windows.Forms.Label();
            this.backgaugePositionFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.clampOpenFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.clampClosedFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.backgaugeOffsetFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.overbendAngleFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.bendAngleLabel = new System.Windows.Forms.Label();
            this.backgaugePositionLabel = new System.Windows.Forms.Label();
            this.pressureLabel = new System.Windows.Forms.Label();
            this.clampClosedLabel = new System.Windows.Forms.Label();
            this.clampOpenLabel = new System.Windows.Forms.Label();
            this.backgaugeOffsetLabel = new System.Windows.Forms.Label();
            this.overbendLabel = new System.Windows.Forms.Label();
            this.bendAngleFPEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl();
            this.pressureIntEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
            this.qualityComboBox = new System.Windows.Forms.ComboBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.summaryTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepPictureBox)).BeginInit();
            this.detailsTableLayoutPanel.SuspendLayout();
            this.checkboxTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchStopCheckbox)).BeginInit();
            this.numericTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.summaryTableLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.detailsTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 2;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(294, 479);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // summaryTableLayoutPanel
            // 
            this.summaryTableLayoutPanel.ColumnCount = 4;
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.summaryTableLayoutPanel.Controls.Add(this.stepsLabel, 2, 1);
            this.summaryTableLayoutPanel.Controls.Add(this.positionLabel, 1, 1);
            this.summaryTableLayoutPanel.Controls.Add(this.stepsTextLabel, 2, 0);
            this.summaryTableLayoutPanel.Controls.Add(this.stepPictureBox, 3, 0);
            this.summaryTableLayoutPanel.Controls.Add(this.positionTextLabel, 1, 0);
            this.summaryTableLayoutPanel.Controls.Add(this.stepNumberButton, 0, 0);
            this.summaryTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.summaryTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.summaryTableLayoutPanel.Name = "summaryTableLayoutPanel";
            this.summaryTableLayoutPanel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.summaryTableLayoutPanel.RowCount = 2;
            this.summaryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.summaryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.summaryTableLayoutPanel.Size = new System.Drawing.Size(294, 58);
            this.summaryTableLayoutPanel.TabIndex = 0;
            // 
            // stepsLabel
            // 
            this.stepsLabel.AutoSize = true;
            this.stepsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepsLabel.Location = new System.Drawing.Point(136, 29);
            this.stepsLabel.Margin = new System.Windows.Forms.Padding(0);
            this.stepsLabel.Name = "stepsLabel";
            this.stepsLabel.Size = new System.Drawing.Size(103, 29);
            this.stepsLabel.TabIndex = 5;
            this.stepsLabel.Text = "??";
            this.stepsLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // positionLabel
            // 
            this.positionLabel.AutoSize = true;
            this.positionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionLabel.Location = new System.Drawing.Point(33, 29);
            this.positionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.positionLabel.Name = "positionLabel";
            this.positionLabel.Size = new System.Drawing.Size(103, 29);
            this.positionLabel.TabIndex = 4;
            this.positionLabel.Text = "??";
            this.positionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // stepsTextLabel
            // 
            this.stepsTextLabel.AutoSize = true;
            this.stepsTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepsTextLabel.Location = new System.Drawing.Point(136, 0);
            this.stepsTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.stepsTextLabel.Name = "stepsTextLabel";
            this.stepsTextLabel.Size = new System.Drawing.Size(103, 29);
            this.stepsTextLabel.TabIndex = 3;
            this.stepsTextLabel.Text = "Radius Step";
            this.stepsTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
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
            this.stepPictureBox.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.stepPictureBox.MaximumSize = new System.Drawing.Size(48, 48);
            this.stepPictureBox.MinimumSize = new System.Drawing.Size(48, 48);
            this.stepPictureBox.Name = "stepPictureBox";
            this.summaryTableLayoutPanel.SetRowSpan(this.stepPictureBox, 2);
            this.stepPictureBox.Size = new System.Drawing.Size(48, 48);
            this.stepPictureBox.TabIndex = 1;
            this.stepPictureBox.TabStop = false;
            // 
            // positionTextLabel
            // 
            this.positionTextLabel.AutoSize = true;
            this.positionTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionTextLabel.Location = new System.Drawing.Point(33, 0);
            this.positionTextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.positionTextLabel.Name = "positionTextLabel";
            this.positionTextLabel.Size = new System.Drawing.Size(103, 29);
            this.positionTextLabel.TabIndex = 2;
            this.positionTextLabel.Text = "Position";
            this.positionTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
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
            this.stepNumberButton.TabIndex = 6;
            this.stepNumberButton.Text = "#";
            this.stepNumberButton.UseVisualStyleBackColor = false;
            // 
            // detailsTableLayoutPanel
            // 
            this.detailsTableLayoutPanel.ColumnCount = 1;
            this.detailsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.detailsTableLayoutPanel.Controls.Add(this.checkboxTableLayoutPanel, 0, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.numericTableLayoutPanel, 0, 1);
            this.detailsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsTableLayoutPanel.Location = new System.Drawing.Point(0, 58);
            this.detailsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.detailsTableLayoutPanel.Name = "detailsTableLayoutPanel";
            this.detailsTableLayoutPanel.RowCount = 2;
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.detailsTableLayoutPanel.Size = new System.Drawing.Size(294, 421);
            this.detailsTableLayoutPanel.TabIndex = 1;
            // 
            // checkboxTableLayoutPanel
            // 
            this.checkboxTableLayoutPanel.ColumnCount = 4;
            this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.checkboxTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.checkboxTableLayoutPanel.Controls.Add(this.enabledLabel, 0, 0);
            this.checkboxTableLayoutPanel.Controls.Add(this.enabledCheckbox, 1, 0);
            this.checkboxTableLayoutPanel.Controls.Add(this.batchStopCheckbox, 3, 0);
            this.checkboxTableLayoutPanel.Controls.Add(this.batchStopLabel, 2, 0);
            this.checkboxTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkboxTableLayoutPanel.Location = new System.Drawing.Point(5, 0);
            this.checkboxTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.checkboxTableLayoutPanel.Name = "checkboxTableLayoutPanel";
            this.checkboxTableLayoutPanel.RowCount = 1;
            this.checkboxTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.checkboxTableLayoutPanel.Size = new System.Drawing.Size(284, 36);
            this.checkboxTableLayoutPanel.TabIndex = 0;
            // 
            // enabledLabel
            // 
            this.enabledLabel.AutoSize = true;
            this.enabledLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enabledLabel.Location = new System.Drawing.Point(3, 0);
            this.enabledLabel.Name = "enabledLabel";
            this.enabledLabel.Size = new System.Drawing.Size(104, 36);
            this.enabledLabel.TabIndex = 3;
            this.enabledLabel.Text = "Enabled";
            this.enabledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // enabledCheckbox
            // 
            this.enabledCheckbox.BackColor = System.Drawing.Color.White;
            this.enabledCheckbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.enabledCheckbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enabledCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enabledCheckbox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.enabledCheckbox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.enabledCheckbox.Image = null;
            this.enabledCheckbox.Location = new System.Drawing.Point(110, 2);
            this.enabledCheckbox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.enabledCheckbox.MaximumSize = new System.Drawing.Size(32, 32);
            this.enabledCheckbox.MinimumSize = new System.Drawing.Size(32, 32);
            this.enabledCheckbox.Name = "enabledCheckbox";
            this.enabledCheckbox.Size = new System.Drawing.Size(32, 32);
            this.enabledCheckbox.TabIndex = 1;
            this.enabledCheckbox.TabStop = false;
            // 
            // batchStopCheckbox
            // 
            this.batchStopCheckbox.BackColor = System.Drawing.Color.White;
            this.batchStopCheckbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.batchStopCheckbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.batchStopCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchStopCheckbox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.batchStopCheckbox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.batchStopCheckbox.Image = null;
            this.batchStopCheckbox.Location = new System.Drawing.Point(252, 2);
            this.batchStopCheckbox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.batchStopCheckbox.MaximumSize = new System.Drawing.Size(32, 32);
            this.batchStopCheckbox.MinimumSize = new System.Drawing.Size(32, 32);
            this.batchStopCheckbox.Name = "batchStopCheckbox";
            this.batchStopCheckbox.Size = new System.Drawing.Size(32, 32);
            this.batchStopCheckbox.TabIndex = 0;
            this.batchStopCheckbox.TabStop = false;
            // 
            // batchStopLabel
            // 
            this.batchStopLabel.AutoSize = true;
            this.batchStopLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchStopLabel.Location = new System.Drawing.Point(145, 0);
            this.batchStopLabel.Name = "batchStopLabel";
            this.batchStopLabel.Size = new System.Drawing.Size(104, 36);
            this.batchStopLabel.TabIndex = 2;
            this.batchStopLabel.Text = "Batch Stop";
            this.batchStopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericTableLayoutPanel
            // 
            this.numericTableLayoutPanel.ColumnCount = 2;
            this.numericTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.numericTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.numericTableLayoutPanel.Controls.Add(this.numberOfStepsIntEdit, 1, 9);
            this.numericTableLayoutPanel.Controls.Add(this.arcFPEdit, 1, 6);
            this.numericTableLayoutPanel.Controls.Add(this.radiusFPEdit, 1, 5);
            this.numericTableLayoutPanel.Controls.Add(this.numberOfStepsLabel, 0, 9);
            this.numericTableLayoutPanel.Controls.Add(this.arcLabel, 0, 6);
            this.numericTableLayoutPanel.Controls.Add(this.radiusLabel, 0, 5);
            this.numericTableLayoutPanel.Controls.Add(this.qualityLabel, 0, 7);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugePositionFPEdit, 1, 8);
            this.numericTableLayoutPanel.Controls.Add(this.clampOpenFPEdit, 1, 4);
            this.numericTableLayoutPanel.Controls.Add(this.clampClosedFPEdit, 1, 2);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugeOffsetFPEdit, 1, 1);
            this.numericTableLayoutPanel.Controls.Add(this.overbendAngleFPEdit, 1, 0);
            this.numericTableLayoutPanel.Controls.Add(this.bendAngleLabel, 0, 10);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugePositionLabel, 0, 8);
            this.numericTableLayoutPanel.Controls.Add(this.pressureLabel, 0, 3);
            this.numericTableLayoutPanel.Controls.Add(this.clampClosedLabel, 0, 2);
            this.numericTableLayoutPanel.Controls.Add(this.clampOpenLabel, 0, 4);
            this.numericTableLayoutPanel.Controls.Add(this.backgaugeOffsetLabel, 0, 1);
            this.numericTableLayoutPanel.Controls.Add(this.overbendLabel, 0, 0);
            this.numericTableLayoutPanel.Controls.Add(this.bendAngleFPEdit, 1, 10);
            this.numericTableLayoutPanel.Controls.Add(this.pressureIntEdit, 1, 3);
            this.numericTableLayoutPanel.Controls.Add(this.qualityComboBox, 1, 7);
            this.numericTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericTableLayoutPanel.Location = new System.Drawing.Point(0, 36);
            this.numericTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.numericTableLayoutPanel.Name = "numericTableLayoutPanel";
            this.numericTableLayoutPanel.RowCount = 11;
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.numericTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.numericTableLayoutPanel.Size = new System.Drawing.Size(289, 385);
            this.numericTableLayoutPanel.TabIndex = 1;
            // 
            // numberOfStepsIntEdit
            // 
            this.numberOfStepsIntEdit.AllowNegative = false;
            this.numberOfStepsIntEdit.AllowZeroPassThrough = false;
            this.numberOfStepsIntEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberOfStepsIntEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.numberOfStepsIntEdit.InitialValue = 0;
            this.numberOfStepsIntEdit.Location = new System.Drawing.Point(189, 306);
            this.numberOfStepsIntEdit.LowerLimit = -2147483648;
            this.numberOfStepsIntEdit.Margin = new System.Windows.Forms.Padding(0);
            this.numberOfStepsIntEdit.Name = "numberOfStepsIntEdit";
            this.numberOfStepsIntEdit.Size = new System.Drawing.Size(100, 34);
            this.numberOfStepsIntEdit.TabIndex = 21;
            this.numberOfStepsIntEdit.UpperLimit = 2147483647;
            this.numberOfStepsIntEdit.ValueChanged = false;
            // 
            // arcFPEdit
            // 
            this.arcFPEdit.AllowNegative = false;
            this.arcFPEdit.AllowZeroPassThrough = false;
            this.arcFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arcFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.arcFPEdit.InitialValue = 0F;
            this.arcFPEdit.Location = new System.Drawing.Point(189, 204);
            this.arcFPEdit.LowerLimit = float.NegativeInfinity;
            this.arcFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.arcFPEdit.Name = "arcFPEdit";
            this.arcFPEdit.Size = new System.Drawing.Size(100, 34);
            this.arcFPEdit.TabIndex = 20;
            this.arcFPEdit.UpperLimit = float.PositiveInfinity;
            this.arcFPEdit.ValueChanged = false;
            // 
            // radiusFPEdit
            // 
            this.radiusFPEdit.AllowNegative = false;
            this.radiusFPEdit.AllowZeroPassThrough = false;
            this.radiusFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radiusFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.radiusFPEdit.InitialValue = 0F;
            this.radiusFPEdit.Location = new System.Drawing.Point(189, 170);
            this.radiusFPEdit.LowerLimit = float.NegativeInfinity;
            this.radiusFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.radiusFPEdit.Name = "radiusFPEdit";
            this.radiusFPEdit.Size = new System.Drawing.Size(100, 34);
            this.radiusFPEdit.TabIndex = 19;
            this.radiusFPEdit.UpperLimit = float.PositiveInfinity;
            this.radiusFPEdit.ValueChanged = false;
            // 
            // numberOfStepsLabel
            // 
            this.numberOfStepsLabel.AutoSize = true;
            this.numberOfStepsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberOfStepsLabel.Location = new System.Drawing.Point(3, 306);
            this.numberOfStepsLabel.Name = "numberOfStepsLabel";
            this.numberOfStepsLabel.Size = new System.Drawing.Size(183, 34);
            this.numberOfStepsLabel.TabIndex = 18;
            this.numberOfStepsLabel.Text = "Number of Steps";
            this.numberOfStepsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // arcLabel
            // 
            this.arcLabel.AutoSize = true;
            this.arcLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arcLabel.Location = new System.Drawing.Point(3, 204);
            this.arcLabel.Name = "arcLabel";
            this.arcLabel.Size = new System.Drawing.Size(183, 34);
            this.arcLabel.TabIndex = 17;
            this.arcLabel.Text = "Arc";
            this.arcLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radiusLabel
            // 
            this.radiusLabel.AutoSize = true;
            this.radiusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radiusLabel.Location = new System.Drawing.Point(3, 170);
            this.radiusLabel.Name = "radiusLabel";
            this.radiusLabel.Size = new System.Drawing.Size(183, 34);
            this.radiusLabel.TabIndex = 16;
            this.radiusLabel.Text = "Radius";
            this.radiusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // qualityLabel
            // 
            this.qualityLabel.AutoSize = true;
            this.qualityLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qualityLabel.Location = new System.Drawing.Point(3, 238);
            this.qualityLabel.Name = "qualityLabel";
            this.qualityLabel.Size = new System.Drawing.Size(183, 34);
            this.qualityLabel.TabIndex = 14;
            this.qualityLabel.Text = "Quality";
            this.qualityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgaugePositionFPEdit
            // 
            this.backgaugePositionFPEdit.AllowNegative = false;
            this.backgaugePositionFPEdit.AllowZeroPassThrough = false;
            this.backgaugePositionFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugePositionFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.backgaugePositionFPEdit.InitialValue = 0F;
            this.backgaugePositionFPEdit.Location = new System.Drawing.Point(189, 272);
            this.backgaugePositionFPEdit.LowerLimit = float.NegativeInfinity;
            this.backgaugePositionFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.backgaugePositionFPEdit.Name = "backgaugePositionFPEdit";
            this.backgaugePositionFPEdit.Size = new System.Drawing.Size(100, 34);
            this.backgaugePositionFPEdit.TabIndex = 12;
            this.backgaugePositionFPEdit.UpperLimit = float.PositiveInfinity;
            this.backgaugePositionFPEdit.ValueChanged = false;
            // 
            // clampOpenFPEdit
            // 
            this.clampOpenFPEdit.AllowNegative = false;
            this.clampOpenFPEdit.AllowZeroPassThrough = false;
            this.clampOpenFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampOpenFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.clampOpenFPEdit.InitialValue = 0F;
            this.clampOpenFPEdit.Location = new System.Drawing.Point(189, 136);
            this.clampOpenFPEdit.LowerLimit = float.NegativeInfinity;
            this.clampOpenFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.clampOpenFPEdit.Name = "clampOpenFPEdit";
            this.clampOpenFPEdit.Size = new System.Drawing.Size(100, 34);
            this.clampOpenFPEdit.TabIndex = 11;
            this.clampOpenFPEdit.UpperLimit = float.PositiveInfinity;
            this.clampOpenFPEdit.ValueChanged = false;
            // 
            // clampClosedFPEdit
            // 
            this.clampClosedFPEdit.AllowNegative = false;
            this.clampClosedFPEdit.AllowZeroPassThrough = false;
            this.clampClosedFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampClosedFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.clampClosedFPEdit.InitialValue = 0F;
            this.clampClosedFPEdit.Location = new System.Drawing.Point(189, 68);
            this.clampClosedFPEdit.LowerLimit = float.NegativeInfinity;
            this.clampClosedFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.clampClosedFPEdit.Name = "clampClosedFPEdit";
            this.clampClosedFPEdit.Size = new System.Drawing.Size(100, 34);
            this.clampClosedFPEdit.TabIndex = 10;
            this.clampClosedFPEdit.UpperLimit = float.PositiveInfinity;
            this.clampClosedFPEdit.ValueChanged = false;
            // 
            // backgaugeOffsetFPEdit
            // 
            this.backgaugeOffsetFPEdit.AllowNegative = false;
            this.backgaugeOffsetFPEdit.AllowZeroPassThrough = false;
            this.backgaugeOffsetFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugeOffsetFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.backgaugeOffsetFPEdit.InitialValue = 0F;
            this.backgaugeOffsetFPEdit.Location = new System.Drawing.Point(189, 34);
            this.backgaugeOffsetFPEdit.LowerLimit = float.NegativeInfinity;
            this.backgaugeOffsetFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.backgaugeOffsetFPEdit.Name = "backgaugeOffsetFPEdit";
            this.backgaugeOffsetFPEdit.Size = new System.Drawing.Size(100, 34);
            this.backgaugeOffsetFPEdit.TabIndex = 9;
            this.backgaugeOffsetFPEdit.UpperLimit = float.PositiveInfinity;
            this.backgaugeOffsetFPEdit.ValueChanged = false;
            // 
            // overbendAngleFPEdit
            // 
            this.overbendAngleFPEdit.AllowNegative = false;
            this.overbendAngleFPEdit.AllowZeroPassThrough = false;
            this.overbendAngleFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overbendAngleFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.overbendAngleFPEdit.InitialValue = 0F;
            this.overbendAngleFPEdit.Location = new System.Drawing.Point(189, 0);
            this.overbendAngleFPEdit.LowerLimit = float.NegativeInfinity;
            this.overbendAngleFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.overbendAngleFPEdit.Name = "overbendAngleFPEdit";
            this.overbendAngleFPEdit.Size = new System.Drawing.Size(100, 34);
            this.overbendAngleFPEdit.TabIndex = 8;
            this.overbendAngleFPEdit.UpperLimit = float.PositiveInfinity;
            this.overbendAngleFPEdit.ValueChanged = false;
            // 
            // bendAngleLabel
            // 
            this.bendAngleLabel.AutoSize = true;
            this.bendAngleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendAngleLabel.Location = new System.Drawing.Point(3, 340);
            this.bendAngleLabel.Name = "bendAngleLabel";
            this.bendAngleLabel.Size = new System.Drawing.Size(183, 45);
            this.bendAngleLabel.TabIndex = 6;
            this.bendAngleLabel.Text = "Bend Angle";
            this.bendAngleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgaugePositionLabel
            // 
            this.backgaugePositionLabel.AutoSize = true;
            this.backgaugePositionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugePositionLabel.Location = new System.Drawing.Point(3, 272);
            this.backgaugePositionLabel.Name = "backgaugePositionLabel";
            this.backgaugePositionLabel.Size = new System.Drawing.Size(183, 34);
            this.backgaugePositionLabel.TabIndex = 5;
            this.backgaugePositionLabel.Text = "Backgauge Position";
            this.backgaugePositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pressureLabel
            // 
            this.pressureLabel.AutoSize = true;
            this.pressureLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pressureLabel.Location = new System.Drawing.Point(3, 102);
            this.pressureLabel.Name = "pressureLabel";
            this.pressureLabel.Size = new System.Drawing.Size(183, 34);
            this.pressureLabel.TabIndex = 4;
            this.pressureLabel.Text = "Pressure";
            this.pressureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clampClosedLabel
            // 
            this.clampClosedLabel.AutoSize = true;
            this.clampClosedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampClosedLabel.Location = new System.Drawing.Point(3, 68);
            this.clampClosedLabel.Name = "clampClosedLabel";
            this.clampClosedLabel.Size = new System.Drawing.Size(183, 34);
            this.clampClosedLabel.TabIndex = 3;
            this.clampClosedLabel.Text = "Clamp Closed Position";
            this.clampClosedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clampOpenLabel
            // 
            this.clampOpenLabel.AutoSize = true;
            this.clampOpenLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampOpenLabel.Location = new System.Drawing.Point(3, 136);
            this.clampOpenLabel.Name = "clampOpenLabel";
            this.clampOpenLabel.Size = new System.Drawing.Size(183, 34);
            this.clampOpenLabel.TabIndex = 2;
            this.clampOpenLabel.Text = "Clamp Open Position";
            this.clampOpenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgaugeOffsetLabel
            // 
            this.backgaugeOffsetLabel.AutoSize = true;
            this.backgaugeOffsetLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugeOffsetLabel.Location = new System.Drawing.Point(3, 34);
            this.backgaugeOffsetLabel.Name = "backgaugeOffsetLabel";
            this.backgaugeOffsetLabel.Size = new System.Drawing.Size(183, 34);
            this.backgaugeOffsetLabel.TabIndex = 1;
            this.backgaugeOffsetLabel.Text = "Backgauge Offset";
            this.backgaugeOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // overbendLabel
            // 
            this.overbendLabel.AutoSize = true;
            this.overbendLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overbendLabel.Location = new System.Drawing.Point(3, 0);
            this.overbendLabel.Name = "overbendLabel";
            this.overbendLabel.Size = new System.Drawing.Size(183, 34);
            this.overbendLabel.TabIndex = 0;
            this.overbendLabel.Text = "Overbend Angle";
            this.overbendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bendAngleFPEdit
            // 
            this.bendAngleFPEdit.AllowNegative = false;
            this.bendAngleFPEdit.AllowZeroPassThrough = false;
            this.bendAngleFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendAngleFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.bendAngleFPEdit.InitialValue = 0F;
            this.bendAngleFPEdit.Location = new System.Drawing.Point(189, 340);
            this.bendAngleFPEdit.LowerLimit = float.NegativeInfinity;
            this.bendAngleFPEdit.Margin = new System.Windows.Forms.Padding(0);
            this.bendAngleFPEdit.Name = "bendAngleFPEdit";
            this.bendAngleFPEdit.Size = new System.Drawing.Size(100, 45);
            this.bendAngleFPEdit.TabIndex = 7;
            this.bendAngleFPEdit.UpperLimit = float.PositiveInfinity;
            this.bendAngleFPEdit.ValueChanged = false;
            // 
            // pressureIntEdit
            // 
            this.pressureIntEdit.AllowNegative = false;
            this.pressureIntEdit.AllowZeroPassThrough = false;
            this.pressureIntEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pressureIntEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.pressureIntEdit.InitialValue = 0;
            this.pressureIntEdit.Location = new System.Drawing.Point(189, 102);
            this.pressureIntEdit.LowerLimit = -2147483648;
            this.pressureIntEdit.Margin = new System.Windows.Forms.Padding(0);
            this.pressureIntEdit.Name = "pressureIntEdit";
            this.pressureIntEdit.Size = new System.Drawing.Size(100, 34);
            this.pressureIntEdit.TabIndex = 13;
            this.pressureIntEdit.UpperLimit = 2147483647;
            this.pressureIntEdit.ValueChanged = false;
            // 
            // qualityComboBox
            // 
            this.qualityComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qualityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.qualityComboBox.FormattingEnabled = true;
            this.qualityComboBox.Location = new System.Drawing.Point(189, 241);
            this.qualityComboBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.qualityComboBox.Name = "qualityComboBox";
            this.qualityComboBox.Size = new System.Drawing.Size(100, 27);
            this.qualityComboBox.TabIndex = 15;
            // 
            // MachineStepsOperationRadiusBend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(300, 58);
            this.Name = "MachineStepsOperationRadiusBend";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(300, 485);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.summaryTableLayoutPanel.ResumeLayout(false);
            this.summaryTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepPictureBox)).EndInit();
            this.detailsTableLayoutPanel.ResumeLayout(false);
            this.checkboxTableLayoutPanel.ResumeLayout(false);
            this.checkboxTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchStopCheckbox)).EndInit();
            this.numericTableLayoutPanel.ResumeLayout(false);
            this.numericTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel summaryTableLayoutPanel;
        private System.Windows.Forms.Label stepsLabel;
        private System.Windows.Forms.Label positionLabel;
        private System.Windows.Forms.Label stepsTextLabel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox48 stepPictureBox;
        private System.Windows.Forms.Label positionTextLabel;
        private System.Windows.Forms.TableLayoutPanel detailsTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel checkboxTableLayoutPanel;
        private System.Windows.Forms.Label enabledLabel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32 enabledCheckbox;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXPictureBox32 batchStopCheckbox;
        private System.Windows.Forms.Label batchStopLabel;
        private System.Windows.Forms.TableLayoutPanel numericTableLayoutPanel;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl backgaugePositionFPEdit;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl clampOpenFPEdit;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl clampClosedFPEdit;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl backgaugeOffsetFPEdit;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl overbendAngleFPEdit;
        private System.Windows.Forms.Label bendAngleLabel;
        private System.Windows.Forms.Label backgaugePositionLabel;
        private System.Windows.Forms.Label pressureLabel;
        private System.Windows.Forms.Label clampClosedLabel;
        private System.Windows.Forms.Label clampOpenLabel;
        private System.Windows.Forms.Label backgaugeOffsetLabel;
        private System.Windows.Forms.Label overbendLabel;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl bendAngleFPEdit;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl pressureIntEdit;
        private System.Windows.Forms.Label qualityLabel;
        private System.Windows.Forms.ComboBox qualityComboBox;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl numberOfStepsIntEdit;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl arcFPEdit;
        private DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXFloatingPointEditControl radiusFPEdit;
        private System.Windows.Forms.Label numberOfStepsLabel;
        private System.Windows.Forms.Label arcLabel;
        private System.Windows.Forms.Label radiusLabel;
        private DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton stepNumberButton;
    }
}
