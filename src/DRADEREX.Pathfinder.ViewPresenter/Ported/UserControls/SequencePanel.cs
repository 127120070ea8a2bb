/*
 * Hosts a scrollable single-column list of Sequence rows under a toolbar that holds two image
 * buttons and two status labels. The host fills the list through AddSequence and the
 * RemoveSequence methods, and each added row's click is routed through sequence_SequenceClick.
 * That handler keeps one row selected at a time, rewrites both labels and re-raises the click with
 * the row and its list position filled in. The two toolbar buttons move
 * MachineProfile.Instance.SequenceScreenOption between its states, refresh the button images and
 * raise AutoFavoritesStateChanged so the host can add or remove rows. Button handlers are attached
 * on Load and detached during cleanup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;
using DRADEREX.Pathfinder.Utilities.Delegates;

using DRADEREX.Pathfinder.CoreUserControls;
using EvraTra.Common;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    internal class SequencePanel : DRADEREXUserControlBase
    {
        #region Constants
        /// <summary>
        /// Format string that takes one number, the running count of unnamed sequences, to build a
        /// default name.
        /// </summary>
        private static readonly string autoSequenceNameText = FormResource.DefaultAutoSequenceName;
        private static readonly string noSequenceSelectedText = FormResource.NoSelectedSequenceText;
        private static readonly string pleaseWaitText = FormResource.PleaseWait;
        /// <summary>
        /// Format string filled with the 1-based row position, the row count and the sequence name.
        /// </summary>
        private static readonly string selectedSequenceText = FormResource.SelectedSequenceText;
        /// <summary>
        /// Format string filled with the 1-based step position and the total number of steps.
        /// </summary>
        private static readonly string selectedStepText = FormResource.SelectedSequenceStepText;
        #endregion

        #region Class Variables
        /// <summary>
        /// Row currently marked as selected, or null when none is; RemoveSteps needs it to be set.
        /// </summary>
        private Sequence selectedSequence;            // sequence user selects in sequence panel

        private Color selectedStepColor;              // color used in display selected step
        private Color selectedSequenceColor;          // color used in display selected sequence
        /// <summary>
        /// Counter behind default names; it is only reset when the non-editable rows are removed.
        /// </summary>
        private int autoSequenceCount;
        private bool isFrozen;
        /// <summary>
        /// Set after the first Dispose pass so that controls are cleaned up only once.
        /// </summary>
        private bool isDisposed;
        #endregion

        #region Designer Variables
        private System.ComponentModel.IContainer components;
        private Label selectedSequenceLabel;
        private TableLayoutPanel sequenceTableLayoutPanel;
        private Label stepLabel;
        private TableLayoutPanel toolbarTableLayoutPanel;
        private DRADEREXImageButton48 showAutoButton;
        private DRADEREXImageButton48 showFavoritesButton;
        private Panel panel1;
        #endregion

        #region Delegates
        public delegate void SequencePanelClickEventHandler(object sender, SequenceClickEventArgs e);
        public delegate void AutoFavoritesStateChangedEventHandler(object sender, AutoFavoritesStateChangedEventArgs e);
        public delegate void MaximizeClickEventHandler(object sender, System.EventArgs e);
        public delegate void MinimizeClickEventHandler(object sender, System.EventArgs e);
        #endregion

        #region Constructors
        /// <summary>
        /// Layout is built first because the initializers that follow set images on the buttons it
        /// creates.
        /// </summary>
        public SequencePanel()
        {
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            // Button handlers are attached later, in SequencePanel_Load, rather than here.
            Load += new EventHandler(SequencePanel_Load);
        }
        #endregion

        #region Public Methods
        public Sequence AddSequence(int id, ISequence sequence, bool isEditable)
        {
            // An empty name is replaced on the passed ISequence itself, so the caller sees it too;
            // the first two unnamed sequences get the counts 1 and 2 in autoSequenceNameText.
            if (sequence.Name.CompareTo("") == 0)
            {
                sequence.Name = String.Format(autoSequenceNameText, ++autoSequenceCount);
            }
            Sequence newSequence = new Sequence(id, sequence, isEditable);
            // New rows take the panel's current colours, and the colour setters below update rows
            // that already exist.
            newSequence.SelectedColor = selectedSequenceColor;
            newSequence.SelectedStepColor = selectedStepColor;
            // The row's clicks reach sequence_SequenceClick, which makes the row the selection and
            // re-raises the click to the host.
            newSequence.SequenceClick += new Sequence.SequenceClickEventHandler(sequence_SequenceClick);

            sequenceTableLayoutPanel.Controls.Add(newSequence);

            return newSequence;
        }

        /// <summary>
        /// Removes every row whose IsEditable flag matches the argument and leaves the other rows
        /// in place.
        /// </summary>
        public void RemoveSequences(bool isEditable)
        {
            // Walks backwards so that removing a row never shifts a row that has not been checked
            // yet.
            for (Int32 i = sequenceTableLayoutPanel.Controls.Count - 1; i >= 0; i--)
            {
                Sequence removeSequence = sequenceTableLayoutPanel.Controls[i] as Sequence;
                if (removeSequence.IsEditable == isEditable)
                {
                    if (removeSequence == selectedSequence)
                    {
                        selectedSequence = null;
                        ResetSelectedSequence();
                    }
                    removeSequence.SequenceClick -= new Sequence.SequenceClickEventHandler(sequence_SequenceClick);
                    removeSequence.Dispose();
                    sequenceTableLayoutPanel.Controls.Remove(removeSequence);
                }
            }

            if (!isEditable)
            {
                // With the non-editable rows gone, default names start again from 1.
                autoSequenceCount = 0;
            }
        }

        /// <summary>
        /// Returns false only when the list ends up empty, and true both when another row got the
        /// selection and when no row matched.
        /// </summary>
        public bool RemoveSequence(ISequence sequence)
        {
            int removeSequenceIndex = -1;
            for (var i = 0; i < sequenceTableLayoutPanel.Controls.Count; i++)
            {
                Sequence thisSequence = sequenceTableLayoutPanel.Controls[i] as Sequence;
                // Rows are matched by reference to the ISequence they were built from.
                if (thisSequence != null && thisSequence.ProfileSequence == sequence)
                {
                    removeSequenceIndex = i;
                    break;
                }
            }
            if (-1 != removeSequenceIndex)
            {
                Sequence removeSequence = sequenceTableLayoutPanel.Controls[removeSequenceIndex] as Sequence;
                removeSequence.SequenceClick -= new Sequence.SequenceClickEventHandler(sequence_SequenceClick);
                // Disposing a WinForms control also takes it out of its parent's Controls, so the
                // row after it moves into removeSequenceIndex.
                removeSequence.Dispose();

                // Example with three rows: removing index 1 leaves two rows and selects the new
                // index 1, while removing index 2 fails this test and selects the last row, index
                // 1.
                if (removeSequenceIndex < sequenceTableLayoutPanel.Controls.Count)
                {
                    (sequenceTableLayoutPanel.Controls[removeSequenceIndex] as Sequence).SelectSequence();
                }
                else if (sequenceTableLayoutPanel.Controls.Count > 0)
                {
                    (sequenceTableLayoutPanel.Controls[sequenceTableLayoutPanel.Controls.Count - 1] as Sequence).SelectSequence();
                }
                else
                {
                    selectedSequence = null;
                    // With no rows left, both labels go back to the no-selection state.
                    ResetSelectedSequence();
                    return false;
                }
            }
            return true;
        }

        public void RemoveSteps()
        {
            // Clears the steps of the selected row, so a row has to be selected before this is
            // called.
            selectedSequence.ClearSteps();
        }

        #endregion

        #region Public Events
        /// <summary>
        /// Raised after a row click, with AffectedSequence and SequenceIndex set on the passed
        /// args.
        /// </summary>
        public event SequencePanelClickEventHandler SequenceClick;
        /// <summary>
        /// Raised after either toolbar button, carrying whether auto and favourite rows should be
        /// added, removed or left alone.
        /// </summary>
        public event AutoFavoritesStateChangedEventHandler AutoFavoritesStateChanged;
        public event MaximizeClickEventHandler MaximizeButtonClick;
        public event MinimizeClickEventHandler MinimizeButtonClick;
        #endregion

        #region Methods

        #region Initialization
        private void InitializeInstanceVariables()
        {
            // default values
            selectedSequence = null;
            selectedSequenceColor = Color.RoyalBlue;
            selectedStepColor = Color.Yellow;
            autoSequenceCount = 0;
            isFrozen = false;
        }

        /// <summary>
        /// Both buttons start with their Off images, and UpdatePushButtonStatus replaces them after
        /// each toolbar click.
        /// </summary>
        private void InitializeUI()
        {
            // set images
            toolbarTableLayoutPanel.BackgroundImage = ImageFactory.GetImage(ImageFactory.ImageLibrary.Image48, ImageFactory.ImageCategory.Frame, "ToolBarBackground3");
            showAutoButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Image48, ImageFactory.ImageCategory.Button, "AutoSequencesOff_48");
            showFavoritesButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Image48, ImageFactory.ImageCategory.Button, "FavoriteSequencesOff_48");
        }

        /// <summary>
        /// Called from the Load handler, and UnregisterUIEvents undoes it during cleanup.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();
            showFavoritesButton.Click += new EventHandler(showFavoritesButton_Click);
            showAutoButton.Click += new EventHandler(showAutoButton_Click);
        }

        private void TranslateUIText()
        {
        }

        /// <summary>
        /// Toolbar row is fixed at 58 pixels; its middle row holds the 48 pixel buttons in columns
        /// 1 and 3 and the selection and step labels in columns 5 and 6, and the list below grows
        /// one row per added sequence.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolbarTableLayoutPanel = new TableLayoutPanel();
            this.showFavoritesButton = new DRADEREXImageButton48();
            this.showAutoButton = new DRADEREXImageButton48();
            this.stepLabel = new Label();
            this.selectedSequenceLabel = new Label();
            this.panel1 = new Panel();
            this.sequenceTableLayoutPanel = new TableLayoutPanel();
            TableLayoutPanel mainTableLayoutPanel = new TableLayoutPanel();
            mainTableLayoutPanel.SuspendLayout();
            this.toolbarTableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.AutoSize = true;
            mainTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            mainTableLayoutPanel.ColumnCount = 1;
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mainTableLayoutPanel.Controls.Add(this.toolbarTableLayoutPanel, 0, 0);
            mainTableLayoutPanel.Controls.Add(this.panel1, 0, 1);
            mainTableLayoutPanel.Dock = DockStyle.Fill;
            mainTableLayoutPanel.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            mainTableLayoutPanel.Location = new Point(0, 0);
            mainTableLayoutPanel.Margin = new Padding(0);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 2;
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            mainTableLayoutPanel.Size = new Size(524, 158);
            mainTableLayoutPanel.TabIndex = 0;
            // 
            // toolbarTableLayoutPanel
            // 
            this.toolbarTableLayoutPanel.ColumnCount = 7;
            this.toolbarTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1F));
            this.toolbarTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            this.toolbarTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1F));
            this.toolbarTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            this.toolbarTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.toolbarTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 61F));
            this.toolbarTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.toolbarTableLayoutPanel.Controls.Add(this.showFavoritesButton, 3, 1);
            this.toolbarTableLayoutPanel.Controls.Add(this.showAutoButton, 1, 1);
            this.toolbarTableLayoutPanel.Controls.Add(this.stepLabel, 6, 1);
            this.toolbarTableLayoutPanel.Controls.Add(this.selectedSequenceLabel, 5, 1);
            this.toolbarTableLayoutPanel.Dock = DockStyle.Fill;
            this.toolbarTableLayoutPanel.Location = new Point(0, 0);
            this.toolbarTableLayoutPanel.Margin = new Padding(0);
            this.toolbarTableLayoutPanel.Name = "toolbarTableLayoutPanel";
            this.toolbarTableLayoutPanel.RowCount = 3;
            this.toolbarTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.toolbarTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.toolbarTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.toolbarTableLayoutPanel.Size = new Size(524, 58);
            this.toolbarTableLayoutPanel.TabIndex = 1;
            // 
            // showFavoritesButton
            // 
            this.showFavoritesButton.BackColor = SystemColors.Control;
            this.showFavoritesButton.Dock = DockStyle.Fill;
            this.showFavoritesButton.FlatAppearance.BorderSize = 0;
            this.showFavoritesButton.FlatStyle = FlatStyle.Flat;
            this.showFavoritesButton.Location = new Point(56, 5);
            this.showFavoritesButton.Margin = new Padding(0);
            this.showFavoritesButton.Name = "showFavoritesButton";
            this.showFavoritesButton.Size = new Size(48, 48);
            this.showFavoritesButton.TabIndex = 10;
            this.showFavoritesButton.UseVisualStyleBackColor = false;
            // 
            // showAutoButton
            // 
            this.showAutoButton.BackColor = SystemColors.Control;
            this.showAutoButton.Dock = DockStyle.Fill;
            this.showAutoButton.FlatAppearance.BorderSize = 0;
            this.showAutoButton.FlatStyle = FlatStyle.Flat;
            this.showAutoButton.Location = new Point(4, 5);
            this.showAutoButton.Margin = new Padding(0);
            this.showAutoButton.Name = "showAutoButton";
            this.showAutoButton.Size = new Size(48, 48);
            this.showAutoButton.TabIndex = 9;
            this.showAutoButton.UseVisualStyleBackColor = false;
            // 
            // stepLabel
            // 
            this.stepLabel.AutoSize = true;
            this.stepLabel.BackColor = Color.Transparent;
            this.stepLabel.Dock = DockStyle.Fill;
            this.stepLabel.Location = new Point(376, 8);
            this.stepLabel.Margin = new Padding(3);
            this.stepLabel.Name = "stepLabel";
            this.stepLabel.Size = new Size(145, 42);
            this.stepLabel.TabIndex = 2;
            this.stepLabel.Text = "Step ? of ??";
            this.stepLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // selectedSequenceLabel
            // 
            this.selectedSequenceLabel.AutoSize = true;
            this.selectedSequenceLabel.BackColor = Color.Transparent;
            this.selectedSequenceLabel.Dock = DockStyle.Fill;
            this.selectedSequenceLabel.Location = new Point(115, 8);
            this.selectedSequenceLabel.Margin = new Padding(3);
            this.selectedSequenceLabel.Name = "selectedSequenceLabel";
            this.selectedSequenceLabel.Size = new Size(255, 42);
            this.selectedSequenceLabel.TabIndex = 1;
            this.selectedSequenceLabel.Text = "Selection: ?????";
            this.selectedSequenceLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.Controls.Add(this.sequenceTableLayoutPanel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 58);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(524, 100);
            this.panel1.TabIndex = 2;
            // 
            // sequenceTableLayoutPanel
            // 
            this.sequenceTableLayoutPanel.AutoScroll = true;
            this.sequenceTableLayoutPanel.BackColor = Color.Transparent;
            this.sequenceTableLayoutPanel.ColumnCount = 1;
            this.sequenceTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.sequenceTableLayoutPanel.Dock = DockStyle.Fill;
            this.sequenceTableLayoutPanel.Location = new Point(0, 0);
            this.sequenceTableLayoutPanel.Margin = new Padding(0);
            this.sequenceTableLayoutPanel.Name = "sequenceTableLayoutPanel";
            this.sequenceTableLayoutPanel.RowCount = 1;
            this.sequenceTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.sequenceTableLayoutPanel.Size = new Size(524, 100);
            this.sequenceTableLayoutPanel.TabIndex = 2;
            // 
            // SequencePanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(mainTableLayoutPanel);
            this.Name = "UCSequencePanel";
            this.Size = new Size(524, 158);
            mainTableLayoutPanel.ResumeLayout(false);
            this.toolbarTableLayoutPanel.ResumeLayout(false);
            this.toolbarTableLayoutPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Cleanup

        /// <summary>
        /// The finalizer passes false, so only CleanupControls runs and the components container is
        /// left alone.
        /// </summary>
        ~SequencePanel()
        {
            Dispose(false);
        }

        /// <summary>
        /// A call from another thread, such as the finalizer thread, is posted to the UI thread
        /// with BeginInvoke and this call returns without doing anything.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // dispose on the UI thread
            if (InvokeRequired)
            {
                BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
                return;
            }

            // isDisposed stops CleanupControls from running twice, but base.Dispose still runs on
            // every call.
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

        /// <summary>
        /// The panel is hidden first so that the rows are not redrawn while they are taken down one
        /// by one.
        /// </summary>
        protected override void CleanupControls()
        {
            this.Visible = false;
            UnregisterUIEvents();

            for (Int32 i = sequenceTableLayoutPanel.Controls.Count - 1; i >= 0; i--)
            {
                Sequence removeSequence = sequenceTableLayoutPanel.Controls[i] as Sequence;
                // Steps are cleared before each row is unhooked and disposed; the loop runs
                // backwards for the same reason as in RemoveSequences.
                removeSequence.ClearSteps();
                removeSequence.SequenceClick -= new Sequence.SequenceClickEventHandler(sequence_SequenceClick);
                removeSequence.Dispose();

                sequenceTableLayoutPanel.Controls.Remove(removeSequence);
            }
            base.CleanupControls();
        }

        protected override void UnregisterUIEvents()
        {
            showFavoritesButton.Click -= new EventHandler(showFavoritesButton_Click);
            showAutoButton.Click -= new EventHandler(showAutoButton_Click);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Called by any row's SequenceClick; it keeps exactly one row marked as selected and
        /// reports the click to the host.
        /// </summary>
        private void sequence_SequenceClick(object sender, SequenceClickEventArgs e)
        {
            // True when the clicked row differs from the current selection or when nothing is
            // selected yet.
            Boolean newSelectedSequence = false;

            // find the selected sequence record
            Sequence sequence = sender as Sequence;

            // find which sequence number this is
            int sequenceIndex = FindSequenceIndex(sequence);

            // display it in the selection label
            stepLabel.Text = String.Format(selectedStepText, e.StepIndex + 1, e.TotalSteps);

            // find the current selected sequence
            // if this is the same sequence, just update the step text
            // if not, make sure we update the old sequence and new sequence
            if (selectedSequence != null)
            {
                // Rows are compared by reference, and clicking a step in the row that is already
                // selected only refreshes the labels.
                if (sequence != selectedSequence)
                {
                    selectedSequence.IsSelected = false;
                    newSelectedSequence = true;
                }
            }
            else
            {
                // no selected sequence
                newSelectedSequence = true;
            }

            // if we've changed sequences or don't have on selected, take care of it
            if (newSelectedSequence)
            {
                // set new sequence
                selectedSequence = sequence;
                // The previous row was cleared first, so only one row ever has IsSelected set.
                selectedSequence.IsSelected = true;
            }

            // always update the selection text
            selectedSequenceLabel.Text = String.Format(selectedSequenceText, 
                sequenceIndex + 1, sequenceTableLayoutPanel.Controls.Count, 
                selectedSequence.SequenceName);

            // pass it on
            if (SequenceClick != null)
            {
                // The args are filled in only when the host is listening; a SequenceIndex of -1
                // means the row was not found in the list.
                e.AffectedSequence = selectedSequence;
                e.SequenceIndex = sequenceIndex;

                SequenceClick(this, e);
            }
        }


        /// <summary>
        /// Favorites switches to Auto with the auto rows set to Remove, and Auto switches to
        /// Favorites with them set to Add; from None nothing changes, but the state-changed event
        /// is still raised with Ignore for both.
        /// </summary>
        private void showAutoButton_Click(object sender, EventArgs e)
        {
            SequenceListRefreshOption autoOption = SequenceListRefreshOption.Ignore;
            SequenceListRefreshOption favoriteOption = SequenceListRefreshOption.Ignore;

            // clear favorites button
            if (MachineProfile.Instance.SequenceScreenOption == SequenceScreenOptions.Favorites)
            {
                MachineProfile.Instance.SequenceScreenOption = SequenceScreenOptions.Auto;
                autoOption = SequenceListRefreshOption.Remove;
            }
            // toggle auto button state
            else if (MachineProfile.Instance.SequenceScreenOption == SequenceScreenOptions.Auto)
            {
                MachineProfile.Instance.SequenceScreenOption = SequenceScreenOptions.Favorites;
                autoOption = SequenceListRefreshOption.Add;
            }

            UpdateAfterStateChange(autoOption, favoriteOption);
        }

        /// <summary>
        /// Favorites switches to None with the favourite rows set to Remove, and None switches to
        /// Favorites with them set to Add; from Auto nothing changes, but the event is still raised
        /// with Ignore for both.
        /// </summary>
        private void showFavoritesButton_Click(object sender, EventArgs e)
        {
            SequenceListRefreshOption autoOption = SequenceListRefreshOption.Ignore;
            SequenceListRefreshOption favoriteOption = SequenceListRefreshOption.Ignore;

            // clear autos button
            if (MachineProfile.Instance.SequenceScreenOption == SequenceScreenOptions.Favorites)
            {
                MachineProfile.Instance.SequenceScreenOption = SequenceScreenOptions.None;
                favoriteOption = SequenceListRefreshOption.Remove;
            }
            // toggle favorites button state
            else if (MachineProfile.Instance.SequenceScreenOption == SequenceScreenOptions.None)
            {
                MachineProfile.Instance.SequenceScreenOption = SequenceScreenOptions.Favorites;
                favoriteOption = SequenceListRefreshOption.Add;
            }

            UpdateAfterStateChange(autoOption, favoriteOption);
        }

        private void maximizeButton_Click(object sender, EventArgs e)
        {
            // pass the click on
            if (MaximizeButtonClick != null)
            {
                MaximizeButtonClick(this, e);
            }
        }


        private void minimizeButton_Click(object sender, EventArgs e)
        {
            // pass the click on
            if (MinimizeButtonClick != null)
            {
                MinimizeButtonClick(this, e);
            }
        }
        #endregion

        #region Util Methods

        /// <summary>
        /// Linear search by reference that returns the position in the list, or -1 when the row is
        /// not there.
        /// </summary>
        private int FindSequenceIndex(Sequence targetSequence)
        {
            int foundIndex = -1;
            int index;
            for (index = 0; index < sequenceTableLayoutPanel.Controls.Count; index++)
            {
                Sequence thisSequence = sequenceTableLayoutPanel.Controls[index] as Sequence;
                if (thisSequence != null && thisSequence == targetSequence)
                {
                    foundIndex = index;
                    break;
                }
            }

            return foundIndex;
        }

        /// <summary>
        /// Shows the no-selection text and blanks the step label; selectedSequence itself is left
        /// unchanged here.
        /// </summary>
        internal void ResetSelectedSequence()
        {
            selectedSequenceLabel.Text = noSequenceSelectedText;
            stepLabel.Text = String.Empty;
        }

        private void UpdateAfterStateChange(SequenceListRefreshOption autoOption, SequenceListRefreshOption favoriteOption)
        {
            // Button images are refreshed before the host is notified, so they already match the
            // new state when the host handles the event.
            UpdatePushButtonStatus();

            if (AutoFavoritesStateChanged != null)
            {
                AutoFavoritesStateChangedEventArgs args = new AutoFavoritesStateChangedEventArgs();
                args.AutoOption = autoOption;
                args.FavoriteOption = favoriteOption;

                AutoFavoritesStateChanged(this, args);
            }
        }

        /// <summary>
        /// Reads the shared profile state, so it can be called to resync the buttons after another
        /// screen changes that state.
        /// </summary>
        internal void UpdatePushButtonStatus()
        {
            switch (MachineProfile.Instance.SequenceScreenOption)
            {
                // None shows auto On and favourites Off, Auto shows auto Off and favourites On,
                // and Favorites shows both On; any other value leaves the images as they are.
                case SequenceScreenOptions.None:
                    {
                        showAutoButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Image48, ImageFactory.ImageCategory.Button, "AutoSequencesOn_48");
                        showFavoritesButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Image48, ImageFactory.ImageCategory.Button, "FavoriteSequencesOff_48");
                        break;
                    }
                case SequenceScreenOptions.Auto:
                    {
                        showAutoButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Image48, ImageFactory.ImageCategory.Button, "AutoSequencesOff_48");
                        showFavoritesButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Image48, ImageFactory.ImageCategory.Button, "FavoriteSequencesOn_48");
                        break;
                    }
                case SequenceScreenOptions.Favorites:
                    {
                        showAutoButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Image48, ImageFactory.ImageCategory.Button, "AutoSequencesOn_48");
                        showFavoritesButton.Image = ImageFactory.GetImage(ImageFactory.ImageLibrary.Image48, ImageFactory.ImageCategory.Button, "FavoriteSequencesOn_48");
                        break;
                    }
            }
        }
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Builds a new list on every call, so adding to or removing from the returned list does
        /// not change the panel.
        /// </summary>
        public List<Sequence> Sequences
        {
            get
            {
                List<Sequence> seqs = new List<Sequence>();
                foreach(Sequence s in sequenceTableLayoutPanel.Controls)
                {
                    seqs.Add(s);
                }
                return seqs;
            }
        }

        public bool IsFrozen
        {
            get
            {
                return isFrozen;
            }
            // Freezing blocks row clicks and both buttons and shows the wait text; unfreezing
            // restores clicks but leaves the label as it is until the next click or reset.
            set
            {
                isFrozen = value;

                foreach (Control c in sequenceTableLayoutPanel.Controls)
                {
                    Sequence seq = c as Sequence;
                    if (seq != null)
                    {
                        seq.IsClickable = !isFrozen;
                    }
                }

                // These writes share the auto button's Enabled flag with AutoEnabled, so whichever
                // is set last wins.
                showAutoButton.Enabled = !isFrozen;
                showFavoritesButton.Enabled = !isFrozen;

                if (isFrozen)
                {
                    selectedSequenceLabel.Text = pleaseWaitText;
                }
            }
        }


        [Category("Display"), Description("Specifies the color used when highlighting a sequence.")]
        public Color SelectedSequenceColor
        {
            get
            {
                return selectedSequenceColor;
            }
            // Applies the new colour to every existing row, and AddSequence gives it to rows added
            // later.
            set
            {
                selectedSequenceColor = value;

                foreach(Control c in sequenceTableLayoutPanel.Controls)
                {
                    Sequence seq = c as Sequence;
                    if( seq != null )
                    {
                        seq.SelectedColor = selectedSequenceColor;
                    }
                }
            }
        }

        [Category("Display"), Description("Specifies the color used when highlighting a sequence step.")]
        public Color SelectedStepColor
        {
            get
            {
                return selectedStepColor;
            }
            // Applies the new step colour to every existing row, and AddSequence gives it to rows
            // added later.
            set
            {
                selectedStepColor = value;

                foreach (Control c in sequenceTableLayoutPanel.Controls)
                {
                    Sequence seq = c as Sequence;
                    if (seq != null)
                    {
                        seq.SelectedStepColor = selectedStepColor;
                    }
                }
            }
        }

        /// <summary>
        /// Reads and writes the auto button's Enabled flag directly.
        /// </summary>
        public bool AutoEnabled
        {
            get { return showAutoButton.Enabled; }
            set { showAutoButton.Enabled = value; }
        }

        #endregion

        /// <summary>
        /// Hides or shows only the list; the toolbar, buttons and labels stay visible.
        /// </summary>
        public void ToggleSeqTableVisible(bool visible)
        {
            sequenceTableLayoutPanel.Visible = visible;
        }

        /// <summary>
        /// Attaching the button handlers here means clicks do nothing until the panel has loaded.
        /// </summary>
        private void SequencePanel_Load(object sender, EventArgs e)
        {
            // UI Events
            RegisterUIEvents();
            TranslateUIText();
            // Replaces the placeholder texts set in the designer with the no-selection text and an
            // empty step label.
            ResetSelectedSequence();
        }
    }
}
