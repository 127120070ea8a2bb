using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using NumericTextDisplayFormats = DRADEREX.Pathfinder.Utilities.Formatting.NumericTextDisplayFormats;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
	internal class JobProfileConfirmationMessageDialog : MessageDialogBase
	{
		private bool isDisposed;
		private bool isForceConfirm;
		private string identifier;
		private int calculatedCount;
		private int actualCount;

		#region Control Declarations

		private TableLayoutPanel mainTableLayoutPanel;
		private TableLayoutPanel buttonTableLayoutPanel;
		private Button closeButton;
		private Button confirmButton;
		private Label messageLabel;
		private TableLayoutPanel middleTableLayoutPanel;
		private Label pathfinderCountTextLabel;
		private Label pathfinderCountLabel;
		private DRADEREXNumberPad numberPad;
		private Label jobIdentifierLabel;
		private Label jobIdentiferTextLabel;
		private Label actualCountTextLabel;
		private TableLayoutPanel outerCounterTableLayoutPanel;
		private TableLayoutPanel counterTableLayoutPanel;
		private DRADEREXIntegerEditControl actualCountIntEdit;
		private TableLayoutPanel counterButtonTableLayoutPanel;
		private DRADEREXGenericButton decrementButton;
		private DRADEREXGenericButton incrementButton;
		#endregion

		#region Constructors

		public JobProfileConfirmationMessageDialog()
		{
			InitializeComponent();
			InitializeInstanceVariables();
			InitializeUI();
			Load += new EventHandler(JobProfileConfirmationMessageDialog_Load);
		}

		private void InitializeInstanceVariables()
		{
			isForceConfirm = false;
			actualCount = 0;
			calculatedCount = 0;
			identifier = string.Empty;
		}
		#endregion

		#region Initialization

		private void InitializeUI()
		{
			messageLabel.Text = string.Empty;
			jobIdentifierLabel.Text = string.Empty;
			pathfinderCountLabel.Text = string.Empty;
			numberPad.UseSendKeys = true;
		}

		protected override void RegisterUIEvents()
		{
			actualCountIntEdit.ValueUpdated += new Int32Delegate(OnActualCountUpdated);
			actualCountIntEdit.KeyDown += new KeyEventHandler(actualCountIntEdit_KeyDown);
			incrementButton.Click += new EventHandler(OnIncrement);
			decrementButton.Click += new EventHandler(OnDecrement);
			confirmButton.Click += new EventHandler(confirmButton_Click);
			closeButton.Click += new EventHandler(closeButton_Click);
			confirmButton.KeyDown += new KeyEventHandler(confirmButton_KeyDown);
		}

		private void InitializeOnLoad()
		{
			messageLabel.Text = Message;
			jobIdentifierLabel.Text = identifier;
			pathfinderCountLabel.Text = calculatedCount.ToString();

			// set up the integer edit control
			actualCountIntEdit.InitData(actualCount, NumericTextDisplayFormats.SimpleProfileCount, false);
			actualCountIntEdit.Focus();
			actualCountIntEdit.Select();
			
			// disable close if force confirm bool is enabled
			if (isForceConfirm)
			{
				closeButton.Enabled = false;
			}
		}

		private void TranslateUIText()
		{
			Text = Resources.FormResource.ConfirmCompletedProfiles;
			jobIdentiferTextLabel.Text = string.Format(Resources.FormResource.GenericOneValuePrompt, Resources.FormResource.JobIdentifier);
			pathfinderCountTextLabel.Text = string.Format(Resources.FormResource.GenericOneValuePrompt, Resources.FormResource.CalculatedByPathfinder);
			actualCountTextLabel.Text = string.Format(Resources.FormResource.GenericOneValuePrompt, Resources.FormResource.ActualCount);
			confirmButton.Text = Resources.FormResource.Confirm;
			closeButton.Text = Resources.FormResource.Close;
		}

		~JobProfileConfirmationMessageDialog()
		{
			Dispose(false);
		}
		#endregion

		#region Cleanup

		/// <summary>
		/// Cleans up the base and local controls.
		/// </summary>
		protected override void CleanupControls()
		{
			base.CleanupControls();
			Visible = false;
			UnregisterUIEvents();
		}

		protected override void UnregisterUIEvents()
		{
			actualCountIntEdit.ValueUpdated -= new Int32Delegate(OnActualCountUpdated);
			actualCountIntEdit.KeyDown -= new KeyEventHandler(actualCountIntEdit_KeyDown);
			incrementButton.Click -= new EventHandler(OnIncrement);
			decrementButton.Click -= new EventHandler(OnDecrement);
			confirmButton.Click -= new EventHandler(confirmButton_Click);
			closeButton.Click -= new EventHandler(closeButton_Click);
			confirmButton.KeyDown -= new KeyEventHandler(confirmButton_KeyDown);
		}

		#endregion

		#region Properties

		public bool IsForceConfirm
		{
			get { return isForceConfirm; }
			set { isForceConfirm = value; }
		}

		public string Identifier
		{
			get { return identifier; }
			set { identifier = value; }
		}

		public int CalculatedCount
		{
			get { return calculatedCount; }
			set { calculatedCount = value; }
		}

		public int ActualCount
		{
			get { return actualCount; }
			set { actualCount = value; }
		}


		#endregion

		#region Event Handlers

		private void JobProfileConfirmationMessageDialog_Load(object sender, EventArgs e)
		{
			RegisterUIEvents();
			InitializeOnLoad();
			TranslateUIText();
		}

		private void OnActualCountUpdated(int newActualCount)
		{
			actualCount = newActualCount;
		}

		private void actualCountIntEdit_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				actualCountIntEdit.ForceVerify();
				confirmButton.Focus();
				confirmButton.Select();
			}
		}

		private void OnIncrement(object sender, EventArgs e)
		{
			actualCount++;
			actualCountIntEdit.InitData(actualCount, NumericTextDisplayFormats.SimpleProfileCount, false);
		}

		private void OnDecrement(object sender, EventArgs e)
		{
			if (actualCount > 0)
			{
				actualCount--;
			}
			actualCountIntEdit.InitData(actualCount, NumericTextDisplayFormats.SimpleProfileCount, false);
		}

		private void confirmButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void confirmButton_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				confirmButton_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
		protected override void Dispose(bool disposing)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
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
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.confirmButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.messageLabel = new System.Windows.Forms.Label();
			this.middleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.numberPad = new DRADEREX.Pathfinder.CoreUserControls.UserInput.DRADEREXNumberPad();
			this.jobIdentifierLabel = new System.Windows.Forms.Label();
			this.jobIdentiferTextLabel = new System.Windows.Forms.Label();
			this.actualCountTextLabel = new System.Windows.Forms.Label();
			this.pathfinderCountTextLabel = new System.Windows.Forms.Label();
			this.pathfinderCountLabel = new System.Windows.Forms.Label();
			this.outerCounterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.counterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.actualCountIntEdit = new DRADEREX.Pathfinder.CoreUserControls.EditControls.DRADEREXIntegerEditControl();
			this.counterButtonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.decrementButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
			this.incrementButton = new DRADEREX.Pathfinder.CoreUserControls.DRADEREXGenericButton();
			this.buttonTableLayoutPanel.SuspendLayout();
			this.mainTableLayoutPanel.SuspendLayout();
			this.middleTableLayoutPanel.SuspendLayout();
			this.outerCounterTableLayoutPanel.SuspendLayout();
			this.counterTableLayoutPanel.SuspendLayout();
			this.counterButtonTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonTableLayoutPanel
			// 
			this.buttonTableLayoutPanel.ColumnCount = 4;
			this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
			this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
			this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.buttonTableLayoutPanel.Controls.Add(this.confirmButton, 1, 0);
			this.buttonTableLayoutPanel.Controls.Add(this.closeButton, 3, 0);
			this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonTableLayoutPanel.Location = new System.Drawing.Point(0, 420);
			this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
			this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
			this.buttonTableLayoutPanel.RowCount = 1;
			this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.buttonTableLayoutPanel.Size = new System.Drawing.Size(524, 48);
			this.buttonTableLayoutPanel.TabIndex = 0;
			// 
			// confirmButton
			// 
			this.confirmButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.confirmButton.Location = new System.Drawing.Point(288, 0);
			this.confirmButton.Margin = new System.Windows.Forms.Padding(0);
			this.confirmButton.Name = "confirmButton";
			this.confirmButton.Size = new System.Drawing.Size(104, 48);
			this.confirmButton.TabIndex = 1;
			this.confirmButton.Text = "Confirm";
			this.confirmButton.UseVisualStyleBackColor = true;
			// 
			// closeButton
			// 
			this.closeButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.closeButton.Location = new System.Drawing.Point(418, 0);
			this.closeButton.Margin = new System.Windows.Forms.Padding(0);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(106, 48);
			this.closeButton.TabIndex = 0;
			this.closeButton.Text = "Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// mainTableLayoutPanel
			// 
			this.mainTableLayoutPanel.ColumnCount = 1;
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 2);
			this.mainTableLayoutPanel.Controls.Add(this.messageLabel, 0, 0);
			this.mainTableLayoutPanel.Controls.Add(this.middleTableLayoutPanel, 0, 1);
			this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
			this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 3;
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 285F));
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.mainTableLayoutPanel.Size = new System.Drawing.Size(524, 472);
			this.mainTableLayoutPanel.TabIndex = 0;
			// 
			// messageLabel
			// 
			this.messageLabel.AutoSize = true;
			this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messageLabel.Location = new System.Drawing.Point(5, 5);
			this.messageLabel.Margin = new System.Windows.Forms.Padding(5);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(514, 115);
			this.messageLabel.TabIndex = 1;
			this.messageLabel.Text = "Please confirm the number of Profiles that were produced during this run of the j" +
				"ob.";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// middleTableLayoutPanel
			// 
			this.middleTableLayoutPanel.ColumnCount = 3;
			this.middleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.middleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.middleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
			this.middleTableLayoutPanel.Controls.Add(this.numberPad, 2, 0);
			this.middleTableLayoutPanel.Controls.Add(this.jobIdentifierLabel, 1, 1);
			this.middleTableLayoutPanel.Controls.Add(this.jobIdentiferTextLabel, 0, 1);
			this.middleTableLayoutPanel.Controls.Add(this.actualCountTextLabel, 0, 4);
			this.middleTableLayoutPanel.Controls.Add(this.pathfinderCountTextLabel, 0, 3);
			this.middleTableLayoutPanel.Controls.Add(this.pathfinderCountLabel, 1, 3);
			this.middleTableLayoutPanel.Controls.Add(this.outerCounterTableLayoutPanel, 1, 4);
			this.middleTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.middleTableLayoutPanel.Location = new System.Drawing.Point(0, 125);
			this.middleTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.middleTableLayoutPanel.Name = "middleTableLayoutPanel";
			this.middleTableLayoutPanel.RowCount = 5;
			this.middleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.middleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.middleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.middleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.middleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.middleTableLayoutPanel.Size = new System.Drawing.Size(524, 285);
			this.middleTableLayoutPanel.TabIndex = 2;
			// 
			// numberPad
			// 
			this.numberPad.AllowDashEntry = true;
			this.numberPad.AllowFractionEntry = true;
			this.numberPad.CausesValidation = false;
			this.numberPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.numberPad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.numberPad.Location = new System.Drawing.Point(339, 0);
			this.numberPad.Margin = new System.Windows.Forms.Padding(0);
			this.numberPad.MinimumSize = new System.Drawing.Size(180, 265);
			this.numberPad.Name = "numberPad";
			this.numberPad.Padding = new System.Windows.Forms.Padding(2);
			this.middleTableLayoutPanel.SetRowSpan(this.numberPad, 5);
			this.numberPad.Size = new System.Drawing.Size(185, 285);
			this.numberPad.TabIndex = 4;
			this.numberPad.UseSendKeys = true;
			// 
			// jobIdentifierLabel
			// 
			this.jobIdentifierLabel.AutoSize = true;
			this.jobIdentifierLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jobIdentifierLabel.Location = new System.Drawing.Point(215, 61);
			this.jobIdentifierLabel.Name = "jobIdentifierLabel";
			this.jobIdentifierLabel.Size = new System.Drawing.Size(121, 19);
			this.jobIdentifierLabel.TabIndex = 6;
			this.jobIdentifierLabel.Text = "???";
			this.jobIdentifierLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// jobIdentiferTextLabel
			// 
			this.jobIdentiferTextLabel.AutoSize = true;
			this.jobIdentiferTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.jobIdentiferTextLabel.Location = new System.Drawing.Point(3, 61);
			this.jobIdentiferTextLabel.Name = "jobIdentiferTextLabel";
			this.jobIdentiferTextLabel.Size = new System.Drawing.Size(206, 19);
			this.jobIdentiferTextLabel.TabIndex = 5;
			this.jobIdentiferTextLabel.Text = "Job Identifier :";
			this.jobIdentiferTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// actualCountTextLabel
			// 
			this.actualCountTextLabel.AutoSize = true;
			this.actualCountTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.actualCountTextLabel.Location = new System.Drawing.Point(3, 160);
			this.actualCountTextLabel.Name = "actualCountTextLabel";
			this.actualCountTextLabel.Size = new System.Drawing.Size(206, 125);
			this.actualCountTextLabel.TabIndex = 1;
			this.actualCountTextLabel.Text = "Actual Count :";
			this.actualCountTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pathfinderCountTextLabel
			// 
			this.pathfinderCountTextLabel.AutoSize = true;
			this.pathfinderCountTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pathfinderCountTextLabel.Location = new System.Drawing.Point(3, 141);
			this.pathfinderCountTextLabel.Name = "pathfinderCountTextLabel";
			this.pathfinderCountTextLabel.Size = new System.Drawing.Size(206, 19);
			this.pathfinderCountTextLabel.TabIndex = 0;
			this.pathfinderCountTextLabel.Text = "Calculated by Pathfinder :";
			this.pathfinderCountTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pathfinderCountLabel
			// 
			this.pathfinderCountLabel.AutoSize = true;
			this.pathfinderCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pathfinderCountLabel.Location = new System.Drawing.Point(215, 141);
			this.pathfinderCountLabel.Name = "pathfinderCountLabel";
			this.pathfinderCountLabel.Size = new System.Drawing.Size(121, 19);
			this.pathfinderCountLabel.TabIndex = 2;
			this.pathfinderCountLabel.Text = "???";
			this.pathfinderCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// outerCounterTableLayoutPanel
			// 
			this.outerCounterTableLayoutPanel.ColumnCount = 2;
			this.outerCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.outerCounterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.outerCounterTableLayoutPanel.Controls.Add(this.counterTableLayoutPanel, 0, 0);
			this.outerCounterTableLayoutPanel.Controls.Add(this.counterButtonTableLayoutPanel, 1, 0);
			this.outerCounterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.outerCounterTableLayoutPanel.Location = new System.Drawing.Point(212, 160);
			this.outerCounterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.outerCounterTableLayoutPanel.Name = "outerCounterTableLayoutPanel";
			this.outerCounterTableLayoutPanel.RowCount = 1;
			this.outerCounterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.outerCounterTableLayoutPanel.Size = new System.Drawing.Size(127, 125);
			this.outerCounterTableLayoutPanel.TabIndex = 3;
			// 
			// counterTableLayoutPanel
			// 
			this.counterTableLayoutPanel.ColumnCount = 1;
			this.counterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.counterTableLayoutPanel.Controls.Add(this.actualCountIntEdit, 0, 1);
			this.counterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.counterTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.counterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.counterTableLayoutPanel.Name = "counterTableLayoutPanel";
			this.counterTableLayoutPanel.RowCount = 3;
			this.counterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.counterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.counterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.counterTableLayoutPanel.Size = new System.Drawing.Size(76, 125);
			this.counterTableLayoutPanel.TabIndex = 0;
			// 
			// actualCountIntEdit
			// 
			this.actualCountIntEdit.AllowNegative = false;
			this.actualCountIntEdit.AllowZeroPassThrough = false;
			this.actualCountIntEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.actualCountIntEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.actualCountIntEdit.InitialValue = 0;
			this.actualCountIntEdit.Location = new System.Drawing.Point(0, 45);
			this.actualCountIntEdit.LowerLimit = -2147483648;
			this.actualCountIntEdit.Margin = new System.Windows.Forms.Padding(0);
			this.actualCountIntEdit.Name = "actualCountIntEdit";
			this.actualCountIntEdit.Size = new System.Drawing.Size(76, 35);
			this.actualCountIntEdit.TabIndex = 0;
			this.actualCountIntEdit.UpperLimit = 2147483647;
			this.actualCountIntEdit.ValueChanged = false;
			// 
			// counterButtonTableLayoutPanel
			// 
			this.counterButtonTableLayoutPanel.ColumnCount = 3;
			this.counterButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.counterButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.counterButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.counterButtonTableLayoutPanel.Controls.Add(this.decrementButton, 1, 3);
			this.counterButtonTableLayoutPanel.Controls.Add(this.incrementButton, 1, 1);
			this.counterButtonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.counterButtonTableLayoutPanel.Location = new System.Drawing.Point(76, 0);
			this.counterButtonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.counterButtonTableLayoutPanel.Name = "counterButtonTableLayoutPanel";
			this.counterButtonTableLayoutPanel.RowCount = 5;
			this.counterButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.counterButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.counterButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.counterButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.counterButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.counterButtonTableLayoutPanel.Size = new System.Drawing.Size(51, 125);
			this.counterButtonTableLayoutPanel.TabIndex = 1;
			// 
			// decrementButton
			// 
			this.decrementButton.BackColor = System.Drawing.SystemColors.Control;
			this.decrementButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.decrementButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.decrementButton.Location = new System.Drawing.Point(9, 72);
			this.decrementButton.Margin = new System.Windows.Forms.Padding(0);
			this.decrementButton.Name = "decrementButton";
			this.decrementButton.Size = new System.Drawing.Size(32, 32);
			this.decrementButton.TabIndex = 1;
			this.decrementButton.Text = "-";
			this.decrementButton.UseVisualStyleBackColor = false;
			// 
			// incrementButton
			// 
			this.incrementButton.BackColor = System.Drawing.SystemColors.Control;
			this.incrementButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.incrementButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.incrementButton.Location = new System.Drawing.Point(9, 20);
			this.incrementButton.Margin = new System.Windows.Forms.Padding(0);
			this.incrementButton.Name = "incrementButton";
			this.incrementButton.Size = new System.Drawing.Size(32, 32);
			this.incrementButton.TabIndex = 0;
			this.incrementButton.Text = "+";
			this.incrementButton.UseVisualStyleBackColor = false;
			// 
			// JobProfileConfirmationMessageDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(544, 492);
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "JobProfileConfirmationMessageDialog";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Text = "Confirm Completed Profiles";
			this.buttonTableLayoutPanel.ResumeLayout(false);
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.mainTableLayoutPanel.PerformLayout();
			this.middleTableLayoutPanel.ResumeLayout(false);
			this.middleTableLayoutPanel.PerformLayout();
			this.outerCounterTableLayoutPanel.ResumeLayout(false);
			this.counterTableLayoutPanel.ResumeLayout(false);
			this.counterButtonTableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
