using DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects;

namespace DRADEREX.Pathfinder.Utilities.XmlProcessing.Interfaces
{
  public interface IPathfinderMachineList
  {
    MachineType[] AvailableMachines { get; set; }

  } // End public interface IPathfinderMachineList
} // End namespace
