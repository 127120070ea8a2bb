using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRADEREX.Pathfinder;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileDraw;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.Thumbnails;
using DRADEREX.Pathfinder.ViewPresenter.Views;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message;
using Xunit;
using Timer = System.Windows.Forms.Timer;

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

		/// <summary>
		/// A new profile with two 90-degree bends, saved from the toolbar under its own name.
		/// </summary>
		static IProfile SaveNewTwoBendProfile(Form main, string name)
		{
			IProfile profile = NewProfile(main, name);
			profile.ProfileFeatures.Add(Feature(new Segment(), 3f, 0f));
			profile.ProfileFeatures.Add(Feature(new Angle(), 0f, 90f));
			profile.ProfileFeatures.Add(Feature(new Segment(), 2f, 0f));
			profile.ProfileFeatures.Add(Feature(new Angle(), 0f, 90f));
			profile.ProfileFeatures.Add(Feature(new Segment(), 3f, 0f));

			Toolbar(main, "saveProfileToolStripButton");
			StartTests.Click(StartTests.WaitFor<SaveDialog>(), "saveButton");
			StartTests.Pump();
			return profile;
		}

		static T Find<T>(Control parent) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				T found = (child as T) ?? Find<T>(child);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Presses a button as the operator would: a disabled one does nothing.
		/// </summary>
		static void Press(Control owner, string name)
		{
			Button button = StartTests.Field<Button>(owner, name);
			if (button.Enabled)
			{
				typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
				StartTests.Pump();
			}
		}

		/// <summary>
		/// Opens the library, searches for the text and waits for the names found (the search runs in the background).
		/// </summary>
		static OpenProfileView Search(Form main, string text, params string[] names)
		{
			Toolbar(main, "openProfileToolStripButton");
			OpenProfileView library = Find<OpenProfileView>(main);
			StartTests.Field<TextBox>(library, "searchTextBox").Text = text;
			IList<IProfile> found = StartTests.Field<IList<IProfile>>(library, "profileList");
			string seen = null;
			for (int i = 0; i < 200 && (seen = Names(found)) != string.Join(",", names); i++)
			{
				Thread.Sleep(20);
				StartTests.Pump();
			}
			Assert.Equal(string.Join(",", names), seen);
			return library;
		}

		/// <summary>
		/// Opens the saved profile of that name from the library, as the operator loads it.
		/// </summary>
		static void OpenFromLibrary(Form main, string name)
		{
			OpenProfileView library = Search(main, name, name);
			StartTests.Field<ProfileThumbnailPanel>(library, "profileThumbnailPanel").SetSelectedThumbnailIndex(0);
			Press(library, "loadButton");
		}

		/// <summary>
		/// The names in the view's list, or null while the search's thread is filling it.
		/// </summary>
		static string Names(IList<IProfile> found)
		{
			try
			{
				return string.Join(",", found.Select(p => p.Name));
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Runs the action while a timer answers each modal dialog it opens, the topmost first.
		/// </summary>
		internal static void Answering(Action<Form> answer, Action action)
		{
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					// The answer runs after the tick, so a dialog it opens in turn is answered too.
					Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
					if (form != null)
					{
						timer.Stop();
						form.BeginInvoke(new Action(() => { timer.Start(); answer(form); }));
					}
				};
				timer.Start();
				action();
			}
		}

		[Fact]
		public void ANewTwoBendProfileIsSavedAndFoundAgainByTheLibrarySearch()
		{
			Form main = StartAndLogIn();
			try
			{
				SaveNewTwoBendProfile(main, "Gutter");

				// The library's first search (on a worker thread) is held at the database until the view's window
				// is being made: the thumbnails' window stands, the view's is not yet owned by a thread (Mono), and
				// the results must still reach the thumbnails.
				object database = DatabaseConnectionManager.Instance.GetOpenConnection(DatabaseConnectionType.Local);
				Monitor.Enter(database);
				StartTests.Field<Panel>(main, "mainContentPanel").ControlAdded += (sender, e) =>
				{
					if (e.Control is OpenProfileView)
					{
						StartTests.Field<Label>(e.Control, "profileCountLabel").HandleCreated += delegate { Monitor.Exit(database); Thread.Sleep(500); };
					}
				};
				OpenProfileView library = Search(main, "gutt", "Gutter");
				ProfileThumbnailPanel thumbnails = StartTests.Field<ProfileThumbnailPanel>(library, "profileThumbnailPanel");
				thumbnails.SetSelectedThumbnailIndex(0);
				Assert.Equal(0, thumbnails.SelectedIndex);
				Press(library, "loadButton");

				IProfile loaded = CurrentProfileManager.Instance.CurrentProfile;
				Assert.Equal("Gutter", loaded.Name);
				Assert.Equal(5, loaded.ProfileFeatures.Count);
				Assert.Equal(2, loaded.BendCount);
				Assert.Equal(8f, loaded.BlankWidth);
				Assert.NotNull(Find<GraphicalProfileView>(main));
			}
			finally
			{
				Stop(main);
			}
		}

		/// <summary>
		/// Adds a feature of the type from the feature list's "add" row, at the end of the profile.
		/// </summary>
		static void AddFeature(ProfileEditorFeaturePanel panel, AddFeatureType type)
		{
			object addRow = StartTests.Field<object>(panel, "addNewFeature");
			panel.SelectedIndex = StartTests.Field<IList<ProfileEditorFeatureBase>>(panel, "uiFeatureList").Count - 1;
			addRow.GetType().GetMethod("Fire_SelectFeatureType", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(addRow, new object[] { type });
			addRow.GetType().GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(addRow, new object[] { null, EventArgs.Empty });
		}

		[Fact]
		public void AProfileWithAPaintedSideIsDrawnAndMirrored()
		{
			Form main = StartAndLogIn();
			try
			{
				Form details = StartTests.WaitFor<ProfileDetailsCategoryDialog>();
				StartTests.Field<ComboBox>(details, "paintedSideComboBox").SelectedItem = PaintedSide.UP;
				IProfile profile = NewProfile(main, "Drip edge");
				GraphicalProfileView view = Find<GraphicalProfileView>(main);
				ProfileEditorFeaturePanel panel = Find<ProfileEditorFeaturePanel>(view);
				AddFeature(panel, AddFeatureType.Segment);
				AddFeature(panel, AddFeatureType.Angle);
				AddFeature(panel, AddFeatureType.Segment);
				Press(view, "mirrorButton");

				Assert.Equal(5, profile.ProfileFeatures.Count);
				Assert.Equal(2, profile.BendCount);
				Control draw = Find<FinishedProfileDraw>(view);
				using (Bitmap picture = new Bitmap(draw.Width, draw.Height))
				{
					draw.DrawToBitmap(picture, draw.ClientRectangle);
				}
			}
			finally
			{
				Stop(main);
			}
		}

		/// <summary>
		/// Adds a feature by touch: the add row (unless already selected), the feature's button (a disabled one does
		/// nothing), a double touch on the add row.
		/// </summary>
		static void AddByTouch(GraphicalProfileView view, string button, bool touchAddRow = true)
		{
			ProfileEditorFeaturePanel panel = Find<ProfileEditorFeaturePanel>(view);
			object addRow = StartTests.Field<object>(panel, "addNewFeature");
			if (touchAddRow)
			{
				panel.SelectedIndex = StartTests.Field<IList<ProfileEditorFeatureBase>>(panel, "uiFeatureList").Count - 1;
			}
			Press(view, button);
			addRow.GetType().GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(addRow, new object[] { null, EventArgs.Empty });
		}

		[Fact]
		public void AProfileWithAnAngleAHemAndARadiusIsDrawnByTouch()
		{
			Form main = StartAndLogIn();
			try
			{
				IProfile profile = NewProfile(main, "Coping");
				GraphicalProfileView view = Find<GraphicalProfileView>(main);
				foreach (string button in new[] { "segmentButton", "angleButton", "segmentButton", "closedHemButton", "segmentButton", "radiusButton", "segmentButton" })
				{
					AddByTouch(view, button);
				}

				Assert.Equal(new[] { typeof(Segment), typeof(Angle), typeof(Segment), typeof(ClosedHem), typeof(Segment), typeof(Radius), typeof(Segment) },
					profile.ProfileFeatures.Select(feature => feature.GetType()).ToArray());
				Assert.Equal("5.571\"", StartTests.Field<ProfileDetail>(view, "profileDetail").BlankWidth);

				// Saved, the next one is drawn on the canvas with the preferences' 5 mm snap: a touch 5.39" out and 21.8
				// degrees below the start (Mono's canvas takes pixels for inches) is a 135 mm segment at -20 degrees.
				Toolbar(main, "saveProfileToolStripButton");
				StartTests.Click(StartTests.WaitFor<SaveDialog>(), "saveButton");
				CollectionManager.Instance.Parameters.ProfileSketchSnapToLength.CurrentSelectedIndex = (int)ProfileSketchSnapTo.Mil_5;
				Toolbar(main, "newProfileToolStripButton");
				profile = NewProfile(main, "Sill");
				Control draw = Find<FinishedProfileDraw>(Find<GraphicalProfileView>(main));
				foreach (string touch in new[] { "OnMouseDown", "OnMouseUp" })
				{
					typeof(Control).GetMethod(touch, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(draw, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 2, 0) });
				}
				Assert.Equal(135f, profile.ProfileFeatures[0].Length * 25.4f, 2);
				Assert.Equal(-20f, profile.OrientationAngle);
			}
			finally
			{
				Stop(main);
			}
		}

		/// <summary>
		/// Presses the number pad's keys: digits, the separator (.) and Enter (\n).
		/// </summary>
		static void Touch(Control pad, string keys)
		{
			foreach (char key in keys)
			{
				Press(pad, key == '.' ? "buttonFractionSeparator" : key == '\n' ? "buttonEnter" : "button" + key);
			}
		}

		[Fact]
		public void TheNumberPadTypesTheFeatureValuesAndTheQuickSearchFindsTheProfileByItsIdentifier()
		{
			Form main = StartAndLogIn();
			try
			{
				StartTests.Field<TextBox>(StartTests.WaitFor<ProfileDetailsCategoryDialog>(), "identifierTextBox").Text = "100";
				IProfile profile = NewProfile(main, "Cap");
				GraphicalProfileView view = Find<GraphicalProfileView>(main);
				Control pad = StartTests.Field<Control>(view, "numberPad");
				AddByTouch(view, "segmentButton");
				// The pad's Enter is Return: the value is taken and the add row selected, where the next feature goes.
				Touch(pad, "3.5\n");
				AddByTouch(view, "angleButton", false);
				Touch(pad, "90\n");
				AddByTouch(view, "segmentButton", false);
				// A second point is not taken; a value typed after a touch on the row replaces the row's value.
				Touch(pad, "2..5\n");
				Assert.Equal(2.5f, profile.ProfileFeatures[2].Length);
				object segment = StartTests.Field<IList<ProfileEditorFeatureBase>>(Find<ProfileEditorFeaturePanel>(view), "uiFeatureList")[2];
				segment.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(segment, new object[] { null, EventArgs.Empty });
				Touch(pad, "2\n");
				Assert.Equal(new[] { 3.5f, 0f, 2f }, profile.ProfileFeatures.Select(feature => feature.Length).ToArray());
				Assert.Equal(90f, profile.ProfileFeatures[1].Angle);
				Assert.Equal("5.500\"", StartTests.Field<ProfileDetail>(view, "profileDetail").BlankWidth);
				// Enter on a radius's last field, its quality list, moves on to the add row too.
				AddByTouch(view, "radiusButton", false);
				Touch(pad, ".5\n\n\n");
				ProfileEditorFeaturePanel panel = Find<ProfileEditorFeaturePanel>(view);
				Assert.Equal(StartTests.Field<IList<ProfileEditorFeatureBase>>(panel, "uiFeatureList").Count - 1, panel.SelectedIndex);
				Toolbar(main, "saveProfileToolStripButton");
				StartTests.Click(StartTests.WaitFor<SaveDialog>(), "saveButton");
				StartTests.Pump();
				// The next one of the material the dialog offers first, Aluminum, whose name is among the widest.
				Toolbar(main, "newProfileToolStripButton");
				Form details = StartTests.WaitFor<ProfileDetailsCategoryDialog>();
				StartTests.Field<TextBox>(details, "profileNameTextBox").Text = "Sill";
				StartTests.Click(details, "okButton");
				StartTests.Pump();

				view = Find<GraphicalProfileView>(main);
				MainSearchControl search = Find<MainSearchControl>(view);
				StartTests.Field<TextBox>(search, "valueTextBox").Focus();
				Touch(StartTests.Field<Control>(view, "numberPad"), "100");
				Control go = StartTests.Field<Control>(search, "goButton");
				Assert.InRange(view.RectangleToClient(go.RectangleToScreen(go.ClientRectangle)).Right, 0, view.ClientSize.Width);
				Press(search, "goButton");

				Assert.Equal("Cap", CurrentProfileManager.Instance.CurrentProfile.Name);
			}
			finally
			{
				Stop(main);
			}
		}

		[Fact]
		public void TheIdentifierBoxRefusesLetters()
		{
			Form main = StartAndLogIn();
			try
			{
				Form details = StartTests.WaitFor<ProfileDetailsCategoryDialog>();
				details.ActiveControl = StartTests.Field<TextBox>(details, "identifierTextBox");
				StartTests.TouchKeys(StartTests.Field<Control>(details, "keyboard"), "r", "c", "1", "0", "0");

				Assert.Equal(100, NewProfile(main, "Sill").Identifier);
			}
			finally
			{
				Stop(main);
			}
		}

		[Fact]
		public void ANonGraphicalProfileIsSavedWithItsBend()
		{
			Form main = StartAndLogIn();
			try
			{
				StartTests.Field<CheckBox>(StartTests.WaitFor<ProfileDetailsCategoryDialog>(), "nonGraphicalCheckBox").Checked = true;
				IProfile profile = NewProfile(main, "Flat cap");
				// The new operation row's choice: a bend (its first item), taken with Enter.
				int operations = profile.Operations.Count + 1;
				typeof(NonGraphicalOperationSelection).GetMethod("operationComboBox_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(Find<NonGraphicalOperationSelection>(Find<NonGraphicalProfileView>(main)), new object[] { null, new KeyEventArgs(Keys.Enter) });
				Assert.Equal(operations, profile.Operations.Count);
				Assert.Equal(OperationType.NormalBend, profile.Operations[operations - 1].OperationType);
				profile.Operations[0].BendingAngle = 90f;

				// Saved under a new name, which the view shows.
				Toolbar(main, "saveProfileToolStripButton");
				Form save = StartTests.WaitFor<SaveDialog>();
				StartTests.Field<TextBox>(save, "profileNameTextBox").Text = "Flat cap 2";
				StartTests.Click(save, "saveButton");
				StartTests.Pump();
				Assert.Equal("Flat cap 2", StartTests.Field<ProfileDetail>(Find<NonGraphicalProfileView>(main), "profileDetail").Name);

				IProfile saved = DatabaseLoadManager.Instance.GetProfileByIDAndType(profile.ID, ProfileType.Local);
				DatabaseLoadManager.Instance.GetProfileDetails(ref saved);
				Assert.True(saved.IsNonGraphicalProfile);
				Assert.Equal(operations, saved.Operations.Count);
				Assert.Equal(90f, saved.Operations[0].BendingAngle);

				// A radius row from the add row, its arc typed as 0: the row has no sub-steps and no angle left to bend.
				NonGraphicalOperationSelection selection = Find<NonGraphicalOperationSelection>(Find<NonGraphicalProfileView>(main));
				selection.Focus();
				selection.SelectedIndex = eUCNonGraphicalOperationSelections.ADD_RADIUS;
				typeof(NonGraphicalOperationSelection).GetMethod("operationComboBox_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(selection, new object[] { null, new KeyEventArgs(Keys.Enter) });
				NonGraphicalOperationParameter arc = StartTests.Field<NonGraphicalOperationParameter>(Find<NonGraphicalRadiusBendOperation>(main), "arc");
				typeof(NonGraphicalOperationParameter).GetMethod("UpdateOperationValue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(arc, new object[] { 0f });
				Assert.Equal(OperationType.RadiusBend, profile.Operations[operations].OperationType);
				Assert.Equal(0, profile.Operations[operations].NumberOfSubSteps);
				Assert.Equal(0f, profile.Operations[operations].BendingAngle);

				// A bend row's angle changed: opening another profile asks to save or ignore it first.
				profile.Operations[0].BendingAngle = 95f;
				OpenFromLibrary(main, "Flat cap 2");
				StartTests.WaitFor<SaveDialog>();
			}
			finally
			{
				Stop(main);
			}
		}

		[Fact]
		public void LeavingAChangedProfileAsksToSaveTheChangesFirst()
		{
			Form main = StartAndLogIn();
			try
			{
				IProfile gutter = SaveNewTwoBendProfile(main, "Gutter");
				gutter.ProfileFeatures[0].Length = 4f;

				// A new profile, then another chosen under the prompt: the latest waits, and Save stores the edit under its name.
				foreach (string name in new[] { "Cap", "Cap 2" })
				{
					Toolbar(main, "newProfileToolStripButton");
					Form details = StartTests.WaitFor<ProfileDetailsCategoryDialog>();
					StartTests.Field<TextBox>(details, "profileNameTextBox").Text = name;
					StartTests.Click(details, "okButton");
					StartTests.Pump();
					Assert.Same(gutter, CurrentProfileManager.Instance.CurrentProfile);
				}
				// Run under the prompt starts nothing: the host, with the machine not referenced, would have said so.
				Form asked = null;
				Answering(form => { asked = form; form.Close(); }, () => Toolbar(main, "runAutomaticToolStripButton"));
				Assert.Null(asked);

				StartTests.Click(StartTests.WaitFor<SaveDialog>(), "saveButton");
				StartTests.Pump();
				Assert.Equal("Cap 2", CurrentProfileManager.Instance.CurrentProfile.Name);
				IProfile saved = DatabaseLoadManager.Instance.GetProfileByIDAndType(gutter.ID, ProfileType.Local);
				DatabaseLoadManager.Instance.GetProfileDetails(ref saved);
				Assert.Equal("Gutter", saved.Name);
				Assert.Equal(4f, saved.ProfileFeatures[0].Length);

				// An edit, then Log out: the prompt comes first; after Ignore the login, and the next user has the
				// profile as saved and is asked nothing.
				OpenFromLibrary(main, "Gutter");
				CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures[0].Length = 5f;
				StartTests.Click(main, "logOutButton");
				StartTests.Click(StartTests.WaitFor<SaveDialog>(), "cancelButton");
				StartTests.Pump();
				StartTests.Click(StartTests.WaitFor<LoginDialog>(), "loginButton");
				StartTests.Pump();
				IProfile shown = CurrentProfileManager.Instance.CurrentProfile;
				Assert.Equal(4f, shown.ProfileFeatures[0].Length);
				OpenFromLibrary(main, "Gutter");
				Assert.NotSame(shown, CurrentProfileManager.Instance.CurrentProfile);
			}
			finally
			{
				Stop(main);
			}
		}

		[Fact]
		public void AProfileOpenedUnderTheSaveFormWaitsForIt()
		{
			Form main = StartAndLogIn();
			try
			{
				SaveNewTwoBendProfile(main, "Gutter");
				Toolbar(main, "newProfileToolStripButton");
				IProfile cap = SaveNewTwoBendProfile(main, "Cap");
				cap.ProfileFeatures[0].Length = 4f;

				// Save stores the form's profile under its name; the one opened under the form comes after, as saved.
				Toolbar(main, "saveProfileToolStripButton");
				Form save = StartTests.WaitFor<SaveDialog>();
				OpenFromLibrary(main, "Gutter");
				Assert.Same(cap, CurrentProfileManager.Instance.CurrentProfile);
				StartTests.Click(save, "saveButton");
				StartTests.Pump();
				IProfile gutter = CurrentProfileManager.Instance.CurrentProfile;
				Assert.Equal("Gutter", gutter.Name);
				Assert.Equal(3f, gutter.ProfileFeatures[0].Length);
				IProfile saved = DatabaseLoadManager.Instance.GetProfileByIDAndType(cap.ID, ProfileType.Local);
				DatabaseLoadManager.Instance.GetProfileDetails(ref saved);
				Assert.Equal("Cap", saved.Name);
				Assert.Equal(4f, saved.ProfileFeatures[0].Length);

				// An edit, and the form cancelled with a profile waiting: the edit is still saved or ignored first.
				gutter.ProfileFeatures[0].Length = 5f;
				Toolbar(main, "saveProfileToolStripButton");
				save = StartTests.WaitFor<SaveDialog>();
				OpenFromLibrary(main, "Cap");
				StartTests.Click(save, "cancelButton");
				StartTests.Click(StartTests.WaitFor<SaveDialog>(), "cancelButton");
				StartTests.Pump();
				Assert.Equal("Cap", CurrentProfileManager.Instance.CurrentProfile.Name);
			}
			finally
			{
				Stop(main);
			}
		}

		[Fact]
		public void TheQuickSearchOpensTheProfileNamed()
		{
			Form main = StartAndLogIn();
			try
			{
				SaveNewTwoBendProfile(main, "Gutter");
				// Its steps only looked at: the sequence found for them is no change to save.
				MachineSteps(main);
				Toolbar(main, "newProfileToolStripButton");
				NewProfile(main, "Cap");

				MainSearchControl search = Find<MainSearchControl>(Find<GraphicalProfileView>(main));
				StartTests.Field<TextBox>(search, "valueTextBox").Text = "Gutter";
				Press(search, "goButton");

				Assert.Equal("Gutter", CurrentProfileManager.Instance.CurrentProfile.Name);
				Assert.Equal(5, CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures.Count);
			}
			finally
			{
				Stop(main);
			}
		}

		[Fact]
		public void ACopyUnderATakenNameIsRefusedAndOneUnderANewNameIsSaved()
		{
			Form main = StartAndLogIn();
			try
			{
				SaveNewTwoBendProfile(main, "Gutter");
				OpenProfileView library = Search(main, "", "Gutter");
				StartTests.Field<ProfileThumbnailPanel>(library, "profileThumbnailPanel").SetSelectedThumbnailIndex(0);

				string refusal = null;
				Answering(form =>
				{
					if (form is OKMessageDialog)
					{
						refusal = ((OKMessageDialog)form).Message;
						form.DialogResult = DialogResult.OK;
					}
					else if (form is ProfileCopyMessageDialog)
					{
						// The name offered is the profile's own: refused first, then a new one.
						if (refusal != null)
						{
							StartTests.Field<TextBox>(form, "profileNameTextBox").Text = "Gutter 2";
						}
						Press(form, "copyButton");
					}
				}, () => Press(library, "copyButton"));

				Assert.Contains("Gutter", refusal);
				Search(main, "", "Gutter", "Gutter 2");
			}
			finally
			{
				Stop(main);
			}
		}

		[Fact]
		public void ADeletedProfileIsGoneFromTheLibrary()
		{
			Form main = StartAndLogIn();
			try
			{
				SaveNewTwoBendProfile(main, "Gutter");
				OpenProfileView library = Search(main, "", "Gutter");
				StartTests.Field<ProfileThumbnailPanel>(library, "profileThumbnailPanel").SetSelectedThumbnailIndex(0);

				Answering(form => Press(form, "yesButton"), () => Press(library, "deleteButton"));

				Search(main, "", new string[0]);
			}
			finally
			{
				Stop(main);
			}
		}

		/// <summary>
		/// Shows the machine steps tab of the graphical view, which asks for the profile's steps.
		/// </summary>
		static List<MachineStepsOperationBase> MachineSteps(Form main)
		{
			GraphicalProfileView view = Find<GraphicalProfileView>(main);
			StartTests.Field<TabControl>(view, "editorTabControl").SelectedIndex = 1;
			StartTests.Pump();
			return StartTests.Field<List<MachineStepsOperationBase>>(view, "operationRows");
		}

		[Fact]
		public void AStepAdjustedInTheMachineStepsTabIsSavedAndShownAgain()
		{
			Form main = StartAndLogIn();
			try
			{
				SaveNewTwoBendProfile(main, "Gutter");
				MachineStepsOperationBase row = MachineSteps(main)[0];
				row.GetType().GetMethod("backgaugeOffsetFPEdit_ValueUpdated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, new object[] { 0.125f });
				row = MachineSteps(main)[0];
				row.GetType().GetMethod("clampOpenFPEdit_ValueUpdated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, new object[] { 0.5f });
				row.GetType().GetMethod("OnBatchStopClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, new object[] { null, EventArgs.Empty });
				Toolbar(main, "saveProfileToolStripButton");
				StartTests.Click(StartTests.WaitFor<SaveDialog>(), "saveButton");
				StartTests.Pump();

				OpenFromLibrary(main, "Gutter");
				row = MachineSteps(main)[0];

				Assert.Equal(0.125f, row.BackgaugeOffset, 3);
				Assert.Equal(0.5f, row.ClampOpenPosition, 3);
				Assert.True(row.IsBatchStop);
				row = MachineSteps(main)[1];
				row.GetType().GetMethod("OnMakeOperationCurrentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, new object[] { null, EventArgs.Empty });
				Assert.Same(CurrentProfileManager.Instance.CurrentProfile, OperationManager.Instance.CurrentProfile);
				Assert.Equal(1, OperationManager.Instance.CurrentOperationIndex);

				// A step changed on the Steps tab: opening a profile asks to save or ignore it first; saved, the
				// same profile comes up with it.
				row.GetType().GetMethod("clampOpenFPEdit_ValueUpdated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, new object[] { 0.3f });
				OpenFromLibrary(main, "Gutter");
				StartTests.Click(StartTests.WaitFor<SaveDialog>(), "saveButton");
				StartTests.Pump();
				Assert.Equal(0.3f, MachineSteps(main)[1].ClampOpenPosition, 3);
			}
			finally
			{
				Stop(main);
			}
		}
	}
}
