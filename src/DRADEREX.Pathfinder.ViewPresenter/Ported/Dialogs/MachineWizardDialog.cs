/*
 * Lets the user pick a machine type, the installed black-box hardware and a set of machine
 * options, and writes the choice into the shared GeneralInformation singleton when OK is clicked.
 * On load the dialog wires its handlers and then selects the machine entry matching the stored
 * RealMachineType. That selection fires the machine handler, which rebuilds the black-box list,
 * preselects a box and rebuilds the option checklist from the stored option flags. Every choice is
 * tied to a combo-box position, so the item order built in InitializeUI, the index arithmetic in
 * InitializeOnLoad and GetSelectedMachineType, and the per-type lists in
 * PopulateSelectedBlackBoxes, SelectBlackBox and GetSelectedBlackBox must be changed together.
 */
using System;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Enums;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs
{
    /// <summary>
    /// Fixed-size, top-most dialog with a cancel button that the constructor can disable. Apart
    /// from its controls, the state it reads and writes is held in GeneralInformation.Instance.
    /// </summary>
    public class MachineWizardDialog : DialogBase
    {
        #region INSTANCE VARIABLES =======================================================

        /// <summary>
        /// If true, then the user is allowed to close this dialog.  If false, the user should be
        /// forced to make a valid selection for the machine type (e.g. qualified user turns on
        /// QMACS).  
        /// </summary>
        private bool allowedToCancel;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// A boolean value representing whether the Dispose method has already run.
        /// Determines whether or not Dispose method will have work to do.
        /// </summary>
        private bool isDisposed;

        #endregion INSTANCE VARIABLES ====================================================

        #region PUBLIC METHODS ===========================================================

        /// <summary>
        /// Create a MachineWizardDialog.
        /// </summary>
        public MachineWizardDialog(bool allowedToCancel)
        {
            // Order matters here. The controls must exist before InitializeUI fills the machine
            // list. InitializeInstanceVariables resets allowedToCancel to true, so the argument is
            // assigned only after both calls, and the cancel button's Enabled state is applied
            // again to replace the value InitializeUI set.
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();
            this.allowedToCancel = allowedToCancel;
            // The designer sets ControlBox to false, which removes the title-bar close button.
            // With cancel disabled, OK is the only button left to close the dialog.
            this.cancelButton.Enabled = this.allowedToCancel;
            // Handlers, initial selection and translated captions wait for the Load event, so
            // GeneralInformation is not read while the form is being constructed.
            this.Load += new EventHandler(this.MachineWizardDialog_Load);
        }
        /// <summary>
        /// The parameterless form keeps the cancel button enabled.
        /// </summary>
        public MachineWizardDialog() : this(true) {}
        #endregion PUBLIC METHODS ========================================================

        #region PRIVATE METHODS ==========================================================

        /// <summary>
        /// Sets a default that the constructor then overwrites with its argument.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            this.allowedToCancel = true;
        }

        /// <summary>
        /// The item order below is a positional contract. Indexes 0 to 5 map to enum values index +
        /// 1. The last eight entries (Roper through Jouanel 15mm, indexes 6 to 13 of 14) are
        /// matched by their distance from the end of the list. Inserting, removing or reordering an
        /// entry shifts both mappings.
        /// </summary>
        private void InitializeUI()
        {
            this.cancelButton.Enabled = this.allowedToCancel;

            this.machineTypeComboBox.Items.Clear();
            this.machineTypeComboBox.Items.Add(FormResource.MachineJorns);
            this.machineTypeComboBox.Items.Add(FormResource.MachineSchechtl);
            this.machineTypeComboBox.Items.Add(FormResource.MachinePremel);
            this.machineTypeComboBox.Items.Add(FormResource.MachineRalsaza);
            this.machineTypeComboBox.Items.Add(FormResource.MachineJouanel);
            this.machineTypeComboBox.Items.Add(FormResource.MachineJouanelHydraulic);
            this.machineTypeComboBox.Items.Add(FormResource.MachineRoper);
            this.machineTypeComboBox.Items.Add(FormResource.MachineSchechtl305);
            this.machineTypeComboBox.Items.Add(FormResource.MachineThalmannFLOW);
            this.machineTypeComboBox.Items.Add(FormResource.MachineThalmannZR);
            this.machineTypeComboBox.Items.Add(FormResource.MachineASC);
            this.machineTypeComboBox.Items.Add(FormResource.MachineTensol);
            this.machineTypeComboBox.Items.Add(FormResource.MachineVector);
            // This entry is a literal rather than a FormResource string, so it is shown as written
            // in every language. It must stay last, because both index mappings treat Count - 1 as
            // the 15mm type.
            this.machineTypeComboBox.Items.Add("Jouanel (15mm)");

        }

        /// <summary>
        /// Called from the Load handler before InitializeOnLoad, so that setting the initial
        /// machine index there runs machineTypeComboBox_SelectedIndexChanged and fills the
        /// dependent controls.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            base.RegisterUIEvents();

            this.machineTypeComboBox.SelectedIndexChanged += new EventHandler(machineTypeComboBox_SelectedIndexChanged);
            this.blackBoxComboBox.SelectedIndexChanged += new EventHandler(blackBoxComboBox_SelectedIndexChanged);
            // Only OK commits anything. Cancel relies on its DialogResult alone and leaves
            // GeneralInformation untouched.
            this.okButton.Click += new EventHandler(okButton_Click);
        }

        private void InitializeOnLoad()
        {
            // Inverse of GetSelectedMachineType: it converts the stored type into a list position.
            // Both Jorns retrofit variants show as the plain Jorns entry at index 0; the machine
            // handler restores their retrofit state as option checks. With 14 entries, Roper gives
            // 14 - 8 = 6 and Jouanel 15mm gives 13. Any other type uses its enum value minus one,
            // so a type whose value is 3 selects index 2.
            if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS_MP2T)
                this.machineTypeComboBox.SelectedIndex = 0;
            else if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS_EMP2T)
                this.machineTypeComboBox.SelectedIndex = 0;
            else if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_ROPER)
                this.machineTypeComboBox.SelectedIndex = this.machineTypeComboBox.Items.Count - 8;
            else if (GeneralInformation.Instance.RealMachineType == MachineType.Schechtl305)
                this.machineTypeComboBox.SelectedIndex = this.machineTypeComboBox.Items.Count - 7;
            else if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_THALLMAN)
                this.machineTypeComboBox.SelectedIndex = this.machineTypeComboBox.Items.Count - 6;
            else if (GeneralInformation.Instance.RealMachineType == MachineType.ThalmannZR)
                this.machineTypeComboBox.SelectedIndex = this.machineTypeComboBox.Items.Count - 5;
            else if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_ASC)
                this.machineTypeComboBox.SelectedIndex = this.machineTypeComboBox.Items.Count - 4;
            else if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_TENSOL)
                this.machineTypeComboBox.SelectedIndex = this.machineTypeComboBox.Items.Count - 3;
            else if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_VECTOR)
                this.machineTypeComboBox.SelectedIndex = this.machineTypeComboBox.Items.Count - 2;
            else if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JOUANEL_15MM)
                this.machineTypeComboBox.SelectedIndex = this.machineTypeComboBox.Items.Count - 1;
            else
                this.machineTypeComboBox.SelectedIndex = (int)GeneralInformation.Instance.RealMachineType - 1;
        }

        private void TranslateUIText()
        {
            // Overwrites the designer's literal captions with FormResource strings. The machine
            // and black-box entries already come from FormResource when their lists are built.
            this.Text = FormResource.ChangeMachineConfiguration;

            this.machineTypeTextLabel.Text = FormResource.MachineType;
            this.machineOptionTextLabel.Text = FormResource.MachineOptions;
            this.blackBoxTextLabel.Text = FormResource.InstalledBlackBoxHardware;
            
            this.okButton.Text = FormResource.OK;
            this.cancelButton.Text = FormResource.Cancel;
        }

        /// <summary>
        /// Class destructor.  Calls Dispose(false).
        /// </summary>
        ~MachineWizardDialog()
        {
            // The finalizer passes false, so Dispose skips the designer container and runs only
            // CleanupControls and the base disposal.
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            // Hides the form and detaches the handlers RegisterUIEvents attached, so no selection
            // or click handler runs against controls that are being torn down.
            base.CleanupControls();

            this.Visible = false;

            UnregisterUIEvents();
        }

        /// <summary>
        /// Unregisters all event handlers previously wired up when the dialog was loaded.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            // Removing a newly constructed delegate works because delegate equality compares
            // target and method, so this detaches the instance added in RegisterUIEvents. Removing
            // a handler that was never added has no effect.
            this.machineTypeComboBox.SelectedIndexChanged -= new EventHandler(machineTypeComboBox_SelectedIndexChanged);
            this.blackBoxComboBox.SelectedIndexChanged -= new EventHandler(blackBoxComboBox_SelectedIndexChanged);
            this.okButton.Click -= new EventHandler(okButton_Click);
        }

        private void MachineWizardDialog_Load(object sender, EventArgs e)
        {
            // RegisterUIEvents must run before InitializeOnLoad. Otherwise setting the machine
            // index would not populate the black-box list or the option checklist.
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();            
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Machine and black-box type are stored first, then the option flags are rebuilt from
            // the checked items. The two retrofit items affect only RealMachineType, because
            // UpdateMachineOptions cannot parse them as flags.
            UpdateMachineAndBlackBoxType();
            UpdateMachineOptions();
        }

        private void machineTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The black-box handler is detached while the lists are rebuilt. SelectBlackBox
            // changes the black-box index, and for Jorns it does so while the option list is still
            // empty, where the handler's GetItemChecked(0) would throw. The handler is reattached
            // after the switch.
            this.blackBoxComboBox.SelectedIndexChanged -= new EventHandler(blackBoxComboBox_SelectedIndexChanged);
            // Rebuilds the black-box entries for the new machine before any SelectBlackBox call,
            // because the indexes SelectBlackBox sets depend on the list built here.
            PopulateSelectedBlackBoxes();
            this.machineOptionsListBox.Items.Clear();

            MachineType machineType = GetSelectedMachineType();

            switch (machineType)
            {
                case MachineType.EMPTOR_MACHINE_JORNS:
                    // For Jorns, the stored box is reused only when the stored machine is one of
                    // the three Jorns variants. Otherwise MP2T is preselected, which
                    // SelectBlackBox turns into index 2, the 5225A entry.
                    if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS ||
                        GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS_EMP2T ||
                        GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS_MP2T)
                        SelectBlackBox(GeneralInformation.Instance.CurrentBlackBoxType);
                    else
                        SelectBlackBox(DRADEREXBlackBox.MP2T);

                    // Index 2 is the 5225A entry, which is read back as MP2T. That box gets four
                    // options, the last two being retrofit choices. The XL250 boxes get three
                    // options ending in EMP2T.
                    if (this.blackBoxComboBox.SelectedIndex == 2)
                    {
                        this.machineOptionsListBox.Items.Add(MachineOptions.STORM.ToString());
                        this.machineOptionsListBox.Items.Add(MachineOptions.BEAM_GUARDING.ToString());
                        this.machineOptionsListBox.Items.Add("FULL RETROFIT");
                        this.machineOptionsListBox.Items.Add("FULL RETROFIT + BG RELAYS");

                        if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS ||
                            GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS_EMP2T ||
                            GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS_MP2T)
                        {
                            // Each option's check mirrors its bit in the stored MachineOptions
                            // flags; a nonzero AND means the bit is set.
                            if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.STORM) > 0)
                                this.machineOptionsListBox.SetItemChecked(0, true);
                            
                            if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.BEAM_GUARDING) > 0)
                                this.machineOptionsListBox.SetItemChecked(1, true);
                            
                            // Retrofit checks come from the stored machine type, not the option
                            // flags. JORNS_EMP2T checks FULL RETROFIT and JORNS_MP2T checks FULL
                            // RETROFIT + BG RELAYS, the reverse of the mapping in
                            // UpdateMachineAndBlackBoxType.
                            if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS_EMP2T)
                                this.machineOptionsListBox.SetItemChecked(2, true);

                            if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS_MP2T)
                                this.machineOptionsListBox.SetItemChecked(3, true);
                        }
                    }
                    else
                    {
                        this.machineOptionsListBox.Items.Add(MachineOptions.STORM.ToString());
                        this.machineOptionsListBox.Items.Add(MachineOptions.BEAM_GUARDING.ToString());
                        this.machineOptionsListBox.Items.Add(MachineOptions.EMP2T.ToString());

                        if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS ||
                            GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS_EMP2T ||
                            GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_JORNS_MP2T)
                        {
                            if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.STORM) > 0)
                                this.machineOptionsListBox.SetItemChecked(0, true);
                            
                            if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.BEAM_GUARDING) > 0)
                                this.machineOptionsListBox.SetItemChecked(1, true);
                            
                            // Here EMP2T is an ordinary flag, which UpdateMachineOptions parses
                            // back into the stored options.
                            if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.EMP2T) > 0)
                                this.machineOptionsListBox.SetItemChecked(2, true);
                        }
                    }
                    break;

                case MachineType.EMPTOR_MACHINE_VECTOR:
                    this.machineOptionsListBox.Items.Add(MachineOptions.EMP2T.ToString());

                    // Vector's option and box come from storage only when Vector is already the
                    // stored machine. Otherwise XL250C is chosen, which is index 0.
                    if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_VECTOR)
                    {
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.EMP2T) > 0)
                            this.machineOptionsListBox.SetItemChecked(0, true);
                        
                        SelectBlackBox(GeneralInformation.Instance.CurrentBlackBoxType);
                    }
                    else
                        SelectBlackBox(DRADEREXBlackBox.XL250C);

                    break;

                case MachineType.EMPTOR_MACHINE_THALLMAN:
                case MachineType.ThalmannZR:
                    this.machineOptionsListBox.Items.Add(MachineOptions.STORM.ToString());
                    this.machineOptionsListBox.Items.Add(MachineOptions.BEAM_GUARDING.ToString());

                    // Both Thalmann types share one case, so the test compares against the
                    // selected machineType. Switching between the two does not carry options or
                    // box across.
                    if (GeneralInformation.Instance.RealMachineType == machineType)
                    {
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.STORM) > 0)
                            this.machineOptionsListBox.SetItemChecked(0, true);
                        
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.BEAM_GUARDING) > 0)
                            this.machineOptionsListBox.SetItemChecked(1, true);

                        SelectBlackBox(GeneralInformation.Instance.CurrentBlackBoxType);
                    }
                    else
                        SelectBlackBox(DRADEREXBlackBox.MP2T);

                    break;

                case MachineType.EMPTOR_MACHINE_JOUANEL_MIXERS:
                    // Mixers have a single 5223A entry and no options.
                    SelectBlackBox(DRADEREXBlackBox.AST);
                    break;

                case MachineType.EMPTOR_MACHINE_RALSAZA:
                    // Ralsaza always starts from the stored box type, even when the stored machine
                    // is different. SelectBlackBox maps AST to index 0 and anything else to index
                    // 1.
                    SelectBlackBox(GeneralInformation.Instance.CurrentBlackBoxType);
                    break;

                case MachineType.EMPTOR_MACHINE_MP2T:
                case MachineType.EMPTOR_MACHINE_ASC:
                case MachineType.EMPTOR_MACHINE_ASC305:
                case MachineType.EMPTOR_MACHINE_BROWN:
                case MachineType.EMPTOR_MACHINE_JOUANEL_15MM:
                case MachineType.Schechtl:
                case MachineType.Premel:
                case MachineType.Jouanel:
                case MachineType.JouanelHydraulic:
                case MachineType.Schechtl305:
                    // These types get no options. Their preselected box lands on index 0, which is
                    // either their single 5225A entry or the default branch's first entry.
                    SelectBlackBox(DRADEREXBlackBox.MP2T);
                    break;
                // Same pattern as the MP2T305, Tensol and Roper cases below. STORM and
                // BEAM_GUARDING are offered, and the stored checks and box are restored only when
                // this is already the stored machine; otherwise MP2T is preselected on the single
                // 5225A entry.
                case MachineType.EMPTOR_MACHINE_WIP_INLINE:
                    this.machineOptionsListBox.Items.Add(MachineOptions.STORM.ToString());
                    this.machineOptionsListBox.Items.Add(MachineOptions.BEAM_GUARDING.ToString());

                    if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_WIP_INLINE)
                    {
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.STORM) > 0)
                            this.machineOptionsListBox.SetItemChecked(0, true);
                        
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.BEAM_GUARDING) > 0)
                            this.machineOptionsListBox.SetItemChecked(1, true);

                        SelectBlackBox(GeneralInformation.Instance.CurrentBlackBoxType);
                    }
                    else
                        SelectBlackBox(DRADEREXBlackBox.MP2T);
                    break;
                case MachineType.EMPTOR_MACHINE_MP2T305:
                    this.machineOptionsListBox.Items.Add(MachineOptions.STORM.ToString());
                    this.machineOptionsListBox.Items.Add(MachineOptions.BEAM_GUARDING.ToString());

                    if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_MP2T305)
                    {
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.STORM) > 0)
                            this.machineOptionsListBox.SetItemChecked(0, true);
                        
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.BEAM_GUARDING) > 0)
                            this.machineOptionsListBox.SetItemChecked(1, true);

                        SelectBlackBox(GeneralInformation.Instance.CurrentBlackBoxType);
                    }
                    else
                        SelectBlackBox(DRADEREXBlackBox.MP2T);
                    break;
                case MachineType.EMPTOR_MACHINE_TENSOL:
                    this.machineOptionsListBox.Items.Add(MachineOptions.STORM.ToString());
                    this.machineOptionsListBox.Items.Add(MachineOptions.BEAM_GUARDING.ToString());

                    if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_TENSOL)
                    {
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.STORM) > 0)
                            this.machineOptionsListBox.SetItemChecked(0, true);
                        
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.BEAM_GUARDING) > 0)
                            this.machineOptionsListBox.SetItemChecked(1, true);

                        SelectBlackBox(GeneralInformation.Instance.CurrentBlackBoxType);
                    }
                    else
                        SelectBlackBox(DRADEREXBlackBox.MP2T);
                    break;

                case MachineType.EMPTOR_MACHINE_ROPER:
                    this.machineOptionsListBox.Items.Add(MachineOptions.STORM.ToString());
                    this.machineOptionsListBox.Items.Add(MachineOptions.BEAM_GUARDING.ToString());

                    if (GeneralInformation.Instance.RealMachineType == MachineType.EMPTOR_MACHINE_ROPER)
                    {
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.STORM) > 0)
                            this.machineOptionsListBox.SetItemChecked(0, true);
                        
                        if ((GeneralInformation.Instance.CurrentMachineOptions & MachineOptions.BEAM_GUARDING) > 0)
                            this.machineOptionsListBox.SetItemChecked(1, true);

                        SelectBlackBox(GeneralInformation.Instance.CurrentBlackBoxType);
                    }
                    else
                        SelectBlackBox(DRADEREXBlackBox.MP2T);
                    break;

                default:
                    // A selected type with no case here, including any value produced by the index
                    // + 1 cast that is not listed, stops with this exception. A new machine type
                    // needs a case in this switch and in the three black-box switches.
                    throw new NotImplementedException("The model selected is not defined in the code.");
            }

            // Reattached only after the switch completes, so the preselection above never triggers
            // the black-box handler.
            this.blackBoxComboBox.SelectedIndexChanged += new EventHandler(blackBoxComboBox_SelectedIndexChanged);
        }

        private void blackBoxComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Jorns changes its option list when the box changes. For every other type this
            // handler does nothing, because their options do not depend on the box.
            MachineType machineType = GetSelectedMachineType();

            if (machineType == MachineType.EMPTOR_MACHINE_JORNS)
            {
                bool storm = false;
                bool bg = false;
                bool full = false;
                bool bg_ext = false;

                // Check states are captured by position before the list is cleared, so they
                // survive the rebuild.
                storm = this.machineOptionsListBox.GetItemChecked(0);
                bg = this.machineOptionsListBox.GetItemChecked(1);
                full = this.machineOptionsListBox.GetItemChecked(2);
                // A fourth state exists only when the previous list had four items; otherwise
                // bg_ext stays false.
                if (this.machineOptionsListBox.Items.Count == 4)
                    bg_ext = this.machineOptionsListBox.GetItemChecked(3);
                
                this.machineOptionsListBox.Items.Clear();
                if (this.blackBoxComboBox.SelectedIndex == 2)
                {
                    this.machineOptionsListBox.Items.Add(MachineOptions.STORM.ToString());
                    this.machineOptionsListBox.Items.Add(MachineOptions.BEAM_GUARDING.ToString());
                    this.machineOptionsListBox.Items.Add("FULL RETROFIT");
                    this.machineOptionsListBox.Items.Add("FULL RETROFIT + BG RELAYS");
                }
                else
                {
                    this.machineOptionsListBox.Items.Add(MachineOptions.STORM.ToString());
                    this.machineOptionsListBox.Items.Add(MachineOptions.BEAM_GUARDING.ToString());
                    this.machineOptionsListBox.Items.Add(MachineOptions.EMP2T.ToString());
                }
                
                // Checks are restored by position, so item 2 keeps its check across the swap. For
                // example, with EMP2T checked on XL250C, switching to 5225A leaves FULL RETROFIT
                // checked, and switching back leaves EMP2T checked. The fourth check is carried
                // only when both the old and new lists have four items.
                this.machineOptionsListBox.SetItemChecked(0, storm);
                this.machineOptionsListBox.SetItemChecked(1, bg);
                this.machineOptionsListBox.SetItemChecked(2, full);
                if (this.machineOptionsListBox.Items.Count == 4)
                    this.machineOptionsListBox.SetItemChecked(3, bg_ext);
            }
        }

        private void UpdateMachineAndBlackBoxType()
        {
            MachineType machineType = GetSelectedMachineType();
            DRADEREXBlackBox blackBoxType = GetSelectedBlackBox();
            // The stored machine type normally equals the selected one. Only Jorns with the MP2T
            // box is refined into a retrofit variant.
            MachineType realMachineType = machineType;
            if (machineType == MachineType.EMPTOR_MACHINE_JORNS && blackBoxType == DRADEREXBlackBox.MP2T)
            {
                // Item 2 is FULL RETROFIT here, because the MP2T box means index 2 and the
                // four-item list. If both retrofit items are checked, the later test wins and the
                // result is JORNS_MP2T.
                if (machineOptionsListBox.GetItemChecked(2))
                    realMachineType = MachineType.EMPTOR_MACHINE_JORNS_EMP2T;
                if (machineOptionsListBox.Items.Count == 4 && machineOptionsListBox.GetItemChecked(3))
                    realMachineType = MachineType.EMPTOR_MACHINE_JORNS_MP2T;
            }

            // These writes go straight to GeneralInformation.Instance, which InitializeOnLoad
            // reads the next time the dialog loads.
            GeneralInformation.Instance.RealMachineType = realMachineType;
            GeneralInformation.Instance.CurrentBlackBoxType = blackBoxType;
        }

        private void UpdateMachineOptions()
        {
            MachineOptions oldMachineOptions = GeneralInformation.Instance.CurrentMachineOptions;
            // Options are rebuilt from scratch. Clearing to NONE first drops the bits of unchecked
            // items, and each checked item then ORs its own flag back in.
            GeneralInformation.Instance.CurrentMachineOptions = MachineOptions.NONE;
            foreach (string item in this.machineOptionsListBox.CheckedItems)
            {
                try
                {
                    // Parsing relies on the item text being the enum name produced by ToString.
                    // The retrofit labels are not enum names, so Enum.Parse throws
                    // ArgumentException for them and the catch skips those items without setting a
                    // flag.
                    MachineOptions temp = (MachineOptions)Enum.Parse(typeof(MachineOptions), item);
                    GeneralInformation.Instance.CurrentMachineOptions |= temp;
                }
                catch (ArgumentException err)
                {
                    string description = err.Message;
                }
            }
        }

        private void PopulateSelectedBlackBoxes()
        {
            // Each branch defines the list that SelectBlackBox indexes into and
            // GetSelectedBlackBox reads back, so the entry order here must match those two
            // switches. Machine types not listed get all four boxes.
            this.blackBoxComboBox.Items.Clear();
            MachineType machineType = GetSelectedMachineType();
            switch (machineType)
            {
                case MachineType.EMPTOR_MACHINE_JORNS:
                case MachineType.EMPTOR_MACHINE_THALLMAN:
                case MachineType.ThalmannZR:
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxTypeXL250C);
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxTypeXL250D);
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxType5225A);
                    break;
                case MachineType.EMPTOR_MACHINE_VECTOR:
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxTypeXL250C);
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxTypeXL250D);
                    break;
                case MachineType.EMPTOR_MACHINE_BROWN:
                case MachineType.EMPTOR_MACHINE_JOUANEL_15MM:
                case MachineType.Schechtl:
                case MachineType.Premel:
                case MachineType.Jouanel:
                case MachineType.JouanelHydraulic:
                case MachineType.Schechtl305:
                case MachineType.EMPTOR_MACHINE_ASC:
                case MachineType.EMPTOR_MACHINE_ASC305:
                case MachineType.EMPTOR_MACHINE_MP2T:
                case MachineType.EMPTOR_MACHINE_MP2T305:
                case MachineType.EMPTOR_MACHINE_TENSOL:
                case MachineType.EMPTOR_MACHINE_WIP_INLINE:
                case MachineType.EMPTOR_MACHINE_ROPER:
                    // A single 5225A entry, which GetSelectedBlackBox reports as MP2T.
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxType5225A);
                    break;
                case MachineType.EMPTOR_MACHINE_JOUANEL_MIXERS:
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxType5223A);
                    break;
                case MachineType.EMPTOR_MACHINE_RALSAZA:
                    // The order 5223A then 5225A matches index 0 meaning AST and index 1 meaning
                    // MP2T in the other two switches.
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxType5223A);
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxType5225A);
                    break;
                default:
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxTypeXL250C);
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxTypeXL250D);
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxType5223A);
                    this.blackBoxComboBox.Items.Add(FormResource.BlackBoxType5225A);
                    break;
            }
        }

        private void SelectBlackBox(DRADEREXBlackBox blackBoxType)
        {
            // Turns a black-box type into a list position for the selected machine, so
            // PopulateSelectedBlackBoxes must already have built the list. For the three-box
            // types, anything other than XL250C or XL250D, including MP2T and AST, lands on index
            // 2.
            MachineType machineType = GetSelectedMachineType();
            switch (machineType)
            {
                case MachineType.EMPTOR_MACHINE_JORNS:
                case MachineType.EMPTOR_MACHINE_THALLMAN:
                case MachineType.ThalmannZR:
                    if (blackBoxType == DRADEREXBlackBox.XL250C)
                        this.blackBoxComboBox.SelectedIndex = 0;
                    else if (blackBoxType == DRADEREXBlackBox.XL250D)
                        this.blackBoxComboBox.SelectedIndex = 1;
                    else
                        this.blackBoxComboBox.SelectedIndex = 2;
                    break;
                case MachineType.EMPTOR_MACHINE_VECTOR:
                    if (blackBoxType == DRADEREXBlackBox.XL250C)
                        this.blackBoxComboBox.SelectedIndex = 0;
                    else
                        this.blackBoxComboBox.SelectedIndex = 1;
                    break;
                case MachineType.EMPTOR_MACHINE_BROWN:
                case MachineType.EMPTOR_MACHINE_JOUANEL_15MM:
                case MachineType.EMPTOR_MACHINE_ASC :
                case MachineType.EMPTOR_MACHINE_ASC305:                
                case MachineType.EMPTOR_MACHINE_MP2T:
                case MachineType.EMPTOR_MACHINE_MP2T305:
                case MachineType.EMPTOR_MACHINE_TENSOL:
                case MachineType.EMPTOR_MACHINE_WIP_INLINE:
                case MachineType.EMPTOR_MACHINE_ROPER:
                    this.blackBoxComboBox.SelectedIndex = 0;
                    break;
                case MachineType.EMPTOR_MACHINE_JOUANEL_MIXERS:
                    this.blackBoxComboBox.SelectedIndex = 0;
                    break;
                case MachineType.EMPTOR_MACHINE_RALSAZA:
                    if (blackBoxType == DRADEREXBlackBox.AST)
                        this.blackBoxComboBox.SelectedIndex = 0;
                    else
                        this.blackBoxComboBox.SelectedIndex = 1;
                    break;
                default:
                    // Types without a case here, such as Schechtl or Premel, select index 0. For
                    // them that is the single 5225A entry built by PopulateSelectedBlackBoxes.
                    this.blackBoxComboBox.SelectedIndex = 0;
                    break;
            }
        }

        private DRADEREXBlackBox GetSelectedBlackBox()
        {
            MachineType machineType = GetSelectedMachineType();
            int selectedIndex = this.blackBoxComboBox.SelectedIndex;
            // MP2T is the fallback before the switch. The index is interpreted per machine type,
            // so the same position means different boxes: index 0 is XL250C for Jorns but AST for
            // Ralsaza. Single-entry types ignore the index.
            DRADEREXBlackBox blackBoxType = DRADEREXBlackBox.MP2T;

            switch (machineType)
            {
                case MachineType.EMPTOR_MACHINE_JORNS:
                case MachineType.EMPTOR_MACHINE_THALLMAN:
                case MachineType.ThalmannZR:
                    if (selectedIndex == 0)
                        blackBoxType = DRADEREXBlackBox.XL250C;
                    else if (selectedIndex == 1)
                        blackBoxType = DRADEREXBlackBox.XL250D;
                    else
                        blackBoxType = DRADEREXBlackBox.MP2T;
                    break;
                case MachineType.EMPTOR_MACHINE_VECTOR:
                    if (selectedIndex == 0)
                        blackBoxType = DRADEREXBlackBox.XL250C;
                    else
                        blackBoxType = DRADEREXBlackBox.XL250D;
                    break;
                case MachineType.EMPTOR_MACHINE_JOUANEL_MIXERS:
                    blackBoxType = DRADEREXBlackBox.AST;
                    break;
                case MachineType.EMPTOR_MACHINE_BROWN:
                case MachineType.EMPTOR_MACHINE_JOUANEL_15MM:
                case MachineType.EMPTOR_MACHINE_ASC:
                case MachineType.EMPTOR_MACHINE_ASC305:
                case MachineType.EMPTOR_MACHINE_MP2T:
                case MachineType.EMPTOR_MACHINE_MP2T305:
                case MachineType.EMPTOR_MACHINE_TENSOL:
                case MachineType.EMPTOR_MACHINE_WIP_INLINE:
                case MachineType.EMPTOR_MACHINE_ROPER:
                    blackBoxType = DRADEREXBlackBox.MP2T;
                    break;
                case MachineType.EMPTOR_MACHINE_RALSAZA:
                    if (selectedIndex == 0)
                        blackBoxType = DRADEREXBlackBox.AST;
                    else
                        blackBoxType = DRADEREXBlackBox.MP2T;
                    break;
                default:
                    blackBoxType = DRADEREXBlackBox.MP2T;
                    break;
            }

            return blackBoxType;
        }

        private MachineType GetSelectedMachineType()
        {
            // Reads the list position back into a type. The last eight positions are tested by
            // distance from the end, so with 14 entries index 12 (Count - 2) is Vector. Indexes 0
            // to 5 fall through to the cast, so index 3 becomes enum value 4. With no selection
            // the index is -1, which yields enum value 0.
            MachineType machineType = MachineType.EMPTOR_MACHINE_JORNS;

            if (this.machineTypeComboBox.SelectedIndex == this.machineTypeComboBox.Items.Count - 1)
                machineType = MachineType.EMPTOR_MACHINE_JOUANEL_15MM;
            else if (this.machineTypeComboBox.SelectedIndex == this.machineTypeComboBox.Items.Count - 2)
                machineType = MachineType.EMPTOR_MACHINE_VECTOR;
            else if (this.machineTypeComboBox.SelectedIndex == this.machineTypeComboBox.Items.Count - 3)
                machineType = MachineType.EMPTOR_MACHINE_TENSOL;
            else if (this.machineTypeComboBox.SelectedIndex == this.machineTypeComboBox.Items.Count - 4)
                machineType = MachineType.EMPTOR_MACHINE_ASC;
            else if (this.machineTypeComboBox.SelectedIndex == this.machineTypeComboBox.Items.Count - 5)
                machineType = MachineType.ThalmannZR;
            else if (this.machineTypeComboBox.SelectedIndex == this.machineTypeComboBox.Items.Count - 6)
                machineType = MachineType.EMPTOR_MACHINE_THALLMAN;
            else if (this.machineTypeComboBox.SelectedIndex == this.machineTypeComboBox.Items.Count - 7)
                machineType = MachineType.Schechtl305;
            else if (this.machineTypeComboBox.SelectedIndex == this.machineTypeComboBox.Items.Count - 8)
                machineType = MachineType.EMPTOR_MACHINE_ROPER;
            else
                machineType = (MachineType)(this.machineTypeComboBox.SelectedIndex + 1);

            return machineType;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //dispose the control on the UI thread
            if (InvokeRequired)
            {
                // When called off the UI thread, the call is queued on the UI thread with the same
                // flag through BeginInvoke. This call then returns at once, before any disposal
                // has happened.
                DisposeDelegate del = new DisposeDelegate(Dispose);
                object[] objParams = new object[1];
                objParams[0] = disposing;
                this.BeginInvoke(del, objParams);
                return;
            }

            // The guard limits CleanupControls and the container disposal to a single run, however
            // often Dispose is called.
            if (this.isDisposed == false)
            {
                CleanupControls();

                // The designer container is released only on the explicit path, never from the
                // finalizer.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }

            //set isDisposed to true so that this does not get called again
            isDisposed = true;
            // The base disposal is passed through on every call, repeats included.
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.machineTypeComboBox = new System.Windows.Forms.ComboBox();
            this.machineTypeTextLabel = new System.Windows.Forms.Label();
            this.machineOptionsListBox = new System.Windows.Forms.CheckedListBox();
            this.machineOptionTextLabel = new System.Windows.Forms.Label();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.blackBoxTextLabel = new System.Windows.Forms.Label();
            this.blackBoxComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // machineTypeComboBox
            // 
            this.machineTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machineTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.machineTypeComboBox.FormattingEnabled = true;
            this.machineTypeComboBox.Location = new System.Drawing.Point(3, 35);
            this.machineTypeComboBox.Name = "machineTypeComboBox";
            this.machineTypeComboBox.Size = new System.Drawing.Size(326, 27);
            this.machineTypeComboBox.TabIndex = 5;
            // 
            // machineTypeTextLabel
            // 
            this.machineTypeTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machineTypeTextLabel.Location = new System.Drawing.Point(5, 5);
            this.machineTypeTextLabel.Margin = new System.Windows.Forms.Padding(5);
            this.machineTypeTextLabel.Name = "machineTypeTextLabel";
            this.machineTypeTextLabel.Size = new System.Drawing.Size(322, 22);
            this.machineTypeTextLabel.TabIndex = 4;
            this.machineTypeTextLabel.Text = "Machine Type";
            this.machineTypeTextLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // machineOptionsListBox
            // 
            this.machineOptionsListBox.CheckOnClick = true;
            this.machineOptionsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machineOptionsListBox.FormattingEnabled = true;
            this.machineOptionsListBox.Location = new System.Drawing.Point(3, 122);
            this.machineOptionsListBox.Name = "machineOptionsListBox";
            this.machineOptionsListBox.Size = new System.Drawing.Size(326, 214);
            this.machineOptionsListBox.TabIndex = 14;
            // 
            // machineOptionTextLabel
            // 
            this.machineOptionTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machineOptionTextLabel.Location = new System.Drawing.Point(5, 92);
            this.machineOptionTextLabel.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.machineOptionTextLabel.Name = "machineOptionTextLabel";
            this.machineOptionTextLabel.Size = new System.Drawing.Size(322, 22);
            this.machineOptionTextLabel.TabIndex = 13;
            this.machineOptionTextLabel.Text = "Machine Options";
            this.machineOptionTextLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.machineTypeTextLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.machineOptionsListBox, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.machineTypeComboBox, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.machineOptionTextLabel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.blackBoxTextLabel, 0, 4);
            this.mainTableLayoutPanel.Controls.Add(this.blackBoxComboBox, 0, 5);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(20, 20);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 6;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(332, 433);
            this.mainTableLayoutPanel.TabIndex = 15;
            // 
            // blackBoxTextLabel
            // 
            this.blackBoxTextLabel.AutoSize = true;
            this.blackBoxTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blackBoxTextLabel.Location = new System.Drawing.Point(5, 369);
            this.blackBoxTextLabel.Margin = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.blackBoxTextLabel.Name = "blackBoxTextLabel";
            this.blackBoxTextLabel.Size = new System.Drawing.Size(322, 19);
            this.blackBoxTextLabel.TabIndex = 15;
            this.blackBoxTextLabel.Text = "Installed Black Box Hardware";
            this.blackBoxTextLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // blackBoxComboBox
            // 
            this.blackBoxComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blackBoxComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.blackBoxComboBox.FormattingEnabled = true;
            this.blackBoxComboBox.Location = new System.Drawing.Point(3, 396);
            this.blackBoxComboBox.Name = "blackBoxComboBox";
            this.blackBoxComboBox.Size = new System.Drawing.Size(326, 27);
            this.blackBoxComboBox.TabIndex = 16;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(20, 497);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(120, 40);
            this.okButton.TabIndex = 17;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(232, 497);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(120, 40);
            this.cancelButton.TabIndex = 18;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // MachineWizardDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(372, 546);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MachineWizardDialog";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Machine Configuration";
            this.TopMost = true;
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion PRIVATE METHODS =======================================================
        /// <summary>
        /// The controls are created in InitializeComponent. Both combo boxes use the DropDownList
        /// style, so the user can only pick listed entries, and the index mappings see either a
        /// listed position or -1. The option list checks an item on a single click.
        /// </summary>
        private Label machineTypeTextLabel;
        private ComboBox machineTypeComboBox;
        private CheckedListBox machineOptionsListBox;
        private Label machineOptionTextLabel;
        private TableLayoutPanel mainTableLayoutPanel;
        private Button okButton;
        private Button cancelButton;
        private Label blackBoxTextLabel;
        private ComboBox blackBoxComboBox;
    }
}
