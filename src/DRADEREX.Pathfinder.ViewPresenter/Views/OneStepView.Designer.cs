using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition;

namespace DRADEREX.Pathfinder.ViewPresenter.Views
{
    partial class OneStepView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.axisPosition = new HorizontalAxisPosition();
            this.operationTabControl = new System.Windows.Forms.TabControl();
            this.bendTabPage = new System.Windows.Forms.TabPage();
            this.bendTabTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.angleButtonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.degreeCustomButton = new DRADEREXImageButton();
            this.degree135Button = new DRADEREXImageButton48();
            this.degree120Button = new DRADEREXImageButton48();
            this.degree105Button = new DRADEREXImageButton48();
            this.degree090Button = new DRADEREXImageButton48();
            this.degree075Button = new DRADEREXImageButton48();
            this.degree060Button = new DRADEREXImageButton48();
            this.degree045Button = new DRADEREXImageButton48();
            this.degree030Button = new DRADEREXImageButton48();
            this.degree015Button = new DRADEREXImageButton48();
            this.degree000Button = new DRADEREXImageButton48();
            this.degreeMaxButton = new DRADEREXImageButton();
            this.backgaugeInputTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bendBackgaugeLabel = new System.Windows.Forms.Label();
            this.backgaugePositionFPEdit = new DRADEREXFloatingPointEditControl();
            this.bendClampOpenTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bendClampOpenFPEdit = new DRADEREXFloatingPointEditControl();
            this.bendClampOpenLabel = new System.Windows.Forms.Label();
            this.bendProfileManipulationPanel = new System.Windows.Forms.Panel();
            this.shearTabPage = new System.Windows.Forms.TabPage();
            this.shearTabTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.shearClampOpenTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.shearClampOpenFPEdit = new DRADEREXFloatingPointEditControl();
            this.shearClampOpenLabel = new System.Windows.Forms.Label();
            this.blankWidthTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.blankWidthLabel = new System.Windows.Forms.Label();
            this.blankWidthFPEdit = new DRADEREXFloatingPointEditControl();
            this.shearTimerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.shearTimerLabel = new System.Windows.Forms.Label();
            this.shearTimerIntEdit = new DRADEREXIntegerEditControl();
            this.shearProfileManipulationPanel = new System.Windows.Forms.Panel();
            this.materialGroupBox = new System.Windows.Forms.GroupBox();
            this.materialTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.overbendValueLabel = new System.Windows.Forms.Label();
            this.overbendTextLabel = new System.Windows.Forms.Label();
            this.thicknessSelectionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.thicknessComboBox = new System.Windows.Forms.ComboBox();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.materialSelectionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.materialComboBox = new System.Windows.Forms.ComboBox();
            this.numberPad = new DRADEREXNumberPad();
            this.mainTableLayoutPanel.SuspendLayout();
            this.operationTabControl.SuspendLayout();
            this.bendTabPage.SuspendLayout();
            this.bendTabTableLayoutPanel.SuspendLayout();
            this.angleButtonTableLayoutPanel.SuspendLayout();
            this.backgaugeInputTableLayoutPanel.SuspendLayout();
            this.bendClampOpenTableLayoutPanel.SuspendLayout();
            this.shearTabPage.SuspendLayout();
            this.shearTabTableLayoutPanel.SuspendLayout();
            this.shearClampOpenTableLayoutPanel.SuspendLayout();
            this.blankWidthTableLayoutPanel.SuspendLayout();
            this.shearTimerTableLayoutPanel.SuspendLayout();
            this.materialGroupBox.SuspendLayout();
            this.materialTableLayoutPanel.SuspendLayout();
            this.thicknessSelectionTableLayoutPanel.SuspendLayout();
            this.materialSelectionTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.mainTableLayoutPanel.Controls.Add(this.axisPosition, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.operationTabControl, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.materialGroupBox, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.numberPad, 1, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(800, 600);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // axisPosition
            // 
            this.axisPosition.AutoSize = true;
            this.axisPosition.BackgaugePosition = 0F;
            this.axisPosition.BendingBeamPosition = 0F;
            this.axisPosition.ClampingBeamPosition = 0F;
            this.axisPosition.ClampPressure = 0;
            this.axisPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.axisPosition.IsPressureAvailable = false;
            this.axisPosition.IsRadiusAvailable = true;
            this.axisPosition.Location = new System.Drawing.Point(5, 525);
            this.axisPosition.Margin = new System.Windows.Forms.Padding(5);
            this.axisPosition.Name = "axisPosition";
            this.axisPosition.RadiusAdjustmentPosition = 0F;
            this.axisPosition.Size = new System.Drawing.Size(590, 70);
            this.axisPosition.TabIndex = 4;
            this.axisPosition.TextColor = System.Drawing.Color.Black;
            // 
            // operationTabControl
            // 
            this.operationTabControl.Controls.Add(this.bendTabPage);
            this.operationTabControl.Controls.Add(this.shearTabPage);
            this.operationTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operationTabControl.Location = new System.Drawing.Point(5, 105);
            this.operationTabControl.Margin = new System.Windows.Forms.Padding(5);
            this.operationTabControl.Name = "operationTabControl";
            this.operationTabControl.Padding = new System.Drawing.Point(25, 10);
            this.operationTabControl.SelectedIndex = 0;
            this.operationTabControl.Size = new System.Drawing.Size(590, 410);
            this.operationTabControl.TabIndex = 6;
            // 
            // bendTabPage
            // 
            this.bendTabPage.Controls.Add(this.bendTabTableLayoutPanel);
            this.bendTabPage.Location = new System.Drawing.Point(4, 42);
            this.bendTabPage.Name = "bendTabPage";
            this.bendTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.bendTabPage.Size = new System.Drawing.Size(582, 364);
            this.bendTabPage.TabIndex = 0;
            this.bendTabPage.Text = "Bend Operation";
            this.bendTabPage.UseVisualStyleBackColor = true;
            // 
            // bendTabTableLayoutPanel
            // 
            this.bendTabTableLayoutPanel.ColumnCount = 4;
            this.bendTabTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bendTabTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bendTabTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bendTabTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bendTabTableLayoutPanel.Controls.Add(this.angleButtonTableLayoutPanel, 0, 0);
            this.bendTabTableLayoutPanel.Controls.Add(this.backgaugeInputTableLayoutPanel, 1, 0);
            this.bendTabTableLayoutPanel.Controls.Add(this.bendClampOpenTableLayoutPanel, 2, 0);
            this.bendTabTableLayoutPanel.Controls.Add(this.bendProfileManipulationPanel, 1, 1);
            this.bendTabTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendTabTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.bendTabTableLayoutPanel.Name = "bendTabTableLayoutPanel";
            this.bendTabTableLayoutPanel.RowCount = 2;
            this.bendTabTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bendTabTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bendTabTableLayoutPanel.Size = new System.Drawing.Size(576, 358);
            this.bendTabTableLayoutPanel.TabIndex = 0;
            // 
            // angleButtonTableLayoutPanel
            // 
            this.angleButtonTableLayoutPanel.AutoSize = true;
            this.angleButtonTableLayoutPanel.ColumnCount = 4;
            this.angleButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.angleButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.angleButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.angleButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.angleButtonTableLayoutPanel.Controls.Add(this.degreeCustomButton, 0, 0);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degree135Button, 1, 5);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degree120Button, 0, 5);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degree105Button, 1, 4);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degree090Button, 0, 4);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degree075Button, 1, 3);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degree060Button, 0, 3);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degree045Button, 1, 2);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degree030Button, 0, 2);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degree015Button, 1, 1);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degree000Button, 0, 1);
            this.angleButtonTableLayoutPanel.Controls.Add(this.degreeMaxButton, 0, 6);
            this.angleButtonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.angleButtonTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.angleButtonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.angleButtonTableLayoutPanel.Name = "angleButtonTableLayoutPanel";
            this.angleButtonTableLayoutPanel.RowCount = 8;
            this.bendTabTableLayoutPanel.SetRowSpan(this.angleButtonTableLayoutPanel, 2);
            this.angleButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.angleButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.angleButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.angleButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.angleButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.angleButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.angleButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.angleButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.angleButtonTableLayoutPanel.Size = new System.Drawing.Size(224, 358);
            this.angleButtonTableLayoutPanel.TabIndex = 0;
            // 
            // degreeCustomButton
            // 
            this.degreeCustomButton.BackColor = System.Drawing.SystemColors.Control;
            this.degreeCustomButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.angleButtonTableLayoutPanel.SetColumnSpan(this.degreeCustomButton, 2);
            this.degreeCustomButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degreeCustomButton.FlatAppearance.BorderSize = 0;
            this.degreeCustomButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degreeCustomButton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degreeCustomButton.ForeColor = System.Drawing.Color.White;
            this.degreeCustomButton.Location = new System.Drawing.Point(3, 3);
            this.degreeCustomButton.MinimumSize = new System.Drawing.Size(0, 48);
            this.degreeCustomButton.Name = "degreeCustomButton";
            this.degreeCustomButton.Size = new System.Drawing.Size(106, 50);
            this.degreeCustomButton.TabIndex = 13;
            this.degreeCustomButton.Text = "CUSTOM";
            this.degreeCustomButton.UseVisualStyleBackColor = false;
            // 
            // degree135Button
            // 
            this.degree135Button.BackColor = System.Drawing.SystemColors.Control;
            this.degree135Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.degree135Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degree135Button.FlatAppearance.BorderSize = 0;
            this.degree135Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degree135Button.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degree135Button.ForeColor = System.Drawing.Color.White;
            this.degree135Button.Location = new System.Drawing.Point(59, 283);
            this.degree135Button.MaximumSize = new System.Drawing.Size(50, 50);
            this.degree135Button.MinimumSize = new System.Drawing.Size(48, 48);
            this.degree135Button.Name = "degree135Button";
            this.degree135Button.Size = new System.Drawing.Size(50, 50);
            this.degree135Button.TabIndex = 9;
            this.degree135Button.Text = "135°";
            this.degree135Button.UseVisualStyleBackColor = false;
            // 
            // degree120Button
            // 
            this.degree120Button.BackColor = System.Drawing.SystemColors.Control;
            this.degree120Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.degree120Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degree120Button.FlatAppearance.BorderSize = 0;
            this.degree120Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degree120Button.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degree120Button.ForeColor = System.Drawing.Color.White;
            this.degree120Button.Location = new System.Drawing.Point(3, 283);
            this.degree120Button.MaximumSize = new System.Drawing.Size(50, 50);
            this.degree120Button.MinimumSize = new System.Drawing.Size(48, 48);
            this.degree120Button.Name = "degree120Button";
            this.degree120Button.Size = new System.Drawing.Size(50, 50);
            this.degree120Button.TabIndex = 8;
            this.degree120Button.Text = "120°";
            this.degree120Button.UseVisualStyleBackColor = false;
            // 
            // degree105Button
            // 
            this.degree105Button.BackColor = System.Drawing.SystemColors.Control;
            this.degree105Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.degree105Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degree105Button.FlatAppearance.BorderSize = 0;
            this.degree105Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degree105Button.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degree105Button.ForeColor = System.Drawing.Color.White;
            this.degree105Button.Location = new System.Drawing.Point(59, 227);
            this.degree105Button.MaximumSize = new System.Drawing.Size(50, 50);
            this.degree105Button.MinimumSize = new System.Drawing.Size(48, 48);
            this.degree105Button.Name = "degree105Button";
            this.degree105Button.Size = new System.Drawing.Size(50, 50);
            this.degree105Button.TabIndex = 7;
            this.degree105Button.Text = "105°";
            this.degree105Button.UseVisualStyleBackColor = false;
            // 
            // degree090Button
            // 
            this.degree090Button.BackColor = System.Drawing.SystemColors.Control;
            this.degree090Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.degree090Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degree090Button.FlatAppearance.BorderSize = 0;
            this.degree090Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degree090Button.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degree090Button.ForeColor = System.Drawing.Color.White;
            this.degree090Button.Location = new System.Drawing.Point(3, 227);
            this.degree090Button.MaximumSize = new System.Drawing.Size(50, 50);
            this.degree090Button.MinimumSize = new System.Drawing.Size(48, 48);
            this.degree090Button.Name = "degree090Button";
            this.degree090Button.Size = new System.Drawing.Size(50, 50);
            this.degree090Button.TabIndex = 6;
            this.degree090Button.Text = "90°";
            this.degree090Button.UseVisualStyleBackColor = false;
            // 
            // degree075Button
            // 
            this.degree075Button.BackColor = System.Drawing.SystemColors.Control;
            this.degree075Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.degree075Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degree075Button.FlatAppearance.BorderSize = 0;
            this.degree075Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degree075Button.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degree075Button.ForeColor = System.Drawing.Color.White;
            this.degree075Button.Location = new System.Drawing.Point(59, 171);
            this.degree075Button.MaximumSize = new System.Drawing.Size(50, 50);
            this.degree075Button.MinimumSize = new System.Drawing.Size(48, 48);
            this.degree075Button.Name = "degree075Button";
            this.degree075Button.Size = new System.Drawing.Size(50, 50);
            this.degree075Button.TabIndex = 5;
            this.degree075Button.Text = "75°";
            this.degree075Button.UseVisualStyleBackColor = false;
            // 
            // degree060Button
            // 
            this.degree060Button.BackColor = System.Drawing.SystemColors.Control;
            this.degree060Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.degree060Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degree060Button.FlatAppearance.BorderSize = 0;
            this.degree060Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degree060Button.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degree060Button.ForeColor = System.Drawing.Color.White;
            this.degree060Button.Location = new System.Drawing.Point(3, 171);
            this.degree060Button.MaximumSize = new System.Drawing.Size(50, 50);
            this.degree060Button.MinimumSize = new System.Drawing.Size(48, 48);
            this.degree060Button.Name = "degree060Button";
            this.degree060Button.Size = new System.Drawing.Size(50, 50);
            this.degree060Button.TabIndex = 4;
            this.degree060Button.Text = "60°";
            this.degree060Button.UseVisualStyleBackColor = false;
            // 
            // degree045Button
            // 
            this.degree045Button.BackColor = System.Drawing.SystemColors.Control;
            this.degree045Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.degree045Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degree045Button.FlatAppearance.BorderSize = 0;
            this.degree045Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degree045Button.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degree045Button.ForeColor = System.Drawing.Color.White;
            this.degree045Button.Location = new System.Drawing.Point(59, 115);
            this.degree045Button.MaximumSize = new System.Drawing.Size(50, 50);
            this.degree045Button.MinimumSize = new System.Drawing.Size(48, 48);
            this.degree045Button.Name = "degree045Button";
            this.degree045Button.Size = new System.Drawing.Size(50, 50);
            this.degree045Button.TabIndex = 3;
            this.degree045Button.Text = "45°";
            this.degree045Button.UseVisualStyleBackColor = false;
            // 
            // degree030Button
            // 
            this.degree030Button.BackColor = System.Drawing.SystemColors.Control;
            this.degree030Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.degree030Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degree030Button.FlatAppearance.BorderSize = 0;
            this.degree030Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degree030Button.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degree030Button.ForeColor = System.Drawing.Color.White;
            this.degree030Button.Location = new System.Drawing.Point(3, 115);
            this.degree030Button.MaximumSize = new System.Drawing.Size(50, 50);
            this.degree030Button.MinimumSize = new System.Drawing.Size(48, 48);
            this.degree030Button.Name = "degree030Button";
            this.degree030Button.Size = new System.Drawing.Size(50, 50);
            this.degree030Button.TabIndex = 2;
            this.degree030Button.Text = "30°";
            this.degree030Button.UseVisualStyleBackColor = false;
            // 
            // degree015Button
            // 
            this.degree015Button.BackColor = System.Drawing.SystemColors.Control;
            this.degree015Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.degree015Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degree015Button.FlatAppearance.BorderSize = 0;
            this.degree015Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degree015Button.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degree015Button.ForeColor = System.Drawing.Color.White;
            this.degree015Button.Location = new System.Drawing.Point(59, 59);
            this.degree015Button.MaximumSize = new System.Drawing.Size(50, 50);
            this.degree015Button.MinimumSize = new System.Drawing.Size(48, 48);
            this.degree015Button.Name = "degree015Button";
            this.degree015Button.Size = new System.Drawing.Size(50, 50);
            this.degree015Button.TabIndex = 1;
            this.degree015Button.Text = "15°";
            this.degree015Button.UseVisualStyleBackColor = false;
            // 
            // degree000Button
            // 
            this.degree000Button.BackColor = System.Drawing.SystemColors.Control;
            this.degree000Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.degree000Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degree000Button.FlatAppearance.BorderSize = 0;
            this.degree000Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degree000Button.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degree000Button.ForeColor = System.Drawing.Color.White;
            this.degree000Button.Location = new System.Drawing.Point(3, 59);
            this.degree000Button.MaximumSize = new System.Drawing.Size(50, 50);
            this.degree000Button.MinimumSize = new System.Drawing.Size(48, 48);
            this.degree000Button.Name = "degree000Button";
            this.degree000Button.Size = new System.Drawing.Size(50, 50);
            this.degree000Button.TabIndex = 0;
            this.degree000Button.Text = "0°";
            this.degree000Button.UseVisualStyleBackColor = false;
            // 
            // degreeMaxButton
            // 
            this.degreeMaxButton.BackColor = System.Drawing.SystemColors.Control;
            this.degreeMaxButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.angleButtonTableLayoutPanel.SetColumnSpan(this.degreeMaxButton, 2);
            this.degreeMaxButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.degreeMaxButton.FlatAppearance.BorderSize = 0;
            this.degreeMaxButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.degreeMaxButton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.degreeMaxButton.ForeColor = System.Drawing.Color.White;
            this.degreeMaxButton.Location = new System.Drawing.Point(3, 339);
            this.degreeMaxButton.MinimumSize = new System.Drawing.Size(0, 48);
            this.degreeMaxButton.Name = "degreeMaxButton";
            this.degreeMaxButton.Size = new System.Drawing.Size(106, 50);
            this.degreeMaxButton.TabIndex = 12;
            this.degreeMaxButton.Text = "MAX";
            this.degreeMaxButton.UseVisualStyleBackColor = false;
            // 
            // backgaugeInputTableLayoutPanel
            // 
            this.backgaugeInputTableLayoutPanel.ColumnCount = 1;
            this.backgaugeInputTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.backgaugeInputTableLayoutPanel.Controls.Add(this.bendBackgaugeLabel, 0, 0);
            this.backgaugeInputTableLayoutPanel.Controls.Add(this.backgaugePositionFPEdit, 0, 1);
            this.backgaugeInputTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugeInputTableLayoutPanel.Location = new System.Drawing.Point(229, 20);
            this.backgaugeInputTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 20, 5, 0);
            this.backgaugeInputTableLayoutPanel.Name = "backgaugeInputTableLayoutPanel";
            this.backgaugeInputTableLayoutPanel.RowCount = 3;
            this.backgaugeInputTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.backgaugeInputTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.backgaugeInputTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.backgaugeInputTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.backgaugeInputTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.backgaugeInputTableLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.backgaugeInputTableLayoutPanel.TabIndex = 1;
            // 
            // bendBackgaugeLabel
            // 
            this.bendBackgaugeLabel.AutoSize = true;
            this.bendBackgaugeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendBackgaugeLabel.Location = new System.Drawing.Point(5, 5);
            this.bendBackgaugeLabel.Margin = new System.Windows.Forms.Padding(5);
            this.bendBackgaugeLabel.Name = "bendBackgaugeLabel";
            this.bendBackgaugeLabel.Size = new System.Drawing.Size(190, 19);
            this.bendBackgaugeLabel.TabIndex = 0;
            this.bendBackgaugeLabel.Text = "Backgauge Position";
            this.bendBackgaugeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // backgaugePositionFPEdit
            // 
            this.backgaugePositionFPEdit.AllowNegative = false;
            this.backgaugePositionFPEdit.AllowZeroPassThrough = false;
            this.backgaugePositionFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugePositionFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.backgaugePositionFPEdit.InitialValue = 0F;
            this.backgaugePositionFPEdit.Location = new System.Drawing.Point(10, 34);
            this.backgaugePositionFPEdit.LowerLimit = float.NegativeInfinity;
            this.backgaugePositionFPEdit.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.backgaugePositionFPEdit.Name = "backgaugePositionFPEdit";
            this.backgaugePositionFPEdit.Size = new System.Drawing.Size(180, 35);
            this.backgaugePositionFPEdit.TabIndex = 1;
            this.backgaugePositionFPEdit.UpperLimit = float.PositiveInfinity;
            this.backgaugePositionFPEdit.ValueChanged = false;
            // 
            // bendClampOpenTableLayoutPanel
            // 
            this.bendClampOpenTableLayoutPanel.ColumnCount = 1;
            this.bendClampOpenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bendClampOpenTableLayoutPanel.Controls.Add(this.bendClampOpenFPEdit, 0, 1);
            this.bendClampOpenTableLayoutPanel.Controls.Add(this.bendClampOpenLabel, 0, 0);
            this.bendClampOpenTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendClampOpenTableLayoutPanel.Location = new System.Drawing.Point(439, 20);
            this.bendClampOpenTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 20, 5, 0);
            this.bendClampOpenTableLayoutPanel.Name = "bendClampOpenTableLayoutPanel";
            this.bendClampOpenTableLayoutPanel.RowCount = 3;
            this.bendClampOpenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bendClampOpenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bendClampOpenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bendClampOpenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.bendClampOpenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.bendClampOpenTableLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.bendClampOpenTableLayoutPanel.TabIndex = 2;
            // 
            // bendClampOpenFPEdit
            // 
            this.bendClampOpenFPEdit.AllowNegative = false;
            this.bendClampOpenFPEdit.AllowZeroPassThrough = false;
            this.bendClampOpenFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendClampOpenFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.bendClampOpenFPEdit.InitialValue = 0F;
            this.bendClampOpenFPEdit.Location = new System.Drawing.Point(10, 34);
            this.bendClampOpenFPEdit.LowerLimit = float.NegativeInfinity;
            this.bendClampOpenFPEdit.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.bendClampOpenFPEdit.Name = "bendClampOpenFPEdit";
            this.bendClampOpenFPEdit.Size = new System.Drawing.Size(180, 35);
            this.bendClampOpenFPEdit.TabIndex = 3;
            this.bendClampOpenFPEdit.UpperLimit = float.PositiveInfinity;
            this.bendClampOpenFPEdit.ValueChanged = false;
            // 
            // bendClampOpenLabel
            // 
            this.bendClampOpenLabel.AutoSize = true;
            this.bendClampOpenLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendClampOpenLabel.Location = new System.Drawing.Point(5, 5);
            this.bendClampOpenLabel.Margin = new System.Windows.Forms.Padding(5);
            this.bendClampOpenLabel.Name = "bendClampOpenLabel";
            this.bendClampOpenLabel.Size = new System.Drawing.Size(190, 19);
            this.bendClampOpenLabel.TabIndex = 2;
            this.bendClampOpenLabel.Text = "Clamp Open Position";
            this.bendClampOpenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bendProfileManipulationPanel
            // 
            this.bendTabTableLayoutPanel.SetColumnSpan(this.bendProfileManipulationPanel, 2);
            this.bendProfileManipulationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendProfileManipulationPanel.Location = new System.Drawing.Point(234, 130);
            this.bendProfileManipulationPanel.Margin = new System.Windows.Forms.Padding(10);
            this.bendProfileManipulationPanel.Name = "bendProfileManipulationPanel";
            this.bendProfileManipulationPanel.Size = new System.Drawing.Size(400, 218);
            this.bendProfileManipulationPanel.TabIndex = 3;
            // 
            // shearTabPage
            // 
            this.shearTabPage.Controls.Add(this.shearTabTableLayoutPanel);
            this.shearTabPage.Location = new System.Drawing.Point(4, 42);
            this.shearTabPage.Name = "shearTabPage";
            this.shearTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.shearTabPage.Size = new System.Drawing.Size(582, 364);
            this.shearTabPage.TabIndex = 1;
            this.shearTabPage.Text = "Shear Operation";
            this.shearTabPage.UseVisualStyleBackColor = true;
            // 
            // shearTabTableLayoutPanel
            // 
            this.shearTabTableLayoutPanel.ColumnCount = 4;
            this.shearTabTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.shearTabTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.shearTabTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.shearTabTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.shearTabTableLayoutPanel.Controls.Add(this.shearClampOpenTableLayoutPanel, 2, 0);
            this.shearTabTableLayoutPanel.Controls.Add(this.blankWidthTableLayoutPanel, 0, 0);
            this.shearTabTableLayoutPanel.Controls.Add(this.shearTimerTableLayoutPanel, 1, 0);
            this.shearTabTableLayoutPanel.Controls.Add(this.shearProfileManipulationPanel, 0, 1);
            this.shearTabTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shearTabTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.shearTabTableLayoutPanel.Name = "shearTabTableLayoutPanel";
            this.shearTabTableLayoutPanel.RowCount = 2;
            this.shearTabTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.shearTabTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.shearTabTableLayoutPanel.Size = new System.Drawing.Size(576, 358);
            this.shearTabTableLayoutPanel.TabIndex = 1;
            // 
            // shearClampOpenTableLayoutPanel
            // 
            this.shearClampOpenTableLayoutPanel.ColumnCount = 1;
            this.shearClampOpenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.shearClampOpenTableLayoutPanel.Controls.Add(this.shearClampOpenFPEdit, 0, 1);
            this.shearClampOpenTableLayoutPanel.Controls.Add(this.shearClampOpenLabel, 0, 0);
            this.shearClampOpenTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shearClampOpenTableLayoutPanel.Location = new System.Drawing.Point(425, 20);
            this.shearClampOpenTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 20, 5, 0);
            this.shearClampOpenTableLayoutPanel.Name = "shearClampOpenTableLayoutPanel";
            this.shearClampOpenTableLayoutPanel.RowCount = 3;
            this.shearClampOpenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.shearClampOpenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.shearClampOpenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.shearClampOpenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.shearClampOpenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.shearClampOpenTableLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.shearClampOpenTableLayoutPanel.TabIndex = 3;
            // 
            // shearClampOpenFPEdit
            // 
            this.shearClampOpenFPEdit.AllowNegative = false;
            this.shearClampOpenFPEdit.AllowZeroPassThrough = false;
            this.shearClampOpenFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shearClampOpenFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.shearClampOpenFPEdit.InitialValue = 0F;
            this.shearClampOpenFPEdit.Location = new System.Drawing.Point(10, 34);
            this.shearClampOpenFPEdit.LowerLimit = float.NegativeInfinity;
            this.shearClampOpenFPEdit.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.shearClampOpenFPEdit.Name = "shearClampOpenFPEdit";
            this.shearClampOpenFPEdit.Size = new System.Drawing.Size(180, 35);
            this.shearClampOpenFPEdit.TabIndex = 3;
            this.shearClampOpenFPEdit.UpperLimit = float.PositiveInfinity;
            this.shearClampOpenFPEdit.ValueChanged = false;
            // 
            // shearClampOpenLabel
            // 
            this.shearClampOpenLabel.AutoSize = true;
            this.shearClampOpenLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shearClampOpenLabel.Location = new System.Drawing.Point(5, 5);
            this.shearClampOpenLabel.Margin = new System.Windows.Forms.Padding(5);
            this.shearClampOpenLabel.Name = "shearClampOpenLabel";
            this.shearClampOpenLabel.Size = new System.Drawing.Size(190, 19);
            this.shearClampOpenLabel.TabIndex = 2;
            this.shearClampOpenLabel.Text = "Clamp Open Position";
            this.shearClampOpenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // blankWidthTableLayoutPanel
            // 
            this.blankWidthTableLayoutPanel.ColumnCount = 1;
            this.blankWidthTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.blankWidthTableLayoutPanel.Controls.Add(this.blankWidthLabel, 0, 0);
            this.blankWidthTableLayoutPanel.Controls.Add(this.blankWidthFPEdit, 0, 1);
            this.blankWidthTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blankWidthTableLayoutPanel.Location = new System.Drawing.Point(5, 20);
            this.blankWidthTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 20, 5, 0);
            this.blankWidthTableLayoutPanel.Name = "blankWidthTableLayoutPanel";
            this.blankWidthTableLayoutPanel.RowCount = 3;
            this.blankWidthTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.blankWidthTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.blankWidthTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.blankWidthTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.blankWidthTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.blankWidthTableLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.blankWidthTableLayoutPanel.TabIndex = 1;
            // 
            // blankWidthLabel
            // 
            this.blankWidthLabel.AutoSize = true;
            this.blankWidthLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blankWidthLabel.Location = new System.Drawing.Point(5, 5);
            this.blankWidthLabel.Margin = new System.Windows.Forms.Padding(5);
            this.blankWidthLabel.Name = "blankWidthLabel";
            this.blankWidthLabel.Size = new System.Drawing.Size(190, 19);
            this.blankWidthLabel.TabIndex = 0;
            this.blankWidthLabel.Text = "Blank Width";
            this.blankWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // blankWidthFPEdit
            // 
            this.blankWidthFPEdit.AllowNegative = false;
            this.blankWidthFPEdit.AllowZeroPassThrough = false;
            this.blankWidthFPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blankWidthFPEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.blankWidthFPEdit.InitialValue = 0F;
            this.blankWidthFPEdit.Location = new System.Drawing.Point(10, 34);
            this.blankWidthFPEdit.LowerLimit = float.NegativeInfinity;
            this.blankWidthFPEdit.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.blankWidthFPEdit.Name = "blankWidthFPEdit";
            this.blankWidthFPEdit.Size = new System.Drawing.Size(180, 35);
            this.blankWidthFPEdit.TabIndex = 1;
            this.blankWidthFPEdit.UpperLimit = float.PositiveInfinity;
            this.blankWidthFPEdit.ValueChanged = false;
            // 
            // shearTimerTableLayoutPanel
            // 
            this.shearTimerTableLayoutPanel.ColumnCount = 1;
            this.shearTimerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.shearTimerTableLayoutPanel.Controls.Add(this.shearTimerLabel, 0, 0);
            this.shearTimerTableLayoutPanel.Controls.Add(this.shearTimerIntEdit, 0, 1);
            this.shearTimerTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shearTimerTableLayoutPanel.Location = new System.Drawing.Point(215, 20);
            this.shearTimerTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 20, 5, 0);
            this.shearTimerTableLayoutPanel.Name = "shearTimerTableLayoutPanel";
            this.shearTimerTableLayoutPanel.RowCount = 3;
            this.shearTimerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.shearTimerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.shearTimerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.shearTimerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.shearTimerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.shearTimerTableLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.shearTimerTableLayoutPanel.TabIndex = 2;
            // 
            // shearTimerLabel
            // 
            this.shearTimerLabel.AutoSize = true;
            this.shearTimerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shearTimerLabel.Location = new System.Drawing.Point(5, 5);
            this.shearTimerLabel.Margin = new System.Windows.Forms.Padding(5);
            this.shearTimerLabel.Name = "shearTimerLabel";
            this.shearTimerLabel.Size = new System.Drawing.Size(190, 19);
            this.shearTimerLabel.TabIndex = 2;
            this.shearTimerLabel.Text = "Shear Timer";
            this.shearTimerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // shearTimerIntEdit
            // 
            this.shearTimerIntEdit.AllowNegative = false;
            this.shearTimerIntEdit.AllowZeroPassThrough = false;
            this.shearTimerIntEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shearTimerIntEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.shearTimerIntEdit.InitialValue = 0;
            this.shearTimerIntEdit.Location = new System.Drawing.Point(10, 34);
            this.shearTimerIntEdit.LowerLimit = int.MinValue;
            this.shearTimerIntEdit.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.shearTimerIntEdit.Name = "shearTimerIntEdit";
            this.shearTimerIntEdit.Size = new System.Drawing.Size(180, 35);
            this.shearTimerIntEdit.TabIndex = 3;
            this.shearTimerIntEdit.UpperLimit = int.MaxValue;
            this.shearTimerIntEdit.ValueChanged = false;
            // 
            // shearProfileManipulationPanel
            // 
            this.shearTabTableLayoutPanel.SetColumnSpan(this.shearProfileManipulationPanel, 3);
            this.shearProfileManipulationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shearProfileManipulationPanel.Location = new System.Drawing.Point(10, 130);
            this.shearProfileManipulationPanel.Margin = new System.Windows.Forms.Padding(10);
            this.shearProfileManipulationPanel.Name = "shearProfileManipulationPanel";
            this.shearProfileManipulationPanel.Size = new System.Drawing.Size(610, 218);
            this.shearProfileManipulationPanel.TabIndex = 4;
            // 
            // materialGroupBox
            // 
            this.materialGroupBox.Controls.Add(this.materialTableLayoutPanel);
            this.materialGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialGroupBox.Location = new System.Drawing.Point(5, 5);
            this.materialGroupBox.Margin = new System.Windows.Forms.Padding(5);
            this.materialGroupBox.Name = "materialGroupBox";
            this.materialGroupBox.Padding = new System.Windows.Forms.Padding(5);
            this.materialGroupBox.Size = new System.Drawing.Size(590, 90);
            this.materialGroupBox.TabIndex = 5;
            this.materialGroupBox.TabStop = false;
            this.materialGroupBox.Text = "Selected Material";
            // 
            // materialTableLayoutPanel
            // 
            this.materialTableLayoutPanel.ColumnCount = 7;
            this.materialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.materialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.materialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.materialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.materialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.materialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.materialTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.materialTableLayoutPanel.Controls.Add(this.overbendValueLabel, 5, 1);
            this.materialTableLayoutPanel.Controls.Add(this.overbendTextLabel, 4, 1);
            this.materialTableLayoutPanel.Controls.Add(this.thicknessSelectionTableLayoutPanel, 3, 1);
            this.materialTableLayoutPanel.Controls.Add(this.thicknessLabel, 2, 1);
            this.materialTableLayoutPanel.Controls.Add(this.materialLabel, 0, 1);
            this.materialTableLayoutPanel.Controls.Add(this.materialSelectionTableLayoutPanel, 1, 1);
            this.materialTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialTableLayoutPanel.Location = new System.Drawing.Point(5, 24);
            this.materialTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.materialTableLayoutPanel.Name = "materialTableLayoutPanel";
            this.materialTableLayoutPanel.RowCount = 3;
            this.materialTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.materialTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.materialTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.materialTableLayoutPanel.Size = new System.Drawing.Size(580, 61);
            this.materialTableLayoutPanel.TabIndex = 0;
            // 
            // overbendValueLabel
            // 
            this.overbendValueLabel.AutoSize = true;
            this.overbendValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overbendValueLabel.Location = new System.Drawing.Point(625, 15);
            this.overbendValueLabel.Margin = new System.Windows.Forms.Padding(5);
            this.overbendValueLabel.Name = "overbendValueLabel";
            this.overbendValueLabel.Size = new System.Drawing.Size(39, 30);
            this.overbendValueLabel.TabIndex = 5;
            this.overbendValueLabel.Text = "???";
            this.overbendValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // overbendTextLabel
            // 
            this.overbendTextLabel.AutoSize = true;
            this.overbendTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overbendTextLabel.Location = new System.Drawing.Point(521, 15);
            this.overbendTextLabel.Margin = new System.Windows.Forms.Padding(5);
            this.overbendTextLabel.Name = "overbendTextLabel";
            this.overbendTextLabel.Size = new System.Drawing.Size(94, 30);
            this.overbendTextLabel.TabIndex = 4;
            this.overbendTextLabel.Text = "Overbend :";
            this.overbendTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // thicknessSelectionTableLayoutPanel
            // 
            this.thicknessSelectionTableLayoutPanel.AutoSize = true;
            this.thicknessSelectionTableLayoutPanel.ColumnCount = 3;
            this.thicknessSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.thicknessSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.thicknessSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.thicknessSelectionTableLayoutPanel.Controls.Add(this.thicknessComboBox, 1, 1);
            this.thicknessSelectionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thicknessSelectionTableLayoutPanel.Location = new System.Drawing.Point(361, 10);
            this.thicknessSelectionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.thicknessSelectionTableLayoutPanel.Name = "thicknessSelectionTableLayoutPanel";
            this.thicknessSelectionTableLayoutPanel.RowCount = 3;
            this.thicknessSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.thicknessSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.thicknessSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.thicknessSelectionTableLayoutPanel.Size = new System.Drawing.Size(150, 40);
            this.thicknessSelectionTableLayoutPanel.TabIndex = 3;
            // 
            // thicknessComboBox
            // 
            this.thicknessComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thicknessComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.thicknessComboBox.FormattingEnabled = true;
            this.thicknessComboBox.Location = new System.Drawing.Point(0, 6);
            this.thicknessComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.thicknessComboBox.Name = "thicknessComboBox";
            this.thicknessComboBox.Size = new System.Drawing.Size(150, 27);
            this.thicknessComboBox.TabIndex = 0;
            // 
            // thicknessLabel
            // 
            this.thicknessLabel.AutoSize = true;
            this.thicknessLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thicknessLabel.Location = new System.Drawing.Point(253, 15);
            this.thicknessLabel.Margin = new System.Windows.Forms.Padding(5);
            this.thicknessLabel.Name = "thicknessLabel";
            this.thicknessLabel.Size = new System.Drawing.Size(98, 30);
            this.thicknessLabel.TabIndex = 1;
            this.thicknessLabel.Text = "Thickness :";
            this.thicknessLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // materialLabel
            // 
            this.materialLabel.AutoSize = true;
            this.materialLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialLabel.Location = new System.Drawing.Point(5, 15);
            this.materialLabel.Margin = new System.Windows.Forms.Padding(5);
            this.materialLabel.Name = "materialLabel";
            this.materialLabel.Size = new System.Drawing.Size(78, 30);
            this.materialLabel.TabIndex = 0;
            this.materialLabel.Text = "Material :";
            this.materialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // materialSelectionTableLayoutPanel
            // 
            this.materialSelectionTableLayoutPanel.AutoSize = true;
            this.materialSelectionTableLayoutPanel.ColumnCount = 3;
            this.materialSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.materialSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.materialSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.materialSelectionTableLayoutPanel.Controls.Add(this.materialComboBox, 1, 1);
            this.materialSelectionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialSelectionTableLayoutPanel.Location = new System.Drawing.Point(93, 10);
            this.materialSelectionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.materialSelectionTableLayoutPanel.Name = "materialSelectionTableLayoutPanel";
            this.materialSelectionTableLayoutPanel.RowCount = 3;
            this.materialSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.materialSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.materialSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.materialSelectionTableLayoutPanel.Size = new System.Drawing.Size(150, 40);
            this.materialSelectionTableLayoutPanel.TabIndex = 2;
            // 
            // materialComboBox
            // 
            this.materialComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialComboBox.FormattingEnabled = true;
            this.materialComboBox.Location = new System.Drawing.Point(0, 6);
            this.materialComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.materialComboBox.Name = "materialComboBox";
            this.materialComboBox.Size = new System.Drawing.Size(150, 27);
            this.materialComboBox.TabIndex = 0;
            // 
            // numberPad
            // 
            this.numberPad.AllowDashEntry = true;
            this.numberPad.AllowFractionEntry = true;
            this.numberPad.CausesValidation = false;
            this.numberPad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.numberPad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.numberPad.Location = new System.Drawing.Point(610, 332);
            this.numberPad.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.numberPad.MinimumSize = new System.Drawing.Size(180, 265);
            this.numberPad.Name = "numberPad";
            this.numberPad.Padding = new System.Windows.Forms.Padding(2);
            this.mainTableLayoutPanel.SetRowSpan(this.numberPad, 2);
            this.numberPad.Size = new System.Drawing.Size(180, 265);
            this.numberPad.TabIndex = 7;
            this.numberPad.UseSendKeys = false;
            // 
            // OneStepView
            // 
            this.AutoSize = true;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "OneStepView";
            this.Size = new System.Drawing.Size(800, 600);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.operationTabControl.ResumeLayout(false);
            this.bendTabPage.ResumeLayout(false);
            this.bendTabTableLayoutPanel.ResumeLayout(false);
            this.bendTabTableLayoutPanel.PerformLayout();
            this.angleButtonTableLayoutPanel.ResumeLayout(false);
            this.backgaugeInputTableLayoutPanel.ResumeLayout(false);
            this.backgaugeInputTableLayoutPanel.PerformLayout();
            this.bendClampOpenTableLayoutPanel.ResumeLayout(false);
            this.bendClampOpenTableLayoutPanel.PerformLayout();
            this.shearTabPage.ResumeLayout(false);
            this.shearTabTableLayoutPanel.ResumeLayout(false);
            this.shearClampOpenTableLayoutPanel.ResumeLayout(false);
            this.shearClampOpenTableLayoutPanel.PerformLayout();
            this.blankWidthTableLayoutPanel.ResumeLayout(false);
            this.blankWidthTableLayoutPanel.PerformLayout();
            this.shearTimerTableLayoutPanel.ResumeLayout(false);
            this.shearTimerTableLayoutPanel.PerformLayout();
            this.materialGroupBox.ResumeLayout(false);
            this.materialTableLayoutPanel.ResumeLayout(false);
            this.materialTableLayoutPanel.PerformLayout();
            this.thicknessSelectionTableLayoutPanel.ResumeLayout(false);
            this.materialSelectionTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private HorizontalAxisPosition axisPosition;
        private System.Windows.Forms.GroupBox materialGroupBox;
        private System.Windows.Forms.TableLayoutPanel materialTableLayoutPanel;
        private System.Windows.Forms.Label overbendValueLabel;
        private System.Windows.Forms.Label overbendTextLabel;
        private System.Windows.Forms.TableLayoutPanel thicknessSelectionTableLayoutPanel;
        private System.Windows.Forms.ComboBox thicknessComboBox;
        private System.Windows.Forms.Label thicknessLabel;
        private System.Windows.Forms.Label materialLabel;
        private System.Windows.Forms.TableLayoutPanel materialSelectionTableLayoutPanel;
        private System.Windows.Forms.ComboBox materialComboBox;
        private System.Windows.Forms.TabControl operationTabControl;
        private System.Windows.Forms.TabPage bendTabPage;
        private System.Windows.Forms.TableLayoutPanel bendTabTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel angleButtonTableLayoutPanel;
        private DRADEREXImageButton48 degree135Button;
        private DRADEREXImageButton48 degree120Button;
        private DRADEREXImageButton48 degree105Button;
        private DRADEREXImageButton48 degree090Button;
        private DRADEREXImageButton48 degree075Button;
        private DRADEREXImageButton48 degree060Button;
        private DRADEREXImageButton48 degree045Button;
        private DRADEREXImageButton48 degree030Button;
        private DRADEREXImageButton48 degree015Button;
        private DRADEREXImageButton48 degree000Button;
        private System.Windows.Forms.TabPage shearTabPage;
        private DRADEREXImageButton degreeCustomButton;
        private DRADEREXImageButton degreeMaxButton;
        private System.Windows.Forms.TableLayoutPanel backgaugeInputTableLayoutPanel;
        private System.Windows.Forms.Label bendClampOpenLabel;
        private System.Windows.Forms.Label bendBackgaugeLabel;
        private DRADEREXFloatingPointEditControl backgaugePositionFPEdit;
        private DRADEREXNumberPad numberPad;
        private System.Windows.Forms.TableLayoutPanel bendClampOpenTableLayoutPanel;
        private DRADEREXFloatingPointEditControl bendClampOpenFPEdit;
        private System.Windows.Forms.TableLayoutPanel shearTabTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel blankWidthTableLayoutPanel;
        private System.Windows.Forms.Label blankWidthLabel;
        private DRADEREXFloatingPointEditControl blankWidthFPEdit;
        private System.Windows.Forms.TableLayoutPanel shearTimerTableLayoutPanel;
        private System.Windows.Forms.Label shearTimerLabel;
        private System.Windows.Forms.TableLayoutPanel shearClampOpenTableLayoutPanel;
        private DRADEREXFloatingPointEditControl shearClampOpenFPEdit;
        private System.Windows.Forms.Label shearClampOpenLabel;
        private DRADEREXIntegerEditControl shearTimerIntEdit;
        private System.Windows.Forms.Panel bendProfileManipulationPanel;
        private System.Windows.Forms.Panel shearProfileManipulationPanel;
    }
}
