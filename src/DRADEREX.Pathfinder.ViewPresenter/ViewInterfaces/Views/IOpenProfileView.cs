/*
 * Defines the open-profile view. The view raises events to close, delete, copy or search. The
 * other side reads the search fields and loads profiles one page at a time, passing the page
 * number and total count.
 */
using System;
using System.Collections.Generic;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Structures;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Views
{
    internal interface IOpenProfileView : IView
    {
        #region Events

        event Int32Delegate ViewClosed;

        event Int32Delegate DeleteProfile;
        event Int32Delegate CopyProfile;

        event BoolDelegate FindProfiles;

        #endregion

        #region Properties

        #region View Controls

        Boolean UseSharedProfiles { get; set; }
        Boolean UseProfileSearchIdentifier { get; set; }
        Boolean CanEditSharedProfiles { get; set; }
        ProfileDisplayQuantityType ProfileDisplayQuantityType { get; set; }
        ProfileType ProfileSearchType { get; set; }

        #endregion

        #region Search Fields

        String SearchText { get; }
        Int32 SelectedMaterialIndex { get; }
        Int32 SelectedCategoryIndex { get; }
        Int32 SelectedSubCategoryIndex { get; }

        #endregion

        #region Pages

        Int32 ProfileCount { get; set; }
        /// <summary>
        /// Holds a pair of current page and total pages, kept next to ProfileCount.
        /// </summary>
        Pair<Int32, Int32> CurrentAndTotalPages { get; set; }

        #endregion

        #endregion

        #region Methods

        void LoadProfiles(IList<IProfile> profileList, Int32 pageNumber, Int32 totalProfiles);

        /// <summary>
        /// Materials here are a flat list of names, unlike the nested categories here or the paired
        /// lists the details dialog takes.
        /// </summary>
        void LoadMaterials(IList<String> materials);
        void LoadCategories(IList<Pair<String, IList<String>>> categories);

        void EnableThumbnails(Boolean isEnabled);

        #endregion
    }
}
