/*
 * Runs a profile details dialog that edits a profile and its category and subcategory lists.
 * ShowDialog creates the view, subscribes to its events and pushes the stored flags and lists into
 * it. LoadProfile then fills the view from an existing profile. Category edits go straight to
 * CollectionManager and then rebuild the lists. On confirm, OnCommitChanges copies the view's
 * values into fields that the read-only properties expose, raises NewProfileCreated, disposes the
 * view and always raises DialogClosed, whether the dialog was confirmed or cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces;

using DRADEREX.Pathfinder.Utilities.Formatting;

using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters
{
    /// <summary>
    /// ProfileDetailsCategoryDialogPresenter definition
    /// </summary>
    internal class ProfileDetailsCategoryDialogPresenter : IProfileDetailsCategoryDialogPresenter
    {
        #region Public Events
        /// <summary>
        /// Raised only when the dialog is confirmed, after every result field has been copied from
        /// the view, so handlers can read the result properties.
        /// </summary>
        public event EmptyDelegate NewProfileCreated;
        /// <summary>
        /// Raised on every close; the argument is true when the user confirmed and false when the
        /// dialog was cancelled.
        /// </summary>
        public event BoolDelegate DialogClosed;
        #endregion

        #region Private Fields
        /// <summary>
        /// Each pair is a material name with its formatted thickness strings. The field is
        /// readonly, so MaterialList always returns this same instance and callers can fill it
        /// before ShowDialog.
        /// </summary>
        private readonly IList<Pair<string, IList<string>>> materialList = new List<Pair<string, IList<string>>>();
        /// <summary>
        /// Each pair is a category name with its subcategory names. Once LoadCategories has run,
        /// entry 0 is the NONE row and each subcategory list also starts with NONE.
        /// </summary>
        private readonly IList<Pair<string, IList<string>>> categoryList = new List<Pair<string, IList<string>>>();

        /// <summary>
        /// Null until ShowDialog creates it; DisposeView unsubscribes from it but leaves the
        /// reference set.
        /// </summary>
        private IProfileDetailsCategoryDialog view;
        private bool isDisposed = false;

        private bool isSharedDatabaseAvailable = false;
        private bool isProfileSearchIdentifierAvailable = false;
        private bool isNewUnsavedProfile = false;
        private bool isEditedProfile = false;


        /// <summary>
        /// The result fields below keep these defaults until the dialog is confirmed, so identifier
        /// stays -1 and thickness stays -1f after a cancel.
        /// </summary>
        private string name = string.Empty;
        private string description = string.Empty;
        private int identifier = -1;
        private bool useNextAvailableIdentifier = false;
        private MaterialType material = MaterialType.MaterialTypeNone;
        private float thickness = -1f;
        private string category = string.Empty;
        private string subCategory = string.Empty;
        private bool isNonGraphical = false;
        private bool isShared = false;
        private PaintedSide paintedSide = PaintedSide.PaintedSideNone;
        private float blankWidth = 0f;
        #endregion

        #region Public Constructors
        public ProfileDetailsCategoryDialogPresenter()
        {
        }

        /// <summary>
        /// The finalizer only matters if Dispose was never called, because Dispose suppresses
        /// finalization.
        /// </summary>
        ~ProfileDetailsCategoryDialogPresenter()
        {
            Dispose();
        }
        #endregion

        #region Public Methods
        public void Dispose()
        {
            // The isDisposed check stops a second Dispose call from disposing the view again, and
            // the null check covers a presenter whose dialog was never shown.
            if (!isDisposed && view != null)
            {
                DisposeView();
            }

            isDisposed = true;
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Removes every handler that ShowDialog added, so the view keeps no reference to this
        /// presenter, then disposes the view.
        /// </summary>
        private void DisposeView()
        {
            view.CommitChanges              -= new BoolDelegate(OnCommitChanges);
            view.AddCategoryRequested       -= new EmptyDelegate(OnAddCategoryRequested);
            view.ChangeCategoryRequested    -= new Int32Delegate(OnChangeCategoryRequested);
            view.RemoveCategoryRequested    -= new Int32Delegate(OnRemoveCategoryRequested);
            view.AddSubCategoryRequested    -= new Int32Delegate(OnAddSubCategoryRequested);
            view.ChangeSubCategoryRequested -= new Int32Int32Delegate(OnChangeSubCategoryRequested);
            view.RemoveSubCategoryRequested -= new Int32Int32Delegate(OnRemoveSubCategoryRequested);

            view.Dispose();
        }
        #endregion

        #region Public Properties
        public IList<Pair<string, IList<string>>> MaterialList
        {
            get { return this.materialList; }
        }

        public IList<Pair<string, IList<string>>> CategoryList
        {
            get { return this.categoryList; }
        }

        /// <summary>
        /// The setter stores the value and forwards it to the view if one exists. If it is set
        /// before ShowDialog, ShowDialog pushes the stored value instead. The three flag properties
        /// below work the same way.
        /// </summary>
        public bool IsSharedDatabaseAvailable
        {
            get { return this.isSharedDatabaseAvailable; }
            set
            {
                this.isSharedDatabaseAvailable = value;
                if (view != null)
                {
                    view.IsSharedAvailable = this.isSharedDatabaseAvailable;
                }
            }
        }

        public bool IsProfileSearchIdentifierAvailable
        {
            get { return this.isProfileSearchIdentifierAvailable; }
            set
            {
                this.isProfileSearchIdentifierAvailable = value;
                if (view != null)
                {
                    view.IsSearchIdentifierAvailable = this.isProfileSearchIdentifierAvailable;
                }
            }
        }

        public bool IsNewUnsavedProfile
        {
            get { return this.isNewUnsavedProfile; }
            set
            {
                this.isNewUnsavedProfile = value;
                if (view != null)
                {
                    view.IsNewProfile = this.isNewUnsavedProfile;
                }
            }
        }

        public bool IsEditedProfile
        {
            get { return this.isEditedProfile; }
            set
            {
                this.isEditedProfile = value;
                if (view != null)
                {
                    view.IsEditedProfile = this.isEditedProfile;
                }
            }
        }

        public string Name
        {
            get { return this.name; }
        }

        public string Description
        {
            get { return this.description; }
        }

        public int Identifier
        {
            get { return this.identifier; }
        }

        public bool UseNextAvailableIdentifier
        {
            get { return this.useNextAvailableIdentifier; }
        }

        public MaterialType Material
        {
            get { return this.material; }
        }

        public float Thickness
        {
            get { return this.thickness; }
        }

        public string Category
        {
            get { return this.category; }
        }

        public string SubCategory
        {
            get { return this.subCategory; }
        }

        public bool IsNonGraphical
        {
            get { return this.isNonGraphical; }
        }

        public bool IsShared
        {
            get { return this.isShared; }
        }

        public PaintedSide PaintedSide
        {
            get { return this.paintedSide; }
        }

        public float BlankWidth
        {
            get { return this.blankWidth; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Must run before LoadProfile, which does nothing while there is no view. Each call
        /// creates a new view and subscribes to it again.
        /// </summary>
        public void ShowDialog()
        {
            view = new ProfileDetailsCategoryDialog();
            view.CommitChanges              += new BoolDelegate(OnCommitChanges);
            view.AddCategoryRequested       += new EmptyDelegate(OnAddCategoryRequested);
            view.ChangeCategoryRequested    += new Int32Delegate(OnChangeCategoryRequested);
            view.RemoveCategoryRequested    += new Int32Delegate(OnRemoveCategoryRequested);
            view.AddSubCategoryRequested    += new Int32Delegate(OnAddSubCategoryRequested);
            view.ChangeSubCategoryRequested += new Int32Int32Delegate(OnChangeSubCategoryRequested);
            view.RemoveSubCategoryRequested += new Int32Int32Delegate(OnRemoveSubCategoryRequested);

            view.IsSharedAvailable = this.isSharedDatabaseAvailable;
            view.IsSearchIdentifierAvailable = this.IsProfileSearchIdentifierAvailable;
            view.IsNewProfile = this.isNewUnsavedProfile;
            view.IsEditedProfile = this.isEditedProfile;

            // Lists that callers filled beforehand are sent as they are; empty ones are loaded
            // from CollectionManager (a new profile).
            if ((this.materialList != null) && (this.materialList.Count > 0))
            {
                view.LoadMaterials(this.materialList);
            }
            else
            {
                LoadMaterials();
            }

            if ((this.categoryList != null) && (this.categoryList.Count > 0))
            {
                view.LoadCategories(this.categoryList);
            }
            else
            {
                LoadCategories(string.Empty, string.Empty);
            }

            view.Show();
            view.Focus();
        }

        /// <summary>
        /// Rebuilds both lists from CollectionManager before setting the values, so the view holds
        /// the current materials and categories that these values must match.
        /// </summary>
        public void LoadProfile(IProfile profile)
        {
            if (view != null)
            {
                // Load Material and Category for profile's values.
                LoadMaterials();
                // Empty selection names are passed here because the profile's own category and
                // subcategory are set a few lines below.
                LoadCategories(string.Empty, string.Empty);

                // Load new select values
                view.ProfileName = profile.Name;
                view.Description = profile.Description;

                view.Material = profile.MaterialType.ToString();
                // Uses the same formatter as LoadMaterials, so this string matches one of the
                // thickness entries loaded for the material.
                view.Thickness = BuildFormattedMaterialThickness(profile.Thickness);
                view.Category = profile.Category;
                view.SubCategory = profile.SubCategory;
                view.BlankWidth = profile.BlankWidth;

                view.IsNonGraphical = profile.IsNonGraphicalProfile;
                // Any profile type other than local counts as shared, so the shared box is ticked
                // for every non-local profile.
                view.IsSharedProfile = (profile.ProfileType != ProfileType.ProfileTypeLocal);

                view.PaintedSide = profile.PaintedSide;
                view.Identifier = profile.Identifier;
            }
        }
        #endregion

        #region Private Event Handlers
        /// <summary>
        /// On confirm, every result field is read from the view before DisposeView runs. On cancel
        /// the fields keep their earlier values. Either way the view is disposed and DialogClosed
        /// fires last.
        /// </summary>
        private void OnCommitChanges(bool isCommit)
        {
            if (isCommit)
            {
                name = view.ProfileName;
                description = view.Description;
                // A zero identifier in the view is stored as -1, the same value as the field's
                // unset default.
                identifier = (view.Identifier == 0) ? -1 : view.Identifier;
                useNextAvailableIdentifier = view.UseNextAvailableIdentifier;

                // The selected material index is cast straight to MaterialType, and that value is
                // then used to index Materials.Details along with the selected thickness index.
                material = (MaterialType)view.SelectedMaterialIndex;

                thickness = CollectionManager.Instance.Materials.Details[(int)material][view.SelectedThicknessIndex].Thickness;
                // Index 0 is the NONE row added by LoadCategories, so zero or a negative index
                // gives an empty category.
                if (view.SelectedCategoryIndex <= 0)
                {
                    category = string.Empty;
                }
                else
                {
                    category = categoryList[view.SelectedCategoryIndex].First;
                }

                if (view.SelectedSubCategoryIndex <= 0)
                {
                    subCategory = string.Empty;
                }
                else
                {
                    // Both indexes go into categoryList, which has NONE at the front of each
                    // level. For example, with the list [NONE, A:[NONE, x]], category index 1 and
                    // subcategory index 1 give "A" and "x".
                    subCategory = categoryList[view.SelectedCategoryIndex].Second[view.SelectedSubCategoryIndex];
                }

                isNonGraphical = view.IsNonGraphical;
                isShared = view.IsSharedProfile;

                paintedSide = view.PaintedSide;
                blankWidth = view.BlankWidth;

                if (NewProfileCreated != null)
                {
                    NewProfileCreated();
                }
            }

            if (view != null)
            {
                DisposeView();
            }

            // Raised after the view is disposed, so listeners cannot read from the view any more,
            // only from the result properties.
            Fire_DialogClosed(isCommit);
        }

        private void OnAddCategoryRequested()
        {
            string newCategory = string.Empty;
            // The category is added only if the user confirmed the edit dialog. The false argument
            // marks it as an add, and -1 means there is no parent category.
            if (MessageDialogPresenter.ShowAddEditCategorySubCategoryMessageDialog(false, -1, ref newCategory))
            {
                CollectionManager.Instance.Categories.Add(newCategory);
                // Rebuilds the lists and selects the new category by name, with no subcategory.
                this.LoadCategories(newCategory, string.Empty);
            }
        }
        private void OnChangeCategoryRequested(int categoryIndex)
        {
            // Double-Check the index (-1 caused by None option don't use same indexing)
            if ((categoryIndex >= 0) && (categoryIndex < CollectionManager.Instance.Categories.Count))
            {
                IProfileCategory profileCategory = CollectionManager.Instance.Categories[categoryIndex];


                string newCategory = profileCategory.Name;
                // True marks this as an edit. The ref string starts with the current name and
                // holds the new name when the call returns true.
                if (MessageDialogPresenter.ShowAddEditCategorySubCategoryMessageDialog(true, -1, ref newCategory))
                {
                    CollectionManager.Instance.Categories.UpdateCategory(profileCategory, newCategory);
                    this.LoadCategories(newCategory, string.Empty);
                }
            }
        }
        private void OnRemoveCategoryRequested(int categoryIndex)
        {
            // Double-Check the index (-1 caused by None option don't use same indexing)
            if ((categoryIndex >= 0) && (categoryIndex < CollectionManager.Instance.Categories.Count))
            {
                IProfileCategory profileCateogry = CollectionManager.Instance.Categories[categoryIndex];

                // The question text is built in parts: the base question first, then the number of
                // profiles that will be reassigned, then the number of subcategories that will be
                // deleted.
                string message = MessageResource.QuestionDeleteCategory + Environment.NewLine + Environment.NewLine;

                int count = CollectionManager.Instance.Categories.ProfilesInCategory(profileCateogry);
                if (count > 0)
                {
                    // Separate resource strings cover one and many. For example, 3 profiles
                    // formats CategoryProfilesReassigned with a line break and 3.
                    if (count == 1)
                    {
                        message += string.Format( MessageResource.CategoryProfiles1Reassigned, Environment.NewLine);
                    }
                    else
                    {
                        message += string.Format(MessageResource.CategoryProfilesReassigned, Environment.NewLine, count);
                    }
                }

                if (profileCateogry.SubCategories.Count > 0)
                {
                    message = message + Environment.NewLine + Environment.NewLine;

                    if (profileCateogry.SubCategories.Count == 1)
                    {
                        message += string.Format(MessageResource.CategoryDelete1SubCategories, Environment.NewLine);
                    }
                    else
                    {
                        message += string.Format(MessageResource.CategoryDeleteSubCategories, Environment.NewLine, profileCateogry.SubCategories.Count);
                    }
                }

                // The category is removed only on a Yes answer. After that the lists are rebuilt
                // with nothing selected, because the deleted category cannot be selected.
                if (MessageDialogPresenter.ShowYesNoMessageDialog(message))
                {
                    CollectionManager.Instance.Categories.Remove(profileCateogry);
                    this.LoadCategories(string.Empty, string.Empty);
                }
            }
        }

        private void OnAddSubCategoryRequested(int categoryIndex)
        {
            string subCategory = string.Empty;
            // Double-Check the index (-1 caused by None option don't use same indexing)
            if ((categoryIndex >= 0) && (categoryIndex < CollectionManager.Instance.Categories.Count))
            {
                IProfileCategory profileCategory = CollectionManager.Instance.Categories[categoryIndex];

                // Passing categoryIndex tells the dialog which category the new subcategory
                // belongs to. A cancelled dialog leaves everything unchanged.
                if (MessageDialogPresenter.ShowAddEditCategorySubCategoryMessageDialog(false, categoryIndex, ref subCategory))
                {
                    profileCategory.AddSubCategory(subCategory);

                    // Reselects the parent category by name and the new subcategory, so the user
                    // stays where they were.
                    this.LoadCategories(profileCategory.Name, subCategory);
                }
            }
        }
        private void OnChangeSubCategoryRequested(int categoryIndex, int subCategoryIndex)
        {
            // Double-Check the index (-1 caused by None option don't use same indexing)
            if ((categoryIndex >= 0) && (subCategoryIndex >= 0) && (categoryIndex < CollectionManager.Instance.Categories.Count))
            {
                IProfileCategory profileCategory = CollectionManager.Instance.Categories[categoryIndex];
                
                // Double-Check the index (-1 caused by None option don't use same indexing)
                if (subCategoryIndex < profileCategory.SubCategories.Count)
                {
                    IProfileSubCategory profileSubCategory = profileCategory.SubCategories[subCategoryIndex];


                    string subCategory = profileSubCategory.Name;
                    // The ref string starts with the current subcategory name and holds the new
                    // name when the user confirms.
                    if (MessageDialogPresenter.ShowAddEditCategorySubCategoryMessageDialog(true, categoryIndex, ref subCategory))
                    {
                        profileCategory.UpdateSubCategory(profileSubCategory, subCategory);
                        this.LoadCategories(profileCategory.Name, subCategory);
                    }
                }
            }
        }
        private void OnRemoveSubCategoryRequested(int categoryIndex, int subCategoryIndex)
        {
            // Double-Check the index (-1 caused by None option don't use same indexing)
            if ((categoryIndex >= 0) && (subCategoryIndex >= 0) && (categoryIndex < CollectionManager.Instance.Categories.Count))
            {
                IProfileCategory profileCategory = CollectionManager.Instance.Categories[categoryIndex];
                
                // Double-Check the index (-1 caused by None option don't use same indexing)
                if (subCategoryIndex < profileCategory.SubCategories.Count)
                {
                    IProfileSubCategory profileSubCategory = profileCategory.SubCategories[subCategoryIndex];

                    string message = MessageResource.QuestionDeleteSubCategory + Environment.NewLine + Environment.NewLine;

                    // Counts the profiles that use this subcategory so the warning can say how
                    // many will be reassigned, using one resource string for one profile and
                    // another for more.
                    int count = CollectionManager.Instance.Categories.ProfilesInSubCategory(profileCategory, profileSubCategory);
                    if (count > 0)
                    {
                        if (count == 1)
                        {
                            message += string.Format(MessageResource.SubCategoryProfiles1Reassigned, Environment.NewLine);
                        }
                        else
                        {
                            message += string.Format(MessageResource.SubCategoryProfilesReassigned, Environment.NewLine, count);
                        }
                    }

                    if (MessageDialogPresenter.ShowYesNoMessageDialog(message))
                    {
                        profileCategory.DeleteSubCategory(profileSubCategory);
                        // After the delete, the parent category stays selected and the subcategory
                        // selection is cleared.
                        this.LoadCategories(profileCategory.Name, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Raises DialogClosed only if it has subscribers, passing on whether the user confirmed.
        /// </summary>
        private void Fire_DialogClosed(bool isCommit)
        {
            if (DialogClosed != null)
            {
                DialogClosed(isCommit);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Refreshes the materials in CollectionManager, then rebuilds materialList in place, so
        /// the list instance exposed by MaterialList stays the same.
        /// </summary>
        private void LoadMaterials()
        {
            CollectionManager.Instance.UpdateMaterials();
            materialList.Clear();
            
            string name = string.Empty;
            IList<string> thicknessList;
            foreach (MaterialType value in Enum.GetValues(typeof(MaterialType)))
            {
                // MaterialTypeNone gets no entry, so materialList has one fewer entry than there
                // are MaterialType values.
                if (value != MaterialType.MaterialTypeNone)
                {
                    name = value.ToString();
                    thicknessList = new List<string>();

                    // The material's Details list is indexed by the material's integer value. Its
                    // thicknesses are added in order, so a thickness's position here is the same
                    // index that OnCommitChanges reads back from Details.
                    foreach (IMaterialDetail material in CollectionManager.Instance.Materials.Details[(int)value])
                    {
                        thicknessList.Add(BuildFormattedMaterialThickness(material.Thickness));
                    }

                    materialList.Add(new Pair<string, IList<string>>(name, thicknessList));
                }
            }

            if (view != null)
            {
                view.LoadMaterials(this.materialList);
            }
        }

        /// <summary>
        /// Rebuilds categoryList from CollectionManager and then selects items in the view by name
        /// rather than by index, because the indexes change when categories are added or removed.
        /// </summary>
        private void LoadCategories(string selectedCategory, string selectedSubCategory)
        {
            CollectionManager.Instance.UpdateCategories();
            categoryList.Clear();

            // The NONE row at index 0 has a one-item subcategory list, so the view can always show
            // a subcategory list, even when no category is chosen.
            categoryList.Add(new Pair<string, IList<string>>(FormResource.NoneCaps,
                                                              new List<string>(new string[] { FormResource.NoneCaps })));

            string name = string.Empty;
            IList<string> subCategoryList;
            foreach (IProfileCategory category in CollectionManager.Instance.Categories)
            {
                name = category.Name;
                subCategoryList = new List<string>();
                // Putting NONE first means subcategory index 0 stands for no subcategory, which is
                // what the <= 0 check in OnCommitChanges expects.
                subCategoryList.Add(FormResource.NoneCaps); // Required for unspecified subcategory

                foreach (IProfileSubCategory subCategory in category.SubCategories)
                {
                    subCategoryList.Add(subCategory.Name);
                }

                categoryList.Add(new Pair<string, IList<string>>(name, subCategoryList));
            }

            if (view != null)
            {
                view.LoadCategories(this.categoryList);
                view.SetSelectedCategory(selectedCategory, selectedSubCategory);
            }
        }

        /// <summary>
        /// The one formatter for thickness strings. Both the material lists and LoadProfile use it,
        /// so a profile's thickness text can match an entry in the list.
        /// </summary>
        private string BuildFormattedMaterialThickness(float thickness)
        {
            return FormatFunctions.ConvertToFormattedString(thickness, NumericTextDisplayFormats.ThicknessFormat, true);
        }
        #endregion
    }
}
