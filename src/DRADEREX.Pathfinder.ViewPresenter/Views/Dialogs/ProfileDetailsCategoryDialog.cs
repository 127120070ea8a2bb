/*
 * A Windows Forms dialog that shows a profile's details and category choices and turns the
 * operator's edits into events for a presenter, rather than changing any data itself. The
 * presenter fills it through the properties and the two Load methods. Materials and categories are
 * kept as name-to-list pairs, and picking a material or a category refills the thickness or
 * subcategory list from the matching pair. The Load event attaches the control handlers, sets the
 * captions and runs the name and category handlers once, so the buttons start consistent with the
 * values already set. OK and Cancel both raise CommitChanges, with true or false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs
{
    /// <summary>
    /// Edits a profile's details (name, description, identifier, blank width, material and
    /// thickness, painted side, category and subcategory) and lets the operator add, rename and
    /// remove categories and subcategories. Entry 0 of both category lists is the NONE row, so the
    /// indexes raised to the presenter are list index - 1.
    /// </summary>
    internal class ProfileDetailsCategoryDialog : DialogBase, IProfileDetailsCategoryDialog
    {
        #region Event Declarations

        /// <summary>
        /// Carries no index and is raised from the Add button whatever category is selected.
        /// </summary>
        public event EmptyDelegate AddCategoryRequested;
        /// <summary>
        /// Each Int32 argument here is the combo box index minus one, so 0 names the second list
        /// entry; the two-argument events pass the category index first, then the subcategory
        /// index.
        /// </summary>
        public event Int32Delegate AddSubCategoryRequested;
        public event Int32Delegate RemoveCategoryRequested;
        public event Int32Int32Delegate RemoveSubCategoryRequested;
        public event Int32Delegate ChangeCategoryRequested;
        public event Int32Int32Delegate ChangeSubCategoryRequested;
        /// <summary>
        /// Raised with true from OK and false from Cancel.
        /// </summary>
        public event BoolDelegate CommitChanges;

        #endregion

        #region Instance Variables

        /// <summary>
        /// Lets CleanupControls run only once however often Dispose is called.
        /// </summary>
        private bool isDisposed;
        private bool isNewProfile;
        private bool isEditedProfile;
        /// <summary>
        /// Parallel to the material combo box: entry i holds the name shown at index i and its
        /// thickness list, so the material handler can index it by SelectedIndex. It starts empty,
        /// so handlers that run before LoadMaterials find no match.
        /// </summary>
        private IList<Pair<String, IList<String>>> materials = new List<Pair<String, IList<String>>>();
        /// <summary>
        /// Parallel to the category combo box in the same way, including its first row, since the
        /// category handler indexes it without shifting.
        /// </summary>
        private IList<Pair<String, IList<String>>> categories = new List<Pair<String, IList<String>>>();

        private IContainer components = null;
        private TableLayoutPanel mainTableLayoutPanel;
        private TextBox profileNameTextBox;
        private TextBox descriptionTextBox;
        private TextBox identifierTextBox;
        private CheckBox nextAvailableIdentifierCheckBox;
        private TextBox blankWidthTextBox;
        private ComboBox paintedSideComboBox;
        private ComboBox materialComboBox;
        private ComboBox thicknessComboBox;
        private ComboBox categoryComboBox;
        private ComboBox subCategoryComboBox;
        private CheckBox nonGraphicalCheckBox;
        private CheckBox sharedCheckBox;
        private DRADEREXTextButton addCategoryButton;
        private DRADEREXTextButton changeCategoryButton;
        private DRADEREXTextButton removeCategoryButton;
        private DRADEREXTextButton addSubCategoryButton;
        private DRADEREXTextButton changeSubCategoryButton;
        private DRADEREXTextButton removeSubCategoryButton;
        /// <summary>
        /// Spans the whole table row; CleanupControls disposes it explicitly.
        /// </summary>
        private DRADEREXKeyboard keyboard;
        private FlowLayoutPanel buttonFlowLayoutPanel;
        private DRADEREXTextButton okButton;
        private DRADEREXTextButton cancelButton;

        #endregion

        #region ctor

        public ProfileDetailsCategoryDialog()
        {
            InitializeComponent();

            foreach (PaintedSide side in Enum.GetValues(typeof(PaintedSide)))
            {
                // The enum's other names of NONE give no second entry.
                if (!paintedSideComboBox.Items.Contains(side))
                {
                    paintedSideComboBox.Items.Add(side);
                }
            }
            keyboard.UseSendKeys = true;
            // OK starts disabled; the name handler run from Load enables it once a name is
            // present.
            okButton.Enabled = false;
            IsSharedAvailable = false;
            // False disables both the identifier box and its Next check box until the presenter
            // turns searching on.
            IsSearchIdentifierAvailable = false;

            // Handlers are attached in Load, not here, so properties set before the dialog is
            // shown do not refill the dependent lists; LoadMaterials and LoadCategories call their
            // handlers directly for that reason.
            Load += new EventHandler(ProfileDetailsCategoryDialog_Load);
        }

        /// <summary>
        /// Called from Load. Every subscription here has a matching removal in UnregisterUIEvents,
        /// and any handler added here must also be removed there.
        /// </summary>
        protected override void RegisterUIEvents()
        {
            profileNameTextBox.TextChanged += new EventHandler(profileNameTextBox_TextChanged);
            identifierTextBox.TextChanged += new EventHandler(identifierTextBox_TextChanged);
            nextAvailableIdentifierCheckBox.CheckedChanged += new EventHandler(nextAvailableIdentifierCheckBox_CheckedChanged);
            materialComboBox.SelectedIndexChanged += new EventHandler(materialComboBox_SelectedIndexChanged);
            categoryComboBox.SelectedIndexChanged += new EventHandler(categoryComboBox_SelectedIndexChanged);
            subCategoryComboBox.SelectedIndexChanged += new EventHandler(subCategoryComboBox_SelectedIndexChanged);
            addCategoryButton.Click += new EventHandler(addCategoryButton_Click);
            changeCategoryButton.Click += new EventHandler(changeCategoryButton_Click);
            removeCategoryButton.Click += new EventHandler(removeCategoryButton_Click);
            addSubCategoryButton.Click += new EventHandler(addSubCategoryButton_Click);
            changeSubCategoryButton.Click += new EventHandler(changeSubCategoryButton_Click);
            removeSubCategoryButton.Click += new EventHandler(removeSubCategoryButton_Click);
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Click += new EventHandler(cancelButton_Click);
        }

        /// <summary>
        /// Removing through new delegate instances works because delegates to the same method and
        /// target compare equal. Called from CleanupControls during disposal.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            profileNameTextBox.TextChanged -= new EventHandler(profileNameTextBox_TextChanged);
            identifierTextBox.TextChanged -= new EventHandler(identifierTextBox_TextChanged);
            nextAvailableIdentifierCheckBox.CheckedChanged -= new EventHandler(nextAvailableIdentifierCheckBox_CheckedChanged);
            materialComboBox.SelectedIndexChanged -= new EventHandler(materialComboBox_SelectedIndexChanged);
            categoryComboBox.SelectedIndexChanged -= new EventHandler(categoryComboBox_SelectedIndexChanged);
            subCategoryComboBox.SelectedIndexChanged -= new EventHandler(subCategoryComboBox_SelectedIndexChanged);
            addCategoryButton.Click -= new EventHandler(addCategoryButton_Click);
            changeCategoryButton.Click -= new EventHandler(changeCategoryButton_Click);
            removeCategoryButton.Click -= new EventHandler(removeCategoryButton_Click);
            addSubCategoryButton.Click -= new EventHandler(addSubCategoryButton_Click);
            changeSubCategoryButton.Click -= new EventHandler(changeSubCategoryButton_Click);
            removeSubCategoryButton.Click -= new EventHandler(removeSubCategoryButton_Click);
            okButton.Click -= new EventHandler(okButton_Click);
            cancelButton.Click -= new EventHandler(cancelButton_Click);
        }

        /// <summary>
        /// Captions are found by row, so these row numbers must match the caption rows built in
        /// InitializeComponent.
        /// </summary>
        private void TranslateUIText()
        {
            Text = " ";
            SetCaption(0, FormResource.ProfileName);
            SetCaption(1, FormResource.Description);
            SetCaption(2, FormResource.ProfileIdentifier);
            SetCaption(3, FormResource.BlankWidth);
            SetCaption(4, FormResource.Material);
            SetCaption(5, FormResource.Thickness);
            SetCaption(6, FormResource.Category);
            SetCaption(7, FormResource.SubCategory);
            okButton.Text = FormResource.OK;
            cancelButton.Text = FormResource.Cancel;
            addCategoryButton.Text = addSubCategoryButton.Text = FormResource.Add;
            changeCategoryButton.Text = changeSubCategoryButton.Text = FormResource.Update;
        }

        private void SetCaption(int row, string caption)
        {
            // Column 0 of each row holds the caption Label; GetControlFromPosition returns null
            // for an empty cell, so a row outside 0 to 7 would throw here.
            mainTableLayoutPanel.GetControlFromPosition(0, row).Text = caption;
        }

        #endregion

        #region Properties - Binding

        public bool IsSharedAvailable
        {
            get { return sharedCheckBox.Enabled; }
            set { sharedCheckBox.Enabled = value; }
        }

        public bool IsSearchIdentifierAvailable
        {
            get { return identifierTextBox.Enabled; }
            set
            {
                // The identifier box stays disabled while Next is checked, even when searching is
                // available.
                identifierTextBox.Enabled = value && !nextAvailableIdentifierCheckBox.Checked;
                nextAvailableIdentifierCheckBox.Enabled = value;
            }
        }

        /// <summary>
        /// Only a new, unsaved profile may still switch between graphical and non-graphical.
        /// </summary>
        public bool IsNewProfile
        {
            get { return isNewProfile; }
            set
            {
                isNewProfile = value;
                nonGraphicalCheckBox.Enabled = isNewProfile;
            }
        }

        public bool IsEditedProfile
        {
            get { return isEditedProfile; }
            set { isEditedProfile = value; }
        }

        public string ProfileName
        {
            // Trimmed, so a name made only of spaces reads as empty and keeps OK disabled.
            get { return profileNameTextBox.Text.Trim(); }
            set { profileNameTextBox.Text = value; }
        }

        public string Description
        {
            get { return descriptionTextBox.Text; }
            set { descriptionTextBox.Text = value; }
        }

        public int Identifier
        {
            get
            {
                int identifier;
                // The box holds only digits, so the parse fails mainly on empty text or on an
                // overflow such as 99999999999; both read as 0.
                return Int32.TryParse(identifierTextBox.Text, out identifier) ? identifier : 0;
            }
            // Zero and negative values show as an empty box, which the getter reads back as 0.
            set { identifierTextBox.Text = (value > 0) ? value.ToString() : String.Empty; }
        }

        public bool UseNextAvailableIdentifier
        {
            get { return nextAvailableIdentifierCheckBox.Checked; }
        }

        public float BlankWidth
        {
            get
            {
                float blankWidth;
                // Parsed with the current culture, the same one the setter uses, so the value
                // round-trips; unparsable text gives 0.
                return Single.TryParse(blankWidthTextBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out blankWidth) ? blankWidth : 0f;
            }
            set { blankWidthTextBox.Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        public bool IsNonGraphical
        {
            get { return nonGraphicalCheckBox.Checked; }
            set { nonGraphicalCheckBox.Checked = value; }
        }

        public bool IsSharedProfile
        {
            get { return sharedCheckBox.Checked; }
            set { sharedCheckBox.Checked = value; }
        }

        public PaintedSide PaintedSide
        {
            // Items are the boxed enum values added in the constructor, so SelectedItem casts
            // straight back; with nothing selected the enum's default value is returned.
            get { return (paintedSideComboBox.SelectedItem != null) ? (PaintedSide)paintedSideComboBox.SelectedItem : default(PaintedSide); }
            set { paintedSideComboBox.SelectedItem = value; }
        }

        public string Material
        {
            // IndexOf gives -1 for an unknown name, which clears the selection and, after Load,
            // empties the thickness list.
            set { materialComboBox.SelectedIndex = materialComboBox.Items.IndexOf(value); }
        }

        public string Thickness
        {
            // Searches the thickness list filled for the current material, so Material must be set
            // first.
            set { thicknessComboBox.SelectedIndex = thicknessComboBox.Items.IndexOf(value); }
        }

        public string Category
        {
            // Unlike Material, an empty or unknown name falls back to the first row instead of
            // clearing the selection.
            set { SelectByName(categoryComboBox, value); }
        }

        public string SubCategory
        {
            set { SelectByName(subCategoryComboBox, value); }
        }

        public int SelectedMaterialIndex
        {
            get { return materialComboBox.SelectedIndex; }
        }

        public int SelectedThicknessIndex
        {
            get { return thicknessComboBox.SelectedIndex; }
        }

        /// <summary>
        /// Raw combo box index, including the first row; not shifted by one like the event
        /// arguments.
        /// </summary>
        public int SelectedCategoryIndex
        {
            get { return categoryComboBox.SelectedIndex; }
        }

        public int SelectedSubCategoryIndex
        {
            get { return subCategoryComboBox.SelectedIndex; }
        }

        /// <summary>
        /// Explicit interface member that forwards to Control.Focus.
        /// </summary>
        bool IView.Focus()
        {
            return Focus();
        }

        #endregion

        #region Properties - Direct

        public void LoadMaterials(IList<Pair<String, IList<String>>> materials)
        {
            this.materials = materials;
            FillComboBox(materialComboBox, materials);
            // Called directly so the thickness list follows the first material even before Load
            // attaches the handler.
            materialComboBox_SelectedIndexChanged(this, EventArgs.Empty);
        }

        public void LoadCategories(IList<Pair<String, IList<String>>> categories)
        {
            this.categories = categories;
            FillComboBox(categoryComboBox, categories);
            // Also sets the category and subcategory button states, which are not otherwise set
            // before Load.
            categoryComboBox_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Category goes first: once handlers are attached, that selection refills the subcategory
        /// list, which the second lookup then searches.
        /// </summary>
        public void SetSelectedCategory(string categoryName, string subCategoryName)
        {
            SelectByName(categoryComboBox, categoryName);
            SelectByName(subCategoryComboBox, subCategoryName);
        }

        #endregion

        #region Event Handlers

        private void ProfileDetailsCategoryDialog_Load(object sender, EventArgs e)
        {
            // Registered first so that later selection changes refill the dependent lists.
            RegisterUIEvents();
            TranslateUIText();
            // Run by hand so OK and the category buttons reflect the values the presenter set
            // before showing.
            profileNameTextBox_TextChanged(this, EventArgs.Empty);
            categoryComboBox_SelectedIndexChanged(this, EventArgs.Empty);
            profileNameTextBox.Focus();
        }

        /// <summary>
        /// A profile needs a name: OK stays disabled while the name is blank.
        /// </summary>
        private void profileNameTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = (ProfileName.Length != 0);
        }

        /// <summary>
        /// The identifier is a number: as the integer edit controls do, the box takes digits only,
        /// whether typed or sent by the on-screen keyboard, so another character is dropped.
        /// </summary>
        private void identifierTextBox_TextChanged(object sender, EventArgs e)
        {
            // Removes every character that is not a digit, wherever it appears in the text.
            string digits = Regex.Replace(identifierTextBox.Text, "[^0-9]", String.Empty);
            if (digits != identifierTextBox.Text)
            {
                // The caret moves back by the number of characters removed; for example "12a3"
                // with the caret at 3 becomes "123" with the caret at 2.
                int caret = Math.Max(0, identifierTextBox.SelectionStart - (identifierTextBox.Text.Length - digits.Length));
                // Setting Text raises this handler again; that second pass finds only digits and
                // stops.
                identifierTextBox.Text = digits;
                identifierTextBox.SelectionStart = caret;
            }
        }

        private void nextAvailableIdentifierCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the check box's own Enabled state, which IsSearchIdentifierAvailable sets, so
            // the box stays disabled while searching is off.
            identifierTextBox.Enabled = nextAvailableIdentifierCheckBox.Enabled && !nextAvailableIdentifierCheckBox.Checked;
        }

        private void materialComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, so a missing or out-of-range selection leaves the thickness list
            // empty.
            thicknessComboBox.Items.Clear();
            int index = materialComboBox.SelectedIndex;
            // Guards against -1 and against a combo box holding more items than the stored list.
            if (index >= 0 && index < materials.Count)
            {
                foreach (string thickness in materials[index].Second)
                {
                    thicknessComboBox.Items.Add(thickness);
                }
                thicknessComboBox.SelectedIndex = (thicknessComboBox.Items.Count > 0) ? 0 : -1;
            }
        }

        private void categoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            subCategoryComboBox.Items.Clear();
            int index = categoryComboBox.SelectedIndex;
            if (index >= 0 && index < categories.Count)
            {
                foreach (string subCategory in categories[index].Second)
                {
                    subCategoryComboBox.Items.Add(subCategory);
                }
                subCategoryComboBox.SelectedIndex = (subCategoryComboBox.Items.Count > 0) ? 0 : -1;
            }
            // The first row cannot be changed, removed or given subcategories; for example, index
            // 0 disables all three buttons and index 2 enables them.
            changeCategoryButton.Enabled = removeCategoryButton.Enabled = addSubCategoryButton.Enabled = (index > 0);
            // Refreshes the subcategory buttons for the new category whether or not the refill
            // raised the subcategory event.
            subCategoryComboBox_SelectedIndexChanged(sender, e);
        }

        private void subCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both selections must be past the first row; for example, category 3 with subcategory
            // 0 disables both buttons.
            changeSubCategoryButton.Enabled = removeSubCategoryButton.Enabled =
                (categoryComboBox.SelectedIndex > 0) && (subCategoryComboBox.SelectedIndex > 0);
        }

        private void addCategoryButton_Click(object sender, EventArgs e)
        {
            if (AddCategoryRequested != null)
            {
                AddCategoryRequested();
            }
        }

        private void changeCategoryButton_Click(object sender, EventArgs e)
        {
            // Repeats the button's enabled rule, so a click with the first row selected raises
            // nothing; combo index 3 sends 2.
            if (ChangeCategoryRequested != null && categoryComboBox.SelectedIndex > 0)
            {
                ChangeCategoryRequested(categoryComboBox.SelectedIndex - 1);
            }
        }

        private void removeCategoryButton_Click(object sender, EventArgs e)
        {
            if (RemoveCategoryRequested != null && categoryComboBox.SelectedIndex > 0)
            {
                RemoveCategoryRequested(categoryComboBox.SelectedIndex - 1);
            }
        }

        private void addSubCategoryButton_Click(object sender, EventArgs e)
        {
            if (AddSubCategoryRequested != null && categoryComboBox.SelectedIndex > 0)
            {
                AddSubCategoryRequested(categoryComboBox.SelectedIndex - 1);
            }
        }

        private void changeSubCategoryButton_Click(object sender, EventArgs e)
        {
            if (ChangeSubCategoryRequested != null && categoryComboBox.SelectedIndex > 0 && subCategoryComboBox.SelectedIndex > 0)
            {
                // Both indexes are shifted; category at combo index 2 with subcategory at 1 sends
                // (1, 0).
                ChangeSubCategoryRequested(categoryComboBox.SelectedIndex - 1, subCategoryComboBox.SelectedIndex - 1);
            }
        }

        private void removeSubCategoryButton_Click(object sender, EventArgs e)
        {
            if (RemoveSubCategoryRequested != null && categoryComboBox.SelectedIndex > 0 && subCategoryComboBox.SelectedIndex > 0)
            {
                RemoveSubCategoryRequested(categoryComboBox.SelectedIndex - 1, subCategoryComboBox.SelectedIndex - 1);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Fire_CommitChanges(true);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Fire_CommitChanges(false);
        }

        #endregion

        #region Helper Methods

        private void Fire_CommitChanges(bool isCommit)
        {
            // Without a subscriber, OK and Cancel do nothing here.
            if (CommitChanges != null)
            {
                CommitChanges(isCommit);
            }
        }

        /// <summary>
        /// Shows only each pair's First value, in list order, so combo index i matches list entry
        /// i.
        /// </summary>
        private static void FillComboBox(ComboBox comboBox, IList<Pair<String, IList<String>>> list)
        {
            comboBox.Items.Clear();
            foreach (Pair<String, IList<String>> item in list)
            {
                comboBox.Items.Add(item.First);
            }
            // Selects the first entry, or none for an empty list.
            comboBox.SelectedIndex = (comboBox.Items.Count > 0) ? 0 : -1;
        }

        /// <summary>
        /// Selects the named entry; an empty or unknown name selects the NONE row at index 0.
        /// </summary>
        private static void SelectByName(ComboBox comboBox, string name)
        {
            // Items.IndexOf compares with Equals, so string matches are exact and case-sensitive.
            int index = String.IsNullOrEmpty(name) ? -1 : comboBox.Items.IndexOf(name);
            comboBox.SelectedIndex = (index >= 0) ? index : ((comboBox.Items.Count > 0) ? 0 : -1);
        }

        #endregion

        #region Dispose

        ~ProfileDetailsCategoryDialog()
        {
            // Takes the same path with disposing false, so components is left undisposed.
            Dispose(false);
        }

        /// <summary>
        /// Hides the form and detaches the handlers before the keyboard is disposed.
        /// </summary>
        protected override void CleanupControls()
        {
            base.CleanupControls();
            Visible = false;
            UnregisterUIEvents();
            keyboard.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // A call from another thread is posted to the UI thread with BeginInvoke and returns
            // at once, so disposal happens there later.
            if (this.InvokeRequired)
            {
                DisposeDelegate d = new DisposeDelegate(Dispose);
                this.BeginInvoke(d, new object[] { disposing });
            }
            else
            {
                if (!isDisposed)
                {
                    CleanupControls();
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                }
                // The flag keeps CleanupControls to a single run, while base.Dispose is still
                // called on every pass.
                isDisposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds eight caption rows of 44 pixels each, with the fields in column 1 and the side
        /// controls in columns 2 to 4, then a stretching keyboard row and a 58-pixel button row.
        /// Because the button panel flows right to left and Cancel is added first, Cancel sits
        /// rightmost with OK to its left.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.profileNameTextBox = new TextBox();
            this.descriptionTextBox = new TextBox();
            this.identifierTextBox = new TextBox();
            this.nextAvailableIdentifierCheckBox = new CheckBox();
            this.blankWidthTextBox = new TextBox();
            this.paintedSideComboBox = new ComboBox();
            this.materialComboBox = new ComboBox();
            this.thicknessComboBox = new ComboBox();
            this.categoryComboBox = new ComboBox();
            this.subCategoryComboBox = new ComboBox();
            this.nonGraphicalCheckBox = new CheckBox();
            this.sharedCheckBox = new CheckBox();
            this.addCategoryButton = new DRADEREXTextButton();
            this.changeCategoryButton = new DRADEREXTextButton();
            this.removeCategoryButton = new DRADEREXTextButton();
            this.addSubCategoryButton = new DRADEREXTextButton();
            this.changeSubCategoryButton = new DRADEREXTextButton();
            this.removeSubCategoryButton = new DRADEREXTextButton();
            this.keyboard = new DRADEREXKeyboard();
            this.buttonFlowLayoutPanel = new FlowLayoutPanel();
            this.okButton = new DRADEREXTextButton();
            this.cancelButton = new DRADEREXTextButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel: caption | field | side controls, one row per detail
            // 
            this.mainTableLayoutPanel.ColumnCount = 5;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            string[] captions = { "Profile Name", "Description", "Profile Identifier", "Blank Width", "Material", "Thickness", "Category", "Sub Category" };
            for (int row = 0; row < captions.Length; row++)
            {
                Label caption = new Label();
                caption.Dock = DockStyle.Fill;
                caption.Text = captions[row];
                caption.TextAlign = ContentAlignment.MiddleLeft;
                this.mainTableLayoutPanel.Controls.Add(caption, 0, row);
                this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            }
            this.mainTableLayoutPanel.Controls.Add(this.profileNameTextBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.descriptionTextBox, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.identifierTextBox, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.nextAvailableIdentifierCheckBox, 2, 2);
            this.mainTableLayoutPanel.Controls.Add(this.blankWidthTextBox, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.paintedSideComboBox, 2, 3);
            this.mainTableLayoutPanel.Controls.Add(this.materialComboBox, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.nonGraphicalCheckBox, 2, 4);
            this.mainTableLayoutPanel.Controls.Add(this.thicknessComboBox, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.sharedCheckBox, 2, 5);
            this.mainTableLayoutPanel.Controls.Add(this.categoryComboBox, 1, 6);
            this.mainTableLayoutPanel.Controls.Add(this.addCategoryButton, 2, 6);
            this.mainTableLayoutPanel.Controls.Add(this.changeCategoryButton, 3, 6);
            this.mainTableLayoutPanel.Controls.Add(this.removeCategoryButton, 4, 6);
            this.mainTableLayoutPanel.Controls.Add(this.subCategoryComboBox, 1, 7);
            this.mainTableLayoutPanel.Controls.Add(this.addSubCategoryButton, 2, 7);
            this.mainTableLayoutPanel.Controls.Add(this.changeSubCategoryButton, 3, 7);
            this.mainTableLayoutPanel.Controls.Add(this.removeSubCategoryButton, 4, 7);
            this.mainTableLayoutPanel.Controls.Add(this.keyboard, 0, 8);
            this.mainTableLayoutPanel.Controls.Add(this.buttonFlowLayoutPanel, 0, 9);
            this.mainTableLayoutPanel.SetColumnSpan(this.keyboard, 5);
            this.mainTableLayoutPanel.SetColumnSpan(this.buttonFlowLayoutPanel, 5);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.Padding = new Padding(5);
            this.mainTableLayoutPanel.RowCount = 10;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            // 
            // fields
            // 
            foreach (Control field in new Control[] { this.profileNameTextBox, this.descriptionTextBox, this.identifierTextBox,
                this.blankWidthTextBox, this.paintedSideComboBox, this.materialComboBox, this.thicknessComboBox,
                this.categoryComboBox, this.subCategoryComboBox, this.nextAvailableIdentifierCheckBox,
                this.nonGraphicalCheckBox, this.sharedCheckBox })
            {
                field.Dock = DockStyle.Fill;
            }
            foreach (ComboBox comboBox in new ComboBox[] { this.paintedSideComboBox, this.materialComboBox,
                this.thicknessComboBox, this.categoryComboBox, this.subCategoryComboBox })
            {
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            this.profileNameTextBox.Name = "profileNameTextBox";
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.identifierTextBox.Name = "identifierTextBox";
            this.blankWidthTextBox.Name = "blankWidthTextBox";
            this.nextAvailableIdentifierCheckBox.Name = "nextAvailableIdentifierCheckBox";
            this.nextAvailableIdentifierCheckBox.Text = "Next";
            this.nonGraphicalCheckBox.Name = "nonGraphicalCheckBox";
            this.nonGraphicalCheckBox.Text = "Non-graphical";
            this.sharedCheckBox.Name = "sharedCheckBox";
            this.sharedCheckBox.Text = "Shared";
            this.paintedSideComboBox.Name = "paintedSideComboBox";
            this.materialComboBox.Name = "materialComboBox";
            this.thicknessComboBox.Name = "thicknessComboBox";
            this.categoryComboBox.Name = "categoryComboBox";
            this.subCategoryComboBox.Name = "subCategoryComboBox";
            // 
            // category buttons
            // 
            this.addCategoryButton.Name = "addCategoryButton";
            this.addCategoryButton.Text = "Add";
            this.changeCategoryButton.Name = "changeCategoryButton";
            this.changeCategoryButton.Text = "Change";
            this.removeCategoryButton.Name = "removeCategoryButton";
            this.removeCategoryButton.Text = "Remove";
            this.addSubCategoryButton.Name = "addSubCategoryButton";
            this.addSubCategoryButton.Text = "Add";
            this.changeSubCategoryButton.Name = "changeSubCategoryButton";
            this.changeSubCategoryButton.Text = "Change";
            this.removeSubCategoryButton.Name = "removeSubCategoryButton";
            this.removeSubCategoryButton.Text = "Remove";
            foreach (Control button in new Control[] { this.addCategoryButton, this.changeCategoryButton, this.removeCategoryButton,
                this.addSubCategoryButton, this.changeSubCategoryButton, this.removeSubCategoryButton })
            {
                button.Dock = DockStyle.Fill;
            }
            // 
            // keyboard
            // 
            this.keyboard.Dock = DockStyle.Fill;
            this.keyboard.Margin = new Padding(0);
            this.keyboard.Name = "keyboard";
            // 
            // buttonFlowLayoutPanel
            // 
            this.buttonFlowLayoutPanel.Controls.Add(this.cancelButton);
            this.buttonFlowLayoutPanel.Controls.Add(this.okButton);
            this.buttonFlowLayoutPanel.Dock = DockStyle.Fill;
            this.buttonFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(120, 48);
            this.okButton.Text = "OK";
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(120, 48);
            this.cancelButton.Text = "Cancel";
            // 
            // ProfileDetailsCategoryDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProfileDetailsCategoryDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.buttonFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
