using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Data.Interfaces;
using System.Drawing;
using DRADEREX.Pathfinder.Business.Managers.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw
{
    /// <summary>
    /// This is the base class for any class that draws a profile from its data.
    /// </summary>
    internal abstract class ProfileDrawBase : CoreUserControls.DRADEREXUserControlBase
    {
        protected float xTranslationPosition;           //used with translateTransform method to translate the object to the upper left corner.
        protected float yTranslationPosition;           //used with translateTransform method to translate the object to the upper left corner.
        
        //fields and members that support the displaying of labels
        private enum LineDirection
        {
            VERTICAL, 
            HORIZONTAL, 
            DIAGONALUP,
            DIAGONALDOWN,
            ANGLE
        }

        private PointF previousLineStart;
        private PointF previousLineEnd;
        private int previousLineFeatureIndex;

        //fields for the zooming and panning at runtime
        protected bool shouldRescale;                 //indicates whether or not to force the profile to be re-scaled during the OnPaint method.
        protected IList<IProfileFeature> featureList;  //list of features from the manager
        protected List<WireframeLine> lineList;               //list of raw lines from the business layer to draw.
        protected List<WireframeLine> scaledLineList;         //scaled list of lines for drawing
        protected ProfileSketchState currentSketchState;  //to sketch the new profile we need to know what to do.
        protected int firstFeatureIndex;   //index of first feature in a subset of features to draw from the feature list.  Default value is -1.
        protected int lastFeatureIndex;    //index of last feature in a subset of features to draw from the feature list.  Default value is -1.
        protected PointF clickedPoint;     //point at which the user first clicked (for sketch dimensions)
        protected float currentLength;     //current length of the segment that the user is drawing.
        protected float currentAngle;      //current angle between the new segment and the last defined segment
        private readonly List<Pair<int,int>> radiusIndexList = new List<Pair<int, int>>();
        protected bool isSketchPan;        //if true, indicates that the user has initiated a middle-click while sketching the profile.  This will drag the entire profile.
        protected bool isSketchZoom;       //if true, indicates that a middle-click has been initiated and the proper threshold has been met.  The zoom will now work as long as the middle mouse stays pressed.
        protected int zoomThreshold;       //amount of movement required before messing with the zoom while sketching.
        protected int panThreshold;        //amount of movement required before starting to pan

        //zooming and panning
        private float zoomFactor;         //amount to increase (or decrease) the scaleFactor
        private float leftRightOffset;    //amount to change the translation with which to draw the profile
        private float upDownOffset;       //amount to change the translation with which to draw the profile

        protected float profileScaleFactor;
        
        //non-designer properties
        private bool drawLabels;
        protected Color profileColor;
        protected Color profileHighlightColor;      //this is the color used to highlight a feature (as opposed to coloring a label text).
        protected Color profileActivePointHighlightColor;
        protected Color profileSubordinatePointHighlightColor;

        private int selectedIndex;

        #region constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public ProfileDrawBase()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();
        }
        
        /// <summary>
        /// Helper method to initialize any instance variables.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            //by design, we want to by default -1 (default value).  If it is set to something, then it will highlight that feature/index, 
            //  otherwise it does nothing.
            selectedIndex = -1;

            zoomFactor = 0.0F;
            leftRightOffset = 0.0F;
            upDownOffset = 0.0F;
            drawLabels = false;
            profileColor = Color.Yellow;
            profileHighlightColor = Color.Red;
            profileActivePointHighlightColor = Color.LimeGreen;
            profileSubordinatePointHighlightColor = Color.CornflowerBlue;
            profileScaleFactor = 1.0f;
            xTranslationPosition = yTranslationPosition = 0.0F;           
            //instantiate lists of lines and features
            featureList = new List<IProfileFeature>();
            lineList = new List<WireframeLine>();
            scaledLineList = new List<WireframeLine>();
            previousLineFeatureIndex = -1;
            previousLineStart = PointF.Empty;
            previousLineEnd = PointF.Empty;

            //messing with scaling
            shouldRescale = true;

            //sketch specific stuff.
            currentSketchState = ProfileSketchState.None;
            firstFeatureIndex = -1;
            lastFeatureIndex = -1;
            clickedPoint = new PointF(0, 0);
            currentLength = 0.0F;
            currentAngle = 0.0F;
            isSketchPan = false;
            isSketchZoom = false;
            zoomThreshold = 20;
            panThreshold = 20;
        }

        /// <summary>
        /// Helper method to initialize any UI.
        /// </summary>
        private void InitializeUI()
        {
            
        }
        #endregion
        #region public properties for the designer and WireframeUserControls
        /// <summary>
        /// This member allows the users to zoom in and out
        /// </summary>
        public float ZoomFactor
        {
            get
            {
                return zoomFactor;
            }
            set
            {
                if (value != zoomFactor)
                {
                    zoomFactor = value;
                    shouldRescale = true;      //we need to force the object to be re-scaled on the next repaint.
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// This member allows the use to Pan in or out even more
        /// </summary>
        public float LeftRightOffset
        {
            get
            {
                return leftRightOffset;
            }
            set
            {
                if (value != leftRightOffset)
                {
                    leftRightOffset = value;
                    shouldRescale = true;      //we need to force the object to be re-scaled on the next repaint.
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// This member allows the use to Pan in or out even more
        /// </summary>
        public float UpDownOffset
        {
            get
            {
                return upDownOffset;
            }
            set
            {
                if (value != upDownOffset)
                {
                    upDownOffset = value;
                    shouldRescale = true;      //we need to force the object to be re-scaled on the next repaint.
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// This member describes the scale factor with which the profile is drawn.
        /// </summary>
        public float ScaleFactor
        {
            get
            {
                return profileScaleFactor;
            }
            set
            {
                if (value != profileScaleFactor)
                {
                    profileScaleFactor = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// This member indicates whether or not to draw the feature labels.
        /// </summary>
        public bool DrawLabels
        {
            get
            {
                return drawLabels;
            }
            set
            {
                drawLabels = value;
            }
        }

        /// <summary>
        /// This member describes the color with which the profile will be drawn.
        /// </summary>
        public Color ProfileColor
        {
            get
            {
                return profileColor;
            }
            set
            {
                profileColor = value;
            }
        }

        /// <summary>
        /// This member describes the highlight color with which to highlight the given profile feature.
        /// </summary>
        public Color ProfileHighlightColor
        {
            get
            {
                return profileHighlightColor;
            }
            set
            {
                profileHighlightColor = value;
            }
        }

        public Color ProfileActivePointHighlightColor
        {
            get
            {
                return profileActivePointHighlightColor;
            }
            set
            {
                profileActivePointHighlightColor = value;
            }
        }

        public Color ProfileSubordinatePointHighlightColor
        {
            get
            {
                return profileSubordinatePointHighlightColor;
            }
            set
            {
                profileSubordinatePointHighlightColor = value;
            }
        }

        /// <summary>
        /// This member accepts an index of the profile selection by means of highlighting it and will cause the control to repaint.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                if (value != selectedIndex)
                {
                    selectedIndex = value;
                    this.Refresh();
                }
            }

        }
        #endregion
        #region public methods for the designer and WireframeUserControls
        /// <summary>
        /// This is the central method that loads the given profile features into a temporary collection and forces the control to repaint.
        /// </summary>
        /// <param name="features"></param>
        public void InitializeProfileDraw(System.Collections.Generic.IList<DRADEREX.Pathfinder.Data.Interfaces.IProfileFeature> features)
        {
            featureList.Clear();
            foreach (IProfileFeature feature in features)
            {
                featureList.Add(feature);
            }
            firstFeatureIndex = 0;
            lastFeatureIndex = featureList.Count - 1;
            RebuildLineList();
            this.Refresh();
        }
        #endregion
        #region abstract methods.

        /// <summary>
        /// The profileFeatureList should be reloaded with a given set of profile features.  In that way this user control is effectively 
        /// data-bound without using a proper data-bound control.  This method should reconstruct
        /// the raw lineList to include any additional lines or arcs that are not defined as features.
        /// </summary>
        protected abstract void RebuildLineList();

        /// <summary>
        /// This method assigns the correct scale factor to be used in drawing based on the background control area.
        /// </summary>
        /// <param name="dotsPerInch">dots per inch of graphics object</param>
        /// <param name="scaleFactor">scale factor gets assigned here</param>
        protected abstract void CalculateScaleFactorAndTranslation(float dotsPerInch, ref float scaleFactor);

        /// <summary>
        /// Upon creation, The graphics object is set to it's units of measurement.  Then, some derived
        /// classes will want specific methods to happen before is drawn.  This gives it the chance.
        /// </summary>
        /// <param name="graphics">Graphics object to work with</param>
        protected abstract void PrepBeforeDrawingProfile(Graphics graphics, ref float scaleFactor);      
        #endregion
        #region panning and zooming runtime methods.
        /// <summary>
        /// Helper method to reset the zoom and pan variables to their original values.
        /// </summary>
        protected void ResetPanAndZoom()
        {
            zoomFactor = 0.0F;
            leftRightOffset = 0.0F;
            upDownOffset = 0.0F;
        }
        #endregion
        #region base method overrides or conveniece methods.
        /// <summary>
        /// Helper method to reposition the translation variables so that the profile will be positioned at the upper left corner of the
        /// control.
        /// </summary>
        protected virtual void ResetTranslation(float dotsPerInch)
        {
            //do nothing in this class
        }

        /// <summary>
        /// We want to add the vertex locator (and adjoining tooling like slugs and such) to the line list.  Different display classes
        /// will have special methods to address those.
        /// </summary>
        protected virtual void AddVertexesToLineList()
        {
            //do nothing in this class
        }

        /// <summary>
        /// Draws a line segment.
        /// </summary>
        /// <param name="graphics">Graphics object to work with.</param>
        /// <param name="startPoint">Line segment starting point.</param>
        /// <param name="endPoint">Line segment ending point.</param>
        protected virtual void DrawLine(Graphics graphics, PointF startPoint, PointF endPoint, 
                                        WireframeType lineType,int featureIndex)
        {
            if (lineType == WireframeType.Linear)
            {
                using (Pen pen = ProfileColorPen)
                    graphics.DrawLine(pen, startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
            }
        }

        protected virtual void DrawPaintIndicator(Graphics graphics, PointF startPoint, PointF endPoint, int featureIndex)
        {

        }

        /// <summary>
        /// This method draws the dimensions for the entire wireframe.  This will be driven from a command from the user.
        /// </summary>
        /// <param name="graphics">Graphics object</param>
        /// <param name="lineList">Collections of lines with which to draw the dimensions.</param>
        protected virtual void DrawAllDimensions(Graphics graphics, WireframeLine[] lineList)
        {

        }

        /// <summary>
        /// Overload this method to do something little more interesting than just creating a string for each line segment.
        /// </summary>
        /// <param name="graphics">Graphics object</param>
        /// <param name="lineList">Collection of lines being drawn.</param>
        /// <param name="lineListIndex">Index of the line in the collection whose label is drawn.</param>
        protected virtual void DrawLabel(Graphics graphics, WireframeLine[] lineList, int lineListIndex)
        {
            // See how long we have to make the new walker label
            int featureIndex = lineList[lineListIndex].Index;
            PointF startPoint = lineList[lineListIndex].StartPoint;
            PointF endPoint = lineList[lineListIndex].EndPoint;

            // If we have a previous line
            if (previousLineFeatureIndex != -1)
            {
                // So if we have a line segment going from A - B
                // We want the hint for the previous label B - A
                if (Math.Abs(featureIndex - previousLineFeatureIndex) != 1)
                {
                    int previousFeatureToUse = previousLineFeatureIndex > featureIndex
                        ? previousLineFeatureIndex - 1 : previousLineFeatureIndex + 1;

                    string previousFeatureLabelToDraw =
                        WireframeManager.Instance.GetProfileFeatureLabel(featureList, previousFeatureToUse);
                    
                    PointF startPointForPreviousLabelToDraw = FindCommonVertex(startPoint, endPoint, previousLineStart, previousLineEnd);
                    if (new PointF(-99999, -99999) != startPointForPreviousLabelToDraw)
                    {
                        SetLabelPosition(LineDirection.ANGLE, ref startPointForPreviousLabelToDraw, previousFeatureLabelToDraw.Length,
                                            lineListIndex, lineList);
                        using (Font labelFont = ProfileTextFont)
                            graphics.DrawString(previousFeatureLabelToDraw, labelFont, ProfileColorTextBrush,
                                startPointForPreviousLabelToDraw);
                    }
                }
            }
            
            //Fetch the string that contains the correct units of measure according to how the control has been invoked.
            if (featureList[featureIndex].ProfileFeatureType != ProfileFeatureType.Arc)
            {
                var labelToDraw = WireframeManager.Instance.GetProfileFeatureLabel(featureList, featureIndex);
                PointF labelStartPoint = new PointF((startPoint.X + endPoint.X) / 2, (startPoint.Y + endPoint.Y) / 2);
                LineDirection lineDirection = GetLineDirection(startPoint, endPoint);
                
                SetLabelPosition(lineDirection, ref labelStartPoint, labelToDraw.Length, lineListIndex, lineList);
                using (Font labelFont = ProfileTextFont)
                    graphics.DrawString(labelToDraw, labelFont, ProfileColorTextBrush, labelStartPoint);
            }

            previousLineFeatureIndex = featureIndex;
            previousLineStart = startPoint;
            previousLineEnd = endPoint;
        }

        #endregion
        #region control drawing methods and properties
        /// <summary>
        /// The default color to draw the wire frame.
        /// </summary>
        protected Pen ProfileColorPen
        {
            get
            {
                /*******WIDTH 1/32 OF AN INCH SHOULD BE FINE BECAUSE PIXEL WIDTH AT THIS RECTANGLE SIZE IS 1/64 INCH*************/ 
                return new Pen(profileColor, 0.03125F);
            }
        }

        /// <summary>
        /// The default color to highlight any regions in the wire frame.
        /// </summary>
        protected Pen ProfileHighlightColorPen
        {
            get
            {
                /*******WIDTH 1/32 OF AN INCH SHOULD BE FINE BECAUSE PIXEL WIDTH AT THIS RECTANGLE SIZE IS 1/64 INCH*************/ 
                return new Pen(profileHighlightColor, 0.03125F);
            }
        }

        /// <summary>
        /// Util method to return the brush to use for angle arcs
        /// </summary>
        protected Brush ProfileAngleHighlightColorBrush
        {
            get
            {
                if (profileHighlightColor == Color.Red)
                    return Brushes.Red;

                return Brushes.Red;
            }
        }

        /// <summary>
        /// The default color to highlight any regions in the wire frame.
        /// </summary>
        protected Pen ProfileActivePointHighlightColorPen
        {
            get
            {
                /*******WIDTH 1/32 OF AN INCH SHOULD BE FINE BECAUSE PIXEL WIDTH AT THIS RECTANGLE SIZE IS 1/64 INCH*************/
                return new Pen(profileActivePointHighlightColor, 0.03125F);
            }
        }

        protected Brush ProfileActivePointHighlightColorBrush
        {
            get
            {
                if (profileActivePointHighlightColor == Color.LimeGreen)
                    return Brushes.LimeGreen;

                return Brushes.LimeGreen;
            }
        }

        /// <summary>
        /// The default color to highlight any regions in the wire frame.
        /// </summary>
        protected Pen ProfileSubordinatePointHighlightColorPen
        {
            get
            {
                /*******WIDTH 1/32 OF AN INCH SHOULD BE FINE BECAUSE PIXEL WIDTH AT THIS RECTANGLE SIZE IS 1/64 INCH*************/
                return new Pen(profileSubordinatePointHighlightColor, 0.03125F);
            }
        }

        protected Brush ProfileSubordinatePointHighlightColorBrush
        {
            get
            {
                if (profileSubordinatePointHighlightColor == Color.CornflowerBlue)
                    return Brushes.CornflowerBlue;

                return Brushes.CornflowerBlue;
            }
        }

        /// <summary>
        /// The color used to draw the indicator The color of the 
        /// white or black pen.  The color is determined by whatever
        /// color the profile is not drawn with so it will always be visable.
        /// </summary>
        protected Pen IndicatorPen
        {
            get
            {
                Color color = Color.Transparent;
                if (profileColor == Color.White)
                {
                    color = Color.Yellow;
                }
                else if (profileColor == Color.Yellow)
                {
                    color = Color.White;
                }
                else
                {
                    color = Color.Red;
                }

                return new Pen(color, 0.010416667F);
            }
        }

        /// <summary>
        /// White text on a yellow background... black text on white background.
        /// </summary>
        protected Brush ProfileColorTextBrush
        {
            get
            {
                if (profileColor == Color.White)
                {
                    return Brushes.Yellow;
                }
                else if (profileColor == Color.Yellow)
                {
                    return Brushes.White;
                }
                else
                {
                    return Brushes.Red;
                }
            }
        }

        /// <summary>
        /// Creates a font for drawing labels.   we want the fonts to maintain the same point size when the wire frame grows or 
        /// shrinks in this control.  We will set the size in drawing a string.
        /// </summary>
        protected Font ProfileTextFont
        {
            get
            {
                return new Font(this.Font.FontFamily, 9.0F, FontStyle.Regular);
            }
        }


        private void SetLabelPosition(LineDirection lineDirection, ref PointF textStartPoint, int textLength,
            int featureIndex, WireframeLine[] lineList)
        {
            switch(lineDirection)
            {
                case LineDirection.HORIZONTAL:
                    PlaceHorizontalLineText(ref textStartPoint, textLength, featureIndex, lineList);
                    break;

                case LineDirection.VERTICAL:
                    PlaceVerticalLineText(ref textStartPoint, textLength, featureIndex, lineList);
                    break;

                case LineDirection.DIAGONALUP:
                    PlaceDiagonalUpLineText(ref textStartPoint, textLength, featureIndex, lineList);
                    break;

                case LineDirection.DIAGONALDOWN:
                    PlaceDiagonalDownLineText(ref textStartPoint, textLength, featureIndex, lineList);
                    break;

                case LineDirection.ANGLE:
                    PlaceAngleLineText(ref textStartPoint, textLength, lineList);
                    break;
            }

        }

        private void PlaceHorizontalLineText(ref PointF textStartPoint, int textLength, int featureIndex,
            WireframeLine[] lineList)
        {
            // First see if we can fit it above
            PointF upperLeft = new PointF(textStartPoint.X - 0.08333333f, textStartPoint.Y - 0.29166666f);
            PointF lowerRight = new PointF(textStartPoint.X + 0.08333333f, textStartPoint.Y - 0.0208333337f);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X - 0.03125F;
                textStartPoint.Y = textStartPoint.Y - 0.14583333F;
                return;
            }

            // Now try to place it below
            upperLeft = new PointF(textStartPoint.X - 0.08333333f, textStartPoint.Y + 0.0208333337f);
            lowerRight = new PointF(textStartPoint.X + 0.08333333f, textStartPoint.Y + 0.29166666f);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X - 0.03125F;
                textStartPoint.Y = textStartPoint.Y + 0.03125F;
                return;
            }

            // If we still didn't get a place, just overlap
            textStartPoint.X = textStartPoint.X - 0.041666668F;
            textStartPoint.Y = textStartPoint.Y - 0.041666668F;
        }

        private void PlaceVerticalLineText(ref PointF textStartPoint, int textLength, int featureIndex,
            WireframeLine[] lineList)
        {
            // First see if we can fit it to the left
            PointF upperLeft = new PointF(textStartPoint.X - 0.20833333f, textStartPoint.Y - 0.10416666f);
            PointF lowerRight = new PointF(textStartPoint.X - 0.0208333337f, textStartPoint.Y + 0.10416666f);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X - 0.16666667F;
                textStartPoint.Y = textStartPoint.Y - 0.083333336F;
                return;
            }

            // Now try to place it right side
            upperLeft = new PointF(textStartPoint.X + 0.0208333337f, textStartPoint.Y - 0.10416666f);
            lowerRight = new PointF(textStartPoint.X + 0.20833333f, textStartPoint.Y + 0.10416666f);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X + 0.03125F;
                textStartPoint.Y = textStartPoint.Y - 0.083333336F;
                return;
            }

            // If we still didn't get a place, just overlap
            textStartPoint.X = textStartPoint.X - 0.041666668F;
            textStartPoint.Y = textStartPoint.Y - 0.041666668F;
        }

        private void PlaceDiagonalUpLineText(ref PointF textStartPoint, int textLength, int featureIndex,
            WireframeLine[] lineList)
        {
            // First try upper left
            PointF upperLeft = new PointF(textStartPoint.X - 0.20833333f, textStartPoint.Y - 0.20833333f);
            PointF lowerRight = new PointF(textStartPoint.X, textStartPoint.Y);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X - 0.15625F;
                textStartPoint.Y = textStartPoint.Y - 0.15625F;
                return;
            }
            
            // Then Lower Right
            upperLeft = new PointF(textStartPoint.X, textStartPoint.Y);
            lowerRight = new PointF(textStartPoint.X + 0.20833333f, textStartPoint.Y + 0.20833333f);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X + 0.03125F;
                textStartPoint.Y = textStartPoint.Y + 0.03125F;
                return;
            }

            // If we still didn't get a place, just overlap
            textStartPoint.X = textStartPoint.X - 0.041666668F;
            textStartPoint.Y = textStartPoint.Y - 0.041666668F;
        }

        private void PlaceDiagonalDownLineText(ref PointF textStartPoint, int textLength, int featureIndex,
            WireframeLine[] lineList)
        {
            // First try upper right
            PointF upperLeft = new PointF(textStartPoint.X, textStartPoint.Y - 0.20833333f);
            PointF lowerRight = new PointF(textStartPoint.X + 0.20833333f, textStartPoint.Y);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X + 0.03125F;
                textStartPoint.Y = textStartPoint.Y - 0.20833333f;
                return;
            }

            // Then Lower Left
            upperLeft = new PointF(textStartPoint.X - 0.20833333f, textStartPoint.Y);
            lowerRight = new PointF(textStartPoint.X, textStartPoint.Y + 0.20833333f);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X - 0.20833333f;
                textStartPoint.Y = textStartPoint.Y + 0.03125F;
                return;
            }

            // If we still didn't get a place, just overlap
            textStartPoint.X = textStartPoint.X - 0.041666668F;
            textStartPoint.Y = textStartPoint.Y - 0.041666668F;
        }

        private void PlaceAngleLineText(ref PointF textStartPoint, int textLength, WireframeLine[] lineList)
        {
            int featureIndex = 0;

            // First to the right
            PointF upperLeft = new PointF(textStartPoint.X + 0.010416667f, textStartPoint.Y - 0.010416667f);
            PointF lowerRight = new PointF(textStartPoint.X + 0.10416666f, textStartPoint.Y + 0.15625f);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X + 0.020833334F;
                textStartPoint.Y = textStartPoint.Y - 0.020833334F;
                return;
            }

            // Then to the left
            upperLeft = new PointF(textStartPoint.X - 0.10416666f, textStartPoint.Y - 0.010416667f);
            lowerRight = new PointF(textStartPoint.X - 0.010416667f, textStartPoint.Y + 0.15625f);
            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X - 0.09375F;
                textStartPoint.Y = textStartPoint.Y - 0.020833334F;
                return;
            }

            // Try up
            upperLeft = new PointF(textStartPoint.X - 0.010416667f, textStartPoint.Y - 0.15625f);
            lowerRight = new PointF(textStartPoint.X + 0.10416666f, textStartPoint.Y - 0.010416667f);
            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X - 0.020833334F;
                textStartPoint.Y = textStartPoint.Y - 0.14583333F;
                return;
            }

            // Try down
            upperLeft = new PointF(textStartPoint.X - 0.010416667f, textStartPoint.Y + 0.010416667f);
            lowerRight = new PointF(textStartPoint.X + 0.10416666f, textStartPoint.Y + 0.15625f);
            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X - 0.020833334F;
                textStartPoint.Y = textStartPoint.Y + 0.020833334F;
                return;
            }

            // Try northeast
            upperLeft = new PointF(textStartPoint.X + 0.010416667f, textStartPoint.Y + 0.010416667f);
            lowerRight = new PointF(textStartPoint.X + 0.10416666f, textStartPoint.Y + 0.15625f);
            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X + 0.020833334F;
                textStartPoint.Y = textStartPoint.Y + 0.020833334F;
                return;
            }

            // Try southwest
            upperLeft = new PointF(textStartPoint.X - 0.10416666f, textStartPoint.Y - 0.15625f);
            lowerRight = new PointF(textStartPoint.X - 0.010416667f, textStartPoint.Y - 0.010416667f);
            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X - 0.09375F;
                textStartPoint.Y = textStartPoint.Y - 0.14583333F;
                return;
            }

            // Try northwest
            upperLeft = new PointF(textStartPoint.X + 0.010416667f, textStartPoint.Y - 0.15625f);
            lowerRight = new PointF(textStartPoint.X + 0.10416666f, textStartPoint.Y - 0.010416667f);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X + 0.020833334F;
                textStartPoint.Y = textStartPoint.Y - 0.14583333F;
                return;
            }

            // Try southeast
            upperLeft = new PointF(textStartPoint.X - 0.10416666f, textStartPoint.Y + 0.010416667f);
            lowerRight = new PointF(textStartPoint.X - 0.010416667f, textStartPoint.Y + 0.15625f);

            if (!LinesIntersectRectangle(upperLeft, lowerRight, featureIndex, lineList))
            {
                textStartPoint.X = textStartPoint.X - 0.09375F;
                textStartPoint.Y = textStartPoint.Y + 0.020833334F;
                return;
            }

            // If we still didn't get a place, just overlap
            textStartPoint.X = textStartPoint.X - 0.041666668F;
            textStartPoint.Y = textStartPoint.Y - 0.041666668F;
        }

        private bool LinesIntersectRectangle(PointF upperLeft, PointF lowerRight, int lineToIgnore,
            WireframeLine[] lineList)
        {
            // Calculate slopes and intercepts for the previous labels
            float? currentSlope = null;
            float? currentIntercept = null;

            // For each line segment check them for intersection with the rectangle
            for (int i = 0; i < lineList.Length; i++)
            {
                if (i != lineToIgnore)
                {
                    PointF firstPointOfOther;
                    PointF secondPointOfOther;
                    OrientLine(lineList[i], out firstPointOfOther, out secondPointOfOther);

                    CalculateSlopeAndIntercept(firstPointOfOther, secondPointOfOther, out currentSlope, out currentIntercept);

                    // Is it vertical
                    if (!currentSlope.HasValue)
                    {
                        if (upperLeft.X <= firstPointOfOther.X &&
                            firstPointOfOther.X <= lowerRight.X &&
                            upperLeft.Y <= secondPointOfOther.Y &&
                            lowerRight.Y >= firstPointOfOther.Y)
                        {
                            return true;
                        }
                    }

                    // It is not vertical
                    else
                    {
                        if (!currentSlope.HasValue || !currentIntercept.HasValue)
                        {
                            throw new InvalidOperationException("Error while laying out labels...null slope or intercept.");
                        }

                        // Check left side
                        float collisionWithLeftSide = currentSlope.Value * upperLeft.X + currentIntercept.Value;
                        if (firstPointOfOther.X <= upperLeft.X &&
                            upperLeft.X <= secondPointOfOther.X &&
                            upperLeft.Y <= collisionWithLeftSide &&
                            collisionWithLeftSide <= lowerRight.Y)
                        {
                            return true;
                        }

                        // Check right side
                        float collisionWithRightSide = currentSlope.Value * lowerRight.X + currentIntercept.Value;
                        if (firstPointOfOther.X <= lowerRight.X &&
                            lowerRight.X <= secondPointOfOther.X &&
                            upperLeft.Y <= collisionWithRightSide &&
                            collisionWithRightSide <= lowerRight.Y)
                        {
                            return true;
                        }

                        // Check top side
                        float collisionWithTopSide = ((upperLeft.Y - (float)currentIntercept.Value) /
                            (float)currentSlope.Value);

                        PointF tmp;

                        if (firstPointOfOther.Y > secondPointOfOther.Y)
                        {
                            tmp = secondPointOfOther;
                            secondPointOfOther = firstPointOfOther;
                            firstPointOfOther = tmp;
                        }

                        if (firstPointOfOther.Y <= upperLeft.Y &&
                            upperLeft.Y <= secondPointOfOther.Y &&
                            upperLeft.X <= collisionWithTopSide &&
                            collisionWithTopSide <= lowerRight.X)
                        {
                            return true;
                        }

                        // Check bottom side
                        float collisionWithBottomSide = ((lowerRight.Y - (float)currentIntercept.Value) /
                            (float)currentSlope.Value);

                        if (firstPointOfOther.Y <= lowerRight.Y &&
                            lowerRight.Y <= secondPointOfOther.Y &&
                            upperLeft.X <= collisionWithBottomSide &&
                            collisionWithBottomSide <= lowerRight.X)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        private void OrientLine(WireframeLine line, out PointF first, out PointF second)
        {
            // If it is a vertical line
            if (line.StartPoint.X == line.EndPoint.X)
            {
                if (line.StartPoint.Y <= line.EndPoint.Y)
                {
                    first = line.StartPoint; 
                    second = line.EndPoint;
                }
                else
                {
                    first = line.EndPoint; 
                    second = line.StartPoint;
                }
            }
            else
            {
                if (line.StartPoint.X <= line.EndPoint.X)
                {
                    first = line.StartPoint;
                    second = line.EndPoint;
                }
                else
                {
                    first = line.EndPoint;
                    second = line.StartPoint;
                }
            }
        }

        private void CalculateSlopeAndIntercept(PointF start, PointF end, out float? slope, out float? intercept)
        {
            // If it is a vertical line there is no slope or intercept
            if (start.X == end.X)
            {
                slope = null;
                intercept = null;
                return;
            }

            // If it isn't vertical then find it's slope and intercept
            slope = (end.Y - start.Y) / (end.X - start.X);
            intercept = start.Y - (slope * start.X);
        }

        private LineDirection GetLineDirection(PointF start, PointF end)
        {
            LineDirection lineDirection = LineDirection.DIAGONALUP;
            if (start.X == end.X)
                lineDirection = LineDirection.VERTICAL;
            else if (start.Y == end.Y)
                lineDirection = LineDirection.HORIZONTAL;
            else if ((start.Y < end.Y && start.X < end.X) ||
                (start.Y > end.Y && start.X > end.X))
            {
                lineDirection = LineDirection.DIAGONALDOWN;
            }
            else
                lineDirection = LineDirection.DIAGONALUP;
            
            return lineDirection;
        }

        private PointF FindCommonVertex(PointF newOne,
            PointF newTwo, PointF oldOne, PointF oldTwo)
        {
            if (newOne == oldOne)
                return newOne;
            if (newOne == oldTwo)
                return newOne;
            if (newTwo == oldOne)
                return newTwo;
            if (newTwo == oldTwo)
                return newTwo;

            return new PointF(-99999, -99999);
        }

        /// <summary>
        /// The Paint Event handler is where we do our custom drawing.  Here we draw a required scale
        /// and then modify our scale and translation values to fit the profile to the background control.  We 
        /// call a pure virtual method at the end of the paint event handler to draw the wire frame
        /// </summary>
        /// <param name="sender">object that fired the paint event.</param>
        /// <param name="e">Standard paint event args.</param>
        private void ProfileDrawBase_Paint(object sender, PaintEventArgs e)
        {
            //draw the new segment length and angle in the corner of the control.
            if (currentSketchState != ProfileSketchState.None)
            {
                Font myFont = new Font(this.Font.FontFamily, this.Font.Size + 2.0F, this.Font.Style);
                float tempAngle = 0.0F;

                if (CollectionManager.Instance.Parameters.ProfileBendingAngleMode.CurrentValue == ProfileAngleMode.Included)
                {
                    tempAngle = currentAngle;
                }
                else
                {
                    if (currentAngle < 0.0F)
                        tempAngle = -180.0F - currentAngle;
                    else
                        tempAngle = 180.0F - currentAngle;
                }

                PointF textOffset = new PointF(e.Graphics.VisibleClipBounds.Right - 100.0F, 
                                               e.Graphics.VisibleClipBounds.Top + 5.0F);
                PointF textOffset1 = new PointF(e.Graphics.VisibleClipBounds.Right - 100.0F, 
                        e.Graphics.VisibleClipBounds.Top + 30.0F);

                e.Graphics.DrawString(string.Format("{0}", FormatFunctions.ConvertToFormattedString(currentLength, 
                    ProfileEditorFeatureBase.SegmentLengthFormat, true)), myFont, Brushes.White, textOffset);

                e.Graphics.DrawString(string.Format("{0}", FormatFunctions.ConvertToFormattedString(tempAngle, 
                    ProfileEditorFeatureBase.AngleFormat, true)),
                    myFont, Brushes.White, textOffset1);
                myFont.Dispose();
            }

            DrawProfile(e.Graphics);
        }
        #endregion
        #region code moved over from the designer file
        protected void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProfileDrawBase
            // 
            this.Paint += new PaintEventHandler(ProfileDrawBase_Paint);
            this.ResumeLayout();
        }

        /// <summary>
        /// Helper method to draw the profile.
        /// </summary>
        private void DrawProfile(Graphics graphics)
        {
            float dotsPerInch = graphics.DpiX;
            Padding = new Padding((int)(dotsPerInch / 4.0f));
            if (featureList.Count > 0)
            {
                // Update our profile feature labels
                WireframeManager.Instance.UpdateProfileFeatureLabels(featureList);
                
                //find out what scale factor to draw the object at.
                CalculateRadiusLabelIndexes(lineList.ToArray());
                CalculateScaleFactorAndTranslation(dotsPerInch, ref profileScaleFactor);
                //perform any manipulation needed to get the graphics object copy to the proper state.  Try to make the original graphics
                //object the same for any controls that call base methods.
                #region build and draw the profile
                SetupGraphicsObject(graphics);
                PrepBeforeDrawingProfile(graphics, ref profileScaleFactor);
                //declare the local variable we will be using to draw the all the points.
                scaledLineList.Clear();
                PointF startPoint;
                PointF endPoint;
                //build the list of scaled points.                
                for (int lineIndex = 1; lineIndex < lineList.Count; lineIndex++)
                {
                    startPoint = lineList[lineIndex].StartPoint;
                    endPoint = lineList[lineIndex].EndPoint;

                    startPoint.X = (float)Math.Round((lineList[lineIndex].StartPoint.X * profileScaleFactor), 4);
                    startPoint.Y = (float)Math.Round((lineList[lineIndex].StartPoint.Y * -1 * profileScaleFactor), 4);
                    endPoint.X = (float)Math.Round((lineList[lineIndex].EndPoint.X * profileScaleFactor), 4);
                    endPoint.Y = (float)Math.Round((lineList[lineIndex].EndPoint.Y * -1 * profileScaleFactor), 4);

                    scaledLineList.Add(new WireframeLine(lineList[lineIndex].Index,
                                                         lineList[lineIndex].Type, startPoint, endPoint, 0, 0));
                }


                //this is the method where we add in the paint into the lines, the slug indicators, 
                //and do any animation necessary.
                AddVertexesToLineList();

                //make sure the label placement state is reset before drawing the labels
                if (drawLabels)
                {
                    previousLineStart = PointF.Empty;
                    previousLineEnd = PointF.Empty;
                    previousLineFeatureIndex = -1;
                    CalculateRadiusLabelIndexes(lineList.ToArray());
                }

                
                //For the finished profile itself, draw the wireframe, draw the labels 
                //or all dimensions if labels are not selected, handle the display of the vertex indicator        
                for (int index = 0; index < scaledLineList.Count; index++)
                {
                    DrawLine(graphics, scaledLineList[index].StartPoint, scaledLineList[index].EndPoint,
                        scaledLineList[index].Type, scaledLineList[index].Index);
                    if (drawLabels)
                    {
                        // vertex markers carry the index of the point, not of a feature: they get no label
                        if(AllowedToDrawLabel(scaledLineList[index].Index, index) && scaledLineList[index].Type != WireframeType.Poly &&
                            scaledLineList[index].Type != WireframeType.Radius && scaledLineList[index].Type != WireframeType.StartPoint)
                            {
                                DrawLabel(graphics, scaledLineList.ToArray(), index);
                            }
                    }
                }

                //For a finished profile, draw the vertex indicator.
                if (this is FinishedProfileDraw)
                {
                    WireframeLine l = scaledLineList[scaledLineList.Count - 1];
                    (this as FinishedProfileDraw).DrawActiveVertexIndicator(graphics, l.StartPoint, l.EndPoint, l.Type);
                }                


                if (!drawLabels)
                {
                    DrawAllDimensions(graphics, scaledLineList.ToArray());
                }                    
                #endregion
            }
            else
            {                
                ResetTranslation(dotsPerInch);  //needed for proper mouse behavior
                scaledLineList.Clear();
                SetupGraphicsObject(graphics);
                PrepBeforeDrawingProfile(graphics, ref profileScaleFactor);
            }
        }

        private void CalculateRadiusLabelIndexes(WireframeLine[] lineList)
        {
            radiusIndexList.Clear();
            int lastIndex = -1;
            for (int i = 1; i < lineList.Length; i ++)
            {
                if (lineList[i].Type != WireframeType.Poly &&
                    lineList[i].Index == lastIndex)
                {
                    int firstRadiusIndex = i - 1;
                    int lastRadiusIndex = i;
                    for (int current = i + 1; current < lineList.Length; current++)
                    {
                        if (lineList[current].Type == WireframeType.Poly ||
                            lineList[current].Index != lastIndex)
                        {
                            break;
                        }
                        else
                        {
                            lastRadiusIndex = current;
                        }
                    }

                    radiusIndexList.Add(new Pair<int, int>(lastIndex, ((lastRadiusIndex + firstRadiusIndex) / 2)));
                    i = lastRadiusIndex;
                }
                lastIndex = lineList[i].Index;
            }
        }

        private bool AllowedToDrawLabel(int featureIndex, int listIndex)
        {
            bool returnValue = true;
            foreach (Pair<int, int> pair in radiusIndexList)
            {
                if (pair.First == featureIndex &&
                    pair.Second != listIndex + 1)
                {
                    returnValue = false;
                    break;
                }
            }
            return returnValue;
        }
        #endregion
        #region other helper methods
        /// <summary>
        /// Helper method to setup the graphics object with various variables including PageUnit,
        /// SmoothingMode, and TranslateTransform.  It allows for zooming and panning.
        /// </summary>
        protected void SetupGraphicsObject(Graphics graphics)
        {
            graphics.PageUnit = GraphicsUnit.Inch;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            if (leftRightOffset == 0 && upDownOffset == 0)
            {
                graphics.TranslateTransform(xTranslationPosition, yTranslationPosition);
            }
            else
            {
                float tempXTranslationPosition = xTranslationPosition;
                float tempYTranslationPosition = yTranslationPosition;

                tempXTranslationPosition += leftRightOffset / 2;
                tempYTranslationPosition += upDownOffset / 2;

                graphics.TranslateTransform(tempXTranslationPosition, tempYTranslationPosition);

            }
        }
        #endregion
    }
}
