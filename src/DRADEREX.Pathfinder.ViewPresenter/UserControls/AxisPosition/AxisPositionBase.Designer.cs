using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition
{
    /// <summary>
    /// Axis Position Base
    /// </summary>
	internal class AxisPositionBase : DRADEREXUserControlBase
	{
        #region Instance Variables

        protected PressureControl pressureControl;

        private float backgaugePosition;
        private float bendingBeamPosition;
        private float clampingBeamPosition;
        private int clampPressure;
        private float radiusAdjustmentPosition;
        private bool isPressureAvailable;
        private bool isRadiusAvailable;
        private Color textColor;
        private IContainer components;

        #endregion

        #region Constructors

        public AxisPositionBase()
		{
			InitializeComponent();

            this.InitializeInstanceVariables();
            this.InitializeUI();
		}

        #endregion
        
        #region Initialization Methods

        private void InitializeInstanceVariables()
        {
            this.backgaugePosition = -1;
            this.bendingBeamPosition = -1;
            this.clampingBeamPosition = -1;
            this.clampPressure = -1;
            this.radiusAdjustmentPosition = -1;
            this.isPressureAvailable = false;
            this.isRadiusAvailable = true;
        }

        private void InitializeUI()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            // default colors
            this.textColor = Color.Black;

            // pressure bar
            this.pressureControl = new PressureControl();
            this.pressureControl.Margin = new Padding(0);
            this.pressureControl.Dock = DockStyle.Fill;
            this.pressureControl.ProgressBarColor = Color.RoyalBlue;
            this.pressureControl.BackColor = Color.Transparent;
            this.pressureControl.ForeColor = Color.Black;
        }
        
        protected override void RegisterUIEvents()
        {
        }
        
        private void InitializeOnLoad()
        {
        }
        
        private void TranslateUIText()
        {
        }

        #endregion

        #region Public Properties

        public float BackgaugePosition
        {
            get { return this.backgaugePosition; }
            set
            {
                if(value != this.backgaugePosition)
                {
                    this.backgaugePosition = value;
                    this.UpdateBackgauge(this.backgaugePosition);
                }
            }
        }

        public float BendingBeamPosition
        {
            get { return this.bendingBeamPosition; }
            set
            {
                if(value != this.bendingBeamPosition)
                {
                    this.bendingBeamPosition = value;
                    this.UpdateBendingBeam(this.bendingBeamPosition);
                }
            }
        }

        public float ClampingBeamPosition
        {
            get { return this.clampingBeamPosition; }
            set
            {
                if(value != this.clampingBeamPosition)
                {
                    this.clampingBeamPosition = value;
                    this.UpdateClampingBeam(this.clampingBeamPosition);
                }
            }
        }

        public int ClampPressure
        {
            get { return this.clampPressure; }
            set
            {
                if (value != this.clampPressure)
                {
                    this.clampPressure = value;
                    this.UpdateClampPressure(this.clampPressure);
                }
            }
        }

        public float RadiusAdjustmentPosition
        {
            get { return this.radiusAdjustmentPosition; }
            set
            {
                if(value != this.radiusAdjustmentPosition)
                {
                    this.radiusAdjustmentPosition = value; 
                    this.UpdateRadiusAdjustment(this.radiusAdjustmentPosition);
                }
            }
        }

        public bool IsPressureAvailable
        {
            get { return this.isPressureAvailable; }
            set
            {
                if(value != this.isPressureAvailable)
                {
                    this.isPressureAvailable = value;
                    this.UpdatePressureAvailable(this.isPressureAvailable);
                }
            }
        }

        public bool IsRadiusAvailable
        {
            get { return this.isRadiusAvailable; }
            set
            {
                if(value != this.isRadiusAvailable)
                {
                    this.isRadiusAvailable = value;
                    this.UpdateRadiusAvailable(this.isRadiusAvailable);
                }
            }
        }

        public Color TextColor
        {
            get { return this.textColor; }
            set { this.textColor = value; }
        }

        #endregion

        #region Public Methods

        public void RefreshAll()
        {
            this.UpdateBackgauge(this.backgaugePosition);
            this.UpdateBendingBeam(this.bendingBeamPosition);
            this.UpdateClampingBeam(this.clampingBeamPosition);
            this.UpdateClampPressure(this.clampPressure);
            this.UpdateRadiusAdjustment(this.radiusAdjustmentPosition);
        }

        #endregion

        #region Protected Methods

        protected virtual void UpdateBackgauge(float backgaugePosition)
        {
        }

        protected virtual void UpdateBendingBeam(float bendingAngle)
        {
        }

        protected virtual void UpdateClampingBeam(float clampPosition)
        {
        }

        protected virtual void UpdateClampPressure(int clampPressure)
        {
        }

        protected virtual void UpdateRadiusAdjustment(float radiusPosition)
        {
        }

        protected virtual void UpdatePressureAvailable(bool isPressureAvailable)
        {
        }

        protected virtual void UpdateRadiusAvailable(bool isRadiusAvailable)
        {
        }

        #endregion

        #region Dispose Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose Methods

        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    #region Nested Classes

    internal class PressureControl : DRADEREXUserControlBase
    {
        #region Instance Variables

        private Pen outlinePen;
        private Brush progressBrush;
        private Brush textBrush;
        private Rectangle outlineRectangle;
        private Rectangle insideRectangle;
        private Rectangle progressRectangle;
        private int progressOutlineMargin;
        private int outlineOpacityPercent; 
        private int brushOpacityPercent; 
        private float oulineWidth; 
        private float rectFillLength; 
        private StringFormat percentValueStringFormat;
        private bool isLoaded;
        private bool isDisposed;
        private int currentPressure;
        private Color progressBarColor;
        private bool isVerticalOrientation;

        #endregion

        #region Constructors

        public PressureControl()
        {
            this.InitializeInstanceVariables();
            this.InitializeUI();

            this.Load += PressureControl_Load;
        }

        #endregion
        
        #region Initialization Methods

        private void InitializeInstanceVariables()
        {
            this.isLoaded = false;
            this.outlineOpacityPercent = 60;
            this.brushOpacityPercent = 100; 
            this.oulineWidth = 2;
            this.progressOutlineMargin = 2;

            this.percentValueStringFormat = new StringFormat();
            this.percentValueStringFormat.Alignment = StringAlignment.Center;
            this.percentValueStringFormat.LineAlignment = StringAlignment.Center;

            this.progressBarColor = Color.White;
            this.currentPressure = 0;
            this.isVerticalOrientation = true;
        }

        private void InitializeUI()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        
        protected override void RegisterUIEvents()
        {
        }
        
        private void InitializeOnLoad()
        {
            int outlineOpacity = Convert.ToInt32(Math.Ceiling(255f * (this.outlineOpacityPercent / 100f)));
            this.outlinePen = new Pen(Color.FromArgb(outlineOpacity, this.ForeColor), this.oulineWidth);

            int brushOpacity = Convert.ToInt32(Math.Ceiling(255f * (this.brushOpacityPercent / 100f)));
            this.progressBrush = new SolidBrush(Color.FromArgb(brushOpacity, this.progressBarColor));
            this.textBrush = new SolidBrush(this.ForeColor);

            this.isLoaded = true;
            this.CalculateRectangles();
        }
        
        private void TranslateUIText()
        {
        }

        #endregion

        #region Dispose Methods

        ~PressureControl()
        {
            this.Dispose(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.isDisposed)
            {
                this.CleanupControls();
            }
            this.isDisposed = true;

            base.Dispose(disposing);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();

            this.Visible = false;
            this.SuspendLayout();

            this.UnregisterUIEvents();

            if (this.outlinePen != null)
            {
                this.outlinePen.Dispose();
            }

            if (this.progressBrush != null)
            {
                this.progressBrush.Dispose();
            }

            if (this.textBrush != null)
            {
                this.textBrush.Dispose();
            }

            if (this.percentValueStringFormat != null)
            {
                this.percentValueStringFormat.Dispose();
            }
        }

        protected override void UnregisterUIEvents()
        {
        }

        #endregion

        #region Public Properties

        public int CurrentPressure
        {
            get { return this.currentPressure; }
            set
            {
                if(value != this.currentPressure)
                {
                    this.currentPressure = value;
                    this.UpdatePercentValue();
                }
            }
        }

        public Color ProgressBarColor
        {
            get { return this.progressBarColor; }
            set { this.progressBarColor = value; }
        }

        public bool IsVerticalOrientation
        {
            get { return this.isVerticalOrientation; }
            set { this.isVerticalOrientation = value; }
        }

        #endregion

        #region Event Handlers

        private void PressureControl_Load(object sender, EventArgs e)
        {
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        }

        protected override void OnPaintBackground(PaintEventArgs pe)
        {
            base.OnPaintBackground(pe);

            // we get new sizing during this event
            this.CalculateRectangles();

            // we only need to draw the outline because the rest never changes
            pe.Graphics.DrawRectangle(outlinePen, outlineRectangle);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // we get new sizing during this event
            this.CalculateRectangles();
            
            // draw rect fill
            pe.Graphics.FillRectangle(progressBrush, new RectangleF(this.progressRectangle.X, this.progressRectangle.Y, this.progressRectangle.Width, this.progressRectangle.Height));

            // draw percent value
            string value = string.Format("{0}%", this.currentPressure);
            pe.Graphics.DrawString(value, this.Font, textBrush, this.insideRectangle, this.percentValueStringFormat);
        }

        #endregion

        #region Calculations
        private void CalculateRectangles()
        {
            if (this.isLoaded)
            {
                int outlineWidth = Convert.ToInt32(this.outlinePen.Width);

                // outline
                Point outlinePoint = new Point(this.ClientRectangle.X + (outlineWidth / 2), this.ClientRectangle.Y + (outlineWidth / 2));
                Size outlineSize = new Size(this.ClientRectangle.Width - outlineWidth, this.ClientRectangle.Height - outlineWidth);
                this.outlineRectangle = new Rectangle(outlinePoint, outlineSize);

                if (this.isVerticalOrientation)
                {
                    this.insideRectangle = new Rectangle(this.outlineRectangle.X, this.outlineRectangle.Y, this.outlineRectangle.Width, this.outlineRectangle.Height);
                    this.insideRectangle.Inflate(Convert.ToInt32(Math.Ceiling(this.outlinePen.Width / 2)), Convert.ToInt32(Math.Ceiling(this.outlinePen.Width / 2)));

                    // progress height
                    this.rectFillLength = (float)(this.outlineRectangle.Height * (this.currentPressure / 100f));

                    this.progressRectangle = new Rectangle(this.outlineRectangle.X, this.outlineRectangle.Y + this.outlineRectangle.Height - (int)this.rectFillLength, this.outlineRectangle.Width, (int)this.rectFillLength);
                    this.progressRectangle.Inflate(this.progressOutlineMargin * -1, this.progressOutlineMargin * -1); //inset for show outline
                }
                else
                {
                    this.insideRectangle = new Rectangle(this.outlineRectangle.X, this.outlineRectangle.Y, this.outlineRectangle.Width, this.outlineRectangle.Height);
                    this.insideRectangle.Inflate(Convert.ToInt32(Math.Ceiling(this.outlinePen.Width / 2)), Convert.ToInt32(Math.Ceiling(this.outlinePen.Width / 2)));

                    // progress width
                    this.rectFillLength = (float)(this.outlineRectangle.Width * (this.currentPressure / 100f));
                    this.rectFillLength -= (float)(outlineWidth * 2); //account for double line weight on left and bottom

                    this.progressRectangle = new Rectangle(this.outlineRectangle.X, this.outlineRectangle.Y, (int)this.rectFillLength, this.outlineRectangle.Height);
                    this.progressRectangle.Inflate(this.progressOutlineMargin * -1, this.progressOutlineMargin * -1); //inset for show outline
                }
            }
        }

        #endregion

        #region Delegate methods

        private void UpdatePercentValue()
        {
            if (this.InvokeRequired)
            {
                Utilities.Delegates.EmptyDelegate d = new Utilities.Delegates.EmptyDelegate(UpdatePercentValue);
                this.Invoke(d, new object[] { });
            }
            else
            {
                // we do not want to update background at all
                this.CalculateRectangles();
                this.Invalidate(this.insideRectangle, false);
            }
        }

        #endregion
    }

    #endregion
}
