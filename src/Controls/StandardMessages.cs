/*
 * Keeps user-facing message texts as public static strings shared across the application. Some are
 * composite format templates with one {0} placeholder meant for String.Format, and the rest are
 * fixed sentences. Because the fields are static and not readonly, any code can reassign one, and
 * every later reader sees the new text.
 */
using System;

namespace POSApplication.Controls
{
    public class StandardMessages
    {
        public static String DefaultMsgBoxCaption = "POS Application";
        /// <summary>
        /// Loading templates take one argument in {0}; String.Format(TryLoadingRecords,
        /// "Customers") yields "Loading Customers ...". Formatting with no argument throws
        /// FormatException.
        /// </summary>
        public static String TryLoadingRecords = "Loading {0} ...";
        public static String SucLoadingRecords = "{0} loaded successfully.";
        /// <summary>
        /// Takes a count; formatting with 12 gives "Total Records = 12".
        /// </summary>
        public static String TotalRecords = "Total Records = {0}";
        /// <summary>
        /// Long and short failure variants share the same {0} slot, so either can be formatted with
        /// the same argument.
        /// </summary>
        public static String FaildLoadingRecords = "Failed to load {0}, check log file for more details.";
        public static String FaildLoadingRecordsShortMsg = "Failed to load {0}.";
        /// <summary>
        /// From here through AreYouSureToQuite the texts hold no placeholder and can be shown
        /// without formatting.
        /// </summary>
        public static String CannotSaveInvalidEnteries = "Can not save invalid entries, remove errors to save records.";
        public static String AreYouSureToSaveChanges = "Are you sure to save changes?";
        public static String Saving = "Saving ...";
        public static String SavedSuccessfully = "Saved Successfully.";
        public static String UnableToSave = "Unable to save.";
        public static String UnableToDelete = "Unable to delete.";
        public static String UnableToPerform = "Unable to perform requested operation.";
        public static String NoChangesDetectedToSave = "No changes were detected to perform save operation.";
        public static String FailedToSave = "Failed to save, check log file for more details.";
        public static String FailedToSaveShortMsg = "Failed to save.";
        public static String EnterValidData = "Enter valid data, it can not be empty or null.";
        public static String FailedToValidate = "Failed to validate, check log file for more details.";
        public static String FailedToValidateShortMsg = "Failed to validate.";
        public static String SaveDataBeforeFinding = "Please save your data before finding.";
        public static String NoMatchFound = "No match found.";
        public static String AnErrorOccuredWhileSearching = "An error has occured while searching form, check log file for more details.";
        public static String AnErrorOccuredWhileSearchingShortMsg = "An error has occured while searching form.";
        public static String AreYouSureToQuite = "Are you sure to exit? Some changes may not be saved.";
        public static String ErrorOccuredWhileClosing = "An error has occured while closing form.";
        /// <summary>
        /// The last template with a placeholder; formatting with "a date" gives "Select a date to
        /// continue ...".
        /// </summary>
        public static String SelectFilterToContinue = "Select {0} to continue ...";
        public static String Failed = "Failed";
        public static String FailedLoading = "Failed to load.";
        public static String ErrorOccured = "An error has occured while performing requested operation.";
        public static String RequestSuccess = "Requested operation has completed successfully.";
        /// <summary>
        /// The close and reset warnings differ only in the final verb phrase.
        /// </summary>
        public static String UnsavedClose = "Warning! you may lose unsaved information, are you sure to close this form?";
        public static String UnsavedReset = "Warning! you may lose unsaved information, are you sure to reset this form?";
        /// <summary>
        /// Mentions a same-ID record already existing, fitting duplicate-key save failures.
        /// </summary>
        public static String PrimaryKeyVoilation = "Failed to save, make sure the record with same ID doesn't exist already.";
        public static String TryDeleteing = "Deleting ...";
        public static String SucDeleted = "Deleted successfully.";
        public static String AreYouSureToDeleted = "Are you sure to delete selected record?";
        public static String SelectToDeleted = "Select a record to delete.";
        public static String SelectToEdit = "Select a record to edit.";
        public static String AreyouSureToPerform = "Are you sure to perform this action?";
        public static String YouAreNotAuthorized = "You are not authorized to perform this operation.";
    }
}
