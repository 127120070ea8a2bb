/*
 * Runs the sequence screen's state and logic. CreateView builds the view and two timers; a
 * one-shot timer then draws the profile, locks the UI and starts auto-sequence generation on a
 * background delegate, and its callback fills the library (or only the editor) and unlocks the UI.
 * View events come back through the internal handlers, which track the selected sequence, the
 * selected step button and a set of orientation flags. Those flags are XORed into a new step's
 * Manipulation byte when the operator adds it. Editing changes the selected favorite sequence in
 * place, and a clone taken on entering the editor lets the operator revert. Closing raises
 * ViewClosed with whether the default sequence should be loaded; CreateView must run before
 * animation or closing, because both use the timers it creates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Lists;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.Sequencer;
using Sequence = DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Sequence;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Managers
{
	/// <summary>
	/// Holds all state for one session of the sequence screen; SequenceView is created with this
	/// instance and calls back into its internal handlers and properties.
	/// </summary>
	internal class SequenceViewManager : PortedViewManagerBase
	{
		#region Constants

		/// <summary>
		/// Milliseconds between animation ticks for System.Timers.Timer, so each step shows for 1.5
		/// s; the final step of a pass is held for one extra tick by animationTimer_Elapsed.
		/// </summary>
		private const double ANIMATION_TIMER_INTERVAL = 1500;

		#endregion Constants

		#region Delegates

		/// <summary>
		/// Matches GenerateAutoSequences so that BeginInvoke can run it on a thread-pool thread,
		/// with EndInvoke in the callback returning its bool result.
		/// </summary>
		private delegate bool GenerateAutoSequencesDelegate();

		#endregion Delegates

		#region Events

		/// <summary>
		/// Raised only by Fire_ViewClosed: true when the chosen default sequence should be loaded
		/// into production, false for a plain exit.
		/// </summary>
		public event Utilities.Delegates.BoolDelegate ViewClosed;

		#endregion Events

		#region Private Members

		private bool isAutoSequencingEnabled;

		/// <summary>
		/// Picks the instruction text, and decides whether starting animation freezes sequence
		/// clicks; starts true and is updated by the view through IsInLibraryTab.
		/// </summary>
		private bool isInLibraryTab;

		/// <summary>
		/// Created in CreateView and null before that; handlers that start, stop or pause it depend
		/// on CreateView having run.
		/// </summary>
		private System.Timers.Timer animationTimer;
		/// <summary>
		/// True from Started until Stopped; Paused leaves it true so that a later Started resumes
		/// without resetting the visual step.
		/// </summary>
		private bool isAnimating;
		/// <summary>
		/// Set when a tick finds the visual sequence already at its end, so the next tick holds the
		/// final step instead of advancing.
		/// </summary>
		private bool isAnimatingLastStep;

		/// <summary>
		/// One-shot 500 ms timer that defers the first drawing and auto-sequence generation until
		/// the view exists.
		/// </summary>
		private System.Timers.Timer initialLoadTimer;

		/// <summary>
		/// isRotated and isFlipped are pending toggles for the step being built and not yet added;
		/// BuildStepFromSelectionAndOrientation XORs them into the step, and Add, Undo and Clear
		/// reset them.
		/// </summary>
		private bool isRotated;
		private bool isFlipped;
		/// <summary>
		/// isOrientedUp and isOrientedRotated are the part's cumulative orientation after all
		/// committed steps plus the pending toggles; SetEditorSequence recomputes them from bits
		/// 0x01 and 0x02 of each step's Manipulation.
		/// </summary>
		private bool isOrientedUp;
		private bool isOrientedRotated;
		/// <summary>
		/// Set by VerifyHemTurnedState for the step under consideration; when true, the new step
		/// gets its ClampingBeamBackHem bit toggled.
		/// </summary>
		private bool isHemTurned;
		/// <summary>
		/// Set true while an End step is selected (VerifyRotateLockedState), and the rotate button
		/// is disabled at the same time.
		/// </summary>
		private bool isRotateLocked;

		/// <summary>
		/// True when the clicked sequence came from a non-editable panel; Load then renames it and
		/// appends it to the favorites before marking it as default.
		/// </summary>
		private bool selectedSequenceIsAutoSequence;

		/// <summary>
		/// The sequence being shown or edited; editor handlers change its Steps in place, so for a
		/// favorite the edits land directly in the profile's sequence list.
		/// </summary>
		private ISequence selectedSequence;

		/// <summary>
		/// Clone of selectedSequence taken by SetEditorSequence, and the version restored if the
		/// operator rejects changes; == against selectedSequence compares references for these
		/// interface types.
		/// </summary>
		private ISequence lastEditorSequence;

		/// <summary>
		/// Highlighted button in the available-step list; its SequenceStep is the template for
		/// every step built, so Add, rotate and the editor preview need it non-null.
		/// </summary>
		private SequenceStepButton selectedStep;

		/// <summary>
		/// -1 in both fields means no sequence or step is selected, as set by
		/// ResetSelectedSequence.
		/// </summary>
		private int selectedSequenceIndex;
		private int currentSequenceStep;

		/// <summary>
		/// Kept in a field so the callback can call EndInvoke on the same delegate instance that
		/// BeginInvoke was called on.
		/// </summary>
		private GenerateAutoSequencesDelegate generateAutoSequencesDelegate;

		/// <summary>
		/// Indices in selectedSequence of steps that were added automatically alongside another
		/// step (the second hem of an AZ pair, or the hem appended after an End step); Undo removes
		/// such a step together with the step before it.
		/// </summary>
		private List<int> bonusStepList;

		/// <summary>
		/// Makes Dispose run DisposeView at most once, whether it is called directly or from the
		/// finalizer.
		/// </summary>
		private bool isDisposed;

		/// <summary>
		/// Generated auto sequences: an empty list when generation is disabled, and null only if
		/// the generator returns null, which GenerateAutoSequences reports as failure.
		/// </summary>
		private IList<ISequence> _autoSequences;

		#endregion Private Members

		#region Constructors

		private SequenceViewManager()
			: base()
		{ }

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="isAutoSequencingEnabled">true if we are using auto sequencing; false if we are using only manual sequencing</param>
		internal SequenceViewManager(bool isAutoSequencingEnabled)
			: base()
		{
			// Reads CurrentProfile, so a current profile must be loaded before this manager is
			// constructed.
			this.isAutoSequencingEnabled = isAutoSequencingEnabled;

			// update profile feature labels
			WireframeManager.Instance.UpdateProfileFeatureLabels(CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures);

			// initialize data--assume we are starting in the library tab
			isInLibraryTab = true;

			// Both timers stay null until CreateView builds them against the view.
			initialLoadTimer = null;

			animationTimer = null;
			isAnimating = false;
			isAnimatingLastStep = false;

			selectedStep = null;

			// initialize editor vars
			this.lastEditorSequence = null;
			// Clears the selection to null with -1 indices, so nothing is selected until a panel
			// click arrives.
			ResetSelectedSequence();
			// The part starts upright and unrotated, with no pending manipulation for the first
			// step.
			isFlipped = isRotated = false;
			isOrientedUp = true;
			isOrientedRotated = false;
			isHemTurned = false;
			isRotateLocked = false;

			// Bonus indices only have meaning relative to the editor sequence, so the list starts
			// empty and is rebuilt by SetEditorSequence.
			this.bonusStepList = new List<int>();

			// clear out sequence modified flags
			foreach (ISequence sequence in this.FavoriteSequences)
			{
				// Clearing HasChanged here means the exit prompt only reacts to sequences modified
				// during this session.
				sequence.HasChanged = false;
			}
		}

		/// <summary>
		/// The finalizer routes to Dispose, which disposes the view once and suppresses further
		/// finalization.
		/// </summary>
		~SequenceViewManager()
		{
			Dispose();
		}

		#endregion Constructors

		#region Private Properties

		/// <summary>
		/// Set by the view as tabs change; read to choose prompts, to decide whether to check for
		/// editor changes on exit, and to decide whether to freeze clicks during animation.
		/// </summary>
		internal bool IsInLibraryTab
		{
			get { return this.isInLibraryTab; }
			set { this.isInLibraryTab = value; }
		}

		internal ISequence SelectedSequence
		{
			get { return this.selectedSequence; }
		}

		/// <summary>
		/// Filled by GenerateAutoSequences on the worker thread; the callback reads Count, so a
		/// null list is never reached there because failure takes the other branch.
		/// </summary>
		internal IList<ISequence> AutoSequences
		{
			get { return this._autoSequences; }
			set { this._autoSequences = value; }
		}
		/// <summary>
		/// Live list of the current profile, not a copy: adding, removing or replacing entries here
		/// changes the profile's sequences directly.
		/// </summary>
		internal SequenceList FavoriteSequences
		{
			get { return CurrentProfileManager.Instance.CurrentProfile.Sequences; }
		}

		#endregion Private Properties

		#region Private Methods

		/// <summary>
		/// handle timer elapsed event for setting the ui state for generating auto sequences
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void initialLoadTimer_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
		{
			// load profile drawing
			(view as SequenceView).InitializeProfileDraw(CurrentProfileManager.Instance.CurrentProfile);

			// locked up messages, etc.
			(view as SequenceView).EnableUI(false);

			// generate auto sequences
			generateAutoSequencesDelegate = new GenerateAutoSequencesDelegate(GenerateAutoSequences);
			// The timer's SynchronizingObject makes this handler run on the view's thread;
			// BeginInvoke moves generation to a pool thread, and
			// GenerateAutoSequencesAsyncCallback runs when it finishes.
			generateAutoSequencesDelegate.BeginInvoke(GenerateAutoSequencesAsyncCallback, null);
		}

		/// <summary>
		/// handle timer elapsed event for animating sequence play
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void animationTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// get the visual representation of this sequence
			Sequence visualSequence = (view as SequenceView).GetVisualSequence(this.selectedSequence);

			// if no sequence -- our work here is done
			if (null != visualSequence)
			{
				// Trace for a three-step pass: ticks advance through the steps until AtEnd; the
				// tick that first sees AtEnd only sets the flag and returns, and the next tick
				// calls AdvanceStep and clears it, so the final step stays visible for two
				// intervals (3000 ms).
				if (visualSequence.AtEnd && !isAnimatingLastStep)
				{
					// we are just finishing up this sequence, so reset at the next timer tick
					this.isAnimatingLastStep = true;
					return;
				}

				// advance the sequence
				visualSequence.AdvanceStep(true);
				this.isAnimatingLastStep = false;
			}
		}

		/// <summary>
		/// Exact, case-sensitive string comparison over the favorites; used by callers to reject
		/// duplicate names.
		/// </summary>
		internal bool SequenceNameExists(string sequenceName)
		{
			foreach (ISequence sequence in this.FavoriteSequences)
			{
				if (sequence.Name == sequenceName)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Rebuilds the editor's available-step buttons from every step the profile requires. Steps
		/// already present exactly in the editor sequence are hidden, the rest are enabled by
		/// per-type rules, and then the button matching selectedStep, or the nearest enabled one,
		/// is clicked so that a selection always follows.
		/// </summary>
		internal void RefreshStepList(ISequenceStep selectedStep)
		{
			// remove current steps
			(view as SequenceView).EditorAvailableStepList.ClearAllSteps();

			// create available steps from a clamp
			int currentSelectedStep = -1;
			bool bCanInsert = false;
			// Full candidate list for the profile; a candidate is left out below when
			// ActivityPerformedOnSegment finds it in the editor sequence.
			IList<ISequenceStep> possibleSteps = SequenceManager.Instance.GetAllRequiredSteps(CurrentProfileManager.Instance.CurrentProfile);
			List<SequenceStepButton> buttons = new List<SequenceStepButton>();
			List<int> revisionList = new List<int>();
			revisionList.Clear();

			for (int i = 0; i < possibleSteps.Count; i++)
			{
				ISequenceStep step = possibleSteps[i];
				// Matched by reference against the candidate objects; if nothing matches, the
				// first button becomes the starting point.
				if (step == selectedStep)
				{
					currentSelectedStep = buttons.Count;
				}
				// A step already done exactly (same type and both feature indices) gets no button
				// at all.
				if (ActivityPerformedOnSegment(step.StepType, step.ProfileFeatureIndex, step.AdjacentProfileFeatureIndex, true))
				{
					continue;
				}
				string label = string.Empty;
				// An End step gets no button once a hem exists on either of its two features.
				if (!(step.StepType == SequenceStepType.End && (ActivityPerformedOnSegment(SequenceStepType.Hem, step.ProfileFeatureIndex, 0, true) || ActivityPerformedOnSegment(SequenceStepType.Hem, step.AdjacentProfileFeatureIndex, 0, true))))
				{
					// Two-feature steps are labelled "first / second" from the wireframe labels,
					// for example "B / D"; single-feature steps get only their own label.
					if (IsStepHemBendStep(step) || step.StepType == SequenceStepType.End)
					{
						label = 
                            WireframeManager.Instance.GetProfileFeatureLabel(CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures, step.ProfileFeatureIndex) + 
								" / " + WireframeManager.Instance.GetProfileFeatureLabel(CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures, step.AdjacentProfileFeatureIndex);
					}
					else
					{
						label = 
                            WireframeManager.Instance.GetProfileFeatureLabel(CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures, step.ProfileFeatureIndex);
					}
					buttons.Add((view as SequenceView).EditorAvailableStepList.AddStep(step, label));

					// An End button is enabled only when both of its features already have an
					// exact Bend step with adjacent index 0.
					if (step.StepType == SequenceStepType.End)
					{
						if (ActivityPerformedOnSegment(SequenceStepType.Bend, step.ProfileFeatureIndex, 0, true) && ActivityPerformedOnSegment(SequenceStepType.Bend, step.AdjacentProfileFeatureIndex, 0, true))
						{
							buttons[buttons.Count - 1].Enabled = true;
							bCanInsert = true;
						}
						else
						{
							buttons[buttons.Count - 1].Enabled = false;
						}
					}
					else if (IsStepHemBendStep(step))
					{
						// Integer midpoint of the two features, i.e. the segment between them; for
						// features 2 and 4 this is 3.
						int midPoint = (step.ProfileFeatureIndex + step.AdjacentProfileFeatureIndex) / 2;

						// A hem-bend button stays disabled unless the middle segment counts as
						// hemmed (implied rules included) and neither end feature counts as bent.
						if (!ActivityPerformedOnSegment(SequenceStepType.Hem, midPoint, 0, false) ||
								ActivityPerformedOnSegment(SequenceStepType.Bend, step.ProfileFeatureIndex, 0, false) ||
								ActivityPerformedOnSegment(SequenceStepType.Bend, step.AdjacentProfileFeatureIndex, 0, false))
						{
							buttons[buttons.Count - 1].Enabled = false;
						}
						else if (ActivityPerformedOnSegment(SequenceStepType.Hem, midPoint, 0, false))
						{
							buttons[buttons.Count - 1].Enabled = true;
							bCanInsert = true;
							// Both end features are recorded so that, after the loop, their
							// single-feature buttons are disabled.
							revisionList.Add(step.ProfileFeatureIndex);
							revisionList.Add(step.AdjacentProfileFeatureIndex);
						}
						else
						{
							buttons[buttons.Count - 1].Enabled = true;
							bCanInsert = true;
						}
					}
					else if (step.StepType == SequenceStepType.Hem)
					{
						// A Hem button is enabled when its feature has an exact Bend and does not
						// yet count as hemmed.
						if (ActivityPerformedOnSegment(SequenceStepType.Bend, step.ProfileFeatureIndex, 0, true) && !ActivityPerformedOnSegment(SequenceStepType.Hem, step.ProfileFeatureIndex, 0, false))
						{
							buttons[buttons.Count - 1].Enabled = true;
							bCanInsert = true;
						}
						else
						{
							buttons[buttons.Count - 1].Enabled = false;
						}
					}
					else if (step.StepType == SequenceStepType.Bend && ActivityPerformedOnSegment(SequenceStepType.Bend, step.ProfileFeatureIndex, 0, false))
					{
						// A plain Bend button is disabled when its feature already counts as bent,
						// including through a two-feature bend that names it.
						buttons[buttons.Count - 1].Enabled = false;
					}
					else
					{
						// Every other step type is offered freely and counts toward allowing an
						// Add.
						buttons[buttons.Count - 1].Enabled = true;
						bCanInsert = true;
					}
				}
			}

			foreach (int idx in revisionList)
			{
				foreach (SequenceStepButton button in buttons)
				{
					// Disables the first button whose step is a single-feature step (adjacent
					// index 0) on the recorded feature; break stops after one match per index.
					if (button.SequenceStep.ProfileFeatureIndex == idx && button.SequenceStep.AdjacentProfileFeatureIndex == 0)
					{
						button.Enabled = false;
						break;
					}
				}
			}

			if (currentSelectedStep >= buttons.Count)
			{
				currentSelectedStep = buttons.Count - 1;
			}

			// With no matching button, the search starts at index 0.
			if (-1 == currentSelectedStep)
			{
				currentSelectedStep = 0;
			}

			// Prefers the starting button if it is enabled, then searches forward, then backward,
			// and invokes the list's click handler on the first enabled button it finds.
			if (buttons.Count > 0 && buttons[currentSelectedStep] != null && buttons[currentSelectedStep].Enabled)
			{
				(view as SequenceView).EditorAvailableStepList.sequenceStepButton_Click(buttons[currentSelectedStep]);
			}
			else
			{
				// If every button is disabled, no click is made, and the selection from before
				// stays in place.
				bool isFound = false;

				for (int i = currentSelectedStep + 1; i < buttons.Count; i++)
				{
					if (buttons[i] != null && buttons[i].Enabled)
					{
						(view as SequenceView).EditorAvailableStepList.sequenceStepButton_Click(buttons[i]);
						isFound = true;
						break;
					}
				}
				if (!isFound)
				{
					for (int i = currentSelectedStep - 1; i >= 0; i--)
					{
						if (buttons[i] != null && buttons[i].Enabled)
						{
							(view as SequenceView).EditorAvailableStepList.sequenceStepButton_Click(buttons[i]);
							isFound = true;
							break;
						}
					}
				}
			}

			// With nothing addable, the Add and rotate buttons are turned off and the handling
			// display is redrawn from the current flags.
			if (!bCanInsert)
			{
				(view as SequenceView).ToggleAddButton(false);
				(view as SequenceView).ToggleRotateButtonEnabled(false);
				(view as SequenceView).RefreshHandlingOperation(isFlipped, isRotated, isHemTurned);
			}
		}

		/// <summary>
		/// A Bend with a nonzero adjacent feature index spans two features; adjacent index 0 means
		/// "no second feature" throughout this class.
		/// </summary>
		private bool IsStepHemBendStep(ISequenceStep step)
		{
			if (step.StepType == SequenceStepType.Bend && step.AdjacentProfileFeatureIndex != 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Looks for the activity in the editor's displayed sequence. An exact check requires the
		/// same type, feature and adjacent index. A non-exact check also accepts implied cases: an
		/// End counts as done when either feature has a hem, and a Bend counts as done when any
		/// Bend names the feature as either index. Example: with Bend(3, adjacent 5) present, Bend
		/// on 5 with adjacent 0 is false when exact and true when not exact.
		/// </summary>
		private bool ActivityPerformedOnSegment(SequenceStepType activity, int physicalSegmentIndex, int adjacentPhysicalSegmentIndex, bool isExactActivity)
		{
			foreach (ISequenceStep step in (view as SequenceView).EditorSequence.ProfileSequence.Steps)
			{
				if (step.ProfileFeatureIndex == physicalSegmentIndex && step.AdjacentProfileFeatureIndex == adjacentPhysicalSegmentIndex && step.StepType == activity)
				{
					return true;
				}
			}

			// implied activity only for manual sequencing
			if (!isExactActivity)
			{
				// Both hem checks are exact, with adjacent index 0, on each of the two features.
				if (activity == SequenceStepType.End)
				{
					// if hem on either front or back, then END is where we should start
					bool isHemedFront = ActivityPerformedOnSegment(SequenceStepType.Hem, physicalSegmentIndex, 0, true);
					bool isHemedBack = ActivityPerformedOnSegment(SequenceStepType.Hem, adjacentPhysicalSegmentIndex, 0, true);
					if (isHemedFront || isHemedBack)
					{
						return true;
					}
				}
				else if (activity == SequenceStepType.Bend)
				{
					// if bend and adjacent bend, then BEND is where we should STILL start
					foreach (ISequenceStep step in (view as SequenceView).EditorSequence.ProfileSequence.Steps)
					{
						// Any Bend naming the feature in either position counts, whatever its
						// other index is.
						if ((step.AdjacentProfileFeatureIndex == physicalSegmentIndex && step.StepType == activity) ||
								(step.ProfileFeatureIndex == physicalSegmentIndex && step.StepType == activity))
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Returns to upright, unrotated, with no pending manipulation, and re-enables the rotate
		/// button; unlike Clear, it leaves the steps and bonus list alone.
		/// </summary>
		internal void ResetOrientation()
		{
			isOrientedUp = true;
			isOrientedRotated = false;
			isHemTurned = false;
			isRotateLocked = false;
			isFlipped = isRotated = false;
			(view as SequenceView).ToggleRotateButtonEnabled(true);
			(view as SequenceView).ToggleRotateButton(isRotated);
			(view as SequenceView).RefreshHandlingOperation(isFlipped, isRotated, isHemTurned);
		}

		/// <summary>
		/// set the editor sequence using the selected sequence
		/// </summary>
		/// <param name="shouldClear">clear and make null</param>
		internal void SetEditorSequence(bool shouldClear)
		{
			// make sure we are supposed to be looking at the library
			if (shouldClear)
			{
				// Clearing drops the stored clone, so later change checks see no editor baseline.
				this.lastEditorSequence = null;
				return;
			}

			// set the editor's sequence
			this.lastEditorSequence = this.selectedSequence.Clone() as ISequence;

			// calculate orientation flags from sequence
			this.isOrientedUp = true;
			this.isOrientedRotated = false;
			// Replays each committed step's manipulation bits to rebuild the cumulative
			// orientation; for example, two steps carrying bit 0x01 leave isOrientedUp true again.
			// selectedSequence must be non-null here.
			foreach (ISequenceStep step in this.selectedSequence.Steps)
			{
				if (0 < ((byte)step.Manipulation & 0x01))
				{
					this.isOrientedUp = !this.isOrientedUp;
				}
				if (0 < ((byte)step.Manipulation & 0x02))
				{
					this.isOrientedRotated = !this.isOrientedRotated;
				}
			}

			// build bonus step list for this sequence;
			// bonus steps are AZ Hems
			BuildBonusStepListForSequence(this.lastEditorSequence);
		}

		/// <summary>
		/// Scans consecutive Hem steps and asks SequenceManager whether each pair is an AZ hem; for
		/// a pair, the second index is recorded and skipped so that no step joins two pairs.
		/// Example: Hem(2), Hem(3), Hem(4) with (2,3) a pair records index 1, and the loop's next i
		/// is 2, the last step, which has no successor.
		/// </summary>
		private void BuildBonusStepListForSequence(ISequence lastEditorSequence)
		{
			this.bonusStepList.Clear();

			for (int i = 0; i < lastEditorSequence.Steps.Count - 1; i++)
			{
				if ((lastEditorSequence.Steps[i].StepType == SequenceStepType.Hem) &&
					(lastEditorSequence.Steps[i + 1].StepType == SequenceStepType.Hem))
				{
					if (SequenceManager.Instance.IsPairAZHem(CurrentProfileManager.Instance.CurrentProfile,
						lastEditorSequence.Steps[i].ProfileFeatureIndex, lastEditorSequence.Steps[i + 1].ProfileFeatureIndex))
					{
						this.bonusStepList.Add(i + 1);
						i++;
					}
				}
			}
		}

		/// <summary>
		/// check to see if editor sequence has changed; attempts to revert sequence
		/// in the favorites and library views to previous state if user indicates
		/// that changes should not be accepted
		/// </summary>
		internal void CheckForEditorSequenceChange()
		{
			// if the last editor sequence matches the selected sequence, exit
			if (HasEditorSequenceChanged())
			{
				// display message
				string message = string.Format(MessageResource.SequenceKeepChanges, this.selectedSequence.Name, Environment.NewLine);

				// if clicked no, revert sequences
				if (!MessageDialogPresenter.ShowYesNoMessageDialog(message))
				{
					// Finds the edited sequence by reference and puts the unmodified clone in its
					// place in the profile list.
					for (int i = 0; i < this.FavoriteSequences.Count; i++)
					{
						// is this the sequence that was edited
						if (this.FavoriteSequences[i] == this.selectedSequence)
						{
							// replace modified sequence with unmodified version
							this.FavoriteSequences[i] = this.lastEditorSequence;
							break;
						}
					}

					// change references directly for display
					(view as SequenceView).LibrarySequence.ProfileSequence = this.lastEditorSequence;
					(view as SequenceView).EditorSequence.ProfileSequence = this.lastEditorSequence;
					this.selectedSequence = this.lastEditorSequence;
				}
				else
				{
					// mark as modified
					this.selectedSequence.HasChanged = true;

					// update sequence panel UI
					(view as SequenceView).LibrarySequence.ProfileSequence = this.selectedSequence;

					// update initial editor panel UI
					SetEditorSequence(true);
				}
			}
		}

		/// <summary>
		/// Makes an empty favorite named after the current time, then selects it through the view,
		/// without switching tabs.
		/// </summary>
		internal void AddSequenceOnTabChange()
		{
			DateTime now = DateTime.Now;
			ISequence newSequence = DatabaseLoadManager.Instance.GetNewSequence();
			// Each "00" field pads to at least two digits, so month 3, day 7, hour 9, minute 5 and
			// second 2 give "0307", then the year in full, then "-090502".
			newSequence.Name = string.Format("{0:00}{1:00}{2:00}-{3:00}{4:00}{5:00}", now.Month, now.Day, now.Year, now.Hour, now.Minute, now.Second);
			newSequence.IsDefault = false;
			// New sequences start at a fixed cost of 99.99.
			newSequence.Cost = 99.99f;
			newSequence.Steps.Clear();
			this.FavoriteSequences.Add(newSequence);

			(view as SequenceView).ShowOrRefreshFavorites(newSequence).SelectSequence();
		}

		/// <summary>
		/// Clones the selected sequence, including its steps and cost, under a new time-based name;
		/// unlike the library Copy button, this method does not switch tabs.
		/// </summary>
		internal void CopyAutoSequenceOnTabChange()
		{
			DateTime now = DateTime.Now;
			ISequence newSequence = this.selectedSequence.Clone() as ISequence;
			newSequence.Name = string.Format("{0:00}{1:00}{2:00}-{3:00}{4:00}{5:00}", now.Month, now.Day, now.Year, now.Hour, now.Minute, now.Second);
			newSequence.IsDefault = false;
			this.FavoriteSequences.Add(newSequence);

			(view as SequenceView).ShowOrRefreshFavorites(newSequence).SelectSequence();
		}

		#endregion Private Methods

		#region Private Event Handlers

		/// <summary>
		/// handle completion of the asynchronous auto sequence generation to load current sequence data and to send the user to the editor
		/// </summary>
		/// <param name="result"></param>
		private void GenerateAutoSequencesAsyncCallback(IAsyncResult result)
		{
			// get result of calling thread
			bool success = generateAutoSequencesDelegate.EndInvoke(result);
			// if successful...
			if (success)
			{
				// if no autos are left, then show the editor
				if (this.AutoSequences.Count == 0)
				{
					// make sure we handle the case that a user is switching back and forth between machines;
					// if we're showing manual sequencing, we want to show the ONLY state we can show, which
					// is the editor; reset that; we only do that if there are no sequences, the pathological
					// case
					MachineProfile.Instance.SequenceScreenOption = SequenceScreenOptions.EditorOnly;

					// show editor only
					(view as SequenceView).BuildSequenceList(false);
				}

				// otherwise, show library/editor
				else
				{
					// show library/editor
					(view as SequenceView).BuildSequenceList(true);
				}
			}
			// error -- go to editor only
			else
			{
				// this is an error case; send the user to the editor tab to get things unblocked
				MachineProfile.Instance.SequenceScreenOption = SequenceScreenOptions.EditorOnly;

				// show editor only
				(view as SequenceView).BuildSequenceList(false);
			}

			// unlock ui
			(view as SequenceView).EnableUI(true);
		}

		/// <summary>
		/// Records which sequence and step were clicked, updates the instruction text unless
		/// animating, and redraws the main panel from the clicked step.
		/// </summary>
		internal void OnSequencePanelClick(object sender, SequenceClickEventArgs e)
		{
			// if not running an animation, update instructional text based on the active tab
			if (!isAnimating)
			{
				if (isInLibraryTab)
				{
					(view as SequenceView).InstructionText = MessageResource.SequencePressPlayToAnimate;
				}
				else
				{
					(view as SequenceView).InstructionText = MessageResource.SequenceChooseAndAddSelection;
				}
			}

			// Non-editable panels hold generated sequences; this flag decides whether Load must
			// first copy the sequence into the favorites.
			this.selectedSequenceIsAutoSequence = !e.AffectedSequence.IsEditable;

			// update state data for the selected sequence based on args from the click event
			this.selectedSequence = e.AffectedSequence.ProfileSequence;
			this.selectedSequenceIndex = e.SequenceIndex;
			this.currentSequenceStep = e.StepIndex;

			// update the main drawing panel
			if (null != this.selectedSequence)
			{
				// A step index of -1 means the sequence itself was clicked, so drawing starts at
				// step 0.
				if (-1 != currentSequenceStep)
				{
					(view as SequenceView).UpdateMainDrawing(true, this.selectedSequence, currentSequenceStep);
				}
				else
				{
					(view as SequenceView).UpdateMainDrawing(true, this.selectedSequence, 0);
				}
			}

			// update animation status
			(view as SequenceView).UpdateAnimationStatus(e.AffectedSequence);
		}

		/// <summary>
		/// Same creation as AddSequenceOnTabChange, followed by a switch to the editor tab.
		/// </summary>
		internal void OnLibraryAddButtonClick(object sender, EventArgs e)
		{
			// create a new sequence using properties that we know about
			DateTime now = DateTime.Now;
			ISequence newSequence = DatabaseLoadManager.Instance.GetNewSequence();
			newSequence.Name = string.Format("{0:00}{1:00}{2:00}-{3:00}{4:00}{5:00}", now.Month, now.Day, now.Year, now.Hour, now.Minute, now.Second);
			newSequence.IsDefault = false;
			newSequence.Cost = 99.99f;
			newSequence.Steps.Clear();
			this.FavoriteSequences.Add(newSequence);

			// show new sequence in favorites list and select it
			(view as SequenceView).ShowOrRefreshFavorites(newSequence).SelectSequence();

			// switch to editor
			(view as SequenceView).SwitchTabs(true);
		}

		/// <summary>
		/// Only switches tabs; the sequence to edit is whatever selectedSequence currently holds.
		/// </summary>
		internal void OnLibraryEditButtonClick(object sender, EventArgs e)
		{
			// switch to editor
			(view as SequenceView).SwitchTabs(true);
		}

		/// <summary>
		/// Copies the selected sequence into a new favorite, checks it for manual sequencing,
		/// selects it and opens the editor.
		/// </summary>
		internal void OnLibraryCopyButtonClick(object sender, EventArgs e)
		{
			// create a new sequence using properties that we know about
			DateTime now = DateTime.Now;
			ISequence newSequence = this.selectedSequence.Clone() as ISequence;
			newSequence.Name = string.Format("{0:00}{1:00}{2:00}-{3:00}{4:00}{5:00}", now.Month, now.Day, now.Year, now.Hour, now.Minute, now.Second);
			newSequence.IsDefault = false;

			// ensure the sequence can run in an existing profile, if steps are identified incorrectly
			SequenceManager.Instance.VerifyForManualSequencing(CurrentProfileManager.Instance.CurrentProfile, newSequence);

			// VerifyManualSequencing has already run on the copy, so the favorite that is added is
			// the checked version.
			this.FavoriteSequences.Add(newSequence);

			// show new sequence in favorites list and select it
			(view as SequenceView).ShowOrRefreshFavorites(newSequence).SelectSequence();

			// switch to editor
			(view as SequenceView).SwitchTabs(true);
		}

		/// <summary>
		/// Asks for confirmation, using a different message when the sequence is the loaded
		/// default, and then removes it from both the profile list and the display.
		/// </summary>
		internal void OnLibraryDeleteButtonClick(object sender, EventArgs e)
		{
			// confirm delete operation
			string message = string.Empty;
			// IsDefault marks the sequence that Load chose for production, so deleting it gets the
			// stronger warning.
			if (selectedSequence.IsDefault)
			{
				message = string.Format(MessageResource.SequenceDeleteLoaded, selectedSequence.Name, Environment.NewLine);
			}
			else
			{
				message = string.Format(MessageResource.SequenceDelete, selectedSequence.Name);
			}

			if (MessageDialogPresenter.ShowYesNoMessageDialog(message))
			{
				// remove the selected sequence from favorites
				this.FavoriteSequences.Remove(this.selectedSequence);

				// remove the sequence from the display
				if (!(view as SequenceView).RemoveSequence(this.selectedSequence))
				{
					this.selectedSequence = null;

					// update the main drawing panel
					(view as SequenceView).UpdateMainDrawing(true, selectedSequence, 0);

					// update animation status
					(view as SequenceView).UpdateAnimationStatus(null);
				}
			}
		}

		/// <summary>
		/// Drives the animation timer from the view's play, pause and stop controls.
		/// </summary>
		internal void OnAnimationStateChanged(StartPauseStopEventArgs e)
		{
			switch (e.Activity)
			{
				case StartPauseStopActivity.Started:
					// The visual step is reset only on a fresh start; a start after a pause
					// continues from the current step.
					if (!isAnimating)
					{
						(view as SequenceView).GetVisualSequence(this.selectedSequence).ResetStep();
					}
					(view as SequenceView).InstructionText = MessageResource.SequenceAnimating;
					// Sequence clicks are frozen only in the library tab, and are unfrozen again
					// on Stopped.
					if (this.isInLibraryTab)
					{
						(view as SequenceView).FreezeSequenceClicks(true);
					}
					this.isAnimating = true;
					// AutoReset is true, so ticks repeat every interval until Paused or Stopped.
					this.animationTimer.Start();
					break;
				case StartPauseStopActivity.Paused:
					// Pausing stops the ticks but keeps isAnimating, so panel clicks during a
					// pause leave the instruction text alone.
					this.animationTimer.Stop();
					(view as SequenceView).InstructionText = MessageResource.SequencePaused;
					break;
				case StartPauseStopActivity.Stopped:
					this.animationTimer.Stop();
					// Stopping clears isAnimating and rewinds the visual sequence to its first
					// step.
					this.isAnimating = false;
					(view as SequenceView).GetVisualSequence(this.selectedSequence).ResetStep();
					if (this.isInLibraryTab)
					{
						(view as SequenceView).InstructionText = MessageResource.SequencePressPlayToAnimate;
						(view as SequenceView).FreezeSequenceClicks(false);
					}
					else
					{
						(view as SequenceView).InstructionText = MessageResource.SequenceChooseAndAddSelection;
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Checks for unsaved editor changes if the editor is showing, then asks about the first
		/// modified default sequence before closing without loading.
		/// </summary>
		internal void OnExitButtonClick()
		{
			// check for changes to the editor sequence if the users was looking at it right now
			if (!this.isInLibraryTab)
			{
				// Only the editor tab can hold an edit that differs from the stored clone.
				CheckForEditorSequenceChange();
			}

			// loop through sequences to find the default modified sequence
			foreach (ISequence sequence in this.FavoriteSequences)
			{
				// if sequence has been modified
				if (sequence.IsDefault && sequence.HasChanged)
				{
					// ask for confirmation
					string message = string.Format(MessageResource.SequenceChangeLoaded, sequence.Name, Environment.NewLine);
					// Yes closes the view; No returns at once and leaves the view open. Only the
					// first modified default sequence is asked about.
					if (MessageDialogPresenter.ShowYesNoMessageDialog(message))
					{
						// yes -- don't worry...the sequence is being save later; we just don't want to interrupt the normal save flow so we are only concerned with the FIRST modified default sequence
						break;
					}
					else
					{
						// no -- exit with warning
						return;
					}
				}
			}

			// close the view
			Fire_ViewClosed(false);
		}

		/// <summary>
		/// Makes the selected sequence the single default, first copying a generated sequence into
		/// the favorites, then closes and asks production to load it.
		/// </summary>
		internal void OnSequenceLoadButtonClick(object sender, EventArgs e)
		{
			// load new sequence
			if (this.selectedSequenceIsAutoSequence)
			{
				// rename sequence
				this.selectedSequence.Name = this.selectedSequence.Name + " - " + DateTime.Now.ToString();

				// copy the selected (currently loaded) sequence to the favorites list
				this.FavoriteSequences.Add(this.selectedSequence);
			}

			// unload currently loaded sequence rebuild to reflect currently being looked at sequence instead of updating the sequence panel directly
			foreach (ISequence sequence in this.FavoriteSequences)
			{
				if (sequence == this.selectedSequence)
				{
					// After this loop exactly one favorite has IsDefault set, the selected one; if
					// the selection is not in the list, none has it.
					sequence.IsDefault = true;
				}
				else
				{
					sequence.IsDefault = false;
				}
			}

			// if the sequence has been changed from what it is like when editing
			if (HasEditorSequenceChanged())
			{
				// The sequence is marked as changed when its name or steps differ from the stored
				// clone.
				this.selectedSequence.HasChanged = true;
			}

			// close the sequence view and tell the production view to load this sequence
			Fire_ViewClosed(true);
		}

		/// <summary>
		/// Deselects the previous step button, then either records the new button and previews it,
		/// or clears the selection when the sender is not a step button.
		/// </summary>
		internal void OnSequenceStepListClick(object sender)
		{
			// change any previously selected step button to unselected
			if (null != selectedStep)
			{
				// Only the display mode changes; the button's step object stays untouched.
				selectedStep.ButtonMode = SequenceStepButtonMode.Unselected;
			}

			// determine whether a step button is the newly selected object or something else
			SequenceStepButton step = sender as SequenceStepButton;

			// if null, something else was clicked
			if (null == step)
			{
				// A null selection stops the preview, and Add must not be used until a step button
				// is picked again.
				selectedStep = null;
				return;
			}

			// otherwise, update the button display to indicate selection
			selectedStep = step;

			// update the main display panel
			UpdateEditorWithTempSequence(true);
		}

		/// <summary>
		/// Toggles the pending and cumulative rotation together so that they stay consistent;
		/// passing false keeps these toggles through the preview instead of undoing them.
		/// </summary>
		internal void OnEditorRotateClick(object sender, EventArgs e)
		{
			// toggle the state of the rotate button (boolean)
			isRotated = !isRotated;
			// isOrientedRotated is later passed to IsNewStepOrientationChange, so it must reflect
			// the pending rotation before the preview runs.
			isOrientedRotated = !isOrientedRotated;

			(view as SequenceView).ToggleRotateButton(isRotated);

			// update the main display panel
			UpdateEditorWithTempSequence(false);
		}

		/// <summary>
		/// handle "click" event from editor's "Add" button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void OnEditorAddButtonClick(object sender, EventArgs e)
		{
			// add proposed step to the end of the sequence
			selectedSequence.Steps.Add(BuildStepFromSelectionAndOrientation());
			(view as SequenceView).EditorSequence.RefreshSteps(true);
			// After an End step, a follow-up Hem may be needed; if one is built, its index goes
			// into the bonus list so that Undo removes the pair together.
			ISequenceStep autoStep = CheckToBuildAutomaticNextStep();
			if (null != autoStep)
			{
				// IList.Add returns the position of the added step, which is the index that the
				// bonus list stores.
				int index = selectedSequence.Steps.Add(autoStep);
				(view as SequenceView).EditorSequence.RefreshSteps(true);
				this.bonusStepList.Add(index);
			}

			// reset the states we are tracking for the next step selection
			isFlipped = false;
			isRotated = false;
			isHemTurned = false;
			isRotateLocked = false;
			(view as SequenceView).ToggleRotateButtonEnabled(true);
			(view as SequenceView).ToggleRotateButton(isRotated);

			// reset standard options
			RefreshStepList(selectedStep.SequenceStep);

			// change other button modes
			if (selectedSequence.Steps.Count > 0)
			{
				(view as SequenceView).ToggleUndoButton(true);
				(view as SequenceView).ToggleClearStepsButton(true);
				(view as SequenceView).ToggleEditorLoadButton(true);
			}

			// update main drawing
			(view as SequenceView).PerformLayout();
		}

		/// <summary>
		/// handle "undo" event to remove the last step added to the sequence in the editor
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void OnEditorUndoButtonClick(object sender, EventArgs e)
		{
			// remove the last item from the sequence from the editor
			ISequenceStep lastStep = selectedSequence.Steps[selectedSequence.Steps.Count - 1];

			// reset any orientation bits based on the step's manipluation
			lastStep.Manipulation = (SequenceStepManipulation)((byte)lastStep.Manipulation & 0xE3);

			// NOTE: because we're dealing with the editor sequence, we don't have 
			// to worry about Az Hems and other concerns
			if (IsSequenceStepBonusStep(selectedSequence.Steps.Count - 1))
			{
				// Removing a bonus step first means one Undo removes both the automatic step and
				// the step that caused it; lastStep then becomes the step before it.
				bonusStepList.Remove(selectedSequence.Steps.Count - 1);
				selectedSequence.Steps.Remove(lastStep);
				(view as SequenceView).EditorSequence.RefreshSteps(false);
				// Assumes a step remains before the bonus step, which holds for the pairs that Add
				// and BuildBonusStepListForSequence record.
				lastStep = selectedSequence.Steps[selectedSequence.Steps.Count - 1];
			}

			// reset orientation
			if (0 < ((byte)lastStep.Manipulation & 0x01))
			{
				// Undoing a step that carried bit 0x01 or 0x02 reverses that toggle on the
				// cumulative orientation.
				this.isOrientedUp = !this.isOrientedUp;
			}
			if (0 < ((byte)lastStep.Manipulation & 0x02))
			{
				this.isOrientedRotated = !this.isOrientedRotated;
			}
			// The step is removed after its bits are read; the mask applied earlier clears other
			// bits but keeps 0x01 and 0x02 intact for these checks.
			selectedSequence.Steps.Remove(lastStep);
			(view as SequenceView).EditorSequence.RefreshSteps(false);

			// deal with orientation based on selected flags, which have not been flushed into
			// a step yet
			if (this.isFlipped)
			{
				// Pending toggles were already folded into the cumulative flags, so they are
				// reversed here before being cleared.
				this.isOrientedUp = !this.isOrientedUp;
			}
			if (this.isRotated)
			{
				this.isOrientedRotated = !this.isOrientedRotated;
			}

			// reset the states we are tracking for the next step selection
			this.isFlipped = false;
			this.isRotated = false;
			this.isHemTurned = false;
			this.isRotateLocked = false;

			(view as SequenceView).ToggleRotateButtonEnabled(true);
			(view as SequenceView).ToggleRotateButton(this.isRotated);

			(view as SequenceView).RefreshHandlingOperation(this.isFlipped, this.isRotated, this.isHemTurned);

			// reset standard options
			RefreshStepList(lastStep);

			// change other button modes
			if (0 == selectedSequence.Steps.Count)
			{
				(view as SequenceView).ToggleUndoButton(false);
				(view as SequenceView).ToggleClearStepsButton(false);
				(view as SequenceView).ToggleEditorLoadButton(false);
			}

			// update main drawing
			(view as SequenceView).PerformLayout();
		}

		/// <summary>
		/// handle "clear steps" event for the editor
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void OnEditorClearStepsButtonClick(object sender, EventArgs e)
		{
			// confirm this is what the user wants to do
			if (MessageDialogPresenter.ShowYesNoMessageDialog(MessageResource.SequenceClearAllSteps))
			{
				// get the first item of the sequence from the editor
				ISequenceStep lastStep = selectedSequence.Steps[0];

				// reset any orientation bits based on the step's manipluation
				lastStep.Manipulation = (SequenceStepManipulation)((byte)lastStep.Manipulation & 0xE3);

				// remove all steps from editor's sequence
				selectedSequence.Steps.Clear();
				(view as SequenceView).EditorSequence.ClearSteps();

				// The bonus list is emptied along with the steps, because its indices refer to
				// steps that no longer exist.
				bonusStepList.Clear();

				// reset orientation
				this.isOrientedUp = true;
				// An empty sequence means the part returns to its starting orientation: upright
				// and unrotated.
				this.isOrientedRotated = false;

				// RefreshStepList later receives the former first step, so the first available
				// button is tried as the selection.
				this.isFlipped = false;
				this.isRotated = false;
				this.isHemTurned = false;
				this.isRotateLocked = false;

				(view as SequenceView).ToggleRotateButtonEnabled(true);
				(view as SequenceView).ToggleRotateButton(this.isRotated);

				(view as SequenceView).RefreshHandlingOperation(this.isFlipped, this.isRotated, this.isHemTurned);

				// reset standard options
				RefreshStepList(lastStep);

				// disable/enable buttons
				(view as SequenceView).ToggleUndoButton(false);
				(view as SequenceView).ToggleClearStepsButton(false);
				(view as SequenceView).ToggleEditorLoadButton(false);

				// update drawing
				(view as SequenceView).PerformLayout();
			}
		}

		#endregion Private Event Handlers

		#region Private Helper Methods

		#region View Helpers

		/// <summary>
		/// handle firing of view closed event
		/// </summary>
		/// <param name="loadSequence">true if the top sequence should be loaded into machine memory on return</param>
		private void Fire_ViewClosed(bool loadSequence)
		{
			// ensure the animation timer is stopped
			this.animationTimer.Stop();
			// Animation must stop before the view is hidden, because the timer ticks on the view's
			// thread.
			this.isAnimating = false;

			// close the view (if visible)
			if (null != view)
			{
				(view as SequenceView).HideView();
			}

			// call parent method
			if (null != this.ViewClosed)
			{
				// The subscriber decides what happens next; true asks it to load the sequence now
				// marked as default.
				this.ViewClosed(loadSequence);
			}
		}

		/// <summary>
		/// generate automatic sequences (sequencer stuff); run this in a separate thread; we need to do it after the view
		/// has been initialized, etc., because we need access to the progress bar control
		/// </summary>
		private bool GenerateAutoSequences()
		{
			// process SmartPath
			string alertMessage;
			// When generation is disabled by the collection parameters, an empty list is stored
			// and a notice is prepared instead of running the generator.
			if (!CollectionManager.Instance.Parameters.IsSmartPathEnabled)
			{
				alertMessage = string.Format(MessageResource.SmartPathDisabled, Environment.NewLine);
				// An empty, non-null list counts as success, so the callback takes the editor-only
				// path.
				this._autoSequences = new List<ISequence>();
			}
			else
			{
				// build the callback delegate so the UI can update itself while the search algorithm runs
				SequenceManager.Instance.ProgressCallback = new SequenceDelegate((view as SequenceView).UpdateProgress);

				// call the sequence manager to find us some valid sequences
				this._autoSequences = SequenceManager.Instance.GenerateAutoSequences(CurrentProfileManager.Instance.CurrentProfile, out alertMessage);

				// reset delegate
				SequenceManager.Instance.ProgressCallback = null;
			}

			// Any non-empty message, from the disabled notice or from the generator, is shown to
			// the operator before the result is reported.
			if (string.Empty != alertMessage)
			{
				// shown on the view's thread: a dialog made on this worker thread fails under Mono
				view.Invoke(new Utilities.Delegates.StringDelegate(MessageDialogPresenter.ShowOKMessageDialog), alertMessage);
			}

			// report success if a list of auto sequences is available
			return (null != this._autoSequences);
		}

		/// <summary>
		/// turn on the hem flip flag based on the current state of the tremendous state checking parameters
		/// 
		///		1.  Is the step we are about to modify a-z contiguous with the last step in the sequence?  If we
		///		are looking at the second step of a pair, then the next step we add needs to be an odd-numbered
		///		step to maintain a-z hem validity
		///		2.  Is the step we are about to modify near or adjacent to the cam side of the profile on the
		///		backside (I know that isOrientedRotated == false means profiles are on the easy side of the machine)
		///		
		///	Note: this method assumes that we are using the edior's sequence
		///	Note: this method does not check for orientation that would fail anyway; we can circle back
		///	for that later, but I don't want to add more logic here at this time
		/// </summary>
		/// <param name="newStep"></param>
		/// Note: logic is a bit convoluted, but it does not make sense to encapsulate it into a method
		/// because we only call in one place, and the inputs are various aspects of the size of the
		/// sequence
		private void VerifyHemTurnedState(ISequenceStep newStep)
		{
			// Asks SequenceManager whether the new step changes orientation relative to the
			// current sequence and rotation, and sets the hem-turned flag to exactly that answer.
			if (SequenceManager.Instance.IsNewStepOrientationChange(CurrentProfileManager.Instance.CurrentProfile, selectedSequence, newStep, this.isOrientedRotated))
			{
				this.isHemTurned = true;
			}
			else
			{
				this.isHemTurned = false;
			}
		}

		/// <summary>
		/// some hems-on-AX are actually still impossible -- check for the tremendous state
		/// and lock down orientation for that step
		/// </summary>
		/// <param name="newStep"></param>
		private void VerifyRotateLockedState(ISequenceStep newStep)
		{
			// check to see if this is an end step we're working on
			if (SequenceStepType.End == selectedStep.SequenceStep.StepType)
			{
				// always lock the rotate button
				isRotateLocked = true;
				(view as SequenceView).ToggleRotateButtonEnabled(false);

				// step is rotate locked; now check to see if the rotation
				// direction has been determined by any previous step in the sequence
				int lastPreviousFeatureIndex = -1;
				// Scans backward from the last step to the most recent step on either of the End
				// step's features, toggling totalRotation for each Rotate step passed along the
				// way.
				bool totalRotation = false;
				for (int i = this.selectedSequence.Steps.Count - 1; i >= 0; i--)
				{
					// Stops at the first match; lastPreviousFeatureIndex stays -1 if no earlier
					// step touches either feature.
					if ((selectedSequence.Steps[i].ProfileFeatureIndex == selectedStep.SequenceStep.ProfileFeatureIndex) ||
							(selectedSequence.Steps[i].ProfileFeatureIndex == selectedStep.SequenceStep.AdjacentProfileFeatureIndex))
					{
						lastPreviousFeatureIndex = selectedSequence.Steps[i].ProfileFeatureIndex;
						break;
					}
					else
					{
						// Only steps after the matching step count toward rotation, so an even
						// number of Rotate bits cancels out to false.
						if (0 < (byte)(selectedSequence.Steps[i].Manipulation & SequenceStepManipulation.Rotate))
						{
							totalRotation = !totalRotation;
						}
					}
				}

				// if we found a relevant segment, check to see if we violate
				// the az hem rule, or if we just need to readjust the screen
				// for the proper rotation state
				if ((lastPreviousFeatureIndex != selectedStep.SequenceStep.ProfileFeatureIndex) && !totalRotation)
				{
					// A forced rotation is applied when the latest relevant step was on the other
					// feature (or none was found) and the rotations in between cancel out.
					// Example: End on features 3 and 5 with steps [Bend 5, Bend 1 with Rotate]
					// stops at Bend 5 with totalRotation true, so nothing is forced; without the
					// Rotate bit, rotation is forced.
					isRotated = true;
					isOrientedRotated = !isOrientedRotated;
				}
			}
			else
			{
				// For non-End steps the lock is lifted and the rotate button is enabled again.
				isRotateLocked = false;
				(view as SequenceView).ToggleRotateButtonEnabled(true);
			}

		}

		/// <summary>
		/// update the editor's main panel as it changes
		/// </summary>
		/// <param name="isNewStep">true if this is a new step being added to the editor's temporary step list</param>
		/// Note: we don't want the view to keep track of temporary manipulations embedded in the step data because
		/// downstream validation for manipulation would break.  We track manipulation to take into account when a user selects
		/// a step and then attempts to manipulate the orientation before adding the step.
		/// Note: it's very lousey form, but we expect valid sequence steps to already be added
		/// to the sequence; otherwise, somehow the UI is getting put into an inconsistent state
		private void UpdateEditorWithTempSequence(bool isNewStep)
		{
			// reset rotation state for re-clicks
			if (isNewStep)
			{
				// On a new selection, leftover pending toggles from the previous button are
				// reversed out of the cumulative orientation before the new preview starts.
				if (isRotated)
				{
					this.isOrientedRotated = !this.isOrientedRotated;
					this.isRotated = false;
				}
				if (isFlipped)
				{
					this.isOrientedUp = !this.isOrientedUp;
					this.isFlipped = false;
				}
				(view as SequenceView).ToggleRotateButton(isRotated);
			}

			// automatically flip for insert-only steps
			if (!SequenceManager.Instance.IsValidActivityByOrientation(CurrentProfileManager.Instance.CurrentProfile, this.isOrientedUp, this.selectedStep.SequenceStep.ProfileFeatureIndex))
			{
				// If the selected activity cannot be done on the current side, a flip is added
				// automatically, as both a pending and a cumulative toggle.
				isFlipped = !isFlipped;
				isOrientedUp = !isOrientedUp;
			}

			// set selected step to selected valid mode
			selectedStep.ButtonMode = SequenceStepButtonMode.SelectedValid;

			// set initial states for rotate and add buttons
			(view as SequenceView).ToggleAddButton(true);
			(view as SequenceView).ToggleRotateButtonEnabled(true);

			// reset the editor's temporary sequence from the existing one so we don't clutter things up
			ISequence temporarySequence = DatabaseLoadManager.Instance.GetNewSequence();

			// remove steps from default sequence
			temporarySequence.Steps.Clear();

			// add steps from selected sequence
			foreach (ISequenceStep step in selectedSequence.Steps)
			{
				// The temporary sequence shares the committed step objects and only adds the
				// previewed step, so the committed sequence itself is not extended.
				temporarySequence.Steps.Add(step);
			}

			// add a new step, based upon the currently selected step button and the orientation unless
			// the step is in the sequence now (which would occur if you are modifying a sequence in
			// the middle, one of the few cases where this method gets called with the flag set this way)
			ISequenceStep newStep = BuildStepFromSelectionAndOrientation();

			// check to see if this type of step violates rotation lock validtity
			VerifyRotateLockedState(newStep);

			// now that we know our rotation lock state, we can properly build the step we
			// are considering for upcoming validity tests
			newStep = BuildStepFromSelectionAndOrientation();

			// verify whether the new step should be rendered with hem turned flipped; test
			// is based not only on the activity to be performed but also the state of the
			// only currently loaded sequence
			VerifyHemTurnedState(newStep);

			// now build a step with proper orientation, but also add previous steps
			temporarySequence.Steps.Add(BuildStepFromSelectionAndOrientation());

			// refresh orientation flags for the offset/rotate buttons and such
			// NOTE: we have to do this AFTER adding the newly selected step for
			// manipulation and MachineWedgeOrientation to accumulate properly
			if (temporarySequence.Steps.Count == 1)
			{
				(view as SequenceView).RefreshHandlingOperation(false, false, false);
			}
			else
			{
				(view as SequenceView).RefreshHandlingOperation(isFlipped, isRotated, isHemTurned);
			}

			// update sequence panel
			(view as SequenceView).UpdateMainDrawing(false, temporarySequence, temporarySequence.Steps.Count - 1);
		}

		/// <summary>
		/// check to see if the currently selected step necessitates an automatic hem on the same leg, and if so build a sequence
		/// step to be added automatically
		/// </summary>
		/// <returns></returns>
		private ISequenceStep CheckToBuildAutomaticNextStep()
		{
			// Returns null unless the selected step is an End and the leg between its features is
			// longer than the clamping beam surface dimension.
			ISequenceStep step = null;

			// check to see if the currently selected step is an end step, and if we need to add a hem automatically
			if (this.selectedStep.SequenceStep.StepType == SequenceStepType.End)
			{
				// get section number of the leg we are editing -- it lies between the step's two profile features
				int intermediateSegmentNumber = (this.selectedStep.SequenceStep.ProfileFeatureIndex + this.selectedStep.SequenceStep.AdjacentProfileFeatureIndex) / 2;

				// if leg being worked on is longer than the size of the clamping device/plate, add a hem
				if (CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures[intermediateSegmentNumber].Length > CollectionManager.Instance.Parameters.ClampingBeamSurfaceDimension.CurrentValue)
				{
					// Example: an End on features 2 and 4 checks segment 3; if that segment is
					// longer than the beam dimension, a Hem on feature 4 is built with the button
					// step's unmodified Manipulation.
					step = DatabaseLoadManager.Instance.GetNewSequenceStep();
					step.StepType = SequenceStepType.Hem;
					step.ProfileFeatureIndex = this.selectedStep.SequenceStep.AdjacentProfileFeatureIndex;
					step.AdjacentProfileFeatureIndex = 0;
					step.Manipulation = this.selectedStep.SequenceStep.Manipulation;
				}
			}

			return step;
		}

		#endregion View Helpers

		#region Sequencing Helpers

		/// <summary>
		/// is step index the first step of a bonus step pair
		/// </summary>
		/// <param name="sequenceStepIndex"></param>
		/// <returns></returns>
		private bool IsSequenceStepBonusStep(int sequenceStepIndex)
		{
			// Linear search of the recorded automatic step indices; Undo calls it with the index
			// of the last step.
			foreach (int index in this.bonusStepList)
			{
				if (index == sequenceStepIndex)
				{
					return true;
				}
			}
			return false;
		}

		#endregion Sequencing Helpers

#region Miscellaneous Methods

		private ISequenceStep BuildStepFromSelectionAndOrientation()
		{
			// Builds a step from the selected button plus the pending toggles; it is called
			// several times per preview, because the toggles can change between calls.
			ISequenceStep newStep = DatabaseLoadManager.Instance.GetNewSequenceStep();

			// if not an end step, set the new step appropriately
			if (this.selectedStep.SequenceStep.StepType != SequenceStepType.End)
			{
				// For non-End steps, the template's type, adjacent feature and manipulation are
				// copied unchanged.
				newStep.StepType = this.selectedStep.SequenceStep.StepType;
				newStep.AdjacentProfileFeatureIndex = this.selectedStep.SequenceStep.AdjacentProfileFeatureIndex;
				newStep.Manipulation = this.selectedStep.SequenceStep.Manipulation;
			}

			// if an END step, build a hem on the front of the clamping beam
			else
			{
				// An End button yields a Hem with adjacent index 0, its ClampingBeamFrontHem bit
				// toggled relative to the template.
				newStep.StepType = SequenceStepType.Hem;
				newStep.AdjacentProfileFeatureIndex = 0;
				newStep.Manipulation = this.selectedStep.SequenceStep.Manipulation;
				newStep.Manipulation = (SequenceStepManipulation)((byte)newStep.Manipulation ^ (byte)SequenceStepManipulation.ClampingBeamFrontHem);
			}

			// always set the profile index appropriately
			newStep.ProfileFeatureIndex = this.selectedStep.SequenceStep.ProfileFeatureIndex;

			// update orientations appropriately -- f'r'ing state keeping here...very annoying
			// NOTE:  how about a table of step types and states arrayed in a 4 dimensional volume, or something
			// NOTE:  we might also change all the cases in the other direction -- in which case all the switch
			// NOTE:  statements would have to be read like a map; both approaches are fairly unreadable, so
			// NOTE:  I've opted for traditional "if/then/else" for this ugliness
			if (isFlipped)
			{
				// XOR toggles rather than sets, so a template that already carries Flip loses it
				// when a pending flip applies; Rotate and ClampingBeamBackHem below work the same
				// way.
				newStep.Manipulation = (SequenceStepManipulation)((byte)newStep.Manipulation ^ (byte)SequenceStepManipulation.Flip);
			}

			if (isRotated)
			{
				newStep.Manipulation = (SequenceStepManipulation)((byte)newStep.Manipulation ^ (byte)SequenceStepManipulation.Rotate);
			}

			if (isHemTurned)
			{
				newStep.Manipulation = (SequenceStepManipulation)((byte)newStep.Manipulation ^ (byte)SequenceStepManipulation.ClampingBeamBackHem);
			}

			return newStep;
		}

		private bool IsStepInSelectedSequence(ISequenceStep newStep)
		{
			foreach (ISequenceStep step in selectedSequence.Steps)
			{
				if (step.StepType == newStep.StepType &&
					step.ProfileFeatureIndex == newStep.ProfileFeatureIndex)
				{
					return true;
				}
			}
			return false;
		}

		private bool HasEditorSequenceChanged()
		{
			if ((null == this.lastEditorSequence) || (null == this.selectedSequence))
			{
				return false;
			}
			if ((this.lastEditorSequence.Name != this.selectedSequence.Name) ||
				(this.lastEditorSequence.Steps.Count != this.selectedSequence.Steps.Count))
			{
				return true;
			}
			for (int i = 0; i < this.selectedSequence.Steps.Count; i++)
			{
				ISequenceStep before = this.lastEditorSequence.Steps[i];
				ISequenceStep after = this.selectedSequence.Steps[i];
				if (before.StepType != after.StepType ||
					before.ProfileFeatureIndex != after.ProfileFeatureIndex ||
					before.AdjacentProfileFeatureIndex != after.AdjacentProfileFeatureIndex ||
					before.Manipulation != after.Manipulation)
				{
					return true;
				}
			}
			return false;
		}

#endregion Miscellaneous Methods

		#endregion Private Helper Methods

		public override PortedViewBase CreateView()
		{
			// The view receives this manager, and the timers below use it as their
			// SynchronizingObject so that elapsed handlers run on the UI thread.
			this.view = new SequenceView(this);

			// Repeating animation timer; it is only started by OnAnimationStateChanged.
			this.animationTimer = new System.Timers.Timer(ANIMATION_TIMER_INTERVAL);
			this.animationTimer.AutoReset = true;
			this.animationTimer.SynchronizingObject = this.view;
			this.animationTimer.Elapsed += new ElapsedEventHandler(this.animationTimer_Elapsed);

			// Fires once, 500 ms after creation, to start drawing and generation.
			this.initialLoadTimer = new System.Timers.Timer(500);
			this.initialLoadTimer.AutoReset = false;
			this.initialLoadTimer.SynchronizingObject = this.view;
			this.initialLoadTimer.Elapsed += new ElapsedEventHandler(this.initialLoadTimer_Elapsed);
			this.initialLoadTimer.Start();

			return this.view;
		}

		/// <summary>
		/// The first call disposes timers and view; later calls only suppress finalization again.
		/// </summary>
		public void Dispose()
		{
			if (!isDisposed)
			{
				DisposeView();
			}
			isDisposed = true;

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Each resource is null-checked, because Dispose can run before CreateView has created any
		/// of them.
		/// </summary>
		private void DisposeView()
		{
			if (null != animationTimer)
			{
				animationTimer.Dispose();
			}
			if (null != initialLoadTimer)
			{
				initialLoadTimer.Dispose();
			}
			if (null != view)
			{
				(view as SequenceView).Dispose();
			}
		}

		/// <summary>
		/// Clears the selection and resets the auto flag, so a later Load does not copy a previous
		/// selection into the favorites.
		/// </summary>
		internal void ResetSelectedSequence()
		{
			this.selectedSequenceIsAutoSequence = false;
			this.selectedSequence = null;
			this.selectedSequenceIndex = -1;
			this.currentSequenceStep = -1;
		}
	}
}
