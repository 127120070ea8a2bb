namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    /// <summary>
    /// Shows the text of an unexpected error, acknowledged with OK.
    /// </summary>
    internal class ExceptionMessageDialog : OKMessageDialog
    {
        private string exceptionMessage = string.Empty;

        public ExceptionMessageDialog()
        {
            Name = "ExceptionMessageDialog";
        }

        /// <summary>
        /// The error text; shown in place of Message.
        /// </summary>
        public string ExceptionMessage
        {
            get { return exceptionMessage; }
            set
            {
                exceptionMessage = value;
                UpdateMessageText(exceptionMessage);
            }
        }
    }
}
