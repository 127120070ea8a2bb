namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
    partial class NonGraphicalNormalBendOperation
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.batchStop = new NonGraphicalOperationParameter();
            this.clampClosedPosition = new NonGraphicalOperationParameter();
            this.overbendAngle = new NonGraphicalOperationParameter();
            this.clampOpenPosition = new NonGraphicalOperationParameter();
            this.pressure = new NonGraphicalOperationParameter();
            this.bendingAngle = new NonGraphicalOperationParameter();
            this.backgaugePosition = new NonGraphicalOperationParameter();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel.Controls.Add(this.batchStop, 6, 0);
            this.tableLayoutPanel.Controls.Add(this.clampClosedPosition, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.overbendAngle, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.clampOpenPosition, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.pressure, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.bendingAngle, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.backgaugePosition, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1280, 54);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // batchStop
            // 
            this.batchStop.BackColor = System.Drawing.Color.Transparent;
            this.batchStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batchStop.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchStop.Location = new System.Drawing.Point(1130, 0);
            this.batchStop.Margin = new System.Windows.Forms.Padding(0);
            this.batchStop.MaximumSize = new System.Drawing.Size(500, 54);
            this.batchStop.MinimumSize = new System.Drawing.Size(100, 54);
            this.batchStop.Name = "batchStop";
            this.batchStop.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.batchStop.Size = new System.Drawing.Size(150, 54);
            this.batchStop.TabIndex = 6;
            // 
            // clampClosedPosition
            // 
            this.clampClosedPosition.BackColor = System.Drawing.Color.Transparent;
            this.clampClosedPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampClosedPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clampClosedPosition.Location = new System.Drawing.Point(930, 0);
            this.clampClosedPosition.Margin = new System.Windows.Forms.Padding(0);
            this.clampClosedPosition.MaximumSize = new System.Drawing.Size(500, 54);
            this.clampClosedPosition.MinimumSize = new System.Drawing.Size(100, 54);
            this.clampClosedPosition.Name = "clampClosedPosition";
            this.clampClosedPosition.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.clampClosedPosition.Size = new System.Drawing.Size(200, 54);
            this.clampClosedPosition.TabIndex = 5;
            // 
            // overbendAngle
            // 
            this.overbendAngle.BackColor = System.Drawing.Color.Transparent;
            this.overbendAngle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overbendAngle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overbendAngle.Location = new System.Drawing.Point(740, 0);
            this.overbendAngle.Margin = new System.Windows.Forms.Padding(0);
            this.overbendAngle.MaximumSize = new System.Drawing.Size(500, 54);
            this.overbendAngle.MinimumSize = new System.Drawing.Size(100, 54);
            this.overbendAngle.Name = "overbendAngle";
            this.overbendAngle.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.overbendAngle.Size = new System.Drawing.Size(190, 54);
            this.overbendAngle.TabIndex = 4;
            // 
            // clampOpenPosition
            // 
            this.clampOpenPosition.BackColor = System.Drawing.Color.Transparent;
            this.clampOpenPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clampOpenPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clampOpenPosition.Location = new System.Drawing.Point(550, 0);
            this.clampOpenPosition.Margin = new System.Windows.Forms.Padding(0);
            this.clampOpenPosition.MaximumSize = new System.Drawing.Size(500, 54);
            this.clampOpenPosition.MinimumSize = new System.Drawing.Size(100, 54);
            this.clampOpenPosition.Name = "clampOpenPosition";
            this.clampOpenPosition.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.clampOpenPosition.Size = new System.Drawing.Size(190, 54);
            this.clampOpenPosition.TabIndex = 3;
            // 
            // pressure
            // 
            this.pressure.BackColor = System.Drawing.Color.Transparent;
            this.pressure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pressure.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pressure.Location = new System.Drawing.Point(390, 0);
            this.pressure.Margin = new System.Windows.Forms.Padding(0);
            this.pressure.MaximumSize = new System.Drawing.Size(500, 54);
            this.pressure.MinimumSize = new System.Drawing.Size(100, 54);
            this.pressure.Name = "pressure";
            this.pressure.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pressure.Size = new System.Drawing.Size(160, 54);
            this.pressure.TabIndex = 2;
            // 
            // bendingAngle
            // 
            this.bendingAngle.BackColor = System.Drawing.Color.Transparent;
            this.bendingAngle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bendingAngle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bendingAngle.Location = new System.Drawing.Point(200, 0);
            this.bendingAngle.Margin = new System.Windows.Forms.Padding(0);
            this.bendingAngle.MaximumSize = new System.Drawing.Size(500, 54);
            this.bendingAngle.MinimumSize = new System.Drawing.Size(100, 54);
            this.bendingAngle.Name = "bendingAngle";
            this.bendingAngle.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.bendingAngle.Size = new System.Drawing.Size(190, 54);
            this.bendingAngle.TabIndex = 1;
            // 
            // backgaugePosition
            // 
            this.backgaugePosition.BackColor = System.Drawing.Color.Transparent;
            this.backgaugePosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgaugePosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backgaugePosition.Location = new System.Drawing.Point(0, 0);
            this.backgaugePosition.Margin = new System.Windows.Forms.Padding(0);
            this.backgaugePosition.MaximumSize = new System.Drawing.Size(500, 54);
            this.backgaugePosition.MinimumSize = new System.Drawing.Size(100, 54);
            this.backgaugePosition.Name = "backgaugePosition";
            this.backgaugePosition.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.backgaugePosition.Size = new System.Drawing.Size(200, 54);
            this.backgaugePosition.TabIndex = 0;
            // 
            // NonGraphicalNormalBendOperation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 5);
            this.Name = "UCNonGraphicalNormalBendOperation";
            this.Size = new System.Drawing.Size(1280, 54);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private NonGraphicalOperationParameter backgaugePosition;
        private NonGraphicalOperationParameter overbendAngle;
        private NonGraphicalOperationParameter clampOpenPosition;
        private NonGraphicalOperationParameter pressure;
        private NonGraphicalOperationParameter bendingAngle;
        private NonGraphicalOperationParameter batchStop;
        private NonGraphicalOperationParameter clampClosedPosition;
    }
}
