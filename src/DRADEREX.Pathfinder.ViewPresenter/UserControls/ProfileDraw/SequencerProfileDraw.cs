using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Business.Managers.DataObjects;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw
{
	/// <summary>
	/// User control for drawing the sequencer profile
	/// </summary>
	internal class SequencerProfileDraw : ProfileDrawBase
	{
		#region Protected Vars
		// protected instance variables
		protected float bendingBeamPosition;
		protected float clampingBeamPosition;
		protected float backgaugePosition;
		#endregion Protected Vars
		
		#region Private Vars
		// private instance variables
		private ISequence selectedSequence;
		private int currentStepIndex;
		protected int currentRadiusStepIndex;
		private bool forceLineListRecalculate;
		private bool forceAfterBendAngleRefresh;

		private PointF[] currentTableShape;
		private PointF[] currentBackgaugeShape;
		private PointF[] currentClampingBeamShape;
		private PointF[] currentBendingBeamShape;
		private IList<PointF[]> currentInnerInterferencePatternPolygons;
		private IList<PointF[]> currentOuterInterferencePatternPolygons;

		private bool isDisposed;

		private bool drawMachine;
		private bool drawInnerInterference;
		private bool drawOuterInterference;

		private Color afterBendProfileColor;

		private Pen machineOutlinePen;
		private Pen insideInterferenceOutlinePen;
		private Pen outsideInterferenceOutlinePen;
		private HatchBrush machineBrush;
		#endregion Private Vars

		/// <summary>
		/// Constructor
		/// </summary>
		public SequencerProfileDraw()
		{
			InitializeInstanceVariables();
			
			InitializeUI();
			
			Load += SequencerProfileDraw_Load;
		}
		
		/// <summary>
		/// Initilize instance variables
		/// </summary>
		private void InitializeInstanceVariables()
		{
			drawMachine = true;
			drawInnerInterference = false;
			drawOuterInterference = false;
			bendingBeamPosition = clampingBeamPosition = backgaugePosition = 0;
			
			selectedSequence = null;
			currentStepIndex = -1;
			currentRadiusStepIndex = 1;
			forceAfterBendAngleRefresh = false;
			forceLineListRecalculate = false;
			machineOutlinePen = null;
		}
		
		#region UI Initialization
		/// <summary>
		/// Initialize UI elements
		/// </summary>
		private void InitializeUI()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			
			afterBendProfileColor = Color.White;
		}

		/// <summary>
		/// Register for the UI events
		/// </summary>
		protected override void RegisterUIEvents()
		{
		}

		/// <summary>
		/// Initialization after loading the control
		/// </summary>
		private void InitializeOnLoad()
		{
		}
		#endregion UI Initialization

		/// <summary>
		/// Translate UI texts to the current language
		/// </summary>
		private void TranslateUIText()
		{
		}

		#region Finalization
		/// <summary>
		/// Finalizer
		/// </summary>
		~SequencerProfileDraw()
		{
			Dispose(false);
		}

		/// <summary>
		/// Dispose of the control
		/// </summary>
		/// <param name="disposing">True if we released managed resources</param>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed && disposing) CleanupControls();

			isDisposed = true;

			//Dispose of the base
			base.Dispose(disposing);
		}

		/// <summary>
		/// Perform any needed control cleanup when disposing (not when finalizing)
		/// </summary>
		protected override void CleanupControls()
		{
            base.CleanupControls();
			
			// Unregister for events
			Visible = false;
			SuspendLayout();
			UnregisterUIEvents();
			
			//Cleanup the not so managed resources
			if (machineOutlinePen != null ) machineOutlinePen.Dispose();
			if (insideInterferenceOutlinePen != null) insideInterferenceOutlinePen.Dispose();
			if (outsideInterferenceOutlinePen != null) outsideInterferenceOutlinePen.Dispose();
			if (machineBrush != null) machineBrush.Dispose();
		}

		/// <summary>
		/// Unregister for events of interest
		/// </summary>
		protected override void UnregisterUIEvents()
		{
		}
		#endregion Finalization

		#region Public Properties
		/// <summary>
		/// Flag controlling if the B1 Machine drawing has been turned on/off
		/// </summary>
		public bool DrawMachine
		{
			get
			{
				return drawMachine;
			}
			set
			{
				drawMachine = value;
			}
		}

		/// <summary>
		/// Flag controlling if we draw the B1 inside interference zones
		/// </summary>
		public bool DrawInnerInterference
		{
			get
			{
				return drawInnerInterference;
			}
			set
			{
				drawInnerInterference = value;
			}
		}

		/// <summary>
		/// Flag controlling if we draw the B1 outside interference zones
		/// </summary>
		public bool DrawOuterInterference
		{
			get
			{
				return drawOuterInterference;
			}
			set
			{
				drawOuterInterference = value;
			}
		}

		/// <summary>
		/// User selectable color for the after-bend profile
		/// </summary>
		public Color AfterBendProfileColor
		{
			get
			{
				return afterBendProfileColor;
			}
			set
			{
				afterBendProfileColor = value;
			}
		}
		#endregion Public Properties

		/// <summary>
		/// Update the control with the step the user selected
		/// </summary>
		/// <param name="stepIndex">The step index</param>
		/// <param name="radiusIndex">The second step index (used for flanging steps)</param>
		public void UpdateSelectedStep(int stepIndex, int radiusIndex)
		{
			if (stepIndex != currentStepIndex)
			{
				currentStepIndex = stepIndex;
				forceLineListRecalculate = false;
			}
			else
				forceLineListRecalculate = true;

			if (currentRadiusStepIndex != radiusIndex)
				currentRadiusStepIndex = radiusIndex;
			else
				forceAfterBendAngleRefresh = true;

			RebuildLineList();
			shouldRescale = true;
			ForceRefresh();
		}
		
		
		/// <summary>
		/// Update the control with the sequence and step the user selected
		/// </summary>
		/// <param name="sequence">The sequence</param>
		/// <param name="stepIndex">The step index</param>
		/// <param name="radiusIndex">The second step index (used for flanging steps)</param>
		public void UpdateSelectedSequenceAndStep(ISequence sequence, int stepIndex, int radiusIndex)
		{
			bool doRefresh = false;

			if (sequence != selectedSequence)
			{
				selectedSequence = sequence;
				doRefresh = true;
			}
			
			if (stepIndex != currentStepIndex)
			{
				currentStepIndex = stepIndex;
				doRefresh = true;
			}

			if (currentRadiusStepIndex != radiusIndex)
			{
				currentRadiusStepIndex = radiusIndex;
				doRefresh = true;
			}
			else
				forceAfterBendAngleRefresh = true;
			
			if (doRefresh)
			{
				RebuildLineList();
				shouldRescale = true;
				ForceRefresh();
			}
		}

		/// <summary>
		/// Load event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void SequencerProfileDraw_Load(object sender, System.EventArgs e)
		{
			RegisterUIEvents();
			
			InitializeOnLoad();
			
			TranslateUIText();
		}
		
		#region Inherited Overrides
		/// <summary>
		/// Rebuild the line list for the current feature
		/// </summary>
		protected override void RebuildLineList()
		{
            WireframeLine[] sequenceWireframeList = null;
			
			// Build our required Sequence wireframe
			if (selectedSequence == null)
			{
				sequenceWireframeList = new WireframeLine[0];
			}
			else
			{
				if (currentStepIndex >= selectedSequence.Steps.Count || currentStepIndex == -1) currentStepIndex = 0;
				
				sequenceWireframeList = WireframeManager.Instance.BuildSequenceWireframeList(featureList, 0,
				                                                                            selectedSequence, currentStepIndex, 
				                                                                            currentRadiusStepIndex, bendingBeamPosition,
                                                                                            forceAfterBendAngleRefresh, forceLineListRecalculate);
			}

			forceAfterBendAngleRefresh = false;
			
			lineList.Clear();
            foreach (WireframeLine line in sequenceWireframeList)
                lineList.Add(line);
		}

		/// <summary>
		/// Calulate the display scale factor and translation position
		/// </summary>
		/// <param name="dotsPerInch">The display dots Per Inch</param>
        /// <param name="scaleFactor">The calculated scale factor</param>
		protected override void CalculateScaleFactorAndTranslation(float dotsPerInch, ref float scaleFactor)
		{
			float workingWidth = (float)(ClientSize.Width - Padding.Right - Padding.Left) / dotsPerInch;
			float workingHeight = (float)(ClientSize.Height - Padding.Top - Padding.Bottom) / dotsPerInch;
		
			// Calculating the correct scale factor
			if (shouldRescale == true)
			{
				float workingX = workingWidth / 2;
				float workingY = workingHeight / 2;
			
				if (lineList.Count > 0)
				{
					scaleFactor = workingX / Math.Abs(lineList[0].StartPoint.X);
				
					if (scaleFactor > workingX / Math.Abs(lineList[0].EndPoint.X))
						scaleFactor = workingX / Math.Abs(lineList[0].EndPoint.X);
				
					if (scaleFactor > workingY / Math.Abs(lineList[0].StartPoint.Y))
						scaleFactor = workingY / Math.Abs(lineList[0].StartPoint.Y);
				
					if (scaleFactor > workingY / Math.Abs(lineList[0].EndPoint.Y))
						scaleFactor = workingY / Math.Abs(lineList[0].EndPoint.Y);
				}
			
				if (ZoomFactor != 0)
					scaleFactor = scaleFactor * ZoomFactor;
			
				if (lineList.Count > 0)
				{
	                xTranslationPosition = (float)(ClientSize.Width - Padding.Left) / dotsPerInch / 2;
		        	yTranslationPosition = (float)(ClientSize.Height - Padding.Bottom) / dotsPerInch / 2;
				}
			}
		}
		
		/// <summary>
		/// Some extra drawing prior to drawing the profile
		/// </summary>
		/// <param name="graphics">The graphics object to use</param>
        /// <param name="scaleFactor">The scale factor</param>
		protected override void PrepBeforeDrawingProfile(Graphics graphics, ref float scaleFactor)
		{
			if (drawMachine)
			{
				if (selectedSequence != null)
					UpdateMachinePositions(scaleFactor);
				
				currentTableShape = MachineManager.Instance.GetCurrentScaledTableShape(scaleFactor);
				currentBackgaugeShape = MachineManager.Instance.GetCurrentScaledBackgaugeShape(scaleFactor, backgaugePosition);
				currentClampingBeamShape = MachineManager.Instance.GetCurrentScaledClampingBeamShape(scaleFactor, clampingBeamPosition);
				currentBendingBeamShape = MachineManager.Instance.GetCurrentScaledBendingBeamShape(scaleFactor, bendingBeamPosition);
			
				graphics.FillPolygon(MachineBrush, currentClampingBeamShape);
				graphics.FillPolygon(MachineBrush, currentTableShape);
				graphics.FillPolygon(MachineBrush, currentBendingBeamShape);
				graphics.FillPolygon(MachineBrush, currentBackgaugeShape);
			
				graphics.DrawPolygon(MachineOutlinePen, currentClampingBeamShape);
				graphics.DrawPolygon(MachineOutlinePen, currentTableShape);
				graphics.DrawPolygon(MachineOutlinePen, currentBendingBeamShape);
				graphics.DrawPolygon(MachineOutlinePen, currentBackgaugeShape);
			
				if (drawInnerInterference)
				{
					currentInnerInterferencePatternPolygons = MachineManager.Instance.GetCurrentScaledInnerInterferencePolygons(scaleFactor);
                    foreach (PointF[] polygon in currentInnerInterferencePatternPolygons)
                        graphics.DrawPolygon(InsideInterferenceOutlinePen, polygon);
				}
			
				if (drawOuterInterference)
				{
					currentOuterInterferencePatternPolygons = MachineManager.Instance.GetCurrentScaledOuterInterferencePolygons(scaleFactor);
                    foreach (PointF[] polygon in currentOuterInterferencePatternPolygons)
                        graphics.DrawPolygon(OutsideInterferenceOutlinePen, polygon);
				}
			}
		}

		/// <summary>
		/// Draw an individual line segment
		/// </summary>
		/// <param name="graphics">The graphics object to use</param>
		/// <param name="startPoint">Segment start point</param>
		/// <param name="endPoint">Segment end point</param>
        /// <param name="lineType">Segment line type</param>
        /// <param name="featureIndex">The feature index this line segment is part of</param>
        protected override void DrawLine(Graphics graphics, PointF startPoint, PointF endPoint, WireframeType lineType, int featureIndex)
		{
			// For after-bend profile lines, set the line pen to the user selection, otherwise, default the color
			if (lineType == WireframeType.AfterBendProfile)
			{
				try
				{
					using (Pen afterBendPen = AfterBendProfileColorPen)
						graphics.DrawLine(afterBendPen, startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
				}
				catch{}
			}
			else
				base.DrawLine(graphics, startPoint, endPoint, lineType, featureIndex);
		}
		#endregion Inherited Overrides

		/// <summary>
		/// Update the current machine positions
        /// NOTE: This scaleFactor is not currently used but is maintained here to support future requirements
		/// </summary>
		/// <param name="scaleFactor">The scale factor</param>
		protected virtual void UpdateMachinePositions(float scaleFactor)
		{
			// If a sequence has been set retrieve its information
			if (selectedSequence != null && selectedSequence.Steps.Count > 0)
				backgaugePosition = selectedSequence.Steps[currentStepIndex].BackgaugePosition;
			else
				backgaugePosition = 0;
		}

		#region Properties
		/// <summary>
		/// The color of the profile pen with which to draw the after-bend profile
		/// </summary>
		private Pen AfterBendProfileColorPen
		{
			get
			{
				Pen testPen = new Pen(afterBendProfileColor, 0.03125f);
				testPen.DashStyle = DashStyle.Dash;
				return testPen;
			}
		}

		/// <summary>
		/// The outline pen for the machine drawing
		/// </summary>
		protected Pen MachineOutlinePen
		{
			get
			{
				if (machineOutlinePen == null)
					machineOutlinePen = new Pen(Brushes.Silver, 0.0208333333f);	// 1/48 of an inch is good
			
				return machineOutlinePen;
			}
		}
		
		/// <summary>
		/// The outline pen for the machine drawing inside interference
		/// </summary>
		protected Pen InsideInterferenceOutlinePen
		{
			get
			{
				if (insideInterferenceOutlinePen == null)
					insideInterferenceOutlinePen = new Pen(Brushes.Red, 0.0208333333f);	// 1/48 of an inch is good
			
				return insideInterferenceOutlinePen;
			}
		}
		
		/// <summary>
		/// The outline pen for the machine drawing outside interference
		/// </summary>
		protected Pen OutsideInterferenceOutlinePen
		{
			get
			{
				if (outsideInterferenceOutlinePen == null)
					outsideInterferenceOutlinePen = new Pen(Brushes.Blue, 0.0208333333f);	// 1/48 of an inch is good
			
				return outsideInterferenceOutlinePen;
			}
		}

		/// <summary>
		/// The fill brush for the machine drawing
		/// </summary>
		protected HatchBrush MachineBrush
		{
			get
			{
				if (machineBrush == null)
					machineBrush = new HatchBrush(HatchStyle.Trellis, Color.SlateGray);
				
				return machineBrush;
			}
		}
		#endregion Properties

		/// <summary>
		/// Update the UI by forcing a refresh
		/// </summary>
		private void ForceRefresh()
		{	
			// Check if we are running on a different thread
			if (InvokeRequired)
			{
				DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate tempDelegate = new DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate(ForceRefresh);
				Invoke(tempDelegate, null);
			}
			else
				Refresh();
		}
	}
}
