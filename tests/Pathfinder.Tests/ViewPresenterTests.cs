/*
 * Exercises dialog presenters and validation helpers on a new database that the constructor
 * creates for each test, since xUnit builds a new instance per test. A presenter's ShowDialog
 * returns with its view among Application.OpenForms, where Open finds it. Input is typed into the
 * view's controls, found by name, and buttons are pressed by raising OnClick. Modal notices opened
 * along the way are acknowledged by AcknowledgingNotice's timer, which returns their text, so a
 * refused action (a notice) can be told from an accepted one (null).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Structures;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Tools;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.Presenters;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Job;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// Each dialog's presenter shows its view, the operator's input goes back through the view's events, and the
	/// presenter closes the view and reports the outcome.
	/// </summary>
	public class ViewPresenterTests
	{
		public ViewPresenterTests()
		{
			LocalDatabaseTests.StartInNewFolder();
		}

		static T Open<T>() where T : Form
		{
			// Single fails if the presenter opened no view of that type, or if an earlier view of
			// that type is still open.
			return Application.OpenForms.OfType<T>().Single();
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Presses a button as the operator would: a disabled one does nothing (the keys are not selectable, so
		/// their Click is raised directly).
		/// </summary>
		static void Press(Form form, string name)
		{
			Control button = Find<Control>(form, name);
			// OnClick is looked up on Control, not Button, so any control of that name can be
			// pressed.
			if (button.Enabled)
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Runs the action while a timer acknowledges the modal notice it opens, and returns the notice's text.
		/// </summary>
		static string AcknowledgingNotice(Action action)
		{
			string text = null;
			// The timer ticks on this thread every 50 ms, inside the modal loop the action starts.
			// Setting DialogResult closes the notice so the action can return. The text stays null
			// when no notice opened, and only the last notice's text is kept.
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					OKMessageDialog notice = Application.OpenForms.OfType<OKMessageDialog>().FirstOrDefault();
					if (notice != null)
					{
						text = notice.Message;
						notice.DialogResult = DialogResult.OK;
					}
				};
				timer.Start();
				action();
			}
			// The timer is disposed before returning, so it cannot answer a later test's notice.
			return text;
		}

		[Fact]
		public void TheCustomAngleDialogTakesAValidAngleAtTheFirstOKAfterARefusedOne()
		{
			using (CustomAngleMessageDialog dialog = new CustomAngleMessageDialog())
			{
				dialog.MaxBendingAngle = 180f;
				dialog.Show();
				DRADEREXFloatingPointEditControl angle = StartTests.Field<DRADEREXFloatingPointEditControl>(dialog, "angleFPEdit");
				TextBox input = StartTests.Field<TextBox>(angle, "valueInput");
				// 200 is above the MaxBendingAngle of 180.
				input.Text = "200";
				// Entered, as Enter does: out of range, refused with a notice.
				Assert.NotNull(AcknowledgingNotice(() => angle.ForceVerify()));
				// After the refusal, the valid 37.5 is accepted at the first OK.
				input.Text = "37.5";
				StartTests.Click(dialog, "okButton");
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
			}
		}

		[Fact]
		public void LoginIsPassedOnAndAWrongPasswordKeepsTheDialogOpen()
		{
			using (LoginDialogPresenter presenter = new LoginDialogPresenter())
			{
				var attempts = new List<Tuple<LoginRole, string>>();
				// Null until DialogClosed fires, so the asserts can tell "not closed" from "closed
				// with false".
				bool? closedForShutdown = null;
				presenter.Login += (role, password) => attempts.Add(Tuple.Create(role, password));
				presenter.DialogClosed += (application, machine) => closedForShutdown = application;
				presenter.DefineRoles(new[] { "Operator", "Administrator" });
				presenter.SelectedRole = LoginRole.Operator;
				presenter.ShowDialog();

				LoginDialog view = Open<LoginDialog>();
				Find<ComboBox>(view, "roleComboBox").SelectedItem = "Administrator";
				Find<TextBox>(view, "passwordTextBox").Text = "wrong";
				Press(view, "loginButton");
				Assert.Equal(Tuple.Create(LoginRole.Administrator, "wrong"), attempts.Single());

				// The owner refuses the password: a notice, the password cleared, the dialog still open.
				string notice = AcknowledgingNotice(() => presenter.LoginStatus(false));
				Assert.Equal(DRADEREX.Pathfinder.ViewPresenter.Resources.MessageResource.InvalidPassword, notice);
				Assert.Equal(string.Empty, Find<TextBox>(view, "passwordTextBox").Text);
				// After a refusal the selected role is back to Operator, although Administrator
				// was chosen in the view.
				Assert.Equal(LoginRole.Operator, presenter.SelectedRole);
				Assert.Null(closedForShutdown);

				Find<TextBox>(view, "passwordTextBox").Text = "right";
				Press(view, "loginButton");
				presenter.LoginStatus(true);
				Assert.Equal("right", attempts.Last().Item2);
				Assert.Equal(LoginRole.Administrator, presenter.SelectedRole);
				// An accepted login closes the view with false passed as the shutdown flag.
				Assert.False(closedForShutdown);
				Assert.True(view.IsDisposed);
			}
		}

		[Fact]
		public void ProfileDetailsWithoutANameCannotBeCommitted()
		{
			using (ProfileDetailsCategoryDialogPresenter presenter = new ProfileDetailsCategoryDialogPresenter())
			{
				bool created = false;
				bool? closed = null;
				presenter.NewProfileCreated += () => created = true;
				presenter.DialogClosed += commit => closed = commit;
				// The first aluminium detail's thickness text is the only thickness offered, so
				// Thickness can be checked against that detail later.
				string thickness = CollectionManager.Instance.Materials.Details[(int)MaterialType.Aluminum][0].Thickness.ToString();
				presenter.MaterialList.Add(new Pair<string, IList<string>>(MaterialType.Aluminum.ToString(), new List<string> { thickness }));
				presenter.ShowDialog();

				ProfileDetailsCategoryDialog view = Open<ProfileDetailsCategoryDialog>();
				// A name of blanks counts as no name: OK neither creates the profile nor closes
				// the dialog.
				Find<TextBox>(view, "profileNameTextBox").Text = "   ";
				Press(view, "okButton");
				Assert.False(created);
				Assert.Null(closed);

				Find<TextBox>(view, "profileNameTextBox").Text = "Drip edge";
				Find<TextBox>(view, "descriptionTextBox").Text = "2 m";
				Press(view, "okButton");
				Assert.True(created);
				Assert.True(closed);
				Assert.Equal("Drip edge", presenter.Name);
				Assert.Equal("2 m", presenter.Description);
				Assert.Equal(MaterialType.Aluminum, presenter.Material);
				Assert.Equal(CollectionManager.Instance.Materials.Details[(int)MaterialType.Aluminum][0].Thickness, presenter.Thickness);
				Assert.True(view.IsDisposed);
			}
		}

		[Fact]
		public void JobDialogsCloseThroughTheirPresenters()
		{
			using (JobNoteDialogPresenter notes = new JobNoteDialogPresenter())
			using (JobConfirmationSummaryDialogPresenter summary = new JobConfirmationSummaryDialogPresenter())
			{
				// Shared by both presenters, so the assertion counts the pair's DialogClosed
				// events together.
				int closed = 0;
				notes.DialogClosed += () => closed++;
				summary.DialogClosed += () => closed++;
				notes.ShowDialog();
				summary.ShowDialog();

				JobNoteDialog notesView = Open<JobNoteDialog>();
				JobConfirmationSummaryDialog summaryView = Open<JobConfirmationSummaryDialog>();
				Press(notesView, "closeButton");
				Press(summaryView, "closeButton");
				Assert.Equal(2, closed);
				Assert.True(notesView.IsDisposed && summaryView.IsDisposed);
			}
		}
	
		[Fact]
		public void AMaterialsThicknessesAreSavedOnlyWhenNoneRepeats()
		{
			using (MaterialDefinitionDisplay page = new MaterialDefinitionDisplay())
			using (Form form = new Form())
			{
				form.Controls.Add(page);
				form.Show();
				page.MaterialType = MaterialType.Copper;
				// saved is both the count before adding and the index the new detail takes at the
				// end of the list.
				int saved = CollectionManager.Instance.Materials.Details[(int)MaterialType.Copper].Count;

				// A new thickness starts as a copy of the selected one, so saving it unchanged is refused.
				Press(form, "addButton");
				Assert.Equal(MessageResource.MaterialDetailDuplicateThickness, AcknowledgingNotice(() => Press(form, "saveButton")));

				// Changed in the collection the page edits, so the next save finds no repeated
				// thickness and opens no notice.
				CollectionManager.Instance.Materials.Details[(int)MaterialType.Copper][saved].Thickness = 0.75f;
				Assert.Null(AcknowledgingNotice(() => Press(form, "saveButton")));
				// UpdateMaterials reloads from the database, so a count of saved + 1 shows the
				// save was stored.
				CollectionManager.Instance.UpdateMaterials();
				Assert.Equal(saved + 1, CollectionManager.Instance.Materials.Details[(int)MaterialType.Copper].Count);
			}
		}

		[Fact]
		public void AControllerNameIsOneToFifteenLettersDigitsOrHyphens()
		{
			// FOLDER-2 has 8 characters, all letters, digits or a hyphen, so it is valid and
			// returns null.
			Assert.Null(ControllerName.ValidateName("FOLDER-2"));
			Assert.Equal(MessageResource.ControllerNameTooShort, ControllerName.ValidateName(""));
			// FOLDINGMACHINE-12 has 17 characters, two over the limit of 15.
			Assert.Equal(MessageResource.ControllerNameTooLong, ControllerName.ValidateName("FOLDINGMACHINE-12"));
			// Rejected for the space, while its length of 8 is within range.
			Assert.Equal(MessageResource.ControllerNameInvalidCharacters, ControllerName.ValidateName("Folder 2"));
		}
	}
}
