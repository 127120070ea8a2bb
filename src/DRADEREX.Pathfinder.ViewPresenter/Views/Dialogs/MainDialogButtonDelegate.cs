/*
 * Defines button flags for the main dialog and a delegate that passes a combined set of them.
 */
using System;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs
{
    /// <summary>
    /// Because the enum is marked as flags, one value can name several buttons.
    /// </summary>
    [Flags]
    internal enum MainDialogButtonType : uint
    {
        None                    = 0,

		NewProfile              = 0x00000001,
		OpenProfile             = 0x00000002,
		SaveProfile             = 0x00000004,
		SequenceProfile         = 0x00000008,
        ViewJobList             = 0x00000010,
        ViewProfileConfirmation = 0x00000020,
		Tools                   = 0x00000040,

        RunManual               = 0x00000080,
        RunAutomatic            = 0x00000100,
        RunOneStep              = 0x00000200,

        Help                    = 0x00000400,
		LogOut                  = 0x00000800,

        ProfileCounter          = 0x00001000,
        StampingMode            = 0x00002000,

        PowerMode               = 0x00004000,

        /// <summary>
        /// All sets the low fifteen bits, the OR of every flag above; for example, RunManual |
        /// RunAutomatic is 0x180.
        /// </summary>
        All                     = 0x00007FFF
    }

    internal delegate void MainDialogButtonDelegate(MainDialogButtonType buttons);
}
