using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
	internal class SequenceStepList : DRADEREXUserControlBase
	{
		/// <summary>
		/// The value of the current column.
		/// </summary>
		int currentColumn;
		/// <summary>
		/// The value of the current row.
		/// </summary>
		int currentRow;
		/// <summary>
		/// Determines if the the control has been disposed.
		/// </summary>
		bool isDisposed;

		IContainer components;
		TableLayoutPanel stepListTableLayoutPanel;
		TableLayoutPanel mainTableLayoutPanel;
		Label selectionLabel;

		/// <summary>
		/// Delegate for step has been clicked
		/// </summary>
		public delegate void StepClickedEventHandler(object sender);
		/// <summary>
		/// Occurs when a step has been clicked
		/// </summary>
		public event StepClickedEventHandler StepClick;

		/// <summary>
		/// Constructor for the sequence step list control.
		/// </summary>
		public SequenceStepList()
		{
			InitializeComponent();
			InitializeInstanceVariables();
			InitializeUI();

			Load += new EventHandler(UCSequenceStepList_Load);
		}

		/// <summary>
		/// Method to initialize UserControl instance variables.
		/// </summary>
		void InitializeInstanceVariables()
		{
			currentColumn = 0;
			currentRow = 1;
		}

		/// <summary>
		/// Method to initialize UserControl specific UI code.
		/// </summary>
		void InitializeUI()
		{
			mainTableLayoutPanel.BackgroundImage = EvraTra.Common.ImageFactory.GetImage(
				EvraTra.Common.ImageFactory.ImageLibrary.ViewPresenter,
				EvraTra.Common.ImageFactory.ImageCategory.Backgrounds,
				"ToolBarBackground3");
		}

		/// <summary>
		/// Method to resgister the user interface events.
		/// </summary>
		protected override void RegisterUIEvents()
		{
			base.RegisterUIEvents();
		}

		/// <summary>
		/// Method to unpack UI elements from resource objects.
		/// </summary>
		void TranslateUIText()
		{
			selectionLabel.Text = FormResource.AvailableSelections;
		}

		/// <summary>
		/// Destructor for the sequence step list.
		/// </summary>
		~SequenceStepList()
		{
			Dispose(false);
		}

		/// <summary>
		/// Allows the UI components to unregister the UI events.
		/// </summary>
		protected override void CleanupControls()
		{
			base.CleanupControls();

			Visible = false;

			UnregisterUIEvents();
		}

		/// <summary>
		/// Method to unregister the UI events.
		/// </summary>
		protected override void UnregisterUIEvents()
		{
		}

		/// <summary>
		/// Adds a selectable step to the step list.
		/// </summary>
		/// <param name="internalStep">The ISequenceStep step to add.</param>
		/// <param name="segmentLabel">The label to use for selecting the step as a descendent of a SequenceSegment labels</param>
		/// <returns>The step appearance button object created using the step and segmentLabel parameters.</returns>
		public SequenceStepButton AddStep(ISequenceStep internalStep, string segmentLabel)
		{
			SequenceStepButton sequenceStepButton = new SequenceStepButton(internalStep, segmentLabel);

			sequenceStepButton.Dock = DockStyle.Fill;
			sequenceStepButton.StepButtonClick += new SequenceStepButton.StepButtonClickedEventHandler(sequenceStepButton_Click);

			stepListTableLayoutPanel.Controls.Add(sequenceStepButton, currentColumn, currentRow);

			if (currentRow == 5)
			{
				currentRow = 1;
				currentColumn++;
			}
			else
			{
				currentRow += 2;
			}

			return sequenceStepButton;
		}

		/// <summary>
		/// Clears all of the steps in the step list control.
		/// </summary>
		public void ClearAllSteps()
		{
			Control[] stepControls = new Control[stepListTableLayoutPanel.Controls.Count];
			stepListTableLayoutPanel.Controls.CopyTo(stepControls, 0);

			foreach (Control ctrl in stepControls)
			{
				if (ctrl is SequenceStepButton)
				{
					SequenceStepButton sequenceStepButton = ctrl as SequenceStepButton;

					sequenceStepButton.StepButtonClick -= new SequenceStepButton.StepButtonClickedEventHandler(sequenceStepButton_Click);

					sequenceStepButton.Dispose();
				}
			}

			stepListTableLayoutPanel.Controls.Clear();

			currentColumn = 0;
			currentRow = 1;
		}

		/// <summary>
		/// The load event for the user control.
		/// </summary>
		void UCSequenceStepList_Load(object sender, EventArgs e)
		{
			RegisterUIEvents();
			TranslateUIText();
		}

		/// <summary>
		/// Meant to be called when the step has been clicked.
		/// </summary>
		internal void sequenceStepButton_Click(object sender)
		{
			if (StepClick != null)
			{
				StepClick(sender);
			}
		}

		/// <summary>
		/// Method to clean up resources used by Designer.
		/// </summary>
		/// <param name="disposing">
		/// Value which indicates true if finalizer is running;
		/// otherwise false if Dispose called from explicit call
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (InvokeRequired)
			{
				Utilities.Delegates.DisposeDelegate method = new Utilities.Delegates.DisposeDelegate(Dispose);

				object[] args = { disposing };

				BeginInvoke(method, args);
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

		/// <summary>
		/// Builds the layout of the step list.
		/// </summary>
		void InitializeComponent()
		{
			selectionLabel = new Label();
			mainTableLayoutPanel = new TableLayoutPanel();
			stepListTableLayoutPanel = new TableLayoutPanel();
			mainTableLayoutPanel.SuspendLayout();
			SuspendLayout();

			selectionLabel.AutoSize = true;
			selectionLabel.BackColor = Color.Transparent;
			selectionLabel.Dock = DockStyle.Fill;
			selectionLabel.ForeColor = Color.Black;
			selectionLabel.Location = new Point(0, 0);
			selectionLabel.Margin = new Padding(0);
			selectionLabel.Name = "selectionLabel";
			selectionLabel.Size = new Size(200, 30);
			selectionLabel.TabIndex = 1;
			selectionLabel.Text = "Available Selections";
			selectionLabel.TextAlign = ContentAlignment.MiddleCenter;

			mainTableLayoutPanel.BackgroundImageLayout = ImageLayout.Stretch;
			mainTableLayoutPanel.ColumnCount = 1;
			mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			mainTableLayoutPanel.Controls.Add(stepListTableLayoutPanel, 0, 1);
			mainTableLayoutPanel.Controls.Add(selectionLabel, 0, 0);
			mainTableLayoutPanel.Dock = DockStyle.Fill;
			mainTableLayoutPanel.Location = new Point(0, 0);
			mainTableLayoutPanel.Margin = new Padding(0);
			mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			mainTableLayoutPanel.RowCount = 2;
			mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			mainTableLayoutPanel.Size = new Size(200, 200);
			mainTableLayoutPanel.TabIndex = 1;

			stepListTableLayoutPanel.AutoScroll = true;
			stepListTableLayoutPanel.BackColor = Color.Black;
			stepListTableLayoutPanel.ColumnCount = 10;
			stepListTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			stepListTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			stepListTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			stepListTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			stepListTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			stepListTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			stepListTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			stepListTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			stepListTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			stepListTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			stepListTableLayoutPanel.Dock = DockStyle.Fill;
			stepListTableLayoutPanel.Location = new Point(0, 30);
			stepListTableLayoutPanel.Margin = new Padding(0);
			stepListTableLayoutPanel.Name = "stepListTableLayoutPanel";
			stepListTableLayoutPanel.RowCount = 7;
			stepListTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			stepListTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
			stepListTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			stepListTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
			stepListTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			stepListTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
			stepListTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
			stepListTableLayoutPanel.Size = new Size(200, 170);
			stepListTableLayoutPanel.TabIndex = 0;

			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.Transparent;
			Controls.Add(mainTableLayoutPanel);
			Margin = new Padding(0);
			Name = "UCSequenceStepList";
			Size = new Size(200, 200);
			mainTableLayoutPanel.ResumeLayout(false);
			mainTableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
