/*
 * Runs the local database through the program's lifecycle: a first start in an empty folder, reads
 * and writes through the data managers, and a simulated restart. Other test classes reuse
 * StartInNewFolder and Restart. Restart uses reflection to clear private static singleton fields,
 * so the next Instance access reads from the database again. The cases cover the seeded version
 * 2.5 database with five materials, settings surviving a restart, round trips of parameters,
 * materials, calibration and fingers, category editing, and saving a profile and finding it by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Attributes;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// The local database as the program uses it: created on first start in an empty folder, then read
	/// and written through the data managers and kept across a restart.
	/// </summary>
	public class LocalDatabaseTests
	{
		/// <summary>
		/// Points the program at a database file in a new, empty folder: the next use is a first start.
		/// </summary>
		internal static string StartInNewFolder()
		{
			// A GUID in the folder name keeps each call's database separate.
			string folder = Path.Combine(Path.GetTempPath(), "pathfinder-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, "Pathfinder.sdf");
			// The setting is read from this environment variable. Restart follows because a
			// singleton that already exists would keep the old path.
			Environment.SetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting, path);
			Restart();
			return path;
		}

		/// <summary>
		/// Forgets the program's singletons and closes the database, as ending and starting the program does.
		/// </summary>
		internal static void Restart()
		{
			FieldInfo manager = typeof(DatabaseConnectionManager).GetField("databaseConnectionManager", BindingFlags.NonPublic | BindingFlags.Static);
			DatabaseConnectionManager open = (DatabaseConnectionManager)manager.GetValue(null);
			if (open != null)
			{
				open.ConnectionMode = open.ConnectionMode;   // drops its connections
			}
			// Clearing the field makes the next Instance access build a new manager for the
			// current path.
			manager.SetValue(null, null);
			// Each of these singletons would otherwise keep serving values it read from the
			// previous database.
			typeof(GeneralInformation).GetField("generalInformation", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			typeof(MachineProfile).GetField("machineProfile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			typeof(CollectionManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			typeof(GlobalData).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);   // the feature defaults last typed, too
			DRADEREX.Pathfinder.Business.Managers.SequenceManager.Instance.Settings = null;   // read again from the new machine's limits
			DRADEREX.Pathfinder.Business.Managers.CurrentJobManager.Instance.CurrentJob = null;
		}

		[Fact]
		public void FirstStartCreatesTheDatabaseAndSettingsSurviveARestart()
		{
			string path = StartInNewFolder();

			// A new database has no machine type assigned.
			Assert.Equal(MachineType.Unassigned, GeneralInformation.Instance.CurrentMachineType);
			Assert.True(File.Exists(path));
			Assert.Equal(new DatabaseVersionAttribute(2, 5), DatabaseConnectionManager.Instance.LocalDatabaseVersion);
			Assert.Equal(DatabaseConnectionMode.LocalOnly, DatabaseConnectionManager.Instance.ConnectionMode);
			// The collection is ParameterCollectionOrderDesk before a machine type is set. After
			// RealMachineType is set to ASC it becomes ParameterCollectionASC, without a restart.
			Assert.IsType<ParameterCollectionOrderDesk>(CollectionManager.Instance.Parameters);
			Assert.Equal(5, DatabaseLoadManager.Instance.GetMaterials().Count);

			GeneralInformation.Instance.CurrentLanguage = "de";
			GeneralInformation.Instance.RealMachineType = MachineType.ASC;
			Assert.IsType<ParameterCollectionASC>(CollectionManager.Instance.Parameters);
			MachineProfile.Instance.ShowTitleBar = true;
			MachineProfile.Instance.ControllerAutoShutoffTime = 15;

			Restart();
			Assert.Equal("de", GeneralInformation.Instance.CurrentLanguage);
			Assert.Equal(MachineType.ASC, GeneralInformation.Instance.RealMachineType);
			Assert.True(MachineProfile.Instance.ShowTitleBar);
			Assert.Equal(15, MachineProfile.Instance.ControllerAutoShutoffTime);

			// The machine's parameters load from their seeded defaults.
			ParameterCollectionBase parameters = CollectionManager.Instance.Parameters;
			Assert.IsType<ParameterCollectionASC>(parameters);
			Assert.True(parameters.BackgaugeFastSpeed.IsLoaded);
			Assert.Equal(75f, parameters.BackgaugeFastSpeed.CurrentValue);
		}

		[Fact]
		public void ParameterMaterialDetailCalibrationAndFingersRoundTrip()
		{
			StartInNewFolder();
			GeneralInformation.Instance.RealMachineType = MachineType.ASC;
			// Restarting after the machine type is set makes the parameters load for ASC.
			Restart();

			CollectionManager.Instance.Parameters.BackgaugeHomePosition.CurrentValue = 1.5f;

			CollectionManager.Instance.Materials[MaterialType.Steel].Add(new MaterialDetail(MaterialType.Steel, 0.024f, 50f, 80f, 2f, 0.1f, 0.3f));
			Assert.True(CollectionManager.Instance.Materials.CommitDetails(MaterialType.Steel));

			CollectionManager.Instance.CalibrationMeasurements[MachineAxisType.Backgauge].Add(new CalibrationMeasurement(12.5f, 400));
			CollectionManager.Instance.CalibrationMeasurements.CommitMeasurements(MachineAxisType.Backgauge);

			BackgaugeFinger finger = new BackgaugeFinger();
			finger.Name = "Long";
			finger.FingerLength = 3f;
			finger.IsSelected = true;
			CollectionManager.Instance.BackgaugeFingers.Add(finger);
			Assert.True(CollectionManager.Instance.BackgaugeFingers.Commit());

			Restart();
			Assert.Equal(1.5f, CollectionManager.Instance.Parameters.BackgaugeHomePosition.CurrentValue);

			IMaterialDetail detail = CollectionManager.Instance.GetMaterialDetail(MaterialType.Steel, 0.024f);
			Assert.NotNull(detail);
			Assert.Equal(80f, detail.CloseHemPressure);
			// The count of 2 is the added detail plus the one seeded detail.
			Assert.Equal(2, CollectionManager.Instance.Materials[MaterialType.Steel].Count);   // and the one each material starts with

			ICalibrationMeasurement measurement = Assert.Single(CollectionManager.Instance.CalibrationMeasurements[MachineAxisType.Backgauge]);
			Assert.Equal(12.5f, measurement.Measurement);
			Assert.Equal(400, measurement.Count);

			IBackgaugeFinger loaded = Assert.Single(CollectionManager.Instance.BackgaugeFingers);
			Assert.Equal("Long", loaded.Name);
			Assert.Equal(3f, loaded.FingerLength);
			// Assert.Same requires the selected finger to be the very instance in the collection,
			// not an equal copy.
			Assert.Same(loaded, CollectionManager.Instance.BackgaugeFingers.SelectedBackgaugeFinger);
		}

		[Fact]
		public void CategoriesAndSubcategoriesAddAndRemove()
		{
			StartInNewFolder();

			IProfileCategory gutters = CollectionManager.Instance.Categories.Add("Gutters");
			gutters.AddSubCategory("Box");
			CollectionManager.Instance.Categories.Add("Flashing");

			// The checks run after UpdateCategories, both after adding and after removing.
			CollectionManager.Instance.UpdateCategories();
			Assert.True(CollectionManager.Instance.Categories.CategoryExists("Gutters"));
			gutters = CollectionManager.Instance.Categories["Gutters"];
			IProfileSubCategory box = Assert.Single(gutters.SubCategories);
			Assert.Equal("Box", box.Name);
			Assert.Empty(CollectionManager.Instance.Categories["Flashing"].SubCategories);

			Assert.True(gutters.DeleteSubCategory(box));
			Assert.True(CollectionManager.Instance.Categories.Remove(CollectionManager.Instance.Categories["Flashing"]));

			CollectionManager.Instance.UpdateCategories();
			IProfileCategory left = Assert.Single(CollectionManager.Instance.Categories);
			Assert.Equal("Gutters", left.Name);
			Assert.Empty(left.SubCategories);
		}

		[Fact]
		public void ProfileSavedInATransactionLoadsBackAndIsFoundByName()
		{
			StartInNewFolder();

			IProfile profile = DatabaseStoreManager.Instance.NewProfile();
			profile.Name = "Drip edge";
			profile.Description = "Roof";
			profile.MaterialType = MaterialType.Aluminum;
			profile.Thickness = 0.032f;
			profile.Thumbnail = new Bitmap(8, 8);
			Segment first = new Segment();
			first.Length = 2f;
			Angle bend = new Angle();
			bend.Angle = 90f;
			Segment second = new Segment();
			second.Length = 1.25f;
			profile.ProfileFeatures.Add(first);
			profile.ProfileFeatures.Add(bend);
			profile.ProfileFeatures.Add(second);
			// The profile is passed by ref. An ID other than -1 afterwards shows that the insert
			// assigned one.
			Assert.True(DatabaseTransactionManager.Instance.InsertProfile(ref profile));
			Assert.NotEqual(-1, profile.ID);

			Restart();
			IProfileQueryCriterion byName = DatabaseLoadManager.Instance.GetNewProfileCriterion();
			// The lowercase fragment "drip" must still find "Drip edge".
			byName.Name = "drip";
			IProfile loaded = Assert.Single(DatabaseLoadManager.Instance.GetProfilesByCriterion(byName));
			// The criterion search returns the profile, and GetProfileDetails then fills in its
			// features.
			DatabaseLoadManager.Instance.GetProfileDetails(ref loaded);

			Assert.Equal(profile.ID, loaded.ID);
			Assert.Equal("Drip edge", loaded.Name);
			Assert.Equal("Roof", loaded.Description);
			Assert.Equal(MaterialType.Aluminum, loaded.MaterialType);
			Assert.Equal(0.032f, loaded.Thickness);
			Assert.Equal(3, loaded.ProfileFeatures.Count);
			Assert.Equal(ProfileFeatureType.Segment, loaded.ProfileFeatures[0].ProfileFeatureType);
			Assert.Equal(2f, loaded.ProfileFeatures[0].Length);
			Assert.Equal(ProfileFeatureType.Angle, loaded.ProfileFeatures[1].ProfileFeatureType);
			Assert.Equal(90f, loaded.ProfileFeatures[1].Angle);
			Assert.Equal(1.25f, loaded.ProfileFeatures[2].Length);

			IProfileQueryCriterion otherName = DatabaseLoadManager.Instance.GetNewProfileCriterion();
			otherName.Name = "Gutter";
			Assert.Empty(DatabaseLoadManager.Instance.GetProfilesByCriterion(otherName));
		}
	}
}
