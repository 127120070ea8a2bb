/*
 * Drives the whole program against a ControllerStandIn: Run starts the controller on a free local
 * port, connects MachineManager's CommunicationProxy to it over FoldbusEthernet_IO, starts the
 * program while a timer answers the first-start dialogs, logs in, and hands the controller and
 * main dialog to a test delegate before tearing everything down. Nothing advances by itself; Pump
 * and PumpUntil poll the controller's status and machine state and pump window messages in 50 ms
 * rounds. Reference and BendAt build on that polling to reference the machine and complete one
 * bend with the pedal. Private controls and handlers are reached by reflection through Field,
 * Child and ClickButton. The managers are singletons, so each Run starts on a new local database
 * and restores the previous one afterwards.
 */
extern alias standin;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRADEREX.Pathfinder;
using DRADEREX.Pathfinder.Business.Communication;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.Data.Collections;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Views;
using DRADEREX.Pathfinder.ViewPresenter.Resources;
using DRADEREX.Pathfinder.ViewPresenter.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.AxisPosition;
using DRADEREX.Pathfinder.ViewPresenter.UserControls.MachineSteps.Operations;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.ViewInterfaces.Dialogs.Message;
using DRADEREX.Pathfinder.ViewPresenter.Views;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message;
using MelneDex.CommHelperTypes;
using MelneDex.Comm_IO;
using ControllerStandIn = standin::FoldingMachineController.ControllerStandIn;
using StandInFunctionCode = standin::MelneDex.CommHelperTypes.FoldbusFunctionCode;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// The production jobs from the program's start, against the controller stand-in: the main dialog's
	/// requests reach the controller through the host, and the controller's state comes back to the views.
	/// </summary>
	public class ProductionJobTests
	{
		/// <summary>
		/// Checks the status bar against the controller and the login, then has the manual jog
		/// dialog show the position the proxy polled.
		/// </summary>
		[Fact]
		public void StatusBarShowsControllerUserAndTheViewsLiveAxisPositions()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				// The last argument makes the comparison ignore case.
				Assert.Equal(FormResource.On, Field<Control>(mainDialog, "controllerStatusMessageLabel").Text, true);
				Assert.Contains(LoginRole.Operator.ToString(), Field<Control>(mainDialog, "logOutButton").Text);

				Field<ToolStripButton>(mainDialog, "runManualToolStripButton").PerformClick();
				Form manualJog = Find<ManualJogDialog>();
				// The jog runs only while Pump polls, so the positions reach the proxy and the
				// dialog during those 400 ms.
				Program.OnJogStateChanged(JogState.JogBackgaugeFront);
				Pump(400);
				Program.OnJogStateChanged(JogState.JogHalt);
				Pump(300);
				float shown = Field<VerticalAxisPosition>(manualJog, "verticalAxisPosition").BackgaugePosition;
				// The upper bound is below the 31.25 that
				// RunOfAnUnreferencedMachineIsRefusedWithTheProgramsMessage sees at rest, so the
				// range shows the jog actually moved the backgauge.
				Assert.InRange(shown, 0.5f, 31f);
				Assert.Equal(Proxy.AxisPositions[0], shown);
			});
		}

		[Fact]
		public void ReferencingBendingBeamThenBackgaugeReferencesTheMachine()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Assert.False(Proxy.MachineIsReferenced);
				Reference();
				Assert.True(Proxy.MachineIsReferenced);
			});
		}

		[Fact]
		public void JogPastTheParameterLimitStopsAtTheLimit()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				// The limit is set before the jog starts, so the controller stops at 35 rather
				// than at its own end.
				CollectionManager.Instance.Parameters.BackgaugeMaximumPosition.CurrentValue = 35f;
				Program.OnJogSpeedChanged(false);
				Program.OnJogStateChanged(JogState.JogBackgaugeRear);
				Pump(1500);
				// The last argument is a precision of 3 decimal places, so 34.9996 would still
				// pass as 35.
				Assert.Equal(35f, Proxy.AxisPositions[0], 3);
			});
		}

		[Fact]
		public void PowerAndStampingModeButtonsSwitchTheControllersModes()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				// The first click on each button switches its mode on, and the 600 ms of polling
				// reads the controller's modes back into the proxy.
				ClickButton(mainDialog, "powerModeButton");
				ClickButton(mainDialog, "stampingModeButton");
				Pump(600);
				Assert.True(Proxy.IsPowerModeActive);
				Assert.True(Proxy.IsStampingModeActive);

				// A second click on the power button turns power mode off again.
				ClickButton(mainDialog, "powerModeButton");
				Pump(600);
				Assert.False(Proxy.IsPowerModeActive);
			});
		}

		[Fact]
		public void PowerAndStampingModeButtonsFollowTheControllerAndThePreference()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Button stampingMode = Field<Button>(mainDialog, "stampingModeButton");
				// The stamping button stays disabled until the StampingMode parameter is set to
				// Yes.
				Assert.False(stampingMode.Enabled);
				CollectionManager.Instance.Parameters.StampingMode.CurrentSelectedIndex = (int)Choice.Yes;
				Pump(300);
				Assert.True(stampingMode.Enabled);

				// The controller answers the Mode function code with the power-mode byte by
				// itself, so the dialog can only learn of the mode through polling.
				controller.Machine.Answer(StandInFunctionCode.Mode, new byte[] { (byte)CurrentModeCommands.PowerModeActive });
				Pump(600);
				// Field is limited to reference types, so the boolean field is read as a boxed
				// object and then unboxed.
				Assert.True((bool)Field<object>(mainDialog, "isInPowerMode"));
				// The click must switch the controller off, which shows the button follows the
				// mode the controller reported.
				ClickButton(mainDialog, "powerModeButton");
				Pump(600);
				Assert.False(Proxy.IsPowerModeActive);
			});
		}

		[Fact]
		public void OneStepBendsOnceWhenThePedalIsPressed()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Reference();
				// The one-step request drives the backgauge to the step's 20 before any pedal is
				// pressed.
				Program.OnRunOneStep(Profile(20f));
				Pump(1000);
				Assert.Equal(20f, Proxy.AxisPositions[0], 3);

				Assert.True(controller.Machine.PressPedal());
				Assert.True(PumpUntil(() => Proxy.CompletedSteps == 1, 6000));
				// With its single step done, the controller refuses a second pedal press.
				Assert.False(controller.Machine.PressPedal());
			});
		}

		[Fact]
		public void TheControllerGetsTheMachineParametersWhenItComesOn()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				// Each key and value sent to the controller is parsed and compared exactly with
				// what the controller stored for that key.
				foreach (KeyValuePair<int, string> parameter in CollectionManager.Instance.Parameters.SendParametersToBlackBox())
				{
					Assert.Equal(float.Parse(parameter.Value), controller.Machine.Parameter(parameter.Key));
				}
			});
		}

		[Fact]
		public void AChangeOfMachineTypeOnTheSameBlackBoxSendsTheNewTypesParameters()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Answering<MachineWizardDialog>(delegate (Form wizard)
				{
					// Index 2 of the wizard's combo box is the type the next assertion expects,
					// Premel.
					Field<ComboBox>(wizard, "machineTypeComboBox").SelectedIndex = 2;
					Click(wizard, "okButton");
				}, Program.OnChangeMachineTypeRequested);

				// Premel's 901 and 453 differ from Jorns'; the black box stays, so the program goes on.
				Assert.Equal(MachineType.Premel, GeneralInformation.Instance.RealMachineType);
				// The main dialog is still open, so the type change did not restart or end the
				// program.
				Assert.False(mainDialog.IsDisposed);
				// The new parameters reach the controller through polling, so the check is
				// repeated for up to 3 seconds.
				Assert.True(PumpUntil(() => CollectionManager.Instance.Parameters.SendParametersToBlackBox()
					.All(parameter => float.Parse(parameter.Value) == controller.Machine.Parameter(parameter.Key)), 3000));
			});
		}

		[Fact]
		public void OneStepShearOfABlankWidthIsOfferedWhenTheControllerReportsAShearAndTakesItsForwardTimer()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Reference();
				Field<ToolStripButton>(mainDialog, "runOneStepToolStripButton").PerformClick();
				Pump(300);
				OneStepView oneStep = Child<OneStepView>(mainDialog);
				// The blank width and shear timer edits are used on the shear tab, which must be
				// selected first.
				Field<TabControl>(oneStep, "operationTabControl").SelectedTab = Field<TabPage>(oneStep, "shearTabPage");
				DRADEREXFloatingPointEditControl blankWidth = Field<DRADEREXFloatingPointEditControl>(oneStep, "blankWidthFPEdit");
				// The text is typed into the edit's inner box; ForceVerify then commits it, and it
				// returns false for a value it rejects.
				Field<TextBox>(blankWidth, "valueInput").Text = "25";
				Assert.True(blankWidth.ForceVerify());
				DRADEREXIntegerEditControl shearTimer = Field<DRADEREXIntegerEditControl>(oneStep, "shearTimerIntEdit");
				Field<TextBox>(shearTimer, "valueInput").Text = "80";
				Assert.True(shearTimer.ForceVerify());
				Pump(1500);
				// With a blank width of 25, the backgauge must stand at the position the
				// parameters derive for a shear, not at 25 itself.
				Assert.Equal(CollectionManager.Instance.Parameters.GetShearOffsetBlankWidthBackgaugePosition(25f), Proxy.AxisPositions[0], 3);
				Assert.Equal(80, controller.Machine.StepForwardTimerPercentage);
			}, CurrentConfigOptions.ShearOption);
		}

		[Fact]
		public void OneStepSettingsAreShownAgainAfterLeavingTheViewAndComingBack()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Reference();
				ToolStripButton oneStepButton = Field<ToolStripButton>(mainDialog, "runOneStepToolStripButton");
				oneStepButton.PerformClick();
				Pump(300);
				OneStepView oneStep = Child<OneStepView>(mainDialog);
				// Each pair is an edit's field name and the text typed into it.
				foreach (string[] entry in new[] { new[] { "backgaugePositionFPEdit", "8.75" }, new[] { "bendClampOpenFPEdit", "0.25" } })
				{
					DRADEREXFloatingPointEditControl edit = Field<DRADEREXFloatingPointEditControl>(oneStep, entry[0]);
					Field<TextBox>(edit, "valueInput").Text = entry[1];
					Assert.True(edit.ForceVerify());
				}
				// The 45-degree button sets the step's angle, which the last assertion reads back
				// from the current profile.
				ClickButton(Field<Button>(oneStep, "degree045Button"));
				Field<ToolStripButton>(mainDialog, "toolsToolStripButton").PerformClick();
				Pump(300);
				oneStepButton.PerformClick();
				Pump(300);
				// The view is looked up again after the switch, because the reference taken
				// earlier need not be the view now shown.
				oneStep = Child<OneStepView>(mainDialog);
				Assert.Equal(8.75f, Field<DRADEREXFloatingPointEditControl>(oneStep, "backgaugePositionFPEdit").InitialValue);
				Assert.Equal(0.25f, Field<DRADEREXFloatingPointEditControl>(oneStep, "bendClampOpenFPEdit").InitialValue);
				// The step sent on opening carries them: the backgauge drives to 8.75, not to the -1 marker's end stop.
				Pump(1200);
				Assert.Equal(8.75f, Proxy.AxisPositions[0], 3);
				Assert.Equal(45f, OperationManager.Instance.CurrentProfile.Operations[0].BendingAngle);
			});
		}

		[Fact]
		public void TwoBendProfileRunToItsEndAdvancesTheProducedCountByOne()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				IMainDialog view = (IMainDialog)mainDialog;
				// In count-up mode the count is the number of parts produced.
				view.IsInProfileCountDownMode = false;
				Reference();
				CurrentProfileManager.Instance.CurrentProfile = Profile(12f, 6f);
				Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton").PerformClick();

				BendAt(controller, 12f);
				// After the first of two bends no part is finished yet; the second bend completes
				// one.
				Assert.Equal(0, view.CurrentProducedOrRemainingProfileCount);
				BendAt(controller, 6f);
				Assert.Equal(1, view.CurrentProducedOrRemainingProfileCount);
				Pump(1000);
				// After the last bend the run starts the next part, so the backgauge goes back to
				// the first step's 12.
				Assert.Equal(12f, Proxy.AxisPositions[0], 3);
			});
		}

		[Fact]
		public void PartsOfAJobLoadedFromTheLibraryAreItsCompletionsInTheSummary()
		{
			int sharedPort;
			// The shared database server runs as a separate process, and the finally block below
			// ends it even when Run fails.
			Process server = SharedDatabaseTests.StartServer(out sharedPort);
			try
			{
				Run(delegate (ControllerStandIn controller, Form mainDialog)
				{
					// As the connection wizard in Tools: the local and the shared database, the machine registered.
					GeneralInformation.Instance.CurrentConnectionMode = DatabaseConnectionMode.LocalAndNetwork;
					// The shared instance is the local host and the server's port, joined by a
					// comma.
					GeneralInformation.Instance.CurrentSharedDatabaseInstance = "127.0.0.1," + sharedPort;
					DatabaseConnectionManager.Instance.ReadConnectionSettings();
					Program.RegisterFoldingMachine();
					IJob job = new Job { JobIdentifier = "E-1", ProfileName = "Gutter", MaterialType = MaterialType.Steel,
						DueDate = DateTime.Now.AddDays(1), Quantity = 3, IsCreatedByOrderDesk = true };
					// The job is stored as the logged-in user; the ref argument lets the store
					// update the job object passed in.
					Assert.True(DatabaseStoreManager.Instance.InsertOrUpdateJob(GlobalData.Instance.CurrentUser, ref job, ""));
					// A new profile edited: loading the job asks to save or ignore it first.
					Form details = StartTests.WaitFor<ProfileDetailsCategoryDialog>();
					Field<TextBox>(details, "profileNameTextBox").Text = "Cap";
					Click(details, "okButton");
					// Adding a segment marks the new profile as changed, which makes loading the
					// job ask to save or ignore it.
					CurrentProfileManager.Instance.CurrentProfile.ProfileFeatures.Add(new Segment());

					Field<ToolStripButton>(mainDialog, "viewJobListToolStripButton").PerformClick();
					JobLibraryView library = Child<JobLibraryView>(mainDialog);
					// The library's private selection handler is called with the job, as a touch
					// on its thumbnail would.
					typeof(JobLibraryView).GetMethod("jobThumbnailDisplay_JobSelectionChanged", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(library, new object[] { null, job });
					typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<Button>(library, "loadButton"), new object[] { EventArgs.Empty });
					// Cancel on the save form ignores the edited profile.
					Click(StartTests.WaitFor<SaveDialog>(), "cancelButton");
					// The job's shared profile is missing, so none replaces the one ignored.
					Assert.Null(CurrentProfileManager.Instance.CurrentProfile);
					Reference();
					CurrentProfileManager.Instance.CurrentProfile = Profile(12f);
					Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton").PerformClick();
					// Each bend of this one-bend profile finishes one part, so the two bends below
					// are two completions.
					BendAt(controller, 12f);
					BendAt(controller, 12f);

					IJobProfileCompletionSummary summary = Assert.Single(DatabaseLoadManager.Instance.GetJobProfileCompletionSummariesByJob(job));
					// The two parts count against the loaded job as unconfirmed quantity.
					Assert.Equal(2, summary.QuantityUnconfirmed);
				});
			}
			finally
			{
				server.Kill();
				// Waiting for the exit ensures the process is gone before the test returns.
				server.WaitForExit();
			}
		}

		[Fact]
		public void RunOfAnUnreferencedMachineIsRefusedWithTheProgramsMessage()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				string shown = null;
				CurrentProfileManager.Instance.CurrentProfile = Profile(12f, 6f);
				// The run button's click opens a modal message, so it is answered by the timer
				// while the click is still running.
				Answering<OKMessageDialog>(delegate (Form message)
				{
					shown = ((IMessageDialog)message).Message;
					Click(message, "okButton");
				}, Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton").PerformClick);

				Assert.Equal(MessageResource.MachineReferenceAllAxes, shown);
				Assert.False(((IMainDialog)mainDialog).IsInAutomaticMode);
				Pump(600);
				// No step was sent, so the backgauge is still at 31.25, where it stands
				// unreferenced.
				Assert.Equal(31.25f, Proxy.AxisPositions[0], 3);
			});
		}

		[Fact]
		public void CountingDownToZeroEndsTheRun()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				IMainDialog view = (IMainDialog)mainDialog;
				view.IsInProfileCountDownMode = true;
				// In count-down mode the count is the number of parts still to make; starting at
				// 1, a single part ends the run.
				view.CurrentProducedOrRemainingProfileCount = 1;
				Reference();
				CurrentProfileManager.Instance.CurrentProfile = Profile(12f);
				Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton").PerformClick();

				BendAt(controller, 12f);
				Assert.Equal(0, view.CurrentProducedOrRemainingProfileCount);
				Assert.False(view.IsInAutomaticMode);
				Pump(600);
				// With the run ended, no step is loaded and the controller refuses the pedal.
				Assert.False(controller.Machine.PressPedal());
			});
		}

		[Fact]
		public void RunPausesAfterABatchStopStep()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Reference();
				IProfile profile = Profile(12f, 6f);
				profile.Operations[0].IsBatchStop = true;
				CurrentProfileManager.Instance.CurrentProfile = profile;
				Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton").PerformClick();

				BendAt(controller, 12f);
				Assert.False(((IMainDialog)mainDialog).IsInAutomaticMode);
				// The run pauses with the next step, index 1, current, so resuming continues from
				// there.
				Assert.Equal(1, OperationManager.Instance.CurrentOperationIndex);
				Assert.False(controller.Machine.PressPedal());
			});
		}

		[Fact]
		public void LogOutDuringARunStopsTheRun()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Reference();
				CurrentProfileManager.Instance.CurrentProfile = Profile(12f);
				Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton").PerformClick();
				// The wait lets the first step load before logging out.
				Pump(1200);

				Click(mainDialog, "logOutButton");
				Form login = StartTests.WaitFor<LoginDialog>();
				Pump(600);
				// While the login dialog is open the run is already stopped, and the controller
				// refuses the pedal.
				Assert.False(controller.Machine.PressPedal());
				Click(login, "loginButton");
				Pump(600);
				Assert.False(((IMainDialog)mainDialog).IsInAutomaticMode);
			});
		}

		[Fact]
		public void ARadiusIsBentInAllItsSubStepsAndAFlipRowIsOnlyItsPrompt()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Reference();
				Field<ToolStripButton>(mainDialog, "newProfileToolStripButton").PerformClick();
				Form details = StartTests.WaitFor<ProfileDetailsCategoryDialog>();
				Field<CheckBox>(details, "nonGraphicalCheckBox").Checked = true;
				Field<TextBox>(details, "profileNameTextBox").Text = "Radius";
				Click(details, "okButton");
				((IMainDialog)mainDialog).IsInProfileCountDownMode = false;
				IProfile profile = CurrentProfileManager.Instance.CurrentProfile;
				IOperation radius = new OperationRadiusBend();
				radius.Radius = 0.5f;
				radius.Arc = 90f;
				radius.BackgaugePosition = 6f;
				// Clearing first removes any operations the new profile started with, so the
				// radius is step 0.
				profile.Operations.Clear();
				profile.Operations.Add(radius);
				profile.Operations.Add(new OperationFlip());
				// The helper's profile supplies a ready 90-degree bend at 4.
				profile.Operations.Add(Profile(4f).Operations[0]);
				Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton").PerformClick();

				// The arc of a 0.5" radius of 90 degrees is pi / 4 long; each sub-step gauges one share further.
				Assert.InRange(radius.NumberOfSubSteps, 2, 20);
				for (int subStep = 0; subStep < radius.NumberOfSubSteps; subStep++)
				{
					// The 90-degree arc of radius 0.5 is pi/4 long, about 0.785, and each sub-step
					// adds an equal share; with 4 sub-steps the gauges are 6, 6.196, 6.393 and
					// 6.589.
					BendAt(controller, 6f + subStep * (float)(Math.PI / 4) / radius.NumberOfSubSteps);
				}
				ProfileManipulationDisplay prompt = Field<ProfileManipulationDisplay>(Child<NonGraphicalProfileView>(mainDialog), "profileManipulationDisplay");
				// The flip row is never bent: when the radius is done the prompt shows Flip, and
				// the pedal then bends the next row.
				Assert.Equal(ProfileManipulationDisplayType.Flip, prompt.ProfileManipulation);
				BendAt(controller, 4f);
				Assert.Equal(ProfileManipulationDisplayType.None, prompt.ProfileManipulation);
				Pump(1000);
				// In count-up mode the run goes on to the next part, whose first gauge is the
				// radius's 6.
				Assert.Equal(6f, Proxy.AxisPositions[0], 3);
			});
		}

		[Fact]
		public void ANonGraphicalViewShownDuringARunAddsOneStepATouchOnceTheRunStops()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Reference();
				Field<ToolStripButton>(mainDialog, "newProfileToolStripButton").PerformClick();
				Form details = StartTests.WaitFor<ProfileDetailsCategoryDialog>();
				Field<CheckBox>(details, "nonGraphicalCheckBox").Checked = true;
				Field<TextBox>(details, "profileNameTextBox").Text = "One bend";
				Click(details, "okButton");
				Pump(300);
				// The profile's starting operation count is the base against which one added step
				// is checked.
				int steps = CurrentProfileManager.Instance.CurrentProfile.Operations.Count;
				ToolStripButton run = Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton");
				Field<ToolStripButton>(mainDialog, "toolsToolStripButton").PerformClick();
				run.PerformClick();
				// Tools closed during the run shows the profile anew, in automatic mode.
				ToolsView tools = Child<ToolsView>(mainDialog);
				typeof(ToolsView).GetMethod("OnCloseView", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tools, new object[] { null, EventArgs.Empty });
				// This second click on Run ends the run; only then may the bend button add a step.
				run.PerformClick();
				ClickButton(Field<Button>(Child<NonGraphicalOperationButtons>(mainDialog), "bendButton"));
				// Exactly one step must be added, not one for each view the run showed.
				Assert.Equal(steps + 1, CurrentProfileManager.Instance.CurrentProfile.Operations.Count);
			});
		}

		[Fact]
		public void AGraphicalRadiusRowStartsAtTheSubStepChosenAndAgainAtItsFirstOnceARunHasLeftIt()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Reference();
				// The sequence found for these features puts the radius first, which the next
				// assertion checks.
				IProfile profile = GraphicalSteps(mainDialog, SequencerTests.Leg(4f), SequencerTests.Bend(90f), SequencerTests.Leg(2f),
					new Radius { Radius = 0.5f, Arc = 90f }, SequencerTests.Leg(1.5f));
				IOperation radius = profile.Operations[0];
				Assert.Equal(OperationType.RadiusBend, radius.OperationType);
				// The batch stop pauses the run after the radius so that its row can be made
				// current again.
				radius.IsBatchStop = true;
				MachineStepsOperationBase row = Field<List<MachineStepsOperationBase>>(Child<GraphicalProfileView>(mainDialog), "operationRows")[0];

				// The last sub-step, typed in the dialog, is the first step sent; the run pauses after the radius.
				MakeCurrent(row, radius.NumberOfSubSteps.ToString());
				Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton").PerformClick();
				// The last sub-step's gauge is the radius's position plus (n - 1) shares of the
				// pi/4 arc; with n = 4 that is 0.589 past its start.
				BendAt(controller, radius.CombinedBackgaugePosition + (radius.NumberOfSubSteps - 1) * (float)(Math.PI / 4) / radius.NumberOfSubSteps);
				Assert.False(((IMainDialog)mainDialog).IsInAutomaticMode);

				// The radius row made current again, its sub-step as the dialog shows it, starts at its first sub-step.
				MakeCurrent(row, null);
				Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton").PerformClick();
				Pump(1200);
				// The first sub-step's gauge is the radius's position with no share of the arc
				// added.
				Assert.Equal(radius.CombinedBackgaugePosition, Proxy.AxisPositions[0], 3);
			});
		}

		[Fact]
		public void DuringARunTheGraphicalStepRowsTakeNoTouches()
		{
			Run(delegate (ControllerStandIn controller, Form mainDialog)
			{
				Reference();
				IList<IOperation> steps = GraphicalSteps(mainDialog, SequencerTests.Leg(4f), SequencerTests.Bend(90f), SequencerTests.Leg(2f),
					SequencerTests.Bend(90f), SequencerTests.Leg(3f)).Operations;
				Field<ToolStripButton>(mainDialog, "runAutomaticToolStripButton").PerformClick();
				Pump(300);

				// The second row's number button, touched while the first step is loaded, makes nothing current.
				Button number = Field<Button>(Field<List<MachineStepsOperationBase>>(Child<GraphicalProfileView>(mainDialog), "operationRows")[1], "stepNumberButton");
				if (number.Enabled)
				{
					// A touch reaches an enabled control only; it then clicks as OnClick does.
					ClickButton(number);
				}
				// The touch is ignored, so the first step stays current.
				Assert.Equal(0, OperationManager.Instance.CurrentOperationIndex);
				BendAt(controller, steps[0].CombinedBackgaugePosition);
				Pump(1200);
				// After the first bend the run loads the second step and the backgauge moves to
				// its position.
				Assert.Equal(steps[1].CombinedBackgaugePosition, Proxy.AxisPositions[0], 3);
			});
		}

		[Fact]
		public void PartIsFlippedRotatedOrTurnedWhereTheSequenceStepsDiffer()
		{
			ISequence sequence = new Sequence();
			// The third and fourth steps carry the same flags, so only the first two transitions
			// change anything.
			SequenceStepManipulation[] manipulations = { SequenceStepManipulation.None, SequenceStepManipulation.FLIP,
				SequenceStepManipulation.FLIP | SequenceStepManipulation.ROTATE, SequenceStepManipulation.FLIP | SequenceStepManipulation.ROTATE };
			IOperation[] steps = new IOperation[manipulations.Length];
			for (int i = 0; i < manipulations.Length; i++)
			{
				ISequenceStep step = new SequenceStep();
				step.Manipulation = manipulations[i];
				sequence.Steps.Add(step);
				// Each bend is built on step i of the shared sequence, so GetManipulation compares
				// the manipulation flags of those steps.
				steps[i] = new OperationNormalBend(null, sequence, i);
			}

			Assert.Equal(ProfileManipulationDisplayType.Flip, Program.GetManipulation(steps[0], steps[1]));
			// From FLIP to FLIP with ROTATE only the rotate flag is added, and only Rotate is
			// prompted.
			Assert.Equal(ProfileManipulationDisplayType.Rotate, Program.GetManipulation(steps[1], steps[2]));
			Assert.Equal(ProfileManipulationDisplayType.None, Program.GetManipulation(steps[2], steps[3]));
		}

		[Fact]
		public void ANonGraphicalFlipRotateOrTurnStepIsPromptedBeforeItIsDone()
		{
			IOperation bend = new OperationNormalBend();
			Assert.Equal(ProfileManipulationDisplayType.Flip, Program.GetManipulation(bend, new OperationFlip()));
			Assert.Equal(ProfileManipulationDisplayType.Rotate, Program.GetManipulation(bend, new OperationRotate()));
			Assert.Equal(ProfileManipulationDisplayType.Turn, Program.GetManipulation(bend, new OperationTurn()));
			// A manipulation row followed by a bend asks for nothing; only the row about to be
			// done is prompted.
			Assert.Equal(ProfileManipulationDisplayType.None, Program.GetManipulation(new OperationFlip(), bend));
		}

		[Fact]
		public void ANonGraphicalViewClosedOutOfARunDisposesItsPromptNotLeavingItToTheFinalizer()
		{
			// The view is created and disposed without starting the program, so nothing but its
			// own Dispose can dispose the prompt.
			NonGraphicalProfileView view = new NonGraphicalProfileView();
			view.Dispose();
			Assert.True(Field<Control>(view, "profileManipulationDisplay").IsDisposed);
		}

		#region Helpers

		private static CommunicationProxy Proxy
		{
			// The cast needs the proxy Run installs, and throws when MachineManager holds any
			// other proxy type.
			get { return (CommunicationProxy)MachineManager.Instance.CommunicationProxy; }
		}

		/// <summary>
		/// Starts the program on a new database with the stand-in, logs in as the operator and runs the job.
		/// </summary>
		private static void Run(Action<ControllerStandIn, Form> job, CurrentConfigOptions options = CurrentConfigOptions.None)
		{
			// The local database setting is saved here so that the finally block can put it back.
			string previousDatabase = Environment.GetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting);
			LocalDatabaseTests.StartInNewFolder();
			int port = ControllerTests.FreePortPair();
			using (ControllerStandIn controller = new ControllerStandIn(port))
			{
				// The options are set before Start so the controller reports them from its first
				// answer.
				controller.Machine.ConfigOptions = (uint)options;
				controller.Start();
				MachineManager.Instance.CommunicationProxy = new CommunicationProxy(new FoldbusEthernet_IO("127.0.0.1", port));

				// Program.Start shows the first-start dialogs modally, so a timer, whose ticks run
				// inside their message loops, answers them until Start returns.
				Timer answerer = new Timer();
				answerer.Interval = 50;
				answerer.Tick += delegate { StartTests.AnswerFirstStartDialogs(); };
				answerer.Start();
				Form mainDialog = Program.Start();
				answerer.Stop();
				try
				{
					mainDialog.Show();
					// Login with the dialog's default entries logs in as the operator, as the
					// status bar test asserts.
					Click(StartTests.WaitFor<LoginDialog>(), "loginButton");
					Pump(600);
					// After 600 ms of polling the proxy must have enabled communication, or no job
					// could reach the controller.
					Assert.True(Proxy.IsCommEnabled);
					job(controller, mainDialog);
				}
				finally
				{
					// Teardown closes the dialog, stops the program and pumps what is left before
					// the database setting is restored and the local database restarted.
					mainDialog.Close();
					Program.Stop();
					StartTests.Pump();
					Environment.SetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting, previousDatabase);
					LocalDatabaseTests.Restart();
				}
			}
		}

		/// <summary>
		/// Pumps the window messages for a while, with the host's look at the controller every 50 ms.
		/// </summary>
		private static void Pump(int milliseconds)
		{
			// The condition is never true, so this always waits the full time and the result is
			// ignored.
			PumpUntil(() => false, milliseconds);
		}

		/// <summary>
		/// The condition is checked before each round and once more at the end, so one met just at
		/// the deadline still counts; rounds take at least 50 ms each, so 6000 ms allows at most
		/// 120.
		/// </summary>
		private static bool PumpUntil(Func<bool> condition, int milliseconds)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (!condition() && clock.ElapsedMilliseconds < milliseconds)
			{
				// Controller status is read before machine state in each round, then pending
				// window messages are handled.
				Program.UpdateControllerStatus();
				Program.UpdateMachineState();
				StartTests.Pump();
				System.Threading.Thread.Sleep(50);
			}
			return condition();
		}

		/// <summary>
		/// References the bending beam, then, once it stands at its switch, the backgauge, and waits until the host
		/// sees the machine referenced (a run pressed before that shows a message that no test answers).
		/// </summary>
		private static void Reference()
		{
			Program.OnReferenceModeActiveChanged(true);
			Program.OnReferenceStateChanged(ReferenceState.ReferenceBendingBeam);
			// Reading 0 on the bending beam axis means the beam has reached its switch; only then
			// may the backgauge be referenced.
			Assert.True(PumpUntil(() => Proxy.AxisPositions[(int)JogAxis.MoveBendingBeam] == 0f, 10000));
			Program.OnReferenceStateChanged(ReferenceState.ReferenceBackgauge);
			Assert.True(PumpUntil(() => Proxy.MachineIsReferenced, 10000));
			// Leaving reference mode after both axes are done, then pumping, lets the host show
			// the machine ready.
			Program.OnReferenceModeActiveChanged(false);
			Pump(300);
		}

		/// <summary>
		/// Waits for the backgauge to reach the loaded step, steps on the pedal and waits for the bend.
		/// </summary>
		private static void BendAt(ControllerStandIn controller, float backgauge)
		{
			// 1.2 seconds gives the backgauge time to travel to the loaded step before its
			// position is checked.
			Pump(1200);
			Assert.Equal(backgauge, Proxy.AxisPositions[0], 3);
			// The count is taken before the pedal, so the wait works whatever steps were completed
			// earlier.
			int steps = Proxy.CompletedSteps;
			Assert.True(controller.Machine.PressPedal());
			Assert.True(PumpUntil(() => Proxy.CompletedSteps > steps, 6000));
			// The extra pumping lets the host load the next step before the caller checks
			// anything.
			Pump(300);
		}

		/// <summary>
		/// A new graphical profile of the features, shown on the Steps tab.
		/// </summary>
		private static IProfile GraphicalSteps(Form mainDialog, params IProfileFeature[] features)
		{
			Field<ToolStripButton>(mainDialog, "newProfileToolStripButton").PerformClick();
			Form details = StartTests.WaitFor<ProfileDetailsCategoryDialog>();
			Field<TextBox>(details, "profileNameTextBox").Text = "Steps";
			Click(details, "okButton");
			IProfile profile = CurrentProfileManager.Instance.CurrentProfile;
			foreach (IProfileFeature feature in features)
			{
				// The features are added straight to the profile after the details dialog; the
				// Steps tab then builds its rows from them.
				profile.ProfileFeatures.Add(feature);
			}
			// Index 1 of the editor tabs is the Steps tab, and the pump lets it build its rows.
			Field<TabControl>(Child<GraphicalProfileView>(mainDialog), "editorTabControl").SelectedIndex = 1;
			StartTests.Pump();
			return profile;
		}

		/// <summary>
		/// A profile of 90 degree bends at the backgauge positions.
		/// </summary>
		private static IProfile Profile(params float[] backgauge)
		{
			// Positions are kept in order; Profile(12f, 6f) gives two 90-degree bends, at 12 and
			// then at 6, each with the clamp opening to 2.
			IProfile profile = DatabaseStoreManager.Instance.NewProfile();
			profile.IsNonGraphicalProfile = true;
			foreach (float position in backgauge)
			{
				IOperation bend = new OperationNormalBend();
				bend.IsEnabled = true;
				bend.BackgaugePosition = position;
				bend.BendingAngle = 90f;
				bend.ClampOpenPosition = 2f;
				profile.Operations.Add(bend);
			}
			return profile;
		}

		/// <summary>
		/// Touches a radius row's step number and answers the sub-step dialog with OK, after typing the sub-step if one is given.
		/// </summary>
		private static void MakeCurrent(MachineStepsOperationBase row, string subStep)
		{
			Answering<RadiusStepMessageDialog>(delegate (Form dialog)
			{
				if (subStep != null)
				{
					// The sub-step box is an edit whose inner text box takes the typed value.
					Field<TextBox>(Field<Control>(dialog, "counterIntEdit"), "valueInput").Text = subStep;
				}
				Click(dialog, "okButton");
			}, delegate
			{
				// The row's private click handler opens the sub-step dialog modally, which the
				// timer then answers.
				row.GetType().GetMethod("OnMakeOperationCurrentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, new object[] { null, EventArgs.Empty });
			});
		}

		/// <summary>
		/// Runs the action with each dialog of the type that it opens answered, every 50 ms.
		/// </summary>
		private static void Answering<T>(Action<Form> answer, Action action) where T : Form
		{
			// The action blocks in the modal dialog's loop, where the timer's ticks run; a dialog
			// still open on a later tick is answered again.
			Timer answerer = new Timer();
			answerer.Interval = 50;
			answerer.Tick += delegate
			{
				Form dialog = Find<T>();
				if (dialog != null)
				{
					answer(dialog);
				}
			};
			answerer.Start();
			action();
			answerer.Stop();
		}

		/// <summary>
		/// Returns the first open form of type T in Application.OpenForms order, or null when there
		/// is none.
		/// </summary>
		private static Form Find<T>() where T : Form
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form is T)
				{
					return form;
				}
			}
			return null;
		}

		/// <summary>
		/// Searches depth-first: a child of type T is returned before its own descendants are
		/// looked at, and null comes back when none is found.
		/// </summary>
		private static T Child<T>(Control parent) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				T found = child as T ?? Child<T>(child);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		private static void ClickButton(Form form, string name)
		{
			ClickButton(Field<Button>(form, name));
		}

		private static void ClickButton(Button button)
		{
			// The protected OnClick is called by reflection and raises Click without going through
			// PerformClick; callers that model a touch check Enabled first, as
			// DuringARunTheGraphicalStepRowsTakeNoTouches does.
			typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
		}

		private static void Click(Form form, string name)
		{
			ClickButton(form, name);
		}

		/// <summary>
		/// Walks up the base types, since GetField on a derived type does not return private fields
		/// declared by its bases; the most derived match wins and a wrong T fails on the cast.
		/// </summary>
		private static T Field<T>(object owner, string name) where T : class
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
				{
					return (T)field.GetValue(owner);
				}
			}
			// The message names the runtime type of the owner, not the type that was expected to
			// declare the field.
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		#endregion
	}
}
