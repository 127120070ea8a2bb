/*
 * Serves as the one process-wide access point for the application's data collections and forwards
 * their change notifications to its own subscribers. The instance is built on first read of
 * Instance, which creates the material, calibration-measurement and backgauge-finger collections
 * at once. Profile categories are created on first read, and so are the parameters, those of the
 * machine type GeneralInformation holds, until another collection is assigned. Parameter changes and measurement commits raised by the owned
 * collections come through the private handlers and are re-raised as this class's public events.
 * UpdateMaterials and UpdateCategories swap in fresh collections, which lookups such as
 * GetMaterialDetail then read.
 */
using System;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.Lists;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Managers
{
	/// <summary>
	/// This class is a singleton managing the different collections available in DRADEREX.Pathfinder.Data.
	/// </summary>
	public class CollectionManager
	{
		#region Events
		/// <summary>
		/// This event occurs whenever a parameter changes.
		/// </summary>
		public event ParameterChangedDelegate ParameterChanged;

		/// <summary>
		/// This event occurs whenever measurements have been committed.
		/// </summary>
		public event Int32Delegate MeasurementsCommitted;
		#endregion

		#region Local data
		/// <summary>
		/// Static, so the one manager built by Instance stays for the process; nothing shown here
		/// ever clears it.
		/// </summary>
		private static CollectionManager			instance;
		private MaterialDetailListCollection		materials;
		private ProfileCategoryList					categories;
		private CalibrationMeasurementListCollection	calibrationMeasurements;
		private BackgaugeFingerList					backgaugeFingers;
		private ParameterCollectionBase				parameters;
		#endregion

		#region Construction
		/// <summary>
		/// Constructs a new instance of DRADEREX.Pathfinder.Data.Managers.CollectionManager.CollectionManager.
		/// </summary>
		private CollectionManager()
		{
			materials								= new MaterialDetailListCollection();
			calibrationMeasurements					= new CalibrationMeasurementListCollection();
			backgaugeFingers						= new BackgaugeFingerList();

			// The calibration collection is never replaced, so this one subscription in the
			// constructor keeps commits flowing to MeasurementsCommitted for the manager's whole
			// life.
			calibrationMeasurements.MeasurementsCommitted	+= OnMeasurementsCommitted;

			// Categories and Parameters create their collections on first read; until then no
			// ParameterChanged events can occur.
			categories								= null;
			parameters								= null;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets a reference to an instance of DRADEREX.Pathfinder.Data.Collections.MaterialDetailListCollection, containing 
		/// a collection of collections of DRADEREX.Pathfinder.Data.DataObjects.MaterialDetails.
		/// </summary>
		public MaterialDetailListCollection Materials
		{
			get
			{
				return materials;
			}
		}

		/// <summary>
		/// Gets a reference to an instance of DRADEREX.Pathfinder.Data.Lists.ProfileCategoryList, containing a list
		/// of DRADEREX.Pathfinder.Data.DataObjects.ProfileCategory.
		/// </summary>
		public ProfileCategoryList Categories
		{
			get
			{
				if(categories == null)
				{
					categories						= new ProfileCategoryList();
				}
				
				return categories;
			}
		}

		/// <summary>
		/// Gets a reference to an instance of DRADEREX.Pathfinder.Data.Collections.CalibrationMeasurementListCollection,
		/// containing a list of collections of DRADEREX.Pathfinder.Data.DataObjects.CalibrationMeasurements.
		/// </summary>
		public CalibrationMeasurementListCollection CalibrationMeasurements
		{
			get
			{
				return calibrationMeasurements;
			}
		}

		/// <summary>
		/// Gets a reference to an instance of DRADEREX.Pathfinder.Data.Lists.BackgaugeFingerList, containing a list
		/// of DRADEREX.Pathfinder.Data.DataObjects.BackgaugeFingers.
		/// </summary>
		public BackgaugeFingerList BackgaugeFingers
		{
			get
			{
				return backgaugeFingers;
			}
		}

		/// <summary>
		/// Gets or sets a reference to an instance inheriting from DRADEREX.Pathfinder.Data.Collections.ParameterCollectionBase. 
		/// The first read creates the collection of the configured machine type.
		/// Setting a different, non-null collection replaces the current one and moves the change notification to it; 
		/// null is ignored.
		/// </summary>
		public ParameterCollectionBase Parameters
		{
			get
			{
				if(parameters == null)
				{
					Parameters						= GeneralInformation.Instance.CreateParameterCollection();
				}

				return parameters;
			}
			set
			{
				// Null is ignored, so once a collection has been set the getter never returns null
				// again. Assigning the current collection again changes nothing.
				if(value != parameters && value != null)
				{
					if(parameters != null)
					{
						// Detaching the old collection stops its later changes from reaching
						// ParameterChanged, so subscribers only hear from the current one.
						parameters.ParameterChanged -= OnParameterChanged;
					}

					parameters						= value;
					parameters.ParameterChanged		+= OnParameterChanged;
				}
			}
		}

		/// <summary>
		/// Gets a reference to an instance of DRADEREX.Pathfinder.Data.Managers.CollectionManager.CollectionManager.
		/// </summary>
		public static CollectionManager Instance
		{
			get
			{
				if(instance == null)
				{
					instance						= new CollectionManager();
				}

				return instance;
			}
		}
		#endregion

		#region Public interface
		/// <summary>
		/// Gets a reference to an instance of DRADEREX.Pathfinder.Data.Interfaces.IMaterialDetail, from the
		/// DRADEREX.Pathfinder.Data.Collections.MaterialDetailListCollection, given the materialType and thickness.
		/// </summary>
		/// <param name="materialType">Type of the material.</param>
		/// <param name="thickness">Thickness of the material.</param>
		public IMaterialDetail GetMaterialDetail(MaterialType materialType, float thickness)
		{
			// An empty list for the type returns null without searching. FindThickness signals no
			// match with -1, which also yields null. For example, a type whose list holds no entry
			// at the requested thickness gives index -1 and so null.
			if((materials != null) && (materials[materialType].Count > 0))
			{
				int index							= materials[materialType].FindThickness(thickness);

				if(-1 != index)
				{
					return materials[materialType][index];
				}
			}

			return null;
		}

		/// <summary>
		/// Sets the property Materials to a newly instantiated instance of DRADEREX.Pathfinder.Data.Collections.MaterialDetailListCollection.
		/// </summary>
		public void UpdateMaterials()
		{
			// Any reference a caller took earlier from Materials still points to the old
			// collection. Later reads of Materials and GetMaterialDetail use the new one.
			materials					= new MaterialDetailListCollection();
		}

		/// <summary>
		/// Sets the property Categories to a newly instantiated instance of DRADEREX.Pathfinder.Data.Lists.ProfileCategoryList.
		/// </summary>
		public void UpdateCategories()
		{
			// Replaces the list eagerly, unlike the lazy getter. Earlier references taken from
			// Categories keep the old list.
			categories					= new ProfileCategoryList();
		}
		#endregion	

		#region Event handling
		/// <summary>
		/// This method notifies subscribers, that a parameter has changed.
		/// </summary>
		/// <param name="sender">Instance of parameter.</param>
		/// <param name="id">Id of parameter.</param>
		/// <param name="currentValue">The changed value.</param>
		/// <param name="state">The new state of the parameter.</param>
		/// <param name="sendToController">Indicator as to whether the parameter should be sent to the controller.</param>
		private void OnParameterChanged(object sender, int id, string currentValue, string state, bool sendToController)
		{
			// The event is null when nothing has subscribed, hence the check. The sender passed on
			// is this manager, not the parameter collection that raised the change.
			if(ParameterChanged != null)
			{
				ParameterChanged(this, id, currentValue, state, sendToController);
			}
		}

		/// <summary>
		/// This method notifies subscribers, that measurements have been committed.
		/// </summary>
		/// <param name="axis">Axis for which measurements have been committed.</param>
		private void OnMeasurementsCommitted(int axis)
		{
			// Passes the axis number through unchanged, and only when at least one listener is
			// attached.
			if(MeasurementsCommitted != null)
			{
				MeasurementsCommitted(axis);
			}
		}
		#endregion
	}
}
