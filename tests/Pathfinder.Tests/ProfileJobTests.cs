using System;
using System.Windows.Forms;
using DRADEREX.Pathfinder;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// The profile jobs from the main window's toolbar, through the presenters as the program joins them.
	/// </summary>
	public class ProfileJobTests
	{
		/// <summary>
		/// Starts the program on a new database past its first start and logs in as Operator, whose first
		/// view is a new profile's details.
		/// </summary>
		static Form StartAndLogIn()
		{
			LocalDatabaseTests.StartInNewFolder();
			GeneralInformation.Instance.CurrentLanguage = "en";
			GeneralInformation.Instance.RealMachineType = MachineType.Jorns;
			CurrentProfileManager.Instance.CurrentProfile = null;
			Form main = Program.Start();
			main.Show();
			StartTests.Click(StartTests.WaitFor<LoginDialog>(), "loginButton");
			StartTests.Pump();
			return main;
		}

		static void Stop(Form main)
		{
			main.Close();
			Program.Stop();
			StartTests.Pump();
			LocalDatabaseTests.StartInNewFolder();
		}

		static void Toolbar(Form main, string button)
		{
			StartTests.Field<ToolStripButton>(main, button).PerformClick();
			StartTests.Pump();
		}

		/// <summary>
		/// New profile: the details dialog lists the materials; OK shows the profile to draw.
		/// </summary>
		static IProfile NewProfile(Form main, string name)
		{
			Form details = StartTests.WaitFor<ProfileDetailsCategoryDialog>();
			ComboBox material = StartTests.Field<ComboBox>(details, "materialComboBox");
			Assert.Equal(5, material.Items.Count);
			material.SelectedItem = MaterialType.Steel.ToString();
			StartTests.Field<TextBox>(details, "profileNameTextBox").Text = name;
			StartTests.Click(details, "okButton");
			StartTests.Pump();
			IProfile profile = CurrentProfileManager.Instance.CurrentProfile;
			Assert.Equal(name, profile.Name);
			Assert.Equal(MaterialType.Steel, profile.MaterialType);
			return profile;
		}

		static IProfileFeature Feature(IProfileFeature feature, float length, float angle)
		{
			feature.Length = length;
			feature.Angle = angle;
			return feature;
		}

		[Fact]
		public void ANewTwoBendProfileIsSavedAndLoadsAgain()
		{
			Form main = StartAndLogIn();
			try
			{
				IProfile profile = NewProfile(main, "Gutter");
				profile.ProfileFeatures.Add(Feature(new Segment(), 3f, 0f));
				profile.ProfileFeatures.Add(Feature(new Angle(), 0f, 90f));
				profile.ProfileFeatures.Add(Feature(new Segment(), 2f, 0f));
				profile.ProfileFeatures.Add(Feature(new Angle(), 0f, 90f));
				profile.ProfileFeatures.Add(Feature(new Segment(), 3f, 0f));

				Toolbar(main, "saveProfileToolStripButton");
				StartTests.Click(StartTests.WaitFor<SaveDialog>(), "saveButton");
				StartTests.Pump();

				Assert.NotEqual(-1, profile.ID);
				IProfile saved = DatabaseLoadManager.Instance.GetProfileByIDAndType(profile.ID, ProfileType.Local);
				DatabaseLoadManager.Instance.GetProfileDetails(ref saved);
				Assert.Equal("Gutter", saved.Name);
				Assert.Equal(5, saved.ProfileFeatures.Count);
			}
			finally
			{
				Stop(main);
			}
		}
	}
}
