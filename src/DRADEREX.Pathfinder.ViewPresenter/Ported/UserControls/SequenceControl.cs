/*
 * These WinForms controls show one profile sequence as a single row: a cost cell, then one
 * SequenceStep per step of the ISequence, and each step shows up to two SequenceSubStep icons.
 * Clicks travel upward: a sub-step or the step's own panel raises StepClick, Sequence turns that
 * into a step selection, and Sequence then raises SequenceClick with the selected step's index.
 * Sequence keeps the selected step as a field. It works out step indexes from each control's
 * position in its TableLayoutPanel, so the cost label has to stay in position 0. Both controls
 * hook their mouse handlers when they load and unhook them in CleanupControls, which Dispose runs
 * on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;

using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    /// <summary>
    /// Carries the state of a sequence click; -1 in the index fields means no sequence or no step.
    /// In this file stepClickHelper fills only StepIndex and TotalSteps, and the Sequence itself is
    /// passed as the sender.
    /// </summary>
    internal class SequenceClickEventArgs : EventArgs
    {
        private Sequence affectedSequence;
        private int sequenceIndex;
        private int stepIndex;
        private int totalSteps;

        public SequenceClickEventArgs()
        {
            this.affectedSequence = null;
            this.sequenceIndex = -1;
            this.stepIndex = -1;
            this.totalSteps = 0;
        }

        public Sequence AffectedSequence
        {
            get { return this.affectedSequence; }
            set { this.affectedSequence = value; }
        }

        public int SequenceIndex
        {
            get { return this.sequenceIndex; }
            set { this.sequenceIndex = value; }
        }

        public int StepIndex
        {
            get { return this.stepIndex; }
            set { this.stepIndex = value; }
        }

        public int TotalSteps
        {
            get { return this.totalSteps; }
            set { this.totalSteps = value; }
        }
    }

    /// <summary>
    /// Holds two refresh options for the auto and favorite sequence lists; both start as Ignore, so
    /// a listener that gets the defaults does nothing.
    /// </summary>
    internal class AutoFavoritesStateChangedEventArgs : EventArgs
    {
        private DRADEREX.Pathfinder.ViewPresenter.Ported.Views.SequenceListRefreshOption autoOption;
        private DRADEREX.Pathfinder.ViewPresenter.Ported.Views.SequenceListRefreshOption favoriteOption;

        public AutoFavoritesStateChangedEventArgs()
        {
            this.autoOption = DRADEREX.Pathfinder.ViewPresenter.Ported.Views.SequenceListRefreshOption.Ignore;
            this.favoriteOption = DRADEREX.Pathfinder.ViewPresenter.Ported.Views.SequenceListRefreshOption.Ignore;
        }

        public DRADEREX.Pathfinder.ViewPresenter.Ported.Views.SequenceListRefreshOption AutoOption
        {
            get { return this.autoOption; }
            set { this.autoOption = value; }
        }

        public DRADEREX.Pathfinder.ViewPresenter.Ported.Views.SequenceListRefreshOption FavoriteOption
        {
            get { return this.favoriteOption; }
            set { this.favoriteOption = value; }
        }
    }

    /// <summary>
    /// Row control for one ISequence. Column 0 is the 75 px cost label and each later column holds
    /// a SequenceStep built from the profile's steps, so the control's Width follows the number of
    /// steps.
    /// </summary>
    internal class Sequence : DRADEREXUserControlBase
    {
        public delegate void SequenceClickEventHandler(object sender, SequenceClickEventArgs e);

        private bool isClickable;
        private bool isEditable;
        private bool isSelected;
        private int totalSteps;
        private SequenceStep selectedStep;
        private System.Drawing.Color lastLoadedSequenceColor;
        private System.Drawing.Color unselectedColor;
        private System.Drawing.Color selectedColor;
        private System.Drawing.Color selectedStepColor;
        private ISequence profileSequence;
        private int id;
        private bool isDisposed;

        private TableLayoutPanel sequenceTableLayout;
        private Label costLabel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The order matters here. IsEditable runs before the back colour is picked because its
        /// setter chooses unselectedColor, and ProfileSequence is assigned last because its setter
        /// calls Reload, which uses selectedStepColor when it builds the steps.
        /// </summary>
        public Sequence(int id, ISequence profileSequence, bool isEditable)
        {
            this.InitializeComponent();

            this.lastLoadedSequenceColor = System.Drawing.Color.LimeGreen;
            this.unselectedColor = System.Drawing.Color.Gray;
            this.selectedColor = System.Drawing.Color.RoyalBlue;
            this.selectedStepColor = System.Drawing.Color.Yellow;

            this.IsEditable = isEditable;

            if (profileSequence.IsDefault == true)
            {
                this.BackColor = lastLoadedSequenceColor;
            }
            else
            {
                this.BackColor = unselectedColor;
            }

            this.isClickable = true;
            this.isSelected = false;
            this.totalSteps = 0;
            this.selectedStep = null;
            this.id = id;
            this.ProfileSequence = profileSequence;

            this.Load += new EventHandler(this.UCSequence_Load);
        }

        /// <summary>
        /// A click on the table background or on the cost label goes through sequence_Click, which
        /// selects the first step.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            this.sequenceTableLayout.MouseClick += new MouseEventHandler(this.sequence_Click);
            this.costLabel.MouseClick += new MouseEventHandler(this.sequence_Click);
        }

        /// <summary>
        /// The finalizer path passes false, so the components container is not disposed there.
        /// </summary>
        ~Sequence()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hides the control, detaches its click handlers, then disposes every step control through
        /// ClearSteps.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            base.Visible = false;

            this.UnregisterUIEvents();

            this.ClearSteps();
        }

        /// <summary>
        /// Null checks let this run even when the designer fields were never created.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            if (this.sequenceTableLayout != null)
            {
                this.sequenceTableLayout.MouseClick -= new MouseEventHandler(this.sequence_Click);
            }

            if (this.costLabel != null)
            {
                this.costLabel.MouseClick -= new MouseEventHandler(this.sequence_Click);
            }
        }

        /// <summary>
        /// Acts like a left click on the row, so it selects step 0 only while IsClickable is true.
        /// </summary>
        public void SelectSequence()
        {
            this.sequence_Click(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// Works only when a step is already selected; it then moves the selection back to step 0
        /// even if IsClickable is false, and returns false when nothing was selected.
        /// </summary>
        public bool ResetStep()
        {
            bool resetSuccess;

            if (this.selectedStep != null)
            {
                this.stepClickHelper(this.FindSequenceStepAtIndex(0), true);

                resetSuccess = true;
            }
            else
            {
                resetSuccess = false;
            }

            return resetSuccess;
        }

        /// <summary>
        /// Moves the selection one step forward and ignores IsClickable. With 3 steps, index 0
        /// moves to 1, while index 2 moves to 0 only if wrapAround is set and otherwise returns
        /// false. It also returns false when no step is selected or the selected control is no
        /// longer in the layout.
        /// </summary>
        public bool AdvanceStep(bool wrapAround)
        {
            bool advanceSuccess;

            if (this.selectedStep != null)
            {
                SequenceStep newStep = null;

                int selectedStepIndex = this.FindIndexInStepList(this.selectedStep);

                if (selectedStepIndex == -1)
                {
                    return false;
                }
                else if (selectedStepIndex == (this.totalSteps - 1))
                {
                    if (wrapAround == true)
                    {
                        newStep = this.FindSequenceStepAtIndex(0);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    newStep = this.FindSequenceStepAtIndex(selectedStepIndex + 1);
                }

                this.stepClickHelper(newStep, true);

                advanceSuccess = true;
            }
            else
            {
                advanceSuccess = false;
            }

            return advanceSuccess;
        }

        /// <summary>
        /// With no step selected, FindIndexInStepList returns -1, so this is true in that case only
        /// when totalSteps is 0.
        /// </summary>
        public bool AtEnd
        {
            get
            {
                int selectedStepIndex = this.FindIndexInStepList(this.selectedStep);

                if (selectedStepIndex == (this.totalSteps - 1))
                {
                    return true;
                }

                return false;
            }
        }

        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Reads and writes straight through to the profile sequence; the control does not redraw.
        /// </summary>
        public string SequenceName
        {
            get { return this.profileSequence.Name; }
            set { this.profileSequence.Name = value; }
        }

        /// <summary>
        /// Any assignment, even of the same object, rebuilds all step controls and resets the width
        /// through Reload.
        /// </summary>
        public ISequence ProfileSequence
        {
            get { return this.profileSequence; }

            set
            {
                this.profileSequence = value;
                this.Reload();
            }
        }

        public bool IsClickable
        {
            get { return this.isClickable; }
            set { this.isClickable = value; }
        }

        /// <summary>
        /// Only changes which colour the row uses when unselected; BackColor is not updated here,
        /// so the change shows on the next deselect.
        /// </summary>
        public bool IsEditable
        {
            get { return this.isEditable; }

            set
            {
                this.isEditable = value;

                if (this.isEditable == false)
                {
                    this.unselectedColor = System.Drawing.Color.Gray;
                }
                else
                {
                    this.unselectedColor = System.Drawing.Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Selecting enlarges the cost text to 14 bold and uses selectedColor. Deselecting also
        /// clears the step highlight, returns the cost text to 10 regular, and uses the default
        /// colour for the default sequence and unselectedColor for any other.
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }

            set
            {
                this.isSelected = value;

                if (this.isSelected == true)
                {
                    this.ReplaceCostLabelFont(14f, FontStyle.Bold);
                    this.BackColor = selectedColor;
                }

                if (this.isSelected == false)
                {
                    if (this.selectedStep != null)
                    {
                        this.selectedStep.IsSelected = false;
                        this.selectedStep = null;
                    }

                    this.ReplaceCostLabelFont(10f, FontStyle.Regular);

                    if (this.profileSequence.IsDefault == true)
                    {
                        this.BackColor = this.lastLoadedSequenceColor;
                    }
                    else
                    {
                        this.BackColor = this.unselectedColor;
                    }
                }
            }
        }

        /// <summary>
        /// The Font property may keep a different object than the one assigned, so the method
        /// checks which font the label holds afterwards and disposes the other one, leaving only
        /// the label's font alive.
        /// </summary>
        private void ReplaceCostLabelFont(float emSize, FontStyle style)
        {
            Font oldFont = this.costLabel.Font;
            Font newFont = new Font(oldFont.FontFamily, emSize, style);

            this.costLabel.Font = newFont;

            if (object.ReferenceEquals(this.costLabel.Font, newFont) == true)
            {
                oldFont.Dispose();
            }
            else
            {
                newFont.Dispose();
            }
        }

        /// <summary>
        /// Zero-based position among the step controls, not counting the cost label; -1 when no
        /// step is selected.
        /// </summary>
        public int SelectedStepIndex
        {
            get
            {
                if (this.selectedStep != null)
                {
                    return this.FindIndexInStepList(this.selectedStep);
                }
                else
                {
                    return -1;
                }
            }
        }

        public System.Drawing.Color SelectedColor
        {
            get { return this.selectedColor; }
            set { this.selectedColor = value; }
        }

        public System.Drawing.Color DefaultSequenceColor
        {
            get { return this.lastLoadedSequenceColor; }
            set { this.lastLoadedSequenceColor = value; }
        }

        /// <summary>
        /// Pushes the colour to every existing step; steps built later get it in BuildStep.
        /// </summary>
        public System.Drawing.Color SelectedStepColor
        {
            get { return this.selectedStepColor; }
            set
            {
                this.selectedStepColor = value;

                foreach (Control tableCell in this.sequenceTableLayout.Controls)
                {
                    SequenceStep stepControl = tableCell as SequenceStep;

                    if (stepControl != null)
                    {
                        stepControl.SelectedColor = this.selectedStepColor;
                    }
                }
            }
        }

        /// <summary>
        /// Call this after exactly one step has been appended to or removed from
        /// profileSequence.Steps. On add, the last step is built and flagged as first when it is
        /// the only one, and the row grows by its width plus 6 for its 3 px left and right margins.
        /// On remove, Count already equals the old last index, so with 4 steps cut to 3, index 3
        /// finds the fourth control. The cost label text is not updated here.
        /// </summary>
        public void RefreshSteps(bool isAddStep)
        {
            if (isAddStep == true)
            {
                ISequenceStep step = this.profileSequence.Steps[this.profileSequence.Steps.Count - 1];
                SequenceStep sequenceStep = this.BuildStep(step, this.profileSequence.Steps.Count == 1);

                this.sequenceTableLayout.Controls.Add(sequenceStep);

                this.totalSteps++;

                this.Width += sequenceStep.Width + 6;
            }
            else
            {
                SequenceStep sequenceStep = this.FindSequenceStepAtIndex(this.profileSequence.Steps.Count);

                this.Width -= sequenceStep.Width + 6;

                sequenceStep.StepClick -= new SequenceStep.StepClickedEventHandler(this.sequenceStep_StepClick);

                this.sequenceTableLayout.Controls.Remove(sequenceStep);
                sequenceStep.Dispose();

                this.totalSteps--;
            }
        }

        /// <summary>
        /// Walks backwards over the controls so handlers are detached and controls disposed before
        /// the collection is emptied. The cost label is then put back at cell 0,0, which
        /// FindIndexInStepList depends on, and the width goes back to the 75 px cost column.
        /// </summary>
        public void ClearSteps()
        {
            // remove all control/resources assigned to the previously loaded sequence steps
            for (int i = this.sequenceTableLayout.Controls.Count - 1; i >= 0; i--)
            {
                Control control = this.sequenceTableLayout.Controls[i];
                if (control is SequenceStep)
                {
                    SequenceStep sequenceStep = control as SequenceStep;
                    sequenceStep.StepClick -= new SequenceStep.StepClickedEventHandler(this.sequenceStep_StepClick);
                    sequenceStep.Dispose();
                }
            }

            this.sequenceTableLayout.Controls.Clear();
            this.sequenceTableLayout.Controls.Add(this.costLabel, 0, 0);
            this.Width = 75;
            this.totalSteps = 0;
        }

        /// <summary>
        /// Handlers are attached when the control loads, not in the constructor.
        /// </summary>
        private void UCSequence_Load(object sender, EventArgs e)
        {
            this.RegisterUIEvents();
        }

        public event SequenceClickEventHandler SequenceClick;

        /// <summary>
        /// Clicks on a step respect IsClickable.
        /// </summary>
        private void sequenceStep_StepClick(object sender)
        {
            this.stepClickHelper(sender as SequenceStep, false);
        }

        /// <summary>
        /// With no steps, the helper gets null, which clears any selection but still raises
        /// SequenceClick with StepIndex -1.
        /// </summary>
        private void sequence_Click(object sender, MouseEventArgs e)
        {
            this.stepClickHelper(this.FindSequenceStepAtIndex(0), false);
        }

        /// <summary>
        /// Counts only SequenceStep controls, so the cost label is skipped; returns null when index
        /// is negative or past the last step.
        /// </summary>
        private SequenceStep FindSequenceStepAtIndex(int index)
        {
            int i = 0;

            foreach (Control control in this.sequenceTableLayout.Controls)
            {
                SequenceStep sequenceStep = control as SequenceStep;

                if (sequenceStep != null)
                {
                    if (index == i)
                    {
                        return sequenceStep;
                    }

                    i++;
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the raw control position minus one, so it gives correct step indexes only while the
        /// cost label sits first and every other control is a step; for example, the control at
        /// position 1 is step 0.
        /// </summary>
        private int FindIndexInStepList(SequenceStep step)
        {
            int stepIndex = -1;

            for (int i = 0; i < this.sequenceTableLayout.Controls.Count; i++)
            {
                if (step == this.sequenceTableLayout.Controls[i])
                {
                    // subtract 1, since the first position in the TableLayout is for the total cost of the sequence
                    stepIndex = i - 1;

                    break;
                }
            }

            return stepIndex;
        }

        /// <summary>
        /// Removes the highlight from the old step, highlights the new one and then notifies
        /// listeners, unless the row is not clickable and no override was given. TotalSteps counts
        /// the layout controls minus the cost label, so a row with 3 steps reports 3.
        /// </summary>
        private void stepClickHelper(SequenceStep newStep, bool overrideClickable)
        {
            if ((this.isClickable == true) || (overrideClickable == true))
            {
                if (this.selectedStep != null)
                {
                    this.selectedStep.IsSelected = false;
                }

                if (newStep == null)
                {
                    this.selectedStep = null;
                }
                else
                {
                    this.selectedStep = newStep;
                    this.selectedStep.IsSelected = true;
                }

                if (this.SequenceClick != null)
                {
                    SequenceClickEventArgs eventArgs = new SequenceClickEventArgs();
                    eventArgs.StepIndex = this.SelectedStepIndex;
                    eventArgs.TotalSteps = this.sequenceTableLayout.Controls.Count - 1;

                    this.SequenceClick(this, eventArgs);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole row from the profile sequence. The cost is shown with two decimals
        /// (12.5 becomes "12.50"), only the first step is flagged as first, and the width is 75
        /// plus each step width plus 6; for two steps 60 and 80 px wide that gives 75 + 66 + 86 =
        /// 227.
        /// </summary>
        private void Reload()
        {
            this.ClearSteps();

            this.costLabel.Text = string.Format("{0:0.00}", this.profileSequence.Cost);

            int width = 75;
            bool isFirstStep = true;

            foreach (ISequenceStep step in this.profileSequence.Steps)
            {
                SequenceStep sequenceStep = this.BuildStep(step, isFirstStep);
                this.sequenceTableLayout.Controls.Add(sequenceStep);

                width += sequenceStep.Width + 6;
                isFirstStep = false;
                this.totalSteps++;
            }

            this.Width = width;
        }

        /// <summary>
        /// Builds the step label from the current profile's features. A closing step on a butt
        /// plate is labelled with the features on either side of it (index - 1 and index + 1). Any
        /// other step is labelled with its own feature, plus its adjacent feature when
        /// AdjacentProfileFeatureIndex is non-zero, so 0 counts as having no adjacent feature. The
        /// first-step override is written to the object returned by Clone, not to the step passed
        /// in.
        /// </summary>
        private SequenceStep BuildStep(ISequenceStep step, bool isFirstStep)
        {
            string stepLabel = string.Empty;

            // build the step label for closed Butt plates, since they require 2 wireframe indexes
            if ((DRADEREX.Pathfinder.Business.Managers.CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures[step.ProfileFeatureIndex].ProfileFeatureType == ProfileFeatureType.ButtPlate) && (step.StepType == SequenceStepType.Close))
            {
                stepLabel = WireframeManager.Instance.GetProfileFeatureLabel(DRADEREX.Pathfinder.Business.Managers.CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures, step.ProfileFeatureIndex - 1) +
                    " / " +
                    WireframeManager.Instance.GetProfileFeatureLabel(DRADEREX.Pathfinder.Business.Managers.CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures, step.ProfileFeatureIndex + 1);
            }
            // build the step label for a step with an adjacent feature
            else if (step.AdjacentProfileFeatureIndex != 0)
            {
                stepLabel = WireframeManager.Instance.GetProfileFeatureLabel(DRADEREX.Pathfinder.Business.Managers.CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures, step.ProfileFeatureIndex) +
                    " / " +
                    WireframeManager.Instance.GetProfileFeatureLabel(DRADEREX.Pathfinder.Business.Managers.CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures, step.AdjacentProfileFeatureIndex);
            }
            // build the label for a single-feature sequence step
            else
            {
                stepLabel = WireframeManager.Instance.GetProfileFeatureLabel(DRADEREX.Pathfinder.Business.Managers.CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures, step.ProfileFeatureIndex);
            }

            ISequenceStep clonedProfileSequenceStep = (ISequenceStep)step.Clone();

            if (isFirstStep == true)
            {
                // ignore the manipulation requirement on the first step, since the feature
                // would be left in its same position
                clonedProfileSequenceStep.Manipulation = SequenceStepManipulation.None;
            }

            SequenceStep sequenceStep = new SequenceStep(clonedProfileSequenceStep, stepLabel);
            sequenceStep.StepClick += new SequenceStep.StepClickedEventHandler(this.sequenceStep_StepClick);
            sequenceStep.SelectedColor = this.selectedStepColor;

            return sequenceStep;
        }

        /// <summary>
        /// If this is called from another thread, it queues itself on the UI thread and returns
        /// without marking the control disposed, so the queued call does the cleanup. Once
        /// isDisposed is set, later calls go straight to the base class, so the cleanup runs only
        /// once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            #region Form is already Disposed

            // short circuit if form is already disposed alooow object to loop back through Dispose to complete
            if (this.isDisposed == true)
            {
                base.Dispose(disposing);
                return;
            }

            #endregion

            #region Form NOT Disposed

            if (this.InvokeRequired == true)
            {
                DisposeDelegate d = new DisposeDelegate(this.Dispose);
                object[] args = new object[] { disposing };
                this.BeginInvoke(d, args);
                return;
            }
            else
            {
                this.CleanupControls();

                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            this.isDisposed = true;
            base.Dispose(disposing);

            #endregion
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sequenceTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.costLabel = new System.Windows.Forms.Label();
            this.sequenceTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // sequenceTableLayout
            // 
            this.sequenceTableLayout.BackColor = System.Drawing.Color.Transparent;
            this.sequenceTableLayout.ColumnCount = 2;
            this.sequenceTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.sequenceTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sequenceTableLayout.Controls.Add(this.costLabel, 0, 0);
            this.sequenceTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sequenceTableLayout.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.sequenceTableLayout.Location = new System.Drawing.Point(0, 0);
            this.sequenceTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.sequenceTableLayout.Name = "sequenceTableLayout";
            this.sequenceTableLayout.RowCount = 1;
            this.sequenceTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sequenceTableLayout.Size = new System.Drawing.Size(75, 44);
            this.sequenceTableLayout.TabIndex = 0;
            // 
            // costLabel
            // 
            this.costLabel.AutoSize = true;
            this.costLabel.BackColor = System.Drawing.Color.Transparent;
            this.costLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.costLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.costLabel.Location = new System.Drawing.Point(3, 0);
            this.costLabel.Name = "costLabel";
            this.costLabel.Size = new System.Drawing.Size(69, 44);
            this.costLabel.TabIndex = 0;
            this.costLabel.Text = "0.00";
            this.costLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Sequence
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.sequenceTableLayout);
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.Name = "UCSequence";
            this.Size = new System.Drawing.Size(75, 44);
            this.sequenceTableLayout.ResumeLayout(false);
            this.sequenceTableLayout.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// One step cell: an optional orientation icon followed by an optional activity icon, framed by
    /// two drawn vertical lines, with selection shown through the back colour.
    /// </summary>
    internal class SequenceStep : DRADEREXUserControlBase
    {
        public delegate void StepClickedEventHandler(object sender);

        private bool isSelected;
        private System.Drawing.Color borderColor;
        private System.Drawing.Color selectedColor;
        private ISequenceStep sequenceStep;
        private SequenceSubStep orientationSubStep;
        private SequenceSubStep activitySubStep;

        private bool isDisposed;

        private TableLayoutPanel stepTableLayoutPanel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The orientation icon depends on the Count and Flip bits of Manipulation, and a set
        /// Reverse bit inverts both. Both shifts give Turn, only orientation gives Flip, and only
        /// position gives Rotate; for example, Count with Reverse gives Flip. The column counter
        /// places the activity icon in column 0 when there is no orientation icon.
        /// </summary>
        public SequenceStep(ISequenceStep step, string segmentLabel)
        {
            this.InitializeComponent();

            this.sequenceStep = step;
            this.isSelected = false;

            int totalWidth = 0;
            int column = 0;

            // determine whether we need to orient the feature
            this.orientationSubStep = null;
            bool positionShift = ((step.Manipulation & SequenceStepManipulation.Count) > 0);
            bool orientationShift = ((step.Manipulation & SequenceStepManipulation.Flip) > 0);
            bool isReversed = ((step.Manipulation & SequenceStepManipulation.Reverse) > 0);

            if (isReversed == true)
            {
                positionShift = !positionShift;
                orientationShift = !orientationShift;
            }

            if ((positionShift == true) && (orientationShift == true))
            {
                this.orientationSubStep = new SequenceSubStep(SequenceStepActivity.Turn);
            }
            else if (orientationShift == true)
            {
                this.orientationSubStep = new SequenceSubStep(SequenceStepActivity.Flip);
            }
            else if (positionShift == true)
            {
                this.orientationSubStep = new SequenceSubStep(SequenceStepActivity.Rotate);
            }

            if (this.orientationSubStep != null)
            {
                this.stepTableLayoutPanel.Controls.Add(this.orientationSubStep, column, 0);
                column++;
                totalWidth += this.orientationSubStep.Width + 6;
            }

            // determine whether we need to bend, radius or close the feature
            this.activitySubStep = null;

            // Bend and Radius map directly. Close becomes InsideClose when the FlipOut bit is set
            // and OutsideClose otherwise, and any other step type adds no activity icon.
            if (step.StepType == SequenceStepType.Bend)
            {
                this.activitySubStep = new SequenceSubStep(SequenceStepActivity.Bend, segmentLabel);
            }
            else if (step.StepType == SequenceStepType.Radius)
            {
                this.activitySubStep = new SequenceSubStep(SequenceStepActivity.Radius, segmentLabel);
            }
            else if (step.StepType == SequenceStepType.Close)
            {
                if ((step.Manipulation & SequenceStepManipulation.FlipOut) > 0)
                {
                    this.activitySubStep = new SequenceSubStep(SequenceStepActivity.InsideClose, segmentLabel);
                }
                else
                {
                    this.activitySubStep = new SequenceSubStep(SequenceStepActivity.OutsideClose, segmentLabel);
                }
            }

            if (this.activitySubStep != null)
            {
                this.stepTableLayoutPanel.Controls.Add(this.activitySubStep, column, 0);
                column++;
                totalWidth += this.activitySubStep.Width + 6;
            }

            // Each icon adds its width plus 6, and 2 more px are added on top, so a step with no
            // icons is 2 px wide.
            this.Width = totalWidth + 2;

            this.borderColor = System.Drawing.Color.Black;
            this.selectedColor = System.Drawing.Color.Yellow;

            this.Load += new EventHandler(this.UCSequenceStep_Load);
        }

        /// <summary>
        /// Clicks on the panel or on either icon all raise StepClick.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            this.stepTableLayoutPanel.MouseClick += new MouseEventHandler(this.stepTableLayoutPanel_MouseClick);

            if (this.orientationSubStep != null)
            {
                this.orientationSubStep.SubStepClick += new SequenceSubStep.SubStepClickEventHandler(this.subStepControl_SubStepClick);
            }

            if (this.activitySubStep != null)
            {
                this.activitySubStep.SubStepClick += new SequenceSubStep.SubStepClickEventHandler(this.subStepControl_SubStepClick);
            }
        }

        ~SequenceStep()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hides the control and detaches its handlers; the sub-step controls are not disposed
        /// here.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();

            base.Visible = false;

            this.UnregisterUIEvents();
        }

        protected override void UnregisterUIEvents()
        {
            this.stepTableLayoutPanel.MouseClick -= new MouseEventHandler(this.stepTableLayoutPanel_MouseClick);

            if (this.orientationSubStep != null)
            {
                this.orientationSubStep.SubStepClick -= new SequenceSubStep.SubStepClickEventHandler(this.subStepControl_SubStepClick);
            }

            if (this.activitySubStep != null)
            {
                this.activitySubStep.SubStepClick -= new SequenceSubStep.SubStepClickEventHandler(this.subStepControl_SubStepClick);
            }
        }

        public ISequenceStep Step
        {
            get { return this.sequenceStep; }
        }

        public System.Drawing.Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        public System.Drawing.Color SelectedColor
        {
            get { return this.selectedColor; }
            set { this.selectedColor = value; }
        }

        /// <summary>
        /// Only repaints the background; changing SelectedColor alone does not restyle a step that
        /// is already selected.
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                this.isSelected = value;

                if (this.isSelected == true)
                {
                    this.BackColor = selectedColor;
                }
                else
                {
                    this.BackColor = Color.Transparent;
                }
            }
        }

        private void UCSequenceStep_Load(object sender, EventArgs e)
        {
            this.RegisterUIEvents();
        }

        public event StepClickedEventHandler StepClick;

        /// <summary>
        /// Raises StepClick with this step as the sender, whatever the original sender was, so
        /// Sequence can find the step in its layout.
        /// </summary>
        private void subStepControl_SubStepClick(object sender)
        {
            if (this.StepClick != null)
            {
                this.StepClick(this);
            }
        }

        private void stepTableLayoutPanel_MouseClick(object sender, MouseEventArgs e)
        {
            this.subStepControl_SubStepClick(sender);
        }

        /// <summary>
        /// The separators are drawn before the base paint runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.InitializeSeparator(e.Graphics);

            base.OnPaint(e);
        }

        /// <summary>
        /// Draws 1.5 px lines at the left and right edges, 5 px shorter than the control at the top
        /// and at the bottom.
        /// </summary>
        private void InitializeSeparator(Graphics graphics)
        {
            Pen borderPen = new Pen(this.borderColor, 1.5f);

            graphics.DrawLine(borderPen, 0, 5, 0, this.Height - 5);
            graphics.DrawLine(borderPen, this.Width - 1, 5, this.Width - 1, this.Height - 5);
            borderPen.Dispose();
        }

        /// <summary>
        /// Same pattern as in Sequence: calls from another thread are queued on the UI thread, and
        /// isDisposed makes sure the cleanup runs only once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            #region Form is already Disposed

            // short circuit if form is already disposed alooow object to loop back through Dispose to complete
            if (this.isDisposed == true)
            {
                base.Dispose(disposing);
                return;
            }

            #endregion

            #region Form NOT Disposed

            if (this.InvokeRequired == true)
            {
                DisposeDelegate d = new DisposeDelegate(this.Dispose);
                object[] args = new object[] { disposing };
                this.BeginInvoke(d, args);
                return;
            }
            else
            {
                this.CleanupControls();

                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            this.isDisposed = true;
            base.Dispose(disposing);

            #endregion
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.stepTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // stepTableLayoutPanel
            // 
            this.stepTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.stepTableLayoutPanel.ColumnCount = 3;
            this.stepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.stepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.stepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.stepTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.stepTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.stepTableLayoutPanel.Name = "stepTableLayoutPanel";
            this.stepTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.stepTableLayoutPanel.RowCount = 1;
            this.stepTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.stepTableLayoutPanel.Size = new System.Drawing.Size(200, 44);
            this.stepTableLayoutPanel.TabIndex = 0;
            // 
            // SequenceStep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.stepTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Name = "UCSequenceStep";
            this.Size = new System.Drawing.Size(200, 44);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
