/*
 * A Windows Forms view with two tabs: a library tab that lists auto and favorite sequences and can
 * animate the selected one, and an editor tab that edits a single sequence. Nearly all button
 * clicks and panel events go straight to a SequenceViewManager, and the public methods here let
 * callers rebuild the list, report progress, enable buttons and redraw. The profile name label and
 * the thumbnail drawing are shared by both tabs, so each tab change moves them to the other tab's
 * right-hand panel. The constructor builds the controls and stores the manager, event wiring waits
 * for Load, and several public methods marshal themselves onto the UI thread with Invoke before
 * they touch any control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw;
using EvraTra.Common;
using EvraTra.WindowsForms;
using DRADEREX.Pathfinder.CoreUserControls.UserControls;
using DRADEREX.Pathfinder.Sequencer;
using System.Drawing;
using Sequence = DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Sequence;
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Views
{
	/// <summary>
	/// User control that owns every control of both sequence tabs and wires their events to the
	/// manager when it loads.
	/// </summary>
	internal class SequenceView : PortedViewBase
	{
		#region Delegates

		/// <summary>
		/// Signature of AnimationStateChanged; the argument carries whether the animation was
		/// started, paused or stopped.
		/// </summary>
		public delegate void StartPauseStopEventHandler(StartPauseStopEventArgs e);

		#endregion

		#region Events

		/// <summary>
		/// Raised through DoAnimationStateChange by the start/pause and stop buttons;
		/// RegisterUIEvents subscribes the manager's OnAnimationStateChanged to it.
		/// </summary>
		public event StartPauseStopEventHandler AnimationStateChanged;

		#endregion

		#region Member Variables

		/// <summary>
		/// Every handler bound in RegisterUIEvents and UnregisterUIEvents targets this object, so
		/// it must be set before Load fires and must not change between the two calls.
		/// </summary>
		private SequenceViewManager manager;
		/// <summary>
		/// Built in code rather than in the designer so it can move between row 0 of the library
		/// and editor right-hand table panels.
		/// </summary>
		private Label profileNameLabel;
		/// <summary>
		/// Added to libraryProfileDrawPanel only by BuildSequenceList or a switch back to the
		/// library tab, so it may exist without a parent.
		/// </summary>
		private SequencerProfileDraw libraryProfileDrawControl;
		/// <summary>
		/// Hosted in editorProfileDrawPanel only while the editor tab is selected.
		/// </summary>
		private SequencerProfileDraw editorProfileDrawControl;
		/// <summary>
		/// One instance shared by both tabs; it sits in row 1 of whichever right-hand table panel
		/// belongs to the current tab.
		/// </summary>
		private FinishedProfileDraw thumbnailProfileDrawControl;
		/// <summary>
		/// Not added to any parent by InitializeUI; BuildSequenceList puts it into the split
		/// container's lower panel in place of the progress bar.
		/// </summary>
		private SequencePanel sequencePanel;
		/// <summary>
		/// Thumbnail height used while the library tab shows; it is computed once from the panel
		/// width in InitializeUI and not recalculated on resize.
		/// </summary>
		private int libraryThumbnailControlHeight;
		/// <summary>
		/// Thumbnail height used while the editor tab shows, also computed once in InitializeUI.
		/// </summary>
		private int editorThumbnailControlHeight;
		/// <summary>
		/// Decides whether the start/pause button starts or pauses; the stop button clears it.
		/// </summary>
		private bool isAnimationStarted;
		/// <summary>
		/// Backing value of InstructionText.
		/// </summary>
		private string instructionText;
		private bool isInRotateLockedMode;
		/// <summary>
		/// Set by the progress bar's Cancelled event and returned by UpdateProgress so the caller
		/// can see that cancelling was asked for.
		/// </summary>
		private bool cancelAutoSequenceRequested;

		private DRADEREXPictureBox48 closeViewPictureBox;

		/// <summary>
		/// Keeps Dispose from running CleanupControls a second time.
		/// </summary>
		private bool isDisposed;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructors

		/// <summary>
		/// The manager is passed in but only used once the Load event has fired.
		/// </summary>
		public SequenceView(SequenceViewManager manager)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// This resets manager to null, so the assignment of the manager below must come after
			// it or the passed value would be lost.
			InitializeInstanceVariables();
			InitializeUI();

			// Stored after InitializeUI, which does not use the manager.
			this.manager = manager;

			// Event wiring is deferred to Load, when both the manager and every control built in
			// InitializeUI exist.
			this.Load += new EventHandler(VSequence_Load);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Gives the state fields known starting values; it runs before the manager is assigned.
		/// </summary>
		private void InitializeInstanceVariables()
		{
			manager = null;
			isAnimationStarted = false;
			isInRotateLockedMode = false;
			cancelAutoSequenceRequested = false;
		}

		/// <summary>
		/// Builds the controls that the designer does not create, sets images and initial enabled
		/// states, and places the thumbnail on the library tab.
		/// </summary>
		private void InitializeUI()
		{
			//Double Buffer the Sequence View
			this.DoubleBuffered = true;
			ResizeRedraw = true;
			// Together with DoubleBuffered this makes the control paint itself through one
			// off-screen buffer, which cuts flicker on the ResizeRedraw repaints.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);

			libraryInstructionLabel.Text = string.Empty;
			editorInstructionLabel.Text = string.Empty;

			// Create a profile name label so it can be centered on the table layout panel while docked.
			profileNameLabel = new Label();
			profileNameLabel.AutoSize = true;
			profileNameLabel.BackColor = Color.Black;
			profileNameLabel.Dock = DockStyle.Fill;
			profileNameLabel.ForeColor = Color.White;
			profileNameLabel.Location = new System.Drawing.Point(3, 3);
			profileNameLabel.Margin = new Padding(0);
			profileNameLabel.Size = new System.Drawing.Size(245, 30);
			profileNameLabel.TabIndex = 2;
			// Read once from the current profile when the view is built.
			profileNameLabel.Text = CurrentProfileManager.Instance.CurrentProfile.Name;
			profileNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// The library drawing shows machine and labels; interference is drawn only for a god
			// login, as the next lines set.
			libraryProfileDrawControl = new SequencerProfileDraw();
			libraryProfileDrawControl.BackColor = Color.Black;
			libraryProfileDrawControl.Dock = DockStyle.Fill;
			libraryProfileDrawControl.DrawMachine = true;
			// Set the draw interference to the global login responses (for now, god login only).
			libraryProfileDrawControl.DrawInnerInterference = GlobalData.Instance.IsGodLogin;
			libraryProfileDrawControl.DrawOuterInterference = GlobalData.Instance.IsGodLogin;
			libraryProfileDrawControl.DrawLabels = true;
			

			// Same settings as the library drawing, so both tabs render a sequence the same way.
			editorProfileDrawControl = new SequencerProfileDraw();
			editorProfileDrawControl.BackColor = Color.Black;
			editorProfileDrawControl.Dock = DockStyle.Fill;
			editorProfileDrawControl.DrawMachine = true;
			// Set the draw interference to the global login responses (for now, god login only).
			editorProfileDrawControl.DrawInnerInterference = GlobalData.Instance.IsGodLogin;
			editorProfileDrawControl.DrawOuterInterference = GlobalData.Instance.IsGodLogin;
			editorProfileDrawControl.DrawLabels = true;

			// Read-only preview: sketching and input are disabled, and the profile is drawn in
			// white at scale 1.
			thumbnailProfileDrawControl = new FinishedProfileDraw();
			thumbnailProfileDrawControl.SketchingEnabled = false;
			thumbnailProfileDrawControl.BackColor = Color.Black;
			thumbnailProfileDrawControl.Dock = DockStyle.Fill;
			thumbnailProfileDrawControl.ScaleFactor = 1;
			thumbnailProfileDrawControl.ProfileColor = Color.White;
			thumbnailProfileDrawControl.DrawLabels = true;
			thumbnailProfileDrawControl.Enabled = false;
			thumbnailProfileDrawControl.Margin = new Padding(0);
			thumbnailProfileDrawControl.MinimumSize = new Size(300, 200); // The thumbnail control needs a minimum size to prevent an exception due to negative scaling factors.
			
			// The three toolbar areas share one stretched background image.
			editorSequenceTableLayoutPanel.BackgroundImage = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesReference, "ToolBarBackground3");
			editorButtonTableLayoutPanel.BackgroundImage = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesReference, "ToolBarBackground3");
			libraryButtonTableLayoutPanel.BackgroundImage = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesReference, "ToolBarBackground3");

			// Update button images using ImageFactory stuff.
			libraryStartPauseButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "Play_48");
			libraryStopButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "Stop_48");

			editorAddButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "Add_48");
			editorUndoButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "Undo_48");
			editorClearStepsButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "ClearAllSteps_48");
			editorLoadButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "LoadSequence_48");

			libraryAddButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "NewAdd_48");
			libraryCopyButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "Copy_48");
			libraryEditButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "Edit_White_48");
			libraryDeleteButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "Trash_White_48");
			libraryLoadButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "LoadSequence_48");

			// Stays hidden until RefreshHandlingOperation has an image to show.
			handlingOperationPictureBox.Visible = false;


			// Disable buttons that are dependent on the existence of a sequence.
			libraryStartPauseButton.Enabled = false;
			libraryStopButton.Enabled = false;

			// Heights for the thumbnail profile draw control.
			libraryThumbnailControlHeight = (int)(libraryRightTableLayoutPanel.Width * 0.8);
			editorThumbnailControlHeight = (int)(editorRightTableLayoutPanel.Width * 0.65);

			// Start out showing the library thumbnail.
			thumbnailProfileDrawControl.Size = new System.Drawing.Size(libraryRightTableLayoutPanel.Width, libraryThumbnailControlHeight);
			// Row 1 of the library right panel is the 250-pixel absolute row in the designer
			// layout.
			libraryRightTableLayoutPanel.Controls.Add(thumbnailProfileDrawControl, 0, 1);


			// Setup the close view picture box button.
			this.closeViewPictureBox = new DRADEREXPictureBox48();
			closeViewPictureBox.Margin = new Padding(0);
			closeViewPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "CloseWindow_48");
			// Pins the 48-pixel button to the right edge; at the designer width of 800 it sits at
			// x = 752, and y = -3 lifts it slightly above the top.
			closeViewPictureBox.Location = new System.Drawing.Point(this.Width - 48, -3);
			// Called again after each resize so the button stays above the tab control that fills
			// the view.
			closeViewPictureBox.BringToFront();

			this.Controls.Add(closeViewPictureBox);

			// Setup the sequence panel.
			sequencePanel = new SequencePanel();
			sequencePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			sequencePanel.Margin = new Padding(0);
			sequencePanel.Dock = DockStyle.Fill;
			sequencePanel.AutoEnabled = true;
			sequencePanel.IsFrozen = false;
			sequencePanel.SelectedSequenceColor = Color.RoyalBlue;
			sequencePanel.SelectedStepColor = Color.Yellow;
		}

		/// <summary>
		/// The order matters: handlers are registered first, then the initial rotate image and
		/// frozen state are set, then the text is translated.
		/// </summary>
		private void VSequence_Load(object sender, EventArgs e)
		{
			RegisterUIEvents();
			InitializeOnLoad();
			TranslateUIText();
		}

		/// <summary>
		/// Wired in RegisterUIEvents, so it only runs after Load.
		/// </summary>
		private void VSequence_Resize(object sender, EventArgs e)
		{
			// Keep the handling operation image in the lower right corner of the editor drawing.
			handlingOperationPictureBox.Location = new System.Drawing.Point(editorProfileDrawPanel.ClientRectangle.Right - 138, editorProfileDrawPanel.ClientRectangle.Bottom - 138);

			// Keep the close button in the upper right corner.
			closeViewPictureBox.Location = new System.Drawing.Point(this.Width - 48, -3);
			closeViewPictureBox.BringToFront();
		}

		/// <summary>
		/// Toggles between started and paused. The button image and the stop button change only on
		/// the library tab, but the state event is raised on either tab.
		/// </summary>
		private void startPauseButton_Click(object sender, EventArgs e)
		{
			if (!isAnimationStarted)
			{
				isAnimationStarted = true;

				if (manager.IsInLibraryTab)
				{
					libraryStartPauseButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "Pause_48");
					libraryStopButton.Enabled = true;
				}

				DoAnimationStateChange(StartPauseStopActivity.Started);
			}
			else
			{
				isAnimationStarted = false;

				if (manager.IsInLibraryTab)
					libraryStartPauseButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "Play_48");

				DoAnimationStateChange(StartPauseStopActivity.Paused);
			}
		}

		/// <summary>
		/// Resets to the not-started state, so the next start/pause click starts the animation
		/// again.
		/// </summary>
		private void stopButton_Click(object sender, EventArgs e)
		{
			isAnimationStarted = false;

			if (manager.IsInLibraryTab)
			{
				libraryStartPauseButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "Play_48");
				libraryStopButton.Enabled = false;
			}

			DoAnimationStateChange(StartPauseStopActivity.Stopped);
		}

		/// <summary>
		/// Runs after the manager's handler for the same event, because that handler was subscribed
		/// first in RegisterUIEvents.
		/// </summary>
		private void sequencePanel_SequenceClick(object sender, SequenceClickEventArgs e)
		{
			// Only editable sequences may be edited or deleted.
			bool isEditable = e.AffectedSequence.IsEditable;
			libraryEditButton.Enabled = isEditable;
			libraryDeleteButton.Enabled = isEditable;

			// Only sequences with steps may be copied or loaded.
			bool hasSteps = e.AffectedSequence.ProfileSequence.Steps.Count > 0;
			libraryCopyButton.Enabled = hasSteps;
			libraryLoadButton.Enabled = hasSteps;
		}

		/// <summary>
		/// Passes the panel's requested add, remove or ignore choices for each list straight to
		/// RefreshSequenceList.
		/// </summary>
		private void sequencePanel_AutoFavoritesStateChanged(object sender, AutoFavoritesStateChangedEventArgs e)
		{
			RefreshSequenceList(e.AutoOption, e.FavoriteOption);
		}

		/// <summary>
		/// Redraws only when the library drawing is actually hosted in the library panel, which is
		/// not so while the editor tab is selected.
		/// </summary>
		private void libraryMainSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
		{
			if (libraryProfileDrawControl != null && libraryProfileDrawPanel.Controls.Contains(libraryProfileDrawControl))
				libraryProfileDrawControl.Refresh();
		}

		/// <summary>
		/// Index 0 is the library tab and any other index is the editor tab; each branch moves the
		/// shared label and drawings into the newly selected tab.
		/// </summary>
		private void sequenceTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (sequenceTabControl.SelectedIndex == 0)
			{
				manager.IsInLibraryTab = true;
				// Called before the editor's controls are torn down below, while the editor
				// sequence still exists.
				manager.CheckForEditorSequenceChange();

				// Move the shared controls from the editor to the library.
				editorRightTableLayoutPanel.Controls.Remove(profileNameLabel);
				editorProfileDrawPanel.Controls.Remove(editorProfileDrawControl);
				editorRightTableLayoutPanel.Controls.Remove(thumbnailProfileDrawControl);

				libraryRightTableLayoutPanel.Controls.Add(profileNameLabel, 0, 0);
				libraryProfileDrawPanel.Controls.Add(libraryProfileDrawControl);
				thumbnailProfileDrawControl.Size = new System.Drawing.Size(libraryRightTableLayoutPanel.Width, libraryThumbnailControlHeight);
				libraryRightTableLayoutPanel.Controls.Add(thumbnailProfileDrawControl, 0, 1);

				sequenceStepList.ClearAllSteps();
				// Goes from the last child back to the first because disposing a child removes it
				// from this collection, and a forward loop would skip every other control.
				for (int i = editorSequencePanel.Controls.Count - 1; i >= 0; i--)
					editorSequencePanel.Controls[i].Dispose();
				editorSequencePanel.Controls.Clear();
				// Runs after the editor panel is emptied, then the library entry matching the
				// manager's selected sequence is reselected.
				manager.ResetOrientation();
				LibrarySequence.SelectSequence();
				return;
			}

			// Editor branch: the step list is cleared before the shared controls move over.
			manager.IsInLibraryTab = false;
			sequenceStepList.ClearAllSteps();

			// Move the shared controls from the library to the editor.
			libraryRightTableLayoutPanel.Controls.Remove(profileNameLabel);
			libraryProfileDrawPanel.Controls.Remove(libraryProfileDrawControl);
			libraryRightTableLayoutPanel.Controls.Remove(thumbnailProfileDrawControl);

			editorRightTableLayoutPanel.Controls.Add(profileNameLabel, 0, 0);
			editorProfileDrawPanel.Controls.Add(editorProfileDrawControl);
			thumbnailProfileDrawControl.Size = new System.Drawing.Size(editorRightTableLayoutPanel.Width, editorThumbnailControlHeight);
			editorRightTableLayoutPanel.Controls.Add(thumbnailProfileDrawControl, 0, 1);

			// Disabled until LoadSelectedSequenceIntoEditor turns them back on according to the
			// step count.
			editorAddButton.Enabled = false;
			editorUndoButton.Enabled = false;
			editorClearStepsButton.Enabled = false;

			// Without a selection the manager is asked to add one, so the visual lookup below has
			// a sequence to find.
			if (manager.SelectedSequence == null)
				manager.AddSequenceOnTabChange();

			// Auto sequences are not editable, so edit a copy of them instead.
			if (!GetVisualSequence(manager.SelectedSequence).IsEditable)
				manager.CopyAutoSequenceOnTabChange();

			// The editor panel was emptied when the library tab was last selected, so the new
			// control becomes its only child.
			LoadSelectedSequenceIntoEditor();
		}

		/// <summary>
		/// Only records the request; UpdateProgress hands it back to its caller on the next
		/// progress report.
		/// </summary>
		private void progressBarPanel_Cancelled()
		{
			cancelAutoSequenceRequested = true;
		}

		/// <summary>
		/// Copies the event into a local first, so a handler that unsubscribes between the null
		/// check and the call cannot leave a null delegate to invoke.
		/// </summary>
		private void DoAnimationStateChange(StartPauseStopActivity activity)
		{
			StartPauseStopEventHandler handler = AnimationStateChanged;
			if (handler != null)
				handler(new StartPauseStopEventArgs(activity));
		}

		/// <summary>
		/// Ignore for both options skips the rebuild; in every case the first listed sequence is
		/// then selected, or the animation buttons are disabled when the list is empty.
		/// </summary>
		private void RefreshSequenceList(SequenceListRefreshOption autoOption, SequenceListRefreshOption favoriteOption)
		{
			if (autoOption != SequenceListRefreshOption.Ignore || favoriteOption != SequenceListRefreshOption.Ignore)
			{
				// The sequence table stays hidden while entries are removed and added, and is
				// shown again once both lists are done.
				sequencePanel.ToggleSeqTableVisible(false);

				if (autoOption == SequenceListRefreshOption.Remove)
				{
					sequencePanel.RemoveSequences(false);
				}
				else if (autoOption == SequenceListRefreshOption.Add)
				{
					// Each auto sequence's Name is set to an empty string on the manager's own
					// objects before the panel adds it at index i.
					for (int i = 0; i < manager.AutoSequences.Count; i++)
					{
						manager.AutoSequences[i].Name = "";
						sequencePanel.AddSequence(i, manager.AutoSequences[i], false);
					}
				}

				if (favoriteOption == SequenceListRefreshOption.Remove)
				{
					sequencePanel.RemoveSequences(true);
				}
				else if (favoriteOption == SequenceListRefreshOption.Add)
				{
					for (int i = 0; i < manager.FavoriteSequences.Count; i++)
						sequencePanel.AddSequence(i, manager.FavoriteSequences[i], true);
				}

				sequencePanel.ToggleSeqTableVisible(true);
			}

			// Selecting the first entry goes through the panel's normal selection path; with no
			// entries UpdateAnimationStatus(null) disables the library buttons instead.
			if (sequencePanel.Sequences.Count > 0)
				sequencePanel.Sequences[0].SelectSequence();
			else
				UpdateAnimationStatus(null);
		}

		/// <summary>
		/// Wraps the manager's selected sequence in a new Sequence control; EditorSequence reads
		/// Controls[0], so this has to be the panel's only child.
		/// </summary>
		private void LoadSelectedSequenceIntoEditor()
		{
			Sequence editorSequence = new Sequence(0, manager.SelectedSequence, true);
			// Transparent colors keep the editor copy from showing the library's selection
			// highlight.
			editorSequence.SelectedColor = Color.Transparent;
			editorSequence.DefaultSequenceColor = Color.Transparent;
			editorSequence.SelectedStepColor = Color.Transparent;
			editorSequence.Margin = new Padding(5, 5, 5, 5);
			editorSequencePanel.Controls.Add(editorSequence);

			// Draws step offset 0 of the sequence on the editor drawing.
			UpdateMainDrawing(false, editorSequence.ProfileSequence, 0);
			manager.SetEditorSequence(false);
			manager.RefreshStepList(null);

			// The step buttons only make sense when the sequence has steps.
			bool hasSteps = editorSequence.ProfileSequence.Steps.Count > 0;
			editorClearStepsButton.Enabled = hasSteps;
			editorUndoButton.Enabled = hasSteps;
			editorLoadButton.Enabled = hasSteps;

			// Forces layout after adding the control so it is sized inside the editor panel
			// straight away.
			this.PerformLayout();
		}

		#endregion

		#region PortedViewBase Overrides

		/// <summary>
		/// Each subscription here has a matching removal in UnregisterUIEvents; removal works with
		/// a new delegate because delegates compare equal by target and method.
		/// </summary>
		protected override void RegisterUIEvents()
		{
			this.Resize += new EventHandler(VSequence_Resize);
			this.libraryMainSplitContainer.SplitterMoved += new SplitterEventHandler(libraryMainSplitContainer_SplitterMoved);

			this.libraryStartPauseButton.Click += new System.EventHandler(this.startPauseButton_Click);
			this.libraryStopButton.Click += new System.EventHandler(this.stopButton_Click);
			this.sequenceTabControl.SelectedIndexChanged += new System.EventHandler(sequenceTabControl_SelectedIndexChanged);

			this.progressBarPanel.Cancelled += new DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate(progressBarPanel_Cancelled);
			// Subscribed before this view's own SequenceClick handler, so the manager sees each
			// click first.
			this.sequencePanel.SequenceClick += new SequencePanel.SequencePanelClickEventHandler(manager.OnSequencePanelClick);
			this.sequencePanel.SequenceClick += new SequencePanel.SequencePanelClickEventHandler(sequencePanel_SequenceClick);
			this.sequencePanel.AutoFavoritesStateChanged += new SequencePanel.AutoFavoritesStateChangedEventHandler(sequencePanel_AutoFavoritesStateChanged);

			this.libraryLoadButton.Click += new System.EventHandler(this.manager.OnSequenceLoadButtonClick);
			this.libraryAddButton.Click += new System.EventHandler(this.manager.OnLibraryAddButtonClick);
			this.libraryCopyButton.Click += new System.EventHandler(this.manager.OnLibraryCopyButtonClick);
			this.libraryEditButton.Click += new System.EventHandler(this.manager.OnLibraryEditButtonClick);
			this.libraryDeleteButton.Click += new System.EventHandler(this.manager.OnLibraryDeleteButtonClick);

			this.sequenceStepList.StepClick += new SequenceStepList.StepClickedEventHandler(manager.OnSequenceStepListClick);
			this.editorLoadButton.Click += new System.EventHandler(this.manager.OnSequenceLoadButtonClick);
			this.editorAddButton.Click += new System.EventHandler(this.manager.OnEditorAddButtonClick);
			this.editorUndoButton.Click += new System.EventHandler(this.manager.OnEditorUndoButtonClick);
			this.editorClearStepsButton.Click += new System.EventHandler(this.manager.OnEditorClearStepsButtonClick);

			this.rotatePictureBox.Click += new EventHandler(manager.OnEditorRotateClick);

			// Register for the close view button.
			this.closeViewPictureBox.Click += new EventHandler(OnCloseView);

			// The manager listens to this view's own animation event instead of to the buttons.
			AnimationStateChanged += new StartPauseStopEventHandler(manager.OnAnimationStateChanged);

		}

		/// <summary>
		/// Sets the unrotated image and freezes the list and library buttons until
		/// BuildSequenceList finishes.
		/// </summary>
		private void InitializeOnLoad()
		{
			ToggleRotateButton(false);
			FreezeSequenceClicks(true);
		}

		/// <summary>
		/// Replaces the designer's fixed texts with the resource strings for tab titles and
		/// progress messages.
		/// </summary>
		private void TranslateUIText()
		{
			libraryPage.Text = Resources.FormResource.SequenceLibrary;
			editorPage.Text = Resources.FormResource.SequenceEditor;
			progressBarPanel.PrimaryText = Resources.MessageResource.PleaseWait;
			progressBarPanel.SecondaryText = Resources.MessageResource.BuildingSequenceList;
		}

		/// <summary>
		/// Called by the destructor to perform finalization operations that would otherwise
		/// be done by garbage collection.
		/// </summary>
		~SequenceView()
		{
			// The finalizer passes false, so CleanupControls and the components container are
			// skipped and only the base class runs.
			Dispose(false);
		}

		/// <summary>
		/// Hides the view and suspends layout before disposing children so the removals do not
		/// cause repaints or relayouts.
		/// </summary>
		protected override void CleanupControls()
		{
			// Hide this form while it is being cleaned up.
			this.Visible = false;
			this.SuspendLayout();
			// Handlers come off first, so no event can reach a control that is about to be
			// disposed.
			UnregisterUIEvents();

			//Cleanup the profile draw controls.
			if (libraryProfileDrawControl != null)
				libraryProfileDrawControl.Dispose();

			if (editorProfileDrawControl != null)
				editorProfileDrawControl.Dispose();

			if (thumbnailProfileDrawControl != null)
				thumbnailProfileDrawControl.Dispose();

			//Cleanup the sequence panel
			if (sequencePanel != null)
				sequencePanel.Dispose();

            // Cleanup the close view picture box.
            if (closeViewPictureBox.Image != null)
                closeViewPictureBox.Image.Dispose();

            // The button's image is disposed in the step above, before the picture box itself.
            if (closeViewPictureBox != null)
                closeViewPictureBox.Dispose();

            // The base cleanup runs last, after this view's own controls.
            base.CleanupControls();
		}

		/// <summary>
		/// Mirrors RegisterUIEvents one for one; it must run while the manager is still the same
		/// object the handlers were bound to.
		/// </summary>
		protected override void UnregisterUIEvents()
		{
			this.Resize -= new EventHandler(VSequence_Resize);
			this.libraryMainSplitContainer.SplitterMoved -= new SplitterEventHandler(libraryMainSplitContainer_SplitterMoved);

			this.libraryStartPauseButton.Click -= new System.EventHandler(this.startPauseButton_Click);
			this.libraryStopButton.Click -= new System.EventHandler(this.stopButton_Click);
			this.sequenceTabControl.SelectedIndexChanged -= new System.EventHandler(sequenceTabControl_SelectedIndexChanged);

			this.progressBarPanel.Cancelled -= new DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate(progressBarPanel_Cancelled);
			this.sequencePanel.SequenceClick -= new SequencePanel.SequencePanelClickEventHandler(manager.OnSequencePanelClick);
			this.sequencePanel.SequenceClick -= new SequencePanel.SequencePanelClickEventHandler(sequencePanel_SequenceClick);
			this.sequencePanel.AutoFavoritesStateChanged -= new SequencePanel.AutoFavoritesStateChangedEventHandler(sequencePanel_AutoFavoritesStateChanged);

			this.libraryLoadButton.Click -= new System.EventHandler(this.manager.OnSequenceLoadButtonClick);
			this.libraryAddButton.Click -= new System.EventHandler(this.manager.OnLibraryAddButtonClick);
			this.libraryCopyButton.Click -= new System.EventHandler(this.manager.OnLibraryCopyButtonClick);
			this.libraryEditButton.Click -= new System.EventHandler(this.manager.OnLibraryEditButtonClick);
			this.libraryDeleteButton.Click -= new System.EventHandler(this.manager.OnLibraryDeleteButtonClick);

			this.sequenceStepList.StepClick -= new SequenceStepList.StepClickedEventHandler(manager.OnSequenceStepListClick);
			this.editorLoadButton.Click -= new System.EventHandler(this.manager.OnSequenceLoadButtonClick);
			this.editorAddButton.Click -= new System.EventHandler(this.manager.OnEditorAddButtonClick);
			this.editorUndoButton.Click -= new System.EventHandler(this.manager.OnEditorUndoButtonClick);
			this.editorClearStepsButton.Click -= new System.EventHandler(this.manager.OnEditorClearStepsButtonClick);

			this.rotatePictureBox.Click -= new EventHandler(manager.OnEditorRotateClick);

			// Unregister the close view button.
			this.closeViewPictureBox.Click -= new EventHandler(OnCloseView);

			AnimationStateChanged -= new StartPauseStopEventHandler(manager.OnAnimationStateChanged);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Bound to the close picture box; closing is left to the manager.
		/// </summary>
		protected void OnCloseView(object sender, EventArgs e)
		{
			manager.OnExitButtonClick();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Invoke blocks until the UI thread has run the call; the profile must not be null because
		/// its ProfileFeatures are read on each drawing that exists.
		/// </summary>
		public void InitializeProfileDraw(IProfile profile)
		{
			if (this.InvokeRequired)
			{
				ViewPresenter.Delegates.ProfileDelegate del = new ViewPresenter.Delegates.ProfileDelegate(InitializeProfileDraw);
				this.Invoke(del, new object[] { profile });
			}
			else
			{
				// Only intialize profile draws that are there.
				if (editorProfileDrawControl != null)
					editorProfileDrawControl.InitializeProfileDraw(profile.ProfileFeatures);

				if (libraryProfileDrawControl != null)
					libraryProfileDrawControl.InitializeProfileDraw(profile.ProfileFeatures);

				if (thumbnailProfileDrawControl != null)
				{
					thumbnailProfileDrawControl.InitializeProfileDraw(profile.ProfileFeatures);
					// Only the thumbnail also takes the profile's starting orientation angle.
					thumbnailProfileDrawControl.StartOrientationAngle = profile.OrientationAngle;
				}
			}
		}

		/// <summary>
		/// Marshals onto the UI thread and returns, so the hiding happens once, in the marshaled
		/// call.
		/// </summary>
		public void HideView()
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate(HideView));
				return;
			}

			this.Visible = false;
		}

		/// <summary>
		/// Picks the library or editor drawing and always asks for the forward direction at the
		/// given step offset.
		/// </summary>
		public void UpdateMainDrawing(bool isLibraryDrawing, ISequence selectedSequence, int stepOffset)
		{
			if (isLibraryDrawing)
				libraryProfileDrawControl.UpdateSelectedSequenceAndStep(selectedSequence, stepOffset, SequencerDirection.Forward);
			else
				editorProfileDrawControl.UpdateSelectedSequenceAndStep(selectedSequence, stepOffset, SequencerDirection.Forward);

		}

		/// <summary>
		/// Freezing blocks sequence selection and disables the whole library button table as one
		/// unit.
		/// </summary>
		public void FreezeSequenceClicks(bool shouldFreeze)
		{
			sequencePanel.IsFrozen = shouldFreeze;
			libraryButtonTableLayoutPanel.Enabled = !shouldFreeze;
		}

		/// <summary>
		/// Setting it writes only to the label of the current tab; the other tab's label keeps
		/// whatever it showed before.
		/// </summary>
		public string InstructionText
		{
			get
			{
				return instructionText;
			}

			set
			{
				instructionText = value;

				if (manager.IsInLibraryTab)
					libraryInstructionLabel.Text = instructionText;
				else
					editorInstructionLabel.Text = instructionText;
			}
		}

		/// <summary>
		/// Shows the favorites in the sequence panel. This method does not handle 
		/// auto sequences on purpose since a new favorite sequence would be just
		/// "added" to the end of the list.
		/// </summary>
		/// <param name="addedSequence"></param>
		/// <returns></returns>
		public Sequence ShowOrRefreshFavorites(ISequence addedSequence)
		{
			// With Neither or Favorites the favorites are already listed, so they are removed
			// first to keep them from being added twice.
			if (MachineProfile.Instance.SequenceScreenOption == SequenceScreenOptions.Neither ||
				MachineProfile.Instance.SequenceScreenOption == SequenceScreenOptions.Favorites)
			{
				RefreshSequenceList(SequenceListRefreshOption.Ignore, SequenceListRefreshOption.Remove);
			}

			// With Autos the favorites were not listed; once they are added both lists show, so
			// the option becomes Neither.
			if (MachineProfile.Instance.SequenceScreenOption == SequenceScreenOptions.Autos)
				MachineProfile.Instance.SequenceScreenOption = SequenceScreenOptions.Neither;

			RefreshSequenceList(SequenceListRefreshOption.Ignore, SequenceListRefreshOption.Add);
			sequencePanel.UpdatePushButtonStatus();

			// Locate the sequence in the sequence list.
			foreach (Sequence seq in sequencePanel.Sequences)
			{
				if (seq.ProfileSequence == addedSequence)
				{
					return seq;
				}
			}

			// should return the visual sequence
			return null;
		}

		/// <summary>
		/// Selecting a tab raises SelectedIndexChanged, so the shared controls move through
		/// sequenceTabControl_SelectedIndexChanged.
		/// </summary>
		public void SwitchTabs(bool isToEditorTab)
		{
			// There should be only one tab in the view at a time.
			if (isToEditorTab)
			{
				// EnableUI(false) can remove the editor page, so it is added back before index 1
				// is selected.
				if (!sequenceTabControl.Controls.Contains(editorPage))
					sequenceTabControl.Controls.Add(editorPage);

				sequenceTabControl.SelectTab(1);
			}
			else
				sequenceTabControl.SelectTab(0);
		}

		/// <summary>
		/// Swaps only the image; whether the button is shown or can be clicked is set by
		/// ToggleRotateButtonEnabled.
		/// </summary>
		public void ToggleRotateButton(bool isRotated)
		{
			if (isRotated)
				rotatePictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "RotateSelected_48");
			else
				rotatePictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.ImagesPlayPause, "RotateWhite_48");
		}

        /// <summary>
        /// Gets the visual representation of sequence if it resides in the library.
        /// </summary>
        /// <param name="sequence"></param>
        /// <returns></returns>
        public Sequence GetVisualSequence(ISequence sequence)
		{
			// Compares by reference and returns null for a null argument or a sequence the panel
			// does not list.
			if (sequence != null)
				foreach (Sequence seq in sequencePanel.Sequences)
					if (seq.ProfileSequence == sequence)
						return seq;

			return null;
		}

		/// <summary>
		/// Returns the panel's own result unchanged.
		/// </summary>
		public bool RemoveSequence(ISequence sequence)
		{
			return sequencePanel.RemoveSequence(sequence);
		}

		public void ToggleAddButton(bool isEnabled)
		{
			editorAddButton.Enabled = isEnabled;
		}

		/// <summary>
		/// Enabling also shows the button, and disabling hides it.
		/// </summary>
		public void ToggleRotateButtonEnabled(bool isEnabled)
		{
			rotatePictureBox.Enabled = isEnabled;
			rotatePictureBox.Visible = isEnabled;
		}

		/// <summary>
		/// Shows one of three images for the mix of flip, rotate and turn flags, or hides the box.
		/// </summary>
		public void RefreshHandlingOperation(bool isFlipped, bool isRotated, bool isTurned)
		{
			// Turn off operation viewing if everything is false or all of the above are true.
			if (!isFlipped && !isRotated && !isTurned ||
				isFlipped && isRotated && isTurned)
			{
				handlingOperationPictureBox.Image = null;
				handlingOperationPictureBox.Visible = false;
				return;
			}

			// The box is moved only when it is not already 138 pixels in from the drawing panel's
			// right and bottom edges.
			if (handlingOperationPictureBox.Location.X != (editorProfileDrawPanel.ClientRectangle.Right - 138) ||
				handlingOperationPictureBox.Location.Y != (editorProfileDrawPanel.ClientRectangle.Bottom - 138))
			{
				handlingOperationPictureBox.Location = new System.Drawing.Point(editorProfileDrawPanel.ClientRectangle.Right - 138, editorProfileDrawPanel.ClientRectangle.Bottom - 138);
			}

			// Setting the turn flag swaps the flip and rotate flags for the image: turned with
			// flipped only shows Rotate, turned alone shows FlipRotate, turned with rotated only
			// shows Flip; the all-true case has already returned, so an image is always set.
			if (isTurned)
			{
				if (isFlipped && !isRotated)
					handlingOperationPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.HandlingOperations, "Rotate");
				else if (!isFlipped && !isRotated)
					handlingOperationPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.HandlingOperations, "FlipRotate");
				else if (!isFlipped && isRotated)
					handlingOperationPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.HandlingOperations, "Flip");
			}
			else
			{
				// Without a turn the image follows the flags directly: Flip, FlipRotate or Rotate.
				if (isFlipped && !isRotated)
					handlingOperationPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.HandlingOperations, "Flip");
				else if (isFlipped && isRotated)
					handlingOperationPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.HandlingOperations, "FlipRotate");
				else if (!isFlipped && isRotated)
					handlingOperationPictureBox.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.PortedLibrary, ImageFactory.ImageCategory.HandlingOperations, "Rotate");
			}

			handlingOperationPictureBox.Visible = true;
		}

		public void ToggleUndoButton(bool isEnabled)
		{
			editorUndoButton.Enabled = isEnabled;
		}

		public void ToggleClearStepsButton(bool isEnabled)
		{
			editorClearStepsButton.Enabled = isEnabled;
		}

		public void ToggleEditorLoadButton(bool isEnabled)
		{
			editorLoadButton.Enabled = isEnabled;
		}

		/// <summary>
		/// The library control whose sequence is the manager's selected one by reference, or null
		/// when none matches.
		/// </summary>
		public Sequence LibrarySequence
		{
			get
			{
				foreach (Sequence sequence in sequencePanel.Sequences)
				{
					if (sequence.ProfileSequence == manager.SelectedSequence)
						return sequence;
				}

				return null;
			}
		}

		/// <summary>
		/// The ControlCollection indexer throws ArgumentOutOfRangeException when the editor panel
		/// is empty, as it is while the library tab is selected.
		/// </summary>
		public Sequence EditorSequence
		{
			get
			{
				return editorSequencePanel.Controls[0] as Sequence;
			}
		}

		/// <summary>
		/// Gives the manager the editor's step list.
		/// </summary>
		public SequenceStepList EditorAvailableStepList
		{
			get
			{
				return sequenceStepList;
			}
		}

		
		/// <summary>
		/// Builds the sequence list
		/// </summary>
		/// <param name="forceAutos">A flag indicating whether or not to switch to autos when no steps are in the library</param>
		public void BuildSequenceList(bool forceAutos)
		{
			//Marshall call
			if (this.InvokeRequired)
			{
				// Invoke blocks the calling thread until the UI thread has run the rebuild.
				this.Invoke(new DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate(BuildSequenceList), forceAutos);
				return;
			}

			// The list and library buttons stay frozen during the rebuild and are unfrozen near
			// the end of this method.
			FreezeSequenceClicks(true);

			// forceAutos turns a favorites-only option into Neither, so the switch below adds the
			// auto sequences as well.
			if (forceAutos && MachineProfile.Instance.SequenceScreenOption == SequenceScreenOptions.Favorites)
				MachineProfile.Instance.SequenceScreenOption = SequenceScreenOptions.Neither;

			// Autos adds only auto sequences, Favorites only favorites, and Neither both.
			switch (MachineProfile.Instance.SequenceScreenOption)
			{
				case SequenceScreenOptions.Autos:
					RefreshSequenceList(SequenceListRefreshOption.Add, SequenceListRefreshOption.Ignore);
					break;
				case SequenceScreenOptions.Favorites:
					RefreshSequenceList(SequenceListRefreshOption.Ignore, SequenceListRefreshOption.Add);
					break;
				case SequenceScreenOptions.Neither:
					RefreshSequenceList(SequenceListRefreshOption.Add, SequenceListRefreshOption.Add);
					break;
			}

			// When nothing was added the method retries with both lists if only autos were shown,
			// then swaps the progress bar for the sequence panel either way.
			if(sequencePanel.Sequences.Count == 0)
			{
				//Set the sequence selection option
				if (MachineProfile.Instance.SequenceScreenOption == SequenceScreenOptions.Autos)
				{
					MachineProfile.Instance.SequenceScreenOption = SequenceScreenOptions.Neither;
					RefreshSequenceList(SequenceListRefreshOption.Add, SequenceListRefreshOption.Add);
				}

				//Remove the progress bar panel event handler
				progressBarPanel.Cancelled -= new DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate(progressBarPanel_Cancelled);

				//Remove the the progress bar panel from the split container
				this.libraryMainSplitContainer.Panel2.Controls.Clear();
				
				//Add the sequence panel
				this.libraryMainSplitContainer.Panel2.Controls.Add(this.sequencePanel);

				//Select the sequence
				if (this.sequencePanel.Sequences.Count == 0)
				{
					// With still nothing to list, the manager's add handler is called directly
					// with this view as sender to create a first sequence.
					manager.OnLibraryAddButtonClick(this, new EventArgs());				
				}
				else
				{
					sequencePanel.Sequences[0].SelectSequence();
					// The library drawing and name label are placed only when there is a sequence
					// to show.
					libraryProfileDrawPanel.Controls.Add(libraryProfileDrawControl);
					libraryRightTableLayoutPanel.Controls.Add(profileNameLabel, 0, 0);
				}
			}
			else
			{
				//Remove the progress bar panel event handler
				progressBarPanel.Cancelled -= new DRADEREX.Pathfinder.Utilities.Delegates.EmptyDelegate(progressBarPanel_Cancelled);

				//Remove the the progress bar panel from the split container
				this.libraryMainSplitContainer.Panel2.Controls.Clear();
				
				//Add the sequence panel
				this.libraryMainSplitContainer.Panel2.Controls.Add(this.sequencePanel);

				//Select the first sequence
				sequencePanel.Sequences[0].SelectSequence();
				// Placed after the first sequence has been selected.
				libraryProfileDrawPanel.Controls.Add(libraryProfileDrawControl);
				libraryRightTableLayoutPanel.Controls.Add(profileNameLabel, 0, 0);
			}
			//Update the push button status
			this.sequencePanel.UpdatePushButtonStatus();

			// Matches the freeze at the start of this method.
			FreezeSequenceClicks(false);

			//turn off autos if there are no library steps
			sequencePanel.AutoEnabled = forceAutos;
		}

		/// <summary>
		/// Sets the maximum before the current value; it returns true once cancelling was asked
		/// for, and off the UI thread the result comes back boxed through Invoke.
		/// </summary>
		public bool UpdateProgress(int currentStepNumber, int totalSteps)
		{
			//Marshal call
			if (this.InvokeRequired)
			{
				return (bool)this.Invoke(new SequenceDelegate(UpdateProgress), currentStepNumber, totalSteps);
			}

			progressBarPanel.MaximumProgress = totalSteps;
			progressBarPanel.CurrentProgress = currentStepNumber;

			return cancelAutoSequenceRequested;
		}

		/// <summary>
		/// Disabling removes the editor page and the close button's input; enabling puts back the
		/// page only when it is missing.
		/// </summary>
		public void EnableUI(bool isEnabled)
		{
			//Marshall call
			if(this.InvokeRequired)
			{
				this.Invoke(new DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate(EnableUI), isEnabled);
				return;
			}

			this.closeViewPictureBox.Enabled = isEnabled;

			if (isEnabled == false)
			{
				//Remove the editor page.
				if (sequenceTabControl.Controls.Contains(editorPage))
					sequenceTabControl.Controls.Remove(editorPage);
			}
			else
			{
				if (!sequenceTabControl.Controls.Contains(editorPage))
					sequenceTabControl.Controls.Add(editorPage);
			}
		}

		/// <summary>
		/// With null all five library buttons are disabled; otherwise only play and load are set
		/// here, and edit, copy and delete keep the state from the last sequence click.
		/// </summary>
		public void UpdateAnimationStatus(Sequence selectedSequence)
		{
			if (selectedSequence == null)
			{
				// Nothing is selected, so nothing can be played or changed.
				libraryStartPauseButton.Enabled = false;
				libraryLoadButton.Enabled = false;
				libraryEditButton.Enabled = false;
				libraryCopyButton.Enabled = false;
				libraryDeleteButton.Enabled = false;
				return;
			}

			// For example, one step enables load but keeps play disabled, since an animation needs
			// a second step; zero steps disables both.
			int stepCount = selectedSequence.ProfileSequence.Steps.Count;

			if (stepCount > 0)
			{
				libraryLoadButton.Enabled = true;

				// An animation needs at least two steps.
				if (stepCount > 1)
					libraryStartPauseButton.Enabled = true;
				else
					libraryStartPauseButton.Enabled = false;
			}
			else
			{
				libraryStartPauseButton.Enabled = false;
				libraryLoadButton.Enabled = false;
			}
		}

		#endregion

		#region Public Class Overrides

		/// <summary>
		/// Releases all resources used by this <see cref="SequenceView">SequenceView</see>.
		/// </summary>
		/// <param name="disposing"><c>True</c> if a call from the Dispose Method.</param>
		protected override void Dispose(bool disposing)
		{
			//Marshall call
			if(this.InvokeRequired)
			{
				// Unlike the other marshaled methods this uses BeginInvoke, so the calling thread
				// queues the dispose and returns without waiting.
				BeginInvoke(new DRADEREX.Pathfinder.Utilities.Delegates.DisposeDelegate(Dispose), new object[] {disposing});
				return;
			}

			// Check to see if Dispose has already been called.
			if(!this.isDisposed)
			{
				// If disposing equals true, dispose all managed and unmanaged resources.
				if(disposing)
				{
					// Runs only for an explicit dispose and only the first time, guarded by
					// isDisposed.
					CleanupControls();
					// Dispose all managed resources.
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			// The flag is set even on the finalizer path, and base.Dispose runs on every call.
			this.isDisposed = true;
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.libraryRightTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.libraryButtonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.libraryLoadButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.libraryAddButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.libraryEditButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.libraryCopyButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.libraryDeleteButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.libraryProfileDrawPanel = new System.Windows.Forms.Panel();
            this.libraryInstructionLabel = new System.Windows.Forms.Label();
            this.libraryStartPauseButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.libraryStopButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.editorProfileDrawPanel = new System.Windows.Forms.Panel();
            this.handlingOperationPictureBox = new System.Windows.Forms.PictureBox();
            this.rotatePictureBox = new System.Windows.Forms.PictureBox();
            this.editorSequenceNameLabel = new System.Windows.Forms.Label();
            this.editorInstructionLabel = new System.Windows.Forms.Label();
            this.editorRightTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sequenceStepList = new DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.SequenceStepList();
            this.editorButtonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.editorLoadButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.editorClearStepsButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.editorAddButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.editorUndoButton = new EvraTra.WindowsForms.NotSelectableButton();
            this.editorSequenceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.editorSequencePanel = new System.Windows.Forms.Panel();
            this.libraryPage = new System.Windows.Forms.TabPage();
            this.libraryMainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.progressBarPanel = new DRADEREX.Pathfinder.CoreUserControls.UserControls.ProgressBarPanel();
            this.sequenceTabControl = new System.Windows.Forms.TabControl();
            this.editorPage = new System.Windows.Forms.TabPage();
            System.Windows.Forms.TableLayoutPanel libraryUpperTableLayoutPanel;
            System.Windows.Forms.TableLayoutPanel editorMainTableLayoutPanel;
            System.Windows.Forms.TableLayoutPanel editorUpperTableLayoutPanel;
            libraryUpperTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            editorMainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            editorUpperTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            libraryUpperTableLayoutPanel.SuspendLayout();
            this.libraryRightTableLayoutPanel.SuspendLayout();
            this.libraryButtonTableLayoutPanel.SuspendLayout();
            this.libraryProfileDrawPanel.SuspendLayout();
            editorMainTableLayoutPanel.SuspendLayout();
            editorUpperTableLayoutPanel.SuspendLayout();
            this.editorProfileDrawPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.handlingOperationPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotatePictureBox)).BeginInit();
            this.editorRightTableLayoutPanel.SuspendLayout();
            this.editorButtonTableLayoutPanel.SuspendLayout();
            this.editorSequenceTableLayoutPanel.SuspendLayout();
            this.libraryPage.SuspendLayout();
            this.libraryMainSplitContainer.Panel1.SuspendLayout();
            this.libraryMainSplitContainer.Panel2.SuspendLayout();
            this.libraryMainSplitContainer.SuspendLayout();
            this.sequenceTabControl.SuspendLayout();
            this.editorPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // libraryUpperTableLayoutPanel
            // 
            libraryUpperTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            libraryUpperTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            libraryUpperTableLayoutPanel.ColumnCount = 2;
            libraryUpperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            libraryUpperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            libraryUpperTableLayoutPanel.Controls.Add(this.libraryRightTableLayoutPanel, 1, 0);
            libraryUpperTableLayoutPanel.Controls.Add(this.libraryProfileDrawPanel, 0, 0);
            libraryUpperTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            libraryUpperTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            libraryUpperTableLayoutPanel.Name = "libraryUpperTableLayoutPanel";
            libraryUpperTableLayoutPanel.RowCount = 1;
            libraryUpperTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            libraryUpperTableLayoutPanel.Size = new System.Drawing.Size(786, 363);
            libraryUpperTableLayoutPanel.TabIndex = 0;
            // 
            // libraryRightTableLayoutPanel
            // 
            this.libraryRightTableLayoutPanel.AutoSize = true;
            this.libraryRightTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.libraryRightTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.libraryRightTableLayoutPanel.ColumnCount = 1;
            this.libraryRightTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.libraryRightTableLayoutPanel.Controls.Add(this.libraryButtonTableLayoutPanel, 0, 2);
            this.libraryRightTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryRightTableLayoutPanel.Location = new System.Drawing.Point(550, 2);
            this.libraryRightTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.libraryRightTableLayoutPanel.Name = "libraryRightTableLayoutPanel";
            this.libraryRightTableLayoutPanel.RowCount = 3;
            this.libraryRightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.libraryRightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.libraryRightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.libraryRightTableLayoutPanel.Size = new System.Drawing.Size(234, 359);
            this.libraryRightTableLayoutPanel.TabIndex = 3;
            // 
            // libraryButtonTableLayoutPanel
            // 
            this.libraryButtonTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.libraryButtonTableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.libraryButtonTableLayoutPanel.ColumnCount = 9;
            this.libraryButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.libraryButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.libraryButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.libraryButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.libraryButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.libraryButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.libraryButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.libraryButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.libraryButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.libraryButtonTableLayoutPanel.Controls.Add(this.libraryLoadButton, 7, 3);
            this.libraryButtonTableLayoutPanel.Controls.Add(this.libraryAddButton, 1, 1);
            this.libraryButtonTableLayoutPanel.Controls.Add(this.libraryEditButton, 1, 3);
            this.libraryButtonTableLayoutPanel.Controls.Add(this.libraryCopyButton, 3, 1);
            this.libraryButtonTableLayoutPanel.Controls.Add(this.libraryDeleteButton, 3, 3);
            this.libraryButtonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryButtonTableLayoutPanel.Location = new System.Drawing.Point(0, 280);
            this.libraryButtonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.libraryButtonTableLayoutPanel.Name = "libraryButtonTableLayoutPanel";
            this.libraryButtonTableLayoutPanel.RowCount = 5;
            this.libraryButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.libraryButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.libraryButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.libraryButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.libraryButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.libraryButtonTableLayoutPanel.Size = new System.Drawing.Size(234, 79);
            this.libraryButtonTableLayoutPanel.TabIndex = 3;
            // 
            // libraryLoadButton
            // 
            this.libraryLoadButton.BackColor = System.Drawing.Color.Transparent;
            this.libraryLoadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryLoadButton.FlatAppearance.BorderSize = 0;
            this.libraryLoadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.libraryLoadButton.Location = new System.Drawing.Point(176, 38);
            this.libraryLoadButton.Margin = new System.Windows.Forms.Padding(0);
            this.libraryLoadButton.Name = "libraryLoadButton";
            this.libraryLoadButton.Size = new System.Drawing.Size(48, 48);
            this.libraryLoadButton.TabIndex = 10;
            this.libraryLoadButton.UseVisualStyleBackColor = false;
            // 
            // libraryAddButton
            // 
            this.libraryAddButton.BackColor = System.Drawing.Color.Transparent;
            this.libraryAddButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryAddButton.FlatAppearance.BorderSize = 0;
            this.libraryAddButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.libraryAddButton.Location = new System.Drawing.Point(8, -5);
            this.libraryAddButton.Margin = new System.Windows.Forms.Padding(0);
            this.libraryAddButton.Name = "libraryAddButton";
            this.libraryAddButton.Size = new System.Drawing.Size(48, 48);
            this.libraryAddButton.TabIndex = 4;
            this.libraryAddButton.UseVisualStyleBackColor = false;
            // 
            // libraryEditButton
            // 
            this.libraryEditButton.BackColor = System.Drawing.Color.Transparent;
            this.libraryEditButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryEditButton.FlatAppearance.BorderSize = 0;
            this.libraryEditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.libraryEditButton.Location = new System.Drawing.Point(8, 38);
            this.libraryEditButton.Margin = new System.Windows.Forms.Padding(0);
            this.libraryEditButton.Name = "libraryEditButton";
            this.libraryEditButton.Size = new System.Drawing.Size(48, 48);
            this.libraryEditButton.TabIndex = 5;
            this.libraryEditButton.UseVisualStyleBackColor = false;
            // 
            // libraryCopyButton
            // 
            this.libraryCopyButton.BackColor = System.Drawing.Color.Transparent;
            this.libraryCopyButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryCopyButton.FlatAppearance.BorderSize = 0;
            this.libraryCopyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.libraryCopyButton.Location = new System.Drawing.Point(64, -5);
            this.libraryCopyButton.Margin = new System.Windows.Forms.Padding(0);
            this.libraryCopyButton.Name = "libraryCopyButton";
            this.libraryCopyButton.Size = new System.Drawing.Size(48, 48);
            this.libraryCopyButton.TabIndex = 6;
            this.libraryCopyButton.UseVisualStyleBackColor = false;
            // 
            // libraryDeleteButton
            // 
            this.libraryDeleteButton.BackColor = System.Drawing.Color.Transparent;
            this.libraryDeleteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryDeleteButton.FlatAppearance.BorderSize = 0;
            this.libraryDeleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.libraryDeleteButton.Location = new System.Drawing.Point(64, 38);
            this.libraryDeleteButton.Margin = new System.Windows.Forms.Padding(0);
            this.libraryDeleteButton.Name = "libraryDeleteButton";
            this.libraryDeleteButton.Size = new System.Drawing.Size(48, 48);
            this.libraryDeleteButton.TabIndex = 7;
            this.libraryDeleteButton.UseVisualStyleBackColor = false;
            // 
            // libraryProfileDrawPanel
            // 
            this.libraryProfileDrawPanel.BackColor = System.Drawing.SystemColors.Control;
            this.libraryProfileDrawPanel.Controls.Add(this.libraryInstructionLabel);
            this.libraryProfileDrawPanel.Controls.Add(this.libraryStartPauseButton);
            this.libraryProfileDrawPanel.Controls.Add(this.libraryStopButton);
            this.libraryProfileDrawPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryProfileDrawPanel.Location = new System.Drawing.Point(2, 2);
            this.libraryProfileDrawPanel.Margin = new System.Windows.Forms.Padding(0);
            this.libraryProfileDrawPanel.Name = "libraryProfileDrawPanel";
            this.libraryProfileDrawPanel.Size = new System.Drawing.Size(546, 359);
            this.libraryProfileDrawPanel.TabIndex = 4;
            // 
            // libraryInstructionLabel
            // 
            this.libraryInstructionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.libraryInstructionLabel.AutoSize = true;
            this.libraryInstructionLabel.BackColor = System.Drawing.Color.Black;
            this.libraryInstructionLabel.ForeColor = System.Drawing.Color.White;
            this.libraryInstructionLabel.Location = new System.Drawing.Point(3, 337);
            this.libraryInstructionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.libraryInstructionLabel.Name = "libraryInstructionLabel";
            this.libraryInstructionLabel.Size = new System.Drawing.Size(258, 19);
            this.libraryInstructionLabel.TabIndex = 1;
            this.libraryInstructionLabel.Text = "Press PLAY to start animation . . .";
            this.libraryInstructionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // libraryStartPauseButton
            // 
            this.libraryStartPauseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.libraryStartPauseButton.BackColor = System.Drawing.Color.Black;
            this.libraryStartPauseButton.FlatAppearance.BorderSize = 0;
            this.libraryStartPauseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.libraryStartPauseButton.Location = new System.Drawing.Point(433, 308);
            this.libraryStartPauseButton.Name = "libraryStartPauseButton";
            this.libraryStartPauseButton.Size = new System.Drawing.Size(48, 48);
            this.libraryStartPauseButton.TabIndex = 2;
            this.libraryStartPauseButton.UseVisualStyleBackColor = false;
            // 
            // libraryStopButton
            // 
            this.libraryStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.libraryStopButton.BackColor = System.Drawing.Color.Black;
            this.libraryStopButton.FlatAppearance.BorderSize = 0;
            this.libraryStopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.libraryStopButton.Location = new System.Drawing.Point(491, 308);
            this.libraryStopButton.Name = "libraryStopButton";
            this.libraryStopButton.Size = new System.Drawing.Size(48, 48);
            this.libraryStopButton.TabIndex = 3;
            this.libraryStopButton.UseVisualStyleBackColor = false;
            // 
            // editorMainTableLayoutPanel
            // 
            editorMainTableLayoutPanel.ColumnCount = 1;
            editorMainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            editorMainTableLayoutPanel.Controls.Add(editorUpperTableLayoutPanel, 0, 0);
            editorMainTableLayoutPanel.Controls.Add(this.editorSequenceTableLayoutPanel, 0, 1);
            editorMainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            editorMainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            editorMainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            editorMainTableLayoutPanel.Name = "editorMainTableLayoutPanel";
            editorMainTableLayoutPanel.RowCount = 2;
            editorMainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 86F));
            editorMainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            editorMainTableLayoutPanel.Size = new System.Drawing.Size(786, 538);
            editorMainTableLayoutPanel.TabIndex = 0;
            // 
            // editorUpperTableLayoutPanel
            // 
            editorUpperTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            editorUpperTableLayoutPanel.ColumnCount = 2;
            editorUpperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            editorUpperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            editorUpperTableLayoutPanel.Controls.Add(this.editorProfileDrawPanel, 0, 0);
            editorUpperTableLayoutPanel.Controls.Add(this.editorRightTableLayoutPanel, 1, 0);
            editorUpperTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            editorUpperTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            editorUpperTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            editorUpperTableLayoutPanel.Name = "editorUpperTableLayoutPanel";
            editorUpperTableLayoutPanel.RowCount = 1;
            editorUpperTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            editorUpperTableLayoutPanel.Size = new System.Drawing.Size(786, 462);
            editorUpperTableLayoutPanel.TabIndex = 0;
            // 
            // editorProfileDrawPanel
            // 
            this.editorProfileDrawPanel.BackColor = System.Drawing.SystemColors.Control;
            this.editorProfileDrawPanel.Controls.Add(this.handlingOperationPictureBox);
            this.editorProfileDrawPanel.Controls.Add(this.rotatePictureBox);
            this.editorProfileDrawPanel.Controls.Add(this.editorSequenceNameLabel);
            this.editorProfileDrawPanel.Controls.Add(this.editorInstructionLabel);
            this.editorProfileDrawPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorProfileDrawPanel.Location = new System.Drawing.Point(2, 2);
            this.editorProfileDrawPanel.Margin = new System.Windows.Forms.Padding(0);
            this.editorProfileDrawPanel.Name = "editorProfileDrawPanel";
            this.editorProfileDrawPanel.Size = new System.Drawing.Size(546, 458);
            this.editorProfileDrawPanel.TabIndex = 5;
            // 
            // handlingOperationPictureBox
            // 
            this.handlingOperationPictureBox.BackColor = System.Drawing.Color.Black;
            this.handlingOperationPictureBox.Location = new System.Drawing.Point(550, 450);
            this.handlingOperationPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.handlingOperationPictureBox.Name = "handlingOperationPictureBox";
            this.handlingOperationPictureBox.Size = new System.Drawing.Size(128, 128);
            this.handlingOperationPictureBox.TabIndex = 12;
            this.handlingOperationPictureBox.TabStop = false;
            // 
            // rotatePictureBox
            // 
            this.rotatePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rotatePictureBox.BackColor = System.Drawing.Color.Black;
            this.rotatePictureBox.Location = new System.Drawing.Point(493, 6);
            this.rotatePictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.rotatePictureBox.Name = "rotatePictureBox";
            this.rotatePictureBox.Size = new System.Drawing.Size(48, 48);
            this.rotatePictureBox.TabIndex = 10;
            this.rotatePictureBox.TabStop = false;
            // 
            // editorSequenceNameLabel
            // 
            this.editorSequenceNameLabel.AutoSize = true;
            this.editorSequenceNameLabel.BackColor = System.Drawing.Color.Black;
            this.editorSequenceNameLabel.ForeColor = System.Drawing.Color.White;
            this.editorSequenceNameLabel.Location = new System.Drawing.Point(3, 3);
            this.editorSequenceNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.editorSequenceNameLabel.MinimumSize = new System.Drawing.Size(10, 19);
            this.editorSequenceNameLabel.Name = "editorSequenceNameLabel";
            this.editorSequenceNameLabel.Size = new System.Drawing.Size(10, 19);
            this.editorSequenceNameLabel.TabIndex = 4;
            this.editorSequenceNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editorInstructionLabel
            // 
            this.editorInstructionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.editorInstructionLabel.AutoSize = true;
            this.editorInstructionLabel.BackColor = System.Drawing.Color.Black;
            this.editorInstructionLabel.ForeColor = System.Drawing.Color.White;
            this.editorInstructionLabel.Location = new System.Drawing.Point(3, 438);
            this.editorInstructionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.editorInstructionLabel.Name = "editorInstructionLabel";
            this.editorInstructionLabel.Size = new System.Drawing.Size(393, 19);
            this.editorInstructionLabel.TabIndex = 6;
            this.editorInstructionLabel.Text = "Choose a selection, then add it to the sequence . . .";
            this.editorInstructionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editorRightTableLayoutPanel
            // 
            this.editorRightTableLayoutPanel.BackColor = System.Drawing.Color.Black;
            this.editorRightTableLayoutPanel.ColumnCount = 1;
            this.editorRightTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.editorRightTableLayoutPanel.Controls.Add(this.sequenceStepList, 0, 2);
            this.editorRightTableLayoutPanel.Controls.Add(this.editorButtonTableLayoutPanel, 0, 3);
            this.editorRightTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorRightTableLayoutPanel.Location = new System.Drawing.Point(550, 2);
            this.editorRightTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.editorRightTableLayoutPanel.Name = "editorRightTableLayoutPanel";
            this.editorRightTableLayoutPanel.RowCount = 4;
            this.editorRightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.editorRightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.editorRightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.editorRightTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.editorRightTableLayoutPanel.Size = new System.Drawing.Size(234, 458);
            this.editorRightTableLayoutPanel.TabIndex = 0;
            // 
            // sequenceStepList
            // 
            this.sequenceStepList.AutoSize = true;
            this.sequenceStepList.BackColor = System.Drawing.Color.Transparent;
            this.sequenceStepList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sequenceStepList.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.sequenceStepList.Location = new System.Drawing.Point(0, 230);
            this.sequenceStepList.Margin = new System.Windows.Forms.Padding(0);
            this.sequenceStepList.Name = "sequenceStepList";
            this.sequenceStepList.Size = new System.Drawing.Size(234, 168);
            this.sequenceStepList.TabIndex = 5;
            // 
            // editorButtonTableLayoutPanel
            // 
            this.editorButtonTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.editorButtonTableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.editorButtonTableLayoutPanel.ColumnCount = 9;
            this.editorButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.editorButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.editorButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.editorButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.editorButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.editorButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.editorButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76F));
            this.editorButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.editorButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.editorButtonTableLayoutPanel.Controls.Add(this.editorLoadButton, 7, 1);
            this.editorButtonTableLayoutPanel.Controls.Add(this.editorClearStepsButton, 5, 1);
            this.editorButtonTableLayoutPanel.Controls.Add(this.editorAddButton, 1, 1);
            this.editorButtonTableLayoutPanel.Controls.Add(this.editorUndoButton, 3, 1);
            this.editorButtonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorButtonTableLayoutPanel.Location = new System.Drawing.Point(0, 398);
            this.editorButtonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.editorButtonTableLayoutPanel.Name = "editorButtonTableLayoutPanel";
            this.editorButtonTableLayoutPanel.RowCount = 3;
            this.editorButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.editorButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.editorButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.editorButtonTableLayoutPanel.Size = new System.Drawing.Size(234, 60);
            this.editorButtonTableLayoutPanel.TabIndex = 0;
            // 
            // editorLoadButton
            // 
            this.editorLoadButton.BackColor = System.Drawing.Color.Transparent;
            this.editorLoadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorLoadButton.FlatAppearance.BorderSize = 0;
            this.editorLoadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editorLoadButton.Location = new System.Drawing.Point(180, 6);
            this.editorLoadButton.Margin = new System.Windows.Forms.Padding(0);
            this.editorLoadButton.Name = "editorLoadButton";
            this.editorLoadButton.Size = new System.Drawing.Size(48, 48);
            this.editorLoadButton.TabIndex = 8;
            this.editorLoadButton.UseVisualStyleBackColor = false;
            // 
            // editorClearStepsButton
            // 
            this.editorClearStepsButton.BackColor = System.Drawing.Color.Transparent;
            this.editorClearStepsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorClearStepsButton.FlatAppearance.BorderSize = 0;
            this.editorClearStepsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editorClearStepsButton.Location = new System.Drawing.Point(116, 6);
            this.editorClearStepsButton.Margin = new System.Windows.Forms.Padding(0);
            this.editorClearStepsButton.Name = "editorClearStepsButton";
            this.editorClearStepsButton.Size = new System.Drawing.Size(48, 48);
            this.editorClearStepsButton.TabIndex = 7;
            this.editorClearStepsButton.UseVisualStyleBackColor = false;
            // 
            // editorAddButton
            // 
            this.editorAddButton.BackColor = System.Drawing.Color.Transparent;
            this.editorAddButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorAddButton.FlatAppearance.BorderSize = 0;
            this.editorAddButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editorAddButton.Location = new System.Drawing.Point(4, 6);
            this.editorAddButton.Margin = new System.Windows.Forms.Padding(0);
            this.editorAddButton.Name = "editorAddButton";
            this.editorAddButton.Size = new System.Drawing.Size(48, 48);
            this.editorAddButton.TabIndex = 5;
            this.editorAddButton.UseVisualStyleBackColor = false;
            // 
            // editorUndoButton
            // 
            this.editorUndoButton.BackColor = System.Drawing.Color.Transparent;
            this.editorUndoButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorUndoButton.FlatAppearance.BorderSize = 0;
            this.editorUndoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editorUndoButton.Location = new System.Drawing.Point(60, 6);
            this.editorUndoButton.Margin = new System.Windows.Forms.Padding(0);
            this.editorUndoButton.Name = "editorUndoButton";
            this.editorUndoButton.Size = new System.Drawing.Size(48, 48);
            this.editorUndoButton.TabIndex = 6;
            this.editorUndoButton.UseVisualStyleBackColor = false;
            // 
            // editorSequenceTableLayoutPanel
            // 
            this.editorSequenceTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.editorSequenceTableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.editorSequenceTableLayoutPanel.ColumnCount = 1;
            this.editorSequenceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.editorSequenceTableLayoutPanel.Controls.Add(this.editorSequencePanel, 0, 1);
            this.editorSequenceTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorSequenceTableLayoutPanel.Location = new System.Drawing.Point(3, 465);
            this.editorSequenceTableLayoutPanel.Name = "editorSequenceTableLayoutPanel";
            this.editorSequenceTableLayoutPanel.RowCount = 3;
            this.editorSequenceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.editorSequenceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.editorSequenceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.editorSequenceTableLayoutPanel.Size = new System.Drawing.Size(780, 70);
            this.editorSequenceTableLayoutPanel.TabIndex = 1;
            // 
            // editorSequencePanel
            // 
            this.editorSequencePanel.AutoScroll = true;
            this.editorSequencePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorSequencePanel.Location = new System.Drawing.Point(3, 4);
            this.editorSequencePanel.Name = "editorSequencePanel";
            this.editorSequencePanel.Size = new System.Drawing.Size(774, 62);
            this.editorSequencePanel.TabIndex = 0;
            // 
            // libraryPage
            // 
            this.libraryPage.BackColor = System.Drawing.Color.Transparent;
            this.libraryPage.Controls.Add(this.libraryMainSplitContainer);
            this.libraryPage.Location = new System.Drawing.Point(4, 52);
            this.libraryPage.Margin = new System.Windows.Forms.Padding(0);
            this.libraryPage.Name = "libraryPage";
            this.libraryPage.Size = new System.Drawing.Size(786, 538);
            this.libraryPage.TabIndex = 0;
            this.libraryPage.Text = "Sequence Library";
            this.libraryPage.UseVisualStyleBackColor = true;
            // 
            // libraryMainSplitContainer
            // 
            this.libraryMainSplitContainer.BackColor = System.Drawing.SystemColors.ControlDark;
            this.libraryMainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryMainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.libraryMainSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.libraryMainSplitContainer.Name = "libraryMainSplitContainer";
            this.libraryMainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // libraryMainSplitContainer.Panel1
            // 
            this.libraryMainSplitContainer.Panel1.Controls.Add(libraryUpperTableLayoutPanel);
            // 
            // libraryMainSplitContainer.Panel2
            // 
            this.libraryMainSplitContainer.Panel2.Controls.Add(this.progressBarPanel);
            this.libraryMainSplitContainer.Size = new System.Drawing.Size(786, 538);
            this.libraryMainSplitContainer.SplitterDistance = 363;
            this.libraryMainSplitContainer.SplitterWidth = 10;
            this.libraryMainSplitContainer.TabIndex = 1;
            // 
            // progressBarPanel
            // 
            this.progressBarPanel.AutoSize = true;
            this.progressBarPanel.CurrentProgress = 0;
            this.progressBarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarPanel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.progressBarPanel.Location = new System.Drawing.Point(0, 0);
            this.progressBarPanel.Margin = new System.Windows.Forms.Padding(0);
            this.progressBarPanel.Name = "progressBarPanel";
            this.progressBarPanel.Size = new System.Drawing.Size(786, 165);
            this.progressBarPanel.TabIndex = 0;
            // 
            // sequenceTabControl
            // 
            this.sequenceTabControl.Controls.Add(this.libraryPage);
            this.sequenceTabControl.Controls.Add(this.editorPage);
            this.sequenceTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sequenceTabControl.HotTrack = true;
            this.sequenceTabControl.ItemSize = new System.Drawing.Size(161, 48);
            this.sequenceTabControl.Location = new System.Drawing.Point(3, 3);
            this.sequenceTabControl.Name = "sequenceTabControl";
            this.sequenceTabControl.Padding = new System.Drawing.Point(50, 3);
            this.sequenceTabControl.SelectedIndex = 0;
            this.sequenceTabControl.Size = new System.Drawing.Size(794, 594);
            this.sequenceTabControl.TabIndex = 1;
            // 
            // editorPage
            // 
            this.editorPage.BackColor = System.Drawing.Color.Transparent;
            this.editorPage.Controls.Add(editorMainTableLayoutPanel);
            this.editorPage.Location = new System.Drawing.Point(4, 52);
            this.editorPage.Margin = new System.Windows.Forms.Padding(0);
            this.editorPage.Name = "editorPage";
            this.editorPage.Size = new System.Drawing.Size(786, 538);
            this.editorPage.TabIndex = 1;
            this.editorPage.Text = "Sequence Editor";
            this.editorPage.UseVisualStyleBackColor = true;
            // 
            // SequenceView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.sequenceTabControl);
            this.Name = "SequenceView";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(800, 600);
            libraryUpperTableLayoutPanel.ResumeLayout(false);
            libraryUpperTableLayoutPanel.PerformLayout();
            this.libraryRightTableLayoutPanel.ResumeLayout(false);
            this.libraryButtonTableLayoutPanel.ResumeLayout(false);
            this.libraryProfileDrawPanel.ResumeLayout(false);
            this.libraryProfileDrawPanel.PerformLayout();
            editorMainTableLayoutPanel.ResumeLayout(false);
            editorUpperTableLayoutPanel.ResumeLayout(false);
            this.editorProfileDrawPanel.ResumeLayout(false);
            this.editorProfileDrawPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.handlingOperationPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotatePictureBox)).EndInit();
            this.editorRightTableLayoutPanel.ResumeLayout(false);
            this.editorRightTableLayoutPanel.PerformLayout();
            this.editorButtonTableLayoutPanel.ResumeLayout(false);
            this.editorSequenceTableLayoutPanel.ResumeLayout(false);
            this.libraryPage.ResumeLayout(false);
            this.libraryMainSplitContainer.Panel1.ResumeLayout(false);
            this.libraryMainSplitContainer.Panel2.ResumeLayout(false);
            this.libraryMainSplitContainer.Panel2.PerformLayout();
            this.libraryMainSplitContainer.ResumeLayout(false);
            this.sequenceTabControl.ResumeLayout(false);
            this.editorPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Designer-created fields follow; several are moved, removed or added back at run time by
		/// the code above.
		/// </summary>
		private EvraTra.WindowsForms.NotSelectableButton libraryStartPauseButton;
		private EvraTra.WindowsForms.NotSelectableButton libraryStopButton;
		private System.Windows.Forms.TableLayoutPanel libraryRightTableLayoutPanel;
		private System.Windows.Forms.Panel libraryProfileDrawPanel;
		private System.Windows.Forms.Label libraryInstructionLabel;
		/// <summary>
		/// EnableUI and SwitchTabs remove and add this page, so the editor tab only exists while
		/// the page is in the tab control.
		/// </summary>
		private System.Windows.Forms.TabPage editorPage;
		private System.Windows.Forms.TabControl sequenceTabControl;
		private System.Windows.Forms.Panel editorProfileDrawPanel;
		private System.Windows.Forms.TableLayoutPanel editorRightTableLayoutPanel;
		private System.Windows.Forms.Label editorInstructionLabel;
		private System.Windows.Forms.TableLayoutPanel libraryButtonTableLayoutPanel;
		private EvraTra.WindowsForms.NotSelectableButton libraryAddButton;
		private EvraTra.WindowsForms.NotSelectableButton libraryEditButton;
		private EvraTra.WindowsForms.NotSelectableButton libraryCopyButton;
		private EvraTra.WindowsForms.NotSelectableButton libraryDeleteButton;
		private EvraTra.WindowsForms.NotSelectableButton libraryLoadButton;
		private EvraTra.WindowsForms.NotSelectableButton editorAddButton;
		private EvraTra.WindowsForms.NotSelectableButton editorUndoButton;
		private EvraTra.WindowsForms.NotSelectableButton editorClearStepsButton;
		private System.Windows.Forms.Label editorSequenceNameLabel;
		private DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.SequenceStepList sequenceStepList;
		private System.Windows.Forms.PictureBox rotatePictureBox;
		private System.Windows.Forms.TableLayoutPanel editorSequenceTableLayoutPanel;
		private EvraTra.WindowsForms.NotSelectableButton editorLoadButton;
		private System.Windows.Forms.TableLayoutPanel editorButtonTableLayoutPanel;
		private System.Windows.Forms.Panel editorSequencePanel;
		private System.Windows.Forms.SplitContainer libraryMainSplitContainer;
		private System.Windows.Forms.TabPage libraryPage;
		/// <summary>
		/// Fills the lower split panel until BuildSequenceList clears that panel and puts the
		/// sequence panel in its place.
		/// </summary>
		private DRADEREX.Pathfinder.CoreUserControls.UserControls.ProgressBarPanel progressBarPanel;
		private System.Windows.Forms.PictureBox handlingOperationPictureBox;

		#endregion
	}
}
