/*
 * Keeps the operator's single-step settings as fields and turns every change into a new
 * one-operation profile. That profile becomes OperationManager's current profile and is sent out
 * through RunOneStep. Limits and allowed flags must be set through the properties before
 * ShowOneStepView is called, because only that call copies them into the newly created view.
 * ShowOneStepView also subscribes the change handlers, loads the materials and restores the saved
 * settings from MachineProfile. CloseView writes the settings back to MachineProfile and detaches
 * the handlers. The value -1 marks a setting that is not yet loaded.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.Views;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters.Views
{
    /// <summary>
    /// This class is the presenter for the OneStepView.
    /// </summary>
    internal class OneStepViewPresenter : IOneStepViewPresenter
    {
        #region Fields

        /// <summary>
        /// Event that fires when profile should be executed.
        /// </summary>
        public event ProfileDelegate RunOneStep;
        /// <summary>
        /// One entry for each material except None, pairing the enum name with that material's
        /// thicknesses as display strings. LoadMaterials clears and refills this list, but the list
        /// object itself is never replaced, so MaterialList always returns the same instance.
        /// </summary>
        private readonly IList<Pair<string, IList<string>>> materialList = new List<Pair<string, IList<string>>>();
        /// <summary>
        /// Holds the display type last sent to the view, so ShowProfileManipulationDisplay can skip
        /// repeats; because it starts at None, an early request for None changes nothing.
        /// </summary>
        private ProfileManipulationDisplayType currentProfileManipulation;

        /// <summary>
        /// Together with materialDetail, selects the material and thickness. InitializeOperation
        /// and CloseView read materialDetail, and only LoadSelectedMaterial or
        /// OnMaterialSelectionChanged set it.
        /// </summary>
        private MaterialType material;
        private IMaterialDetail materialDetail;

        /// <summary>
        /// True builds a bend or close hem operation, false builds a shear operation.
        /// </summary>
        private bool isBendOperation;
        /// <summary>
        /// An angle of exactly 0 makes InitializeOperation build a close hem instead of a normal
        /// bend.
        /// </summary>
        private float angle;
        private float backgaugePosition;
        private float clampOpenPosition;
        private float blankWidth;
        /// <summary>
        /// Passed as the forward timer percentage of a shear operation; CloseView does not save it,
        /// and LoadSelectedProperties resets it to 100.
        /// </summary>
        private int shearTimer;
        #endregion

        #region Member Variables

        private IOneStepView view;

        private bool isDisposed;

        // Kepken backgrauge position limits so we don't ask view for it everytime.
        private float maxBendingAngle;
        private float minBackgauge;
        private float maxBackgauge;

        private bool isPressureAllowed;
        private bool isRadiusAdjustmentAllowed;
        private bool isShearAllowed;
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// The constructor.
        /// </summary>
        public OneStepViewPresenter()
        {
            // Initialize values.
            this.currentProfileManipulation = ProfileManipulationDisplayType.None;

            this.material = MaterialType.None;
            this.materialDetail = null;

            // -1 marks limits that were never set; the view only receives whatever value these
            // hold when ShowOneStepView runs.
            this.maxBendingAngle = -1;
            this.minBackgauge = -1;
            this.maxBackgauge = -1;

            // Bend is the starting operation type; the -1 settings are replaced with saved values
            // or defaults in LoadSelectedProperties.
            this.isBendOperation = true;
            this.angle = -1;
            this.backgaugePosition = -1;
            this.clampOpenPosition = -1;
            this.blankWidth = -1;
            this.shearTimer = 100;

            this.isPressureAllowed = false;
            this.isRadiusAdjustmentAllowed = false;
            this.isShearAllowed = false;
        }

        /// <summary>
        /// The destructor.
        /// </summary>
        ~OneStepViewPresenter()
        {
            this.view = null;
            this.Dispose();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes of the resources (other than memory) used by the OneStepViewPresenter class.
        /// </summary>
        public void Dispose()
        {
            // Only the first call releases the view; the flag is set even when no view existed, so
            // later calls do nothing.
            if (!this.isDisposed)
            {
                if (this.view != null)
                {
                    this.DisposeView();
                }
            }

            this.isDisposed = true;

            // Stops the finalizer from calling Dispose a second time after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unsubscribes exactly the handlers added in ShowOneStepView, so that a disposed view no
        /// longer rebuilds profiles, and then disposes the view.
        /// </summary>
        private void DisposeView()
        {
            this.view.BendingAngleChanged -= this.OnBendingAngleChanged; 
            this.view.CustomBendClicked -= this.OnCustomBendClicked;
            this.view.BackgaugePositionChanged -= this.OnBackgaugePositionChanged;
            this.view.ClampOpenPositionChanged -= this.OnClampOpenPositionChanged;
            this.view.BlankWidthChanged -= this.OnBlankWidthChanged;
            this.view.ShearTimerChanged -= this.OnShearTimerChanged;
            this.view.MaterialSelectionChanged -= this.OnMaterialSelectionChanged;
            this.view.OperationTypeChanged -= this.OnOperationTypeChanged;
            this.view.LimitsExceeded -= OnLimitsExceeded;
            this.view.Dispose();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the maximum bending angle.
        /// </summary>
        public float MaxBendingAngle
        {
            // The limits and flags below are plain stored values; the view receives them only in
            // ShowOneStepView, so a change after that does not reach a view that is already open.
            get { return this.maxBendingAngle; }
            set { this.maxBendingAngle = value; }
        }

        /// <summary>
        /// Gets or sets the minimum backgauge.
        /// </summary>
        public float MinBackgauge
        {
            get { return this.minBackgauge; }
            set { this.minBackgauge = value; }
        }

        /// <summary>
        /// Gets or sets the maximum backgauge.
        /// </summary>
        public float MaxBackgauge
        {
            get { return this.maxBackgauge; }
            set { this.maxBackgauge = value; }
        }

        /// <summary>
        /// Gets or sets if pressure is allowed.
        /// </summary>
        public bool IsPressureAllowed
        {
            get { return isPressureAllowed; }
            set { this.isPressureAllowed = value; }
        }

        /// <summary>
        /// Gets or sets if radius is allowed.
        /// </summary>
        public bool IsRadiusAdjustmentAllowed
        {
            get { return this.isRadiusAdjustmentAllowed; }
            set { this.isRadiusAdjustmentAllowed = value; }
        }

        /// <summary>
        /// Gets or sets if shear is allowed.
        /// </summary>
        public bool IsShearAllowed
        {
            get { return this.isShearAllowed; }
            set { this.isShearAllowed = value; }
        }

        /// <summary>
        /// Gets the material list.
        /// </summary>
        public IList<Pair<string, IList<string>>> MaterialList
        {
            get { return this.materialList; }
        }

        #endregion

        #region IOneStepViewPresenter Methods

        /// <summary>
        /// Updates the positions of the axes on the view.
        /// </summary>
        /// <param name="backgauge">Backgauge position.</param>
        /// <param name="bendingBeam">Bending beam position.</param>
        /// <param name="clampingBeam">Clampng beam position.</param>
        /// <param name="radius">Radius position.</param>
        /// <param name="pressure">Presssure position.</param>
        public void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius,
                                        int pressure)
        {
            // Positions reported before ShowOneStepView has created a view are dropped.
            if (this.view != null)
            {
                this.view.UpdateAxisPositions(backgauge, bendingBeam, clampingBeam, radius, pressure);
            }
        }

        /// <summary>
        /// Shows the profile manipulation display.
        /// </summary>
        /// <param name="profileManipulation">Current profile manipulation.</param>
        public void ShowProfileManipulationDisplay(ProfileManipulationDisplayType profileManipulation)
        {
            // Forwards only a change of type; for example, two calls with the same type update the
            // view once.
            if ((this.view != null) && (profileManipulation != this.currentProfileManipulation))
            {
                this.currentProfileManipulation = profileManipulation;
                this.view.DisplayProfileManipulation(this.currentProfileManipulation);
            }
        }

        /// <summary>
        /// Prepares and starts run.
        /// </summary>
        public void PrepAndStartRun()
        {
            // Rebuilds the profile from the current fields and fires RunOneStep, the same path a
            // settings change takes.
            this.InitializeOperation();
        }

        #endregion

        #region IPresenter Methods

        /// <summary>
        /// Shows the OneStepView.
        /// </summary>
        /// <returns>Returns the view of the presenter.</returns>
        public IView ShowOneStepView()
        {
            // Each call creates a new view; the flags and limits are copied into it before the
            // handlers are attached.
            this.view = new OneStepView();
            this.currentProfileManipulation = ProfileManipulationDisplayType.None;

            // Populate view.
            this.view.IsRadiusAdjustmentAllowed = this.isRadiusAdjustmentAllowed;
            this.view.IsPressureAllowed = this.isPressureAllowed;
            this.view.IsShearAllowed = this.isShearAllowed;

            // Get limits.
            this.view.MaxBendingAngle = this.maxBendingAngle;
            this.view.MinBackgauge = this.minBackgauge;
            this.view.MaxBackgauge = this.maxBackgauge;
            this.view.BendingAngleChanged += this.OnBendingAngleChanged; 
            this.view.CustomBendClicked += this.OnCustomBendClicked;
            this.view.BackgaugePositionChanged += this.OnBackgaugePositionChanged;
            this.view.ClampOpenPositionChanged += this.OnClampOpenPositionChanged;
            this.view.BlankWidthChanged += this.OnBlankWidthChanged;
            this.view.ShearTimerChanged += this.OnShearTimerChanged;
            this.view.MaterialSelectionChanged += this.OnMaterialSelectionChanged;
            this.view.OperationTypeChanged += this.OnOperationTypeChanged;
            this.view.LimitsExceeded += OnLimitsExceeded;

            // Saved values replace the -1 markers here, so the view always shows concrete numbers,
            // such as a 90 degree angle when nothing was saved. They come before the materials,
            // whose selection sends the step to the controller.
            this.LoadSelectedProperties();

            // The view receives materials only when at least one exists. LoadSelectedMaterial sets
            // material and materialDetail and returns the enum value as an int together with the
            // thickness index, or -1 when that material has no thicknesses.
            this.LoadMaterials();
            if ((this.materialList != null) && (this.materialList.Count > 0))
            {
                this.view.LoadMaterials(this.materialList);
                Pair<int, int> selectedMaterial = this.LoadSelectedMaterial();
                this.view.SetInitialMaterial(selectedMaterial);
                if (this.materialDetail != null)
                {
                    this.view.SetMaterialOverbend(this.BuildFormattedOverbend(this.materialDetail.OverbendAngle));
                }
            }

            this.view.SetCurrentAngle(this.angle);
            this.view.SetCurrentBackgauge(this.backgaugePosition);
            this.view.SetCurrentClampOpen(this.clampOpenPosition);
            this.view.SetCurrentBlankWidth(this.blankWidth);
            this.view.SetCurrentShearTimer(this.shearTimer);

            return this.view;
        }

        /// <summary>
        /// Closes the OneStepView.
        /// </summary>
        public void CloseView()
        {
            // Persists every setting except the shear timer; the next ShowOneStepView reads these
            // values back in LoadSelectedMaterial and LoadSelectedProperties.
            MachineProfile.Instance.OneStepModeMaterialType = this.material;
            MachineProfile.Instance.OneStepModeMaterialThickness = this.materialDetail.Thickness;
            MachineProfile.Instance.OneStepModeBendingAngle = this.angle;
            MachineProfile.Instance.OneStepModeBackgaugePosition = this.backgaugePosition;
            MachineProfile.Instance.OneStepModeClampOpenPosition = this.clampOpenPosition;
            MachineProfile.Instance.OneStepModeBlankWidth = this.blankWidth;

            if (null != this.view)
            {
                this.DisposeView();
                this.view = null;
            }
        }

        #endregion

        #region Event Handlers

        private void OnBackgaugePositionChanged(float newBackgauge)
        {
            // Exact float comparison; an event that repeats the stored value causes no rebuild,
            // and any other value stores it and rebuilds the profile.
            if (newBackgauge != this.backgaugePosition)
            {
                this.backgaugePosition = newBackgauge;
                this.InitializeOperation();
            }
        }

        private void OnClampOpenPositionChanged(float newClampOpen)
        {
            if (newClampOpen != this.clampOpenPosition)
            {
                this.clampOpenPosition = newClampOpen;
                // Unlike the backgauge and angle handlers, this one sends the accepted value back
                // to the view before the rebuild.
                this.view.SetCurrentClampOpen(newClampOpen);
                this.InitializeOperation();
            }
        }

        private void OnBendingAngleChanged(float newAngle)
        {
            if (newAngle != this.angle)
            {
                this.angle = newAngle;
                this.InitializeOperation();
            }
        }

        private void OnShearTimerChanged(int newShearTimer)
        {
            if (newShearTimer != this.shearTimer)
            {
                this.shearTimer = newShearTimer;
                this.InitializeOperation();
            }
        }

        private void OnBlankWidthChanged(float newBlankWidth)
        {
            if (newBlankWidth != this.blankWidth)
            {
                this.blankWidth = newBlankWidth;
                this.InitializeOperation();
            }
        }

        private void OnCustomBendClicked()
        {
            // The dialog starts from the current angle and is bounded by maxBendingAngle.
            float newAngle = MessageDialogPresenter.ShowCustomAngleMessageDialog(this.angle,
                                                                                 this.maxBendingAngle);

            // A result of -1 counts as no new angle, and an unchanged angle is ignored too; an
            // accepted angle is pushed to the view because it came from the dialog, not from the
            // view's own control.
            if ((-1 != newAngle) && (newAngle != this.angle))
            {
                this.angle = newAngle;
                this.view.SetCurrentAngle(this.angle);
                this.InitializeOperation();
            }
        }

        private void OnMaterialSelectionChanged(int selectedMaterialIndex, int selectedThicknessIndex)
        {
            // The view's material index is cast straight to MaterialType, and the thickness index
            // selects an entry in that material's collection, so it must be in range.
            this.material = (MaterialType)selectedMaterialIndex;
            this.materialDetail = CollectionManager.Instance.Materials[this.material][selectedThicknessIndex];
            if (this.view != null)
            {
                this.view.SetMaterialOverbend(this.BuildFormattedOverbend(this.materialDetail.OverbendAngle));
            }

            // There is no change check here, so selecting the same material and thickness again
            // still rebuilds and fires the profile.
            this.InitializeOperation();
        }

        private void OnOperationTypeChanged(bool isBend)
        {
            if (isBend != this.isBendOperation)
            {
                this.isBendOperation = isBend;
                this.InitializeOperation();
            }
        }

        private void OnLimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            // Puts the value, a line break and the lower and upper limits into the resource format
            // string; only a message is shown, and no setting changes.
            string message = string.Format(MessageResource.ValueOutOfRange, value, Environment.NewLine, lowerLimit,
                                           upperLimit);

            MessageDialogPresenter.ShowOKMessageDialog(message);
        }
        #endregion

        #region Member Functions

        private void InitializeOperation()
        {
            // Needs materialDetail to be set, because the thickness is read from it. Each call
            // starts from a new, empty profile, so exactly one operation is added, at index 0.
            IProfile profile = DatabaseStoreManager.Instance.NewProfile();

            profile.MaterialType = this.material;
            profile.Thickness = this.materialDetail.Thickness;

            if (this.isBendOperation)
            {
                // The angle picks the bend kind: for example, 90 gives a normal bend with angle
                // 90, while 0 gives a close hem, which gets no angle but still uses the backgauge
                // and clamp open positions.
                if (0.0f != this.angle)
                {
                    profile.Operations.Add(new OperationNormalBend());

                    // The first operation of a new profile is always present.
                    IOperation operation = profile.Operations[0];
                    operation.IsEnabled = true;
                    operation.BackgaugePosition = this.backgaugePosition;
                    operation.BendingAngle = this.angle;
                    operation.ClampOpenPosition = this.clampOpenPosition;
                }
                else
                {
                    profile.Operations.Add(new OperationCloseHem());

                    // The first operation of a new profile is always present.
                    IOperation operation = profile.Operations[0];
                    operation.IsEnabled = true;
                    operation.BackgaugePosition = this.backgaugePosition;
                    operation.ClampOpenPosition = this.clampOpenPosition;
                }
            }
            else
            {
                profile.Operations.Add(new OperationShear());
                IOperation operation = profile.Operations[0];
                operation.IsEnabled = true;
                operation.BlankWidth = this.blankWidth;
                // For a shear, the backgauge is derived from the blank width through the machine
                // parameters, so the stored backgaugePosition is not used.
                operation.BackgaugePosition = CollectionManager.Instance.Parameters.GetShearOffsetBlankWidthBackgaugePosition(this.blankWidth); 
                operation.ForwardTimerPercentage = this.shearTimer;
                operation.ClampOpenPosition = this.clampOpenPosition;
            }

            // The profile becomes current before the event fires, so subscribers see it as
            // OperationManager's current profile.
            OperationManager.Instance.CurrentProfile = profile;

            this.Fire_RunOneStep(profile);
        }

        private void Fire_RunOneStep(IProfile profile) 
        {
            // With no subscribers the event is null, and the profile is built and set as current
            // but not executed.
            if (null != this.RunOneStep)
            {
                this.RunOneStep(profile); 
            }
        }
        
        /// <summary>
        /// Refreshes the shared material collection first, then builds one entry for each
        /// MaterialType in enum order, looking up each material's details by its int value.
        /// </summary>
        private void LoadMaterials()
        {
            // Resource the collection.
            CollectionManager.Instance.UpdateMaterials();

            // Fill them into the local collection.
            this.materialList.Clear();
            string name = string.Empty;
            foreach (MaterialType material in Enum.GetValues(typeof(MaterialType)))
            {
                // No Material is skipped.
                if (MaterialType.None != material)
                {
                    // Load the Material.
                    name = material.ToString();
                    IList<string> thicknessList = new List<string>();
                    foreach (IMaterialDetail materialDetail in CollectionManager.Instance.Materials.Details[(int)material])
                    {
                        thicknessList.Add(this.BuildFormattedMaterialThickness(materialDetail.Thickness));
                    }
                    this.materialList.Add(new Pair<string, IList<string>>(name, thicknessList));
                }
            }
        }

        private Pair<int, int> LoadSelectedMaterial()
        {
            // Stays -1 only when the material has no thicknesses, in which case materialDetail
            // keeps its earlier value.
            int index = -1;
            
            // Start with the officially stored material of the machine.
            this.material = MachineProfile.Instance.OneStepModeMaterialType;

            // Now make sure we don't use the 'User defined' material. 
            if (MaterialType.None == this.material)
            {
                // Mild Steel is used instead.
                this.material = MaterialType.Steel;
            }

            // Now look up the index of the Thickness in the loaded supported Material.
            float thickness = MachineProfile.Instance.OneStepModeMaterialThickness;
            // Index -1 is treated as not found; for example, a saved thickness that is not in the
            // list falls back to index 0, the first thickness.
            index = CollectionManager.Instance.Materials[this.material].FindThickness(thickness);
            // The Count check also rejects an index past the end of the list.
            if ((index != -1) &&
                (CollectionManager.Instance.Materials[this.material].Count > index))
            {
                this.materialDetail = CollectionManager.Instance.Materials[this.material][index];
            }
            else if (CollectionManager.Instance.Materials[this.material].Count > 0)
            {
                // If we can't find the thickness, show the first thickness in the list.
                index = 0;
                this.materialDetail = CollectionManager.Instance.Materials[this.material][index];
            }

            return new Pair<int, int>((int)this.material, index);
        }

        private void LoadSelectedProperties()
        {
            // A saved value of -1 means never saved; the defaults are angle 90, backgauge 5.0,
            // clamp open 1.0 and blank width 12.0.
            this.angle = MachineProfile.Instance.OneStepModeBendingAngle;
            if (-1 == this.angle)
            {
                this.angle = 90;
            }

            this.backgaugePosition = MachineProfile.Instance.OneStepModeBackgaugePosition;
            if (-1 == this.backgaugePosition)
            {
                this.backgaugePosition = 5.0f;
            }

            this.clampOpenPosition = MachineProfile.Instance.OneStepModeClampOpenPosition;
            if (-1 == this.clampOpenPosition)
            {
                this.clampOpenPosition = 1.0f;
            }

            this.blankWidth = MachineProfile.Instance.OneStepModeBlankWidth;
            if (-1 == this.blankWidth)
            {
                this.blankWidth = 12.0f;
            }

            // The shear timer is not restored from the profile; it always starts at 100.
            this.shearTimer = 100;
        }

        /// <summary>
        /// Formats thicknesses for the material list; BuildFormattedOverbend formats the overbend
        /// text shown for the selected material.
        /// </summary>
        private string BuildFormattedMaterialThickness(float thickness)
        {
            return FormatFunctions.ConvertToFormattedString(thickness, NumericTextDisplayFormats.ThicknessFormat, true);
        }

        private string BuildFormattedOverbend(float overbendAngle)
        {
            return FormatFunctions.ConvertToFormattedString(overbendAngle, NumericTextDisplayFormats.OverbendAngleFormat, true);
        }
        #endregion
    }
}
