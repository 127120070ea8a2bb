/*
 * Renders a profile, an ordered feature list of segments alternating with angles, hems, radii or
 * rolls, as a wireframe in a Windows Forms control, and lets the user sketch it with the mouse.
 * RebuildLineList turns featureList into lineList through WireframeManager and flags a rescale.
 * The overrides CalculateScaleFactorAndTranslation, AddVertexesToLineList, DrawLine,
 * DrawPaintIndicator and DrawAllDimensions fit, mark up and label that geometry. A mouse down
 * picks a sketch state from what was hit, mouse moves preview the edit by changing featureList in
 * place, and mouse up commits it by raising FeaturesRemoved, FeaturesInserted,
 * OrientationAngleChanged or FeatureClicked, then sets the state back to None. Feature and vertex
 * indices share one number space: an angle or hem at index k is also vertex k, the point after the
 * last segment is lastFeatureIndex + 1, and 999 marks the start point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Business.Managers.DataObjects;
using DRADEREX.Pathfinder.Utilities.Math;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.CoreUserControls.Images;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw
{
    /// <summary>
    /// Sketch bookkeeping lives in members inherited from ProfileDrawBase: featureList, lineList,
    /// scaledLineList, SelectedIndex, currentSketchState, lastFeatureIndex and firstFeatureIndex.
    /// Every override and point-index property here reads or writes them, so changing what one of
    /// them means affects hit testing, highlighting and committing together.
    /// </summary>
    internal class FinishedProfileDraw : ProfileDrawBase
    {
        #region DELEGATE_DEFINITIONS

        /// <summary>
        /// Backing delegate for the FeaturesInserted event. The explicit add and remove accessors
        /// combine handlers into it, and Fire_FeaturesInserted invokes it only after a null check,
        /// because invoking the field with no handlers attached would throw.
        /// </summary>
        FeaturesInsertedDelegate eventFeaturesInserted;

        #endregion

        #region EVENT_DEFINITIONS

        /// <summary>
        /// Raised from OnMouseDown with the hit index: featureList.Count for empty space, 999 for
        /// the start point, otherwise a feature or vertex index. It is also raised from a committed
        /// orientation drag in HandleMoveFeatures, with 0 or 1.
        /// </summary>
        public event Int32Delegate FeatureClicked;
        /// <summary>
        /// Declared with explicit accessors so that raising it goes through eventFeaturesInserted.
        /// Handlers receive the insert position and the features in order. A position of -1 means
        /// append, which is how InsertMultipleFeatures reads it.
        /// </summary>
        public event FeaturesInsertedDelegate FeaturesInserted
        {
            add { eventFeaturesInserted += value; }
            remove { eventFeaturesInserted -= value; }
        }
        /// <summary>
        /// Handlers receive indices in the order the sketch code wants them removed. RemoveFeatures
        /// applies RemoveAt in list order, so a list such as [index + 1, index] must stay
        /// descending for the second index to still name the intended feature.
        /// </summary>
        public event Int32ListDelegate FeaturesRemoved;
        /// <summary>
        /// Carries the snapped angle, in 5 degree steps, whenever the dragged point hangs directly
        /// off the start point. The drag then changes the whole profile's starting orientation
        /// instead of a bend.
        /// </summary>
        public event FloatDelegate OrientationAngleChanged;
        /// <summary>
        /// Raised only for a sketch click on empty space while ProfileIsValid is false. When both
        /// conditions hold, it is raised instead of RadiusFeatureSketchAttempted.
        /// </summary>
        public event EmptyDelegate InvalidProfileSketchAttempted;
        /// <summary>
        /// Raised for a sketch click on empty space when the profile is valid but holds a radius
        /// feature, because sketching does not start on such profiles.
        /// </summary>
        public event EmptyDelegate RadiusFeatureSketchAttempted;        

        #endregion

        #region PRIVATE_VARIABLE_DECLARATIONS

        /// <summary>
        /// Direction of a segment as GetVectorDirection classifies it. NORTH means Y decreases from
        /// start to end with X unchanged, SOUTH that Y increases, EAST that X increases with Y
        /// unchanged. DrawPaintIndicator chooses the marker's rotation and offset for each value.
        /// </summary>
        private enum VectorDirection
        {
            EAST = 0,
            NORTHEAST = 1,
            NORTH = 2,
            NORTHWEST = 3,
            WEST = 4,
            SOUTHWEST = 5,
            SOUTH = 6,
            SOUTHEAST = 7
        };

        /// <summary>
        /// Painted-side marker, loaded once. DrawPaintIndicator rotates clones of it, so this
        /// master keeps its original orientation. CleanupControls disposes it.
        /// </summary>
        private Image paintImage;
        /// <summary>
        /// Marker size in inches. For a bitmap, Image.PhysicalDimension is in pixels, so dividing
        /// by the DPI converts it: 48 pixels at 96 DPI gives 0.5. These sizes are the offsets that
        /// push the marker to one side of a segment.
        /// </summary>
        private float paintImageActualHeight;
        private float paintImageActualWidth;
        /// <summary>
        /// Half sizes are precomputed so the marker can be centred on a segment's midpoint along
        /// one axis.
        /// </summary>
        private float paintImageActualHalfHeight;
        private float paintImageActualHalfWidth;
        /// <summary>
        /// Scale and translation cached by CalculateScaleFactorAndTranslation and ResetTranslation
        /// while no sketch is active. During a drag the cached translation is reused, so the
        /// drawing does not shift under the cursor. The value -1 marks a cache that is being
        /// recomputed.
        /// </summary>
        private float lastScaleFactor;
        private float lastXTranslationPosition;
        private float lastYTranslationPosition;
        /// <summary>
        /// Set by Dispose so that CleanupControls runs at most once.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Orientation passed to WireframeManager whenever the wireframe is rebuilt, so any change
        /// to it requires RebuildLineList.
        /// </summary>
        private float startOrientationAngle;
        private PaintedSide profilePaintedSide;
        /// <summary>
        /// Gates DrawAllDimensions. The setter does not redraw, so a change shows on the next
        /// paint.
        /// </summary>
        private bool drawDimensions;
        /// <summary>
        /// Gates all mouse-driven sketch handling. Hit reporting through FeatureClicked also
        /// happens only while this is true, because OnMouseDown nests it inside the same check.
        /// </summary>
        private bool sketchingEnabled;        
        /// <summary>
        /// Angle magnitude in degrees below which a sketched bend becomes an open hem; below half
        /// of it the bend becomes a closed hem. With the default 10, a 7 degree bend is an open hem
        /// and a 4 degree bend a closed hem.
        /// </summary>
        private float angleToHemThreshold;
        /// <summary>
        /// Grid that sketched lengths are rounded to; GetSnapTo converts it to inches.
        /// </summary>
        private ProfileSketchSnapTo lengthSnapTo;
        /// <summary>
        /// Step in degrees that sketched bend angles are rounded to. Orientation drags use a fixed
        /// 5 instead.
        /// </summary>
        private int angleSnapTo;

        #endregion

        #region CONSTRUCTORS

        public FinishedProfileDraw()
		{
        	InitializeInstanceVariables();
            InitializeUI();

            // Mouse handlers are attached only in the Load handler, so no sketch input is
            // processed before the control has loaded.
            Load += new EventHandler(FinishedProfileDraw_Load);
        }
        private void InitializeInstanceVariables()
        {
            // Defaults: sketching off, no painted side, no dimensions, an eighth-inch length snap,
            // a 15 degree angle snap and a 10 degree hem threshold.
            sketchingEnabled = false;
            angleToHemThreshold = 10.0f;
            angleSnapTo = 15;
            lengthSnapTo = ProfileSketchSnapTo.Length_Eighth;
            startOrientationAngle = 0.0f;
            profilePaintedSide = PaintedSide.None;
            drawDimensions = false;
        }
        private void InitializeUI()
		{
            // AllPaintingInWmPaint with UserPaint makes each repaint run through the control's own
            // paint code in a single buffered pass. ResizeRedraw repaints the whole control on
            // resize, so the fit recomputed from the new client size appears.
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            // The marker's size in inches is derived once below and reused by every
            // DrawPaintIndicator call.
            paintImage = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.ProfilePaintedSideIndicator);
            paintImageActualHeight = paintImage.PhysicalDimension.Height / paintImage.VerticalResolution;
            paintImageActualWidth = paintImage.PhysicalDimension.Width / paintImage.HorizontalResolution;
            paintImageActualHalfHeight = paintImageActualHeight / 2.0f;
            paintImageActualHalfWidth = paintImageActualWidth / 2.0f;
        }
        private void RegisterUIEvents()
        {
            // Called once, from the Load handler; UnregisterUIEvents detaches the same three
            // handlers.
            MouseDown += new MouseEventHandler(OnMouseDown);
            MouseMove += new MouseEventHandler(OnMouseMove);
            MouseUp += new MouseEventHandler(OnMouseUp);
        }

        private void InitializeOnLoad()
        { 
        }
        
        private void TranslateUIText()
        { 
        }

        #endregion

        #region DESTRUCTORS

        /// <summary>
        /// The finalizer passes false, so CleanupControls, which touches other managed objects, is
        /// skipped on that path.
        /// </summary>
        ~FinishedProfileDraw() { Dispose(false); }

        protected override void Dispose(bool disposing)
        {
            // Control cleanup runs only for an explicit Dispose, and only the first time.
            // isDisposed is set either way, so a later explicit Dispose after a finalizer run also
            // skips it.
            if (!isDisposed && disposing)
            {
                CleanupControls();
            }
            isDisposed = true;
            base.Dispose(disposing);
        }
        protected override void CleanupControls()
        {
            base.CleanupControls();

            // The control is hidden and layout suspended before the handlers are detached, so no
            // paint or mouse event reaches it part way through cleanup. The marker image is freed
            // last.
            Visible = false;
            SuspendLayout();
            UnregisterUIEvents();

            if (null != paintImage)
            {
                paintImage.Dispose();
            }
        }
        protected override void UnregisterUIEvents()
        {
            // Removing a newly created delegate works because delegates compare equal when they
            // wrap the same method on the same target.
            MouseDown -= new MouseEventHandler(OnMouseDown);
            MouseMove -= new MouseEventHandler(OnMouseMove);
            MouseUp -= new MouseEventHandler(OnMouseUp);
        }

        #endregion

        #region PUBLIC_PROPERTIES

        public float StartOrientationAngle
        {
            get { return startOrientationAngle; }
            set
            {
                // Assigning the current value does nothing. Any other value moves every line, so
                // the wireframe is rebuilt before the synchronous Refresh.
                if (value != startOrientationAngle)
                {
                    startOrientationAngle = value;
                    RebuildLineList();
                    Refresh();
                }
            }
        }
        public PaintedSide ProfilePaintedSide
        {
            get { return profilePaintedSide; }
            set
            {
                // Only the marker and the PAINTED label depend on this, so a repaint is enough and
                // the line list is kept.
                if (value != profilePaintedSide)
                {
                    profilePaintedSide = value;
                    Refresh();
                }
            }
        }

        public bool DrawDimensions
        {
            get { return drawDimensions; }
            set { drawDimensions = value; }
        }

        public bool SketchingEnabled
        {
            get { return sketchingEnabled; }
            set { sketchingEnabled = value; }
        }
        public float AngleToHemThreshold
        {
            get { return angleToHemThreshold; }
            set { angleToHemThreshold = value; }
        }
        public ProfileSketchSnapTo LengthSnapTo
        {
            get { return lengthSnapTo; }
            set { lengthSnapTo = value; }
        }
        public int AngleSnapTo
        {
            get { return angleSnapTo; }
            set { angleSnapTo = value; }
        }

        #endregion

        #region PUBLIC_METHODS

        /// <summary>
        /// Inserts at the current SelectedIndex, so the new feature takes that slot and the old
        /// occupant moves one place on. With [S, A, S] and 2 selected, the list becomes [S, A, new,
        /// S] and 2 stays selected, now naming the new feature.
        /// </summary>
        public void AddFeature(IProfileFeature featureToAdd)
        {
            int currentIndex = SelectedIndex;
            // SelectedIndex is parked at -1 across the insert and the rebuild, then restored to
            // the same number.
            SelectedIndex = -1;

            featureList.Insert(currentIndex, featureToAdd);
            // lastFeatureIndex moves to the new last position. EndPointIndex and the preview
            // trimming in HandleAddFeatures both depend on it.
            lastFeatureIndex = featureList.Count - 1;

            RebuildLineList();

            SelectedIndex = currentIndex;
            Refresh();
        }
        /// <summary>
        /// A start index of -1 appends the features in their given order. Any other start index
        /// inserts them from last to first at the same position, so they still land in order.
        /// SelectedIndex is not touched.
        /// </summary>
        public void InsertMultipleFeatures(int startIndex, IList<IProfileFeature> features)
        {
            if (-1 == startIndex)
            {
                foreach (IProfileFeature feature in features)
                {
                    featureList.Add(feature);
                }
            }
            else
            {
                // Example: start 1 with [X, Y] inserts Y at 1 and then X at 1, giving [.., X, Y,
                // ..].
                for (int i = features.Count - 1; i >= 0; i--)
                {
                    featureList.Insert(startIndex, features[i]);
                }
            }

            // Advancing lastFeatureIndex marks the inserted features as committed, so
            // HandleAddFeatures no longer strips them as preview leftovers.
            lastFeatureIndex = featureList.Count - 1;

            RebuildLineList();

            Refresh();
        }
        /// <summary>
        /// Removes features and repositions the selection, resetting the view when the list becomes
        /// empty.
        /// </summary>
        public void RemoveFeatures(IList<int> featureIndexList, bool retainSelectedIndex)
        {
            int currentIndex = SelectedIndex;
            SelectedIndex = -1;

            // Indices are removed one at a time in the given order, and each RemoveAt shifts later
            // items down, so callers pass them descending. [4, 3] on [S0, A1, S2, A3, S4] leaves
            // [S0, A1, S2].
            foreach (int index in featureIndexList)
            {
                featureList.RemoveAt(index);
            }
            // The committed end moves to the new last index, or -1 when the list is now empty.
            lastFeatureIndex = featureList.Count - 1;            

            RebuildLineList();

            // featureList.Count is itself a valid selection, the point after the last feature. A
            // retained index is therefore clamped to it, and with retention off the selection
            // moves to that end point.
            if (retainSelectedIndex)
            {
                if (currentIndex > featureList.Count)
                {
                    SelectedIndex = featureList.Count;
                }
                else
                {
                    SelectedIndex = currentIndex;
                }
            }
            else
            {
                SelectedIndex = featureList.Count;
            }

            // With nothing left to show, pan, zoom and translation return to their defaults. A
            // temporary Graphics supplies the screen DPI that ResetTranslation needs.
            if (0 == featureList.Count)
            {
                ResetPanAndZoom();
                using (Graphics g = CreateGraphics())
                {
                    ResetTranslation(g.DpiX);
                }
            }

            Refresh();   
        }
        /// <summary>
        /// Writes one property of the feature at featureIndex and rebuilds the wireframe to match.
        /// A property type not listed in the switch changes nothing but still triggers a rebuild
        /// and refresh.
        /// </summary>
        public void UpdateFeature(int featureIndex, ProfileEditor.Features.FeaturePropertyType propertyType, float changedValue)
        {
            IProfileFeature feature = featureList[featureIndex];

            switch (propertyType)
            {
                case ProfileEditor.Features.FeaturePropertyType.Angle:
                    feature.Angle = changedValue;
                    break;
                case ProfileEditor.Features.FeaturePropertyType.Arc:
                    feature.Arc = changedValue;
                    break;
                case ProfileEditor.Features.FeaturePropertyType.Length:
                    feature.Length = changedValue;
                    break;
                // The open hem position maps to ClampClosedPosition, and further down the teardrop
                // offset maps to HemOffset.
                case ProfileEditor.Features.FeaturePropertyType.OpenHemPosition:
                    feature.ClampClosedPosition = changedValue;
                    break;
                case ProfileEditor.Features.FeaturePropertyType.Quality:
                    // Quality arrives as a float and is truncated through int before the enum
                    // cast, so 2.7 becomes value 2.
                    feature.Quality = (Quality)((int)changedValue);                    
                    break;
                case ProfileEditor.Features.FeaturePropertyType.Radius:
                    feature.Radius = changedValue;
                    break;
                case ProfileEditor.Features.FeaturePropertyType.TeardropOffset:
                    feature.HemOffset = changedValue;
                    break;
            }

            RebuildLineList();
            Refresh();
        }

        #endregion

        #region EVENT_HANDLERS

        private void FinishedProfileDraw_Load(Object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary>
        /// Commits the drag that OnMouseDown started. The point is mapped into unscaled profile
        /// coordinates, with Y up and in the same space as lineList, and the handler is called with
        /// commit true so it raises the edit events.
        /// </summary>
        private void OnMouseUp(Object sender, MouseEventArgs e)
        {
            if (sketchingEnabled)
            {
                clickedPoint = UntranslatedAndUnscaledPoint(e.Location, false);
                
                if(ProfileSketchState.CreateNewPointAtEnd == currentSketchState ||
                    ProfileSketchState.CreateNewPointAtBeginning == currentSketchState)
                {
                    HandleAddFeatures(clickedPoint, true);
                    // Pan offsets accumulated by AutoPan during the drag are cleared once the edit
                    // is committed.
                    UpDownOffset = 0.0f;
                    LeftRightOffset = 0.0f;
                }
                else if(ProfileSketchState.MovePointBeforeActiveMidPoint == currentSketchState ||
                    ProfileSketchState.MovePointAfterActiveMidPoint == currentSketchState ||
                    ProfileSketchState.MoveExistingBeginningPoint == currentSketchState ||
                    ProfileSketchState.MoveExistingEndPoint == currentSketchState)
                {
                    HandleMoveFeatures(clickedPoint, true);
                    UpDownOffset = 0.0f;
                    LeftRightOffset = 0.0f;
                } 
                
                // Returning to None means the next CalculateScaleFactorAndTranslation fits the
                // profile afresh instead of reusing the drag-time translation.
                currentSketchState = ProfileSketchState.None;
                
                Console.WriteLine("Mouse Up Event...Exit SKETCH Mode");
                Invalidate();
            }
        }
        /// <summary>
        /// Previews a drag. Only the states set by OnMouseDown trigger a preview, so moving the
        /// mouse with no drag in progress leaves featureList unchanged.
        /// </summary>
        private void OnMouseMove(Object sender, MouseEventArgs e)
        {
            if (sketchingEnabled)
            {
                clickedPoint = UntranslatedAndUnscaledPoint(e.Location, false);

                if(ProfileSketchState.CreateNewPointAtEnd == currentSketchState ||
                    ProfileSketchState.CreateNewPointAtBeginning == currentSketchState)
                {
                    // AutoPan may clamp the point to the visible area and nudge the pan offsets
                    // before the preview uses the point.
                    AutoPan(ref clickedPoint);
                    HandleAddFeatures(clickedPoint, false);
                }
                else if (ProfileSketchState.MovePointBeforeActiveMidPoint == currentSketchState ||
                    ProfileSketchState.MovePointAfterActiveMidPoint == currentSketchState ||
                    ProfileSketchState.MoveExistingBeginningPoint == currentSketchState ||
                    ProfileSketchState.MoveExistingEndPoint == currentSketchState)
                {
                    AutoPan(ref clickedPoint);
                    HandleMoveFeatures(clickedPoint, false);
                }

                // Invalidates on every move while sketching, whether or not a drag is in progress.
                Invalidate();
            }
        }
        private void OnMouseDown(Object sender, MouseEventArgs e)
        {
            // Hit testing uses scaled world space because scaledLineList, which
            // ClosestFeatureToPoint searches, is in that space. A segment counts as hit at a
            // distance of 0.25 or less; a vertex at less than 0.25.
            PointF eventLoc = UntranslatedAndUnscaledPoint(e.Location, true);
            int index = ClosestFeatureToPoint(eventLoc, 0.25f);
            bool notifyAboutSelectedIndex = true;

            if (sketchingEnabled)
            {
                Console.WriteLine("Mouse Down Event...Enter SKETCH Mode");
                // The sketch handlers need the unscaled point instead, to match lineList and the
                // reference lines built from it.
                eventLoc = UntranslatedAndUnscaledPoint(e.Location, false);
                
                // Sketching starts only on a valid profile with no radius. Empty space begins a
                // new bend and segment at the end, the end vertex starts an end-point drag, and
                // the point after the active vertex starts a drag of that point. Any other hit
                // starts nothing.
                if (ProfileIsValid && !ProfileContainsRadius)
                {
                    // Nothing within reach of the click.
                    if (-1 == index)
                    {
                        // empty area, create new segment from active endpoint.
                        Console.WriteLine("Nothing selected, so create new segment from active endpoint.");
                        currentSketchState = ProfileSketchState.CreateNewPointAtEnd;
                        HandleAddFeatures(eventLoc, false);
                    }
                    else // feature selected
                    {
                        Console.WriteLine("A feature has been selected...");
                        // The end vertex is selected so that ActiveMidPointIndex, and through it
                        // PreviousPointToMidPointIndex, resolve around the end point for the rest
                        // of the drag. FeatureClicked is withheld for drags.
                        if (index == EndPointIndex) // endpoint
                        {
                            Console.WriteLine("Move active end point.");
                            currentSketchState = ProfileSketchState.MoveExistingEndPoint;
                            SelectedIndex = index;
                            notifyAboutSelectedIndex = false;
                            HandleMoveFeatures(eventLoc, false);
                        }
                        else if (index == NextPointToMidPointIndex) // point after mid point
                        {
                            // NextPointToMidPointIndex was evaluated against the selection from
                            // before this click, so this branch matches only the point directly
                            // after the already active vertex. The selection is left unchanged, so
                            // the active vertex stays the drag's pivot.
                            Console.WriteLine("Move point AFTER active midpoint.");
                            currentSketchState = ProfileSketchState.MovePointAfterActiveMidPoint;
                            notifyAboutSelectedIndex = false;
                            HandleMoveFeatures(eventLoc, false);
                        }
                    }
                }
                else if(!ProfileIsValid || ProfileContainsRadius)
                {
                    if (-1 == index)
                    {
                        // An invalid profile is reported ahead of one with a radius, and only for
                        // clicks on empty space.
                        if (!ProfileIsValid && null != InvalidProfileSketchAttempted)
                        {
                            InvalidProfileSketchAttempted();
                        }
                        else if (ProfileContainsRadius && null != RadiusFeatureSketchAttempted)
                        {
                            RadiusFeatureSketchAttempted();
                        }            
                    }
                }

                // An empty-area click reports featureList.Count and selects that end position. A
                // start-point hit selects 999. Any other hit is reported without this method
                // changing SelectedIndex.
                if (notifyAboutSelectedIndex && null != FeatureClicked)
                {
                    if (-1 == index) // background image was selected
                    {
                        index = featureList.Count;
                        SelectedIndex = featureList.Count;
                    }
                    if (StartPointIndex == index) // start point was selected
                    {
                        SelectedIndex = StartPointIndex;
                    }

                    FeatureClicked(index);
                }
            }
        }

        #endregion

        #region PRIVATE_PROPERTIES

        protected Brush PaintedSideTextBrush
        {
            get { return Brushes.Green; }
        }
        /// <summary>
        /// Returns a new bold 12 point font on every read. The caller owns it and must dispose it,
        /// as DrawPaintedSideDimensionIndicator does.
        /// </summary>
        protected Font PaintedSideTextFont
        {
            get { return new Font(Font.FontFamily, 12f, FontStyle.Bold); }
        }
        /// <summary>
        /// Visible profile bounds, found by mapping client corners back through
        /// UntranslatedAndUnscaledPoint. Because that method negates Y, the top-left corner yields
        /// the minimum X and maximum Y, and the bottom-right corner the maximum X and minimum Y.
        /// </summary>
        private float CurrentMinXPosition
        {
            get { return UntranslatedAndUnscaledPoint(new Point(0, 0), false).X; }
        }
        private float CurrentMaxXPosition
        {
            get { return UntranslatedAndUnscaledPoint(new Point(Width, Height), false).X; }
        }
        private float CurrentMinYPosition
        {
            get { return UntranslatedAndUnscaledPoint(new Point(Width, Height), false).Y; }
        }
        private float CurrentMaxYPosition
        {
            get { return UntranslatedAndUnscaledPoint(new Point(0, 0), false).Y; }
        }

        /// <summary>
        /// Fixed index 999 stands for the start point in vertex markers, hit results, SelectedIndex
        /// and the point-index properties below.
        /// </summary>
        private int StartPointIndex
        {
            get { return 999; } 
        }
        /// <summary>
        /// Vertex index of the free end where new segments are added. If the profile ends in an
        /// angle or hem after a segment, it is that bend's own index. If it ends in a segment after
        /// a bend, it is one past the segment: [S0, A1, S2] gives 3. No features, or
        /// lastFeatureIndex -1, gives the start point. Any other pattern, such as two segments in a
        /// row, gives -1.
        /// </summary>
        private int EndPointIndex
        {
            get
            {
                int index = -1;

                if (featureList.Count > 0 && -1 != lastFeatureIndex) // multiple features exist
                {
                    if (-1 != lastFeatureIndex &&
                        featureList[lastFeatureIndex].IsAngleOrHem &&
                        ((lastFeatureIndex != 0 &&
                            featureList[lastFeatureIndex - 1].IsSegment) ||
                        lastFeatureIndex == 0))
                    {
                        index = lastFeatureIndex;
                    }
                    if (-1 != lastFeatureIndex &&
                        featureList[lastFeatureIndex].IsSegment &&
                        ((lastFeatureIndex == 0) ||
                        (lastFeatureIndex != 0 && featureList[lastFeatureIndex - 1].IsAngleOrHem)))
                    {
                        index = lastFeatureIndex + 1;
                    }
                }
                else // no features exist
                {
                    index = StartPointIndex;
                }

                return index;
            }
        }
        /// <summary>
        /// The vertex the current selection names: a selected angle or hem, the end position
        /// featureList.Count when the last feature is a segment, or the start point. A selected
        /// segment or an empty list gives -1. With [S0, A1, S2], selections 1 and 3 give 1 and 3,
        /// while 0 gives -1.
        /// </summary>
        private int ActiveMidPointIndex
        {
            get
            {
                int index = -1;

                if (featureList.Count > 0)
                {
                    if (-1 != SelectedIndex && SelectedIndex < featureList.Count)
                    {
                        if (featureList[SelectedIndex].IsAngleOrHem)
                        {
                            index = SelectedIndex;
                        }
                    }
                    else if (SelectedIndex == featureList.Count &&
                        featureList[SelectedIndex - 1].IsSegment) // means it's the endpoint.
                    {
                        index = SelectedIndex;
                    }
                    else if (SelectedIndex == StartPointIndex) // means it's the start point.
                    {
                        index = SelectedIndex;
                    }
                }

                return index;
            }
        }
        /// <summary>
        /// Vertex before the active one across a single segment, used as the pivot when the end
        /// point is dragged. Two back counts when that slot is an angle or hem and the slot between
        /// is a segment: active 3 in [S0, A1, S2, A3, S4] gives 1. For the vertex just after
        /// firstFeatureIndex it is the start point when the first feature is a segment. Otherwise
        /// -1.
        /// </summary>
        private int PreviousPointToMidPointIndex
        {
            get
            {
                int index = -1;
                int activeIndex = ActiveMidPointIndex;

                if (-1 != activeIndex)
                {
                    if (activeIndex > firstFeatureIndex + 1 &&
                        activeIndex != StartPointIndex)
                    {
                        if (featureList[activeIndex - 2].IsAngleOrHem &&
                            featureList[activeIndex - 1].IsSegment)
                        {
                            index = activeIndex - 2;
                        }
                    }
                    else if (activeIndex == firstFeatureIndex + 1)
                    {
                        if (featureList[firstFeatureIndex].IsSegment)
                        {
                            index = StartPointIndex;
                        }
                    }
                }

                return index;
            }
        }
        /// <summary>
        /// Vertex after the active one across a single segment. Two on counts when that slot is a
        /// bend with a segment between. Just before a final segment it is the end position
        /// lastFeatureIndex + 1. With the start point active, it is vertex 1 when the list opens
        /// [S, A, ...] with more than two features. [S0, A1, S2] with 1 active gives 3; with the
        /// start point active it gives 1.
        /// </summary>
        private int NextPointToMidPointIndex
        {
            get
            {
                int index = -1;
                int activeIndex = ActiveMidPointIndex;

                if (-1 != activeIndex)
                {
                    if (activeIndex < lastFeatureIndex - 1)
                    {
                        if (featureList[activeIndex + 2].IsAngleOrHem &&
                            featureList[activeIndex + 1].IsSegment)
                        {
                            index = activeIndex + 2;
                        }
                    }
                    else
                    {
                        if (activeIndex == lastFeatureIndex - 1)
                        {
                            if (featureList[lastFeatureIndex].IsSegment)
                            {
                                index = lastFeatureIndex + 1;
                            }
                        }
                        else if (activeIndex == StartPointIndex)
                        {
                            if (featureList.Count > 2 &&
                                featureList[0].IsSegment &&
                                featureList[1].IsAngleOrHem)
                            {
                                index = 1;
                            }
                        }
                    }
                }

                return index;
            }
        }
        /// <summary>
        /// Line whose Second point is the pivot for a new segment. With no features it is a unit
        /// line ending at the origin where RebuildLineList starts the profile, so the angle is
        /// measured against the +X axis. Otherwise it is the last segment taken start to end, so
        /// that segment's end is the pivot.
        /// </summary>
        private Pair<PointF, PointF> EndPointReferenceLine
        {
            get
            {
                int index = EndPointIndex;

                if (-1 != index)
                {
                    if (StartPointIndex == index)
                    {
                        return new Pair<PointF, PointF>(new PointF(1, 0), new PointF(0, 0));
                    }
                    else
                    {
                        // The segment ending at the end vertex has feature index EndPointIndex -
                        // 1.
                        return GetLineWithFeatureIndex(index - 1, true);
                    }
                }

                return null;
            } 
        }
        /// <summary>
        /// Reference for dragging the end point, which redefines the bend before the last segment
        /// and that segment's length. With [S0, A1, S2] the end is 3 and the reference is segment
        /// 0, pivoting at vertex 1. A lone first segment returns the unit line at the origin,
        /// making the drag an orientation change. Index 2, the start point and non-alternating
        /// patterns give null, so the drag yields no result.
        /// </summary>
        private Pair<PointF, PointF> MoveEndPointReferenceLine
        {
            get
            {
                int index = EndPointIndex;

                if (-1 != index)
                {
                    if (StartPointIndex == index)
                    {
                        return null;
                    }
                    else if (index <= 2)
                    {
                        if (1 == index && featureList[index - 1].IsSegment)
                        {
                            return new Pair<PointF, PointF>(new PointF(1, 0), new PointF(0, 0));
                        }
                    }
                    else
                    {
                        if (featureList[index - 1].IsSegment &&
                            featureList[index - 2].IsAngleOrHem &&
                            featureList[index - 3].IsSegment)
                        {
                            return GetLineWithFeatureIndex(index - 3, true);
                        }
                    }
                }

                return null;
            }
        }
        /// <summary>
        /// Reference for dragging the point after the active vertex. When the start point is active
        /// it is the unit line at the origin. Otherwise it is the segment ending at the active
        /// vertex, so the measured angle is the bend at that vertex. It is null when there is no
        /// next point or the feature before the active vertex is not a segment.
        /// </summary>
        private Pair<PointF, PointF> NextPointReferenceLine
        {
            get
            {
                if(-1 != NextPointToMidPointIndex)
                {
                    int index = ActiveMidPointIndex;

                    if (StartPointIndex == index ||
                        index == 0)
                    {
                        return new Pair<PointF, PointF>(new PointF(1, 0), new PointF(0, 0));
                    }
                    else if (featureList[index - 1].IsSegment)
                    {
                        return GetLineWithFeatureIndex(index - 1, true);
                    }
                }

                return null;
            }
        }

        #endregion

        #region TEST_THIS

        protected override void RebuildLineList()
        {
            // The wireframe is regenerated from scratch out of featureList, starting at the
            // origin, so every change to featureList needs this call before a repaint can show it.
            WireframeLine[] lines = WireframeManager.Instance.GetFinishedProfile(featureList, startOrientationAngle, new PointF(0, 0));

            lineList.Clear();
            foreach (WireframeLine line in lines) { lineList.Add(line); }

            // Asks the next fit to recompute the scale rather than keep the previous one.
            shouldRescale = true;
        }
        /// <summary>
        /// Fits the profile to the client area when no sketch is in progress. During a drag the
        /// last translation is reused so the drawing stays still under the cursor.
        /// </summary>
        protected override void CalculateScaleFactorAndTranslation(float dotsPerInch, ref float scaleFactor)
        {
            if( currentSketchState == ProfileSketchState.None)
            {
                lastXTranslationPosition = -1;
                lastYTranslationPosition = -1;
                lastScaleFactor = -1;            

                // Usable client size in inches: a 500 pixel wide client with 10 pixels of padding
                // on each side at 96 DPI gives 480 / 96 = 5.
                float maxWidth = (ClientSize.Width - Padding.Right - Padding.Left) / dotsPerInch;
                float maxHeight = (ClientSize.Height - Padding.Top - Padding.Bottom) / dotsPerInch;

                // The profile's width and height are read as the differences between the start and
                // end points of the first entry in lineList.
                float minMaxWidth = lineList[0].StartPoint.X - lineList[0].EndPoint.X;
                float minMaxHeight = lineList[0].StartPoint.Y - lineList[0].EndPoint.Y;

                if (shouldRescale)
                {
                    // The scale takes the tighter of the two axes, with 1 unit added to each
                    // extent as a margin. Width 4 in 5 inches gives 1.0; height 2 in about 2.92
                    // inches gives about 0.97; so 0.97 is used. When shouldRescale is false, the
                    // incoming scaleFactor is kept.
                    float maxScaleWidth = maxWidth / (minMaxWidth + 1);
                    float maxScaleHeight = maxHeight / (minMaxHeight + 1);
                    scaleFactor = maxScaleWidth > maxScaleHeight ? maxScaleHeight : maxScaleWidth;

                    // A ZoomFactor of 0 is treated as no zoom, not as a zero scale.
                    if (0 != ZoomFactor)
                    {
                        scaleFactor = scaleFactor * ZoomFactor;
                    }

                    lastScaleFactor = scaleFactor;
                }

                // The translation puts the centre of the scaled extent at the centre of the client
                // area. Y is added rather than subtracted because profile Y is negated relative to
                // device Y, as UntranslatedAndUnscaledPoint shows.
                xTranslationPosition = (minMaxWidth / 2.0f + lineList[0].EndPoint.X) * scaleFactor;
                xTranslationPosition = ((ClientSize.Width - Padding.Left) / dotsPerInch) / 2.0f - xTranslationPosition;

                yTranslationPosition = (minMaxHeight / 2.0f + lineList[0].EndPoint.Y) * scaleFactor;
                yTranslationPosition = ((ClientSize.Height - Padding.Bottom) / dotsPerInch) / 2.0f + yTranslationPosition;

                lastXTranslationPosition = xTranslationPosition;
                lastYTranslationPosition = yTranslationPosition;
            }
            else
            {
                // During a drag the previous translation is kept and the current scale recorded.
                xTranslationPosition = lastXTranslationPosition;
                yTranslationPosition = lastYTranslationPosition;
                lastScaleFactor = scaleFactor;
            }
        }
        protected override void PrepBeforeDrawingProfile(Graphics graphics, ref float scaleFactor)
        {
            // Writes the visible profile bounds to the console before each profile draw; the
            // graphics object is left unchanged.
            Console.WriteLine("MinX {0:0.00} MaxX {1:0.00}", CurrentMinXPosition, CurrentMaxXPosition);
            Console.WriteLine("MinY {0:0.00} MaxY {1:0.00}", CurrentMinYPosition, CurrentMaxYPosition);
        }
        protected override void AddVertexesToLineList()
        {
            List<WireframeLine> vertexes = new List<WireframeLine>();

            ProfileFeatureType pft = ProfileFeatureType.Segment;

            if (0 < scaledLineList.Count)
            {
                WireframeLine line = new WireframeLine(StartPointIndex, WireframeType.StartPoint, scaledLineList[0].StartPoint, scaledLineList[0].StartPoint, 0, 0);
                vertexes.Add(line);

                foreach (WireframeLine wireline in scaledLineList)
                {
                    if (wireline.Type == WireframeType.Segment)
                    {
                        // A hem takes over the vertex before it: the marker added for the
                        // preceding segment's end is dropped and no new one is added.
                        if ((featureList[wireline.Index].ProfileFeatureType == ProfileFeatureType.ClosedHem ||
                            featureList[wireline.Index].ProfileFeatureType == ProfileFeatureType.OpenHem) &&
                            0 < vertexes.Count)
                        {
                            vertexes.RemoveAt(vertexes.Count - 1);
                        }
                        else if (featureList[wireline.Index].ProfileFeatureType == ProfileFeatureType.Radius)
                        {
                            // A radius or roll can span several consecutive lines. Only the first
                            // line of such a run drops the preceding vertex, and only when it is
                            // not feature 0. No line in the run adds a vertex.
                            if (0 != wireline.Index && ProfileFeatureType.Radius != pft && 0 < vertexes.Count)
                                vertexes.RemoveAt(vertexes.Count - 1);
                        }
                        else if (featureList[wireline.Index].ProfileFeatureType == ProfileFeatureType.Roll)
                        {
                            if (0 != wireline.Index && ProfileFeatureType.Roll != pft && 0 < vertexes.Count)
                                vertexes.RemoveAt(vertexes.Count - 1);
                        }
                        else
                        {
                            WireframeLine vertex = new WireframeLine(wireline.Index + 1, WireframeType.StartPoint, wireline.EndPoint, wireline.EndPoint, 0, 0);
                            vertexes.Add(vertex);
                        }

                        // pft holds the feature type of the previous segment-type line, which is
                        // how a run of radius or roll lines is recognised.
                        pft = featureList[wireline.Index].ProfileFeatureType;
                    }
                }

                // Markers are appended only after the loop, because adding to scaledLineList
                // inside its own foreach would throw.
                foreach (WireframeLine wireline in vertexes)
                {
                    scaledLineList.Add(wireline);
                }
            }
        }
        #endregion

        #region DRAWING

        /// <summary>
        /// Decides per line whether to draw a sketch highlight instead of, or in addition to, the
        /// base drawing. Vertex markers are drawn only while sketching, end-point lines only when
        /// highlighted, and segments through base.DrawLine unless a highlight pen takes over. No
        /// other line type produces any drawing in this override.
        /// </summary>
        protected override void DrawLine(Graphics graphics, PointF startPoint, PointF endPoint, WireframeType lineType, int featureIndex)
        {
            if(sketchingEnabled && WireframeType.StartPoint == lineType)
            {
                if(-1 != featureIndex)
                {
                    // During an end-point drag the pivot vertex gets a ring with a dot. The ring
                    // is 0.16 across and is centred by subtracting half of that from each
                    // coordinate; the dot is 0.06 across.
                    if(currentSketchState == ProfileSketchState.MoveExistingEndPoint &&
                        featureIndex == PreviousPointToMidPointIndex)
                    {
                        graphics.DrawEllipse(ProfileHighlightColorPen, startPoint.X - 0.08f, startPoint.Y - 0.08f, 0.16f, 0.16f);
                        graphics.FillEllipse(ProfileAngleHighlightColorBrush, startPoint.X - 0.03f, startPoint.Y - 0.03f, 0.06f, 0.06f);
                    }
                    else if(featureIndex == EndPointIndex)
                    {
                        // The end vertex gets a filled dot, 0.14 across, when it is selected or is
                        // the next point after the active vertex. It uses endPoint, which equals
                        // startPoint for markers.
                        if (featureIndex == SelectedIndex ||
                            featureIndex == NextPointToMidPointIndex)
                        {
                            graphics.FillEllipse(ProfileActivePointHighlightColorBrush, endPoint.X - 0.07f, endPoint.Y - 0.07f, 0.14f, 0.14f);
                        }
                    }
                    else if (featureIndex == StartPointIndex)
                    {
                        // The start point is ringed only while it is the selection.
                        if (featureIndex == SelectedIndex)
                        {
                            graphics.DrawEllipse(ProfileHighlightColorPen, startPoint.X - 0.08f, startPoint.Y - 0.08f, 0.16f, 0.16f);
                            graphics.FillEllipse(ProfileAngleHighlightColorBrush, startPoint.X - 0.03f, startPoint.Y - 0.03f, 0.06f, 0.06f);
                        }
                    }
                    else
                    {
                        // For any other vertex: ring and dot for the active vertex, filled dot for
                        // the next point.
                        if (featureIndex == ActiveMidPointIndex)
                        {
                            graphics.DrawEllipse(ProfileHighlightColorPen, startPoint.X - 0.08f, startPoint.Y - 0.08f, 0.16f, 0.16f);
                            graphics.FillEllipse(ProfileAngleHighlightColorBrush, startPoint.X - 0.03f, startPoint.Y - 0.03f, 0.06f, 0.06f);
                        }
                        else if (featureIndex == NextPointToMidPointIndex)
                        {
                            graphics.FillEllipse(ProfileActivePointHighlightColorBrush, startPoint.X - 0.07f, startPoint.Y - 0.07f, 0.14f, 0.14f);
                        }
                    }
                }
            }
            else if(WireframeType.EndPoint == lineType)
            {
                // End-point lines are drawn only for the selected feature, or for all of them
                // while the end position featureList.Count is selected.
                if((featureIndex == SelectedIndex || SelectedIndex == featureList.Count) && -1 != featureIndex)
                {
                    graphics.DrawLine(ProfileActivePointHighlightColorPen, startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
                }
            }
            else if(WireframeType.Segment == lineType)
            {
                // Highlight pens are checked in priority order and the first match wins. First
                // come the segment being reshaped by an end-point drag or a next-point drag. Then
                // come segments whose index equals the drag pivot, the end vertex, the active
                // vertex or the next vertex. Last is the plain selection.
                if(-1 != featureIndex)
                {
                    Pen highlightPen = null;
                    // Midpoint for the small ring, 0.08 across, drawn on some highlighted
                    // segments.
                    float centerX = (startPoint.X + endPoint.X) / 2;
                    float centerY = (startPoint.Y + endPoint.Y) / 2;

                    if(currentSketchState == ProfileSketchState.MoveExistingEndPoint &&
                        featureIndex == EndPointIndex - 1)
                    {
                        highlightPen = ProfileHighlightColorPen;
                    }
                    else if(currentSketchState == ProfileSketchState.MovePointAfterActiveMidPoint &&
                        featureIndex == NextPointToMidPointIndex - 1)
                    {
                        highlightPen = ProfileHighlightColorPen;
                    }
                    else if(currentSketchState == ProfileSketchState.MoveExistingEndPoint &&
                        featureIndex == PreviousPointToMidPointIndex)
                    {
                        highlightPen = ProfileHighlightColorPen;
                        graphics.DrawEllipse(highlightPen, centerX - 0.04f, centerY - 0.04f, 0.08f, 0.08f);
                    }
                    else if(featureIndex == EndPointIndex)
                    {
                        if (featureIndex == SelectedIndex)
                        {
                            highlightPen = ProfileActivePointHighlightColorPen;
                        }
                    }
                    else if (featureIndex == ActiveMidPointIndex)
                    {
                        highlightPen = ProfileHighlightColorPen;
                        graphics.DrawEllipse(highlightPen, centerX - 0.04f, centerY - 0.04f, 0.08f, 0.08f);
                    }
                    else if(featureIndex == NextPointToMidPointIndex &&
                        SelectedIndex != EndPointIndex)
                    {
                        highlightPen = ProfileActivePointHighlightColorPen;
                        graphics.DrawEllipse(highlightPen, centerX - 0.04f, centerY - 0.04f, 0.08f, 0.08f);
                    }
                    else if (featureIndex == SelectedIndex)
                    {
                        highlightPen = ProfileHighlightColorPen;
                        // The painted-side marker is drawn only on a selected segment that matched
                        // no earlier highlight branch.
                        DrawPaintIndicator(graphics, startPoint, endPoint, featureIndex);
                    }

                    // A highlighted segment returns before base.DrawLine, so it is drawn once, in
                    // the highlight pen.
                    if(null != highlightPen)
                    {
                        graphics.DrawLine(highlightPen, startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
                        return;
                    }
                }

                base.DrawLine(graphics, startPoint, endPoint, lineType, featureIndex);
            }
        }

        public void DrawActiveVertexIndicator(Graphics graphics, PointF startPoint, PointF endPoint, WireframeType lineType)
        {
        }
        
        /// <summary>
        /// Places a rotated copy of the painted-side image beside a plain segment's midpoint, on
        /// the side profilePaintedSide gives. Inside and Outside mirror each other: an EAST segment
        /// gets the image turned 180 degrees for Inside, but left unturned and raised by its full
        /// height for Outside.
        /// </summary>
        protected override void DrawPaintIndicator(Graphics graphics, PointF startPoint, PointF endPoint, int featureIndex)
        {
            if (PaintedSide.None == profilePaintedSide)
            {
                return;
            }

            // Only plain Segment features get the marker.
            if (featureList[featureIndex].ProfileFeatureType == ProfileFeatureType.Segment)
            {
                PointF centerPoint = new PointF((startPoint.X + endPoint.X) / 2, (startPoint.Y + endPoint.Y) / 2);
                // Image.RotateFlip changes the image in place, so each draw turns a clone and
                // paintImage keeps its original orientation.
                Image image = (Image)paintImage.Clone();
                // slope stays 0 for horizontal and vertical segments; GetVectorDirection sets it
                // only for diagonals.
                float slope = 0.0f;
                VectorDirection vd = GetVectorDirection(startPoint, endPoint, ref slope);

                if (PaintedSide.Inside == profilePaintedSide)
                {
                    // DrawImage anchors the image at its top-left corner, so each case shifts
                    // centerPoint by full or half image sizes. A 90 or 270 degree turn swaps width
                    // and height, which is why some Y shifts use the width. A steep diagonal, with
                    // slope beyond plus or minus 1, takes the rotation of NORTH or SOUTH; a
                    // shallow one takes that of EAST or WEST.
                    switch (vd)
                    {
                        case VectorDirection.EAST:
                            {
                                image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                centerPoint.X -= paintImageActualHalfWidth;
                                break;
                            }
                        case VectorDirection.NORTH:
                            {
                                image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                centerPoint.Y -= paintImageActualHalfWidth;
                                break;
                            }
                        case VectorDirection.NORTHEAST:
                            {
                                if (slope < -1.0f)
                                {
                                    image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                }
                                else
                                {
                                    image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                }
                                break;
                            }
                        case VectorDirection.NORTHWEST:
                            {
                                if (slope > 1.0f)
                                {
                                    image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    centerPoint.Y -= paintImageActualWidth;
                                }
                                else
                                {
                                    centerPoint.Y -= paintImageActualHeight;
                                }
                                break;
                            }
                        case VectorDirection.SOUTH:
                            {
                                image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                centerPoint.X -= paintImageActualHeight;
                                centerPoint.Y -= paintImageActualHalfWidth;
                                break;
                            }
                        case VectorDirection.SOUTHEAST:
                            {
                                if (slope > 1.0f)
                                {
                                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    centerPoint.X -= paintImageActualHeight;
                                }
                                else
                                {
                                    image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    centerPoint.X -= paintImageActualWidth;
                                }
                                break;
                            }
                        case VectorDirection.SOUTHWEST:
                            {
                                if (slope < -1.0f)
                                {
                                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    centerPoint.X -= paintImageActualHeight;
                                    centerPoint.Y -= paintImageActualWidth;
                                }
                                else
                                {
                                    centerPoint.X -= paintImageActualWidth;
                                    centerPoint.Y -= paintImageActualHeight;
                                }
                                break;
                            }
                        case VectorDirection.WEST:
                            {
                                centerPoint.X -= paintImageActualHalfWidth;
                                centerPoint.Y -= paintImageActualHeight;
                                break;
                            }
                    }
                }
                else
                {
                    // Outside placement: each direction gets the rotation and offset that the
                    // opposite direction gets for Inside; for example, NORTH here matches SOUTH
                    // above.
                    switch (vd)
                    {
                        case VectorDirection.EAST:
                            {
                                centerPoint.X -= paintImageActualHalfWidth;
                                centerPoint.Y -= paintImageActualHeight;
                                break;
                            }
                        case VectorDirection.NORTH:
                            {
                                image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                centerPoint.X -= paintImageActualHeight;
                                centerPoint.Y -= paintImageActualHalfWidth;
                                break;
                            }
                        case VectorDirection.NORTHEAST:
                            {
                                if (slope < -1.0f)
                                {
                                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    centerPoint.X -= paintImageActualHeight;
                                    centerPoint.Y -= paintImageActualWidth;
                                }
                                else
                                {
                                    centerPoint.X -= paintImageActualWidth;
                                    centerPoint.Y -= paintImageActualHeight;
                                }
                                break;
                            }
                        case VectorDirection.NORTHWEST:
                            {
                                if (slope > 1.0f)
                                {
                                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    centerPoint.X -= paintImageActualHeight;
                                }
                                else
                                {
                                    image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    centerPoint.X -= paintImageActualWidth;
                                }
                                break;
                            }
                        case VectorDirection.SOUTH:
                            {
                                image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                centerPoint.Y -= paintImageActualHalfWidth;
                                break;
                            }
                        case VectorDirection.SOUTHEAST:
                            {
                                if (slope > 1.0f)
                                {
                                    image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    centerPoint.Y -= paintImageActualWidth;
                                }
                                else
                                {
                                    centerPoint.Y -= paintImageActualHeight;
                                }
                                break;
                            }
                        case VectorDirection.SOUTHWEST:
                            {
                                if (slope < -1.0f)
                                {
                                    image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                }
                                else
                                {
                                    image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                }
                                break;
                            }
                        case VectorDirection.WEST:
                            {
                                image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                centerPoint.X -= paintImageActualHalfWidth;
                                break;
                            }
                    }
                }

                // DrawImage with a point draws the image at its physical size, with that point as
                // its top-left corner.
                graphics.DrawImage(image, centerPoint);
            }
        }

        /// <summary>
        /// Labels the profile when drawDimensions is set. One pass over lineList labels plain
        /// segments immediately and collects vertex pairs and hem or radius lines. Later passes
        /// label bend angles, open hems and radii, then the lines accepted by IsValidRadiusFeature,
        /// and finally the painted side. Each placed label's box joins textDrawnOnCanvas, so later
        /// labels steer around earlier ones; segments, placed first, get the nearest free
        /// positions.
        /// </summary>
        protected override void DrawAllDimensions(Graphics graphics, WireframeLine[] lineList)
        {
            if (drawDimensions)
            {
                Font textFont = ProfileTextFont;
                List<WireframeLine> areAngles = new List<WireframeLine>();
                List<Pair<PointF, SizeF>> textDrawnOnCanvas = new List<Pair<PointF, SizeF>>();
                List<Pair<WireframeLine, WireframeLine>> pairsOfAngles = new List<Pair<WireframeLine, WireframeLine>>();
                List<WireframeLine> allVertices = new List<WireframeLine>();
                List<WireframeLine> validRadiusFeatures = new List<WireframeLine>();
                // Index -1 marks that no previous line has been seen yet.
                WireframeLine previousWireframeLine = new WireframeLine();
                previousWireframeLine.Index = -1;
                int lineIndex = -1;

                foreach(WireframeLine current in lineList)
                {
                    lineIndex += 1;

                    // DoubleLine entries are skipped entirely and never become the previous line.
                    if(current.Type == WireframeType.DoubleLine)
                    {
                        continue;
                    }

                    if(-1 != previousWireframeLine.Index)
                    {
                        if(previousWireframeLine.Type != WireframeType.EndPoint ||
                            current.Type != WireframeType.EndPoint)
                        {
                            if(current.Index != previousWireframeLine.Index &&
                                Math.Abs(current.Index - previousWireframeLine.Index) != 1)
                            {
                                pairsOfAngles.Add(new Pair<WireframeLine, WireframeLine>(previousWireframeLine, current));
                            }
                        }
                    }

                    // End-point lines only become the previous line; they get no label of their
                    // own.
                    if (current.Type == WireframeType.EndPoint)
                    {
                        previousWireframeLine = current;
                    }
                    else
                    {
                        // Open hems and radii are collected here and labelled after the bend
                        // angles.
                        if (ProfileFeatureType.OpenHem == featureList[current.Index].ProfileFeatureType ||
                            ProfileFeatureType.Radius == featureList[current.Index].ProfileFeatureType)
                        {
                            areAngles.Add(current);
                        }

                        if (IsValidRadiusFeature(current.Index, lineIndex))
                        {
                            validRadiusFeatures.Add(current);
                        }

                        // Plain segments are labelled during this pass.
                        if (ProfileFeatureType.Segment == featureList[current.Index].ProfileFeatureType)
                        {
                            string label = WireframeManager.Instance.GetProfileFeatureDimensionLabel(featureList[current.Index]);
                            SizeF textSize = graphics.MeasureString(label, textFont);
                            PointF textStartPosition = PointF.Empty;
                            PointF indicatorLineStart = PointF.Empty;
                            PointF indicatorLineEnd = PointF.Empty;

                            bool foundValidStartPosition = CalculateSegmentTextStartPosition(current, textSize,
                                ref textStartPosition, ref indicatorLineStart, ref indicatorLineEnd,
                                lineList, allVertices, textDrawnOnCanvas);

                            // PointF.Empty means no position was produced, so nothing is drawn. A
                            // position reached only by falling back to the first candidate is
                            // still drawn, but in orange.
                            if (PointF.Empty != textStartPosition)
                            {
                                if(foundValidStartPosition)
                                {
                                    graphics.DrawString(label, textFont, ProfileColorTextBrush, textStartPosition);
                                    graphics.DrawLine(IndicatorPen, indicatorLineStart, indicatorLineEnd);
                                }
                                else
                                {
                                    graphics.DrawString(label, textFont, Brushes.Orange, textStartPosition);
                                    graphics.DrawLine(IndicatorPen, indicatorLineStart, indicatorLineEnd);
                                }

                                // Recording the box is what makes later label searches avoid it.
                                textDrawnOnCanvas.Add(new Pair<PointF, SizeF>(textStartPosition, textSize));
                            }
                        }

                        previousWireframeLine = current;
                    }
                }

                foreach (Pair<WireframeLine, WireframeLine> pair in pairsOfAngles)
                {
                    int index;

                    // The bend between a pair is the feature next to the first line, on the side
                    // of the second: pair (0, 2) labels feature 1, and pair (4, 2) labels feature
                    // 3.
                    if(pair.First.Index <= pair.Second.Index)
                    {
                        index = pair.First.Index + 1;
                    }
                    else
                    {
                        index = pair.First.Index - 1;
                    }
                    
                    string label = WireframeManager.Instance.GetProfileFeatureDimensionLabel(featureList[index]);
                    SizeF textSize = graphics.MeasureString(label, textFont);
                    PointF textStartPosition = PointF.Empty;
                    PointF indicatorLineStart = PointF.Empty;
                    PointF indicatorLineEnd = PointF.Empty;

                    bool foundValidStartPosition = CalculateAngleTextStartPosition(pair.First, pair.Second, textSize,
                        ref textStartPosition, ref indicatorLineStart, ref indicatorLineEnd,
                        lineList, allVertices, textDrawnOnCanvas);

                    if (PointF.Empty != textStartPosition)
                    {
                        if (foundValidStartPosition)
                        {
                            graphics.DrawString(label, textFont, ProfileColorTextBrush, textStartPosition);
                            graphics.DrawLine(IndicatorPen, indicatorLineStart, indicatorLineEnd);
                        }
                        else
                        {
                            graphics.DrawString(label, textFont, Brushes.Orange, textStartPosition);
                            graphics.DrawLine(IndicatorPen, indicatorLineStart, indicatorLineEnd);
                        }

                        textDrawnOnCanvas.Add(new Pair<PointF, SizeF>(textStartPosition, textSize));
                    }
                }
                // Open hem and radius labels are placed like segment labels, perpendicular to
                // their own line.
                foreach (WireframeLine angle in areAngles)
                {
                    string label = WireframeManager.Instance.GetProfileFeatureDimensionLabel(featureList[angle.Index]);
                    SizeF textSize = graphics.MeasureString(label, textFont);
                    PointF textStartPosition = PointF.Empty;
                    PointF indicatorLineStart = PointF.Empty;
                    PointF indicatorLineEnd = PointF.Empty;

                    bool foundValidStartPosition = CalculateSegmentTextStartPosition(angle, textSize,
                        ref textStartPosition, ref indicatorLineStart, ref indicatorLineEnd,
                        lineList, allVertices, textDrawnOnCanvas);

                    if (PointF.Empty != textStartPosition)
                    {
                        if (foundValidStartPosition)
                        {
                            graphics.DrawString(label, textFont, ProfileColorTextBrush, textStartPosition);
                            graphics.DrawLine(IndicatorPen, indicatorLineStart, indicatorLineEnd);
                        }
                        else
                        {
                            graphics.DrawString(label, textFont, Brushes.Orange, textStartPosition);
                            graphics.DrawLine(IndicatorPen, indicatorLineStart, indicatorLineEnd);
                        }

                        textDrawnOnCanvas.Add(new Pair<PointF, SizeF>(textStartPosition, textSize));
                    }
                }
                foreach (WireframeLine radiusFeature in validRadiusFeatures)
                {
                    string label = WireframeManager.Instance.GetProfileFeatureDimensionLabel(featureList[radiusFeature.Index]);
                    SizeF textSize = graphics.MeasureString(label, textFont);
                    PointF textStartPosition = PointF.Empty;
                    PointF indicatorLineStart = PointF.Empty;
                    PointF indicatorLineEnd = PointF.Empty;

                    bool foundValidStartPosition = CalculateSegmentTextStartPosition(radiusFeature, textSize,
                        ref textStartPosition, ref indicatorLineStart, ref indicatorLineEnd,
                        lineList, allVertices, textDrawnOnCanvas);

                    if (PointF.Empty != textStartPosition)
                    {
                        if (foundValidStartPosition)
                        {
                            graphics.DrawString(label, textFont, ProfileColorTextBrush, textStartPosition);
                            graphics.DrawLine(IndicatorPen, indicatorLineStart, indicatorLineEnd);
                        }
                        else
                        {
                            graphics.DrawString(label, textFont, Brushes.Orange, textStartPosition);
                            graphics.DrawLine(IndicatorPen, indicatorLineStart, indicatorLineEnd);
                        }

                        textDrawnOnCanvas.Add(new Pair<PointF, SizeF>(textStartPosition, textSize));
                    }
                }

                // The painted-side label goes last, so it avoids every dimension label already
                // placed.
                DrawPaintedSideDimensionIndicator(graphics, lineList, allVertices, textDrawnOnCanvas);
                textFont.Dispose();
            }
        }

        #endregion

        #region SKETCHING

        #region PRIVATE METHODS

        private void Fire_FeaturesInserted(int startIndex, IList<IProfileFeature> featuresToInsert)
        {
            // Invokes the handlers only when at least one is attached.
            if (null != eventFeaturesInserted)
            {
                eventFeaturesInserted(startIndex, featuresToInsert);
            }
        }
        private void Fire_FeaturesRemoved(IList<int> featuresToRemove)
        {
            if (null != FeaturesRemoved)
            {
                FeaturesRemoved(featuresToRemove);
            }
        }

        /// <summary>
        /// Returns the first Segment line in lineList for featureIndex, in profile coordinates.
        /// isNextPoint true keeps start then end, so Second, the pivot that CalculateLengthAndAngle
        /// uses, is the segment's end; false swaps them. Returns null when no such line exists.
        /// </summary>
        private Pair<PointF, PointF> GetLineWithFeatureIndex(int featureIndex, bool isNextPoint)
        {
            foreach (WireframeLine wfl in lineList)
            {
                if (wfl.Type == WireframeType.Segment && wfl.Index == featureIndex)
                {
                    if(isNextPoint)
                    {
                        return new Pair<PointF, PointF>(wfl.StartPoint, wfl.EndPoint);
                    }
                    else
                    {
                        return new Pair<PointF, PointF>(wfl.EndPoint, wfl.StartPoint);
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Turns the cursor position into a snapped length and a signed angle against
        /// referenceLine, and reports through isOrientationChange whether that angle is the start
        /// orientation. Returns null without a reference line.
        /// </summary>
        private Pair<float, float> GetSnappedLengthAndAngle(PointF newPoint, Pair<PointF, PointF> referenceLine,
            ref bool isOrientationChange)
        {
            bool isNewPointToLeft = false;
            
            if (null != referenceLine)
            {
                Pair<float, float> calculatedVars = CalculateLengthAndAngle(referenceLine, newPoint, out isNewPointToLeft);
                isOrientationChange = IsOrientationChange;

                if (null != calculatedVars)
                {
                    // The unsigned angle is negated when the point is left of the line during an
                    // orientation change, or right of it otherwise, which gives the two cases
                    // opposite sign conventions.
                    if((isNewPointToLeft && isOrientationChange) ||
                        (!isNewPointToLeft && !isOrientationChange))
                    {
                        calculatedVars.Second = calculatedVars.Second * -1;
                    }

                    // Lengths snap without the zero guard, so a drag onto the pivot gives 0. 1.3
                    // with eighths gives 10.4 steps, floor 10 with remainder 0.05, which is under
                    // half a step, so 1.25.
                    float retLength = TrimToSnapTo(calculatedVars.First, GetSnapTo(lengthSnapTo), false);
                    float retAngle = -1;

                    // Orientation angles round to 5 degrees. Bend angles round to AngleSnapTo with
                    // the zero and 180 degree guard of TrimToSnapTo.
                    if (isOrientationChange)
                    {
                        retAngle = TrimToSnapTo(calculatedVars.Second, 5, false);
                    }
                    else
                    {
                        retAngle = TrimToSnapTo(calculatedVars.Second, AngleSnapTo, true);
                    }

                    return new Pair<float,float>(retLength, retAngle);
                }
            }

            return null;
        }

        /// <summary>
        /// Applies a drag of an existing point. The sketch state selects the reference line and the
        /// index of the bend to replace: the active vertex for a next-point drag, or the vertex
        /// before the end for an end-point drag. The snapped angle becomes a closed hem, open hem
        /// or plain angle, and the following segment takes the snapped length. A preview edits
        /// featureList in place; a commit requests the change through FeaturesRemoved and
        /// FeaturesInserted.
        /// </summary>
        private void HandleMoveFeatures(PointF newPoint, bool commit)
        { 
            Pair<PointF,PointF> referenceLine = null;
            int index = -1;
            if (currentSketchState == ProfileSketchState.MovePointAfterActiveMidPoint)
            {
                referenceLine = NextPointReferenceLine;
                index = ActiveMidPointIndex;
            }
            else if (currentSketchState == ProfileSketchState.MoveExistingEndPoint)
            {
                // For an end-point drag, the bend to replace is the pivot found from the selected
                // end position.
                referenceLine = MoveEndPointReferenceLine;
                index = PreviousPointToMidPointIndex;
            }
            else
            {
                referenceLine = null;
            }

            bool isOrientationChange = false;
            // A null result, from a state without a reference line, leaves everything unchanged.
            Pair<float, float> result = GetSnappedLengthAndAngle(newPoint, referenceLine, ref isOrientationChange);

            if (null != result)
            {
                currentLength = result.First;
                currentAngle = result.Second;
                // closedHem is tested first in every branch below, because every closed-hem angle
                // is also within the open-hem threshold.
                bool closedHem = IsWithinHalfThreshold(currentAngle);
                bool openHem = IsWithinThreshold(currentAngle);

                if (currentSketchState == ProfileSketchState.MovePointAfterActiveMidPoint || 
                    currentSketchState == ProfileSketchState.MoveExistingEndPoint)
                {
                    // Pivot at the start point: the drag sets the first segment's length and the
                    // start orientation, with a zero length replaced by one snap step.
                    if (isOrientationChange)
                    {
                        if (commit)
                        {
                            featureList[0].Length = currentLength == 0 ? GetSnapTo(lengthSnapTo) : currentLength;
                            // After the commit, feature 0 is reported as clicked when there is
                            // more than one feature; otherwise the end position 1 is.
                            FeatureClicked(featureList.Count > 1 ? 0 : 1);
                        }
                        else
                        {
                            // IsInSketchMode is raised only around the preview write; the commit
                            // path writes the length without it.
                            featureList[0].IsInSketchMode = true;
                            featureList[0].Length = currentLength == 0 ? GetSnapTo(lengthSnapTo) : currentLength;
                            featureList[0].IsInSketchMode = false;
                        }
                        // Raised on both preview and commit, so listeners see the orientation
                        // follow the cursor during the drag.
                        OrientationAngleChanged(currentAngle);
                    }
                    else if (commit)
                    {
                        List<int> toBeRemovedIndices = new List<int>();
                        List<IProfileFeature> toBeCommittedFeatures = new List<IProfileFeature>();

                        toBeRemovedIndices.Add(index);

                        // Dragging the end point onto its pivot, giving length 0, deletes the last
                        // bend and its segment. index + 1 goes first so the list stays descending
                        // for RemoveFeatures.
                        if( currentSketchState == ProfileSketchState.MoveExistingEndPoint &&
                            0 == currentLength)
                        {
                            toBeRemovedIndices.Insert(0, index+1);
                            Fire_FeaturesRemoved(toBeRemovedIndices);
                        }
                        else
                        {
                            if (closedHem)
                            {
                                // AngleDirection is 0 for a positive angle and 360 for a negative
                                // one; the same rule appears in every hem constructed below.
                                toBeCommittedFeatures.Add(new ClosedHem { AngleDirection = currentAngle > 0 ? 0 : 360 });
                            }
                            else if (openHem)
                            {
                                toBeCommittedFeatures.Add(new OpenHem { AngleDirection = currentAngle > 0 ? 0 : 360, ClampClosedPosition = 0.25f });
                            }
                            else
                            {
                                toBeCommittedFeatures.Add(new Angle { Angle = currentAngle });
                            }

                            // Removing and then inserting at the same index replaces the bend in
                            // place. The segment after it then gets the new length, with 0
                            // replaced by one snap step.
                            Fire_FeaturesRemoved(toBeRemovedIndices);
                            Fire_FeaturesInserted(index, toBeCommittedFeatures);

                            featureList[index + 1].Length = currentLength == 0 ? GetSnapTo(lengthSnapTo) : currentLength;
                        }
                    }
                    else 
                    {
                        // Preview swap: the new bend is inserted at index, and the old one, pushed
                        // to index + 1, is removed. The list length and lastFeatureIndex therefore
                        // stay unchanged.
                        if (closedHem)
                        {
                            featureList.Insert(index, new ClosedHem { AngleDirection = currentAngle > 0 ? 0 : 360 });
                            featureList.RemoveAt(index + 1);
                        }
                        else if (openHem)
                        {
                            featureList.Insert(index, new OpenHem { AngleDirection = currentAngle > 0 ? 0 : 360, ClampClosedPosition = 0.25f });
                            featureList.RemoveAt(index + 1);
                        }
                        else
                        {
                            featureList.Insert(index, new Angle { Angle = currentAngle });
                            featureList.RemoveAt(index + 1);
                        }

                        // The segment after the bend takes the raw snapped length, including 0, so
                        // the preview can show a point merged into its pivot.
                        featureList[index + 1].IsInSketchMode = true;
                        featureList[index + 1].Length = currentLength;
                        featureList[index + 1].IsInSketchMode = false;
                    }
                }

                // This check can allow for length = 0 for hem/angle
                // this is used to delete points by dragging them onto another point
                // resulting in a new selected point
                if (!commit ||
                    0 == currentLength)
                {
                    RebuildLineList();
                    Refresh();
                }
            }
        }
        /// <summary>
        /// Applies a new-segment sketch from the end point. Each call first drops whatever an
        /// earlier preview appended. It then appends a fresh preview, either a bend plus a segment
        /// or just a first segment when starting from the origin. On commit it instead requests the
        /// same features through FeaturesInserted with -1, meaning append.
        /// </summary>
        private void HandleAddFeatures(PointF newPoint, bool commit)
        {
            Pair<PointF, PointF> referenceLine = null;
            if (currentSketchState == ProfileSketchState.CreateNewPointAtEnd)
            {
                referenceLine = EndPointReferenceLine;
            }
            else
            {
                referenceLine = null;
            }

            bool isOrientationChange = false;
            Pair<float, float> result = GetSnappedLengthAndAngle(newPoint, referenceLine, ref isOrientationChange);
            if (null != result)
            {
                currentLength = result.First;
                currentAngle = result.Second;
                bool closedHem = IsWithinHalfThreshold(currentAngle);
                bool openHem = IsWithinThreshold(currentAngle);

                // Preview appends leave lastFeatureIndex unchanged, so everything past it is left
                // over from the previous mouse move and is removed before the next preview. [S0,
                // A1, S2] with lastFeatureIndex 0 is trimmed back to [S0].
                if (featureList.Count - 1 > lastFeatureIndex)
                {
                    while (featureList.Count - 1 != lastFeatureIndex)
                    {
                        featureList.RemoveAt(featureList.Count - 1);
                    }
                }

                // Read after the trim, so it describes the committed profile.
                int endPointIndex = EndPointIndex;
                if (currentSketchState == ProfileSketchState.CreateNewPointAtEnd)
                {
                    // No features yet: the sketch defines the first segment and the start
                    // orientation, with a zero length replaced by one snap step.
                    if (isOrientationChange)
                    {
                        if (commit)
                        {
                            List<IProfileFeature> toBeCommittedFeatures = new List<IProfileFeature>();
                                
                            toBeCommittedFeatures.Add(new Segment { Length = currentLength == 0 ? GetSnapTo(lengthSnapTo) : currentLength });
                            Fire_FeaturesInserted(-1, toBeCommittedFeatures);
                        }
                        else
                        {
                            featureList.Add(new Segment { Length = currentLength == 0 ? GetSnapTo(lengthSnapTo) : currentLength });
                        }

                        // Raised on both preview and commit while the first segment is being
                        // placed.
                        OrientationAngleChanged(currentAngle);
                    }
                    else
                    {
                        // The end position differs from featureList.Count when the profile ends in
                        // a bend: [S0, A1] gives 1, not 2. Removal of that trailing bend is
                        // requested so the new bend and segment replace it.
                        if (endPointIndex != featureList.Count)
                        {
                            List<int> toBeRemovedIndices = new List<int>();

                            toBeRemovedIndices.Add(featureList.Count - 1);
                            Fire_FeaturesRemoved(toBeRemovedIndices);
                        }

                        // The committed bend and segment are sent together, in order, as one
                        // append. A zero-length commit inserts nothing.
                        if (commit && 0 < currentLength)
                        {
                            List<IProfileFeature> toBeCommittedFeatures = new List<IProfileFeature>();
                            
                            if (closedHem)
                            {
                                toBeCommittedFeatures.Add(new ClosedHem { AngleDirection = currentAngle > 0 ? 0 : 360 }); 
                            }
                            else if (openHem)
                            {
                                toBeCommittedFeatures.Add(new OpenHem { AngleDirection = currentAngle > 0 ? 0 : 360, ClampClosedPosition = 0.25f });
                            }
                            else
                            {
                                toBeCommittedFeatures.Add(new Angle { Angle = currentAngle });
                            }

                            toBeCommittedFeatures.Add(new Segment { Length = currentLength });
                            Fire_FeaturesInserted(-1, toBeCommittedFeatures);
                        }
                        else if (0 != currentLength)
                        {
                            // A nonzero preview appends the same pair directly. These entries sit
                            // past lastFeatureIndex and are trimmed on the next call.
                            if (closedHem)
                            {
                                featureList.Add(new ClosedHem { AngleDirection = currentAngle > 0 ? 0 : 360 });
                            }
                            else if (openHem)
                            {
                                featureList.Add(new OpenHem { AngleDirection = currentAngle > 0 ? 0 : 360, ClampClosedPosition = 0.25f });
                            }
                            else
                            {
                                featureList.Add(new Angle { Angle = currentAngle });
                            }
                            featureList.Add(new Segment { Length = currentLength });
                        }
                    }

                    // This check can allow for length = 0 for hem/angle
                    // this is used to delete points by dragging them onto another point
                    // resulting in a new selected point
                    if (!commit ||
                        0 == currentLength)
                    {
                        RebuildLineList();
                        Refresh();
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// True when the pivot of the current sketch is the start point, meaning the snapped angle
        /// sets the start orientation through OrientationAngleChanged instead of a bend. States
        /// without a pivot give false.
        /// </summary>
        private bool IsOrientationChange
        { 
            get
            {
                switch (currentSketchState)
                {
                    case ProfileSketchState.MoveExistingEndPoint:
                        {
                            return (PreviousPointToMidPointIndex == StartPointIndex);
                        }

                    case ProfileSketchState.MovePointAfterActiveMidPoint:
                        {
                            return (ActiveMidPointIndex == StartPointIndex);
                        }

                    case ProfileSketchState.CreateNewPointAtEnd:
                        {
                            return (EndPointIndex == StartPointIndex);
                        }

                    default:
                        {
                            return false;
                        }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Strict bounds: 0 and exactly plus or minus angleToHemThreshold do not qualify. With a
        /// threshold of 10, 9.9 and -9.9 qualify and 10 does not.
        /// </summary>
        private bool IsWithinThreshold(float value)
        {
            return ((value > 0 && value < angleToHemThreshold) ||
                    (value < 0 && value > (-1 * angleToHemThreshold)));
        }
        /// <summary>
        /// Same test against half the threshold: with 10, magnitudes under 5 qualify.
        /// </summary>
        private bool IsWithinHalfThreshold(float value)
        {
            float half = angleToHemThreshold / 2.0f;
            return ((value > 0 && value < half) ||
                    (value < 0 && value > (-1 * half)));
        }
        /// <summary>
        /// Snap step in inches for each setting. The two metric settings convert through
        /// MathFunctions.InchesToMillimeters, and an unknown value falls back to an eighth.
        /// </summary>
        private float GetSnapTo(ProfileSketchSnapTo snapTo)
        {
            switch(snapTo)
            {
                case ProfileSketchSnapTo.Length_Eighth:
                    {
                        return 0.125f;
                    }
                case ProfileSketchSnapTo.Length_Fourths:
                    {
                        return 0.25f;
                    }
                case ProfileSketchSnapTo.Length_Sixteenth:
                    {
                        return 0.0625f;
                    }
                case ProfileSketchSnapTo.Mil_5:
                    {
                        return 5.0f / MathFunctions.InchesToMillimeters;
                    }
                case ProfileSketchSnapTo.Mil_10:
                    {
                        return 10.0f / MathFunctions.InchesToMillimeters;
                    }
                default:
                    {
                        return 0.125f;
                    }
            }
        }
        /// <summary>
        /// Rounds to the nearest multiple of snapTo, with halves rounding up, using floor so
        /// negatives work. 47 with 15 gives 45, and 52.5 gives 60. -7 gives floor(-0.47) = -1 with
        /// remainder 8, which rounds up to 0.
        /// </summary>
        private float TrimToSnapTo(float length, float snapTo, bool preventZero)
        {
            float half = snapTo / 2.0f;
            int base_ = (int)Math.Floor(length / snapTo);
            float remainder = length - snapTo * base_;
            if (remainder >= half)
            {
                base_++;
            }

            float ret = snapTo * base_;

            // Guard for bend angles. 0 becomes one step, and plus or minus 180 are pulled in by
            // one step, so a snapped bend is never exactly 0 or 180. Any other value below the hem
            // threshold in magnitude is returned unsnapped, so the hem tests see the raw angle.
            // With step 15 and threshold 10, 8 rounds to 15 but is returned as 8, while 3 rounds
            // to 0 and becomes 15.
            if (preventZero)
            {
                if (0 == ret)
                {
                    ret = snapTo;
                }
                else if(180 == ret)
                {
                    // adjust by one snapTo to get from 180 degrees to just under 180 degrees.
                    ret = 180 - snapTo;
                }
                else if(-180 == ret)
                {
                    // adjust by one snapTo to get from -180 to just above -180
                    ret = -180 + snapTo;
                }
                else
                {
                    if (length < 0)
                    {
                        if (-1 * angleToHemThreshold < length)
                        {
                            return length;
                        }
                    }
                    else
                    {
                        if (angleToHemThreshold > length)
                        {
                            return length;
                        }
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// Applies the law of cosines at the pivot startLine.Second. With start (1,0), pivot (0,0)
        /// and new point (0,2), the sides are 1, 2 and the square root of 5, so acos((1 + 4 - 5) /
        /// 4) = 90 degrees. The length returned is 2, the distance from pivot to point. The angle
        /// is unsigned, from 0 to 180, where 180 means the new point continues straight on.
        /// </summary>
        private Pair<float, float> CalculateLengthAndAngle(Pair<PointF, PointF> startLine, PointF newLineEndPoint,
            out bool isPointToLeft)
        {
            isPointToLeft = false;

            if (null != startLine)
            {
                PointF startPoint = startLine.First;
                PointF midPoint = startLine.Second;

                float horizontalLength1 = Math.Abs(midPoint.X - startPoint.X);
                float verticalLength1 = Math.Abs(midPoint.Y - startPoint.Y);
                float hypotenuse = Convert.ToSingle(Math.Sqrt((horizontalLength1 * horizontalLength1) +
                    (verticalLength1 * verticalLength1)));

                float horizontalLength2 = Math.Abs(midPoint.X - newLineEndPoint.X);
                float verticalLength2 = Math.Abs(midPoint.Y - newLineEndPoint.Y);
                float side1 = Convert.ToSingle(Math.Sqrt((horizontalLength2 * horizontalLength2) +
                    (verticalLength2 * verticalLength2)));

                float horizontalLength3 = Math.Abs(startPoint.X - newLineEndPoint.X);
                float verticalLength3 = Math.Abs(startPoint.Y - newLineEndPoint.Y);
                float side2 = Convert.ToSingle(Math.Sqrt((horizontalLength3 * horizontalLength3) +
                    (verticalLength3 * verticalLength3)));

                float angle = Convert.ToSingle((Math.Acos((((hypotenuse * hypotenuse) + (side1 * side1) - (side2 * side2)) /
                    (2 * hypotenuse * side1)))) * (180 / Math.PI));

                // The side test is the sign of a cross product. For the example above it is
                // (2)(-1) - (-1)(0) = -2, so the point is not to the left.
                isPointToLeft = (((newLineEndPoint.Y - startLine.First.Y) * (startLine.Second.X - startLine.First.X))
                    - ((newLineEndPoint.X - startLine.First.X) * (startLine.Second.Y - startLine.First.Y)) > 0);

                return new Pair<float, float>(side1, angle);
            }

            return null;
        }

        /// <summary>
        /// Returns the feature or vertex index nearest the point in scaled space, or -1 if nothing
        /// is in range. Segments compete by distance, with ties going to the later one.
        /// </summary>
        private int ClosestFeatureToPoint(PointF point, float maxDistance)
        {
            int index = -1;

            if (0 < scaledLineList.Count)
            {
                float actualDist = maxDistance;
                for (int i = 0; i < scaledLineList.Count; i++)
                {
                    float newDist = 999999999;

                    if (scaledLineList[i].Type == WireframeType.Segment)
                    {
                        newDist = DistanceFromPointToLine(scaledLineList[i].StartPoint, scaledLineList[i].EndPoint, point, true);
                        if (newDist <= actualDist)
                        {
                            actualDist = newDist;
                            index = scaledLineList[i].Index;
                        }
                    }
                    else if (scaledLineList[i].Type == WireframeType.StartPoint)
                    {
                        newDist = DistanceFromPointToPoint(scaledLineList[i].StartPoint, point);
                        // Any vertex within 0.25 wins outright and sets the best distance to 0.
                        // After that, only an exactly touching segment or another close vertex can
                        // replace it, and vertices are checked last because AddVertexesToLineList
                        // appends them at the end.
                        if (newDist < 0.25f) // distance to catch the start point.
                        {
                            actualDist = 0;
                            index = scaledLineList[i].Index;
                        }
                    }
                }
            }

            return index;
        }

        private PointF UntranslatedAndUnscaledPoint(Point input, bool useScaleFactor)
        {
            PointF[] points = new PointF[1];

            // After SetupGraphicsObject prepares a temporary Graphics, TransformPoints from Device
            // to World maps the pixel back through the inverse of that Graphics' transforms.
            using (Graphics g = CreateGraphics())
            {
                SetupGraphicsObject(g);
                points[0].X = Convert.ToSingle(input.X);
                points[0].Y = Convert.ToSingle(input.Y);

                g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World,
                    System.Drawing.Drawing2D.CoordinateSpace.Device,
                    points);
            }

            // With useScaleFactor true, the scaled world point is returned, matching
            // scaledLineList. Otherwise it is divided by ScaleFactor and Y is negated, giving
            // profile coordinates that match lineList.
            if (useScaleFactor)
            {
                return points[0];
            }

            return new PointF(points[0].X / ScaleFactor, (points[0].Y / ScaleFactor) * -1);
        }

        /// <summary>
        /// Centres the origin in the client area, in inches, and records it as the last translation
        /// and scale, so a drag starting now reuses these values.
        /// </summary>
        protected override void ResetTranslation(float dotsPerInch)
        {
            xTranslationPosition = ((ClientSize.Width - Padding.Left) / dotsPerInch) / 2.0f;
            yTranslationPosition = ((ClientSize.Height - Padding.Bottom) / dotsPerInch) / 2.0f;

            lastXTranslationPosition = xTranslationPosition;
            lastYTranslationPosition = yTranslationPosition;
            lastScaleFactor = ScaleFactor;
        }

        private bool IsValidRadiusFeature(int featureIndex, int listIndex)
        {
            bool ret = true;
            
            return ret;
        }
        #endregion

        #region Geometry Helpers

        /// <summary>
        /// Dot product of AB and BC; it is positive when C lies beyond B along the direction from A
        /// to B.
        /// </summary>
        private float VectorDotProduct(PointF A, PointF B, PointF C)
        {
            PointF AB = new PointF();
            PointF BC = new PointF();
            AB.X = B.X - A.X;
            AB.Y = B.Y - A.Y;
            BC.X = C.X - B.X;
            BC.Y = C.Y - B.Y;
            float dot = (AB.X * BC.X + AB.Y * BC.Y);

            return dot;
        }
        /// <summary>
        /// Cross product of AB and AC, which is twice the signed area of triangle ABC. Divided by
        /// the length of AB, it gives C's distance from the line through A and B.
        /// </summary>
        private float VectorCrossProduct(PointF A, PointF B, PointF C)
        {
            PointF AB = new PointF();
            PointF AC = new PointF();
            AB.X = B.X - A.X;
            AB.Y = B.Y - A.Y;
            AC.X = C.X - A.X;
            AC.Y = C.Y - A.Y;
            float cross = (AB.X * AC.Y - AB.Y * AC.X);

            return cross;
        }
        private float DistanceFromPointToPoint(PointF A, PointF B)
        {
            float dist = (A.X - B.X) * (A.X - B.X) + (A.Y - B.Y) * (A.Y - B.Y);
            return (float)Math.Sqrt((double)dist);
        }
        /// <summary>
        /// Distance from C to the line through A and B, or to segment AB when isSegment is set.
        /// Past B it is the distance to B, past A the distance to A, and in between the
        /// perpendicular distance. With A (0,0) and B (2,0), C (3,1) lies past B, giving the square
        /// root of 2; C (1,1) gives |2| / 2 = 1.
        /// </summary>
        private float DistanceFromPointToLine(PointF A, PointF B, PointF C, bool isSegment)
        {
            float distance = VectorCrossProduct(A, B, C) / DistanceFromPointToPoint(A, B);

            if (isSegment)
            {
                float dot1 = VectorDotProduct(A, B, C);
                if (dot1 > 0)
                {
                    return DistanceFromPointToPoint(B, C);
                }

                float dot2 = VectorDotProduct(B, A, C);
                if (dot2 > 0)
                {
                    return DistanceFromPointToPoint(A, C);
                }
            }

            return Math.Abs(distance);
        }

        #endregion

        #region Auto Pan

        /// <summary>
        /// Keeps a drag inside the view and scrolls it. Within 0.5 of the right, top or bottom
        /// edge, or 0.75 of the left edge, the point is clamped to that edge. LeftRightOffset or
        /// UpDownOffset then moves by 0.125 per mouse move, provided a bound of the extent read
        /// from lineList[0] passes a 0.0625 margin test. OnMouseUp clears the offsets after the
        /// commit.
        /// </summary>
        private void AutoPan(ref PointF clickedPoint)
        {
            if (0 < lineList.Count)
            {
                float minY = CurrentMinYPosition;
                float maxY = CurrentMaxYPosition;
                float minX = CurrentMinXPosition;
                float maxX = CurrentMaxXPosition;

                float testMaxX = -1;
                float testMinX = -1;
                // testMinX ends up holding the larger X of the two points and testMaxX the
                // smaller; the Y pair below follows the same pattern.
                if (lineList[0].StartPoint.X > lineList[0].EndPoint.X)
                {
                    testMaxX = lineList[0].EndPoint.X;
                    testMinX = lineList[0].StartPoint.X;
                }
                else
                {
                    testMaxX = lineList[0].StartPoint.X;
                    testMinX = lineList[0].EndPoint.X;
                }

                float testMaxY = -1;
                float testMinY = -1;
                if (lineList[0].StartPoint.Y > lineList[0].EndPoint.Y)
                {
                    testMaxY = lineList[0].EndPoint.Y;
                    testMinY = lineList[0].StartPoint.Y;
                }
                else
                {
                    testMaxY = lineList[0].StartPoint.Y;
                    testMinY = lineList[0].EndPoint.Y;
                }

                // Near the right edge the X pan offset decreases; near the left edge, in the
                // branch below, it increases.
                if (clickedPoint.X >= (maxX - 0.5f))
                {
                    if (clickedPoint.X > maxX)
                    {
                        clickedPoint.X = maxX;
                    }
                    if (testMinX >= (minX + 0.0625f))
                    {
                        LeftRightOffset -= 0.125f;
                    }
                }
                else if (clickedPoint.X <= (minX + 0.75f))
                {
                    if (clickedPoint.X < minX)
                    {
                        clickedPoint.X = minX;
                    }
                    if (testMaxX <= (maxX - 0.0625f))
                    {
                        LeftRightOffset += 0.125f;
                    }
                }

                // Near the top edge the Y pan offset increases; near the bottom edge it decreases.
                if (clickedPoint.Y >= (maxY - 0.5f))
                {
                    if (clickedPoint.Y >= maxY)
                    {
                        clickedPoint.Y = maxY;
                    }
                    if (testMinY >= (minY + 0.0625f))
                    {
                        UpDownOffset += 0.125f;
                    }
                }
                else if (clickedPoint.Y <= (minY + 0.5f))
                {
                    if (clickedPoint.Y < minY)
                    {
                        clickedPoint.Y = minY;
                    }
                    if (testMaxY <= (maxY - 0.0625f))
                    {
                        UpDownOffset -= 0.125f;
                    }
                }
            }
        }

        #endregion

        #endregion

        #region DIMENSIONING

        #region PRIVATE_METHODS

        /// <summary>
        /// A profile is valid when it is empty, or when it starts with a segment and alternates
        /// strictly: two bends in a row (angle, hem or radius) or two segments in a row fail. [S,
        /// A, S] passes; [S, S] and [A, S] fail. OnMouseDown starts sketching only when this holds.
        /// </summary>
        private bool ProfileIsValid
        {
            get
            {
                if (0 < featureList.Count)
                {
                    if (ProfileFeatureType.Segment != featureList[0].ProfileFeatureType)
                    {
                        return false;  
                    }

                    IProfileFeature pft = null;
                    foreach (IProfileFeature f in featureList)
                    {
                        if (null != pft)
                        {
                            if ((pft.IsAngleOrHem || pft.IsRadius) &&
                                (f.IsAngleOrHem || f.IsRadius))
                            {
                                return false;
                            }
                            else if (pft.IsSegment && f.IsSegment)
                            {
                                return false;
                            }
                        }

                        pft = f;
                    }
                }
                
                return true;
            }
        }
        /// <summary>
        /// True if any feature is a radius; OnMouseDown refuses to start a sketch when it is.
        /// </summary>
        private bool ProfileContainsRadius
        {
            get
            {
                foreach (IProfileFeature f in featureList)
                {
                    if (f.IsRadius)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Searches for a free spot for a segment label along the perpendicular through the line's
        /// midpoint. It steps by 0.05 out to 0.8 on one side, then once from -0.05 out to -0.8 on
        /// the other. The first spot whose text box avoids all lines and placed text wins. If none
        /// does, the first candidate is used and false is returned, so the caller draws in orange.
        /// </summary>
        private bool CalculateSegmentTextStartPosition(WireframeLine current, SizeF textSize,
            ref PointF segmentTextStartPosition, ref PointF indicatorLineStart, ref PointF indicatorLineEnd,
            WireframeLine[] lineList, List<WireframeLine> linesDrawnOnCanvas, List<Pair<PointF, SizeF>> textDrawnOnCanvas)
        {
            bool startVals1Valid = true;
            segmentTextStartPosition = PointF.Empty;
            PointF midPoint = MidpointOfLine(current);
            PointF startVals1TextPosition = PointF.Empty;
            PointF startVals1IndicatorHead = PointF.Empty;
            // Perpendicular direction: AngleInSpace minus 90, wrapped back above -180. 30 gives
            // -60; -100 gives -190, which becomes 170.
            float zeroBasedOrientationAngle = current.AngleInSpace - 90;
            if (zeroBasedOrientationAngle < -180)
            {
                zeroBasedOrientationAngle = zeroBasedOrientationAngle + 360;
            }
            float radianAngle = zeroBasedOrientationAngle * MathFunctions.DegreesToRadians;
            bool foundValid = false;

            bool orientInside = true;
            bool orientedOutsideEntireProcess = false;
            double radius = 0.05;
            PointF indicatorHeadPoint = PointF.Empty;
            while (!foundValid)
            {
                // Y is subtracted, so a positive angle moves the head toward smaller Y.
                indicatorHeadPoint = new PointF(midPoint.X + (float)(radius * Math.Cos(radianAngle)),
                    midPoint.Y - (float)(radius * Math.Sin(radianAngle)));

                PointF startPositionToCheck = PositionTextBasedOnOrientation(orientInside,
                    zeroBasedOrientationAngle, indicatorHeadPoint, textSize);

                // The first candidate is remembered as the fallback position and indicator head.
                if (PointF.Empty == startVals1TextPosition)
                {
                    startVals1TextPosition = startPositionToCheck;
                    startVals1IndicatorHead = indicatorHeadPoint;
                }

                if (!TextOverlapsDrawing(startPositionToCheck, textSize, lineList, linesDrawnOnCanvas, textDrawnOnCanvas))
                {
                    segmentTextStartPosition = startPositionToCheck;
                    foundValid = true;
                }
                else
                {
                    // Once the first side reaches 0.8 in magnitude, the search flips to the other
                    // side a single time. orientedOutsideEntireProcess stops a second flip, so the
                    // next time the limit is reached the search falls back.
                    if ((radius >= 0.8 || radius <= -0.8) && !orientedOutsideEntireProcess)
                    {
                        orientInside = !orientInside;
                        orientedOutsideEntireProcess = true;

                        if (orientInside)
                        {
                            radius = 0.05;
                        }
                        else
                        {
                            radius = -0.05;
                        }
                    }
                    else if (radius < 0.8 && radius > -0.8)
                    {
                        radius += (orientInside ? 0.05 : -0.05);
                    }
                    else
                    {
                        segmentTextStartPosition = startVals1TextPosition;
                        indicatorHeadPoint = startVals1IndicatorHead;
                        foundValid = true;
                        startVals1Valid = false;
                    }
                }
            }
            // The indicator line runs from the midpoint to the chosen head point.
            indicatorLineStart = midPoint;
            indicatorLineEnd = indicatorHeadPoint;

            return startVals1Valid;
        }
        /// <summary>
        /// Same search as for segment labels, but starting from the vertex the two lines share and
        /// running along the direction BisectAngleAtVertex returns. Returns false when only the
        /// fallback position was available.
        /// </summary>
        private bool CalculateAngleTextStartPosition(WireframeLine previous, WireframeLine current, SizeF textSize,
            ref PointF angleTextStartPosition, ref PointF indicatorLineStart, ref PointF indicatorLineEnd,
            WireframeLine[] lineList, List<WireframeLine> linesDrawnOnCanvas, List<Pair<PointF, SizeF>> textDrawnOnCanvas)
        {
            bool ret = true;
            angleTextStartPosition = PointF.Empty;

            PointF intersectionPoint = PointF.Empty;
            float zeroBasedOrientationAngle = 0.0f;
            float angleBisected = 0.0f;
            PointF startVals1 = PointF.Empty;
            PointF startVals1Head = PointF.Empty;

            // The shared vertex is found by exact point equality between the two lines' ends.
            if (current.StartPoint == previous.StartPoint || 
                current.StartPoint == previous.EndPoint)
            {
                intersectionPoint = current.StartPoint;
                zeroBasedOrientationAngle = BisectAngleAtVertex(previous.AngleInSpace, current.AngleInSpace, ref angleBisected);
            }
            else if (current.EndPoint == previous.EndPoint || 
                current.EndPoint == previous.StartPoint)
            {
                intersectionPoint = current.EndPoint;
                zeroBasedOrientationAngle = BisectAngleAtVertex(previous.AngleInSpace, current.AngleInSpace, ref angleBisected);
            }

            float radianAngle = zeroBasedOrientationAngle * MathFunctions.DegreesToRadians;
            bool foundValid = false;
            bool orientedOutsideFirstCall = false;
            bool orientedOutsideEntireProcess = false;
            double radius = 0;
            PointF indicatorHeadPoint = PointF.Empty;

            // A bend under 30 degrees in magnitude starts on the negative side, at radius -0.05; a
            // wider one starts on the positive side. The other side is tried once the first
            // reaches 0.8.
            if (angleBisected >= 30 ||
                angleBisected <= -30)
            {
                orientedOutsideFirstCall = true;
                radius = 0.05;
            }
            else
            {
                orientedOutsideFirstCall = false;
                radius = -0.05;
            }

            while (!foundValid)
            {
                indicatorHeadPoint = new PointF(intersectionPoint.X + (float)(radius * Math.Cos(radianAngle)),
                    intersectionPoint.Y - (float)(radius * Math.Sin(radianAngle)));

                PointF startPositionToCheck = PositionTextBasedOnOrientation(orientedOutsideFirstCall,
                    zeroBasedOrientationAngle, indicatorHeadPoint, textSize);

                if (PointF.Empty == startVals1)
                {
                    startVals1 = startPositionToCheck;
                    startVals1Head = indicatorHeadPoint;
                }

                if (!TextOverlapsDrawing(startPositionToCheck, textSize, lineList, linesDrawnOnCanvas, textDrawnOnCanvas))
                {
                    angleTextStartPosition = startPositionToCheck;
                    foundValid = true;
                }
                else
                {
                    if ((radius >= 0.8 || radius <= -0.8) && !orientedOutsideEntireProcess)
                    {
                        orientedOutsideFirstCall = !orientedOutsideFirstCall;
                        orientedOutsideEntireProcess = true;

                        if (orientedOutsideFirstCall)
                        {
                            radius = 0.05;
                        }
                        else
                        {
                            radius = -0.05;
                        }
                    }
                    else if (radius < 0.8 && radius > -0.8)
                    {
                        radius += (orientedOutsideFirstCall ? 0.05 : -0.05);
                    }
                    else
                    {
                        angleTextStartPosition = startVals1;
                        indicatorHeadPoint = startVals1Head;
                        foundValid = true;
                        ret = false;
                    }
                }
            }

            indicatorLineStart = intersectionPoint;
            indicatorLineEnd = indicatorHeadPoint;

            return ret;
        }
        /// <summary>
        /// Puts the PAINTED label beside the longest plain segment, on the side profilePaintedSide
        /// gives, with an indicator line from that segment's first-quarter point. Nothing is drawn
        /// for PaintedSide.None, or when no plain segment has a positive length.
        /// </summary>
        private void DrawPaintedSideDimensionIndicator(Graphics graphics, WireframeLine[] lineList, List<WireframeLine> linesDrawnOnCanvas, List<Pair<PointF, SizeF>> textDrawnOnCanvas)
        {
            if (PaintedSide.None == profilePaintedSide)
            {
                return;
            }

            float maxLength = 0.0f;
            WireframeLine maxWfl = new WireframeLine();
            foreach (WireframeLine wfl in lineList)
            {
                if (wfl.Type == WireframeType.Segment)
                {
                    IProfileFeature f = featureList[wfl.Index];
                    if (ProfileFeatureType.Segment == f.ProfileFeatureType)
                    {
                        // The comparison uses less-or-equal, so the later of two equally long
                        // segments wins.
                        if (maxLength <= f.Length)
                        {
                            maxLength = f.Length;
                            maxWfl = wfl;
                        }
                    }
                }
            }

            if (0 < maxLength)
            {
                string label = "PAINTED";
                Font paintedSideTextFont = PaintedSideTextFont;
                SizeF textSize = graphics.MeasureString(label, paintedSideTextFont);
                PointF textStartPosition = PointF.Empty;
                PointF indicatorLineStart = PointF.Empty;
                PointF indicatorLineEnd = PointF.Empty;

                bool foundValidStartPosition = CalculatePaintedSideStartPosition(profilePaintedSide, maxWfl, textSize,
                    ref textStartPosition, ref indicatorLineStart, ref indicatorLineEnd,
                    lineList, linesDrawnOnCanvas, textDrawnOnCanvas);

                if (PointF.Empty != textStartPosition)
                {
                    if (foundValidStartPosition)
                    {
                        graphics.DrawString(label, paintedSideTextFont, PaintedSideTextBrush, textStartPosition);
                        graphics.DrawLine(IndicatorPen, indicatorLineStart, indicatorLineEnd);
                    }
                    else
                    {
                        graphics.DrawString(label, paintedSideTextFont, Brushes.Orange, textStartPosition);
                        graphics.DrawLine(IndicatorPen, indicatorLineStart, indicatorLineEnd);
                    }

                    textDrawnOnCanvas.Add(new Pair<PointF, SizeF>(textStartPosition, textSize));
                }
                paintedSideTextFont.Dispose();
            }
        }
        /// <summary>
        /// Works like the segment label search, but starts from the quarter point and stays on one
        /// side. Outside searches with negative radii and Inside with positive ones, and the other
        /// side is never tried before falling back to the first candidate.
        /// </summary>
        private bool CalculatePaintedSideStartPosition(PaintedSide currentPaintedSide, WireframeLine current, SizeF textSize,
            ref PointF paintTextStartPosition, ref PointF indicatorLineStart, ref PointF indicatorLineEnd,
            WireframeLine[] lineList, List<WireframeLine> linesDrawnOnCanvas, List<Pair<PointF, SizeF>> textDrawnOnCanvas)
        {
            bool startVals1Valid = true;
            paintTextStartPosition = PointF.Empty;
            PointF quarterPoint = QuarterPointOfLine(true, current);
            PointF startPoint = PointF.Empty;
            PointF startPointIndicatorHead = PointF.Empty;
            float zeroBasedOrientationAngle = current.AngleInSpace - 90;
            if (zeroBasedOrientationAngle < -180)
            {
                zeroBasedOrientationAngle = zeroBasedOrientationAngle + 360;
            }
            float radianAngle = zeroBasedOrientationAngle * MathFunctions.DegreesToRadians;
            bool foundValidTextArea = false;
            bool orientInside = true;
            double radius = 0.05;
            PointF indicatorHeadPoint = PointF.Empty;
            
            if (PaintedSide.Outside == currentPaintedSide)
            {
                radius = -0.05;
            }
            else
            {
                radius = 0.05;
            }
            if (radius < 0)
            {
                orientInside = false;
            }

            while (!foundValidTextArea)
            {
                indicatorHeadPoint = new PointF(quarterPoint.X + (float)(radius * Math.Cos(radianAngle)),
                    quarterPoint.Y - (float)(radius * Math.Sin(radianAngle)));

                PointF startPositionToCheck = PositionTextBasedOnOrientation(orientInside,
                    zeroBasedOrientationAngle, indicatorHeadPoint, textSize);

                if (PointF.Empty == startPoint)
                {
                    startPoint = startPositionToCheck;
                    startPointIndicatorHead = indicatorHeadPoint;
                }

                if (!TextOverlapsDrawing(startPositionToCheck, textSize, lineList, linesDrawnOnCanvas, textDrawnOnCanvas))
                {
                    paintTextStartPosition = startPositionToCheck;
                    foundValidTextArea = true;
                }
                else
                {
                    // Steps by 0.05 until the magnitude reaches 0.8, then uses the first candidate
                    // and returns false.
                    if (radius < 0.8 && radius > -0.8)
                    {
                        radius += (orientInside ? 0.05 : -0.05);
                    }
                    else
                    {
                        paintTextStartPosition = startPoint;
                        indicatorHeadPoint = startPointIndicatorHead;
                        foundValidTextArea = true;
                        startVals1Valid = false;
                    }
                }
            }
            indicatorLineStart = quarterPoint;
            indicatorLineEnd = indicatorHeadPoint;


            return startVals1Valid;
        }
        /// <summary>
        /// Chooses the text box's top-left corner so the box lies beyond pointOnWireframe in the
        /// direction angleInSpace, using eight 45 degree sectors centred on 0, plus or minus 45,
        /// plus or minus 90, plus or minus 135, and 180. Where sectors share an edge, the first
        /// matching branch wins. An angle outside -180 to 180 returns PointF.Empty, which callers
        /// treat as no position.
        /// </summary>
        private PointF PositionTextBasedOnOrientation(bool orientInside, float angleInSpace, PointF pointOnWireframe, SizeF textSize)
        {
            PointF retVal = PointF.Empty;

            if (orientInside)
            {
                // Inside, angle 0: the box starts at the point and is centred vertically. At 90
                // the box is centred horizontally and ends at the point, because its height is
                // subtracted from Y.
                if (angleInSpace >= -22.5f && angleInSpace <= 22.5f)
                {
                    retVal = new PointF(pointOnWireframe.X, pointOnWireframe.Y - textSize.Height / 2);
                }
                else if (angleInSpace >= 22.5f && angleInSpace <= 67.5f)
                {
                    retVal = new PointF(pointOnWireframe.X, pointOnWireframe.Y - textSize.Height);
                }
                else if (angleInSpace >= 67.5f && angleInSpace <= 112.5f)
                {
                    retVal = new PointF(pointOnWireframe.X - textSize.Width / 2, pointOnWireframe.Y - textSize.Height);
                }
                else if (angleInSpace >= 112.5f && angleInSpace <= 157.5f)
                {
                    retVal = new PointF(pointOnWireframe.X - textSize.Width, pointOnWireframe.Y - textSize.Height);
                }
                else if (angleInSpace >= 157.5f && angleInSpace <= 180f || (angleInSpace <= -157.5f && angleInSpace >= -180f))
                {
                    retVal = new PointF(pointOnWireframe.X - textSize.Width, pointOnWireframe.Y - textSize.Height / 2);
                }
                else if (angleInSpace <= -112.5f && angleInSpace >= -157.5f)
                {
                    retVal = new PointF(pointOnWireframe.X - textSize.Width, pointOnWireframe.Y);
                }
                else if (angleInSpace <= -67.5f && angleInSpace >= -112.5f)
                {
                    retVal = new PointF(pointOnWireframe.X - textSize.Width / 2, pointOnWireframe.Y);
                }
                else if (angleInSpace <= -22.5f && angleInSpace >= -67.5f)
                {
                    retVal = new PointF(pointOnWireframe.X, pointOnWireframe.Y);
                }
            }
            else
            {
                // Outside puts the box on the opposite side of the point: at angle 0 it ends at
                // the point instead of starting there.
                if (angleInSpace >= -22.5f && angleInSpace <= 22.5f)
                {
                    retVal = new PointF(pointOnWireframe.X - textSize.Width, pointOnWireframe.Y - textSize.Height / 2);
                }
                else if (angleInSpace >= 22.5f && angleInSpace <= 67.5f)
                {
                    retVal = new PointF(pointOnWireframe.X - textSize.Width, pointOnWireframe.Y);
                }
                else if (angleInSpace >= 67.5f && angleInSpace <= 112.5f)
                {
                    retVal = new PointF(pointOnWireframe.X - textSize.Width / 2, pointOnWireframe.Y);
                }
                else if (angleInSpace >= 112.5f && angleInSpace <= 157.5f)
                {
                    retVal = new PointF(pointOnWireframe.X, pointOnWireframe.Y);
                }
                else if (angleInSpace >= 157.5f && angleInSpace <= 180f || (angleInSpace <= -157.5f && angleInSpace >= -180f))
                {
                    retVal = new PointF(pointOnWireframe.X, pointOnWireframe.Y - textSize.Height / 2);
                }
                else if (angleInSpace <= -112.5f && angleInSpace >= -157.5f)
                {
                    retVal = new PointF(pointOnWireframe.X, pointOnWireframe.Y - textSize.Height);
                }
                else if (angleInSpace <= -67.5f && angleInSpace >= -112.5f)
                {
                    retVal = new PointF(pointOnWireframe.X - textSize.Width / 2, pointOnWireframe.Y - textSize.Height);
                }
                else if (angleInSpace <= -22.5f && angleInSpace >= -67.5f)
                {
                    retVal = new PointF(pointOnWireframe.X - textSize.Width, pointOnWireframe.Y - textSize.Height);
                }
            }

            return retVal;
        }
        /// <summary>
        /// Every branch computes the plain average of the two end points: (4,1) and (2,3) give
        /// (3,2).
        /// </summary>
        private PointF MidpointOfLine(WireframeLine currentLine)
        {
            PointF currentMidPoint = PointF.Empty;

            if (currentLine.StartPoint.X > currentLine.EndPoint.X)
            {
                if (currentLine.StartPoint.Y > currentLine.EndPoint.Y)
                {
                    currentMidPoint = new PointF(currentLine.EndPoint.X +
                        ((currentLine.StartPoint.X - currentLine.EndPoint.X) / 2),
                        currentLine.EndPoint.Y + ((currentLine.StartPoint.Y - currentLine.EndPoint.Y) / 2));
                }
                else if (currentLine.StartPoint.Y < currentLine.EndPoint.Y)
                {
                    currentMidPoint = new PointF(currentLine.EndPoint.X +
                        ((currentLine.StartPoint.X - currentLine.EndPoint.X) / 2),
                        currentLine.StartPoint.Y + ((currentLine.EndPoint.Y - currentLine.StartPoint.Y) / 2));
                }
                else
                {

                    currentMidPoint = new PointF(currentLine.EndPoint.X +
                        ((currentLine.StartPoint.X - currentLine.EndPoint.X) / 2),
                        currentLine.StartPoint.Y);
                }
            }
            else if (currentLine.StartPoint.X < currentLine.EndPoint.X)
            {
                if (currentLine.StartPoint.Y > currentLine.EndPoint.Y)
                {
                    currentMidPoint = new PointF(currentLine.StartPoint.X +
                        ((currentLine.EndPoint.X - currentLine.StartPoint.X) / 2),
                        currentLine.EndPoint.Y + ((currentLine.StartPoint.Y - currentLine.EndPoint.Y) / 2));
                }
                else if (currentLine.StartPoint.Y < currentLine.EndPoint.Y)
                {
                    currentMidPoint = new PointF(currentLine.StartPoint.X +
                        ((currentLine.EndPoint.X - currentLine.StartPoint.X) / 2),
                        currentLine.StartPoint.Y + ((currentLine.EndPoint.Y - currentLine.StartPoint.Y) / 2));
                }
                else
                {
                    currentMidPoint = new PointF(currentLine.StartPoint.X +
                        ((currentLine.EndPoint.X - currentLine.StartPoint.X) / 2),
                        currentLine.StartPoint.Y);
                }
            }
            // For vertical lines..
            else
            {
                if (currentLine.StartPoint.Y > currentLine.EndPoint.Y)
                {
                    currentMidPoint = new PointF(
                        currentLine.StartPoint.X,
                        currentLine.EndPoint.Y + ((currentLine.StartPoint.Y - currentLine.EndPoint.Y) / 2));
                }
                else if (currentLine.StartPoint.Y < currentLine.EndPoint.Y)
                {
                    currentMidPoint = new PointF(
                        currentLine.StartPoint.X,
                        currentLine.StartPoint.Y + ((currentLine.EndPoint.Y - currentLine.StartPoint.Y) / 2));
                }
                else
                {
                    currentMidPoint = new PointF(
                        currentLine.StartPoint.X,
                        currentLine.StartPoint.Y);
                }
            }

            return currentMidPoint;
        }
        /// <summary>
        /// Point a quarter of the way from StartPoint toward EndPoint, or three quarters when
        /// isFirstQuarter is false. (0,0) to (4,8) gives (1,2) or (3,6). A zero-length line returns
        /// its start.
        /// </summary>
        private PointF QuarterPointOfLine(bool isFirstQuarter, WireframeLine currentLine)
        {
            PointF currentMidPoint = PointF.Empty;

            float incrementX = Math.Abs(currentLine.StartPoint.X - currentLine.EndPoint.X) / 4;
            float incrementY = Math.Abs(currentLine.StartPoint.Y - currentLine.EndPoint.Y) / 4;

            if (currentLine.StartPoint.X < currentLine.EndPoint.X)
            {
                if (currentLine.StartPoint.Y < currentLine.EndPoint.Y)
                {
                    if (isFirstQuarter)
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X + incrementX, currentLine.StartPoint.Y + incrementY);
                    }
                    else
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X + (3 * incrementX), currentLine.StartPoint.Y + (3 * incrementY));
                    }
                }
                else if (currentLine.StartPoint.Y > currentLine.EndPoint.Y)
                {
                    if (isFirstQuarter)
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X + incrementX, currentLine.StartPoint.Y - incrementY);
                    }
                    else
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X + (3 * incrementX), currentLine.StartPoint.Y - (3 * incrementY));
                    }
                }
                else
                {
                    if (isFirstQuarter)
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X + incrementX, currentLine.StartPoint.Y);
                    }
                    else
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X + (3 * incrementX), currentLine.StartPoint.Y);
                    }
                }
            }
            else if (currentLine.StartPoint.X > currentLine.EndPoint.X)
            {
                if (currentLine.StartPoint.Y < currentLine.EndPoint.Y)
                {
                    if (isFirstQuarter)
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X - incrementX, currentLine.StartPoint.Y + incrementY);
                    }
                    else
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X - (3 * incrementX), currentLine.StartPoint.Y + (3 * incrementY));
                    }
                }
                else if (currentLine.StartPoint.Y > currentLine.EndPoint.Y)
                {
                    if (isFirstQuarter)
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X - incrementX, currentLine.StartPoint.Y - incrementY);
                    }
                    else
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X - (3 * incrementX), currentLine.StartPoint.Y - (3 * incrementY));
                    }
                }
                else
                {
                    if (isFirstQuarter)
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X - incrementX, currentLine.StartPoint.Y);
                    }
                    else
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X - (3 * incrementX), currentLine.StartPoint.Y);
                    }
                }
            }
            else
            {
                if (currentLine.StartPoint.Y < currentLine.EndPoint.Y)
                {
                    if (isFirstQuarter)
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X, currentLine.StartPoint.Y + incrementY);
                    }
                    else
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X, currentLine.StartPoint.Y + (3 * incrementY));
                    }
                }
                else if (currentLine.StartPoint.Y > currentLine.EndPoint.Y)
                {
                    if (isFirstQuarter)
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X, currentLine.StartPoint.Y - incrementY);
                    }
                    else
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X, currentLine.StartPoint.Y - (3 * incrementY));
                    }
                }
                else
                {
                    if (isFirstQuarter)
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X, currentLine.StartPoint.Y);
                    }
                    else
                    {
                        currentMidPoint = new PointF(currentLine.StartPoint.X, currentLine.StartPoint.Y);
                    }
                }
            }

            return currentMidPoint;
        }
        /// <summary>
        /// Returns the direction, in degrees between -180 and 180, along which the label at a
        /// vertex goes out, and reports the bend through angleBisected.
        /// </summary>
        private float BisectAngleAtVertex(float previousAngleOrientation, float currentAngleOrientation, ref float angleBisected)
        {
            // The turn is current minus previous, and angleBisected is 180 minus that turn,
            // carrying the turn's sign. Previous 0 and current 90 give angleBisected 90.
            float angle = currentAngleOrientation - previousAngleOrientation;
            if (angle < 0)
            {
                angleBisected = -180 - angle;
            }
            else
            {
                angleBisected = +180 - angle;
            }

            // Continuing the example: 180 - 45 + 0 = 135. With current -90, angleBisected is -90,
            // and 180 + 45 = 225 wraps to -135.
            float perpendicularAngleAlongWireframe = 180 - (angleBisected / 2) + previousAngleOrientation;

            if (perpendicularAngleAlongWireframe > 180)
            {
                perpendicularAngleAlongWireframe -= 360;
            }
            else if (perpendicularAngleAlongWireframe < -180)
            {
                perpendicularAngleAlongWireframe += 360;
            }

            return perpendicularAngleAlongWireframe;
        }
        /// <summary>
        /// The text box spans from startPoint to startPoint plus its size. It overlaps if any
        /// profile line other than images, double lines and end-point lines crosses it, if any line
        /// in linesDrawnOnCanvas does, or if it meets an earlier label box.
        /// </summary>
        private bool TextOverlapsDrawing(PointF startPoint, SizeF textSize,
            WireframeLine[] lineList, List<WireframeLine> linesDrawnOnCanvas, List<Pair<PointF, SizeF>> textDrawnOnCanvas)
        {
            PointF endPoint = new PointF(startPoint.X + textSize.Width, startPoint.Y + textSize.Height);
            foreach (WireframeLine l in lineList)
            {
                if (l.Type != WireframeType.Image &&
                    l.Type != WireframeType.DoubleLine &&
                    l.Type != WireframeType.EndPoint &&
                    LineIntersectsRectangle(startPoint, endPoint, l))
                {
                    return true;
                }
            }

            foreach (WireframeLine l in linesDrawnOnCanvas)
            {
                if (LineIntersectsRectangle(startPoint, endPoint, l))
                {
                    return true;
                }
            }

            foreach (Pair<PointF, SizeF> p in textDrawnOnCanvas)
            {
                PointF upperLeft = p.First;
                PointF lowerRight = new PointF(p.First.X + p.Second.Width, p.First.Y + p.Second.Height);

                if (RectangleIntersectsRectangle(startPoint, endPoint, upperLeft, lowerRight))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Two boxes, each given by its smaller and larger corner, overlap if either contains the
        /// other, or if an edge of the test box lies within the other's range while the other axis
        /// overlaps. Comparisons are inclusive, so touching edges count as overlap.
        /// </summary>
        private bool RectangleIntersectsRectangle(PointF upperLeftRectangle, PointF lowerRightRectangle,
            PointF upperLeftTestRectangle, PointF lowerRightTestRectangle)
        {
            if (upperLeftTestRectangle.X >= upperLeftRectangle.X &&
                lowerRightTestRectangle.X <= lowerRightRectangle.X &&
                upperLeftTestRectangle.Y >= upperLeftRectangle.Y &&
                lowerRightTestRectangle.Y <= lowerRightRectangle.Y)
            {
                return true;
            }

            if (upperLeftTestRectangle.X <= upperLeftRectangle.X &&
                lowerRightTestRectangle.X >= lowerRightRectangle.X &&
                upperLeftTestRectangle.Y <= upperLeftRectangle.Y &&
                lowerRightTestRectangle.Y >= lowerRightRectangle.Y)
            {
                return true;
            }

            if (upperLeftTestRectangle.X >= upperLeftRectangle.X &&
                upperLeftTestRectangle.X <= lowerRightRectangle.X &&
                upperLeftTestRectangle.Y <= lowerRightRectangle.Y &&
                lowerRightTestRectangle.Y >= upperLeftRectangle.Y)
            {
                return true;
            }

            if (lowerRightTestRectangle.X >= upperLeftRectangle.X &&
                lowerRightTestRectangle.X <= lowerRightRectangle.X &&
                upperLeftTestRectangle.Y <= lowerRightRectangle.Y &&
                lowerRightTestRectangle.Y >= upperLeftRectangle.Y)
            {
                return true;
            }

            if (upperLeftTestRectangle.Y >= upperLeftRectangle.Y &&
                upperLeftTestRectangle.Y <= lowerRightRectangle.Y &&
                upperLeftTestRectangle.X <= lowerRightRectangle.X &&
                lowerRightTestRectangle.X >= upperLeftRectangle.X)
            {
                return true;
            }

            if (lowerRightTestRectangle.Y >= upperLeftRectangle.Y &&
                lowerRightTestRectangle.Y <= lowerRightRectangle.Y &&
                upperLeftTestRectangle.X <= lowerRightRectangle.X &&
                lowerRightTestRectangle.X >= upperLeftRectangle.X)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Checks a line against the box. Vertical and horizontal lines are tested by coordinate
        /// ranges. Other lines are tested by where y = m x + b crosses each of the four box edges,
        /// using a left-to-right copy for the left and right edges and a top-to-bottom copy for the
        /// top and bottom ones. Slope and Intercept come from WireframeLine as nullable values.
        /// </summary>
        private bool LineIntersectsRectangle(PointF upperLeftRectangle, PointF lowerRightRectangle, WireframeLine line)
        {
            WireframeLine horizontalAxisLine = LineOrientedHorizontally(line);
            WireframeLine verticalAxisLine = LineOrientedVertically(line);

            float? m1 = horizontalAxisLine.Slope;
            float? b1 = horizontalAxisLine.Intercept;
            float? m2 = verticalAxisLine.Slope;
            float? b2 = verticalAxisLine.Intercept;

            // vertical lines
            if (null == m1)
            {
                if (horizontalAxisLine.StartPoint.X >= upperLeftRectangle.X &&
                    horizontalAxisLine.StartPoint.X <= lowerRightRectangle.X &&
                    horizontalAxisLine.StartPoint.Y <= lowerRightRectangle.Y &&
                    horizontalAxisLine.EndPoint.Y >= upperLeftRectangle.Y)
                {
                    return true;
                }
            }
            else if (0 == m1) // horizontal lines
            {
                // A horizontal line counts when its Y lies within the box and its X range overlaps
                // the box's X range.
                if (horizontalAxisLine.StartPoint.Y >= upperLeftRectangle.Y &&
                    horizontalAxisLine.StartPoint.Y <= lowerRightRectangle.Y &&
                    horizontalAxisLine.StartPoint.X <= lowerRightRectangle.X &&
                    horizontalAxisLine.EndPoint.X >= upperLeftRectangle.X)
                {
                    return true;
                }
            }
            else
            {
                // left line
                if (horizontalAxisLine.StartPoint.X <= upperLeftRectangle.X &&
                    horizontalAxisLine.EndPoint.X >= upperLeftRectangle.X)
                {
                    // Y of the line at the box's left edge; the line counts as crossing if that Y
                    // lies within the box's height.
                    float yIntersectPoint = ((m1 ?? 0) * upperLeftRectangle.X) + (b1 ?? 0);
                    if (upperLeftRectangle.Y <= yIntersectPoint && lowerRightRectangle.Y >= yIntersectPoint)
                    {
                        return true;
                    }
                }

                // right line
                if (horizontalAxisLine.StartPoint.X <= lowerRightRectangle.X &&
                    horizontalAxisLine.EndPoint.X >= lowerRightRectangle.X)
                {
                    float yIntersectPoint = ((m1 ?? 0) * lowerRightRectangle.X) + (b1 ?? 0);
                    if (upperLeftRectangle.Y <= yIntersectPoint && lowerRightRectangle.Y >= yIntersectPoint)
                    {
                        return true;
                    }
                }

                // top line
                if (verticalAxisLine.StartPoint.Y <= upperLeftRectangle.Y &&
                    verticalAxisLine.EndPoint.Y >= upperLeftRectangle.Y)
                {
                    // X where the line reaches the box's top edge, from x = (y - b) / m. m is
                    // nonzero here because horizontal lines took the earlier branch.
                    float xIntersectPoint = (upperLeftRectangle.Y - (b2 ?? 0)) / (m2 ?? 0f);
                    if (upperLeftRectangle.X <= xIntersectPoint && lowerRightRectangle.X >= xIntersectPoint)
                    {
                        return true;
                    }
                }

                // bottom line
                if (verticalAxisLine.StartPoint.Y <= lowerRightRectangle.Y &&
                    verticalAxisLine.EndPoint.Y >= lowerRightRectangle.Y)
                {
                    float xIntersectPoint = (lowerRightRectangle.Y - (b2 ?? 0)) / (m2 ?? 0f);
                    if (upperLeftRectangle.X <= xIntersectPoint && lowerRightRectangle.X >= xIntersectPoint)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Returns a copy with the smaller X first, or the smaller Y first for a vertical line. The
        /// three-argument constructor carries only the type and points, which is all the
        /// intersection test uses.
        /// </summary>
        private WireframeLine LineOrientedHorizontally(WireframeLine inputLine)
        {
            if (inputLine.StartPoint.X < inputLine.EndPoint.X)
            {
                return inputLine;
            }
            else if (inputLine.StartPoint.X > inputLine.EndPoint.X)
            {
                return new WireframeLine(inputLine.Type, inputLine.EndPoint, inputLine.StartPoint);
            }
            else
            {
                if (inputLine.StartPoint.Y < inputLine.EndPoint.Y)
                {
                    return inputLine;
                }
                else
                {
                    return new WireframeLine(inputLine.Type, inputLine.EndPoint, inputLine.StartPoint);
                }
            }
        }
        /// <summary>
        /// Returns a copy with the smaller Y first, or the smaller X first for a horizontal line.
        /// </summary>
        private WireframeLine LineOrientedVertically(WireframeLine inputLine)
        {
            if (inputLine.StartPoint.Y < inputLine.EndPoint.Y)
            {
                return inputLine;
            }
            else if (inputLine.StartPoint.Y > inputLine.EndPoint.Y)
            {
                return new WireframeLine(inputLine.Type, inputLine.EndPoint, inputLine.StartPoint);
            }
            else
            {
                if (inputLine.StartPoint.X < inputLine.EndPoint.X)
                {
                    return inputLine;
                }
                else
                {
                    return new WireframeLine(inputLine.Type, inputLine.EndPoint, inputLine.StartPoint);
                }
            }
        }
        /// <summary>
        /// Classifies the direction from start to end. NORTH means X is unchanged and Y decreases;
        /// SOUTH means Y increases or both ends coincide; EAST and WEST cover equal Y. Diagonals
        /// also get slope = dy / dx: (0,0) to (2,-4) is NORTHEAST with slope -2, a steep case in
        /// DrawPaintIndicator.
        /// </summary>
        private VectorDirection GetVectorDirection(PointF start, PointF end, ref float slope)
        {
            VectorDirection ret;

            if (start.X == end.X)
            {
                if (start.Y > end.Y)
                {
                    ret = VectorDirection.NORTH;
                }
                else
                {
                    ret = VectorDirection.SOUTH;
                }
            }
            else if (start.Y == end.Y)
            {
                if (start.X < end.X)
                {
                    ret = VectorDirection.EAST;
                }
                else
                {
                    ret = VectorDirection.WEST;
                }
            }
            else
            {
                if (start.Y < end.Y)
                {   
                    slope = (end.Y - start.Y) / (end.X - start.X);

                    if (start.X < end.X)
                    {
                        ret = VectorDirection.SOUTHEAST;
                    }
                    else
                    {
                        ret = VectorDirection.SOUTHWEST;
                    }
                }
                else
                {
                    slope = (end.Y - start.Y) / (end.X - start.X);

                    if (start.X < end.X)
                    {
                        ret = VectorDirection.NORTHEAST;
                    }
                    else
                    {
                        ret = VectorDirection.NORTHWEST;
                    }
                }
            }

            return ret;
        }
        #endregion

        #endregion
    }
}
