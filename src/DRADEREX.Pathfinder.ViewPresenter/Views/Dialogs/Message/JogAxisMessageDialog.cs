namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    /// <summary>
    /// Tells the operator which axis to jog (e.g. before referencing or calibrating); acknowledged
    /// with OK like any other notice.
    /// </summary>
    internal class JogAxisMessageDialog : OKMessageDialog
    {
        public JogAxisMessageDialog()
        {
            Name = "JogAxisMessageDialog";
        }
    }
}
