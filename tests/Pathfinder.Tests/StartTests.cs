/*
 * Drives the program in process, from Program.Start through the first-start dialogs and the login
 * to the main dialog. Windows Forms timers answer modal dialogs as they open. StartOnNewDatabase
 * wraps a start on a new local database and restores the earlier database afterwards. Internal
 * helpers answer the first-start dialogs and click buttons or keyboard keys through their
 * protected OnClick. Others read private fields by walking the base types, or wait a bounded
 * number of tries for a form while pumping messages. Other test classes use these helpers too. The
 * tests check what setup leaves, the login roles, log-out and exit, cancelling or an empty OK in
 * the wizards, the version display and the password rule.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRADEREX.Pathfinder;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Global;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs;
using DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message;
using Xunit;

namespace Pathfinder.Tests
{
    /// <summary>
    /// The start, from a fresh database to the main dialog with a logged-in user.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void FirstStartRunsSetupThenLoginShowsTheMainDialog()
        {
            // Starts a new folder before StartOnNewDatabase does, so the database that call saves
            // and restores is this one rather than one left by an earlier test.
            LocalDatabaseTests.StartInNewFolder();
            // The first-start dialogs are modal: a timer answers each one as it comes up.
            StartOnNewDatabase(delegate { AnswerFirstStartDialogs(); }, delegate (Form mainDialog)
            {
                Assert.NotNull(mainDialog);
                // The first-start answers leave a language set, the expected machine type picked
                // as the first list entry, and loaded parameters.
                Assert.False(string.IsNullOrEmpty(GeneralInformation.Instance.CurrentLanguage));
                Assert.Equal(MachineType.Jorns, GeneralInformation.Instance.CurrentMachineType);
                Assert.NotNull(CollectionManager.Instance.Parameters);

                mainDialog.Show();
                // The login comes up over the main dialog, which stays disabled until a login
                // succeeds.
                Form login = WaitFor<LoginDialog>();
                Assert.False(mainDialog.Enabled);

                // A login with the dialog's defaults, and no role chosen, gives the Operator role.
                Click(login, "loginButton");
                Pump();

                Assert.Null(Find<LoginDialog>());
                Assert.True(mainDialog.Visible);
                Assert.True(mainDialog.Enabled);
                Assert.Equal(LoginRole.Operator, GlobalData.Instance.CurrentLoginRole);
                // The log-out button's text names the current role.
                Assert.Contains(LoginRole.Operator.ToString(), Field<Control>(mainDialog, "logOutButton").Text);
            });
        }

        [Fact]
        public void LogOutBringsBackTheLoginWhoseExitEndsTheProgram()
        {
            LocalDatabaseTests.StartInNewFolder();
            StartOnNewDatabase(delegate { AnswerFirstStartDialogs(); }, delegate (Form mainDialog)
            {
                mainDialog.Show();
                Click(WaitFor<LoginDialog>(), "loginButton");
                Pump();

                // Logging out shows the login again and disables the main dialog once more.
                Click(mainDialog, "logOutButton");
                Form login = WaitFor<LoginDialog>();
                Assert.False(mainDialog.Enabled);

                // Exit asks Yes/No (answered by the timer); Yes closes the main dialog.
                Click(login, "shutdownButton");
                Pump();

                Assert.Null(Find<LoginDialog>());
                // Exit hides the main dialog; StartOnNewDatabase checks IsDisposed before it
                // closes the dialog.
                Assert.False(mainDialog.Visible);
            });
        }

        [Fact]
        public void AdministratorChosenOnTheListLogsInWithThePasswordTypedOnTheOnScreenKeyboard()
        {
            StartOnNewDatabase(delegate { AnswerFirstStartDialogs(); }, delegate (Form mainDialog)
            {
                // Sets the machine password that the Administrator login is checked against.
                GeneralInformation.Instance.CurrentMachinePassword = "Bend49";
                mainDialog.Show();
                Form login = WaitFor<LoginDialog>();

                // A touch on each list focuses it, and the list closes on the choice; then the keys, not the password box, are touched.
                foreach (object[] choice in new[] { new object[] { "roleComboBox", LoginRole.Administrator.ToString() }, new object[] { "initialViewComboBox", InitialView.OpenProfile } })
                {
                    ComboBox list = Field<ComboBox>(login, (string)choice[0]);
                    list.Focus();
                    list.SelectedItem = choice[1];
                    // Raises the protected OnDropDownClosed after the value is set, as a list
                    // closing on a touch would.
                    typeof(ComboBox).GetMethod("OnDropDownClosed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                }
                // The test relies on Shift giving a visible "B" key and on the next keys being
                // lower case again, so the keys type "Bend49"; Enter then submits the login.
                TouchKeys(Field<Control>(login, "keyboard"), "Shift", "B", "e", "n", "d", "4", "9", "Enter");
                Pump();

                Assert.Null(Find<LoginDialog>());
                Assert.Equal(LoginRole.Administrator, GlobalData.Instance.CurrentLoginRole);
                // The initial view chosen on the login is saved to MachineProfile.
                Assert.Equal(InitialView.OpenProfile, MachineProfile.Instance.InitialView);
            });
        }

        [Fact]
        public void ExitInTheFirstStartsConnectionWizardAsksForTheMachineAgainAtTheNextStart()
        {
            // Saved so that the finally block can put the earlier database path back.
            string previousDatabase = Environment.GetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting);
            LocalDatabaseTests.StartInNewFolder();
            bool machineAsked = false;
            Timer answerer = new Timer();
            answerer.Interval = 50;
            answerer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Records on any tick whether the machine wizard was open, before the
                    // connection wizard is cancelled.
                    machineAsked |= form is MachineWizardDialog;
                    if (form is ConnectionWizardDialog)
                    {
                        // Cancelling the connection wizard is the exit under test; the tick
                        // returns without answering any other dialog.
                        Click(form, "cancelButton");
                        return;
                    }
                }
                AnswerFirstStartDialogs();
            };
            answerer.Start();

            Form mainDialog = null;
            try
            {
                // The first start returns no main dialog when the connection wizard is exited.
                Assert.Null(Program.Start());
                LocalDatabaseTests.Restart();
                // After a restart on the same database the flag is cleared, so only the second
                // start can set it.
                machineAsked = false;

                mainDialog = Program.Start();
                Assert.True(machineAsked);
            }
            finally
            {
                answerer.Stop();
                if (mainDialog != null)
                {
                    mainDialog.Close();
                }
                Program.Stop();
                // The earlier database path is restored and reloaded even when an assertion fails.
                Environment.SetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting, previousDatabase);
                LocalDatabaseTests.Restart();
            }
        }

        [Fact]
        public void OKWithNoMachineTypeInTheFirstStartsMachineWizardAsksForTheMachineAgain()
        {
            // OK in the first machine wizard with no type chosen; the next dialogs are answered.
            Form firstWizard = null;
            bool askedAgain = false;
            // Only the first machine wizard gets OK with nothing chosen. Any later
            // MachineWizardDialog instance sets askedAgain, and AnswerFirstStartDialogs then picks
            // the first type.
            StartOnNewDatabase(delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is MachineWizardDialog && firstWizard == null)
                    {
                        firstWizard = form;
                        Click(form, "okButton");
                        return;
                    }
                    askedAgain |= form is MachineWizardDialog && form != firstWizard;
                }
                AnswerFirstStartDialogs();
            }, delegate
            {
                Assert.True(askedAgain);
                // After the empty OK, the second wizard's answer still sets the expected machine
                // type.
                Assert.Equal(MachineType.Jorns, GeneralInformation.Instance.CurrentMachineType);
            });
        }

        [Fact]
        public void SystemInformationShowsTheProgramsVersionSetByTheStart()
        {
            StartOnNewDatabase(delegate { AnswerFirstStartDialogs(); }, delegate
            {
                using (SystemInfo page = new SystemInfo())
                {
                    // The version text box must show the FileVersion of the assembly that holds
                    // Program.
                    Assert.Equal(FileVersionInfo.GetVersionInfo(typeof(Program).Assembly.Location).FileVersion,
                        page.Controls.Find("pfVersionTextBox", true).Single().Text);
                }
            });
        }

        [Fact]
        public void AdministratorNeedsTheMachinePassword()
        {
            // A null machine password counts as the empty string.
            string password = GeneralInformation.Instance.CurrentMachinePassword ?? string.Empty;

            // An Operator login accepts any password; an Administrator login accepts the machine
            // password and refuses it with one extra character.
            Assert.True(Program.IsLoginValid(LoginRole.Operator, "anything"));
            Assert.True(Program.IsLoginValid(LoginRole.Administrator, password));
            Assert.False(Program.IsLoginValid(LoginRole.Administrator, password + "x"));
        }

        /// <summary>
        /// Starts the program on a new database while a timer answers its dialogs every 50 ms, runs the
        /// test on the main dialog, then stops the program; the other tests go on with the database they had.
        /// </summary>
        internal static void StartOnNewDatabase(EventHandler answer, Action<Form> test)
        {
            // The current database path is saved before the new folder replaces it, and it is put
            // back in finally, where Restart reloads it.
            string previousDatabase = Environment.GetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting);
            LocalDatabaseTests.StartInNewFolder();
            Timer answerer = new Timer();
            answerer.Interval = 50;
            // The caller's handler runs on every 50 ms tick until the finally block stops the
            // timer.
            answerer.Tick += answer;
            answerer.Start();
            Form mainDialog = null;
            try
            {
                // Program.Start can return null, for example when the start is exited in a wizard.
                mainDialog = Program.Start();
                test(mainDialog);
            }
            finally
            {
                answerer.Stop();
                // The test may already have closed or disposed the main dialog.
                if (mainDialog != null && !mainDialog.IsDisposed)
                {
                    mainDialog.Close();
                }
                // Stops the program and pumps messages so the closing steps run before the
                // database is switched back.
                Program.Stop();
                Pump();
                Environment.SetEnvironmentVariable(DatabaseConnectionManager.LocalDatabasePathSetting, previousDatabase);
                LocalDatabaseTests.Restart();
            }
        }

        /// <summary>
        /// Handles at most one dialog per call. Language and machine dialogs get their first entry
        /// chosen if nothing is chosen, and then OK. A Yes/No dialog gets Yes and the connection
        /// wizard gets OK. Forms of any other type are skipped.
        /// </summary>
        internal static void AnswerFirstStartDialogs()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is SelectLanguageDialog)
                {
                    SelectFirst(Field<ListControl>(form, "languageListBox"));
                }
                else if (form is MachineWizardDialog)
                {
                    SelectFirst(Field<ListControl>(form, "machineTypeComboBox"));
                }
                else if (form is YesNoMessageDialog)
                {
                    Click(form, "yesButton");
                    return;
                }
                else if (!(form is ConnectionWizardDialog))
                {
                    continue;
                }
                Click(form, "okButton");
                return;
            }
        }

        private static void SelectFirst(ListControl list)
        {
            // Keeps a choice the dialog already made.
            if (list.SelectedIndex < 0)
            {
                list.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Touches the on-screen keyboard's keys with these labels (the keys are not selectable, so their Click is
        /// raised directly).
        /// </summary>
        internal static void TouchKeys(Control keyboard, params string[] labels)
        {
            foreach (string label in labels)
            {
                // Each label goes to the first visible button with that text among the first child
                // control's buttons; First throws if no visible key carries the label.
                typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(keyboard.Controls[0].Controls.OfType<Button>().First(b => b.Visible && b.Text == label), new object[] { EventArgs.Empty });
            }
        }

        internal static void Click(Form form, string buttonName)
        {
            // OnClick, as a touch does: PerformClick skips a button Mono thinks unselectable.
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Field<Button>(form, buttonName), new object[] { EventArgs.Empty });
        }

        internal static T Field<T>(object owner, string name) where T : class
        {
            // Walks from the runtime type up through its base types, because GetField does not
            // return a private field declared on a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    // The cast throws if the field holds a value of another type.
                    return (T)field.GetValue(owner);
                }
            }
            // Reached only when no type in the chain declares a field with this name.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static Form Find<T>() where T : Form
        {
            foreach (Form form in Application.OpenForms)
            {
                // Only visible forms count, so a hidden form that is still open is not returned.
                if (form is T && form.Visible)
                {
                    return form;
                }
            }
            return null;
        }

        internal static Form WaitFor<T>() where T : Form
        {
            // Up to 100 tries, each pumping messages and then sleeping 20 ms, which gives about
            // two seconds of sleep before the timeout.
            for (int i = 0; i < 100; i++)
            {
                Pump();
                Form form = Find<T>();
                if (form != null)
                {
                    return form;
                }
                System.Threading.Thread.Sleep(20);
            }
            throw new TimeoutException(typeof(T).Name + " did not come up");
        }

        internal static void Pump()
        {
            // Ten DoEvents passes, so that a message posted during one pass, such as a dialog
            // opening after a click, is handled in a later pass.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
            }
        }
    }
}
