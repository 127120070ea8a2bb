/*
 * Connects a graphical profile screen to the current profile. ShowGraphicalProfileView creates the
 * view and subscribes to its events. Each handler then edits the shared _profile (its feature
 * list, orientation, painted side or operations) and sends the result back to the view, usually as
 * a refreshed blank width. Every feature that is added, sketched, mirrored or loaded is subscribed
 * to OnProfileFeatureChanged, so edits made inside a feature reach the editor row that shows it.
 * Operation steps are generated through SequenceManager only when the profile has none, and the
 * current step index is kept in OperationManager. The view must be shown before SetProfile,
 * RefreshProfile or SetMaterial is called with data; CloseView or Dispose detaches the view
 * handlers again.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Views;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Enums;
using System.Linq;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations;
using DRADEREX.Pathfinder.ViewPresenter.Views;
using DRADEREX.Pathfinder.Business.Managers;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters.Views
{
    /// <summary>
    /// Holds at most one view and one profile at a time. Some view events are handled here, others
    /// are passed on unchanged through the public events below for the owner to act on.
    /// </summary>
    class GraphicalProfileViewPresenter : IGraphicalProfileViewPresenter
    {
        #region Event Area

        #region EditButtonClick

        /// <summary>
        /// Raised only from OnEditButtonClick, which passes on the view's edit click; with no
        /// subscriber the click has no effect.
        /// </summary>
        public event EmptyDelegate EditButtonClick;

        #endregion EditButtonClick

        #region MaterialButtonClick

        /// <summary>
        /// Raised from OnOperationsRequested each time the operation list is shown, not from a
        /// material control on this screen.
        /// </summary>
        public event EmptyDelegate MaterialButtonClick;

        #endregion MaterialButtonClick

        #region ReadyToRunProfiles

        /// <summary>
        /// Raised only by PrepareForAutomaticRun, and only after the profile has at least one
        /// operation and OperationManager holds the view's current step and radius sub-step.
        /// </summary>
        public event EmptyDelegate ReadyToRunProfiles;

        #endregion ReadyToRunProfiles

        #region MainSearchClick

        /// <summary>
        /// Carries the search text from the view unchanged.
        /// </summary>
        public event StringDelegate MainSearchClick;

        #endregion MainSearchClick

        #region JobNoteButtonClick

        /// <summary>
        /// Carries the current job after CurrentJobManager has refreshed it, so subscribers see
        /// freshly loaded job data.
        /// </summary>
        public event JobDelegate JobNoteButtonClick;

        #endregion JobNoteButtonClick

        #region RadiusFeatureSketchAttempted

        /// <summary>
        /// Passes on the view's event when a radius is sketched. Invalid-profile sketches are
        /// instead handled here with a dialog.
        /// </summary>
        public event EmptyDelegate RadiusFeatureSketchAttempted;

        #endregion RadiusFeatureSketchAttempted

        #endregion Event Area

        #region Constructor Area

        /// <summary>
        /// Does not create the view; nothing that touches the view works until
        /// ShowGraphicalProfileView has run. The permission flags start false, so the view gets
        /// them disabled unless the owner sets them before showing it.
        /// </summary>
        public GraphicalProfileViewPresenter()
        {
            _currentProfileManipulation = ProfileManipulationDisplayType.None;
            _profile = null;
            _material = null;
            _materialDetail = null;

            _isPressureAllowed = false;
            _isBatchStopAllowed = false;
            _isEnableAllowed = false;
            _isRadiusAdjustmentAllowed = false;

            _isInAutomaticMode = false;
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~GraphicalProfileViewPresenter()
        {
            Dispose();
        }

        #endregion Constructor Area

        #region Dispose Area

        /// <summary>
        /// Unhooks the profile's features before dropping the profile, so the features no longer
        /// call back into this presenter, then releases the view. A second call skips the work
        /// because _isDisposed is already set.
        /// </summary>
        public void Dispose()
        {
            if (!_isDisposed)
            {
                if (_profile != null)
                {
                    // Each feature was subscribed in InitializeProfileFeatures, OnAddFeature,
                    // OnSketchFeaturesInserted or MirrorProfile; this undoes all of those at once.
                    foreach (IProfileFeature feature in _profile.ProfileFeatures)
                    {
                        feature.ProfileEditorFeatureChanged -= OnProfileFeatureChanged;
                    }
                }
                _profile = null;

                if (_view != null)
                {
                    DisposeView();
                }

            }
            _isDisposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Must unsubscribe exactly the handlers that ShowGraphicalProfileView subscribes. A
        /// handler added there but not removed here would keep the disposed view calling into this
        /// presenter.
        /// </summary>
        private void DisposeView()
        {
            _view.EditButtonClick -= OnEditButtonClick;
            _view.JobNoteButtonClick -= OnJobNoteButtonClick;

            _view.MainSearchClick -= OnMainSearchClick;
            _view.AddFeature -= OnAddFeature;
            _view.SketchFeaturesInserted -= OnSketchFeaturesInserted;
            _view.SketchFeaturesRemoved -= OnSketchFeaturesRemoved;
            _view.RemoveFeatures -= OnRemoveFeatures;
            _view.SwitchFeature -= OnSwitchFeature;
            _view.OrientationAngleChanged -= OnOrientationAngleChanged;
            _view.InvalidProfileSketchAttempted -= OnInvalidProfileSketchAttempted;
            _view.RadiusFeatureSketchAttempted -= OnRadiusFeatureSketchAttempted;
            _view.FeatureValueChanged -= OnFeatureValueChanged;

            _view.OperationValueChanged -= OnOperationValueChanged;
            _view.LimitsExceeded -= OnLimitsExceeded;
            _view.CurrentOperationChanged -= OnCurrentOperationChanged;
            _view.OperationsRequested -= OnOperationsRequested;

            _view.Dispose();
        }

        #endregion Dispose Area

        #region View Handlers


        private void OnEditButtonClick()
        {
            if (EditButtonClick != null)
            {
                EditButtonClick();
            }
        }

        /// <summary>
        /// Needs both a subscriber and a current job; otherwise the click does nothing and the job
        /// is not refreshed.
        /// </summary>
        private void OnJobNoteButtonClick()
        {
            if (JobNoteButtonClick != null && CurrentJobManager.Instance.CurrentJob != null)
            {
                CurrentJobManager.Instance.RefreshCurrentJob();
                JobNoteButtonClick(CurrentJobManager.Instance.CurrentJob);
            }
        }

        private void OnMainSearchClick(string mainSearchText)
        {
            if (MainSearchClick != null)
            {
                MainSearchClick(mainSearchText);
            }
        }

        /// <summary>
        /// Builds a new feature of the requested type from the defaults in GlobalData, which
        /// OnFeatureValueChanged updates from the user's last edit. So a new angle starts at the
        /// angle most recently typed.
        /// </summary>
        private void OnAddFeature(AddFeatureType typeToAdd)
        {
            if (_profile == null)
                return;

            IProfileFeature profileFeature = null;

            // Types not listed here, and Mirror, leave profileFeature null, so only the blank
            // width is refreshed afterwards.
            switch (typeToAdd)
            {
                case AddFeatureType.Angle:
                    profileFeature = new Angle();
                    profileFeature.Angle = GlobalData.Instance.DefaultForAngle;
                        break;

                case AddFeatureType.ClosedHem:
                    profileFeature = new ClosedHem();
                        break;

                // Mirror appends copies itself and updates the view, so no single feature is
                // inserted below.
                case AddFeatureType.Mirror:
                    MirrorProfile();
                        break;

                case AddFeatureType.OpenHem:
                    profileFeature = new OpenHem();
                    profileFeature.ClampClosedPosition = GlobalData.Instance.DefaultForOpenHem;
                        break;

                case AddFeatureType.Radius:
                    profileFeature = new Radius();
                    profileFeature.Radius = GlobalData.Instance.DefaultForRadius;
                    profileFeature.Arc = GlobalData.Instance.DefaultForArc;
                    profileFeature.Quality = GlobalData.Instance.DefaultForQuality;
                        break;

                case AddFeatureType.Segment:
                    profileFeature = new Segment();
                    profileFeature.Length = GlobalData.Instance.DefaultForSegment;
                        break;

                case AddFeatureType.TeardropHem:
                    profileFeature = new TearDropHem();
                    profileFeature.HemOffset = GlobalData.Instance.DefaultForTeardropHem;
                        break;
            }

            if (profileFeature != null)
            {
                profileFeature.ProfileEditorFeatureChanged += OnProfileFeatureChanged;
                // Inserts at the editor's selected index, so the new feature goes before the
                // selected row. Subscribing first lets later edits inside the feature reach the
                // editor.
                _profile.ProfileFeatures.Insert(_view.ProfileEditorSelectedIndex, profileFeature);
                _view.AddProfileEditorFeature(profileFeature);
            }
            // Refreshed even when nothing was added, because mirroring or inserting changes the
            // blank width.
            _view.SetProfileBlankWidth(BuildFormattedBlankWidth(_profile.BlankWidth));
        }

        /// <summary>
        /// Takes features that the sketch control has already drawn and adds them to the profile
        /// model. A startIndex of -1 means append at the end.
        /// </summary>
        private void OnSketchFeaturesInserted(int startIndex, IList<IProfileFeature> featuresToInsert)
        {
            if (_profile == null)
                return;

            if (-1 == startIndex)  // add the feature at the end of the list in the order they are in the list
            {
                foreach (IProfileFeature feature in featuresToInsert)
                {
                    feature.ProfileEditorFeatureChanged += OnProfileFeatureChanged;
                    // Passes false, unlike MirrorProfile and OnRemoveFeatures, which use the
                    // one-argument overloads.
                    _profile.ProfileFeatures.Add(feature, false);
                }
            }
            else  // insert the feature at the specified spot in the list and display the label at the end of the list in the order they are in the list
            {
                // Inserting back to front at the same index keeps the sketched order. For example,
                // inserting [A, B, C] at index 2 puts C at 2, then B at 2 and A at 2, giving A, B,
                // C at positions 2 to 4.
                for (int featureIndex = featuresToInsert.Count - 1; featureIndex >= 0; featureIndex--)
                {
                    IProfileFeature feature = featuresToInsert[featureIndex];
                    feature.ProfileEditorFeatureChanged += OnProfileFeatureChanged;
                    _profile.ProfileFeatures.Insert(startIndex, feature, false);
                }
            }

            // The view receives the list in its original order together with the same startIndex,
            // including -1 for append.
            _view.InsertMultipleFeatures(startIndex, featuresToInsert);
            _view.SetProfileBlankWidth(BuildFormattedBlankWidth(_profile.BlankWidth));
        }

        /// <summary>
        /// Each feature is looked up by index, unsubscribed, and removed with the false argument,
        /// as in OnSketchFeaturesInserted.
        /// </summary>
        private void OnSketchFeaturesRemoved(IList<int> featureIndexList)
        {
            if (_profile == null)
                return;

            foreach (int featureIndex in featureIndexList)
            {
                IProfileFeature feature = _profile.ProfileFeatures[featureIndex];
                feature.ProfileEditorFeatureChanged -= OnProfileFeatureChanged;
                _profile.ProfileFeatures.Remove(feature, false);
            }
            _view.SetProfileBlankWidth(BuildFormattedBlankWidth(_profile.BlankWidth));
        }

        /// <summary>
        /// The message resource is formatted with a newline as its only argument.
        /// </summary>
        private void OnInvalidProfileSketchAttempted()
        {
            string message = String.Format(MessageResource.SketchingDisabledInvalidProfile, Environment.NewLine);
            MessageDialogPresenter.ShowOKMessageDialog(message);
        }

        private void OnRadiusFeatureSketchAttempted()
        {
            if (RadiusFeatureSketchAttempted != null)
            {
                RadiusFeatureSketchAttempted();
            }
        }

        /// <summary>
        /// Appends copies of every feature except the last one, in reverse order, so the profile
        /// becomes symmetric around its final feature. For [S1, A1, S2] the loop runs i = 1 then i
        /// = 0 and appends A1' and S1', giving [S1, A1, S2, A1', S1'].
        /// </summary>
        private void MirrorProfile()
        {
            if (_profile == null)
                return;

            IList<IProfileFeature> _features = new List<IProfileFeature>();

            // Starts at Count - 2 to skip the last feature. With one feature or none the loop does
            // not run, and only the blank width is refreshed.
            for (int i = _profile.ProfileFeatures.Count - 2; i >= 0; i--)
            {
                IProfileFeature profileFeature = _profile.ProfileFeatures[i];
                if (profileFeature != null)
                {
                    IProfileFeature feature;
                    // Copies only the listed properties into new objects, so the copies are
                    // separate instances from the originals. Null entries and feature types
                    // without a case are skipped.
                    switch (profileFeature.ProfileFeatureType)
                    {
                        case ProfileFeatureType.Angle:
                            feature = new Angle();
                            feature.Angle = profileFeature.Angle;
                            feature.OverbendAngle = profileFeature.OverbendAngle;
                            feature.ClampPressure = profileFeature.ClampPressure;

                            _features.Add(feature);
                            break;

                        case ProfileFeatureType.ClosedHem:
                            feature = new ClosedHem();
                            feature.AngleDirection = profileFeature.AngleDirection;
                            feature.ClampPressure = profileFeature.ClampPressure;
                            feature.ClampClosedPosition = profileFeature.ClampClosedPosition;

                            _features.Add(feature);
                            break;

                        case ProfileFeatureType.OpenHem:
                            feature = new OpenHem();
                            feature.AngleDirection = profileFeature.AngleDirection;
                            feature.ClampPressure = profileFeature.ClampPressure;
                            feature.ClampClosedPosition = profileFeature.ClampClosedPosition;

                            _features.Add(feature);
                            break;

                        case ProfileFeatureType.Radius:
                            feature = new Radius();
                            feature.Radius = profileFeature.Radius;
                            feature.Arc = profileFeature.Arc;
                            feature.Quality = profileFeature.Quality;
                            feature.ClampPressure = profileFeature.ClampPressure;

                            _features.Add(feature);
                            break;

                        case ProfileFeatureType.Segment:
                            feature = new Segment();
                            feature.Length = profileFeature.Length;

                            _features.Add(feature);
                            break;

                        case ProfileFeatureType.TearDropHem:
                            feature = new TearDropHem();
                            feature.HemOffset = profileFeature.HemOffset;
                            feature.AngleDirection = profileFeature.AngleDirection;
                            feature.ClampPressure = profileFeature.ClampPressure;
                            feature.ClampClosedPosition = profileFeature.ClampClosedPosition;

                            _features.Add(feature);
                            break;
                    }
                }
            }

            // The copies are added to the profile only after the loop, so the loop never reads
            // features it has just appended.
            foreach (IProfileFeature feature in _features)
            {
                feature.ProfileEditorFeatureChanged += OnProfileFeatureChanged;
                _profile.ProfileFeatures.Add(feature);
            }

            // -1 tells the view to add the mirrored features at the end, matching the appends made
            // above.
            _view.InsertMultipleFeatures(-1, _features);
            _view.SetProfileBlankWidth(BuildFormattedBlankWidth(_profile.BlankWidth));
        }

        /// <summary>
        /// Works like OnSketchFeaturesRemoved, but calls the one-argument Remove overload; the view
        /// starts this removal itself.
        /// </summary>
        private void OnRemoveFeatures(IList<int> featureIndexList)
        {
            if (_profile == null)
                return;

            foreach (int featureIndex in featureIndexList)
            {
                IProfileFeature feature = _profile.ProfileFeatures[featureIndex];
                feature.ProfileEditorFeatureChanged -= OnProfileFeatureChanged;
                _profile.ProfileFeatures.Remove(feature);
            }
            _view.SetProfileBlankWidth(BuildFormattedBlankWidth(_profile.BlankWidth));
        }

        /// <summary>
        /// For a bend feature this asks the feature to switch itself, and any resulting change
        /// returns through OnProfileFeatureChanged. For a segment it flips the profile's painted
        /// side instead.
        /// </summary>
        private void OnSwitchFeature(int featureIndex)
        {
            if (_profile == null)
                return;

            if (ProfileFeatureType.Segment != _profile.ProfileFeatures[featureIndex].ProfileFeatureType)
            {
                _profile.ProfileFeatures[featureIndex].PerformSwitch();
            }
            else
            {
                // Toggles Inside and Outside; a profile painted on Both sides is left unchanged.
                if (_profile.PaintedSide != PaintedSide.Both)
                {
                    _profile.PaintedSide = _profile.PaintedSide == PaintedSide.Inside ?
                                                    PaintedSide.Outside : PaintedSide.Inside;
                    _view.SetProfilePaintedSide(_profile.PaintedSide);                    
                }
            }
        }

        /// <summary>
        /// isAdd selects relative or absolute rotation. With a current angle of 90 and an angle of
        /// 45, adding gives 135, while setting gives 45. The result is not wrapped into any range
        /// here.
        /// </summary>
        private void OnOrientationAngleChanged(float angle, bool isAdd)
        {
            if (_profile == null)
                return;

            _profile.OrientationAngle = isAdd ? _profile.OrientationAngle + angle : angle;
            _view.SetProfileOrientationAngle(_profile.OrientationAngle);
        }

        /// <summary>
        /// Called by a feature when its own values change, for example after PerformSwitch. It
        /// copies the affected properties back into that feature's editor row and refreshes the
        /// blank width.
        /// </summary>
        private void OnProfileFeatureChanged(IProfileFeature changedFeature)
        {
            if (_profile != null)
            {
                // While the machine steps tab is showing, or when there is no view, changes are
                // left out of the editor entirely.
                if (_view == null || _view.IsInMachineStepsTab)
                {
                    // we must be in automatic mode with a profile running - ignore any value changes
                }
                else
                {
                    int changedFeatureIndex = -1;
                    // Finds the row by reference, not by equality. If the feature is no longer in
                    // the profile, the index stays -1 and is passed to the view as is.
                    for (int i = 0; i < _profile.ProfileFeatures.Count; i++)
                    {
                        if (_profile.ProfileFeatures[i] == changedFeature)
                        {
                            changedFeatureIndex = i;
                            break;
                        }
                    }

                    // Each type sends only the properties its editor row shows. A radius sends
                    // arc, radius and quality, with quality converted to int.
                    switch (changedFeature.ProfileFeatureType)
                    {
                        case ProfileFeatureType.Angle:
                            _view.UpdateFeature(changedFeatureIndex, FeaturePropertyType.Angle, changedFeature.Angle);
                            break;

                        case ProfileFeatureType.ClosedHem:
                            _view.UpdateFeature(changedFeatureIndex, FeaturePropertyType.HemDirection, changedFeature.AngleDirection);
                            break;

                        case ProfileFeatureType.OpenHem:
                            _view.UpdateFeature(changedFeatureIndex, FeaturePropertyType.HemDirection, changedFeature.AngleDirection);
                            _view.UpdateFeature(changedFeatureIndex, FeaturePropertyType.OpenHemPosition, changedFeature.ClampClosedPosition);
                            break;

                        case ProfileFeatureType.Radius:
                            _view.UpdateFeature(changedFeatureIndex, FeaturePropertyType.Arc, changedFeature.Arc);
                            _view.UpdateFeature(changedFeatureIndex, FeaturePropertyType.Radius, changedFeature.Radius);
                            _view.UpdateFeature(changedFeatureIndex, FeaturePropertyType.Quality, (int)changedFeature.Quality);
                            break;

                        case ProfileFeatureType.Segment:
                            _view.UpdateFeature(changedFeatureIndex, FeaturePropertyType.Length, changedFeature.Length);
                            break;

                        case ProfileFeatureType.TearDropHem:
                            _view.UpdateFeature(changedFeatureIndex, FeaturePropertyType.HemDirection, changedFeature.AngleDirection);
                            _view.UpdateFeature(changedFeatureIndex, FeaturePropertyType.TeardropOffset, changedFeature.HemOffset);
                            break;
                    }
                    _view.SetProfileBlankWidth(BuildFormattedBlankWidth(_profile.BlankWidth));
                }
            }
        }

        /// <summary>
        /// Applies an edit typed into the editor row to the selected feature. The same value is
        /// also saved as the default for the next feature of that type added in OnAddFeature.
        /// </summary>
        private void OnFeatureValueChanged(FeaturePropertyType propertyType, float changedValue)
        {
            if (_profile != null)
            {
                // Selection is checked against the feature count because the editor index can be
                // -1 or run past the list. In either case no feature is changed, but the blank
                // width is still refreshed.
                if ((-1 != _view.ProfileEditorSelectedIndex) && (_view.ProfileEditorSelectedIndex < _profile.ProfileFeatures.Count))
                {
                    IProfileFeature feature = _profile.ProfileFeatures[_view.ProfileEditorSelectedIndex];

                    switch (propertyType)
                    {
                        case FeaturePropertyType.Angle:
                            feature.Angle = changedValue;
                            // save as next default
                            GlobalData.Instance.DefaultForAngle = changedValue;
                            break;

                        case FeaturePropertyType.Arc:
                            feature.Arc = changedValue;
                            GlobalData.Instance.DefaultForArc = changedValue;
                            break;

                        case FeaturePropertyType.Length:
                            feature.Length = changedValue;
                            GlobalData.Instance.DefaultForSegment = changedValue;
                            break;

                        case FeaturePropertyType.OpenHemPosition:
                            feature.ClampClosedPosition = changedValue;
                            GlobalData.Instance.DefaultForOpenHem = changedValue;
                            break;

                        case FeaturePropertyType.Radius:
                            feature.Radius = changedValue;
                            GlobalData.Instance.DefaultForRadius = changedValue;
                            break;

                        case FeaturePropertyType.Quality:
                            // The view sends every value as a float, so quality goes through int
                            // to the enum; for example 2.0f becomes (Quality)2.
                            feature.Quality = (Quality)(int)changedValue;
                            GlobalData.Instance.DefaultForQuality = (Quality)(int)changedValue;
                            break;

                        case FeaturePropertyType.TeardropOffset:
                            feature.HemOffset = changedValue;
                            GlobalData.Instance.DefaultForTeardropHem = changedValue;
                            break;
                    }
                }

                // Refreshed after every edit, because lengths, angles and radii all change the
                // blank width.
                _view.SetProfileBlankWidth(BuildFormattedBlankWidth(_profile.BlankWidth));
            }
        }

        /// <summary>
        /// Writes a value edited in the machine steps list into the selected operation. Nothing
        /// happens when there is no profile or the selection is -1 or out of range.
        /// </summary>
        private void OnOperationValueChanged(OperationPropertyType propertyType, float changedValue)
        {
            if ((_profile != null) && (-1 != _view.MachineStepsSelectedIndex) && 
                (_view.MachineStepsSelectedIndex < _profile.Operations.Count))
            {
                IOperation operation = _profile.Operations[_view.MachineStepsSelectedIndex];

                switch (propertyType)
                {
                    // Only the backgauge offset sends the operation back to the view for
                    // redisplay; the other properties are just stored.
                    case OperationPropertyType.BackgaugeOffset:
                        operation.BackgaugeOffset = changedValue;
                        _view.UpdateOperation(operation);
                        break;
                    case OperationPropertyType.ClampClosedPosition:
                        operation.ClampClosedPosition = changedValue;
                        break;
                    case OperationPropertyType.ClampOpenPosition:
                        operation.ClampOpenPosition = changedValue;
                        break;
                    case OperationPropertyType.ClampPressure:
                        operation.ClampPressure = (int)changedValue;
                        break;
                    case OperationPropertyType.OverbendAngle:
                        operation.OverbendAngle = changedValue;
                        break;
                    case OperationPropertyType.ShearTimer:
                        operation.ForwardTimerPercentage = (int)changedValue;
                        break;
                    case OperationPropertyType.RadiusStep:
                        operation.CurrentSubStep = (int)changedValue;
                        break;
                    case OperationPropertyType.BatchStop:
                        // Flags arrive as floats: exactly 1.0f means true, and any other value,
                        // including 0.5f, means false.
                        operation.IsBatchStop = (1.0f == changedValue) ? true : false;
                        break;
                    case OperationPropertyType.Enabled:
                        operation.IsEnabled = (1.0f == changedValue) ? true : false;
                        break;
                }
            }
        }

        /// <summary>
        /// The message resource takes the value, a newline, then the lower and upper limits, in
        /// that order.
        /// </summary>
        private void OnLimitsExceeded(string value, string lowerLimit, string upperLimit)
        {
            string message = String.Format(MessageResource.ValueOutOfRange, value, Environment.NewLine, lowerLimit, upperLimit);
            MessageDialogPresenter.ShowOKMessageDialog(message);
        }
        /// <summary>
        /// Keeps OperationManager's step index in step with the row the user selects, so a later
        /// automatic run starts from it.
        /// </summary>
        private void OnCurrentOperationChanged(int newCurrentOperationIndex)
        {
            OperationManager.Instance.CurrentOperationIndex = newCurrentOperationIndex;
        }

        /// <summary>
        /// Makes sure the profile has operations and shows them. Generation is tried only when the
        /// list is empty, so steps the user has already adjusted are kept and not regenerated.
        /// </summary>
        private void OnOperationsRequested()
        {
            if (_profile != null)
            {
                if (_profile.Operations.Count == 0)
                {
                    // An invalid profile is not sent to SequenceManager; the current profile is
                    // validated instead and its message shown.
                    if (_profile.IsValidProfile)
                    {
                        string text;
                        // text carries any message from the sequence search. Its meaning depends
                        // on the result type returned alongside it.
                        AutoGenerateOperationsType operationsType = SequenceManager.Instance.FindSequenceAndOperations(_profile, out text);

                        switch (operationsType)
                        {
                            case AutoGenerateOperationsType.InvalidProfile:
                                // A failure with no text of its own falls back to the generic
                                // no-sequences message.
                                if (String.Empty != text)
                                {
                                    MessageDialogPresenter.ShowOKMessageDialog(text);
                                }
                                else
                                {
                                    MessageDialogPresenter.ShowOKMessageDialog(MessageResource.NoBendingSequencesFound);
                                }
                                break;

                            case AutoGenerateOperationsType.SmartPathDisabled:
                                string smartPathDisabledMessage = String.Format(MessageResource.SmartPathDisabled, Environment.NewLine);
                                MessageDialogPresenter.ShowOKMessageDialog(smartPathDisabledMessage);
                                break;

                            // Success may still carry a message, which is shown as well; an empty
                            // text shows nothing.
                            case AutoGenerateOperationsType.Success:
                                if (String.Empty != text)
                                {
                                    MessageDialogPresenter.ShowOKMessageDialog(text);
                                }
                                break;
                        }
                    }
                    else
                    {
                        string validationText = string.Empty;
                        CurrentProfileManager.Instance.ValidateCurrentProfile(ref validationText);
                        if (String.Empty != validationText)
                        {
                            MessageDialogPresenter.ShowOKMessageDialog(validationText);
                        }
                    }
                }

                // The list is shown even when generation failed; in that case the operation list
                // stays empty.
                if (_view != null)
                {
                    if (MaterialButtonClick != null)
                    {
                        MaterialButtonClick();
                    }

                    // The view's highlight starts at the index already held by OperationManager,
                    // which may come from an earlier run or selection.
                    _view.InitializeOperations(_profile.Operations, OperationManager.Instance.CurrentOperationIndex);
                }
            }
        }

        #endregion View Handlers

        #region Private Methods

        /// <summary>
        /// Subscribes every loaded feature to OnProfileFeatureChanged and fills the editor when a
        /// view exists. A null list changes nothing.
        /// </summary>
        private void InitializeProfileFeatures(IList<IProfileFeature> featureList)
        {
            if (featureList != null)
            {
                foreach (IProfileFeature feature in featureList)
                {
                    feature.ProfileEditorFeatureChanged += OnProfileFeatureChanged;
                }

                if (_view != null)
                {
                    _view.InitializeFeatures(featureList);
                }
            }
        }

        /// <summary>
        /// Produces the label text for the blank width using the shared blank-width display format.
        /// </summary>
        private string BuildFormattedBlankWidth(float blankWidth)
        {
            return blankWidth.ConvertToFormattedString(NumericTextDisplayFormats.BlankWidthFormat, true);
        }

        /// <summary>
        /// Produces the material label as "materialText (thicknessText)", with the material name
        /// taken from FormResource.
        /// </summary>
        private string BuildFormattedMaterialAndThickness(MaterialType materialType, float thickness)
        {
            // Material types with no case below keep this placeholder text.
            string materialTypeString = "???";
            switch (materialType)
            {
                case MaterialType.Aluminum:
                    materialTypeString = FormResource.MaterialAluminum;
                    break;

                case MaterialType.Copper:
                    materialTypeString = FormResource.MaterialCopper;
                    break;

                case MaterialType.Stainless:
                    materialTypeString = FormResource.MaterialStainless;
                    break;

                case MaterialType.Steel:
                    materialTypeString = FormResource.MaterialSteel;
                    break;

                case MaterialType.Zinc:
                    materialTypeString = FormResource.MaterialZinc;
                    break;
            }

            return String.Format("{0} ({1})", materialTypeString, thickness.ConvertToFormattedString(NumericTextDisplayFormats.ThicknessFormat, true));
        }

        /// <summary>
        /// Uses the overbend format from NumericTextDisplayFormats so the label matches the other
        /// numeric displays.
        /// </summary>
        private string BuildFormattedOverbend(float overbendAngle)
        {
            return overbendAngle.ConvertToFormattedString(NumericTextDisplayFormats.OverbendAngleFormat, true);
        }

        #endregion Private Methods

        #region IGraphicalProfileViewPresenter Members

        #region Values

        /// <summary>
        /// Holds the last display passed to the view, so ShowProfileManipulationDisplay can skip
        /// repeats. It starts as None, so a first request for None sends nothing.
        /// </summary>
        private ProfileManipulationDisplayType _currentProfileManipulation;
        /// <summary>
        /// The profile every handler edits. When it is null, most handlers return without touching
        /// the view.
        /// </summary>
        private IProfile _profile;
        /// <summary>
        /// Used only together with _materialDetail: the material label is drawn only when both are
        /// set.
        /// </summary>
        private IMaterial _material;
        private IMaterialDetail _materialDetail;
        /// <summary>
        /// Created anew by each call to ShowGraphicalProfileView. Most public methods check it for
        /// null, but SetProfile, RefreshProfile and SetMaterial use it directly once they have
        /// data.
        /// </summary>
        private IGraphicalProfileView _view;
        private bool _isDisposed;
        private bool _isPressureAllowed;
        private bool _isBatchStopAllowed;
        private bool _isEnableAllowed;
        private bool _isRadiusAdjustmentAllowed;
        private bool _isInAutomaticMode;

        #endregion Values

        #region Properties

        /// <summary>
        /// This flag and the three below are copied into the view only when
        /// ShowGraphicalProfileView runs. Changing them later does not reach a view that already
        /// exists.
        /// </summary>
        public bool IsPressureAllowed
        {
            get
            {
                return _isPressureAllowed;
            }
            set
            {
                _isPressureAllowed = value;
            }
        }

        public bool IsBatchStopAllowed
        {
            get
            {
                return _isBatchStopAllowed;
            }
            set
            {
                _isBatchStopAllowed = value;
            }
        }

        public bool IsEnableAllowed
        {
            get
            {
                return _isEnableAllowed;
            }
            set
            {
                _isEnableAllowed = value;
            }
        }

        public bool IsRadiusAdjustmentAllowed
        {
            get
            {
                return _isRadiusAdjustmentAllowed;
            }
            set
            {
                _isRadiusAdjustmentAllowed = value;
            }
        }

        /// <summary>
        /// Unlike the permission flags, this one is forwarded to a view that already exists. Its
        /// setter skips the forward when the value has not changed.
        /// </summary>
        public bool IsInAutomaticMode
        {
            get
            {
                return _isInAutomaticMode;
            }
            set
            {
                if (value != _isInAutomaticMode)
                {
                    _isInAutomaticMode = value;
                    if (_view != null)
                    {
                        _view.IsInAutomaticMode = _isInAutomaticMode;
                    }
                }
            }
        }

        /// <summary>
        /// Reports false when there is no view, and otherwise the view's machine steps tab state.
        /// </summary>
        public bool IsInOperationsTab
        {
            get
            {
                bool isInOperationsTab = false;
                if (_view != null)
                {
                    isInOperationsTab = _view.IsInMachineStepsTab;
                }
                return isInOperationsTab;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Subscribes the new profile's features, makes it OperationManager's profile and sends the
        /// name, blank width, orientation and painted side to the view. A null profile clears _profile and leaves the view as it was.
        /// </summary>
        public void SetProfile(IProfile profile)
        {
            if (_profile != null)
            {
                foreach (IProfileFeature feature in _profile.ProfileFeatures)
                {
                    feature.ProfileEditorFeatureChanged -= OnProfileFeatureChanged;
                }
            }
            _profile = profile;
            if (_profile != null)
            {
                // As in the non-graphical view: OperationManager holds this profile's steps, so a
                // step chosen here is the one a run starts from (another profile starts at its first).
                OperationManager.Instance.CurrentProfile = profile;
                // A graphical profile's blank is as wide as its features laid flat.
                profile.CalculateBlankWidthDelegate = delegate { return profile.ProfileFeatures.Sum(feature => Sequencer.Sequencer.FeatureLength(feature)); };

                // Subscription comes first, so a feature that changes while the labels are being
                // set is already connected.
                InitializeProfileFeatures(_profile.ProfileFeatures);
                _view.SetProfileName(_profile.Name);
                _view.SetProfileBlankWidth(BuildFormattedBlankWidth(profile.BlankWidth));
                _view.SetProfileOrientationAngle(_profile.OrientationAngle);
                _view.SetProfilePaintedSide(_profile.PaintedSide);
            }
        }

        /// <summary>
        /// Sends the stored profile and material values to the view again without changing any
        /// subscriptions. Each part is skipped when its data is missing.
        /// </summary>
        public void RefreshProfile()
        {
            if (_profile != null)
            {
                _view.SetProfileName(_profile.Name);
                _view.SetProfileBlankWidth(BuildFormattedBlankWidth(_profile.BlankWidth));
                _view.SetProfileOrientationAngle(_profile.OrientationAngle);
                _view.SetProfilePaintedSide(_profile.PaintedSide);
            }

            if (_material != null && _materialDetail != null)
            {
                _view.SetMaterialAndThickness(BuildFormattedMaterialAndThickness(_material.MaterialType, _materialDetail.Thickness));
                _view.SetMaterialOverbend(BuildFormattedOverbend(_materialDetail.OverbendAngle));
            }
        }

        /// <summary>
        /// Both values are stored even when null, but the labels update only when both are present.
        /// The previous labels then stay on screen.
        /// </summary>
        public void SetMaterial(IMaterial material, IMaterialDetail materialDetail)
        {
            _material = material;
            _materialDetail = materialDetail;

            if (_material != null && _materialDetail != null)
            {
                _view.SetMaterialAndThickness(BuildFormattedMaterialAndThickness(material.MaterialType, materialDetail.Thickness));
                _view.SetMaterialOverbend(BuildFormattedOverbend(materialDetail.OverbendAngle));
            }
        }

        /// <summary>
        /// Switches to the machine steps tab and generates or shows the operations. If the tab is
        /// already showing, nothing happens.
        /// </summary>
        public void JumpToOperationsTab()
        {
            if (_view != null && _profile != null)
            {
                if (!_view.IsInMachineStepsTab)
                {
                    _view.IsInMachineStepsTab = true;
                    OnOperationsRequested();
                }
            }
        }

        public void FocusOnFeatureList()
        {
            if (_view != null)
            {
                _view.FocusOnFeatureList();
            }
        }

        /// <summary>
        /// If the user never opened the machine steps tab, operations are generated here first.
        /// With no operations afterwards, the run is not announced.
        /// </summary>
        public void PrepareForAutomaticRun()
        {
            if (_view != null && _profile != null)
            {
                // jump over if the user did not previously enter the graphic profile view's machine steps tab
                if (!_view.IsInMachineStepsTab)
                {
                    OnOperationsRequested();
                }

                if (_profile.Operations.Count > 0)
                {
                    // The starting step and radius sub-step are taken from the view's current row,
                    // not from the selection, before subscribers are told the profile is ready.
                    OperationManager.Instance.CurrentOperationIndex = _view.MachineStepsCurrentIndex;
                    OperationManager.Instance.CurrentRadiusSubStepNumber = _view.MachineStepsCurrentRadiusSubStep;

                    if (ReadyToRunProfiles != null)
                    {
                        ReadyToRunProfiles();
                    }
                }
            }
        }

        /// <summary>
        /// The flag list is passed to the view unchanged; this method does not check its length
        /// against the operations.
        /// </summary>
        public void UpdateCurrentBatch(bool isInAutomaticMode, IList<bool> isInCurrentBatchList)
        {
            if (_view != null)
            {
                _view.UpdateCurrentBatch(isInAutomaticMode, isInCurrentBatchList);
            }
        }

        /// <summary>
        /// Setting -1 first makes the second assignment always differ from the stored value, even
        /// when the same index is passed again.
        /// </summary>
        public void SetCurrentOperation(int currentOperationIndex, int currentRadiusSubStepIndex)
        {
            if (_view != null)
            {
                _view.MachineStepsCurrentIndex = -1;
                _view.MachineStepsCurrentIndex = currentOperationIndex;
                _view.MachineStepsCurrentRadiusSubStep = currentRadiusSubStepIndex;
            }
        }

        public void UpdateAxisPositions(float backgauge, float bendingBeam, float clampingBeam, float radius, int pressure)
        {
            if (_view != null)
            {
                _view.UpdateAxisPositions(backgauge, bendingBeam, clampingBeam, radius, pressure);
            }
        }

        /// <summary>
        /// Repeated requests for the same display are dropped, and requests made while there is no
        /// view are not remembered.
        /// </summary>
        public void ShowProfileManipulationDisplay(ProfileManipulationDisplayType profileManipulation)
        {
            if (_view != null)
            {
                if (profileManipulation != _currentProfileManipulation)
                {
                    _currentProfileManipulation = profileManipulation;
                    _view.DisplayProfileManipulation(_currentProfileManipulation);
                }
            }
        }

        /// <summary>
        /// Passes the job identifier and the note-flashing state to the view unchanged.
        /// </summary>
        public void ShowJobDetails(string jobIdentifier, bool isJobNoteFlashing)
        {
            if (_view != null)
            {
                _view.DisplayJobDetails(jobIdentifier, isJobNoteFlashing);
            }
        }

        /// <summary>
        /// Show view
        /// </summary>
        public IView ShowGraphicalProfileView()
        {
            // Each call replaces _view without unsubscribing an earlier one. The hem threshold set
            // below is 180 minus the bending beam's maximum angle; for example, a maximum of 135
            // gives 45.
            _view = new GraphicalProfileView();

            _view.IsRadiusAdjustmentAllowed = _isRadiusAdjustmentAllowed;
            _view.IsPressureAllowed = _isPressureAllowed;
            _view.IsBatchStopAllowed = _isBatchStopAllowed;
            _view.IsEnableAllowed = _isEnableAllowed;
            _view.IsInAutomaticMode = _isInAutomaticMode;
            // Both interference-polygon options follow GlobalData.Instance.IsGodLogin at the time
            // the view is created.
            _view.CanViewInnerInterferencePolygons = GlobalData.Instance.IsGodLogin;
            _view.CanViewOuterInterferencePolygons = GlobalData.Instance.IsGodLogin;

            // Read config settings for the sketch snapto data.
            _view.SketchAngleToHemThreshold = 180.0f - CollectionManager.Instance.Parameters.BendingBeamMaximumAngle.CurrentValue;
            _view.SketchSnapToAngle = (int)CollectionManager.Instance.Parameters.ProfileSketchSnapToAngle.CurrentValue;
            _view.SketchSnapToLength = CollectionManager.Instance.Parameters.ProfileSketchSnapToLength.CurrentValue;

            // Handlers are subscribed only after all settings are in place, so setting them cannot
            // run a handler before the view is ready.
            _view.EditButtonClick += OnEditButtonClick;
            _view.JobNoteButtonClick += OnJobNoteButtonClick;

            _view.MainSearchClick += OnMainSearchClick;

            _view.AddFeature += OnAddFeature;
            _view.SketchFeaturesInserted += OnSketchFeaturesInserted;
            _view.SketchFeaturesRemoved += OnSketchFeaturesRemoved;
            _view.RemoveFeatures += OnRemoveFeatures;
            _view.SwitchFeature += OnSwitchFeature;
            _view.OrientationAngleChanged += OnOrientationAngleChanged;
            _view.InvalidProfileSketchAttempted += OnInvalidProfileSketchAttempted;
            _view.RadiusFeatureSketchAttempted += OnRadiusFeatureSketchAttempted;
            _view.FeatureValueChanged += OnFeatureValueChanged;

            _view.OperationValueChanged += OnOperationValueChanged;
            _view.LimitsExceeded += OnLimitsExceeded;
            _view.CurrentOperationChanged += OnCurrentOperationChanged;
            _view.OperationsRequested += OnOperationsRequested;
            

            // if we've already read a profile, set the profile feature editor stuff
            if (_profile != null && _profile.ProfileFeatures.Count > 0)
            {
                // Only the feature list is sent here. Subscriptions were already made by
                // SetProfile, and the name, blank width and material labels come from SetProfile,
                // RefreshProfile and SetMaterial.
                _view.InitializeFeatures(_profile.ProfileFeatures);
            }

            // The caller receives the view to host; the presenter keeps the same reference for its
            // handlers.
            return _view;
        }

        /// <summary>
        /// Unsubscribes the view's handlers and disposes it. The profile and its feature
        /// subscriptions are kept, so a later ShowGraphicalProfileView can show the same profile
        /// again.
        /// </summary>
        public void CloseView()
        {
            if (_view != null)
            {
                DisposeView();
                _view = null;
            }
        }

        #endregion Methods
        #endregion IGraphicalProfileViewPresenter Members
    }
}
