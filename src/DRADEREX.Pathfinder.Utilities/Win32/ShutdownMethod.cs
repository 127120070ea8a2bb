using System;

namespace DRADEREX.Pathfinder.Utilities.Win32
{
  [Flags]
  public enum ShutdownMethod : uint
  {
    // Flags for bit-level combining using OR and AND operators.

    // Logs you off of the computer. 
    // Processes are forced to close after 20 seconds. (EWX_LOGOFF) 0x00000000
    LogOff = 0x00000000,

    // Shuts down the computer so it can safely be powered off. 
    // Processes are forced to close after 20 seconds. (EWX_SHUTDOWN) 0x00000001
    ShutDown = 0x00000001,

    // Restarts the computer. 
    // Processes are forced to close after 20 seconds. (EWX_REBOOT) 0x00000002
    Reboot = 0x00000002,

    // Processes are forced to close. (EWX_FORCE) 0x00000004
    Force = 0x00000004,

    // Shuts down the computer and turns its power off. 
    // Processes are forced to close after 20 seconds. (EWX_POWEROFF) 0x00000008
    PowerOff = 0x00000008,

    // Processes are forced to close after the computer detects that they are hung. 
    // The system waits approximately 5 seconds after sending the WM_QUERYENDSESSION message before forcing a process to end. 
    // The system waits approximately 5 seconds after sending the WM_ENDSESSION message before forcing a process to end.
    // If this value is specified with LogOff, PowerOff, Reboot, or ShutDown, the recommended shutdown time-out is increased to 
    // 20 seconds to allow for the additional 5-second time-out period. The timeout parameter of the InitiateSystemShutdown function 
    // can override the system time-out periods. (EWX_FORCEIFHUNG) 0x00000010
    ForceIfHung = 0x00000010,

  } // End public enum ShutdownMethod
}
