using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views
{
  partial class NonGraphicalProfileView
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      TableLayoutPanel mainTableLayoutPanel = new TableLayoutPanel();
      upperTableLayoutPanel = new TableLayoutPanel();
      profileDetail = new ProfileDetail();
      materialDetail = new MaterialDetail();
      leftTableLayoutPanel = new TableLayoutPanel();
      mainPanel = new Panel();
      nonGraphicalOperationPanel = new NonGraphicalOperationPanel();
      axisPosition = new HorizontalAxisPosition();
      statusLabel = new Label();
      rightTableLayoutPanel = new TableLayoutPanel();
      operationButtons = new NonGraphicalOperationButtons();
      numberPad = new DRADEREXNumberPad();
      mainTableLayoutPanel.SuspendLayout();
      upperTableLayoutPanel.SuspendLayout();
      leftTableLayoutPanel.SuspendLayout();
      mainPanel.SuspendLayout();
      rightTableLayoutPanel.SuspendLayout();
      SuspendLayout();
      // 
      // mainTableLayoutPanel
      // 
      mainTableLayoutPanel.BackColor = Color.Transparent;
      mainTableLayoutPanel.ColumnCount = 2;
      mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
      mainTableLayoutPanel.Controls.Add(upperTableLayoutPanel, 0, 0);
      mainTableLayoutPanel.Controls.Add(leftTableLayoutPanel, 0, 1);
      mainTableLayoutPanel.Controls.Add(rightTableLayoutPanel, 1, 1);
      mainTableLayoutPanel.Dock = DockStyle.Fill;
      mainTableLayoutPanel.Location = new Point(0, 0);
      mainTableLayoutPanel.Margin = new Padding(0);
      mainTableLayoutPanel.Name = "mainTableLayoutPanel";
      mainTableLayoutPanel.RowCount = 2;
      mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
      mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      mainTableLayoutPanel.Size = new Size(292, 266);
      mainTableLayoutPanel.TabIndex = 0;
      // 
      // upperTableLayoutPanel
      // 
      upperTableLayoutPanel.ColumnCount = 2;
      mainTableLayoutPanel.SetColumnSpan(upperTableLayoutPanel, 2);
      upperTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      upperTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      upperTableLayoutPanel.Controls.Add(profileDetail, 0, 0);
      upperTableLayoutPanel.Controls.Add(materialDetail, 1, 0);
      upperTableLayoutPanel.Dock = DockStyle.Fill;
      upperTableLayoutPanel.Location = new Point(0, 0);
      upperTableLayoutPanel.Margin = new Padding(0);
      upperTableLayoutPanel.Name = "upperTableLayoutPanel";
      upperTableLayoutPanel.RowCount = 1;
      upperTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      upperTableLayoutPanel.Size = new Size(292, 58);
      upperTableLayoutPanel.TabIndex = 0;
      // 
      // profileDetail
      // 
      profileDetail.AutoSize = true;
      profileDetail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      profileDetail.BackColor = Color.Transparent;
      profileDetail.BlankWidth = null;
      profileDetail.Dock = DockStyle.Fill;
      profileDetail.Font = new Font("Arial", 12F, FontStyle.Bold);
      profileDetail.ForeColor = SystemColors.ControlText;
      profileDetail.Location = new Point(0, 0);
      profileDetail.Margin = new Padding(0);
      profileDetail.Name = "profileDetail";
      profileDetail.Padding = new Padding(5);
      profileDetail.Size = new Size(146, 58);
      profileDetail.TabIndex = 3;
      // 
      // materialDetail
      // 
      materialDetail.AutoSize = true;
      materialDetail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      materialDetail.BackColor = Color.Transparent;
      materialDetail.Dock = DockStyle.Fill;
      materialDetail.Font = new Font("Arial", 12F, FontStyle.Bold);
      materialDetail.ForeColor = SystemColors.ControlText;
      materialDetail.Location = new Point(146, 0);
      materialDetail.Margin = new Padding(0);
      materialDetail.MaterialAndThickness = null;
      materialDetail.Name = "materialDetail";
      materialDetail.Padding = new Padding(5);
      materialDetail.Size = new Size(146, 58);
      materialDetail.TabIndex = 4;
      materialDetail.TotalOverbend = null;
      // 
      // leftTableLayoutPanel
      // 
      leftTableLayoutPanel.BackColor = Color.Transparent;
      leftTableLayoutPanel.ColumnCount = 1;
      leftTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      leftTableLayoutPanel.Controls.Add(mainPanel, 0, 0);
      leftTableLayoutPanel.Controls.Add(axisPosition, 0, 2);
      leftTableLayoutPanel.Controls.Add(statusLabel, 0, 1);
      leftTableLayoutPanel.Dock = DockStyle.Fill;
      leftTableLayoutPanel.Location = new Point(0, 58);
      leftTableLayoutPanel.Margin = new Padding(0);
      leftTableLayoutPanel.Name = "leftTableLayoutPanel";
      leftTableLayoutPanel.RowCount = 3;
      leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
      leftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
      leftTableLayoutPanel.Size = new Size(72, 208);
      leftTableLayoutPanel.TabIndex = 0;
      // 
      // mainPanel
      // 
      mainPanel.AutoScroll = true;
      mainPanel.BackColor = Color.Black;
      mainPanel.Controls.Add(nonGraphicalOperationPanel);
      mainPanel.Dock = DockStyle.Fill;
      mainPanel.Location = new Point(0, 0);
      mainPanel.Margin = new Padding(0);
      mainPanel.Name = "mainPanel";
      mainPanel.Size = new Size(72, 123);
      mainPanel.TabIndex = 1;
      // 
      // nonGraphicalOperationPanel
      // 
      nonGraphicalOperationPanel.BackColor = Color.Gainsboro;
      nonGraphicalOperationPanel.Font = new Font("Arial", 12F, FontStyle.Bold);
      nonGraphicalOperationPanel.IsInAutomaticMode = false;
      nonGraphicalOperationPanel.Location = new Point(0, 0);
      nonGraphicalOperationPanel.Margin = new Padding(0);
      nonGraphicalOperationPanel.MinimumSize = new Size(350, 70);
      nonGraphicalOperationPanel.Name = "nonGraphicalOperationPanel";
      nonGraphicalOperationPanel.Size = new Size(1800, 200);
      nonGraphicalOperationPanel.TabIndex = 0;
      // 
      // axisPosition
      // 
      axisPosition.AutoSize = true;
      axisPosition.BackgaugePosition = 0F;
      axisPosition.BendingBeamPosition = 0F;
      axisPosition.ClampingBeamPosition = 0F;
      axisPosition.ClampPressure = 0;
      axisPosition.Dock = DockStyle.Fill;
      axisPosition.Font = new Font("Arial", 12F, FontStyle.Bold);
      axisPosition.IsPressureAvailable = false;
      axisPosition.IsRadiusAvailable = true;
      axisPosition.Location = new Point(3, 161);
      axisPosition.Name = "axisPosition";
      axisPosition.RadiusAdjustmentPosition = 0F;
      axisPosition.Size = new Size(66, 44);
      axisPosition.TabIndex = 3;
      axisPosition.TextColor = Color.Black;
      // 
      // statusLabel
      // 
      statusLabel.AutoSize = true;
      statusLabel.Dock = DockStyle.Fill;
      statusLabel.Location = new Point(3, 123);
      statusLabel.Name = "statusLabel";
      statusLabel.Size = new Size(66, 35);
      statusLabel.TabIndex = 4;
      statusLabel.Text = "???";
      statusLabel.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // rightTableLayoutPanel
      // 
      rightTableLayoutPanel.BackColor = Color.Black;
      rightTableLayoutPanel.ColumnCount = 1;
      rightTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      rightTableLayoutPanel.Controls.Add(operationButtons, 0, 1);
      rightTableLayoutPanel.Controls.Add(numberPad, 0, 2);
      rightTableLayoutPanel.Dock = DockStyle.Fill;
      rightTableLayoutPanel.Location = new Point(72, 58);
      rightTableLayoutPanel.Margin = new Padding(0);
      rightTableLayoutPanel.Name = "rightTableLayoutPanel";
      rightTableLayoutPanel.RowCount = 3;
      rightTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      rightTableLayoutPanel.RowStyles.Add(new RowStyle());
      rightTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 260F));
      rightTableLayoutPanel.Size = new Size(220, 208);
      rightTableLayoutPanel.TabIndex = 1;
      // 
      // operationButtons
      // 
      operationButtons.BackColor = Color.Black;
      operationButtons.Dock = DockStyle.Fill;
      operationButtons.Font = new Font("Arial", 12F, FontStyle.Bold);
      operationButtons.IsDeleteEnabled = false;
      operationButtons.IsInAutomaticMode = false;
      operationButtons.IsShearEnabled = false;
      operationButtons.Location = new Point(0, -331);
      operationButtons.Margin = new Padding(0);
      operationButtons.Name = "operationButtons";
      operationButtons.Size = new Size(220, 279);
      operationButtons.TabIndex = 0;
      operationButtons.TabStop = false;
      // 
      // numberPad
      // 
      numberPad.AllowDashEntry = true;
      numberPad.AllowFractionEntry = true;
      numberPad.BackColor = Color.Gray;
      numberPad.CausesValidation = false;
      numberPad.Dock = DockStyle.Fill;
      numberPad.Font = new Font("Arial", 12F, FontStyle.Bold);
      numberPad.Location = new Point(23, -47);
      numberPad.Margin = new Padding(23, 5, 22, 5);
      numberPad.Name = "numberPad";
      numberPad.TabIndex = 1;
      numberPad.UseSendKeys = false;
      // 
      // NonGraphicalProfileView
      // 
      AutoSize = true;
      Controls.Add(mainTableLayoutPanel);
      Name = "NonGraphicalProfileView";
      mainTableLayoutPanel.ResumeLayout(false);
      upperTableLayoutPanel.ResumeLayout(false);
      upperTableLayoutPanel.PerformLayout();
      leftTableLayoutPanel.ResumeLayout(false);
      leftTableLayoutPanel.PerformLayout();
      mainPanel.ResumeLayout(false);
      rightTableLayoutPanel.ResumeLayout(false);
      ResumeLayout(false);
    }

    #endregion

    private TableLayoutPanel rightTableLayoutPanel;
    private TableLayoutPanel upperTableLayoutPanel;
    private NonGraphicalOperationButtons operationButtons;
    private Panel mainPanel;
    private NonGraphicalOperationPanel nonGraphicalOperationPanel;
    private ProfileDetail profileDetail;
    private DRADEREXNumberPad numberPad;
    private HorizontalAxisPosition axisPosition;
    private MaterialDetail materialDetail;
    private TableLayoutPanel leftTableLayoutPanel;
    private Label statusLabel;
  }
}
