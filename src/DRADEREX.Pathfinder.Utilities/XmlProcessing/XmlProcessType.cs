namespace DRADEREX.Pathfinder.Utilities.XmlProcessing
{
  public enum XmlProcessType
  {
    None = 0,
    MachineDefinition,
    MachineList
  } // End enum XmlProcessType
} // End namespace
