/*
 * Defines a message dialog whose text is set through Message and whose ShowDialog returns a
 * WinForms DialogResult.
 */
using System;
using System.Windows.Forms;

namespace DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs.Message
{
    internal interface IMessageDialog : IView
    {
        #region Properties

        String Message { get; set; }

        #endregion

        #region Methods

        DialogResult ShowDialog();

        #endregion
    }
}
