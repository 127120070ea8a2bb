/*
 * Edits the thickness entries of one material at a time. The combo box lists the material types
 * that have an entry in the collection manager's detail lists. Choosing one sets MaterialType,
 * which refills the thickness list and selects its first row. Each change of thickness selection
 * disposes the previous MaterialDefinition editor and builds a new one bound to the selected
 * detail. Add appends to the shared list in memory and selects the new row. Save refuses duplicate
 * thicknesses, commits the material's details and reloads the list. Details always reads the
 * current material's list from the collection manager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Lists;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Tools
{
    /// <summary>
    /// Tools page for the material definitions: the thicknesses defined for one material, the
    /// selected thickness edited in a MaterialDefinition panel, a new thickness added, and the
    /// material's list saved to the database.
    /// </summary>
    internal class MaterialDefinitionDisplay : DRADEREXUserControlBase
    {
        #region Private Data

        private bool isDisposed;
        private bool areControlsEditable;
        /// <summary>
        /// Indexes the collection manager's detail lists through Details, so it must stay among the
        /// values offered in the combo box.
        /// </summary>
        private MaterialType materialType;

        private TableLayoutPanel mainTableLayoutPanel;
        private ComboBox materialTypeComboBox;
        private ListBox thicknessListBox;
        private Panel definitionPanel;
        private MaterialDefinition materialDefinition;
        private FlowLayoutPanel buttonFlowLayoutPanel;
        private DRADEREXTextButton addButton;
        private DRADEREXTextButton saveButton;

        #endregion

        #region Constructor

        public MaterialDefinitionDisplay()
        {
            InitializeComponent();
            // Only enum values usable as an index into Materials.Details are offered. With three
            // detail lists, for example, values 0, 1 and 2 appear and a negative value or a value
            // of 3 is left out.
            foreach (MaterialType type in Enum.GetValues(typeof(MaterialType)))
            {
                if ((int)type >= 0 && (int)type < CollectionManager.Instance.Materials.Details.Count)
                {
                    materialTypeComboBox.Items.Add(type);
                }
            }
            // Events are hooked only at Load. A MaterialType set before that fills the list
            // without building the editor, which the Load handler makes up for.
            Load += new EventHandler(MaterialDefinitionDisplay_Load);
        }

        protected override void RegisterUIEvents()
        {
            materialTypeComboBox.SelectedIndexChanged += new EventHandler(materialTypeComboBox_SelectedIndexChanged);
            thicknessListBox.SelectedIndexChanged += new EventHandler(thicknessListBox_SelectedIndexChanged);
            addButton.Click += new EventHandler(addButton_Click);
            saveButton.Click += new EventHandler(saveButton_Click);
        }

        protected override void UnregisterUIEvents()
        {
            materialTypeComboBox.SelectedIndexChanged -= new EventHandler(materialTypeComboBox_SelectedIndexChanged);
            thicknessListBox.SelectedIndexChanged -= new EventHandler(thicknessListBox_SelectedIndexChanged);
            addButton.Click -= new EventHandler(addButton_Click);
            saveButton.Click -= new EventHandler(saveButton_Click);
        }

        private void TranslateUIText()
        {
            addButton.Text = FormResource.Add;
            saveButton.Text = FormResource.Save;
        }

        #endregion

        #region Properties

        public bool AreControlsEditable
        {
            get { return areControlsEditable; }
            set
            {
                areControlsEditable = value;
                // The combo box and the thickness list stay enabled, so browsing is still
                // possible; only the editor panel and the two buttons are locked.
                definitionPanel.Enabled = addButton.Enabled = saveButton.Enabled = areControlsEditable;
            }
        }

        /// <summary>
        /// The material whose thicknesses are shown.
        /// </summary>
        public MaterialType MaterialType
        {
            get { return materialType; }
            set
            {
                materialType = value;
                // This can raise the combo box's selection event. Its handler acts only when the
                // item differs from materialType, which is already set here, so the setter is not
                // entered again.
                materialTypeComboBox.SelectedItem = materialType;
                // Index 0 selects the first thickness, or nothing when the material has no
                // entries.
                LoadThicknesses(0);
            }
        }

        private MaterialDetailList Details
        {
            // The enum value is used directly as the list index.
            get { return CollectionManager.Instance.Materials.Details[(int)materialType]; }
        }

        #endregion

        #region Methods

        private void LoadThicknesses(int selectedIndex)
        {
            // Rebuilt from Details each time, so the rows match the list after an add or a save.
            thicknessListBox.Items.Clear();
            foreach (IMaterialDetail detail in Details)
            {
                thicknessListBox.Items.Add(FormatFunctions.ConvertToFormattedString(detail.Thickness, NumericTextDisplayFormats.ThicknessFormat, true));
            }
            // Clamps the requested row. With 4 entries, a request for 7 selects index 3. With no
            // entries, Count - 1 is -1, which clears the selection.
            thicknessListBox.SelectedIndex = Math.Min(selectedIndex, thicknessListBox.Items.Count - 1);
        }

        #endregion

        #region Event Handlers

        private void MaterialDefinitionDisplay_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            TranslateUIText();
            // The thickness chosen before the events were registered.
            thicknessListBox_SelectedIndexChanged(thicknessListBox, EventArgs.Empty);
        }

        private void materialTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null check covers an empty selection. The inequality skips the echo of the
            // MaterialType setter's own SelectedItem assignment.
            if (materialTypeComboBox.SelectedItem != null && (MaterialType)materialTypeComboBox.SelectedItem != materialType)
            {
                MaterialType = (MaterialType)materialTypeComboBox.SelectedItem;
            }
        }

        private void thicknessListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old editor leaves the panel before it is disposed, and the field is cleared so
            // CleanupControls cannot dispose it again.
            definitionPanel.Controls.Clear();
            if (materialDefinition != null)
            {
                materialDefinition.Dispose();
                materialDefinition = null;
            }
            // A selected index of -1 means no thickness is selected, and the panel stays empty.
            if (thicknessListBox.SelectedIndex >= 0)
            {
                materialDefinition = new MaterialDefinition();
                // The editor gets the entry object held in the shared list, not a copy made here.
                materialDefinition.MaterialDetail = Details[thicknessListBox.SelectedIndex];
                // The material is chosen by this page's combo box, so the editor's own material
                // choice is locked.
                materialDefinition.EnableMaterialComboBox(false);
                materialDefinition.LoadTextBoxValues();
                definitionPanel.Controls.Add(materialDefinition);
            }
        }

        /// <summary>
        /// Adds a thickness copied from the selected one, for the operator to change.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            // Only the material is set when no row is selected; the other values are those the new
            // detail starts with.
            IMaterialDetail detail = new Data.DataObjects.MaterialDetail();
            detail.MaterialType = materialType;
            if (thicknessListBox.SelectedIndex >= 0)
            {
                IMaterialDetail source = Details[thicknessListBox.SelectedIndex];
                detail.Thickness = source.Thickness;
                detail.NormalBendPressure = source.NormalBendPressure;
                detail.CloseHemPressure = source.CloseHemPressure;
                detail.OverbendAngle = source.OverbendAngle;
                detail.RadiusAdjustmentPosition = source.RadiusAdjustmentPosition;
                detail.ClampClosingDistance = source.ClampClosingDistance;
            }
            // Added to the shared list at once; it stays uncommitted until Save.
            Details.Add(detail);
            // The new entry is last, so its row is selected and its editor opens.
            LoadThicknesses(Details.Count - 1);
        }

        /// <summary>
        /// Saves the material's thicknesses; two details with one thickness are refused.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Each entry must be the one FindThickness returns for its own thickness. Any other
            // index means two entries share a thickness, as when Add copies a row and the
            // thickness is left unchanged. The save is then refused.
            for (int i = 0; i < Details.Count; i++)
            {
                if (Details.FindThickness(Details[i].Thickness) != i)
                {
                    MessageDialogPresenter.ShowOKMessageDialog(MessageResource.MaterialDetailDuplicateThickness);
                    return;
                }
            }
            // Only the current material's list is committed; other materials are left as they are.
            CollectionManager.Instance.Materials.CommitDetails(materialType);
            // Keeps the same row selected after the reload, clamped if the list is shorter.
            LoadThicknesses(thicknessListBox.SelectedIndex);
        }

        #endregion

        #region Dispose

        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();
            // The editor is null when no thickness was selected.
            if (materialDefinition != null)
            {
                materialDefinition.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DisposeDelegate(Dispose), new object[] { disposing });
                return;
            }
            // CleanupControls, and so the editor's disposal, runs only once.
            if (!isDisposed)
            {
                CleanupControls();
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// A 200-pixel left column holds the material combo box above the thickness list. The right
        /// column holds the editor panel across both upper rows. The button row spans both columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.materialTypeComboBox = new ComboBox();
            this.thicknessListBox = new ListBox();
            this.definitionPanel = new Panel();
            this.buttonFlowLayoutPanel = new FlowLayoutPanel();
            this.addButton = new DRADEREXTextButton();
            this.saveButton = new DRADEREXTextButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.materialTypeComboBox, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.thicknessListBox, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.definitionPanel, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.buttonFlowLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.SetRowSpan(this.definitionPanel, 2);
            this.mainTableLayoutPanel.SetColumnSpan(this.buttonFlowLayoutPanel, 2);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Padding = new Padding(5);
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            // 
            // materialTypeComboBox, thicknessListBox, definitionPanel
            // 
            this.materialTypeComboBox.Dock = DockStyle.Fill;
            this.materialTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.materialTypeComboBox.Name = "materialTypeComboBox";
            this.thicknessListBox.Dock = DockStyle.Fill;
            this.thicknessListBox.Name = "thicknessListBox";
            this.definitionPanel.AutoScroll = true;
            this.definitionPanel.Dock = DockStyle.Fill;
            this.definitionPanel.Name = "definitionPanel";
            // 
            // buttonFlowLayoutPanel
            // 
            this.buttonFlowLayoutPanel.Controls.Add(this.addButton);
            this.buttonFlowLayoutPanel.Controls.Add(this.saveButton);
            this.buttonFlowLayoutPanel.Dock = DockStyle.Fill;
            this.buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
            this.addButton.Name = "addButton";
            this.addButton.Size = new Size(120, 48);
            this.addButton.Text = "Add";
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(120, 48);
            this.saveButton.Text = "Save";
            // 
            // MaterialDefinitionDisplay
            // 
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Dock = DockStyle.Fill;
            this.Name = "MaterialDefinitionDisplay";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.buttonFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
