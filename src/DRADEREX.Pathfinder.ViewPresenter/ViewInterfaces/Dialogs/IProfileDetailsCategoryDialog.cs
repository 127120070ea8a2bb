/*
 * Defines the dialog for editing a profile's details and category. The view raises requests to
 * add, remove or change categories and sub-categories, identified by one or two Int32 values, and
 * CommitChanges carries a Boolean when the user finishes. Data goes in through the binding setters
 * and the Load methods, and comes back through the getters.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Structures;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs
{
    internal interface IProfileDetailsCategoryDialog : IView
    {
        #region Events

        event EmptyDelegate AddCategoryRequested;
        event Int32Delegate AddSubCategoryRequested;
        event Int32Delegate RemoveCategoryRequested;
        event Int32Int32Delegate RemoveSubCategoryRequested;
        event Int32Delegate ChangeCategoryRequested;
        event Int32Int32Delegate ChangeSubCategoryRequested;

        event BoolDelegate CommitChanges;

        #endregion

        #region Dialog Control

        void Show();
        Boolean Focus();

        #endregion

        #region Properties - Binding

        Boolean IsSharedAvailable { get; set; }
        Boolean IsSearchIdentifierAvailable { get; set; }
        Boolean IsNewProfile { get; set; }
        Boolean IsEditedProfile { get; set; }

        String ProfileName { get; set; }
        String Description { get; set; }
        Int32 Identifier { get; set; }
        /// <summary>
        /// Get-only, so the view decides this value and callers can only read it.
        /// </summary>
        Boolean UseNextAvailableIdentifier { get; }
        Single BlankWidth { get; set; }
        Boolean IsNonGraphical { get; set; }
        Boolean IsSharedProfile { get; set; }
        PaintedSide PaintedSide { get; set; }

        /// <summary>
        /// These text values are write-only, and what the user picks is read back through the
        /// Selected*Index getters below.
        /// </summary>
        String Material { set; }
        String Thickness { set; }
        String Category { set; }
        String SubCategory { set; }

        Int32 SelectedMaterialIndex { get; }
        Int32 SelectedThicknessIndex { get; }
        Int32 SelectedCategoryIndex { get; }
        Int32 SelectedSubCategoryIndex { get; }

        #endregion

        #region Properties - Direct

        /// <summary>
        /// Each pair holds a name with its own list of strings, so the data forms a two-level list.
        /// </summary>
        void LoadMaterials(IList<Pair<String, IList<String>>> materials);
        void LoadCategories(IList<Pair<String, IList<String>>> categories);
        void SetSelectedCategory(String categoryName, String subCategoryName);

        #endregion
    }
}
