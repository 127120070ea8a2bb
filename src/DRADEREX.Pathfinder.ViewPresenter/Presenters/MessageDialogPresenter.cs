/*
 * Each modal prompt runs through two layers. A public static helper creates a short-lived
 * presenter in a using block, copies its arguments into the presenter's properties, calls the
 * matching instance method and reads results back from those properties. Each instance method
 * creates the concrete dialog, copies the presenter's fields onto it (casting to the concrete
 * dialog type for anything beyond Message), shows it modally and turns the DialogResult into a
 * bool, nullable bool or number. The private fields are the state shared between the two layers,
 * so properties must be set before a Show call and read only after it returns. Values flow back
 * only on the confirming result, except the grip count, which is copied back whatever the outcome.
 */
using System;
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces.Dialogs.Message;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs.Message;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters
{
    /// <summary>
    /// Various methods for invoking modal message dialog box displays 
    /// </summary>
    public class MessageDialogPresenter : IMessageDialogPresenter
    {
        #region Constructors

        /// <summary>
        /// Default MessageDialogPresenter Constructor.
        /// </summary>
        public MessageDialogPresenter()
        {
            // Every field starts at a neutral value. Each static helper overwrites only the fields
            // its own dialog uses, so the rest keep these defaults for the life of the short-lived
            // presenter.
            this.message = string.Empty;
            this.profileCount = -1;
            this.currentRadiusStep = -1;
            this.maxRadiusStep = -1;

            this.profileName = string.Empty;
            // The copy type starts at None and the profile ID at -1 until
            // ShowProfileCopyMessageDialog supplies the real values.
            this.profileCopyType = ProfileCopyType.None;
            this.profileID = -1;
            this.isSharedProfile = false;
            this.canCopyNonGraphical = false;
            this.canCopyToFromShared = false;
            this.mustCopyLocal = false;

            this.jobNoteText = string.Empty;

            this.identifier = string.Empty;
            this.calculatedCount = 0;
            this.actualCount = 0;
            this.isForceConfirm = false;


            // The angles start at -1, which is also the value ShowCustomAngleMessageDialog returns
            // when its dialog is not confirmed.
            this.currentBendingAngle = -1;
            this.maxBendingAngle = -1;
        }

        #endregion

        #region Destructor

        /// <summary>
        /// The finalizer only forwards to Dispose.
        /// </summary>
        ~MessageDialogPresenter()
        {
            this.Dispose();
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Dispose only sets the flag and suppresses finalization. Each Show method disposes its
        /// own dialog through using, so the presenter never holds a dialog between calls.
        /// </summary>
        public void Dispose()
        {
            this.isDisposed = true;
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Show Dialog Methods
        /// <summary>
        /// Show Simple OK message dialog.
        /// </summary>
        /// <param name="message">Message to display</param>
        public static void ShowOKMessageDialog(string message)
        {
            // The using block disposes the presenter as soon as the modal dialog returns. The same
            // create, set, show and dispose shape repeats in every static helper below.
            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                presenter.Message = message;

                presenter.ShowOKMessageDialog();
            }
        }


        /// <summary>
        /// Show Simple Yes No message dialog.
        /// </summary>
        /// <param name="message">Message to display</param>
        /// <returns>True if user selected Yes.  False if user selected No</returns>
        public static bool ShowYesNoMessageDialog(string message)
        {
            // This default is always replaced by the instance result unless showing the dialog
            // throws.
            bool returnValue = false;

            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                presenter.Message = message;
                // Only a Yes result gives true, so closing the window any other way counts as No.
                returnValue = presenter.ShowYesNoMessageDialog();
            }

            return returnValue;

        }


        /// <summary>
        /// Show Simple Yes No Cancel message dialog.
        /// </summary>
        /// <param name="message">Message to display</param>
        /// <returns>True if user selected Yes. False if user selected No. Null if user selected Cancel.</returns>
        public static bool? ShowYesNoCancelMessageDialog(string message)
        {
            bool? returnValue = null;

            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                presenter.Message = message;
                // Yes maps to true and No to false; Cancel, or any other way of closing, leaves
                // null.
                returnValue = presenter.ShowYesNoCancelMessageDialog();
            }

            return returnValue;
        }


        /// <summary>
        /// Show the jog axis prompt on the 2nd monitor
        /// </summary>
        /// <param name="message">Message to display</param>
        public static void ShowJogAxisMessageDialog(string message)
        {
            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                presenter.Message = message;

                presenter.ShowJogAxisMessageDialog();
            }
        }


        /// <summary>
        /// Show Exception message dialog.
        /// </summary>
        /// <param name="exceptionMessage">Exception message to display</param>
        public static void ShowExceptionMessageDialog(string exceptionMessage)
        {
            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                // The text goes into Message here, and the instance method moves it into the
                // dialog's ExceptionMessage property.
                presenter.Message = exceptionMessage;

                presenter.ShowExceptionMessageDialog();
            }
        }


        /// <summary>
        /// Allow user to select a value for the amount of grips to add
        /// </summary>
        /// <param name="profileCount">Current grip count and new grip count</param>
        /// <returns>bool for success</returns>
        public static bool? ShowProfileCountMessageDialog(ref int profileCount)
        {
            bool? returnValue = null;

            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                // The caller's count seeds the dialog, and whatever the dialog holds when it
                // closes is written back to the ref parameter before the result is inspected.
                presenter.ProfileCount = profileCount;
                returnValue = presenter.ShowProfileCountMessageDialog();
                // The write-back happens for Yes, No and Cancel alike. For example, a dialog that
                // opens at 4 and holds 6 when Cancel is pressed leaves the caller's variable at 6
                // and returns null.
                profileCount = presenter.ProfileCount;
            }

            return returnValue;
        }


        /// <summary>
        /// Allow user to select a value for the amount of virtual radius steps to add
        /// </summary>
        /// <param name="currentRadiusStep">Current radius step</param>
        /// <param name="maxRadiusStep">Max radius step</param>
        /// <returns>radius step</returns>
        public static int ShowRadiusStepMessageDialog(int currentRadiusStep, int maxRadiusStep)
        {
            // The instance method returns the current step on any close other than OK.
            int returnValue = 1;

            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                presenter.CurrentRadiusStep = currentRadiusStep;
                // Both bounds must be set before showing, because the instance method pushes the
                // maximum onto the dialog before the current step.
                presenter.MaxRadiusStep = maxRadiusStep;

                returnValue = presenter.ShowRadiusStepMessageDialog();
            }

            return returnValue;
        }


        /// <summary>
        /// Allow user to select a value for the amount of custom bending angle
        /// </summary>
        /// <param name="currentAngle">Current custom bending angle</param>
        /// <param name="maxAngle">Max Bend angle</param>
        /// <returns>Bend angle</returns>
        public static float ShowCustomAngleMessageDialog(float currentAngle, float maxAngle)
        {
            // This initial value is always overwritten by the instance result. For example,
            // currentAngle 45 followed by Cancel returns -1, not 45.
            float returnValue = currentAngle;

            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                presenter.CurrentBendingAngle = currentAngle;
                presenter.MaxBendingAngle = maxAngle;

                returnValue = presenter.ShowCustomAngleMessageDialog();
            }

            return returnValue;
        }


        /// <summary>
        /// Allow user to enter a profile name and copy profile type they would like created
        /// </summary>
        /// <param name="profileName">name of copied profile</param>
        /// <param name="copyType">type copied profile</param>
        /// <returns>true for able so save and close</returns>
        public static bool ShowProfileCopyMessageDialog(ref string profileName, ref ProfileCopyType copyType, int profileID, bool isSharedProfile, bool canCopyNonGraphical, bool canCopyToFromShared, bool mustCopyLocal)
        {
            bool returnValue = false;

            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                presenter.ProfileName = profileName;
                // Name and copy type are in-out values; the ID and the four flags below are inputs
                // only and are never read back.
                presenter.ProfileCopyType = copyType;
                presenter.ProfileID = profileID;
                presenter.IsSharedProfile = isSharedProfile;
                presenter.CanCopyNonGraphical = canCopyNonGraphical;

                presenter.CanCopyToFromShared = canCopyToFromShared;
                presenter.MustCopyLocal = mustCopyLocal;

                returnValue = presenter.ShowProfileCopyMessageDialog();

                // The ref parameters change only when the dialog closes with OK, so a cancelled
                // copy leaves the caller's name and type untouched.
                if (returnValue)
                {
                    profileName = presenter.ProfileName;
                    copyType = presenter.ProfileCopyType;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// Show the Add Job Note dialog and allow the user to enter a note message.
        /// </summary>
        /// <param name="jobNoteText">Contains the note message if 'true' is returned.</param>
        /// <returns>true if the 'OK' button was pressed.</returns>
        public static bool ShowAddJobNoteMessageDialog(ref string jobNoteText)
        {
            bool returnValue = false;

            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                // The incoming text is stored on the presenter, but the instance method does not
                // pass it to the dialog, so the dialog opens empty.
                presenter.JobNoteText = jobNoteText;

                returnValue = presenter.ShowAddJobNoteMessageDialog();

                // The caller's text is replaced only on OK; on cancel it keeps its incoming value.
                if (returnValue)
                {
                    jobNoteText = presenter.JobNoteText;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// Show the job profile confirmation dialog that shows the number of requested
        /// grips and the number that were actually calculated and allows the user to 
        /// change the actual grips number requested.
        /// </summary>
        /// <param name="message">Message to show</param>
        /// <param name="identifier">Window caption to show</param>
        /// <param name="calculatedCount">The requested number of grips</param>
        /// <param name="actualCount">Actual number of grips</param>
        /// <returns>True if OK was pressed.</returns>
        public static bool ShowJobProfileConfirmationMessageDialog(bool isForceConfirm, string message, string identifier, int calculatedCount, ref int actualCount)
        {
            bool returnValue = false;
  
            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                presenter.IsForceConfirm = isForceConfirm;
                presenter.Message = message;
                presenter.Identifier = identifier;
                presenter.CalculatedCount = calculatedCount;
                // ActualCount is seeded from calculatedCount, so the dialog opens with both counts
                // equal. The incoming actualCount is not read and is only written on OK. For
                // example, calculatedCount 8 with actualCount 10 opens showing 8 and 8.
                presenter.ActualCount = calculatedCount;

                returnValue = presenter.ShowJobProfileConfirmationMessageDialog();
                if (returnValue)
                {
                    actualCount = presenter.ActualCount;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// Show the add edit message dialog and allow the user to enter category name or subcategory name depending on mode selected.
        /// </summary>
        /// <param name="isEdit">Determines whether is edit mode of a category or add the new category mode</param>
        /// <param name="categoryIndex"> id of the selected category</param>
        /// <returns>true if the 'OK' button was pressed.</returns>
        public static bool ShowAddEditCategorySubCategoryMessageDialog(bool isEdit, int categoryIndex, ref string name)
        {
            bool returnValue = false;

            using (IMessageDialogPresenter presenter = new MessageDialogPresenter())
            {
                // Mode and category index are inputs only. The name is in-out and is copied back
                // only when the dialog is confirmed.
                presenter.IsEdit = isEdit;
                presenter.CategoryIndex = categoryIndex;
                presenter.Name = name;

                returnValue = presenter.ShowAddEditCategorySubCategoryMessageDialog();

                if (returnValue)
                {
                    name = presenter.Name;
                }
            }

            return returnValue;
        }
        #endregion


        #region Properties

        /// <summary>
        /// These plain field-backed properties are the channel between the static helpers and the
        /// instance Show methods. They do no validation and raise no notifications.
        /// </summary>
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }


        /// <summary>
        /// ShowProfileCountMessageDialog overwrites this value on every close, not only on Yes.
        /// </summary>
        public int ProfileCount
        {
            get { return this.profileCount; }
            set { this.profileCount = value; }
        }


        public int CurrentRadiusStep
        {
            get { return this.currentRadiusStep; }
            set { this.currentRadiusStep = value; }
        }
        public int MaxRadiusStep
        {
            get { return this.maxRadiusStep; }
            set { this.maxRadiusStep = value; }
        }


        /// <summary>
        /// ShowProfileCopyMessageDialog replaces ProfileName and ProfileCopyType only when its
        /// dialog returns OK.
        /// </summary>
        public string ProfileName
        {
            get { return this.profileName; }
            set { this.profileName = value; }
        }

        public int ProfileID
        {
            get { return this.profileID; }
            set { this.profileID = value; }
        }

        public ProfileCopyType ProfileCopyType
        {
            get { return this.profileCopyType; }
            set { this.profileCopyType = value; }
        }

        public bool IsSharedProfile
        {
            get { return this.isSharedProfile; }
            set { this.isSharedProfile = value; }
        }

        public bool CanCopyToFromShared
        {
            get { return this.canCopyToFromShared; }
            set { this.canCopyToFromShared = value; }
        }

        public bool MustCopyLocal
        {
            get { return this.mustCopyLocal; }
            set { this.mustCopyLocal = value; }
        }

        public bool CanCopyNonGraphical
        {
            get { return this.canCopyNonGraphical; }
            set { this.canCopyNonGraphical = value; }
        }


        /// <summary>
        /// ShowAddJobNoteMessageDialog sets this from the dialog's JobNote only on OK.
        /// </summary>
        public string JobNoteText 
        { 
            get 
            { 
                return this.jobNoteText; 
            }
            set 
            { 
                this.jobNoteText = value; 
            }
        }


        public string Identifier 
        { 
            get 
            { 
                return this.identifier; 
            }
            set 
            { 
                this.identifier = value; 
            }
        }


        public int CalculatedCount 
        { 
            get 
            { 
                return this.calculatedCount; 
            }
            set 
            { 
                this.calculatedCount = value;  
            }
        }


        /// <summary>
        /// Read by the confirmation dialog as its starting actual count, and replaced by the
        /// dialog's value only on OK.
        /// </summary>
        public int ActualCount 
        { 
            get 
            { 
                return this.actualCount; 
            }
            set 
            { 
                this.actualCount = value;  
            }
        }


        public bool IsForceConfirm
        {
            get
            {
                return this.isForceConfirm;
            }
            set
            {
                this.isForceConfirm = value;
            }
        }


        public bool IsEdit
        {
            get
            {
                return this.isEdit;
            }
            set
            {
                this.isEdit = value;
            }
        }


       public int CategoryIndex
        {
            get
            {
                return this.categoryIndex;
            }
            set
            {
                this.categoryIndex = value;
            }
        }


       /// <summary>
       /// ShowAddEditCategorySubCategoryMessageDialog writes this back only on OK.
       /// </summary>
       public string Name
       {
           get
           {
               return this.name;
           }
           set
           {
               this.name = value;
           }
       }


       public float CurrentBendingAngle
       {
           get
           {
               return this.currentBendingAngle;
           }
           set
           {
               this.currentBendingAngle = value;
           }
       }


       /// <summary>
       /// Passed to the custom angle dialog as its upper bound.
       /// </summary>
       public float MaxBendingAngle
       {
           get
           {
               return this.maxBendingAngle;
           }
           set
           {
               this.maxBendingAngle = value;
           }
       }
       #endregion


        #region IMessageDialogPresenter methods

        /// <summary>
        /// Show OK Message dialog
        /// </summary>
        public void ShowOKMessageDialog()
        {
            // The DialogResult is ignored, so any way of closing simply returns.
            using (IMessageDialog dialog = new OKMessageDialog())
            {
                dialog.Message = this.message;
                dialog.ShowDialog();
            }
        }


        /// <summary>
        /// Show the Yes No message dialog
        /// </summary>
        /// <returns>Yes to continue else it is No</returns>
        public bool ShowYesNoMessageDialog()
        {
            // No is the starting value, so the comparison below turns every result except Yes into
            // false.
            System.Windows.Forms.DialogResult returnValue = System.Windows.Forms.DialogResult.No;

            using (IMessageDialog dialog = new YesNoMessageDialog())
            {
                dialog.Message = this.message;
                returnValue = dialog.ShowDialog();
            }

            return returnValue == System.Windows.Forms.DialogResult.Yes;
        }


        /// <summary>
        /// Show the Yes No Cancel message dialog
        /// </summary>
        /// <returns>True for Yes, false for No, null for Cancel</returns>
        public bool? ShowYesNoCancelMessageDialog()
        {
            System.Windows.Forms.DialogResult returnValue = System.Windows.Forms.DialogResult.Cancel;

            using (IMessageDialog dialog = new YesNoCancelMessageDialog())
            {
                dialog.Message = this.message;
                returnValue = dialog.ShowDialog();
            }

            // Yes maps to true and No to false; Cancel or any other result falls through to null.
            if (returnValue == System.Windows.Forms.DialogResult.Yes)
            {
                return true;
            }
            else if (returnValue == System.Windows.Forms.DialogResult.No)
            {
                return false;
            }

            return null;

        }


        /// <summary>
        /// Show the jog axis prompt on the 2nd monitor
        /// </summary>
        public void ShowJogAxisMessageDialog()
        {
            using (IMessageDialog dialog = new JogAxisMessageDialog())
            {
                dialog.Message = this.message;
                dialog.ShowDialog();
            }
        }


        /// <summary>
        /// Show Exception message dialog
        /// </summary>
        public void ShowExceptionMessageDialog()
        {
            using (IMessageDialog dialog = new ExceptionMessageDialog())
            {
                // Message is cleared, and the text is shown through ExceptionMessage instead,
                // which exists only on the concrete type and so needs the cast.
                dialog.Message = string.Empty;
                ((ExceptionMessageDialog) dialog).ExceptionMessage = this.message;
                dialog.ShowDialog();
            }
        }


        /// <summary>
        /// Define for create the new profile and trim layout - number of grips
        /// </summary>
        /// <returns>bool to close for if requested via a cancel</returns>
        public bool? ShowProfileCountMessageDialog()
        {
            System.Windows.Forms.DialogResult returnValue = System.Windows.Forms.DialogResult.Cancel;

            using (IMessageDialog dialog = new ProfileCountMessageDialog())
            {
                // The count is pushed onto the concrete dialog before it is shown.
                dialog.Message = string.Empty;
                ((ProfileCountMessageDialog)dialog).ProfileCount = this.profileCount;
                returnValue = dialog.ShowDialog();
                // The count is copied back before the result is examined, so the presenter holds
                // the dialog's final value even on Cancel.
                this.profileCount = ((ProfileCountMessageDialog)dialog).ProfileCount;
            }

            // This dialog reports Yes or No rather than OK: Yes gives true, No gives false and
            // anything else gives null.
            if (returnValue == System.Windows.Forms.DialogResult.Yes)
            {
                return true;
            }
            else if (returnValue == System.Windows.Forms.DialogResult.No)
            {
                return false;
            }

            return null;

        }


        /// <summary>
        /// Allow user to select a value for the amount of virtual radius steps to add
        /// </summary>
        /// <returns>radius step</returns>
        public int ShowRadiusStepMessageDialog()
        {
            // The method returns the current step unless the dialog closes with OK.
            int returnValue = this.currentRadiusStep;

            using (IMessageDialog dialog = new RadiusStepMessageDialog())
            {
                dialog.Message = string.Empty;
                ((RadiusStepMessageDialog)dialog).MaxStepNumber = this.maxRadiusStep;
                ((RadiusStepMessageDialog)dialog).RadiusStep = this.currentRadiusStep;
                // The maximum is set before the current step. The dialog's own step is read back
                // only on OK.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    returnValue = ((RadiusStepMessageDialog)dialog).RadiusStep;
                }
            }

            return returnValue;

        }


        /// <summary>
        /// Allow user to select a value for the custom bending angle
        /// </summary>
        /// <returns>Bend angle, or -1 if the dialog was not confirmed</returns>
        public float ShowCustomAngleMessageDialog()
        {
            // The method returns -1 unless the dialog closes with OK, as the summary above states.
            float returnValue = -1;

            using (IMessageDialog dialog = new CustomAngleMessageDialog())
            {
                dialog.Message = string.Empty;
                ((CustomAngleMessageDialog)dialog).MaxBendingAngle = this.maxBendingAngle;
                ((CustomAngleMessageDialog)dialog).BendingAngle = this.currentBendingAngle;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    returnValue = ((CustomAngleMessageDialog)dialog).BendingAngle;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// Allow user to enter a profile name and copy profile type they would like created
        /// </summary>
        /// <returns>true for able so save and close</returns>
        public bool ShowProfileCopyMessageDialog()
        {
            System.Windows.Forms.DialogResult returnValue = System.Windows.Forms.DialogResult.Cancel;

            using (IMessageDialog dialog = new ProfileCopyMessageDialog())
            {
                // All seven inputs are pushed onto the concrete dialog before ShowDialog, because
                // it is modal and nothing can be set once it is open.
                dialog.Message = string.Empty;
                ((ProfileCopyMessageDialog)dialog).ProfileName = this.profileName;
                ((ProfileCopyMessageDialog)dialog).ProfileCopyType = this.profileCopyType;
                ((ProfileCopyMessageDialog)dialog).ProfileID = this.profileID;
                ((ProfileCopyMessageDialog)dialog).IsSharedProfile = this.isSharedProfile;
                ((ProfileCopyMessageDialog)dialog).CanCopyNonGraphical = this.canCopyNonGraphical;
                ((ProfileCopyMessageDialog)dialog).CanCopyToFromShared = this.canCopyToFromShared;
                ((ProfileCopyMessageDialog)dialog).MustCopyLocal = this.mustCopyLocal;

                returnValue = dialog.ShowDialog();

                // Only an OK result copies the name and copy type back and returns true; every
                // other result returns false and leaves the fields unchanged.
                if (returnValue == System.Windows.Forms.DialogResult.OK)
                {
                    this.profileName = ((ProfileCopyMessageDialog)dialog).ProfileName;
                    this.profileCopyType = ((ProfileCopyMessageDialog)dialog).ProfileCopyType;

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Show the Add Job note dialog and allow the user to enter a note message.
        /// </summary>
        /// <returns>True if the 'OK' button was pressed.</returns>
        public bool ShowAddJobNoteMessageDialog()
        {
            System.Windows.Forms.DialogResult returnValue = System.Windows.Forms.DialogResult.Cancel;

            using (IMessageDialog dialog = new AddJobNoteMessageDialog())
            {
                // The dialog gets no starting note. Only its JobNote is read, and only after OK.
                dialog.Message = string.Empty;

                returnValue = dialog.ShowDialog();

                if (returnValue == System.Windows.Forms.DialogResult.OK)
                {
                    this.jobNoteText = ((AddJobNoteMessageDialog)dialog).JobNote;

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Show the job profile confirmation dialog that shows the number of requested
        /// grips and the number that were actually calculated and allows the user to 
        /// change the actual grips number requested.
        /// </summary>
        /// <returns>True if OK was pressed.</returns>
        public bool ShowJobProfileConfirmationMessageDialog()
        {
            System.Windows.Forms.DialogResult returnValue = System.Windows.Forms.DialogResult.Cancel;

            // The base interface is not used to set anything here, so every input, Message
            // included, goes through the concrete type.
            using (IMessageDialog dialog = new JobProfileConfirmationMessageDialog())
            {
                ((JobProfileConfirmationMessageDialog)dialog).IsForceConfirm = this.isForceConfirm;
                ((JobProfileConfirmationMessageDialog)dialog).Message = this.message;
                ((JobProfileConfirmationMessageDialog)dialog).Identifier = this.identifier;
                ((JobProfileConfirmationMessageDialog)dialog).CalculatedCount = this.calculatedCount;
                ((JobProfileConfirmationMessageDialog)dialog).ActualCount = this.actualCount;

                returnValue = dialog.ShowDialog();
                if (returnValue == System.Windows.Forms.DialogResult.OK)
                {
                    // Only the actual count comes back. The calculated count, message and caption
                    // are display inputs.
                    this.actualCount = ((JobProfileConfirmationMessageDialog)dialog).ActualCount;

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Show the add edit message dialog and allow the user to enter category name or subcategory name depending on mode selected.
        /// </summary>
        /// <returns>True if the 'OK' button was pressed.</returns>
        public bool ShowAddEditCategorySubCategoryMessageDialog()
        {
            System.Windows.Forms.DialogResult returnValue = System.Windows.Forms.DialogResult.Cancel;

            using (IMessageDialog dialog = new AddEditCategorySubCategoryMessageDialog())
            {
                ((AddEditCategorySubCategoryMessageDialog)dialog).IsEdit = this.isEdit;
                ((AddEditCategorySubCategoryMessageDialog)dialog).CategoryIndex = this.categoryIndex;
                ((AddEditCategorySubCategoryMessageDialog)dialog).Name = this.name;

                // The name is sent in and read back through the concrete type, with the edit flag
                // and category index as inputs only.
                returnValue = dialog.ShowDialog();

                if (returnValue == System.Windows.Forms.DialogResult.OK)
                {
                    this.name = ((AddEditCategorySubCategoryMessageDialog)dialog).Name;

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region Member variables

        private bool isDisposed;

        /// <summary>
        /// This backing state is shared by the property accessors and the instance Show methods.
        /// Each field is meaningful only for the dialogs that use it.
        /// </summary>
        private string message;
        private int profileCount;
        private int currentRadiusStep;
        private int maxRadiusStep;
        
        private string profileName;
        private int profileID;
        private ProfileCopyType profileCopyType;
        private bool isSharedProfile;
        private bool canCopyNonGraphical;
        private bool canCopyToFromShared;
        private bool mustCopyLocal;

        private string jobNoteText;

        private string identifier;
        private int calculatedCount;
        private int actualCount;
        private bool isForceConfirm;
        private bool isEdit;
        private int categoryIndex;
        private string name;

        private float currentBendingAngle;
        private float maxBendingAngle;


        #endregion
    }
}
