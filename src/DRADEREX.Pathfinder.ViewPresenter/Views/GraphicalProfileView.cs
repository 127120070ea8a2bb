/*
 * Connects the profile screen's child controls to whoever listens to this view: child control
 * events are re-raised as this view's own events, and calls made on the view are pushed down into
 * the controls. The feature panel and the sketch canvas receive the same feature calls in turn and
 * copy each other's clicked index, so both show one selection. Machine steps are held as a list of
 * operations plus a parallel list of row controls built from it, with a selected index and a
 * current index into both. Handlers are attached on Load and detached on cleanup, and every
 * rebuilt or discarded row has its handlers detached before it is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views;

namespace DRADEREX.Pathfinder.ViewPresenter.Views
{
    /// <summary>
    /// The graphical profile screen: the profile's details on top, the feature editor and the
    /// machine steps in two tabs on the left, the sketch canvas with pan and zoom on the right, beside
    /// it the number pad that types into the focused box (in automatic mode the profile manipulation
    /// display instead), and the axis positions below. The feature editor and the canvas show the
    /// same features and keep one selected index.
    /// </summary>
    internal class GraphicalProfileView : ViewBase, IGraphicalProfileView
    {
        #region Events

        /// <summary>
        /// Every event below is raised by a private handler that checks for null first, so raising
        /// with no subscriber does nothing.
        /// </summary>
        public event EmptyDelegate EditButtonClick;
        public event EmptyDelegate JobNoteButtonClick;
        public event StringDelegate MainSearchClick;
        public event FeaturesInsertedDelegate SketchFeaturesInserted;
        public event Int32ListDelegate SketchFeaturesRemoved;
        public event AddFeatureDelegate AddFeature;
        public event Int32ListDelegate RemoveFeatures;
        public event Int32Delegate SwitchFeature;
        public event FloatBoolDelegate OrientationAngleChanged;
        public event EmptyDelegate InvalidProfileSketchAttempted;
        public event EmptyDelegate RadiusFeatureSketchAttempted;
        public event FeaturePropertyValueChangedDelegate FeatureValueChanged;
        public event OperationPropertyValueChangedDelegate OperationValueChanged;
        public event StringStringStringDelegate LimitsExceeded;
        public event Int32Delegate CurrentOperationChanged;
        public event EmptyDelegate OperationsRequested;

        #endregion

        #region Variables

        private bool isDisposed;
        private bool isPressureAllowed;
        private bool isBatchStopAllowed;
        private bool isEnableAllowed;
        private bool isRadiusAdjustmentAllowed;
        private bool isInAutomaticMode;
        private bool canViewInnerInterferencePolygons;
        private bool canViewOuterInterferencePolygons;
        /// <summary>
        /// True only while the IsInMachineStepsTab setter switches tabs, so the tab handler can
        /// tell a code switch from the operator's.
        /// </summary>
        private bool isChangingTab;
        /// <summary>
        /// Type the feature panel's add request will use; starts as Segment and changes through the
        /// panel or the feature type buttons, while Mirror bypasses it.
        /// </summary>
        private AddFeatureType selectedAddFeatureType;
        /// <summary>
        /// Index into operationRows of the highlighted row, or -1 when none; kept in range by
        /// SelectOperationRow.
        /// </summary>
        private int machineStepsSelectedIndex;
        /// <summary>
        /// Index of the row marked current; may be out of range, in which case no row is current.
        /// </summary>
        private int machineStepsCurrentIndex;

        /// <summary>
        /// Kept in step with operationRows: row i shows operations[i], and UpdateOperation finds a
        /// row's slot through IndexOf on this list.
        /// </summary>
        private IList<IOperation> operations;
        private List<MachineStepsOperationBase> operationRows;

        private IContainer components = null;
        private TableLayoutPanel mainTableLayoutPanel;
        private FlowLayoutPanel detailFlowLayoutPanel;
        private ProfileDetail profileDetail;
        private MaterialDetail materialDetail;
        private JobDetail jobDetail;
        private MainSearchControl mainSearchControl;
        private TabControl editorTabControl;
        private TabPage featuresTabPage;
        private TabPage machineStepsTabPage;
        private ProfileEditorFeaturePanel featurePanel;
        private FlowLayoutPanel featureButtonFlowLayoutPanel;
        private DRADEREXTextButton switchButton;
        private DRADEREXTextButton removeButton;
        private DRADEREXTextButton mirrorButton;
        private DRADEREXTextButton segmentButton;
        private DRADEREXTextButton angleButton;
        private DRADEREXTextButton closedHemButton;
        private DRADEREXTextButton openHemButton;
        private DRADEREXTextButton teardropHemButton;
        private DRADEREXTextButton radiusButton;
        private DRADEREXTextButton[] featureTypeButtons;
        private FlowLayoutPanel operationsFlowLayoutPanel;
        private TableLayoutPanel drawTableLayoutPanel;
        private FinishedProfileDraw profileDraw;
        private PanAndZoom panAndZoom;
        private DRADEREXNumberPad numberPad;
        private ProfileManipulationDisplay profileManipulationDisplay;
        private HorizontalAxisPosition axisPosition;

        #endregion

        #region Constructor

        /// <summary>
        /// The step indexes start at -1, meaning no row, and Switch and Remove stay disabled until
        /// the feature panel enables them.
        /// </summary>
        public GraphicalProfileView()
        {
            InitializeComponent();

            operations = new List<IOperation>();
            operationRows = new List<MachineStepsOperationBase>();
            machineStepsSelectedIndex = -1;
            machineStepsCurrentIndex = -1;
            selectedAddFeatureType = AddFeatureType.Segment;
            switchButton.Enabled = removeButton.Enabled = false;

            // Handlers are wired on Load, not here, so child events raised before the control
            // first loads reach no handler of this view.
            Load += new EventHandler(GraphicalProfileView_Load);
        }

        protected override void RegisterUIEvents()
        {
            profileDetail.EditButtonClick += OnEditButtonClick;
            materialDetail.EditButtonClick += OnEditButtonClick;
            jobDetail.JobNoteButtonClick += OnJobNoteButtonClick;
            mainSearchControl.MainSearchClick += OnMainSearchClick;

            featurePanel.FeatureClicked += featurePanel_FeatureClicked;
            featurePanel.AddFeature += featurePanel_AddFeature;
            featurePanel.FeatureValueChanged += featurePanel_FeatureValueChanged;
            featurePanel.LimitsExceeded += OnLimitsExceeded;
            featurePanel.SelectedFeatureChanged += featurePanel_SelectedFeatureChanged;
            featurePanel.EnableSwitch += featurePanel_EnableSwitch;
            featurePanel.EnableRemove += featurePanel_EnableRemove;
            featurePanel.AvailableFeaturesChanged += featurePanel_AvailableFeaturesChanged;
            switchButton.Click += switchButton_Click;
            removeButton.Click += removeButton_Click;
            mirrorButton.Click += mirrorButton_Click;
            foreach (DRADEREXTextButton button in featureTypeButtons)
            {
                button.Click += featureTypeButton_Click;
            }

            profileDraw.FeatureClicked += profileDraw_FeatureClicked;
            profileDraw.FeaturesInserted += profileDraw_FeaturesInserted;
            profileDraw.FeaturesRemoved += profileDraw_FeaturesRemoved;
            profileDraw.OrientationAngleChanged += profileDraw_OrientationAngleChanged;
            profileDraw.InvalidProfileSketchAttempted += profileDraw_InvalidProfileSketchAttempted;
            profileDraw.RadiusFeatureSketchAttempted += profileDraw_RadiusFeatureSketchAttempted;
            panAndZoom.PanAndZoomRatingChanged += panAndZoom_PanAndZoomRatingChanged;

            editorTabControl.SelectedIndexChanged += editorTabControl_SelectedIndexChanged;
        }

        /// <summary>
        /// Operation rows are detached here as well, because CreateOperationRow attaches their
        /// handlers outside RegisterUIEvents.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            profileDetail.EditButtonClick -= OnEditButtonClick;
            materialDetail.EditButtonClick -= OnEditButtonClick;
            jobDetail.JobNoteButtonClick -= OnJobNoteButtonClick;
            mainSearchControl.MainSearchClick -= OnMainSearchClick;

            featurePanel.FeatureClicked -= featurePanel_FeatureClicked;
            featurePanel.AddFeature -= featurePanel_AddFeature;
            featurePanel.FeatureValueChanged -= featurePanel_FeatureValueChanged;
            featurePanel.LimitsExceeded -= OnLimitsExceeded;
            featurePanel.SelectedFeatureChanged -= featurePanel_SelectedFeatureChanged;
            featurePanel.EnableSwitch -= featurePanel_EnableSwitch;
            featurePanel.EnableRemove -= featurePanel_EnableRemove;
            featurePanel.AvailableFeaturesChanged -= featurePanel_AvailableFeaturesChanged;
            switchButton.Click -= switchButton_Click;
            removeButton.Click -= removeButton_Click;
            mirrorButton.Click -= mirrorButton_Click;
            foreach (DRADEREXTextButton button in featureTypeButtons)
            {
                button.Click -= featureTypeButton_Click;
            }

            profileDraw.FeatureClicked -= profileDraw_FeatureClicked;
            profileDraw.FeaturesInserted -= profileDraw_FeaturesInserted;
            profileDraw.FeaturesRemoved -= profileDraw_FeaturesRemoved;
            profileDraw.OrientationAngleChanged -= profileDraw_OrientationAngleChanged;
            profileDraw.InvalidProfileSketchAttempted -= profileDraw_InvalidProfileSketchAttempted;
            profileDraw.RadiusFeatureSketchAttempted -= profileDraw_RadiusFeatureSketchAttempted;
            panAndZoom.PanAndZoomRatingChanged -= panAndZoom_PanAndZoomRatingChanged;

            editorTabControl.SelectedIndexChanged -= editorTabControl_SelectedIndexChanged;

            foreach (MachineStepsOperationBase row in operationRows)
            {
                UnregisterOperationRow(row);
            }
        }

        /// <summary>
        /// Replaces designer texts with resource strings; the features tab and the Switch, Remove
        /// and Mirror buttons keep their designer texts.
        /// </summary>
        private void TranslateUIText()
        {
            machineStepsTabPage.Text = FormResource.Steps;
            segmentButton.Text = FormResource.Segment;
            angleButton.Text = FormResource.Angle;
            closedHemButton.Text = FormResource.ClosedHem;
            openHemButton.Text = FormResource.OpenHem;
            teardropHemButton.Text = FormResource.TeardropHem;
            radiusButton.Text = FormResource.Radius;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Also copied into each row by CreateOperationRow, so rows built before a change keep the
        /// old value.
        /// </summary>
        public bool IsPressureAllowed
        {
            get { return isPressureAllowed; }
            set
            {
                isPressureAllowed = value;
                axisPosition.IsPressureAvailable = isPressureAllowed;
            }
        }

        /// <summary>
        /// Read only by CreateOperationRow; a change reaches rows on the next InitializeOperations
        /// or UpdateOperation.
        /// </summary>
        public bool IsBatchStopAllowed
        {
            get { return isBatchStopAllowed; }
            set { isBatchStopAllowed = value; }
        }

        /// <summary>
        /// Like IsBatchStopAllowed, applied only to rows created after it is set.
        /// </summary>
        public bool IsEnableAllowed
        {
            get { return isEnableAllowed; }
            set { isEnableAllowed = value; }
        }

        public bool IsRadiusAdjustmentAllowed
        {
            get { return isRadiusAdjustmentAllowed; }
            set
            {
                isRadiusAdjustmentAllowed = value;
                axisPosition.IsRadiusAvailable = isRadiusAdjustmentAllowed;
            }
        }

        /// <summary>
        /// The three sketch settings below hold no state here and read and write the canvas
        /// directly.
        /// </summary>
        public float SketchAngleToHemThreshold
        {
            get { return profileDraw.AngleToHemThreshold; }
            set { profileDraw.AngleToHemThreshold = value; }
        }

        public ProfileSketchSnapTo SketchSnapToLength
        {
            get { return profileDraw.LengthSnapTo; }
            set { profileDraw.LengthSnapTo = value; }
        }

        public int SketchSnapToAngle
        {
            get { return profileDraw.AngleSnapTo; }
            set { profileDraw.AngleSnapTo = value; }
        }

        /// <summary>
        /// While the machine runs automatically the profile can be neither sketched nor edited, and its
        /// step rows take no touches (the current row still follows the run).
        /// </summary>
        public bool IsInAutomaticMode
        {
            get { return isInAutomaticMode; }
            // One setter drives every input area: the canvas stops sketching, the feature panel,
            // its buttons and the number pad are disabled or hidden, the manipulation display
            // appears, and each existing row is disabled; new rows copy the flag in
            // CreateOperationRow.
            set
            {
                isInAutomaticMode = value;
                profileDraw.SketchingEnabled = !isInAutomaticMode;
                featurePanel.Enabled = featureButtonFlowLayoutPanel.Enabled = numberPad.Visible = !isInAutomaticMode;
                profileManipulationDisplay.Visible = isInAutomaticMode;
                foreach (MachineStepsOperationBase row in operationRows)
                {
                    row.Enabled = !isInAutomaticMode;
                }
            }
        }

        public bool CanViewInnerInterferencePolygons
        {
            get { return canViewInnerInterferencePolygons; }
            set { canViewInnerInterferencePolygons = value; }
        }

        public bool CanViewOuterInterferencePolygons
        {
            get { return canViewOuterInterferencePolygons; }
            set { canViewOuterInterferencePolygons = value; }
        }

        /// <summary>
        /// Setting it switches the tab without asking for operations; only the operator's own
        /// switch to the machine steps tab raises OperationsRequested.
        /// </summary>
        public bool IsInMachineStepsTab
        {
            get { return editorTabControl.SelectedTab == machineStepsTabPage; }
            // Assigning the tab already shown raises no SelectedIndexChanged, so no request is
            // made either way.
            set
            {
                isChangingTab = true;
                editorTabControl.SelectedTab = value ? machineStepsTabPage : featuresTabPage;
                isChangingTab = false;
            }
        }

        public int ProfileEditorSelectedIndex
        {
            get { return featurePanel.SelectedIndex; }
        }

        public int MachineStepsSelectedIndex
        {
            get { return machineStepsSelectedIndex; }
        }

        /// <summary>
        /// Setting marks at most one row current; for example 2 marks row 2 and clears the others,
        /// while -1 or a value past the last row clears them all.
        /// </summary>
        public int MachineStepsCurrentIndex
        {
            get { return machineStepsCurrentIndex; }
            set
            {
                machineStepsCurrentIndex = value;
                for (int i = 0; i < operationRows.Count; i++)
                {
                    operationRows[i].IsCurrent = (i == machineStepsCurrentIndex);
                }
            }
        }

        public int MachineStepsCurrentRadiusSubStep
        {
            // Returns 0 when no row is current; for example, with three rows and a current index
            // of 5 the result is 0.
            get
            {
                return (machineStepsCurrentIndex >= 0 && machineStepsCurrentIndex < operationRows.Count) ?
                    operationRows[machineStepsCurrentIndex].CurrentStep : 0;
            }
            // The setter is ignored when no row is current.
            set
            {
                if (machineStepsCurrentIndex >= 0 && machineStepsCurrentIndex < operationRows.Count)
                {
                    operationRows[machineStepsCurrentIndex].CurrentStep = value;
                }
            }
        }

        /// <summary>
        /// Explicit implementation so the interface's Focus reaches the control's own Focus.
        /// </summary>
        bool IView.Focus()
        {
            return Focus();
        }

        #endregion

        #region Features

        /// <summary>
        /// Both controls get the same list before the first feature is selected, so the selection
        /// lands on a loaded panel and canvas.
        /// </summary>
        public void InitializeFeatures(IList<IProfileFeature> featureList)
        {
            featurePanel.InitializeFeaturePanel(featureList);
            profileDraw.InitializeProfileDraw(featureList);
            featurePanel.SelectFirstFeature();
        }

        /// <summary>
        /// Switches back to the features tab through the property, so no OperationsRequested is
        /// raised.
        /// </summary>
        public void FocusOnFeatureList()
        {
            IsInMachineStepsTab = false;
            featurePanel.Focus();
            featurePanel.RefreshSelectedDisplay();
        }

        /// <summary>
        /// Copies the editor's selected index to the canvas before either adds, so both add from
        /// the same selection.
        /// </summary>
        public void AddProfileEditorFeature(IProfileFeature feature)
        {
            profileDraw.SelectedIndex = featurePanel.SelectedIndex;
            profileDraw.AddFeature(feature);
            featurePanel.AddProfileFeature(feature);
        }

        /// <summary>
        /// The canvas and the panel receive the same start index and list, keeping the two
        /// displays' feature indexes aligned.
        /// </summary>
        public void InsertMultipleFeatures(int startIndex, IList<IProfileFeature> featureList)
        {
            profileDraw.InsertMultipleFeatures(startIndex, featureList);
            featurePanel.InsertMultipleProfileFeatures(startIndex, featureList);
        }

        /// <summary>
        /// Panel first, then canvas, each told the same index, property and value.
        /// </summary>
        public void UpdateFeature(int featureIndex, FeaturePropertyType changedProperty, float changedValue)
        {
            featurePanel.UpdateFeature(featureIndex, changedProperty, changedValue);
            profileDraw.UpdateFeature(featureIndex, changedProperty, changedValue);
        }

        #endregion

        #region Profile and Material

        public void SetProfileName(string name)
        {
            profileDetail.Name = name;
        }

        public void SetProfileBlankWidth(string blankWidth)
        {
            profileDetail.BlankWidth = blankWidth;
        }

        /// <summary>
        /// Refresh is called so the canvas redraws with the new side at once rather than on its
        /// next paint.
        /// </summary>
        public void SetProfilePaintedSide(PaintedSide paintedSide)
        {
            profileDraw.ProfilePaintedSide = paintedSide;
            profileDraw.Refresh();
        }

        /// <summary>
        /// Same as the painted side: the angle is stored on the canvas and the canvas is redrawn at
        /// once.
        /// </summary>
        public void SetProfileOrientationAngle(float angle)
        {
            profileDraw.StartOrientationAngle = angle;
            profileDraw.Refresh();
        }

        public void SetMaterialAndThickness(string materialAndThickness)
        {
            materialDetail.MaterialAndThickness = materialAndThickness;
        }

        public void SetMaterialOverbend(string overbend)
        {
            materialDetail.TotalOverbend = overbend;
        }

        #endregion

        #region Machine Steps

        /// <summary>
        /// Builds one machine steps row per operation, the given one marked current.
        /// </summary>
        public void InitializeOperations(IList<IOperation> operationList, int currentOperationIndex)
        {
            // Layout is suspended while old rows are removed and new ones added, so the panel lays
            // out once at ResumeLayout.
            operationsFlowLayoutPanel.SuspendLayout();
            foreach (MachineStepsOperationBase row in operationRows)
            {
                // Handlers are detached before Dispose so a disposed row no longer calls back into
                // this view.
                UnregisterOperationRow(row);
                row.Dispose();
            }
            operationRows.Clear();
            operationsFlowLayoutPanel.Controls.Clear();

            operations = operationList;
            // Row i is built for operation i and gets step number i + 1.
            for (int i = 0; i < operationList.Count; i++)
            {
                MachineStepsOperationBase row = CreateOperationRow(operationList[i], i);
                operationRows.Add(row);
                operationsFlowLayoutPanel.Controls.Add(row);
            }
            operationsFlowLayoutPanel.ResumeLayout();

            // Reset before SelectOperationRow so it does not deselect a row of the new list by an
            // index from the old one.
            machineStepsSelectedIndex = -1;
            // The current row is also selected and scrolled into view; an out-of-range index
            // leaves both unset.
            MachineStepsCurrentIndex = currentOperationIndex;
            SelectOperationRow(currentOperationIndex);
        }

        /// <summary>
        /// Rebuilds the row of a changed operation in place.
        /// </summary>
        public void UpdateOperation(IOperation operation)
        {
            // An operation not found in the list from the last InitializeOperations leaves the
            // rows unchanged.
            int index = operations.IndexOf(operation);
            if (index < 0 || index >= operationRows.Count)
            {
                return;
            }

            // The new row takes over the old row's current, selected and batch marks, so replacing
            // it changes no index state.
            MachineStepsOperationBase oldRow = operationRows[index];
            MachineStepsOperationBase newRow = CreateOperationRow(operation, index);
            newRow.IsCurrent = oldRow.IsCurrent;
            newRow.IsSelected = oldRow.IsSelected;
            newRow.IsInCurrentBatch = oldRow.IsInCurrentBatch;

            operationRows[index] = newRow;
            // Added, moved to the old row's position, then the old row removed, so the row keeps
            // its place in the list of steps.
            operationsFlowLayoutPanel.Controls.Add(newRow);
            operationsFlowLayoutPanel.Controls.SetChildIndex(newRow, index);
            operationsFlowLayoutPanel.Controls.Remove(oldRow);
            UnregisterOperationRow(oldRow);
            oldRow.Dispose();
        }

        /// <summary>
        /// Outside automatic mode every row is marked in the batch; in it each row takes its flag.
        /// For example, automatic with flags [true, false] and three rows sets row 0 on, row 1 off
        /// and leaves row 2 as it was.
        /// </summary>
        public void UpdateCurrentBatch(bool isInAutomaticMode, IList<bool> isInCurrentBatchList)
        {
            for (int i = 0; i < operationRows.Count && i < isInCurrentBatchList.Count; i++)
            {
                operationRows[i].IsInCurrentBatch = !isInAutomaticMode || isInCurrentBatchList[i];
            }
        }

        public void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure)
        {
            axisPosition.BackgaugePosition = backgauge;
            axisPosition.BendingBeamPosition = bendingBeam;
            axisPosition.ClampingBeamPosition = clampingBeam;
            axisPosition.RadiusAdjustmentPosition = radius;
            axisPosition.ClampPressure = pressure;
        }

        /// <summary>
        /// Copies the view's current allow flags and mode into the new row and attaches the four
        /// handlers that UnregisterOperationRow removes; index 0 becomes step number 1.
        /// </summary>
        private MachineStepsOperationBase CreateOperationRow(IOperation operation, int index)
        {
            MachineStepsOperationBase row = MachineStepsOperationFactory.GetMachineStepsOperation(operation);
            row.StepNumber = index + 1;
            row.IsBatchStopAllowed = isBatchStopAllowed;
            row.IsEnableAllowed = isEnableAllowed;
            row.IsPressureAllowed = isPressureAllowed;
            row.IsSelected = false;
            row.Enabled = !isInAutomaticMode;
            row.Margin = new Padding(0);
            row.OperationClick += operationRow_OperationClick;
            row.MakeOperationCurrentClick += operationRow_MakeOperationCurrentClick;
            row.ValueChanged += operationRow_ValueChanged;
            row.LimitsExceeded += OnLimitsExceeded;
            return row;
        }

        private void UnregisterOperationRow(MachineStepsOperationBase row)
        {
            row.OperationClick -= operationRow_OperationClick;
            row.MakeOperationCurrentClick -= operationRow_MakeOperationCurrentClick;
            row.ValueChanged -= operationRow_ValueChanged;
            row.LimitsExceeded -= OnLimitsExceeded;
        }

        /// <summary>
        /// Deselects the old row, then selects the new one if in range; an index of -1, as IndexOf
        /// returns for an unknown row, or one past the end just clears the selection.
        /// </summary>
        private void SelectOperationRow(int index)
        {
            if (machineStepsSelectedIndex >= 0 && machineStepsSelectedIndex < operationRows.Count)
            {
                operationRows[machineStepsSelectedIndex].IsSelected = false;
            }
            machineStepsSelectedIndex = (index >= 0 && index < operationRows.Count) ? index : -1;
            if (machineStepsSelectedIndex >= 0)
            {
                operationRows[machineStepsSelectedIndex].IsSelected = true;
                operationsFlowLayoutPanel.ScrollControlIntoView(operationRows[machineStepsSelectedIndex]);
            }
        }

        #endregion

        #region Display

        public void DisplayProfileManipulation(ProfileManipulationDisplayType messageType)
        {
            profileManipulationDisplay.ProfileManipulation = messageType;
        }

        public void DisplayJobDetails(string jobIdentifier, bool isNoteFlashing)
        {
            jobDetail.JobIdentifier = jobIdentifier;
            jobDetail.IsJobNoteButtonFlashing = isNoteFlashing;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs once the control loads: attaches all child handlers, then sets the translated
        /// texts.
        /// </summary>
        private void GraphicalProfileView_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            TranslateUIText();
        }

        private void OnEditButtonClick()
        {
            if (EditButtonClick != null) EditButtonClick();
        }

        private void OnJobNoteButtonClick()
        {
            if (JobNoteButtonClick != null) JobNoteButtonClick();
        }

        private void OnMainSearchClick(string text)
        {
            if (MainSearchClick != null) MainSearchClick(text);
        }

        private void OnLimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            if (LimitsExceeded != null) LimitsExceeded(value, lowerLimit, upperLimit);
        }

        /// <summary>
        /// Clicks on the editor select the same feature on the canvas; profileDraw_FeatureClicked
        /// does the reverse.
        /// </summary>
        private void featurePanel_FeatureClicked(int index)
        {
            profileDraw.SelectedIndex = index;
        }

        /// <summary>
        /// The panel's add request carries no type, so the type chosen last by the panel or a
        /// feature type button is sent.
        /// </summary>
        private void featurePanel_AddFeature()
        {
            if (AddFeature != null) AddFeature(selectedAddFeatureType);
        }

        /// <summary>
        /// Listeners run synchronously before the canvas is redrawn, so the redraw shows whatever
        /// they changed.
        /// </summary>
        private void featurePanel_FeatureValueChanged(FeaturePropertyType propertyType, float changedValue)
        {
            if (FeatureValueChanged != null) FeatureValueChanged(propertyType, changedValue);
            profileDraw.Refresh();
        }

        private void featurePanel_SelectedFeatureChanged(AddFeatureType selectedFeatureType)
        {
            selectedAddFeatureType = selectedFeatureType;
        }

        /// <summary>
        /// The panel decides when Switch and Remove apply; the view only mirrors its decisions onto
        /// the buttons.
        /// </summary>
        private void featurePanel_EnableSwitch(bool isEnabled)
        {
            switchButton.Enabled = isEnabled;
        }

        private void featurePanel_EnableRemove(bool isEnabled)
        {
            removeButton.Enabled = isEnabled;
        }

        /// <summary>
        /// Each feature button is enabled while its type can be added at the selected place.
        /// </summary>
        private void featurePanel_AvailableFeaturesChanged(AddFeatureType availableFeatures)
        {
            // The value is a set of flags: a button is enabled when its Tag's flag is in the set.
            // For example, Segment plus Angle enables only those two buttons. Every button in
            // featureTypeButtons gets an AddFeatureType Tag in InitializeComponent, which this
            // cast needs.
            foreach (DRADEREXTextButton button in featureTypeButtons)
            {
                button.Enabled = (availableFeatures & (AddFeatureType)button.Tag) != 0;
            }
        }

        /// <summary>
        /// A feature button chooses the type the add row adds, as the add row's number keys do.
        /// </summary>
        private void featureTypeButton_Click(object sender, EventArgs e)
        {
            // Sets the type only; nothing is added until the panel raises its add request.
            featurePanel_SelectedFeatureChanged((AddFeatureType)((Control)sender).Tag);
        }

        private void switchButton_Click(object sender, EventArgs e)
        {
            // Raised only when a feature is selected; the canvas is redrawn either way.
            if (SwitchFeature != null && featurePanel.SelectedIndex >= 0) SwitchFeature(featurePanel.SelectedIndex);
            profileDraw.Refresh();
        }

        /// <summary>
        /// Removes the selected feature from the editor and the canvas, then from the profile.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            // An index below zero means no feature is selected, and nothing is removed or raised.
            int index = featurePanel.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            // The same one-item list goes to the panel, the canvas and the listeners, so all three
            // remove the same index.
            List<int> indexes = new List<int>(new int[] { index });
            featurePanel.RemoveFeatures(indexes, true);
            profileDraw.RemoveFeatures(indexes, true);
            if (RemoveFeatures != null) RemoveFeatures(indexes);
        }

        private void mirrorButton_Click(object sender, EventArgs e)
        {
            // Mirror is sent directly and does not change selectedAddFeatureType.
            if (AddFeature != null) AddFeature(AddFeatureType.Mirror);
        }

        private void profileDraw_FeatureClicked(int index)
        {
            featurePanel.SelectedIndex = index;
        }

        private void profileDraw_FeaturesInserted(int startIndex, IList<IProfileFeature> featureList)
        {
            // Inserted features are only passed on; the view does not add them to the panel or
            // canvas itself.
            if (SketchFeaturesInserted != null) SketchFeaturesInserted(startIndex, featureList);
        }

        /// <summary>
        /// A sketch that takes features away removes them from the editor and the canvas before
        /// the profile is told.
        /// </summary>
        private void profileDraw_FeaturesRemoved(IList<int> featureIndexList)
        {
            featurePanel.RemoveFeatures(featureIndexList, true);
            profileDraw.RemoveFeatures(featureIndexList, true);
            if (SketchFeaturesRemoved != null) SketchFeaturesRemoved(featureIndexList);
        }

        /// <summary>
        /// The second argument is false for a turn made on the canvas and true for one from the pan
        /// and zoom control.
        /// </summary>
        private void profileDraw_OrientationAngleChanged(float angle)
        {
            if (OrientationAngleChanged != null) OrientationAngleChanged(angle, false);
        }

        private void profileDraw_InvalidProfileSketchAttempted()
        {
            if (InvalidProfileSketchAttempted != null) InvalidProfileSketchAttempted();
        }

        private void profileDraw_RadiusFeatureSketchAttempted()
        {
            if (RadiusFeatureSketchAttempted != null) RadiusFeatureSketchAttempted();
        }

        /// <summary>
        /// Zoom and offsets go straight to the canvas; the angle is a step, and 0 means no turn, so
        /// nothing is raised for it.
        /// </summary>
        private void panAndZoom_PanAndZoomRatingChanged(float zoomRating, int leftRightRating, int upDownRating, int orientationAngle)
        {
            profileDraw.ZoomFactor = zoomRating;
            profileDraw.LeftRightOffset = leftRightRating;
            profileDraw.UpDownOffset = upDownRating;
            if (orientationAngle != 0 && OrientationAngleChanged != null)
            {
                OrientationAngleChanged(orientationAngle, true);
            }
        }

        private void editorTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised only for a switch to the machine steps tab that IsInMachineStepsTab did not
            // make.
            if (!isChangingTab && IsInMachineStepsTab && OperationsRequested != null)
            {
                OperationsRequested();
            }
        }

        private void operationRow_OperationClick(MachineStepsOperationBase clickedOperation)
        {
            // IndexOf finds the clicked row's slot, which SelectOperationRow then highlights.
            SelectOperationRow(operationRows.IndexOf(clickedOperation));
        }

        private void operationRow_MakeOperationCurrentClick(MachineStepsOperationBase clickedOperation)
        {
            // The clicked row becomes selected and current before listeners hear of it, so they
            // see the new state.
            int index = operationRows.IndexOf(clickedOperation);
            SelectOperationRow(index);
            MachineStepsCurrentIndex = index;
            if (CurrentOperationChanged != null) CurrentOperationChanged(index);
        }

        private void operationRow_ValueChanged(OperationPropertyType propertyType, float changedValue)
        {
            if (OperationValueChanged != null) OperationValueChanged(propertyType, changedValue);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// The finalizer passes false, so components are not disposed on that path, while
        /// CleanupControls still runs if the view was not disposed.
        /// </summary>
        ~GraphicalProfileView()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            // Hidden first, then all handlers detached, including each row's, then the rows
            // disposed and the list emptied.
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();
            foreach (MachineStepsOperationBase row in operationRows)
            {
                row.Dispose();
            }
            operationRows.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // Called off the UI thread, Dispose posts itself to the UI thread with BeginInvoke and
            // returns at once, so all cleanup runs there.
            if (InvokeRequired)
            {
                DisposeDelegate d = new DisposeDelegate(Dispose);
                BeginInvoke(d, new object[] { disposing });
                return;
            }
            // The flag makes cleanup run once; later calls skip to base.Dispose.
            if (!isDisposed)
            {
                CleanupControls();
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Lays out three rows of 70 pixels, the rest, and 60 pixels, over a 400-pixel left column
        /// and a right column that takes the remaining width; the details and axis rows span both
        /// columns. The type buttons are collected into featureTypeButtons here, and each gets an
        /// AddFeatureType Tag that the click and availability handlers cast.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.detailFlowLayoutPanel = new FlowLayoutPanel();
            this.profileDetail = new ProfileDetail();
            this.materialDetail = new MaterialDetail();
            this.jobDetail = new JobDetail();
            this.mainSearchControl = new MainSearchControl();
            this.editorTabControl = new TabControl();
            this.featuresTabPage = new TabPage();
            this.machineStepsTabPage = new TabPage();
            this.featurePanel = new ProfileEditorFeaturePanel();
            this.featureButtonFlowLayoutPanel = new FlowLayoutPanel();
            this.switchButton = new DRADEREXTextButton();
            this.removeButton = new DRADEREXTextButton();
            this.mirrorButton = new DRADEREXTextButton();
            this.segmentButton = new DRADEREXTextButton();
            this.angleButton = new DRADEREXTextButton();
            this.closedHemButton = new DRADEREXTextButton();
            this.openHemButton = new DRADEREXTextButton();
            this.teardropHemButton = new DRADEREXTextButton();
            this.radiusButton = new DRADEREXTextButton();
            this.featureTypeButtons = new DRADEREXTextButton[] { this.segmentButton, this.angleButton,
                this.closedHemButton, this.openHemButton, this.teardropHemButton, this.radiusButton };
            this.operationsFlowLayoutPanel = new FlowLayoutPanel();
            this.drawTableLayoutPanel = new TableLayoutPanel();
            this.profileDraw = new FinishedProfileDraw();
            this.panAndZoom = new PanAndZoom();
            this.numberPad = new DRADEREXNumberPad();
            this.profileManipulationDisplay = new ProfileManipulationDisplay();
            this.axisPosition = new HorizontalAxisPosition();
            this.mainTableLayoutPanel.SuspendLayout();
            this.detailFlowLayoutPanel.SuspendLayout();
            this.editorTabControl.SuspendLayout();
            this.featuresTabPage.SuspendLayout();
            this.machineStepsTabPage.SuspendLayout();
            this.drawTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 400F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.detailFlowLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.editorTabControl, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.drawTableLayoutPanel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.axisPosition, 0, 2);
            this.mainTableLayoutPanel.SetColumnSpan(this.detailFlowLayoutPanel, 2);
            this.mainTableLayoutPanel.SetColumnSpan(this.axisPosition, 2);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Margin = new Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            // 
            // detailFlowLayoutPanel
            // 
            this.detailFlowLayoutPanel.Controls.Add(this.profileDetail);
            this.detailFlowLayoutPanel.Controls.Add(this.materialDetail);
            this.detailFlowLayoutPanel.Controls.Add(this.jobDetail);
            this.detailFlowLayoutPanel.Controls.Add(this.mainSearchControl);
            this.detailFlowLayoutPanel.Dock = DockStyle.Fill;
            this.detailFlowLayoutPanel.Margin = new Padding(0);
            this.detailFlowLayoutPanel.Name = "detailFlowLayoutPanel";
            this.detailFlowLayoutPanel.WrapContents = false;
            // A fixed size: grown to fit (Mono) it pushed the material, job and search panels out of sight.
            this.profileDetail.AutoSize = false;
            this.profileDetail.Size = new Size(310, 70);
            // Narrower than its own minimum (300), so the search panel's Go button stays on the screen.
            this.jobDetail.MinimumSize = new Size(200, 40);
            // 
            // editorTabControl
            // 
            this.editorTabControl.Controls.Add(this.featuresTabPage);
            this.editorTabControl.Controls.Add(this.machineStepsTabPage);
            this.editorTabControl.Dock = DockStyle.Fill;
            this.editorTabControl.Name = "editorTabControl";
            this.editorTabControl.SelectedIndex = 0;
            // 
            // featuresTabPage
            // 
            this.featuresTabPage.Controls.Add(this.featurePanel);
            this.featuresTabPage.Controls.Add(this.featureButtonFlowLayoutPanel);
            this.featuresTabPage.Name = "featuresTabPage";
            this.featuresTabPage.Text = "Profile";
            this.featurePanel.Dock = DockStyle.Fill;
            this.featurePanel.Name = "featurePanel";
            this.featureButtonFlowLayoutPanel.Controls.Add(this.switchButton);
            this.featureButtonFlowLayoutPanel.Controls.Add(this.removeButton);
            this.featureButtonFlowLayoutPanel.Controls.Add(this.mirrorButton);
            this.featureButtonFlowLayoutPanel.Controls.AddRange(this.featureTypeButtons);
            this.featureButtonFlowLayoutPanel.Dock = DockStyle.Bottom;
            this.featureButtonFlowLayoutPanel.Height = 166;
            this.featureButtonFlowLayoutPanel.Name = "featureButtonFlowLayoutPanel";
            this.switchButton.Name = "switchButton";
            this.switchButton.Size = new Size(120, 48);
            this.switchButton.Text = "Switch";
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new Size(120, 48);
            this.removeButton.Text = "Remove";
            this.mirrorButton.Name = "mirrorButton";
            this.mirrorButton.Size = new Size(120, 48);
            this.mirrorButton.Text = "Mirror";
            this.segmentButton.Name = "segmentButton";
            this.segmentButton.Tag = AddFeatureType.Segment;
            this.angleButton.Name = "angleButton";
            this.angleButton.Tag = AddFeatureType.Angle;
            this.closedHemButton.Name = "closedHemButton";
            this.closedHemButton.Tag = AddFeatureType.ClosedHem;
            this.openHemButton.Name = "openHemButton";
            this.openHemButton.Tag = AddFeatureType.OpenHem;
            this.teardropHemButton.Name = "teardropHemButton";
            this.teardropHemButton.Tag = AddFeatureType.TeardropHem;
            this.radiusButton.Name = "radiusButton";
            this.radiusButton.Tag = AddFeatureType.Radius;
            foreach (DRADEREXTextButton button in this.featureTypeButtons)
            {
                button.Size = new Size(120, 48);
            }
            // 
            // machineStepsTabPage
            // 
            this.machineStepsTabPage.Controls.Add(this.operationsFlowLayoutPanel);
            this.machineStepsTabPage.Name = "machineStepsTabPage";
            this.machineStepsTabPage.Text = "Machine Steps";
            this.operationsFlowLayoutPanel.AutoScroll = true;
            this.operationsFlowLayoutPanel.Dock = DockStyle.Fill;
            this.operationsFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            this.operationsFlowLayoutPanel.Name = "operationsFlowLayoutPanel";
            this.operationsFlowLayoutPanel.WrapContents = false;
            // 
            // drawTableLayoutPanel
            // 
            this.drawTableLayoutPanel.ColumnCount = 2;
            this.drawTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.drawTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.drawTableLayoutPanel.Controls.Add(this.profileDraw, 0, 0);
            this.drawTableLayoutPanel.Controls.Add(this.numberPad, 1, 0);
            this.drawTableLayoutPanel.Controls.Add(this.panAndZoom, 0, 1);
            this.drawTableLayoutPanel.Controls.Add(this.profileManipulationDisplay, 1, 1);
            this.drawTableLayoutPanel.Dock = DockStyle.Fill;
            this.drawTableLayoutPanel.Margin = new Padding(0);
            this.drawTableLayoutPanel.Name = "drawTableLayoutPanel";
            this.drawTableLayoutPanel.RowCount = 2;
            this.drawTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.drawTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.profileDraw.Dock = DockStyle.Fill;
            this.profileDraw.Name = "profileDraw";
            this.profileDraw.SketchingEnabled = true;
            this.panAndZoom.Dock = DockStyle.Fill;
            this.panAndZoom.Name = "panAndZoom";
            this.profileManipulationDisplay.Name = "profileManipulationDisplay";
            this.profileManipulationDisplay.Visible = false;
            this.numberPad.AllowDashEntry = true;
            this.numberPad.AllowFractionEntry = true;
            this.numberPad.Margin = new Padding(20, 5, 20, 5);
            this.numberPad.Name = "numberPad";
            this.numberPad.UseSendKeys = true;
            // 
            // axisPosition
            // 
            this.axisPosition.Dock = DockStyle.Fill;
            this.axisPosition.Name = "axisPosition";
            // 
            // GraphicalProfileView
            // 
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Dock = DockStyle.Fill;
            this.Name = "GraphicalProfileView";
            this.Size = new Size(1016, 600);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.detailFlowLayoutPanel.ResumeLayout(false);
            this.editorTabControl.ResumeLayout(false);
            this.featuresTabPage.ResumeLayout(false);
            this.machineStepsTabPage.ResumeLayout(false);
            this.drawTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
