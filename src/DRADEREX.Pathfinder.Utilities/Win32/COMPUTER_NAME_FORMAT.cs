/*
 * Members take implicit values 0 through 8, so their order must match the native enumeration they
 * mirror.
 */
namespace DRADEREX.Pathfinder.Utilities.Win32
{
  public enum COMPUTER_NAME_FORMAT
  {
    ComputerNameNetBIOS,
    ComputerNameDnsHostname,
    ComputerNameDnsDomain,
    ComputerNameDnsFullyQualified,
    ComputerNamePhysicalNetBIOS,
    ComputerNamePhysicalDnsHostname,
    ComputerNamePhysicalDnsDomain,
    ComputerNamePhysicalDnsFullyQualified,
    ComputerNameMax
  }
}
