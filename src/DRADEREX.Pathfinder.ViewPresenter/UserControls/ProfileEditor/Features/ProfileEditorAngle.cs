/*
 * Shows one bend angle of a profile as a Windows Forms control with two looks: an unselected view
 * with an icon beside a read-only label, and a selected view with the same icon beside a
 * floating-point edit box. The stored Angle is converted for display by TranslateAngle, which
 * depends on the global profile angle mode, and the same conversion maps typed values back. Edits
 * travel from the edit box through DisplayAngle into Angle and on to the base class via
 * Fire_ValueChanged. Child controls are built in the constructor, but event handlers are attached
 * only when Load fires and are removed again in CleanupControls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;


namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features
{
	internal class ProfileEditorAngle : ProfileEditorFeatureBase
	{
		public ProfileEditorAngle()
			: base()
		{
			// InitializeComponent runs first because it creates mainTableLayoutPanel, which the
			// click wiring and UpdateSelection use later.
			InitializeComponent();
			InitializeInstanceVariables();
			InitializeUI();

			// Handlers are attached in OnLoad rather than here, so clicks and edit events are
			// handled only once the control has loaded.
			this.Load += new EventHandler(OnLoad_ProfileEditorAngle);
		}

		// Initialization
		private void InitializeInstanceVariables() 
		{
			IsSelected = false;
			
			// Starting at -999 means the first assignment of any other value differs from the
			// stored one, so the Angle setter fills in the label and edit box.
			angle = -999f;
		}

		private void InitializeUI()
		{
			SetupComponents();

			this.TabStop = true;
		}

		/// <summary>
		/// Clicks on the control, its main panel, the icon and the label all raise
		/// Fire_FeatureClick; the edit box reports value changes and out-of-range input instead.
		/// </summary>
		protected override void RegisterUIEvents()
		{
			this.Click += new EventHandler(OnClick_Self);
			mainTableLayoutPanel.Click += new EventHandler(OnClick_Self);
			activityPictureBox.Click += new EventHandler(OnClick_Self);
			angleLabel.Click += new EventHandler(OnClick_Self);

			angleEdit.ValueUpdated += new FloatDelegate(angleEdit_ValueUpdated);
			angleEdit.LimitsExceeded += new DRADEREX.Pathfinder.Utilities.Delegates.StringStringStringDelegate(angleEdit_LimitsExceeded);
		}

		
		/// <summary>
		/// Builds the view that matches IsSelected as it stands when Load fires.
		/// </summary>
		private void InitializeOnLoad()
		{
			UpdateSelection(IsSelected);
		}

		private void TranslateUIText()
		{
			// apply localization changes where applicable
		}

		/// <summary>
		/// Passing false skips CleanupControls and the components container, so the finalizer
		/// touches no child controls.
		/// </summary>
		~ProfileEditorAngle()
		{
			Dispose(false);
		}

		protected override void CleanupControls()
		{
			base.CleanupControls();

			// Should not have to suspend here, but this seems to keep AV's from occurring in some circumstances while closing the application
			// Removes exceptions of type System.AccessViolationException occurring after the ProfileEditorAngle object was disposed
			Visible = false;
			SuspendLayout();

			// Handlers are detached while the child controls still exist, before they are disposed
			// below.
			UnregisterUIEvents();

			// The icon image is disposed on its own, ahead of the picture box that shows it.
			if (activityPictureBox.Image != null)
			{
				activityPictureBox.Image.Dispose();
			}			
			if (activityPictureBox != null)
			{
				activityPictureBox.Dispose();
			}
			if (angleLabel != null)
			{
				angleLabel.Dispose();
			}
			if (angleEdit != null)
			{
				angleEdit.Dispose();
			}
		}

		protected override void UnregisterUIEvents()
		{
			this.Click -= new EventHandler(OnClick_Self);
			mainTableLayoutPanel.Click -= new EventHandler(OnClick_Self);
			activityPictureBox.Click -= new EventHandler(OnClick_Self);
			angleLabel.Click -= new EventHandler(OnClick_Self);

			angleEdit.ValueUpdated -= new FloatDelegate(angleEdit_ValueUpdated);
			angleEdit.LimitsExceeded -= new DRADEREX.Pathfinder.Utilities.Delegates.StringStringStringDelegate(angleEdit_LimitsExceeded);

			// The sub-panels are created lazily by SetupSelected and SetupUnselected, so either
			// may still be null if that view was never shown.
			if (unselectedTableLayoutPanel != null)
			{
				unselectedTableLayoutPanel.Click -= new EventHandler(OnClick_Self);
			}
			if (selectedTableLayoutPanel != null)
			{
				selectedTableLayoutPanel.Click -= new EventHandler(OnClick_Self);
			}
		}


		/// <summary>
		/// Get/set the angle
		/// </summary>
		public float Angle
		{
			get
			{
				return angle;
			}
			set
			{
				// Setting the value already held does nothing; only a change reformats the label
				// and edit box.
				if (value != angle)
				{
					angle = value;
					
					UpdateAngle(angle);
				}
			}
		}

		/// <summary>
		/// Gets/sets the Angle value as interpreted by the display.
		/// This allows the interal value to differ from the display value
		/// </summary>
		public float DisplayAngle
		{
			get
			{
				// TranslateAngle is its own inverse, so the getter and setter both use it: in
				// deviation mode a stored 150 reads as 30, and setting 30 stores 150 again.
				return TranslateAngle(angle);
			}
			set
			{
				float newAngle = TranslateAngle(value);

				if (newAngle != angle)
				{
					Angle = newAngle;
				}
			}
		}

        private Label angleLabel;
        private DRADEREXFloatingPointEditControl angleEdit;
        private bool isDisposed;
        private float angle;

        private void OnLoad_ProfileEditorAngle(object sender, EventArgs e)
		{
			RegisterUIEvents();

			InitializeOnLoad();

			TranslateUIText();
		}

		#region Edit Control Events
		private void OnClick_Self(object sender, EventArgs e)
		{
			Fire_FeatureClick();
		}

		/// <summary>
		/// Typed values are display values; DisplayAngle converts them back to the stored form and
		/// the event carries that stored Angle, so in deviation mode typing 30 stores and reports
		/// 150.
		/// </summary>
		private void angleEdit_ValueUpdated(float newValue)
		{
			DisplayAngle = newValue;
			Fire_ValueChanged(FeaturePropertyType.Angle, Angle);
		}

		/// <summary>
		/// Passes the rejected value and both bounds from the edit box straight through to the base
		/// class.
		/// </summary>
		private void angleEdit_LimitsExceeded(string value, string lowerLimit, string upperLimit)
		{
			Fire_LimitsExceeded(value, lowerLimit, upperLimit);
		}
		#endregion

		protected override bool ForceControlValidation()
		{
			// The result comes solely from the angle edit box's own verification.
			return angleEdit.ForceVerify();
		}

		protected override void AdvanceOrRetreat(bool isAdvance)
		{
			if (isAdvance)
			{
				// advance to next field
				Fire_Advance();
			}
			else
			{
				// retreat to previous field
				Fire_Retreat();
			}
		}

		protected override void ForceControlSelection()
		{
			angleEdit.Select();
			angleEdit.Focus();
		}

		protected override void UpdateSelection(bool isSelected)
		{
			// Called from another thread, the method re-runs itself on the control's UI thread
			// through Invoke and returns.
			if (InvokeRequired)
			{
				Invoke(new BoolDelegate(UpdateSelection), isSelected);
				return;
			}

			// Clear
			mainTableLayoutPanel.Controls.Clear();

			if (isSelected)
			{
				// Setup selected
				SetupSelected();

				// Add
				mainTableLayoutPanel.Controls.Add(selectedTableLayoutPanel, 0, 0);

				// The selected view puts keyboard focus in the edit box; the unselected view below
				// takes it back onto the control itself.
				angleEdit.Focus();
			}
			else
			{
				// Setup unselected
				SetupUnselected();

				// Add
				mainTableLayoutPanel.Controls.Add(unselectedTableLayoutPanel, 0, 0);

				this.Focus();
			}

			base.UpdateSelection(isSelected);
		}

		/// <summary>
		/// Creates the icon, label and edit box once and reuses them afterward. Both sub-panels are
		/// emptied on every call because the single icon instance goes into whichever view is being
		/// built, and a control can have only one parent at a time.
		/// </summary>
		protected override void SetupComponents()
		{
			if (activityPictureBox == null)
			{				
				activityPictureBox = new DRADEREXPictureBox32();
				activityPictureBox.BackColor = Color.Transparent;
				activityPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.ButtonImage, ImageFactory.PathfinderButtonImageType.BendAngle);
				activityPictureBox.Dock = DockStyle.Fill;
				activityPictureBox.Margin = new Padding(0);
			}

			if (angleLabel == null)
			{
				angleLabel = new Label();
				angleLabel.Dock = DockStyle.Fill;
				angleLabel.Margin = new Padding(5);
				angleLabel.TextAlign = ContentAlignment.MiddleLeft;
                angleLabel.TabIndex = 0;
			}

			if (angleEdit == null)
			{
				angleEdit = new DRADEREXFloatingPointEditControl();
				angleEdit.Dock = DockStyle.Fill;
				angleEdit.Margin = new Padding(5);
				angleEdit.TabStop = true;
                angleEdit.TabIndex = 1;
			}

			// Clear table layouts
			if (unselectedTableLayoutPanel != null)
			{
				unselectedTableLayoutPanel.Controls.Clear();
			}
			if (selectedTableLayoutPanel != null)
			{
				selectedTableLayoutPanel.Controls.Clear();
			}

		}

		protected override void SetupUnselected()
		{
			// Ensure tabel layout
			if (unselectedTableLayoutPanel == null)
			{
				unselectedTableLayoutPanel = new TableLayoutPanel();
				unselectedTableLayoutPanel.Margin = new Padding(0);
				unselectedTableLayoutPanel.Padding = new Padding(0);
				unselectedTableLayoutPanel.TabStop = false;
                unselectedTableLayoutPanel.TabIndex = 0;
				unselectedTableLayoutPanel.Dock = DockStyle.Fill;
				// The click handler is attached only when the panel is first created and is
				// removed in UnregisterUIEvents.
				unselectedTableLayoutPanel.Click += new EventHandler(OnClick_Self);

				// Ensure row/column styles
				unselectedTableLayoutPanel.RowStyles.Clear();
				// Rows of 50%, 32 px and 50% with columns of 32 px and the remainder centre the
				// 32-pixel icon in column 0, row 1, while the label fills column 1 across all
				// three rows.
				unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
				unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
				unselectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
				
				unselectedTableLayoutPanel.ColumnStyles.Clear();
				unselectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
				unselectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			}
			// Setup components
			SetupComponents();

			// Add
			unselectedTableLayoutPanel.Controls.Add(activityPictureBox, 0, 1);
			unselectedTableLayoutPanel.Controls.Add(angleLabel, 1, 0);
			unselectedTableLayoutPanel.SetRowSpan(angleLabel, 3);
		}

		/// <summary>
		/// Builds the same grid as SetupUnselected with the edit box in place of the label, so
		/// switching views changes only the right-hand control.
		/// </summary>
		protected override void SetupSelected()
		{
			// Ensure table layout
			if (selectedTableLayoutPanel == null)
			{
				selectedTableLayoutPanel = new TableLayoutPanel();
				selectedTableLayoutPanel.Margin = new Padding(0);
				selectedTableLayoutPanel.Padding = new Padding(0);
				selectedTableLayoutPanel.TabStop = false;
                selectedTableLayoutPanel.TabIndex = 0;
				selectedTableLayoutPanel.Dock = DockStyle.Fill;
				selectedTableLayoutPanel.Click += new EventHandler(OnClick_Self);

				// Ensure row/column styles
				selectedTableLayoutPanel.RowStyles.Clear();
				selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
				selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
				selectedTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
				
				selectedTableLayoutPanel.ColumnStyles.Clear();
				selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
				selectedTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			}
			// Setup components
			SetupComponents();

			// Add
			selectedTableLayoutPanel.Controls.Add(activityPictureBox, 0, 1);
			selectedTableLayoutPanel.Controls.Add(angleEdit, 1, 0);
			selectedTableLayoutPanel.SetRowSpan(angleEdit, 3);
		}
		#region Private Functions
		/// <summary>
		/// The label gets the translated display value as formatted text and the edit box gets it
		/// through InitData; calls from another thread are re-posted through Invoke.
		/// </summary>
		private void UpdateAngle(float angle)
		{
			if (angleLabel.InvokeRequired || angleEdit.InvokeRequired)
			{
				Invoke(new FloatDelegate(UpdateAngle), angle);
				return;
			}

			angleLabel.Text = FormatFunctions.ConvertToFormattedString(TranslateAngle(angle), AngleFormat, true);
			angleEdit.InitData(TranslateAngle(angle), AngleFormat, false);
		}

		/// <summary>
		/// Translates the angle between degrees and bend or deviation mode
		/// </summary>
		private float TranslateAngle(float initialAngle)
		{
			// Translate angle from deviation to bend
			float newAngle = 0;

			// The mode setting is read on every call, so changing it changes how the same stored
			// angle is shown; in bending mode the value passes through unchanged.
			if (CollectionManager.Instance.Parameters.ProfileBendingAngleMode.CurrentValue == ProfileAngleMode.Bending)
			{
				newAngle = initialAngle;
			}
			else
			{
				// Otherwise the angle is reflected about 180 degrees keeping its sign: 30 becomes
				// 150, -30 becomes -150 and 0 becomes 180.
				if (initialAngle < 0)
				{
					newAngle = -180 - initialAngle;
				}
				else
				{
					newAngle = 180 - initialAngle;
				}
			}

			return newAngle;
		}
		#endregion

		/// <summary>
		/// isDisposed keeps cleanup and GC.SuppressFinalize from running again when Dispose is
		/// called more than once.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				GC.SuppressFinalize(this);

				if (disposing)
				{
					CleanupControls();
				}

				if (disposing && (components != null))
				{
					components.Dispose();
				}
			}

			isDisposed = true;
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
			this.SuspendLayout();
			// 
			// mainTableLayoutPanel
			// 
			this.mainTableLayoutPanel.ColumnCount = 1;
			this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point(2, 2);
			this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 1;
			this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.mainTableLayoutPanel.Size = new System.Drawing.Size(144, 34);
			this.mainTableLayoutPanel.TabIndex = 0;
			// 
			// ProfileEditorAngle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Name = "ProfileEditorAngle";
			this.ResumeLayout(false);
		}

		#endregion

		
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
	}
}
