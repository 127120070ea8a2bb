using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views
{
  /// <summary>
  /// Represents a non-graphical view of the operations of a profile.
  /// </summary>
  /// <remarks>It is the responsibility of classes that contain instances of this class to handle thread management.</remarks>
  internal partial class NonGraphicalProfileView : PortedViewBase, INonGraphicalProfileView
  {
    /// <summary>
    /// Raised when the edit button of the profile details is clicked.
    /// </summary>
    public event EmptyDelegate EditButtonClick;

    private ProfileManipulationDisplay profileManipulationDisplay;
    private Panel operationsProfileManipulationDisplayPanel;

    private bool isDisposed;
    private bool isPressureAllowed;
    private bool isShearAllowed;
    private bool isBatchStopAllowed;
    private bool isEnableAllowed;
    private bool isRadiusAdjustmentAllowed;
    private bool isInAutomaticMode;

    #region Constructors

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    public NonGraphicalProfileView()
    {
      InitializeComponent();

      InitializeInstanceVariables();
      InitializeUI();

      Load += NonGraphicalProfileView_Load;
    }

    #endregion Constructors

    #region Private Instance Methods

    private void InitializeInstanceVariables()
    {
      isShearAllowed = false;
      isPressureAllowed = false;
      isBatchStopAllowed = false;
      isEnableAllowed = false;
      isRadiusAdjustmentAllowed = false;
    }

    private void InitializeUI()
    {
      // Prevent flicker
      DoubleBuffered = true;
      ResizeRedraw = true;
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.UserPaint, true);

      // Clear Control text first
      statusLabel.Text = string.Empty;

      // Let the number pad send keystrokes
      numberPad.UseSendKeys = true;

      profileManipulationDisplay = new ProfileManipulationDisplay();
      profileManipulationDisplay.Margin = new Padding(0);
      profileManipulationDisplay.Dock = DockStyle.Fill;

      operationsProfileManipulationDisplayPanel = new Panel();
      operationsProfileManipulationDisplayPanel.Size = new Size(220, 240);
      operationsProfileManipulationDisplayPanel.BorderStyle = BorderStyle.Fixed3D;
      operationsProfileManipulationDisplayPanel.Controls.Add(profileManipulationDisplay);
    }

    /// <summary>
    /// Wires up the UI events.
    /// </summary>
    /// <seealso cref="PortedViewBase.RegisterUIEvents"/>
    protected override void RegisterUIEvents()
    {
      base.RegisterUIEvents();
      profileDetail.EditButtonClick += profileDetail_EditButtonClick;
      operationButtons.AddOperation += AddNewOperation;
      operationButtons.Delete += DeleteOperation;
      nonGraphicalOperationPanel.ControlSelected += OperationControlSelected;
      nonGraphicalOperationPanel.BeginningOfControlSelected += OnBeginningOfOperationSelected;
      nonGraphicalOperationPanel.ControlStatusTextChanged += OperationControlStatusTextChanged;
    }

    /// <summary>
    /// Initializes the view after it has been loaded.
    /// </summary>
    private void InitializeOnLoad()
    {
      SuspendLayout();

      // adjust the height of the axis position row before updating the axis controls

      if (isPressureAllowed)
      {
        leftTableLayoutPanel.RowStyles[2].Height = 65.0f;
      }
      else
      {
        leftTableLayoutPanel.RowStyles[2].Height = 40.0f;
      }

      axisPosition.IsRadiusAvailable = isRadiusAdjustmentAllowed;
      axisPosition.IsPressureAvailable = isPressureAllowed;

      operationButtons.IsShearEnabled = isShearAllowed;
      nonGraphicalOperationPanel.IsShearEnabled = isShearAllowed;

      ResumeLayout();
    }

    private void TranslateUIText()
    {
    }

    ~NonGraphicalProfileView()
    {
      Dispose(false);
    }

    /// <summary>
    /// Disposes of all controls used by this view.
    /// </summary>
    protected override void CleanupControls()
    {
      base.CleanupControls();

      Visible = false;
      SuspendLayout();

      UnregisterUIEvents();

      materialDetail.Dispose();
      profileDetail.Dispose();
      axisPosition.Dispose();
      numberPad.Dispose();
      nonGraphicalOperationPanel.Dispose();
      operationButtons.Dispose();
      operationsProfileManipulationDisplayPanel.Dispose();
    }

    /// <summary>
    /// Unwires the UI events.
    /// </summary>
    /// <seealso cref="PortedViewBase.UnregisterUIEvents"/>
    protected override void UnregisterUIEvents()
    {
      profileDetail.EditButtonClick -= profileDetail_EditButtonClick;
      operationButtons.AddOperation -= AddNewOperation;
      operationButtons.Delete -= DeleteOperation;
      nonGraphicalOperationPanel.ControlSelected -= OperationControlSelected;
      nonGraphicalOperationPanel.BeginningOfControlSelected -= OnBeginningOfOperationSelected;
      nonGraphicalOperationPanel.ControlStatusTextChanged -= OperationControlStatusTextChanged;
    }

    #endregion Private Instance Methods

    #region Public Instance Properties

    /// <summary>Gets or sets a flag that indicates whether the pressure should be made available on the UI.</summary>
    public bool IsPressureAllowed
    {
      get
      {
        return isPressureAllowed;
      }
      set
      {
        isPressureAllowed = value;
        if (axisPosition != null)
        {
          axisPosition.IsPressureAvailable = isPressureAllowed;

          if (isPressureAllowed)
          {
            leftTableLayoutPanel.RowStyles[2].Height = 65.0f;
          }
          else
          {
            leftTableLayoutPanel.RowStyles[2].Height = 40.0f;
          }
        }
      }
    }

    /// <summary>Gets or sets a flag that indicates whether the shearing operation should be made available on the UI.</summary>
    public bool IsShearAllowed
    {
      get
      {
        return isShearAllowed;
      }
      set
      {
        if (value != isShearAllowed)
        {
          isShearAllowed = value;
          if (operationButtons != null)
          {
            operationButtons.IsShearEnabled = isShearAllowed;
          }

          if (nonGraphicalOperationPanel != null)
          {
            nonGraphicalOperationPanel.IsShearEnabled = isShearAllowed;
          }
        }
      }
    }

    /// <summary>Gets or sets a flag that indicates whether batch stops should be made available on the UI.</summary>
    public bool IsBatchStopAllowed
    {
      get
      {
        return isBatchStopAllowed;
      }
      set
      {
        isBatchStopAllowed = value;
      }
    }

    /// <summary>Gets or sets a flag that indicates whether "enable" should be made available on the UI.</summary>
    public bool IsEnableAllowed
    {
      get
      {
        return isEnableAllowed;
      }
      set
      {
        isEnableAllowed = value;
      }
    }

    /// <summary>Gets or sets a flag that indicates whether radius adjustment should be made available on the UI.</summary>
    public bool IsRadiusAdjustmentAllowed
    {
      get
      {
        return isRadiusAdjustmentAllowed;
      }
      set
      {
        isRadiusAdjustmentAllowed = value;
        if (axisPosition != null)
        {
          axisPosition.IsRadiusAvailable = isRadiusAdjustmentAllowed;
        }
      }
    }

    /// <summary>
    /// Gets or sets a flag that indicates whether operations are being performed in the Automatic mode.
    /// </summary>
    public bool IsInAutomaticMode
    {
      get
      {
        return isInAutomaticMode;
      }
      set
      {
        if (value != isInAutomaticMode)
        {
          isInAutomaticMode = value;
          SetAutomaticMode(isInAutomaticMode);
        }
      }
    }

    /// <summary>Gets or sets the current value of the Machine Steps index.</summary>
    public int MachineStepsCurrentIndex
    {
      get
      {
        return nonGraphicalOperationPanel.CurrentOperationIndex;
      }
      set
      {
        nonGraphicalOperationPanel.CurrentOperationIndex = value;
      }
    }

    /// <summary>Gets or sets the current value of the Machine Steps sub index.</summary>
    public int MachineStepsCurrentRadiusSubStep
    {
      get
      {
        return 1;
      }
      set
      {
      }
    }

    #endregion Public Instance Properties

    #region Instance Methods

    /// <summary>
    /// Updates on the UI the name of the <see cref="Profile"/> being manipulated.
    /// </summary>
    /// <param name="name">The name of the Profile to display.</param>
    public void SetProfileName(string name)
    {
      profileDetail.Name = name;
    }

    /// <summary>
    /// Updates on the UI the initial blank width of the <see cref="Profile"/> being manipulated.
    /// </summary>
    /// <param name="blankWidth">The initial blank width of the Profile to display.</param>
    public void SetProfileBlankWidth(string blankWidth)
    {
      profileDetail.BlankWidth = blankWidth;
    }

    /// <summary>
    /// Updates on the UI the material and thickness of the <see cref="Profile"/> being manipulated.
    /// </summary>
    /// <param name="materialAndThickness">The material and thickness of the Profile.</param>
    public void SetMaterialAndThickness(string materialAndThickness)
    {
      materialDetail.MaterialAndThickness = materialAndThickness;
    }

    /// <summary>
    /// Sets the total overbend of the active <see cref="Profile"/>.
    /// </summary>
    /// <param name="overbend">The total overbend of the Profile.</param>
    public void SetMaterialOverbend(string overbend)
    {
      materialDetail.TotalOverbend = overbend;
    }

    /// <summary>
    /// Initializes the operations from the active <see cref="Profile"/>.
    /// </summary>
    public void InitializeOperationsInCurrentProfile()
    {
      if (CurrentProfileManager.Instance.CurrentProfile != null)
      {
        nonGraphicalOperationPanel.SetOperations();
      }
    }

    /// <summary>
    /// Updates the values of the live readouts of the horizontal axes positions.
    /// </summary>
    /// <param name="backgauge">Backgauge position (in machine units).</param>
    /// <param name="bendingBeam">Bending Beam position (in machine units).</param>
    /// <param name="clampingBeam">Clamping Beam position (in machine units).</param>
    /// <param name="radius">Radius Adjustment position (in machine units).</param>
    /// <param name="pressure">Pressure (in tons).</param>
    public void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure)
    {
      axisPosition.BackgaugePosition = backgauge;
      axisPosition.BendingBeamPosition = bendingBeam;
      axisPosition.ClampingBeamPosition = clampingBeam;
      axisPosition.RadiusAdjustmentPosition = radius;
      axisPosition.ClampPressure = pressure;
    }

    /// <summary>
    /// Indicates which operations are selected as part of the current batch.
    /// <para>No operations are selected if the indicator list is not the same length as the number of operations
    /// in the <see cref="Profile"/> being manipulated.</para>
    /// </summary>
    /// <param name="isInAutomaticMode">If <see langword="true"/>, updates the display in the context of Automatic mode.</param>
    /// <param name="isInCurrentBatchList">The list that indicates which operations are in the batch(<see langword="true"/>)
    /// or not(<see langword="false"/>).</param>
    public void UpdateCurrentBatch(bool isInAutomaticMode, IList<bool> isInCurrentBatchList)
    {
      nonGraphicalOperationPanel.UpdateCurrentBatch(isInAutomaticMode, isInCurrentBatchList);
    }

    /// <summary>
    /// Indicates which operations on the Automatic-mode display should display a profile manipulation overlay.
    /// </summary>
    /// <param name="profileManipulation">The profile manipulation overlay type to display.</param>
    public void DisplayProfileManipulation(ProfileManipulationDisplayType profileManipulation)
    {
      if (profileManipulationDisplay != null)
      {
        profileManipulationDisplay.ProfileManipulation = profileManipulation;
      }

      ToggleOperationsProfileManipulationDisplayPanel(!(profileManipulation == ProfileManipulationDisplayType.None));
    }

    /// <summary>
    /// Handles the <see cref="UserControl.Load"/> event.
    /// </summary>
    /// <param name="sender">The form that raised the event.</param>
    /// <param name="e">The arguments specific to the event.</param>
    private void NonGraphicalProfileView_Load(object sender, EventArgs e)
    {
      //  Make sure the UI event handlers are wired up last to prevent spurious event raises while setting initial control text.
      RegisterUIEvents();
      // A view made during a run leaves the operation handlers off until the run stops, as SetAutomaticMode does.
      if (isInAutomaticMode)
      {
        ToggleEventSubscriptions(false);
      }

      InitializeOnLoad();
      TranslateUIText();
    }

    /// <summary>
    /// Handles the <see cref="ProfileDetail.EditButtonClick"/> event.
    /// </summary>
    private void profileDetail_EditButtonClick()
    {
      if (EditButtonClick != null)
      {
        EditButtonClick();
      }
    }

    /// <summary>
    /// Handles the <see cref="NonGraphicalOperationButtons.AddOperation"/> event.
    /// </summary>
    /// <param name="operationType">The type of operation to add.</param>
    private void AddNewOperation(OperationType operationType)
    {
      nonGraphicalOperationPanel.AddNewOperation(operationType);
    }

    /// <summary>
    /// Handles the <see cref="NonGraphicalOperationPanel.ControlSelected"/> event.
    /// </summary>
    /// <param name="value">If <see langword="true"/>, an operation was selected; otherwise <see langword="false"/>.</param>
    private void OperationControlSelected(bool value)
    {
      operationButtons.IsDeleteEnabled = value;
      if (!value)
      {
        mainPanel.HorizontalScroll.Value = 0;
      }
    }

    /// <summary>
    /// Handles the <see cref="NonGraphicalOperationPanel.BeginningOfControlSelected"/> event.
    /// </summary>
    private void OnBeginningOfOperationSelected()
    {
      mainPanel.HorizontalScroll.Value = 0;
    }

    /// <summary>
    /// Handles the Delete event raised by <see cref="NonGraphicalOperationButtons"/>.
    /// </summary>
    private void DeleteOperation()
    {
      nonGraphicalOperationPanel.DeleteSelectedOperation();
    }

    /// <summary>
    /// Handles the <see cref="NonGraphicalOperationPanel.ControlStatusTextChanged"/> event.
    /// </summary>
    /// <param name="message">The new control status message.</param>
    private void OperationControlStatusTextChanged(string message)
    {
      statusLabel.Text = message;
    }

    private void ToggleEventSubscriptions(bool enable)
    {
      if (enable)
      {
        operationButtons.AddOperation += AddNewOperation;
        operationButtons.Delete += DeleteOperation;
        nonGraphicalOperationPanel.ControlSelected += OperationControlSelected;
        nonGraphicalOperationPanel.BeginningOfControlSelected += OnBeginningOfOperationSelected;
        nonGraphicalOperationPanel.ControlStatusTextChanged += OperationControlStatusTextChanged;
      }
      else
      {
        operationButtons.AddOperation -= AddNewOperation;
        operationButtons.Delete -= DeleteOperation;
        nonGraphicalOperationPanel.ControlSelected -= OperationControlSelected;
        nonGraphicalOperationPanel.BeginningOfControlSelected -= OnBeginningOfOperationSelected;
        nonGraphicalOperationPanel.ControlStatusTextChanged -= OperationControlStatusTextChanged;
      }
    }

    private void SetAutomaticMode(bool isInAutomaticMode)
    {
      if (InvokeRequired)
      {
        BoolDelegate setAutomaticModeDelegate = new BoolDelegate(SetAutomaticMode);
        Invoke(setAutomaticModeDelegate, new object[] { isInAutomaticMode });
        return;
      }

      nonGraphicalOperationPanel.IsInAutomaticMode = isInAutomaticMode;
      operationButtons.IsInAutomaticMode = isInAutomaticMode;

      ToggleEventSubscriptions(!isInAutomaticMode);

      // Ensure the home position is shown.
      mainPanel.HorizontalScroll.Value = 0;
      statusLabel.Text = string.Empty;

      if (isInAutomaticMode)
      {
        rightTableLayoutPanel.Controls.Remove(operationButtons);
        rightTableLayoutPanel.Controls.Remove(numberPad);
      }
      else
      {
        // In order to preserve the order of the controls you must add the operation buttons first then the number pad. 
        // This is to mimic the designer layout of this view.
        rightTableLayoutPanel.Controls.Add(operationButtons, 0, 1);
        rightTableLayoutPanel.Controls.Add(numberPad, 0, 2);

        ToggleOperationsProfileManipulationDisplayPanel(false);
      }
    }

    private void ToggleOperationsProfileManipulationDisplayPanel(bool isVisible)
    {
      if (InvokeRequired)
      {
        BoolDelegate toggleOperationsProfileManipulationDisplayPanelDelegate = new BoolDelegate(ToggleOperationsProfileManipulationDisplayPanel);
        Invoke(toggleOperationsProfileManipulationDisplayPanelDelegate, new object[] { isVisible });
        return;
      }

      if (isVisible)
      {
        rightTableLayoutPanel.Controls.Add(operationsProfileManipulationDisplayPanel, 0, 1);
      }
      else
      {
        rightTableLayoutPanel.Controls.Remove(operationsProfileManipulationDisplayPanel);
      }
    }

    /// <summary>
    /// Free and release resources and event handlers allocated by this class and the controls it uses.
    /// </summary>
    /// <param name="disposing"><see langword="true"/> if the method was called directly, <see langword="false"/> if it was called by the garbage collector.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && InvokeRequired)
      {
        DisposeDelegate disposeDelegate = Dispose;
        BeginInvoke(disposeDelegate, disposing);
        return;
      }

      if (!isDisposed && disposing)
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

    #endregion Instance Methods
  }
}
