/*
 * Holds one machine parameter's identity and flags, and leaves its value to subclasses, which
 * override CurrentValueAsString and SaveUpdatedValues. FireValueChangedEvent reads the current
 * value as text and passes it, with the id and SendToController, to CurrentValueChanged handlers.
 * ListParameterBase adds a choice from a string list: subclasses convert between the index callers
 * use and the index kept in currentSelectedIndex. Its setter writes the raw value while IsLoaded
 * is false; once loaded, it converts, saves and raises the event, but only when the kept index
 * changes. GetMachineTypeForParameter treats a fixed set of ids as belonging to no machine type
 * and gives every other id the current machine type.
 */
using System;
using System.Data.SqlServerCe;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.Data.DataObjects {
   #region ParameterBase

   /// <summary>
   /// Both value members of this class throw NotImplementedException, so a subclass that does not
   /// override them fails when its value is read as text or saved.
   /// </summary>
   public abstract class ParameterBase
   {
      #region Class Private Vars

      private bool isLoaded;
      private int parameterID;
      private string name;
      private string description;
      private MeasurementType measurementType;
      private bool sendToController;
      private bool isEnabled;

      private MachineOptions machineOptions;
      private bool onWithMachineOptions;

      #endregion

      /// <summary>
      /// ID -1 means no parameter has been assigned yet. measurementType is not set here, so it
      /// keeps its type's default value.
      /// </summary>
      public ParameterBase()
      {
         isLoaded = false;
         parameterID = -1;
         name = "";
         description = "";
         sendToController = false;
         isEnabled = false;
         machineOptions = MachineOptions.NONE;
         // The machine options start at NONE, with OnWithMachineOptions true.
         onWithMachineOptions = true;
      }

      /// <summary>
      /// The new object starts not loaded, with machine options NONE and OnWithMachineOptions true,
      /// the same as with the default constructor.
      /// </summary>
      public ParameterBase(int parameterID, string name, string description, MeasurementType measurementType, bool sendToController, bool isEnabled)
      {
         this.isLoaded = false;
         this.parameterID = parameterID;
         this.name = name;
         this.description = description;
         this.measurementType = measurementType;
         this.sendToController = sendToController;
         this.isEnabled = isEnabled;
         this.machineOptions = MachineOptions.NONE;
         this.onWithMachineOptions = true;
      }

      /// <summary>
      /// ListParameterBase.CurrentSelectedIndex checks this flag. While it is false, a set stores
      /// the raw index and does not save or raise the event.
      /// </summary>
      public bool IsLoaded
      {
         get { return isLoaded; }
         set { isLoaded = value; }
      }

      public int ID
      {
         get { return parameterID; }
         set { parameterID = value; }
      }

      public string Name
      {
         get { return name; }
         set { name = value; }
      }

      public string Description
      {
         get { return description; }
         set { description = value; }
      }

      public MeasurementType MeasurementType
      {
         get { return measurementType; }
         set { measurementType = value; }
      }

      public bool SendToController
      {
         get { return sendToController; }
         set { sendToController = value; }
      }

      public bool IsEnabled
      {
         get { return isEnabled; }
         set { isEnabled = value; }
      }

      public MachineOptions MachineOptions
      {
         get { return machineOptions; }
         set { machineOptions = value; }
      }

      public bool OnWithMachineOptions
      {
         get { return onWithMachineOptions; }
         set { onWithMachineOptions = value; }
      }

      #region Events

      /// <summary>
      /// Handlers receive this object, its id, the value text, an empty string and
      /// SendToController, in that order.
      /// </summary>
      public event ParameterChangedDelegate CurrentValueChanged;

      /// <summary>
      /// CurrentValueAsString is read only when a handler is attached. With no subscribers, a
      /// subclass that does not override it does not throw here.
      /// </summary>
      protected void FireValueChangedEvent()
      {
         if (CurrentValueChanged != null)
            CurrentValueChanged(this, parameterID, this.CurrentValueAsString, string.Empty, SendToController);
      }

      public event StringDelegate LogMessage;

      protected void FireLogMessageEvent(string message)
      {
         if (LogMessage != null)
            LogMessage(message);
      }

      #endregion

      #region Virtual Methods

      protected virtual string CurrentValueAsString
      {
         get { throw new NotImplementedException("This property must be implemented in a subclass!"); }
      }   // CurrentValueAsString property


      protected virtual bool SaveUpdatedValues()
      {
         throw new NotImplementedException( "This method must be implemented in a subclass!" );
      }

      #endregion

      #region Helper Methods

      protected MachineType GetMachineTypeForParameter()
      {
         return GetMachineTypeForParameter(parameterID);
      }

      /// <summary>
      /// Example: 142 and 601 give Unassigned. 705, 710 and 718 are not in the list, so they fall
      /// through to the current machine type. The ids must match the Parameters constants exactly,
      /// because no range check is made.
      /// </summary>
      internal static MachineType GetMachineTypeForParameter(int parameterID)
      {
         if (142 == parameterID ||
              600 == parameterID ||
              601 == parameterID ||
              602 == parameterID ||
              700 == parameterID ||
              701 == parameterID ||
              702 == parameterID ||
              703 == parameterID ||
              704 == parameterID ||
              706 == parameterID ||
              707 == parameterID ||
              708 == parameterID ||
              709 == parameterID ||
              712 == parameterID ||
              713 == parameterID ||
              714 == parameterID ||
              715 == parameterID ||
              716 == parameterID ||
              717 == parameterID ||
              750 == parameterID
            )
            return MachineType.Unassigned;

         // Reads the shared GeneralInformation instance on each call, so the answer follows the
         // machine type in effect at the time of the call.
         return GeneralInformation.Instance.CurrentMachineType;
      }
      #endregion

   } // ParameterBase class
    #endregion

    #region ListParameter

   public abstract class ListParameterBase : ParameterBase
   {
      /// <summary>
      /// Once loaded, this holds the value returned by TransposeValidValueIndexIntoSelectedIndex,
      /// not the caller's index. -1 means nothing is selected.
      /// </summary>
      protected int currentSelectedIndex; // Index into the ValidValues collection, which holds the currently selected indexed item
      private string[] validValues;  // The allowable settings for this parameter

      /// <summary>
      /// Default constructor, basic initialization
      /// </summary>
      public ListParameterBase()
         : base()
      {
         this.currentSelectedIndex = -1;
         this.validValues = new string[0];
      }

      public ListParameterBase(int parameterID, string name, string description, MeasurementType measurementType, bool sendToController, bool isEnabled)
         : base(parameterID, name, description, measurementType, sendToController, isEnabled)
      {
         this.currentSelectedIndex = -1;
         this.validValues = new string[0];

     }

      /// <summary>
      /// Reads are converted back through the subclass's transpose, so get and set use the same
      /// index space as long as the two abstract methods are inverses.
      /// </summary>
      public int CurrentSelectedIndex
      {
         //We convert the sequential index back into an actual index for the CL/parameter
         get { return TransposeSelectedIndexIntoValidValueIndex(); }

         // Set the current list index
         set
         {
            //If we're not yet loaded we dont know how the indexes are layed out yet, so just set it to the actual value
            if (IsLoaded == false)
            {
               // Before loading, the index layout is unknown, so the value is kept unconverted and
               // nothing is saved or raised.
               this.currentSelectedIndex = value;
               return;
            }

            int tempCurrentSelectedIndex = TransposeValidValueIndexIntoSelectedIndex(value);

            // Setting a value that converts to the current index does nothing: no save, no event.
            if (tempCurrentSelectedIndex != this.currentSelectedIndex)
            {
               this.currentSelectedIndex = tempCurrentSelectedIndex;
               // Saving comes first, so CurrentValueChanged handlers run after SaveUpdatedValues
               // has been called with the new index.
               SaveUpdatedValues();
               this.FireValueChangedEvent();
            }
         }
      }  // CurrentSelectedIndex

      /// <summary>
      /// The getter returns the stored array itself, so changing its elements changes this
      /// parameter's list.
      /// </summary>
      public string[] ValidValues
      {
         get { return validValues; }
         set { validValues = value; }
      }  // ValidValues Property

      /// <summary>
      /// Maps a caller's index to the index kept in currentSelectedIndex. The setter uses this.
      /// </summary>
      protected abstract int TransposeValidValueIndexIntoSelectedIndex(int validValueIndex);

      /// <summary>
      /// Maps currentSelectedIndex back to the caller's index. The getter uses this.
      /// </summary>
      protected abstract int TransposeSelectedIndexIntoValidValueIndex();
   }  // ListParameterBase class
    #endregion
}  // DRADEREX.Pathfinder.Data.DataObjects namespace
