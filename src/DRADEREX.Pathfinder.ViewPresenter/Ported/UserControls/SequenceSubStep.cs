#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DRADEREX.Pathfinder.Utilities.Delegates;

using EvraTra.Common;

#endregion

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
	/// <summary>
	/// A user control that represents a sub-step in the half-hem sequence
	/// </summary>
	internal class SequenceSubStep : CoreUserControls.DRADEREXUserControlBase
	{

		#region Type Declarations

        public delegate void SubStepClickEventHandler(object sender);

		#endregion

		#region Fields

		private Color borderColor;
		private GraphicsPath roundedBoxPath;
		private Label activityLabel;

		/// <summary>
		/// Set if caller called Dispose
		/// </summary>
		private bool isDisposed;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox activityBox;

		#endregion

		#region Constructors

		/// <summary>
        /// Constructor of <see cref="SequenceSubStep"/>
		/// </summary>
		public SequenceSubStep(SequenceStepActivity activity, string text)
		{
			InitializeComponent();

			// Set the justification for the activity
			SetStepActivity(activity);

			// Set the text for the label
			if (text.CompareTo("") != 0)
			{
				activityLabel = new Label();
				activityLabel.AutoSize = false;
				activityLabel.TextAlign = ContentAlignment.MiddleCenter;
				activityLabel.Text = text;
				activityLabel.BackColor = Color.Transparent;
				activityLabel.Dock = DockStyle.Fill;
				activityLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.subStep_MouseClick);
				activityBox.Controls.Add(activityLabel);
			}

            // Initialize border color
			borderColor = Color.Black;

			this.Load += new EventHandler(this.UCSequenceSubStep_Load);
		}
		/// <summary>
        /// Constructor overload of <see cref="SequenceSubStep"/>
		/// </summary>
		public SequenceSubStep(SequenceStepActivity activity)
			: this(activity, "")
		{
		}

        /// <summary>
        /// Register UI events
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            activityBox.MouseClick += new MouseEventHandler(subStep_MouseClick);
            MouseClick += new MouseEventHandler(subStep_MouseClick);
        }

		#endregion

		#region Destructor

		/// <summary>
		/// Class destructor
		/// </summary>
		~SequenceSubStep()
		{
			Dispose(false);
		}

		#endregion

        #region Cleanup/Unregistration

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void CleanupControls()
        {
            // Call base class
            base.CleanupControls();

            Visible = false;
            UnregisterUIEvents();

            if (roundedBoxPath != null)
            {
                roundedBoxPath.Dispose();
                roundedBoxPath = null;
            }

			try {
				if (activityBox != null) {
					if (activityBox.BackgroundImage != null) {
						activityBox.BackgroundImage.Dispose();
					}
					activityBox.Dispose();
				}
			} catch (Exception) {
			}
        }

        /// <summary>
        /// Unregister UI events
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            activityBox.MouseClick -= new MouseEventHandler(subStep_MouseClick);
            MouseClick -= new MouseEventHandler(subStep_MouseClick);
        }

        #endregion

		#region Properties

        /// <summary>
        /// Gets or sets the border color of the sub-step
        /// </summary>
        public System.Drawing.Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
            }
        }

		#endregion

		#region Event Handling Methods

		
		private void UCSequenceSubStep_Load(object sender, EventArgs e)
		{
            // Register UI events
            RegisterUIEvents();
		}

		#endregion

		#region Events

		/// <summary>
		/// Sent when the substep is selected
		/// </summary>
		public event SubStepClickEventHandler SubStepClick;

		#endregion

        /// <summary>
        /// Event handler for mouse click events on the substep
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void subStep_MouseClick(object sender, MouseEventArgs e)
		{
            // If the sub-step was left-clicked on fire an event
			if (SubStepClick != null && e.Button == MouseButtons.Left) {
				SubStepClick(this);
			}
		}

        #region Overriden Methods

        /// <summary>
        /// Event handler for control painting
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            InitializeRoundedBoxPath(e.Graphics);
            base.OnPaint(e);

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Set up for a given step activity
        /// </summary>
        /// <param name="activity"></param>
        private void SetStepActivity(SequenceStepActivity activity) {
			// Set the justification and image
			switch (activity) {
				case SequenceStepActivity.OutsideClose:
					activityBox.BackgroundImage = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.CoreUserControls, EvraTra.Common.ImageFactory.ImageCategory.Icon, "HemStepOutsideLow_32");
					break;
				case SequenceStepActivity.InsideClose:
					activityBox.BackgroundImage = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.CoreUserControls, EvraTra.Common.ImageFactory.ImageCategory.Icon, "HemStepInsideLow_32");
					break;
                case SequenceStepActivity.Bend:
					activityBox.BackgroundImage = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.CoreUserControls, EvraTra.Common.ImageFactory.ImageCategory.Icon, "BendStepLow_32");
					break;
				case SequenceStepActivity.Radius:
					activityBox.BackgroundImage = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.CoreUserControls, EvraTra.Common.ImageFactory.ImageCategory.Icon, "RadiusStepLow_32");
					break;
				case SequenceStepActivity.Flip:
					activityBox.BackgroundImage = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.CoreUserControls, EvraTra.Common.ImageFactory.ImageCategory.Icon, "FlipStep_32");
					break;
				case SequenceStepActivity.Rotate:
					activityBox.BackgroundImage = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.CoreUserControls, EvraTra.Common.ImageFactory.ImageCategory.Icon, "RotateStep_32");
					break;
				case SequenceStepActivity.Turn:
					activityBox.BackgroundImage = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.CoreUserControls, EvraTra.Common.ImageFactory.ImageCategory.Icon, "FlipRotateStep_32");
					break;
				default:
					throw new InvalidOperationException("The value of the SequenceActivity enum is invalid.");
			}
		}

        /// <summary>
        /// Initialize the rounded box path
        /// </summary>
        /// <param name="graphics"></param>
        private void InitializeRoundedBoxPath(Graphics graphics) {
		   //Dispose of the old path
		   if (roundedBoxPath != null)
		   {
			  roundedBoxPath.Dispose();
			  roundedBoxPath = null;
		   }

		   //Size of a tab
		   int tabWidth = 40;
           int tabHeight = 20;

		   //Draw the new path
		   roundedBoxPath = new GraphicsPath();
		   roundedBoxPath.AddArc(0, 0, tabWidth, tabHeight, 180, 90);
		   roundedBoxPath.AddLine(tabWidth - (tabWidth / 2), 0, Width - tabWidth + (tabWidth / 2) - 1, 0);
		   roundedBoxPath.AddArc(Width - tabWidth - 1, 0, tabWidth, tabHeight, -90, 90);
		   roundedBoxPath.AddLine(Width - 1, tabHeight - (tabHeight / 2), Width - 1, Height - tabHeight + (tabHeight / 2));
		   roundedBoxPath.AddArc(Width - tabWidth - 1, Height - 1 - tabHeight, tabWidth, tabHeight, 0, 90);
		   roundedBoxPath.AddLine(tabWidth - (tabWidth / 2),Height - 1, Width - tabWidth + (tabWidth / 2), Height - 1);
		   roundedBoxPath.AddArc(0, Height - tabHeight - 1, tabWidth, tabHeight, 90, 90);
		   roundedBoxPath.AddLine(0, tabHeight - (tabHeight / 2), 0, Height - tabHeight + (tabHeight / 2));

		   //Draw the path
		   using (Pen borderPen = new Pen(borderColor, 2.25F))
		   {
			  graphics.DrawPath(borderPen, roundedBoxPath);
		   }

		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
					// Clenup controls 
					CleanupControls();
					if (disposing && (components != null))
					{
						components.Dispose();
					}
				}
				isDisposed = true;

				// Call base class
				base.Dispose(disposing);
			}
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {   
			this.activityBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.activityBox)).BeginInit();
			this.SuspendLayout();
			// 
			// activityBox
			// 
			this.activityBox.BackColor = System.Drawing.Color.Transparent;
			this.activityBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.activityBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.activityBox.Location = new System.Drawing.Point(0, 0);
			this.activityBox.Margin = new System.Windows.Forms.Padding(0);
			this.activityBox.MinimumSize = new System.Drawing.Size(32, 32);
			this.activityBox.Name = "activityBox";
			this.activityBox.Size = new System.Drawing.Size(48, 42);
			this.activityBox.TabIndex = 1;
			this.activityBox.TabStop = false;
			// 
			// UCSequenceSubStep
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Controls.Add(this.activityBox);
			this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.Name = "UCSequenceSubStep";
			this.Size = new System.Drawing.Size(48, 42);
			((System.ComponentModel.ISupportInitialize)(this.activityBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
