using System;
using System.Windows.Forms;
using EvraTra.Common;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.Enums;
using MSG = DRADEREX.Pathfinder.ViewPresenter.Resources.MessageResource;
using RES = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
    internal partial class SearchSettings : DRADEREXUserControlBase
    {
        #region Instance Attributes and Properties

        /// <summary>
        /// Flag to watch for double dispose errors
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Flag to determine if the controls on the page are either enabled or disabled.
        /// </summary>
        private bool areControlsEditable;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SearchSettings()
        {
            InitializeComponent();

            InitializeInstanceVariables();

            // Initialize the user interface elements
            InitializeUI();

            // Register the events.
            this.Load += new EventHandler(SearchSettings_Load);
        }

        /// <summary>
        /// Initializes the instance variables.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            areControlsEditable = true;
        }

        /// <summary>
        /// Initializes the user interface controls and formatting.
        /// </summary>
        private void InitializeUI()
        {
            // Fill the Machine Search Type combo boxes.
            search01ComboBox.Items.Add(RES.None);
            search01ComboBox.Items.Add(RES.JobIdentifier);
            search01ComboBox.Items.Add(RES.ProfileIdentifier);
            search01ComboBox.Items.Add(RES.ProfileName);

            search02ComboBox.Items.Add(RES.None);
            search02ComboBox.Items.Add(RES.JobIdentifier);
            search02ComboBox.Items.Add(RES.ProfileIdentifier);
            search02ComboBox.Items.Add(RES.ProfileName);

            search03ComboBox.Items.Add(RES.None);
            search03ComboBox.Items.Add(RES.JobIdentifier);
            search03ComboBox.Items.Add(RES.ProfileIdentifier);
            search03ComboBox.Items.Add(RES.ProfileName);

            search01ComboBox.SelectedIndex = (int)MachineProfile.Instance.MainSearchType01;
            search02ComboBox.SelectedIndex = (int)MachineProfile.Instance.MainSearchType02;
            search03ComboBox.SelectedIndex = (int)MachineProfile.Instance.MainSearchType03;
        }
        #endregion

        #region Registered UI Events

        /// <summary>
        /// Registers the UI events.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            search01ComboBox.SelectedIndexChanged += new EventHandler(search01ComboBox_SelectedIndexChanged);
            search02ComboBox.SelectedIndexChanged += new EventHandler(search02ComboBox_SelectedIndexChanged);
            search03ComboBox.SelectedIndexChanged += new EventHandler(search03ComboBox_SelectedIndexChanged);
        }
        #endregion

        #region Load initialization methods

        /// <summary>
        /// Initializes the initial on-load properties of the UserControl
        /// </summary>
        private void InitializeOnLoad()
        {
            this.Enabled = areControlsEditable;
        }

        /// <summary>
        /// Sets text based on resource files
        /// </summary>
        private void TranslateUIText()
        {
            search01TextLabel.Text = RES.SearchFirstLevel;
            search02TextLabel.Text = RES.SearchSecondLevel;
            search03TextLabel.Text = RES.SearchThirdLevel;
        }
        #endregion

        #region Finalizers and cleanup methods

        /// <summary>
        /// Finalizes an instance of the <see cref="SearchSettings"/> class.
        /// </summary>
        ~SearchSettings()
        {
            // dispose of unmanaged code
            Dispose(false);
        }

        /// <summary>
        /// Cleans up controls on the user interface.
        /// </summary>
        protected override void CleanupControls()
        {
            // base first.
            base.CleanupControls();

            this.Visible = false;

            this.UnregisterUIEvents();

        }

        /// <summary>
        /// Cleans up UI event handlers.
        /// </summary>
        protected override void UnregisterUIEvents()
        {

            search01ComboBox.SelectedIndexChanged -= new EventHandler(search01ComboBox_SelectedIndexChanged);
            search02ComboBox.SelectedIndexChanged -= new EventHandler(search02ComboBox_SelectedIndexChanged);
            search03ComboBox.SelectedIndexChanged -= new EventHandler(search03ComboBox_SelectedIndexChanged);
        }
        #endregion

        #region Property Methods
        /// <summary>
        /// Property to get and set the Controls editable status.
        /// </summary>
        public bool AreControlsEditable
        {
            get
            {
                return areControlsEditable;
            }
            set
            {
                if (value != areControlsEditable)
                {
                    areControlsEditable = value;
                    UpdateControlsEditable(areControlsEditable);
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sets the read only status on the controls held in this UserControl.
        /// </summary>
        /// <param name="areControlsEditable">Flag indicating if the controls are editable or not.</param>
        private void UpdateControlsEditable(bool areControlsEditable)
        {
            if (this.InvokeRequired)
            {
                BoolDelegate delUpdateControlsEditable = new BoolDelegate(UpdateControlsEditable);
                this.Invoke(delUpdateControlsEditable, new object[] { areControlsEditable });
                return;
            }

            // the entire search grouping becomes disabled when controls are not editable
            this.Enabled = areControlsEditable;
        }
        #endregion

        #region Registered UI Event Handlers

        /// <summary>
        /// Event that occurs when the UC is loading
        /// </summary>
        /// <param name="sender">Sender of Event</param>
        /// <param name="e">Arguments for Event</param>
        private void SearchSettings_Load(object sender, EventArgs e)
        {
            this.RegisterUIEvents();

            // Initialize the on load initialize state
            InitializeOnLoad();

            // Set the language
            TranslateUIText();
        }

        /// <summary>
        /// event that occurs on selected index change.
        /// </summary>
        /// <param name="sender">Sender of Event</param>
        /// <param name="e">Arguments for Event</param>
        private void search01ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineProfile.Instance.MainSearchType01 = (MainSearchType)search01ComboBox.SelectedIndex;
        }

        /// <summary>
        /// event that occurs on selected index change.
        /// </summary>
        /// <param name="sender">Sender of Event</param>
        /// <param name="e">Arguments for Event</param>
        private void search02ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineProfile.Instance.MainSearchType02 = (MainSearchType)search02ComboBox.SelectedIndex;
        }

        /// <summary>
        /// event that occurs on selected index change.
        /// </summary>
        /// <param name="sender">Sender of Event</param>
        /// <param name="e">Arguments for Event</param>
        private void search03ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineProfile.Instance.MainSearchType03 = (MainSearchType)search03ComboBox.SelectedIndex;
        }
        #endregion

        #region form do-nothing implementations

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
                return;
            }

            if (!isDisposed)
            {
                if (disposing)
                    CleanupControls();
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            this.isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion
    }
}
