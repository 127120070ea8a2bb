/*
 * Takes a profile, its material and detail, axis readings, batch membership and the selected step
 * from callers, formats the values as text and forwards them to a view. The view exists only after
 * ShowNonGraphicalProfileView creates it. The five display allowances are copied into the view
 * once at that point, while IsInAutomaticMode is forwarded to an existing view whenever it
 * changes. SetProfile and SetMaterial write to the view without checking it, so they need
 * ShowNonGraphicalProfileView to have run first. SetProfile also hands the profile to the shared
 * OperationManager, and PrepareForAutomaticRun copies the view's selected step and radius sub-step
 * into it before raising ReadyToRunProfiles.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Presenters
{
    /// <summary>
    /// Presenter class to display the non graphical profile data.
    /// </summary>
    internal class NonGraphicalProfileViewPresenter : INonGraphicalProfileViewPresenter
    {
        #region Fields

        /// <summary>
        /// Edit button clicked event.
        /// </summary>
        public event EmptyDelegate EditButtonClick;

        /// <summary>
        /// Ready to run profiles event.
        /// </summary>
        public event EmptyDelegate ReadyToRunProfiles;

        /// <summary>
        /// Last manipulation type sent to the view, starting at None;
        /// ShowProfileManipulationDisplay compares against it so that only a change of type reaches
        /// the view.
        /// </summary>
        private ProfileManipulationDisplayType currentProfileManipulation;

        /// <summary>
        /// Set by SetProfile and cleared by Dispose; while it is null, RefreshProfile skips the
        /// name and width and PrepareForAutomaticRun does nothing.
        /// </summary>
        private IProfile profile;

        /// <summary>
        /// Paired with materialDetail: the material name comes from here and the thickness and
        /// overbend from the detail, so material text is sent only when both are non-null.
        /// </summary>
        private IMaterial material;

        private IMaterialDetail materialDetail;

        /// <summary>
        /// Created by ShowNonGraphicalProfileView and replaced by each call to it; it is null
        /// before the first call, which most forwarding methods check.
        /// </summary>
        INonGraphicalProfileView view;

        /// <summary>
        /// A value indicating if pressure information is allowed on this 
        /// presenter or hidden.
        /// </summary>
        private bool isPressureAllowed;

        /// <summary>
        /// A value indicating if shear information is allowed on this 
        /// presenter or hidden.
        /// </summary>
        private bool isShearAllowed;

        /// <summary>
        /// A value indicating if batch stop information is allowed on this 
        /// presenter or hidden.
        /// </summary>
        private bool isBatchStopAllowed;

        /// <summary>
        /// A value indicating if enable information is allowed on this 
        /// presenter or hidden.
        /// </summary>
        private bool isEnableAllowed;

        /// <summary>
        /// A value indicating if the radius adjustment information is allowed on this 
        /// presenter or hidden.
        /// </summary>
        private bool isRadiusAdjustmentAllowed;

        /// <summary>
        /// A value indicating if the InAutomaticMode setting.
        /// </summary>
        private bool isInAutomaticMode;

        /// <summary>
        /// Set by the first Dispose so that a repeated call skips releasing the profile and
        /// disposing the view again.
        /// </summary>
        private bool isDisposed;

        #endregion Fields

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the NonGraphicalProfileViewPresenter class.
        /// </summary>
        public NonGraphicalProfileViewPresenter()
        {
            // Initialization.
            this.currentProfileManipulation = ProfileManipulationDisplayType.None;

            // Everything starts empty and every allowance false, so a view created before any
            // setter runs is given false for each allowance, and the presenter starts in manual
            // mode.
            this.profile = null;

            this.material = null;

            this.materialDetail = null;

            this.isPressureAllowed = false;

            this.isShearAllowed = false;

            this.isBatchStopAllowed = false;

            this.isEnableAllowed = false;

            this.isRadiusAdjustmentAllowed = false;

            this.isInAutomaticMode = false;
        }

        /// <summary>
        /// Finalizes an instance of the NonGraphicalProfileViewPresenter class.
        /// </summary>
        ~NonGraphicalProfileViewPresenter()
        {
            // Does the same cleanup as an explicit Dispose; because Dispose suppresses
            // finalization, this runs only when Dispose was never called.
            this.Dispose();
        }
        #endregion Constructors

        #region Properties - Public

        /// <summary>
        /// Gets or sets a value indicating if pressure information is allowed on this 
        /// presenter or hidden.
        /// </summary>
        public bool IsPressureAllowed
        {
            get
            {
                return this.isPressureAllowed;
            }

            // The value is only stored here, so a view that is already shown keeps its old
            // allowance. The new value reaches a view only when ShowNonGraphicalProfileView next
            // creates one.
            set
            {
                this.isPressureAllowed = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if shear information is allowed on this 
        /// presenter or hidden.
        /// </summary>
        public bool IsShearAllowed
        {
            get
            {
                return this.isShearAllowed;
            }

            set
            {
                this.isShearAllowed = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if batch stop information is allowed on this 
        /// presenter or hidden.
        /// </summary>
        public bool IsBatchStopAllowed
        {
            get
            {
                return this.isBatchStopAllowed;
            }

            set
            {
                this.isBatchStopAllowed = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if enable information is allowed on this 
        /// presenter or hidden.
        /// </summary>
        public bool IsEnableAllowed
        {
            get
            {
                return this.isEnableAllowed;
            }

            set
            {
                this.isEnableAllowed = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the radius adjustment information is allowed 
        /// on this presenter or hidden.
        /// </summary>
        public bool IsRadiusAdjustmentAllowed
        {
            get
            {
                return this.isRadiusAdjustmentAllowed;
            }

            set
            {
                this.isRadiusAdjustmentAllowed = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the current bending mode is
        /// in automatic or manual.
        /// </summary>
        public bool IsInAutomaticMode
        {
            get
            {
                return this.isInAutomaticMode;
            }

            set
            {
                // The change check means the view is told only when the mode actually flips;
                // setting true twice updates it once. With no view, the value is stored only, and
                // ShowNonGraphicalProfileView copies it into a new view.
                if (value != this.isInAutomaticMode)
                {
                    this.isInAutomaticMode = value;

                    if (this.view != null)
                    {
                        this.view.IsInAutomaticMode = this.isInAutomaticMode;
                    }
                }
            }
        }

        #endregion Properties - Public

        #region Methods - Public

        /// <summary>
        /// Sets the profile into this presenter.
        /// </summary>
        /// <param name="profile">Profile.</param>
        public void SetProfile(IProfile profile)
        {
            this.profile = profile;

            // A null profile is stored, but the view and OperationManager are left as they were,
            // so the old name and width stay on screen.
            if (this.profile != null)
            {
                // This allows the OperationManager to be setup with the correct collection.
                OperationManager.Instance.CurrentProfile = profile;

                // The operation list is rebuilt only here; RefreshProfile re-sends the name and
                // width but never rebuilds this list.
                this.view.InitializeOperationsInCurrentProfile();

                this.view.SetProfileName(this.profile.Name);

                this.view.SetProfileBlankWidth(this.BuildFormattedBlankWidth(profile.BlankWidth));
            }
        }

        /// <summary>
        /// Refreshes the current profile into this presenter.
        /// </summary>
        public void RefreshProfile()
        {
            // Re-reads the stored objects and sends their current values, so edits made to them
            // since they were set appear. Unlike SetProfile, it neither updates OperationManager
            // nor rebuilds the operation list.
            if (this.profile != null)
            {
                this.view.SetProfileName(this.profile.Name);

                this.view.SetProfileBlankWidth(this.BuildFormattedBlankWidth(this.profile.BlankWidth));
            }

            // With either material object null, the material and overbend lines keep whatever text
            // they last showed.
            if (this.material != null && this.materialDetail != null)
            {
                this.view.SetMaterialAndThickness(
                    this.BuildFormattedMaterialAndThickness(
                        this.material.MaterialType,
                        this.materialDetail.Thickness));
                this.view.SetMaterialOverbend(this.BuildFormattedOverbend(this.materialDetail.OverbendAngle));
            }
        }

        /// <summary>
        /// Sets the material into this presenter.
        /// </summary>
        /// <param name="material">Material.</param>
        public void SetMaterial(IMaterial material, IMaterialDetail materialDetail)
        {
            this.material = material;

            this.materialDetail = materialDetail;

            // Both arguments are stored even when one is null; the view is then left unchanged,
            // and RefreshProfile also skips the material lines until both are set again.
            if (this.material != null && this.materialDetail != null)
            {
                this.view.SetMaterialAndThickness(
                    this.BuildFormattedMaterialAndThickness(
                        this.material.MaterialType,
                        this.materialDetail.Thickness));

                this.view.SetMaterialOverbend(
                    this.BuildFormattedOverbend(this.materialDetail.OverbendAngle));
            }
        }

        /// <summary>
        /// Setups the presenter and view according to the current profile in preparation for
        /// an automatic bend cycle. Raises the ReadyToRunProfiles event when completed.
        /// </summary>
        public void PrepareForAutomaticRun()
        {
            if (this.view != null)
            {
                // A missing profile or one with no operations leaves the manager untouched and
                // raises no event, so listeners start a run only when there is at least one
                // operation.
                if (this.profile != null && this.profile.Operations.Count > 0)
                {
                    // This allows the OperationManager to be setup with the correct indexes.
                    OperationManager.Instance.CurrentOperationIndex = view.MachineStepsCurrentIndex;
                    // Both indexes come from the view's current selection, so the manager's
                    // position matches the step and radius sub-step tab selected there when the
                    // run is prepared.
                    OperationManager.Instance.CurrentRadiusSubStepNumber = this.view.MachineStepsCurrentRadiusSubStep;

                    // The event is raised only after both indexes are written, so handlers see the
                    // manager already at the selected step and sub-step.
                    if (this.ReadyToRunProfiles != null)
                    {
                        ReadyToRunProfiles();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the collection of Machine Step tabs displayed in the current batch.
        /// </summary>
        /// <param name="isInAutomaticMode">Indicate if profile is run in automatic or manual.</param>
        /// <param name="isInCurrentBatchList">New list of which Machine Step tabs are in the current batch.</param>
        public void UpdateCurrentBatch(bool isInAutomaticMode, IList<bool> isInCurrentBatchList)
        {
            if (this.view != null)
            {
                // The list goes to the view as given; the presenter neither keeps it nor checks
                // its length against the profile's operations.
                this.view.UpdateCurrentBatch(isInAutomaticMode, isInCurrentBatchList);
            }
        }

        /// <summary>
        /// Sets the current Machine Step and RadiusSubStep tab.
        /// </summary>
        /// <param name="currentOperationIndex">Index of the current Machine Step tab selected.</param>
        /// <param name="currentRadiusSubStepIndex">Index of the current RadiusSubStep tab selected.</param>
        public void SetCurrentOperation(int currentOperationIndex, int currentRadiusSubStepIndex)
        {
            if (this.view != null)
            {
                // The indexes are passed without range checks. PrepareForAutomaticRun later reads
                // these same view properties back into OperationManager.
                this.view.MachineStepsCurrentIndex = currentOperationIndex;
                this.view.MachineStepsCurrentRadiusSubStep = currentRadiusSubStepIndex;
            }
        }

        /// <summary>
        /// Update the controls representing the positions of the axis that can be viewed.
        /// </summary>
        /// <param name="backgauge">Backgauge.</param>
        /// <param name="bendingBeam">Bending beam.</param>
        /// <param name="clampingBeam">Clamping beam.</param>
        /// <param name="radius">Radius.</param>
        /// <param name="pressure">Pressure.</param>
        public void UpdateAxisPositions(
            float backgauge,
            float bendingBeam,
            float clampingBeam,
            float radius,
            int pressure)
        {
            if (this.view != null)
            {
                // The readings are forwarded unformatted; with no view they are dropped rather
                // than kept for a later view.
                this.view.UpdateAxisPositions(backgauge, bendingBeam, clampingBeam, radius, pressure);
            }
        }

        /// <summary>
        /// Shows the changes in the display of a profile after it has been manipulated in a manner
        /// specified.
        /// </summary>
        /// <param name="profileManipulation">Type of profile manipulation.</param>
        public void ShowProfileManipulationDisplay(ProfileManipulationDisplayType profileManipulation)
        {
            // A request made while there is no view is discarded without updating
            // currentProfileManipulation. A later request for the same type therefore still
            // reaches the view once one exists.
            if (this.view != null && profileManipulation != this.currentProfileManipulation)
            {
                this.currentProfileManipulation = profileManipulation;

                this.view.DisplayProfileManipulation(this.currentProfileManipulation);
            }
        }

        /// <summary>
        /// Shows the view for the presenter.
        /// </summary>
        /// <returns>View for presenter.</returns>
        public IView ShowNonGraphicalProfileView()
        {
            // instantiate a new view since this presenter is view-agnostic.
            this.view = new NonGraphicalProfileView(); ;

            // Each allowance is copied once when the view is created; changing an Is...Allowed
            // property afterwards does not reach this view.
            this.view.IsRadiusAdjustmentAllowed = this.isRadiusAdjustmentAllowed;

            // State allowances
            this.view.IsPressureAllowed = this.isPressureAllowed;

            this.view.IsShearAllowed = this.isShearAllowed;

            this.view.IsBatchStopAllowed = this.isBatchStopAllowed;

            this.view.IsEnableAllowed = this.isEnableAllowed;

            this.view.IsInAutomaticMode = this.isInAutomaticMode;

            // The view's click is relayed through OnEditButtonClick, so subscribers to the
            // presenter never need the view. DisposeView removes this handler.
            this.view.EditButtonClick += this.OnEditButtonClick;

            return this.view;
        }

        /// <summary>
        /// Closes the view for the presenter.
        /// </summary>
        public void CloseView()
        {
            // Only the view is disposed. The profile, material and allowances stay in the
            // presenter, so a new view from ShowNonGraphicalProfileView gets the same allowances,
            // and RefreshProfile can refill its text.
            if (this.view != null)
            {
                this.DisposeView();
            }
        }

        #region IDisposable implementation.
        
        /// <summary>
        /// Disposes this object.
        /// </summary>
        public void Dispose()
        {
            // The first call releases the profile reference and the view. The material fields and
            // allowances are not cleared.
            if (!this.isDisposed)
            {
                this.profile = null;

                if (this.view != null)
                {
                    this.DisposeView();
                }
            }

            this.isDisposed = true;

            // Cleanup has already happened at this point, so the finalizer is no longer needed;
            // when this call comes from the finalizer itself, it has no further effect.
            GC.SuppressFinalize(this);
        } 

        /// <summary>
        /// Disposes of the memory of the current view.
        /// </summary>
        private void DisposeView()
        {
            // The handler is removed before the view is disposed, so the view's delegate stops
            // referring to this presenter and late clicks cannot raise EditButtonClick.
            this.view.EditButtonClick -= this.OnEditButtonClick;

            this.view.Dispose();

            this.view = null;
        }

        #endregion IDisposable implementation.

        #endregion Methods - Public

        #region Methods - Event Handling
        
        /// <summary>
        /// Raises the EditButtonClick event.
        /// </summary>
        private void OnEditButtonClick()
        {
            // The event is null until something subscribes; invoking it without this check would
            // throw NullReferenceException.
            if (this.EditButtonClick != null)
            {
                this.EditButtonClick();
            }
        }

        #endregion Methods - Event Handling

        #region Methods - Private

        /// <summary>
        /// Build the formatted blank width, i.e. 1 1/2 in.
        /// </summary>
        /// <param name="blankWidth">Blank width to format.</param>
        /// <returns>Formatted blank width.</returns>
        private string BuildFormattedBlankWidth(float blankWidth)
        {
            // The shared formatter is used with BlankWidthFormat; thickness and overbend go
            // through the same call, each with its own format.
            return FormatFunctions.ConvertToFormattedString(
                blankWidth,
                NumericTextDisplayFormats.BlankWidthFormat,
                true);
        }

        /// <summary>
        /// Build the formatted material and thickness, i.e. Steel (.015 in).
        /// </summary>
        /// <param name="materialType">Material type.</param>
        /// <param name="thickness">Thickness.</param>
        /// <returns>Formatted material and thickness.</returns>
        private string BuildFormattedMaterialAndThickness(MaterialType materialType, float thickness)
        {
            // This text is kept for any MaterialType value the switch does not list, so the result
            // still has the form "??? (thickness)" rather than failing.
            string formattedMaterial = "???";

            switch (materialType)
            {
                case MaterialType.Aluminum:
                    // Material names come from FormResource, so the text follows the resource
                    // strings rather than the enum names.
                    formattedMaterial = FormResource.MaterialAluminum;
                    break;

                case MaterialType.Copper:
                    formattedMaterial = FormResource.MaterialCopper;
                    break;

                case MaterialType.Stainless:
                    formattedMaterial = FormResource.MaterialStainless;
                    break;
                
                case MaterialType.Steel:
                    formattedMaterial = FormResource.MaterialSteel;
                    break;

                case MaterialType.Zinc:
                    formattedMaterial = FormResource.MaterialZinc;
                    break;
            }

            // The result is the name followed by the thickness in parentheses. For example, Zinc
            // with thickness text T gives "Zinc (T)", where T is produced by ThicknessFormat.
            return string.Format(
                "{0} ({1})",
                formattedMaterial,
                FormatFunctions.ConvertToFormattedString(
                    thickness,
                    NumericTextDisplayFormats.ThicknessFormat,
                    true));
        }

        /// <summary>
        /// Build the formatted overbend.
        /// </summary>
        /// <param name="overbendAngle">Overbend angle.</param>
        /// <returns>Formatted overbend angle.</returns>
        private string BuildFormattedOverbend(float overbendAngle)
        {
            // The overbend angle uses its own OverbendAngleFormat, so the look of the overbend
            // text is set by that format, not by this method.
            return FormatFunctions.ConvertToFormattedString(
                overbendAngle,
                NumericTextDisplayFormats.OverbendAngleFormat,
                true);
        }

        #endregion Methods - Private
    }
}
