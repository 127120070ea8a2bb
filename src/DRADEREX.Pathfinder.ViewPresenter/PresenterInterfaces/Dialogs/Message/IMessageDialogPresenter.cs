/*
 * Presenter contract for many message dialogs behind one object. Every Show method takes no
 * arguments, so a dialog's inputs can only be set through the properties beforehand, such as
 * CurrentRadiusStep and MaxRadiusStep before ShowRadiusStepMessageDialog. Results come back as a
 * bool, a nullable bool, an int or a float, depending on the dialog.
 */
using System;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs.Message
{
    public interface IMessageDialogPresenter : IPresenter, IDisposable
    {
        string Message { get; set; }
        int ProfileCount { get; set; }
        int CurrentRadiusStep { get; set; }
        int MaxRadiusStep { get; set; }
        string ProfileName { get; set; }
        int ProfileID { get; set; }
        ProfileCopyType ProfileCopyType { get; set; }
        bool IsSharedProfile { get; set; }
        bool CanCopyNonGraphical { get; set; }
        bool CanCopyToFromShared { get; set; }
        bool MustCopyLocal { get; set; }
        string JobNoteText { get; set; }
        string Identifier { get; set; }
        bool IsForceConfirm { get; set; }
        int CalculatedCount { get; set; }
        int ActualCount { get; set; }
        bool IsEdit { get; set; }
        int CategoryIndex { get; set; }
        string Name { get; set; }
        float CurrentBendingAngle { get; set; }
        float MaxBendingAngle { get; set; }
        void ShowOKMessageDialog();
        bool ShowYesNoMessageDialog();
        /// <summary>
        /// The nullable result allows a third state besides true and false;
        /// ShowProfileCountMessageDialog returns the same type.
        /// </summary>
        bool? ShowYesNoCancelMessageDialog();
        void ShowJogAxisMessageDialog();
        void ShowExceptionMessageDialog();
        bool? ShowProfileCountMessageDialog();
        int ShowRadiusStepMessageDialog();
        /// <summary>
        /// Returns a float, the same type as CurrentBendingAngle and MaxBendingAngle.
        /// </summary>
        float ShowCustomAngleMessageDialog();
        bool ShowProfileCopyMessageDialog();
        bool ShowAddJobNoteMessageDialog();
        bool ShowJobProfileConfirmationMessageDialog();
        bool ShowAddEditCategorySubCategoryMessageDialog();
    }
}
