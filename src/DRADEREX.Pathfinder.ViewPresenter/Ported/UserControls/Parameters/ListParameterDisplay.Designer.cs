namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Parameters
{
	internal partial class ListParameterDisplay
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.textLabel = new System.Windows.Forms.Label();
			this.valueComboBox = new System.Windows.Forms.ComboBox();
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.mainTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// textLabel
			// 
			this.textLabel.AutoSize = true;
			this.textLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textLabel.Location = new System.Drawing.Point(0, 0);
			this.textLabel.Margin = new System.Windows.Forms.Padding(0);
			this.textLabel.Name = "textLabel";
			this.textLabel.Size = new System.Drawing.Size(260, 40);
			this.textLabel.TabIndex = 4;
			this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.textLabel.Click += new System.EventHandler(this.DescriptionLabel_Click);
			// 
			// valueComboBox
			// 
			this.valueComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.valueComboBox.DropDownHeight = 180;
			this.valueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.valueComboBox.DropDownWidth = 140;
			this.valueComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.valueComboBox.FormattingEnabled = true;
			this.valueComboBox.IntegralHeight = false;
			this.valueComboBox.Location = new System.Drawing.Point(265, 7);
			this.valueComboBox.Margin = new System.Windows.Forms.Padding(5, 7, 5, 5);
			this.valueComboBox.Name = "valueComboBox";
			this.valueComboBox.Size = new System.Drawing.Size(130, 27);
			this.valueComboBox.TabIndex = 5;
			// 
			// mainTableLayoutPanel
			// 
			this.mainTableLayoutPanel.ColumnCount = 2;
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
			this.mainTableLayoutPanel.Controls.Add(this.valueComboBox, 1, 0);
			this.mainTableLayoutPanel.Controls.Add(this.textLabel, 0, 0);
			this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 1;
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.Size = new System.Drawing.Size(400, 40);
			this.mainTableLayoutPanel.TabIndex = 6;
			// 
			// ListParameterDisplay
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Name = "UCListEdit";
			this.Size = new System.Drawing.Size(400, 40);
			this.Enter += new System.EventHandler(this.UCMultiValueEdit_Enter);
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.mainTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label textLabel;
		private System.Windows.Forms.ComboBox valueComboBox;
		private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
	}
}
