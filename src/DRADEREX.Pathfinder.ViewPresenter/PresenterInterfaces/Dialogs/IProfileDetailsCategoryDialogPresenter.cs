/*
 * Presenter contract for a profile details and category dialog. Four settable flags and
 * LoadProfile feed the dialog, while the get-only properties from Name to BlankWidth let a caller
 * read the details back. NewProfileCreated and DialogClosed notify the caller.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Structures;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs
{
    internal interface IProfileDetailsCategoryDialogPresenter : IPresenter, IDisposable
    {
        /// <summary>
        /// Each Pair holds one string with a list of strings, so a single entry groups one value
        /// with many; CategoryList has the same shape.
        /// </summary>
        IList<Pair<string, IList<string>>> MaterialList { get; }
        IList<Pair<string, IList<string>>> CategoryList { get; }
        bool IsSharedDatabaseAvailable { get; set; }
        bool IsProfileSearchIdentifierAvailable { get; set; }
        bool IsNewUnsavedProfile { get; set; }
        bool IsEditedProfile { get; set; }
        string Name { get; }
        string Description { get; }
        int Identifier { get; }
        bool UseNextAvailableIdentifier { get; }
        MaterialType Material { get; }
        float Thickness { get; }
        string Category { get; }
        string SubCategory { get; }
        bool IsNonGraphical { get; }
        bool IsShared { get; }
        PaintedSide PaintedSide { get; }
        float BlankWidth { get; }
        event EmptyDelegate NewProfileCreated;
        event BoolDelegate DialogClosed;
        void ShowDialog();
        void LoadProfile(IProfile profile);
    }
}
