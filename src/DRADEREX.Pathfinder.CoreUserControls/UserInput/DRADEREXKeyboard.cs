/*
 * Builds a touch keyboard from a fixed grid of 49 DRADEREXTextButton keys and, when the control
 * loads, relabels and rewires those keys for one language layout picked from the current thread's
 * UI culture name. Each layout method first resets every key, then sets visibility and column
 * spans, and finally fills swappableCharacters with a normal/shifted label pair per key while
 * subscribing the click handler that key should use. Shift and Caps Lock combine as an exclusive
 * or: UpdateButtonText picks label 0 or 1 from the array, and RefreshMultiPurposeButtonEvents
 * swaps handlers on keys whose shifted symbol needs a different handler. Shift is cleared in
 * HandlePostButtonClick, while Caps Lock stays on until pressed again. Teardown runs the
 * unsubscribe method chosen by the same language name, then disposes the key images and buttons.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Utilities;

namespace DRADEREX.Pathfinder.CoreUserControls.UserInput
{
    /// <summary>
    /// DRADEREXKeyboard is a UserControl providing an on-screen keyboard look and feel. The keyboard layout is
    /// chosen from the current UI language (English, German, French, Spanish or Russian).
    /// </summary>
    public class DRADEREXKeyboard : DRADEREXUserInputBase
    {
        #region UC Lifecycle

        /// <summary>
        /// Constructor.
        /// </summary>
        public DRADEREXKeyboard()
        {
            // InitializeComponent creates the table and every button that the rest of the class
            // touches. No layout is built here: until Load runs, the keys keep their designer text
            // such as "0_0" and have no click handlers from this class.
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            // Layout selection waits for Load, because the constructor runs before the control is
            // sited and DesignMode is still false there.
            Load += DRADEREXKeyboard_Load;
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~DRADEREXKeyboard()
        {
            // Passing false skips the components container and leaves only the base class's own
            // handling for the non-disposing path.
            Dispose(false);
        }

        #endregion

        #region Initializers

        /// <summary>
        /// Setup any instance variables.
        /// </summary>
        private void InitializeInstanceVariables()
        {
            // All three flags start false, so the first UpdateButtonText call after Load shows
            // index 0 on every key. IsInExpandedMode can still be set between construction and
            // Load to change the symbols a layout stores.
            isInExpandedMode = false;
            isCapsLockOn = false;
            isShiftOn = false;
        }

        /// <summary>
        /// The keyboard buttons should not take focus after being clicked.
        /// </summary>
        private void InitializeUI()
        {
            // Marks the keyboard control itself as not selectable, so tapping it does not move
            // focus onto it.
            SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>
        /// Register all UI events for this UC.
        /// </summary>
        protected override void RegisterUIEvents()
        {
        }

        /// <summary>
        /// Perform on-load initializations.
        /// </summary>
        private void InitializeOnLoad()
        {
            // Suspending layout batches the many visibility, span and text changes from the
            // configure methods into one layout pass at ResumeLayout.
            SuspendLayout();

            // The keyboard layout is chosen from the current UI culture name.
            if (DesignMode)
            {
                // Choose a default keyboard in design mode.
                selectedLanguageName = "en";
            }
            else
            {
                // The full culture name is compared. A neutral name such as "de" matches a case
                // below, while a region-specific name such as "de-DE" or "en-US" matches none and
                // falls to the English default.
                selectedLanguageName = Thread.CurrentThread.CurrentUICulture.Name;
            }

            // There will be one switch for each language, calling a method specific to building that keyboard layout.
            switch (selectedLanguageName)
            {
                // UnregisterUIEvents switches on the same names with the same targets. A new
                // language has to be added in both places, and also in
                // RefreshMultiPurposeButtonEvents if any of its keys swap handlers.
                case "en":
                    ConfigureEnglishKeyboard();
                    break;

                // zh-CHS gets the English layout, and RefreshMultiPurposeButtonEvents swaps its
                // handlers as for English.
                case "zh-CHS":
                    ConfigureEnglishKeyboard();
                    break;

                case "de":
                    ConfigureGermanKeyboard();
                    break;

                case "ru":
                    ConfigureRussianKeyboard();
                    break;

                case "fr":
                    ConfigureFrenchKeyboard();
                    break;

                case "es":
                    ConfigureSpanishKeyboard();
                    break;

                // Any other name builds the English layout.
                default:
                    ConfigureEnglishKeyboard();
                    break;
            }

            // Call UpdateButtonText in case Caps Lock or Shift need to be activated
            UpdateButtonText();
            // Layout resumes only after UpdateButtonText has written the labels. UpdateButtonText
            // needs the swappableCharacters entries that the configure method just filled; before
            // that the entries are null.
            ResumeLayout();
        }

        /// <summary>
        /// Translate any UI text as necessary.
        /// </summary>
        private void TranslateUIText()
        {
        }  
        
        #endregion

        /// <summary>
        /// Clean up the clean-able.
        /// </summary>
        protected override void CleanupControls()
        {
            // The base cleanup runs first. Afterwards the control is hidden and the current
            // layout's handlers are removed before the buttons they belong to are disposed.
            base.CleanupControls();

            Visible = false;
            // UnregisterUIEvents picks its method from selectedLanguageName, so it undoes the
            // subscriptions made by whichever configure method ran at Load.
            UnregisterUIEvents();

            // Only DRADEREXTextButton children are handled. Any image a layout assigned is disposed
            // together with its button.
            var controls = new Control[keyboardTableLayoutPanel.Controls.Count];
            keyboardTableLayoutPanel.Controls.CopyTo(controls, 0);
            foreach (var control in controls)
            {
                var button = control as DRADEREXTextButton;
                if (button != null)
                {
                    if (button.Image != null)
                        button.Image.Dispose();

                    button.Dispose();
                }
                
            }
            // Clear empties the table once every button has been handled.
            keyboardTableLayoutPanel.Controls.Clear();
        }

        /// <summary>
        /// Activate / Deactivate button specific events active for a specific keyboard layout.
        /// </summary>
        protected override void UnregisterUIEvents()
        {
            // Each case must call the unsubscribe method that belongs to the configure method
            // InitializeOnLoad chose for that name, so every handler added by the matching
            // InitializeSwappableCharacters_ method is removed. If Load never ran,
            // selectedLanguageName is null and the default English case runs.
            switch (selectedLanguageName)
            {
                case "en":
                    UnsubscribeSwappableCharacters_English();
                    break;

                case "zh-CHS":
                    UnsubscribeSwappableCharacters_English();
                    break;

                case "de":
                    UnsubscribeSwappableCharacters_German();
                    break;

                case "ru":
                    UnsubscribeSwappableCharacters_Russian();
                    break;

                case "fr":
                    UnsubscribeSwappableCharacters_French();
                    break;

                case "es":
                    UnsubscribeSwappableCharacters_Spanish();
                    break;

                default:
                    UnsubscribeSwappableCharacters_English();
                    break;
            }
        }

        /// <summary>
        /// Specifies whether displaying the keyboard in expanded or compact mode
        /// </summary>
        public bool IsInExpandedMode
        {
            // This value is read when a layout is configured at Load, where it picks the shifted
            // dash-key symbol, and again on every RefreshMultiPurposeButtonEvents call. Setting it
            // after Load changes which handler gets swapped in, but not the labels already stored
            // in swappableCharacters.
            get { return isInExpandedMode; }
            set { isInExpandedMode = value; }
        }

        #region Form Events
        private void DRADEREXKeyboard_Load(object sender, EventArgs e)
        {
            // Order is registration, then the layout build, then translation. The key texts and
            // handlers from this class exist only after InitializeOnLoad has run.
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        /// <summary>
        /// Toggle the Shift button state and change the back color of the button if necessary. Update the buttons to display
        /// the correct text.
        /// </summary>
        private void ShiftButton_Click(object sender, EventArgs e)
        {
            // Toggles rather than sets, so a second tap before any other key press cancels Shift.
            isShiftOn = !isShiftOn;

            // LimeGreen marks the active state. SystemColors.Control is the designer's back color
            // and is restored when Shift is off.
            if (isShiftOn)
                button4_2.BackColor = Color.LimeGreen;
            else
                button4_2.BackColor = SystemColors.Control;

            // Labels are redrawn first and handlers swapped second, so a key's text and the
            // handler that fires agree for the new state.
            UpdateButtonText();

            // The multi-purpose buttons may need to swap which value they produce in certain keyboard layouts,
            // so unregister their click events and register the correct event.
            RefreshMultiPurposeButtonEvents();
        }

        /// <summary>
        /// Toggle the Caps Lock button state and change the back color of the button if necessary. Update the buttons to display
        /// the correct text.
        /// </summary>
        private void CapsLockButton_Click(object sender, EventArgs e)
        {
            // Caps Lock stays on across key presses, unlike Shift; HandlePostButtonClick never
            // clears it.
            isCapsLockOn = !isCapsLockOn;

            if (isCapsLockOn)
                button4_0.BackColor = Color.LimeGreen;
            else
                button4_0.BackColor = SystemColors.Control;

            // Same redraw-then-swap order as ShiftButton_Click, since both flags feed the same
            // exclusive-or rule.
            UpdateButtonText();

            // The multi-purpose buttons may need to swap which value they produce in certain keyboard layouts,
            // so unregister their click events and register the correct event.
            RefreshMultiPurposeButtonEvents();
        } 
        #endregion

        #region Private Methods
        /// <summary>
        /// Turn Shift off after its click event if it is on. Refresh the button text. Refresh the multi-purpose button events.
        /// </summary>
        protected override void HandlePostButtonClick()
        {
            // Shift applies to one key only. When it is set, it is cleared here and its button
            // color is reset. Example: Shift on and Caps Lock off shows "Q" on button1_0 in
            // English; after this runs it shows "q", while Caps Lock, if on, stays on.
            if (isShiftOn)
            {
                isShiftOn = false;
                button4_2.BackColor = SystemColors.Control;
            }

            // Call UpdateButtonText in case Caps Lock or Shift need to be activated
            UpdateButtonText();

            // The multi-purpose buttons may need to swap which value they produce in certain keyboard layouts,
            // so unregister their click events and register the correct event.
            RefreshMultiPurposeButtonEvents();
        }

        /// <summary>
        /// For certain keyboard layouts some of the multi-purpose buttons produce different symbols, and so
        /// have different click events depending upon whether Shift or Caps Lock are turned on.
        /// </summary>
        private void RefreshMultiPurposeButtonEvents()
        {
            // Exclusive or of the two states, the same rule UpdateButtonText uses for its index.
            // Caps on and Shift off gives true; both on gives false, so Shift together with Caps
            // Lock brings back the unshifted symbols.
            bool shiftOn = (isCapsLockOn && !isShiftOn) || (!isCapsLockOn && isShiftOn);
            
            // Only layouts with a key whose shifted symbol needs another handler appear here. Any
            // other name, including zh-CHS and region-specific names, builds the English layout
            // and takes the English handling.
            switch (selectedLanguageName)
            {
                case ("en"):
                    // English shares the Spanish handling because both layouts put the dash key at
                    // button0_10.
                    goto case ("es");

                case ("es"):
                    // Both candidate handlers are removed before one is added, so exactly one
                    // stays subscribed however often this runs. Removing a handler that is not
                    // subscribed has no effect.
                    button0_10.Click -= DashButtonClick;
                    button0_10.Click -= SlashButtonClick;
                    // The slash handler is used only when shifted in expanded mode, the one case
                    // where this key's index-1 label is "\\". Example: expanded, Shift on, Caps
                    // off gives shiftOn true and SlashButtonClick. Compact with Shift on gives
                    // DashButtonClick, matching the label "-".
                    if (shiftOn && isInExpandedMode)
                    {
                        button0_10.Click += SlashButtonClick;
                    }
                    else
                    {
                        button0_10.Click += DashButtonClick;
                    }

                    break;

                case ("de"):
                    // German keeps period/comma on button3_7 and dash/slash on button3_8, the keys
                    // that hold indexes 40 and 41 in InitializeSwappableCharacters_German.
                    button3_7.Click -= PeriodButtonClick;
                    button3_7.Click -= CommaButtonClick;
                    button3_8.Click -= DashButtonClick;
                    button3_8.Click -= SlashButtonClick;
                    // When shifted, button3_7 produces the comma its index-1 label shows, and
                    // button3_8 produces a slash only in expanded mode. When unshifted, both go
                    // back to period and dash.
                    if (shiftOn)
                    {
                        button3_7.Click += CommaButtonClick;
                        if (isInExpandedMode)
                        {
                            button3_8.Click += SlashButtonClick;
                        }
                        else
                        {
                            button3_8.Click += DashButtonClick;
                        }
                    }
                    else
                    {
                        button3_7.Click += PeriodButtonClick;
                        button3_8.Click += DashButtonClick;
                    }

                    break;

                case ("ru"):
                    // Russian shares the French handling because both layouts put period/comma on
                    // button3_9 and dash on button3_10.
                    goto case ("fr");

                case ("fr"):
                    // Same scheme as German, one column further right: button3_9 for period/comma
                    // (index 42) and button3_10 for dash/slash (index 43).
                    button3_9.Click -= PeriodButtonClick;
                    button3_9.Click -= CommaButtonClick;
                    button3_10.Click -= DashButtonClick;
                    button3_10.Click -= SlashButtonClick;
                    if (shiftOn)
                    {
                        button3_9.Click += CommaButtonClick;
                        if (isInExpandedMode && selectedLanguageName == "ru")
                        {
                            button3_10.Click += SlashButtonClick;
                        }
                        else
                        {
                            button3_10.Click += DashButtonClick;
                        }
                    }
                    else
                    {
                        button3_9.Click += PeriodButtonClick;
                        button3_10.Click +=  DashButtonClick;
                    }

                    break;

                default:
                    // Every other name builds the English layout, so it takes the same handling.
                    goto case ("es");
            }
        }

        /// <summary>
        /// All of the keyboard layouts will perform some operation(s) on some number of keyboard buttons during their configuration 
        /// sequence. To keep the buttons from building up multi add on behavior, we can revert all of the buttons back to their initial state 
        /// at the beginning of a configuration sequence.
        /// </summary>
        private void ResetKeyboardButtons()
        {
            // Reset all buttons to have visible text the default SpanColumn, and no event handlers
            foreach (var control in keyboardTableLayoutPanel.Controls)
            {
                var button = control as DRADEREXTextButton;
                if (button != null)
                {
                    // Every key goes back to a one-column span, visible, blank and without an
                    // image, so a layout only has to state how it differs. The old image is
                    // disposed before the reference is cleared, which releases images set by an
                    // earlier configuration.
                    keyboardTableLayoutPanel.SetColumnSpan(button, 1);
                    button.Visible = true;
                    button.Text = "";
                    if (button.Image != null)
                    {
                        button.Image.Dispose();
                        button.Image = null;
                    }
                    // These removals cover the input handlers shared by the layouts, so
                    // configuring again does not stack a second subscription on a key that already
                    // had one.
                    button.Click -= EnterButtonClick;
                    button.Click -= SpacebarButtonClick;
                    button.Click -= BackspaceButtonClick;
                    button.Click -= PeriodButtonClick;
                    button.Click -= CommaButtonClick;
                    button.Click -= DashButtonClick;
                    button.Click -= NumberButtonClick;
                    button.Click -= AlphaButtonClick;
                }
            }

            // Reset three specific buttons expanded SpanColumn property
            keyboardTableLayoutPanel.SetColumnSpan(button4_0, 2);
            // Row-4 spans go back to the designer values: Caps Lock over two columns, Shift over
            // two, spacebar over four. button4_9 stays at one column; French and Russian widen it
            // themselves.
            keyboardTableLayoutPanel.SetColumnSpan(button4_2, 2);
            keyboardTableLayoutPanel.SetColumnSpan(button4_4, 4);
        }

        /// <summary>
        /// Based on the Shift and Caps Lock boolean values, write the correct value character onto each button on the screen.
        /// </summary>
        private void UpdateButtonText()
        {
            // The Shift / Caps Lock character is element 1 in the swappableCharacters array, the normal character is element 0.
            int values = ((!isCapsLockOn && isShiftOn) || (isCapsLockOn && !isShiftOn)) ? 1 : 0;

            // Swap the values
            button0_0.Text = swappableCharacters[0][values];
            // Keys map to the array by position. Rows 0–3 use index row × 11 + column, so
            // button2_5 reads index 27, and the five row-4 keys take 44 to 48 in order. Example:
            // Caps on and Shift off gives index 1, so button1_0 shows "Q" in English. Every entry
            // must be non-null, which holds only after a layout's InitializeSwappableCharacters_
            // method has filled all 49.
            button0_1.Text = swappableCharacters[1][values];
            button0_2.Text = swappableCharacters[2][values];
            button0_3.Text = swappableCharacters[3][values];
            button0_4.Text = swappableCharacters[4][values];
            button0_5.Text = swappableCharacters[5][values];
            button0_6.Text = swappableCharacters[6][values];
            button0_7.Text = swappableCharacters[7][values];
            button0_8.Text = swappableCharacters[8][values];
            button0_9.Text = swappableCharacters[9][values];
            button0_10.Text = swappableCharacters[10][values];
            button1_0.Text = swappableCharacters[11][values];
            button1_1.Text = swappableCharacters[12][values];
            button1_2.Text = swappableCharacters[13][values];
            button1_3.Text = swappableCharacters[14][values];
            button1_4.Text = swappableCharacters[15][values];
            button1_5.Text = swappableCharacters[16][values];
            button1_6.Text = swappableCharacters[17][values];
            button1_7.Text = swappableCharacters[18][values];
            button1_8.Text = swappableCharacters[19][values];
            button1_9.Text = swappableCharacters[20][values];
            button1_10.Text = swappableCharacters[21][values];
            button2_0.Text = swappableCharacters[22][values];
            button2_1.Text = swappableCharacters[23][values];
            button2_2.Text = swappableCharacters[24][values];
            button2_3.Text = swappableCharacters[25][values];
            button2_4.Text = swappableCharacters[26][values];
            button2_5.Text = swappableCharacters[27][values];
            button2_6.Text = swappableCharacters[28][values];
            button2_7.Text = swappableCharacters[29][values];
            button2_8.Text = swappableCharacters[30][values];
            button2_9.Text = swappableCharacters[31][values];
            button2_10.Text = swappableCharacters[32][values];
            button3_0.Text = swappableCharacters[33][values];
            button3_1.Text = swappableCharacters[34][values];
            button3_2.Text = swappableCharacters[35][values];
            button3_3.Text = swappableCharacters[36][values];
            button3_4.Text = swappableCharacters[37][values];
            button3_5.Text = swappableCharacters[38][values];
            button3_6.Text = swappableCharacters[39][values];
            button3_7.Text = swappableCharacters[40][values];
            button3_8.Text = swappableCharacters[41][values];
            button3_9.Text = swappableCharacters[42][values];
            button3_10.Text = swappableCharacters[43][values];
            // Row-4 keys always get text, even where a layout shows an image. Those layouts store
            // empty strings, so only the image appears.
            button4_0.Text = swappableCharacters[44][values];
            button4_2.Text = swappableCharacters[45][values];
            button4_4.Text = swappableCharacters[46][values];
            button4_8.Text = swappableCharacters[47][values];
            button4_9.Text = swappableCharacters[48][values];
        }

        /// <summary>
        /// Configure the keyboard for English inputs
        /// </summary>
        private void ConfigureEnglishKeyboard()
        {  
            // Reset runs first, so spans, visibility and handlers left by any earlier
            // configuration are cleared before the English changes.
            ResetKeyboardButtons();

            // Set button visibility
            button1_10.Visible = false;
            // Together with button1_10 above, the hidden keys are the ones whose English entries
            // (21, 32, 33, 43, 48) are empty.
            button2_10.Visible = false;
            button3_0.Visible = false;
            button3_10.Visible = false;
            button4_9.Visible = false;

            // Set spanned columns for this kind of keyboard
            keyboardTableLayoutPanel.SetColumnSpan(button2_9, 2);
            // The two-column spans let Enter (button2_9) take the space of the hidden button2_10,
            // and Backspace (button4_8) the space of the hidden button4_9.
            keyboardTableLayoutPanel.SetColumnSpan(button4_8, 2);

            // Labels and subscriptions come last, after Reset has removed the previous handlers.
            InitializeSwappableCharacters_English();
        }

        /// <summary>
        /// Remove swappable characters bindings. Note that since we must occasionally re-bind to these events (see
        /// "RefreshMultiPurposeButtonEvents()", we specifically unbind from all events, not just those known to be
        /// bound.
        /// </summary>
        private void UnsubscribeSwappableCharacters_English()
        {
            // Removes every handler InitializeSwappableCharacters_English adds, plus the slash
            // handler RefreshMultiPurposeButtonEvents may have put on button0_10. The key list
            // must match the Initialize method key for key, or a handler would survive teardown.
            button0_0.Click -= NumberButtonClick;
            button0_1.Click -= NumberButtonClick;
            button0_2.Click -= NumberButtonClick;
            button0_3.Click -= NumberButtonClick;
            button0_4.Click -= NumberButtonClick;
            button0_5.Click -= NumberButtonClick;
            button0_6.Click -= NumberButtonClick;
            button0_7.Click -= NumberButtonClick;
            button0_8.Click -= NumberButtonClick;
            button0_9.Click -= NumberButtonClick;
            
            // Both dash and slash are removed, because the last swap may have left either one on
            // this key.
            button0_10.Click -= DashButtonClick;
            button0_10.Click -= SlashButtonClick;

            button1_0.Click -= AlphaButtonClick;
            button1_1.Click -= AlphaButtonClick;
            button1_2.Click -= AlphaButtonClick;
            button1_3.Click -= AlphaButtonClick;
            button1_4.Click -= AlphaButtonClick;
            button1_5.Click -= AlphaButtonClick;
            button1_6.Click -= AlphaButtonClick;
            button1_7.Click -= AlphaButtonClick;
            button1_8.Click -= AlphaButtonClick;
            button1_9.Click -= AlphaButtonClick;
            
            button2_0.Click -= AlphaButtonClick;
            button2_1.Click -= AlphaButtonClick;
            button2_2.Click -= AlphaButtonClick;
            button2_3.Click -= AlphaButtonClick;
            button2_4.Click -= AlphaButtonClick;
            button2_5.Click -= AlphaButtonClick;
            button2_6.Click -= AlphaButtonClick;
            button2_7.Click -= AlphaButtonClick;
            button2_8.Click -= AlphaButtonClick;
            // In this layout button2_9 is the Enter key, not a letter key.
            button2_9.Click -= EnterButtonClick;
            
            button3_1.Click -= AlphaButtonClick;
            button3_2.Click -= AlphaButtonClick;
            button3_3.Click -= AlphaButtonClick;
            button3_4.Click -= AlphaButtonClick;
            button3_5.Click -= AlphaButtonClick;
            button3_6.Click -= AlphaButtonClick;
            button3_7.Click -= AlphaButtonClick;

            // Comma and period have one handler each here, because no shift state changes them in
            // English.
            button3_8.Click -= CommaButtonClick;
            button3_9.Click -= PeriodButtonClick;

            // The Caps Lock and Shift handlers are this class's own toggles. ResetKeyboardButtons
            // does not remove them, so they are removed only here.
            button4_0.Click -= CapsLockButton_Click;
            button4_2.Click -= ShiftButton_Click;
            button4_4.Click -= SpacebarButtonClick;
            button4_8.Click -= BackspaceButtonClick;
        }

        /// <summary>
        /// Initialize the values for the English language swappable characters.
        /// </summary>
        private void InitializeSwappableCharacters_English()
        {
            // Each entry is a {normal, shifted} pair followed by that key's subscription, which
            // keeps a position's text and handler together. Digits use the same string twice, so
            // Shift and Caps Lock leave them unchanged.
            swappableCharacters[0] = new[] { "1", "1" };
            button0_0.Click += NumberButtonClick;
            swappableCharacters[1] = new[] { "2", "2" };
            button0_1.Click += NumberButtonClick;
            swappableCharacters[2] = new[] { "3", "3" };
            button0_2.Click += NumberButtonClick;
            swappableCharacters[3] = new[] { "4", "4" };
            button0_3.Click += NumberButtonClick;
            swappableCharacters[4] = new[] { "5", "5" };
            button0_4.Click += NumberButtonClick;
            swappableCharacters[5] = new[] { "6", "6" };
            button0_5.Click += NumberButtonClick;
            swappableCharacters[6] = new[] { "7", "7" };
            button0_6.Click += NumberButtonClick;
            swappableCharacters[7] = new[] { "8", "8" };
            button0_7.Click += NumberButtonClick;
            swappableCharacters[8] = new[] { "9", "9" };
            button0_8.Click += NumberButtonClick;
            swappableCharacters[9] = new[] { "0", "0" };
            button0_9.Click += NumberButtonClick;

            // In expanded mode the shifted dash key shows a backslash; in compact mode it shows
            // "-" in both states.
            if (isInExpandedMode)
            {
                swappableCharacters[10] = new[] { "-", "\\" };
            }
            else
            {
                swappableCharacters[10] = new[] { "-", "-" };
            } 
            // The dash handler is always subscribed here. RefreshMultiPurposeButtonEvents replaces
            // it with the slash handler while the shifted expanded label is showing.
            button0_10.Click += DashButtonClick;

            swappableCharacters[11] = new[] { "q", "Q" };
            button1_0.Click += AlphaButtonClick;
            swappableCharacters[12] = new[] { "w", "W" };
            button1_1.Click += AlphaButtonClick;
            swappableCharacters[13] = new[] { "e", "E" };
            button1_2.Click += AlphaButtonClick;
            swappableCharacters[14] = new[] { "r", "R" };
            button1_3.Click += AlphaButtonClick;
            swappableCharacters[15] = new[] { "t", "T" };
            button1_4.Click += AlphaButtonClick;
            swappableCharacters[16] = new[] { "y", "Y" };
            button1_5.Click += AlphaButtonClick;
            swappableCharacters[17] = new[] { "u", "U" };
            button1_6.Click += AlphaButtonClick;
            swappableCharacters[18] = new[] { "i", "I" };
            button1_7.Click += AlphaButtonClick;
            swappableCharacters[19] = new[] { "o", "O" };
            button1_8.Click += AlphaButtonClick;
            swappableCharacters[20] = new[] { "p", "P" };
            button1_9.Click += AlphaButtonClick;
            // Empty entry for button1_10, which ConfigureEnglishKeyboard hides; no handler is
            // attached.
            swappableCharacters[21] = new[] { "", "" };

            swappableCharacters[22] = new[] { "a", "A" };
            button2_0.Click += AlphaButtonClick;
            swappableCharacters[23] = new[] { "s", "S" };
            button2_1.Click += AlphaButtonClick;
            swappableCharacters[24] = new[] { "d", "D" };
            button2_2.Click += AlphaButtonClick;
            swappableCharacters[25] = new[] { "f", "F" };
            button2_3.Click += AlphaButtonClick;
            swappableCharacters[26] = new[] { "g", "G" };
            button2_4.Click += AlphaButtonClick;
            swappableCharacters[27] = new[] { "h", "H" };
            button2_5.Click += AlphaButtonClick;
            swappableCharacters[28] = new[] { "j", "J" };
            button2_6.Click += AlphaButtonClick;
            swappableCharacters[29] = new[] { "k", "K" };
            button2_7.Click += AlphaButtonClick;
            swappableCharacters[30] = new[] { "l", "L" };
            button2_8.Click += AlphaButtonClick;
            // Enter has a text label here; the other layouts show an image and an empty label.
            swappableCharacters[31] = new[] { "Enter", "Enter" };
            button2_9.Click += EnterButtonClick;
            swappableCharacters[32] = new[] { "", "" };

            // Index 33 is button3_0, which is hidden in this layout, so the z row starts at
            // button3_1.
            swappableCharacters[33] = new[] { "", "" };
            swappableCharacters[34] = new[] { "z", "Z" };
            button3_1.Click += AlphaButtonClick;
            swappableCharacters[35] = new[] { "x", "X" };
            button3_2.Click += AlphaButtonClick;
            swappableCharacters[36] = new[] { "c", "C" };
            button3_3.Click += AlphaButtonClick;
            swappableCharacters[37] = new[] { "v", "V" };
            button3_4.Click += AlphaButtonClick;
            swappableCharacters[38] = new[] { "b", "B" };
            button3_5.Click += AlphaButtonClick;
            swappableCharacters[39] = new[] { "n", "N" };
            button3_6.Click += AlphaButtonClick;
            swappableCharacters[40] = new[] { "m", "M" };
            button3_7.Click += AlphaButtonClick;
            swappableCharacters[41] = new[] { ",", "," };
            button3_8.Click += CommaButtonClick;
            swappableCharacters[42] = new[] { ".", "." };
            button3_9.Click += PeriodButtonClick;
            swappableCharacters[43] = new[] { "", "" };

            // Control keys carry text labels in English. The shifted label equals the normal one,
            // so Shift does not rename them.
            swappableCharacters[44] = new[] { "Caps Lock", "Caps Lock" };
            button4_0.Click += CapsLockButton_Click;
            swappableCharacters[45] = new[] { "Shift", "Shift" };
            button4_2.Click += ShiftButton_Click;
            // The spacebar has no label in either state.
            swappableCharacters[46] = new[] { "", "" };
            button4_4.Click += SpacebarButtonClick;
            swappableCharacters[47] = new[] { "Backspace", "Backspace" };
            button4_8.Click += BackspaceButtonClick;
            // Empty entry for the hidden button4_9.
            swappableCharacters[48] = new[] { "", "" };
        }

        /// <summary>
        /// Configure the keyboard for German inputs
        /// </summary>
        private void ConfigureGermanKeyboard()
        {
            // Reset runs before the German-specific visibility and spans.
            ResetKeyboardButtons();

            // Set button visibility
            button3_10.Visible = false;
            // Hiding button3_10 and button4_9 frees the columns that the double-width Enter and
            // Backspace keys take.
            button4_9.Visible = false;

            // Set spanned columns for this kind of keyboard
            keyboardTableLayoutPanel.SetColumnSpan(button3_9, 2);
            // button3_9 becomes a two-column Enter key over the hidden button3_10, and button4_8 a
            // two-column Backspace key over the hidden button4_9.
            keyboardTableLayoutPanel.SetColumnSpan(button4_8, 2);

            // The table is filled after spans and visibility, so it is complete before
            // UpdateButtonText runs at the end of InitializeOnLoad.
            InitializeSwappableCharacters_German();
        }

        /// <summary>
        /// Remove swappable characters bindings. Note that since we must occasionally re-bind to these events (see
        /// "RefreshMultiPurposeButtonEvents()", we specifically unbind from all events, not just those known to be
        /// bound.
        /// </summary>
        private void UnsubscribeSwappableCharacters_German()
        {
            // Mirrors InitializeSwappableCharacters_German key for key. button3_7 and button3_8
            // drop both of their candidate handlers because RefreshMultiPurposeButtonEvents swaps
            // them.
            button0_0.Click -= NumberButtonClick;
            button0_1.Click -= NumberButtonClick;
            button0_2.Click -= NumberButtonClick;
            button0_3.Click -= NumberButtonClick;
            button0_4.Click -= NumberButtonClick;
            button0_5.Click -= NumberButtonClick;
            button0_6.Click -= NumberButtonClick;
            button0_7.Click -= NumberButtonClick;
            button0_8.Click -= NumberButtonClick;
            button0_9.Click -= NumberButtonClick;
            
            // In German button0_10 is a letter key (ß), so the alpha handler is removed instead of
            // dash and slash.
            button0_10.Click -= AlphaButtonClick;
            
            button1_0.Click -= AlphaButtonClick;
            button1_1.Click -= AlphaButtonClick;
            button1_2.Click -= AlphaButtonClick;
            button1_3.Click -= AlphaButtonClick;
            button1_4.Click -= AlphaButtonClick;
            button1_5.Click -= AlphaButtonClick;
            button1_6.Click -= AlphaButtonClick;
            button1_7.Click -= AlphaButtonClick;
            button1_8.Click -= AlphaButtonClick;
            button1_9.Click -= AlphaButtonClick;
            button1_10.Click -= AlphaButtonClick;
            
            button2_0.Click -= AlphaButtonClick;
            button2_1.Click -= AlphaButtonClick;
            button2_2.Click -= AlphaButtonClick;
            button2_3.Click -= AlphaButtonClick;
            button2_4.Click -= AlphaButtonClick;
            button2_5.Click -= AlphaButtonClick;
            button2_6.Click -= AlphaButtonClick;
            button2_7.Click -= AlphaButtonClick;
            button2_8.Click -= AlphaButtonClick;
            button2_9.Click -= AlphaButtonClick;
            button2_10.Click -= AlphaButtonClick;
            
            button3_0.Click -= AlphaButtonClick;
            button3_1.Click -= AlphaButtonClick;
            button3_2.Click -= AlphaButtonClick;
            button3_3.Click -= AlphaButtonClick;
            button3_4.Click -= AlphaButtonClick;
            button3_5.Click -= AlphaButtonClick;
            button3_6.Click -= AlphaButtonClick;
            // Both period and comma, then both dash and slash, are removed, since either of each
            // may be subscribed depending on the last shift state.
            button3_7.Click -= PeriodButtonClick;
            button3_7.Click -= CommaButtonClick;
            button3_8.Click -= DashButtonClick;
            button3_8.Click -= SlashButtonClick;
            // In German button3_9 is the Enter key.
            button3_9.Click -= EnterButtonClick;

            button4_0.Click -= CapsLockButton_Click;
            button4_2.Click -= ShiftButton_Click;
            button4_4.Click -= SpacebarButtonClick;
            button4_8.Click -= BackspaceButtonClick;
        }

        /// <summary>
        /// Initialize the values for the German language swappable characters.
        /// </summary>
        private void InitializeSwappableCharacters_German()
        {
            // Same {normal, shifted} pairing as English; German differs in the z/y positions and
            // in the umlaut keys.
            swappableCharacters[0] = new[] { "1", "1" };
            button0_0.Click += NumberButtonClick;
            swappableCharacters[1] = new[] { "2", "2" };
            button0_1.Click += NumberButtonClick;
            swappableCharacters[2] = new[] { "3", "3" };
            button0_2.Click += NumberButtonClick;
            swappableCharacters[3] = new[] { "4", "4" };
            button0_3.Click += NumberButtonClick;
            swappableCharacters[4] = new[] { "5", "5" };
            button0_4.Click += NumberButtonClick;
            swappableCharacters[5] = new[] { "6", "6" };
            button0_5.Click += NumberButtonClick;
            swappableCharacters[6] = new[] { "7", "7" };
            button0_6.Click += NumberButtonClick;
            swappableCharacters[7] = new[] { "8", "8" };
            button0_7.Click += NumberButtonClick;
            swappableCharacters[8] = new[] { "9", "9" };
            button0_8.Click += NumberButtonClick;
            swappableCharacters[9] = new[] { "0", "0" };
            button0_9.Click += NumberButtonClick;

            // ß has the same string in both positions, so it does not change with Shift.
            swappableCharacters[10] = new[] { "ß", "ß" };
            button0_10.Click += AlphaButtonClick;

            swappableCharacters[11] = new[] { "q", "Q" };
            button1_0.Click += AlphaButtonClick;
            swappableCharacters[12] = new[] { "w", "W" };
            button1_1.Click += AlphaButtonClick;
            swappableCharacters[13] = new[] { "e", "E" };
            button1_2.Click += AlphaButtonClick;
            swappableCharacters[14] = new[] { "r", "R" };
            button1_3.Click += AlphaButtonClick;
            swappableCharacters[15] = new[] { "t", "T" };
            button1_4.Click += AlphaButtonClick;
            swappableCharacters[16] = new[] { "z", "Z" };
            button1_5.Click += AlphaButtonClick;
            swappableCharacters[17] = new[] { "u", "U" };
            button1_6.Click += AlphaButtonClick;
            swappableCharacters[18] = new[] { "i", "I" };
            button1_7.Click += AlphaButtonClick;
            swappableCharacters[19] = new[] { "o", "O" };
            button1_8.Click += AlphaButtonClick;
            swappableCharacters[20] = new[] { "p", "P" };
            button1_9.Click += AlphaButtonClick;
            // button1_10, button2_9 and button2_10 stay visible in German and carry the umlaut
            // pairs.
            swappableCharacters[21] = new[] { "ü", "Ü" };
            button1_10.Click += AlphaButtonClick;

            swappableCharacters[22] = new[] { "a", "A" };
            button2_0.Click += AlphaButtonClick;
            swappableCharacters[23] = new[] { "s", "S" };
            button2_1.Click += AlphaButtonClick;
            swappableCharacters[24] = new[] { "d", "D" };
            button2_2.Click += AlphaButtonClick;
            swappableCharacters[25] = new[] { "f", "F" };
            button2_3.Click += AlphaButtonClick;
            swappableCharacters[26] = new[] { "g", "G" };
            button2_4.Click += AlphaButtonClick;
            swappableCharacters[27] = new[] { "h", "H" };
            button2_5.Click += AlphaButtonClick;
            swappableCharacters[28] = new[] { "j", "J" };
            button2_6.Click += AlphaButtonClick;
            swappableCharacters[29] = new[] { "k", "K" };
            button2_7.Click += AlphaButtonClick;
            swappableCharacters[30] = new[] { "l", "L" };
            button2_8.Click += AlphaButtonClick;
            swappableCharacters[31] = new[] { "ö", "Ö" };
            button2_9.Click += AlphaButtonClick;
            swappableCharacters[32] = new[] { "ä", "Ä" };
            button2_10.Click += AlphaButtonClick;

            swappableCharacters[33] = new[] { "y", "Y" };
            button3_0.Click += AlphaButtonClick;
            swappableCharacters[34] = new[] { "x", "X" };
            button3_1.Click += AlphaButtonClick;
            swappableCharacters[35] = new[] { "c", "C" };
            button3_2.Click += AlphaButtonClick;
            swappableCharacters[36] = new[] { "v", "V" };
            button3_3.Click += AlphaButtonClick;
            swappableCharacters[37] = new[] { "b", "B" };
            button3_4.Click += AlphaButtonClick;
            swappableCharacters[38] = new[] { "n", "N" };
            button3_5.Click += AlphaButtonClick;
            swappableCharacters[39] = new[] { "m", "M" };
            button3_6.Click += AlphaButtonClick;
            // button3_7 shows "." unshifted and "," shifted. It starts with the period handler,
            // and RefreshMultiPurposeButtonEvents switches it to the comma handler while the
            // shifted label is showing.
            swappableCharacters[40] = new[] { ".", "," };
            button3_7.Click += PeriodButtonClick;
            // A backslash is the shifted symbol of button3_8 only in expanded mode, matching the
            // German slash-handler swap.
            if (isInExpandedMode)
            {
                swappableCharacters[41] = new[] { "-", "\\" };
            }
            else
            {
                swappableCharacters[41] = new[] { "-", "-" };
            } 
            button3_8.Click += DashButtonClick;
            swappableCharacters[42] = new[] { "", "" };
            // Enter is drawn as an image, so its text entry is empty. button3_9 already spans two
            // columns from ConfigureGermanKeyboard.
            button3_9.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Enter);
            button3_9.Click += EnterButtonClick;
            // Entry for the hidden button3_10.
            swappableCharacters[43] = new[] { "", "" };

            swappableCharacters[44] = new[] { "", "" };
            // Caps Lock and Shift use arrow images instead of labels. These images are disposed by
            // ResetKeyboardButtons on the next configuration or by CleanupControls.
            button4_0.Image = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.ArrowOutlineDown);
            button4_0.Click += CapsLockButton_Click;
            swappableCharacters[45] = new[] { "", "" };
            button4_2.Image = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.ArrowOutlineUp);
            button4_2.Click += ShiftButton_Click;
            swappableCharacters[46] = new[] { "", "" };
            button4_4.Click += SpacebarButtonClick;
            swappableCharacters[47] = new[] { "", "" };
            // Backspace image on the two-column button4_8.
            button4_8.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Backspace);
            button4_8.Click += BackspaceButtonClick;
            swappableCharacters[48] = new[] { "", "" };
        }

        /// <summary>
        /// Configure the keyboard for French inputs
        /// </summary>
        private void ConfigureFrenchKeyboard()
        {
            // Reset leaves every key visible, and French uses all 49.
            ResetKeyboardButtons();

            // Set spanned columns for this kind of keyboard
            keyboardTableLayoutPanel.SetColumnSpan(button4_9, 2);

            // button4_9 was just widened back to two columns, undoing Reset, so the Enter key
            // fills the end of the bottom row. Labels and handlers come last.
            InitializeSwappableCharacters_French();
        }

        /// <summary>
        /// Remove swappable characters bindings. Note that since we must occasionally re-bind to these events (see
        /// "RefreshMultiPurposeButtonEvents()", we specifically unbind from all events, not just those known to be
        /// bound.
        /// </summary>
        private void UnsubscribeSwappableCharacters_French()
        {
            // Mirrors InitializeSwappableCharacters_French key for key; button0_10 is a letter key
            // (é) here.
            button0_0.Click -= NumberButtonClick;
            button0_1.Click -= NumberButtonClick;
            button0_2.Click -= NumberButtonClick;
            button0_3.Click -= NumberButtonClick;
            button0_4.Click -= NumberButtonClick;
            button0_5.Click -= NumberButtonClick;
            button0_6.Click -= NumberButtonClick;
            button0_7.Click -= NumberButtonClick;
            button0_8.Click -= NumberButtonClick;
            button0_9.Click -= NumberButtonClick;
            
            button0_10.Click -= AlphaButtonClick;
            
            button1_0.Click -= AlphaButtonClick;
            button1_1.Click -= AlphaButtonClick;
            button1_2.Click -= AlphaButtonClick;
            button1_3.Click -= AlphaButtonClick;
            button1_4.Click -= AlphaButtonClick;
            button1_5.Click -= AlphaButtonClick;
            button1_6.Click -= AlphaButtonClick;
            button1_7.Click -= AlphaButtonClick;
            button1_8.Click -= AlphaButtonClick;
            button1_9.Click -= AlphaButtonClick;
            button1_10.Click -= AlphaButtonClick;
            
            button2_0.Click -= AlphaButtonClick;
            button2_1.Click -= AlphaButtonClick;
            button2_2.Click -= AlphaButtonClick;
            button2_3.Click -= AlphaButtonClick;
            button2_4.Click -= AlphaButtonClick;
            button2_5.Click -= AlphaButtonClick;
            button2_6.Click -= AlphaButtonClick;
            button2_7.Click -= AlphaButtonClick;
            button2_8.Click -= AlphaButtonClick;
            button2_9.Click -= AlphaButtonClick;
            button2_10.Click -= AlphaButtonClick;
            
            button3_0.Click -= AlphaButtonClick;
            button3_1.Click -= AlphaButtonClick;
            button3_2.Click -= AlphaButtonClick;
            button3_3.Click -= AlphaButtonClick;
            button3_4.Click -= AlphaButtonClick;
            button3_5.Click -= AlphaButtonClick;
            button3_6.Click -= AlphaButtonClick;
            button3_7.Click -= AlphaButtonClick;
            button3_8.Click -= AlphaButtonClick;
            // After RefreshMultiPurposeButtonEvents, button3_9 may carry either the period or the
            // comma handler and button3_10 either dash or slash, so both of each are removed.
            button3_9.Click -= PeriodButtonClick;
            button3_9.Click -= CommaButtonClick;
            button3_10.Click -= DashButtonClick;
            button3_10.Click -= SlashButtonClick;

            button4_0.Click -= CapsLockButton_Click;
            button4_2.Click -= ShiftButton_Click;
            button4_4.Click -= SpacebarButtonClick;
            button4_8.Click -= BackspaceButtonClick;
            // Enter sits on button4_9 in French and Russian.
            button4_9.Click -= EnterButtonClick;
        }

        /// <summary>
        /// Initialize the values for the French language swappable characters.
        /// </summary>
        private void InitializeSwappableCharacters_French()
        {
            // Same pairing as the other layouts, with accented letters on the keys at the right
            // end of rows 0 to 3.
            swappableCharacters[0] = new[] { "1", "1" };
            button0_0.Click += NumberButtonClick;
            swappableCharacters[1] = new[] { "2", "2" };
            button0_1.Click += NumberButtonClick;
            swappableCharacters[2] = new[] { "3", "3" };
            button0_2.Click += NumberButtonClick;
            swappableCharacters[3] = new[] { "4", "4" };
            button0_3.Click += NumberButtonClick;
            swappableCharacters[4] = new[] { "5", "5" };
            button0_4.Click += NumberButtonClick;
            swappableCharacters[5] = new[] { "6", "6" };
            button0_5.Click += NumberButtonClick;
            swappableCharacters[6] = new[] { "7", "7" };
            button0_6.Click += NumberButtonClick;
            swappableCharacters[7] = new[] { "8", "8" };
            button0_7.Click += NumberButtonClick;
            swappableCharacters[8] = new[] { "9", "9" };
            button0_8.Click += NumberButtonClick;
            swappableCharacters[9] = new[] { "0", "0" };
            button0_9.Click += NumberButtonClick;

            // é and É at index 10 make button0_10 a letter key, unlike English and Spanish, where
            // it is the dash key.
            swappableCharacters[10] = new[] { "é", "É" };
            button0_10.Click += AlphaButtonClick;

            swappableCharacters[11] = new[] { "q", "Q" };
            button1_0.Click += AlphaButtonClick;
            swappableCharacters[12] = new[] { "w", "W" };
            button1_1.Click += AlphaButtonClick;
            swappableCharacters[13] = new[] { "e", "E" };
            button1_2.Click += AlphaButtonClick;
            swappableCharacters[14] = new[] { "r", "R" };
            button1_3.Click += AlphaButtonClick;
            swappableCharacters[15] = new[] { "t", "T" };
            button1_4.Click += AlphaButtonClick;
            swappableCharacters[16] = new[] { "y", "Y" };
            button1_5.Click += AlphaButtonClick;
            swappableCharacters[17] = new[] { "u", "U" };
            button1_6.Click += AlphaButtonClick;
            swappableCharacters[18] = new[] { "i", "I" };
            button1_7.Click += AlphaButtonClick;
            swappableCharacters[19] = new[] { "o", "O" };
            button1_8.Click += AlphaButtonClick;
            swappableCharacters[20] = new[] { "p", "P" };
            button1_9.Click += AlphaButtonClick;
            swappableCharacters[21] = new[] { "è", "È" };
            button1_10.Click += AlphaButtonClick;

            swappableCharacters[22] = new[] { "a", "A" };
            button2_0.Click += AlphaButtonClick;
            swappableCharacters[23] = new[] { "s", "S" };
            button2_1.Click += AlphaButtonClick;
            swappableCharacters[24] = new[] { "d", "D" };
            button2_2.Click += AlphaButtonClick;
            swappableCharacters[25] = new[] { "f", "F" };
            button2_3.Click += AlphaButtonClick;
            swappableCharacters[26] = new[] { "g", "G" };
            button2_4.Click += AlphaButtonClick;
            swappableCharacters[27] = new[] { "h", "H" };
            button2_5.Click += AlphaButtonClick;
            swappableCharacters[28] = new[] { "j", "J" };
            button2_6.Click += AlphaButtonClick;
            swappableCharacters[29] = new[] { "k", "K" };
            button2_7.Click += AlphaButtonClick;
            swappableCharacters[30] = new[] { "l", "L" };
            button2_8.Click += AlphaButtonClick;
            swappableCharacters[31] = new[] { "à", "À" };
            button2_9.Click += AlphaButtonClick;
            swappableCharacters[32] = new[] { "ù", "Ù" };
            button2_10.Click += AlphaButtonClick;

            swappableCharacters[33] = new[] { "z", "Z" };
            button3_0.Click += AlphaButtonClick;
            swappableCharacters[34] = new[] { "x", "X" };
            button3_1.Click += AlphaButtonClick;
            swappableCharacters[35] = new[] { "c", "C" };
            button3_2.Click += AlphaButtonClick;
            swappableCharacters[36] = new[] { "v", "V" };
            button3_3.Click += AlphaButtonClick;
            swappableCharacters[37] = new[] { "b", "B" };
            button3_4.Click += AlphaButtonClick;
            swappableCharacters[38] = new[] { "n", "N" };
            button3_5.Click += AlphaButtonClick;
            swappableCharacters[39] = new[] { "m", "M" };
            button3_6.Click += AlphaButtonClick;
            swappableCharacters[40] = new[] { "ê", "Ê" };
            button3_7.Click += AlphaButtonClick;
            swappableCharacters[41] = new[] { "ô", "Ô" };
            button3_8.Click += AlphaButtonClick;
            // Period unshifted and comma shifted. The period handler serves it until
            // RefreshMultiPurposeButtonEvents swaps in the comma handler for the shifted state.
            swappableCharacters[42] = new[] { ".", "," };
            button3_9.Click += PeriodButtonClick;
            // Dash in both states; the French table has no expanded-mode variant for this key.
            swappableCharacters[43] = new[] { "-", "-" };
            button3_10.Click += DashButtonClick;

            // Control keys use images as in German, so their text entries are empty.
            swappableCharacters[44] = new[] { "", "" };
            button4_0.Image = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.ArrowOutlineDown);
            button4_0.Click += CapsLockButton_Click;
            swappableCharacters[45] = new[] { "", "" };
            button4_2.Image = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.ArrowOutlineUp);
            button4_2.Click += ShiftButton_Click;
            swappableCharacters[46] = new[] { "", "" };
            button4_4.Click += SpacebarButtonClick;
            swappableCharacters[47] = new[] { "", "" };
            button4_8.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Backspace);
            button4_8.Click += BackspaceButtonClick;
            swappableCharacters[48] = new[] { "", "" };
            // Enter image on button4_9, which ConfigureFrenchKeyboard widened to two columns.
            button4_9.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Enter);
            button4_9.Click += EnterButtonClick;
        }

        /// <summary>
        /// Configure the keyboard for Spanish inputs
        /// </summary>
        private void ConfigureSpanishKeyboard()
        {
            // Reset runs before hiding the keys the Spanish layout leaves out.
            ResetKeyboardButtons();

            // Set button visibility
            button1_10.Visible = false;
            // Together with button1_10 above, the hidden keys are the ones with empty Spanish
            // entries (21, 33, 48).
            button3_0.Visible = false;
            button4_9.Visible = false;

            // Set spanned columns for this kind of keyboard
            keyboardTableLayoutPanel.SetColumnSpan(button4_8, 2);

            // button4_8 has just been widened over the hidden button4_9. Labels and handlers come
            // last.
            InitializeSwappableCharacters_Spanish();
        }

        /// <summary>
        /// Remove swappable characters bindings. Note that since we must occasionally re-bind to these events (see
        /// "RefreshMultiPurposeButtonEvents()", we specifically unbind from all events, not just those known to be
        /// bound.
        /// </summary>
        private void UnsubscribeSwappableCharacters_Spanish()
        {
            // Mirrors InitializeSwappableCharacters_Spanish key for key. button0_10 loses both
            // dash and slash, because the swap it shares with English may have left either one.
            button0_0.Click -= NumberButtonClick;
            button0_1.Click -= NumberButtonClick;
            button0_2.Click -= NumberButtonClick;
            button0_3.Click -= NumberButtonClick;
            button0_4.Click -= NumberButtonClick;
            button0_5.Click -= NumberButtonClick;
            button0_6.Click -= NumberButtonClick;
            button0_7.Click -= NumberButtonClick;
            button0_8.Click -= NumberButtonClick;
            button0_9.Click -= NumberButtonClick;

            button0_10.Click -= DashButtonClick;
            button0_10.Click -= SlashButtonClick;

            button1_0.Click -= AlphaButtonClick;
            button1_1.Click -= AlphaButtonClick;
            button1_2.Click -= AlphaButtonClick;
            button1_3.Click -= AlphaButtonClick;
            button1_4.Click -= AlphaButtonClick;
            button1_5.Click -= AlphaButtonClick;
            button1_6.Click -= AlphaButtonClick;
            button1_7.Click -= AlphaButtonClick;
            button1_8.Click -= AlphaButtonClick;
            button1_9.Click -= AlphaButtonClick;

            button2_0.Click -= AlphaButtonClick;
            button2_1.Click -= AlphaButtonClick;
            button2_2.Click -= AlphaButtonClick;
            button2_3.Click -= AlphaButtonClick;
            button2_4.Click -= AlphaButtonClick;
            button2_5.Click -= AlphaButtonClick;
            button2_6.Click -= AlphaButtonClick;
            button2_7.Click -= AlphaButtonClick;
            button2_8.Click -= AlphaButtonClick;
            button2_9.Click -= AlphaButtonClick;
            // In Spanish the Enter key sits on button2_10.
            button2_10.Click -= EnterButtonClick;

            button3_1.Click -= AlphaButtonClick;
            button3_2.Click -= AlphaButtonClick;
            button3_3.Click -= AlphaButtonClick;
            button3_4.Click -= AlphaButtonClick;
            button3_5.Click -= AlphaButtonClick;
            button3_6.Click -= AlphaButtonClick;
            button3_7.Click -= AlphaButtonClick;
            button3_8.Click -= AlphaButtonClick;

            // Comma and period are fixed keys here and are never swapped, so one handler each is
            // removed.
            button3_9.Click -= CommaButtonClick;
            button3_10.Click -= PeriodButtonClick;

            button4_0.Click -= CapsLockButton_Click;
            button4_2.Click -= ShiftButton_Click;
            button4_4.Click -= SpacebarButtonClick;
            button4_8.Click -= BackspaceButtonClick;
        }

        /// <summary>
        /// Initialize the values for the Spanish language swappable characters.
        /// </summary>
        private void InitializeSwappableCharacters_Spanish()
        {
            // Same pairing as English. Spanish adds ñ and é and moves comma and period to the end
            // of row 3.
            swappableCharacters[0] = new[] { "1", "1" };
            button0_0.Click += NumberButtonClick;
            swappableCharacters[1] = new[] { "2", "2" };
            button0_1.Click += NumberButtonClick;
            swappableCharacters[2] = new[] { "3", "3" };
            button0_2.Click += NumberButtonClick;
            swappableCharacters[3] = new[] { "4", "4" };
            button0_3.Click += NumberButtonClick;
            swappableCharacters[4] = new[] { "5", "5" };
            button0_4.Click += NumberButtonClick;
            swappableCharacters[5] = new[] { "6", "6" };
            button0_5.Click += NumberButtonClick;
            swappableCharacters[6] = new[] { "7", "7" };
            button0_6.Click += NumberButtonClick;
            swappableCharacters[7] = new[] { "8", "8" };
            button0_7.Click += NumberButtonClick;
            swappableCharacters[8] = new[] { "9", "9" };
            button0_8.Click += NumberButtonClick;
            swappableCharacters[9] = new[] { "0", "0" };
            button0_9.Click += NumberButtonClick;

            // Same expanded-mode rule as English for the dash key at button0_10.
            if (isInExpandedMode)
            {
                swappableCharacters[10] = new[] { "-", "\\" };
            }
            else
            {
                swappableCharacters[10] = new[] { "-", "-" };
            }
            button0_10.Click += DashButtonClick;

            swappableCharacters[11] = new[] { "q", "Q" };
            button1_0.Click += AlphaButtonClick;
            swappableCharacters[12] = new[] { "w", "W" };
            button1_1.Click += AlphaButtonClick;
            swappableCharacters[13] = new[] { "e", "E" };
            button1_2.Click += AlphaButtonClick;
            swappableCharacters[14] = new[] { "r", "R" };
            button1_3.Click += AlphaButtonClick;
            swappableCharacters[15] = new[] { "t", "T" };
            button1_4.Click += AlphaButtonClick;
            swappableCharacters[16] = new[] { "y", "Y" };
            button1_5.Click += AlphaButtonClick;
            swappableCharacters[17] = new[] { "u", "U" };
            button1_6.Click += AlphaButtonClick;
            swappableCharacters[18] = new[] { "i", "I" };
            button1_7.Click += AlphaButtonClick;
            swappableCharacters[19] = new[] { "o", "O" };
            button1_8.Click += AlphaButtonClick;
            swappableCharacters[20] = new[] { "p", "P" };
            button1_9.Click += AlphaButtonClick;
            // Entry for the hidden button1_10.
            swappableCharacters[21] = new[] { "", "" };

            swappableCharacters[22] = new[] { "a", "A" };
            button2_0.Click += AlphaButtonClick;
            swappableCharacters[23] = new[] { "s", "S" };
            button2_1.Click += AlphaButtonClick;
            swappableCharacters[24] = new[] { "d", "D" };
            button2_2.Click += AlphaButtonClick;
            swappableCharacters[25] = new[] { "f", "F" };
            button2_3.Click += AlphaButtonClick;
            swappableCharacters[26] = new[] { "g", "G" };
            button2_4.Click += AlphaButtonClick;
            swappableCharacters[27] = new[] { "h", "H" };
            button2_5.Click += AlphaButtonClick;
            swappableCharacters[28] = new[] { "j", "J" };
            button2_6.Click += AlphaButtonClick;
            swappableCharacters[29] = new[] { "k", "K" };
            button2_7.Click += AlphaButtonClick;
            swappableCharacters[30] = new[] { "l", "L" };
            button2_8.Click += AlphaButtonClick;
            // ñ and Ñ take button2_9, the position of the Enter key in English.
            swappableCharacters[31] = new[] { "ñ", "Ñ" };
            button2_9.Click += AlphaButtonClick;
            // Enter on button2_10 is an image with an empty label, one column wide.
            swappableCharacters[32] = new[] { "", "" };
            button2_10.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Enter);
            button2_10.Click += EnterButtonClick;

            // Index 33 is the hidden button3_0.
            swappableCharacters[33] = new[] { "", "" };
            swappableCharacters[34] = new[] { "z", "Z" };
            button3_1.Click += AlphaButtonClick;
            swappableCharacters[35] = new[] { "x", "X" };
            button3_2.Click += AlphaButtonClick;
            swappableCharacters[36] = new[] { "c", "C" };
            button3_3.Click += AlphaButtonClick;
            swappableCharacters[37] = new[] { "v", "V" };
            button3_4.Click += AlphaButtonClick;
            swappableCharacters[38] = new[] { "b", "B" };
            button3_5.Click += AlphaButtonClick;
            swappableCharacters[39] = new[] { "n", "N" };
            button3_6.Click += AlphaButtonClick;
            swappableCharacters[40] = new[] { "m", "M" };
            button3_7.Click += AlphaButtonClick;
            // é and É fill button3_8, which pushes comma and period to button3_9 and button3_10.
            swappableCharacters[41] = new[] { "é", "É" };
            button3_8.Click += AlphaButtonClick;
            swappableCharacters[42] = new[] { ",", "," };
            button3_9.Click += CommaButtonClick;
            swappableCharacters[43] = new[] { ".", "." };
            button3_10.Click += PeriodButtonClick;

            // Caps Lock, Shift and Backspace use images as in German.
            swappableCharacters[44] = new[] { "", "" };
            button4_0.Image = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.ArrowOutlineDown);
            button4_0.Click += CapsLockButton_Click;
            swappableCharacters[45] = new[] { "", "" };
            button4_2.Image = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.ArrowOutlineUp);
            button4_2.Click += ShiftButton_Click;
            swappableCharacters[46] = new[] { "", "" };
            button4_4.Click += SpacebarButtonClick;
            swappableCharacters[47] = new[] { "", "" };
            button4_8.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Backspace);
            button4_8.Click += BackspaceButtonClick;
            swappableCharacters[48] = new[] { "", "" };
        }

        /// <summary>
        /// Configure the keyboard for Russian inputs
        /// </summary>
        private void ConfigureRussianKeyboard()
        {
            // Reset runs before the Russian layout, which like French keeps every key visible.
            ResetKeyboardButtons();

            // Set spanned columns for this kind of keyboard
            keyboardTableLayoutPanel.SetColumnSpan(button4_9, 2);

            // button4_9 was just widened to hold Enter. Labels and handlers follow.
            InitializeSwappableCharacters_Russian();
        }

        /// <summary>
        /// Remove swappable characters bindings. Note that since we must occasionally re-bind to these events (see
        /// "RefreshMultiPurposeButtonEvents()", we specifically unbind from all events, not just those known to be
        /// bound.
        /// </summary>
        private void UnsubscribeSwappableCharacters_Russian()
        {
            // Mirrors InitializeSwappableCharacters_Russian key for key; button0_10 is a letter
            // key here.
            button0_0.Click -= NumberButtonClick;
            button0_1.Click -= NumberButtonClick;
            button0_2.Click -= NumberButtonClick;
            button0_3.Click -= NumberButtonClick;
            button0_4.Click -= NumberButtonClick;
            button0_5.Click -= NumberButtonClick;
            button0_6.Click -= NumberButtonClick;
            button0_7.Click -= NumberButtonClick;
            button0_8.Click -= NumberButtonClick;
            button0_9.Click -= NumberButtonClick;
            
            button0_10.Click -= AlphaButtonClick;
            
            button1_0.Click -= AlphaButtonClick;
            button1_1.Click -= AlphaButtonClick;
            button1_2.Click -= AlphaButtonClick;
            button1_3.Click -= AlphaButtonClick;
            button1_4.Click -= AlphaButtonClick;
            button1_5.Click -= AlphaButtonClick;
            button1_6.Click -= AlphaButtonClick;
            button1_7.Click -= AlphaButtonClick;
            button1_8.Click -= AlphaButtonClick;
            button1_9.Click -= AlphaButtonClick;
            button1_10.Click -= AlphaButtonClick;
            
            button2_0.Click -= AlphaButtonClick;
            button2_1.Click -= AlphaButtonClick;
            button2_2.Click -= AlphaButtonClick;
            button2_3.Click -= AlphaButtonClick;
            button2_4.Click -= AlphaButtonClick;
            button2_5.Click -= AlphaButtonClick;
            button2_6.Click -= AlphaButtonClick;
            button2_7.Click -= AlphaButtonClick;
            button2_8.Click -= AlphaButtonClick;
            button2_9.Click -= AlphaButtonClick;
            button2_10.Click -= AlphaButtonClick;
            
            button3_0.Click -= AlphaButtonClick;
            button3_1.Click -= AlphaButtonClick;
            button3_2.Click -= AlphaButtonClick;
            button3_3.Click -= AlphaButtonClick;
            button3_4.Click -= AlphaButtonClick;
            button3_5.Click -= AlphaButtonClick;
            button3_6.Click -= AlphaButtonClick;
            button3_7.Click -= AlphaButtonClick;
            button3_8.Click -= AlphaButtonClick;
            // Both candidate handlers on button3_9 and button3_10 are removed, matching the
            // French/Russian case in RefreshMultiPurposeButtonEvents.
            button3_9.Click -= PeriodButtonClick;
            button3_9.Click -= CommaButtonClick;
            button3_10.Click -= DashButtonClick;
            button3_10.Click -= SlashButtonClick;

            button4_0.Click -= CapsLockButton_Click;
            button4_2.Click -= ShiftButton_Click;
            button4_4.Click -= SpacebarButtonClick;
            button4_8.Click -= BackspaceButtonClick;
            // Enter on button4_9.
            button4_9.Click -= EnterButtonClick;
        }

        /// <summary>
        /// Initialize the values for the Russian language swappable characters.
        /// </summary>
        private void InitializeSwappableCharacters_Russian()
        {
            // Letter keys pair each lower-case letter with its upper-case form. Digits stay the
            // same in both states.
            swappableCharacters[0] = new[] { "1", "1" };
            button0_0.Click += NumberButtonClick;
            swappableCharacters[1] = new[] { "2", "2" };
            button0_1.Click += NumberButtonClick;
            swappableCharacters[2] = new[] { "3", "3" };
            button0_2.Click += NumberButtonClick;
            swappableCharacters[3] = new[] { "4", "4" };
            button0_3.Click += NumberButtonClick;
            swappableCharacters[4] = new[] { "5", "5" };
            button0_4.Click += NumberButtonClick;
            swappableCharacters[5] = new[] { "6", "6" };
            button0_5.Click += NumberButtonClick;
            swappableCharacters[6] = new[] { "7", "7" };
            button0_6.Click += NumberButtonClick;
            swappableCharacters[7] = new[] { "8", "8" };
            button0_7.Click += NumberButtonClick;
            swappableCharacters[8] = new[] { "9", "9" };
            button0_8.Click += NumberButtonClick;
            swappableCharacters[9] = new[] { "0", "0" };
            button0_9.Click += NumberButtonClick;

            // A letter, not the dash, sits on button0_10, as in German and French.
            swappableCharacters[10] = new[] { "ъ", "Ъ" };
            button0_10.Click += AlphaButtonClick;

            swappableCharacters[11] = new[] { "й", "Й" };
            button1_0.Click += AlphaButtonClick;
            swappableCharacters[12] = new[] { "ц", "Ц" };
            button1_1.Click += AlphaButtonClick;
            swappableCharacters[13] = new[] { "у", "У" };
            button1_2.Click += AlphaButtonClick;
            swappableCharacters[14] = new[] { "к", "К" };
            button1_3.Click += AlphaButtonClick;
            swappableCharacters[15] = new[] { "e", "E" };
            button1_4.Click += AlphaButtonClick;
            swappableCharacters[16] = new[] { "н", "Н" };
            button1_5.Click += AlphaButtonClick;
            swappableCharacters[17] = new[] { "г", "Г" };
            button1_6.Click += AlphaButtonClick;
            swappableCharacters[18] = new[] { "ш", "Ш" };
            button1_7.Click += AlphaButtonClick;
            swappableCharacters[19] = new[] { "щ", "Щ" };
            button1_8.Click += AlphaButtonClick;
            swappableCharacters[20] = new[] { "з", "З" };
            button1_9.Click += AlphaButtonClick;
            swappableCharacters[21] = new[] { "x", "X" };
            button1_10.Click += AlphaButtonClick;

            swappableCharacters[22] = new[] { "ф", "Ф" };
            button2_0.Click += AlphaButtonClick;
            swappableCharacters[23] = new[] { "ы", "Ы" };
            button2_1.Click += AlphaButtonClick;
            swappableCharacters[24] = new[] { "в", "В" };
            button2_2.Click += AlphaButtonClick;
            swappableCharacters[25] = new[] { "а", "А" };
            button2_3.Click += AlphaButtonClick;
            swappableCharacters[26] = new[] { "п", "П" };
            button2_4.Click += AlphaButtonClick;
            swappableCharacters[27] = new[] { "р", "Р" };
            button2_5.Click += AlphaButtonClick;
            swappableCharacters[28] = new[] { "о", "О" };
            button2_6.Click += AlphaButtonClick;
            swappableCharacters[29] = new[] { "л", "Л" };
            button2_7.Click += AlphaButtonClick;
            swappableCharacters[30] = new[] { "д", "Д" };
            button2_8.Click += AlphaButtonClick;
            swappableCharacters[31] = new[] { "ж", "Ж" };
            button2_9.Click += AlphaButtonClick;
            swappableCharacters[32] = new[] { "э", "Э" };
            button2_10.Click += AlphaButtonClick;

            swappableCharacters[33] = new[] { "я", "Я" };
            button3_0.Click += AlphaButtonClick;
            swappableCharacters[34] = new[] { "ч", "Ч" };
            button3_1.Click += AlphaButtonClick;
            swappableCharacters[35] = new[] { "с", "С" };
            button3_2.Click += AlphaButtonClick;
            swappableCharacters[36] = new[] { "м", "М" };
            button3_3.Click += AlphaButtonClick;
            swappableCharacters[37] = new[] { "и", "И" };
            button3_4.Click += AlphaButtonClick;
            swappableCharacters[38] = new[] { "т", "Т" };
            button3_5.Click += AlphaButtonClick;
            swappableCharacters[39] = new[] { "ь", "Ь" };
            button3_6.Click += AlphaButtonClick;
            swappableCharacters[40] = new[] { "б", "Б" };
            button3_7.Click += AlphaButtonClick;
            swappableCharacters[41] = new[] { "ю", "Ю" };
            button3_8.Click += AlphaButtonClick;
            // Period unshifted and comma shifted on button3_9, with the handler swapped by
            // RefreshMultiPurposeButtonEvents.
            swappableCharacters[42] = new[] { ".", "," };
            button3_9.Click += PeriodButtonClick;
            // Unlike French, Russian gives button3_10 a backslash as its shifted symbol in
            // expanded mode, which matches the slash handler the shared swap case installs.
            if (isInExpandedMode)
            {
                swappableCharacters[43] = new[] { "-", "\\" };
            }
            else
            {
                swappableCharacters[43] = new[] { "-", "-" };
            }            
            button3_10.Click += DashButtonClick;

            swappableCharacters[44] = new[] { "", "" };
            button4_0.Image = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.ArrowOutlineDown);
            button4_0.Click += CapsLockButton_Click;
            swappableCharacters[45] = new[] { "", "" };
            button4_2.Image = ImageFactory.GetImage(ImageFactory.GeneralOtherImageType.ArrowOutlineUp);
            button4_2.Click += ShiftButton_Click;
            swappableCharacters[46] = new[] { "", "" };
            button4_4.Click += SpacebarButtonClick;
            swappableCharacters[47] = new[] { "", "" };
            button4_8.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Backspace);
            button4_8.Click += BackspaceButtonClick;
            swappableCharacters[48] = new[] { "", "" };
            // Enter image on the two-column button4_9.
            button4_9.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Enter);
            button4_9.Click += EnterButtonClick;
        }
        #endregion

        #region UI Controls and Variables we Explicitly Track
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The selected keyboard language (UI culture) name.
        /// </summary>
        private string selectedLanguageName;

        /// <summary>
        /// Cleans up any resources being used. 
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the explicit path; base.Dispose runs on
            // both paths.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Placeholder for UI controls being tracked.
        /// </summary>
        private TableLayoutPanel keyboardTableLayoutPanel;
        /// <summary>
        /// Keys are named buttonR_C for row R and column C of the key grid. The designer places
        /// each one at table column C + 1 and row R + 1, so the outer percent-sized rows and
        /// columns act as margins. Rows 0–3 have eleven keys.
        /// </summary>
        private DRADEREXTextButton button0_0;
        private DRADEREXTextButton button0_1;
        private DRADEREXTextButton button0_2;
        private DRADEREXTextButton button0_3;
        private DRADEREXTextButton button0_4;
        private DRADEREXTextButton button0_5;
        private DRADEREXTextButton button0_6;
        private DRADEREXTextButton button0_7;
        private DRADEREXTextButton button0_8;
        private DRADEREXTextButton button0_9;
        private DRADEREXTextButton button0_10;
        private DRADEREXTextButton button1_0;
        private DRADEREXTextButton button1_1;
        private DRADEREXTextButton button1_2;
        private DRADEREXTextButton button1_3;
        private DRADEREXTextButton button1_4;
        private DRADEREXTextButton button1_5;
        private DRADEREXTextButton button1_6;
        private DRADEREXTextButton button1_7;
        private DRADEREXTextButton button1_8;
        private DRADEREXTextButton button1_9;
        private DRADEREXTextButton button1_10;
        private DRADEREXTextButton button2_0;
        private DRADEREXTextButton button2_1;
        private DRADEREXTextButton button2_2;
        private DRADEREXTextButton button2_3;
        private DRADEREXTextButton button2_4;
        private DRADEREXTextButton button2_5;
        private DRADEREXTextButton button2_6;
        private DRADEREXTextButton button2_7;
        private DRADEREXTextButton button2_8;
        private DRADEREXTextButton button2_9;
        private DRADEREXTextButton button2_10;
        private DRADEREXTextButton button3_0;
        private DRADEREXTextButton button3_1;
        private DRADEREXTextButton button3_2;
        private DRADEREXTextButton button3_3;
        private DRADEREXTextButton button3_4;
        private DRADEREXTextButton button3_5;
        private DRADEREXTextButton button3_6;
        private DRADEREXTextButton button3_7;
        private DRADEREXTextButton button3_8;
        private DRADEREXTextButton button3_9;
        private DRADEREXTextButton button3_10;
        /// <summary>
        /// Row 4 has only keys 0, 2, 4, 8 and 9, because column spans cover the gaps: Caps Lock
        /// toggle, Shift toggle, spacebar, Backspace and, where visible, Enter. They take
        /// swappableCharacters entries 44 to 48.
        /// </summary>
        private DRADEREXTextButton button4_0;
        private DRADEREXTextButton button4_2;
        private DRADEREXTextButton button4_4;
        private DRADEREXTextButton button4_8;
        private DRADEREXTextButton button4_9;

        /// <summary>
        /// Is the keyboard displayed in expanded mode?
        /// </summary>
        private bool isInExpandedMode;

        /// <summary>
        /// Is Caps Lock on?
        /// </summary>
        private bool isCapsLockOn;

        /// <summary>
        /// Is Shift on?
        /// </summary>
        private bool isShiftOn;
        
        /// <summary>
        /// Is the UC in the Dispose sequence?
        /// </summary>
        private bool isDisposed;
        #endregion

        #region Designer Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.keyboardTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.button0_0 = new DRADEREXTextButton();
            this.button0_1 = new DRADEREXTextButton();
            this.button0_2 = new DRADEREXTextButton();
            this.button0_3 = new DRADEREXTextButton();
            this.button0_4 = new DRADEREXTextButton();
            this.button0_5 = new DRADEREXTextButton();
            this.button0_6 = new DRADEREXTextButton();
            this.button0_7 = new DRADEREXTextButton();
            this.button0_8 = new DRADEREXTextButton();
            this.button0_9 = new DRADEREXTextButton();
            this.button0_10 = new DRADEREXTextButton();
            this.button1_0 = new DRADEREXTextButton();
            this.button1_1 = new DRADEREXTextButton();
            this.button1_2 = new DRADEREXTextButton();
            this.button1_3 = new DRADEREXTextButton();
            this.button1_4 = new DRADEREXTextButton();
            this.button1_5 = new DRADEREXTextButton();
            this.button1_6 = new DRADEREXTextButton();
            this.button1_7 = new DRADEREXTextButton();
            this.button1_8 = new DRADEREXTextButton();
            this.button1_9 = new DRADEREXTextButton();
            this.button1_10 = new DRADEREXTextButton();
            this.button2_0 = new DRADEREXTextButton();
            this.button2_1 = new DRADEREXTextButton();
            this.button2_2 = new DRADEREXTextButton();
            this.button2_3 = new DRADEREXTextButton();
            this.button2_4 = new DRADEREXTextButton();
            this.button2_5 = new DRADEREXTextButton();
            this.button2_6 = new DRADEREXTextButton();
            this.button2_7 = new DRADEREXTextButton();
            this.button2_8 = new DRADEREXTextButton();
            this.button2_9 = new DRADEREXTextButton();
            this.button2_10 = new DRADEREXTextButton();
            this.button3_0 = new DRADEREXTextButton();
            this.button3_1 = new DRADEREXTextButton();
            this.button3_2 = new DRADEREXTextButton();
            this.button3_3 = new DRADEREXTextButton();
            this.button3_4 = new DRADEREXTextButton();
            this.button3_5 = new DRADEREXTextButton();
            this.button3_6 = new DRADEREXTextButton();
            this.button3_7 = new DRADEREXTextButton();
            this.button3_8 = new DRADEREXTextButton();
            this.button3_9 = new DRADEREXTextButton();
            this.button3_10 = new DRADEREXTextButton();
            this.button4_0 = new DRADEREXTextButton();
            this.button4_2 = new DRADEREXTextButton();
            this.button4_4 = new DRADEREXTextButton();
            this.button4_8 = new DRADEREXTextButton();
            this.button4_9 = new DRADEREXTextButton();
            this.keyboardTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // keyboardTableLayoutPanel
            // 
            keyboardTableLayoutPanel.ColumnCount = 13;
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            keyboardTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            keyboardTableLayoutPanel.Controls.Add(this.button0_0, 1, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button0_1, 2, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button0_2, 3, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button0_3, 4, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button0_4, 5, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button0_5, 6, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button0_6, 7, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button0_7, 8, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button0_8, 9, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button0_9, 10, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button0_10, 11, 1);
            keyboardTableLayoutPanel.Controls.Add(this.button1_0, 1, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button1_1, 2, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button1_2, 3, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button1_3, 4, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button1_4, 5, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button1_5, 6, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button1_6, 7, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button1_7, 8, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button1_8, 9, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button1_9, 10, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button1_10, 11, 2);
            keyboardTableLayoutPanel.Controls.Add(this.button2_0, 1, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button2_1, 2, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button2_2, 3, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button2_3, 4, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button2_4, 5, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button2_5, 6, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button2_6, 7, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button2_7, 8, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button2_8, 9, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button2_9, 10, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button2_10, 11, 3);
            keyboardTableLayoutPanel.Controls.Add(this.button3_0, 1, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button3_1, 2, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button3_2, 3, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button3_3, 4, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button3_4, 5, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button3_5, 6, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button3_6, 7, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button3_7, 8, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button3_8, 9, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button3_9, 10, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button3_10, 11, 4);
            keyboardTableLayoutPanel.Controls.Add(this.button4_0, 1, 5);
            keyboardTableLayoutPanel.Controls.Add(this.button4_2, 3, 5);
            keyboardTableLayoutPanel.Controls.Add(this.button4_4, 5, 5);
            keyboardTableLayoutPanel.Controls.Add(this.button4_8, 9, 5);
            keyboardTableLayoutPanel.Controls.Add(this.button4_9, 10, 5);
            keyboardTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            keyboardTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            keyboardTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            keyboardTableLayoutPanel.Name = "keyboardTableLayoutPanel";
            keyboardTableLayoutPanel.RowCount = 7;
            keyboardTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            keyboardTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            keyboardTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            keyboardTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            keyboardTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            keyboardTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            keyboardTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            keyboardTableLayoutPanel.Size = new System.Drawing.Size(660, 275);
            keyboardTableLayoutPanel.TabIndex = 0;
            // 
            // button0_0
            // 
            this.button0_0.BackColor = System.Drawing.SystemColors.Control;
            this.button0_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_0.Location = new System.Drawing.Point(13, 9);
            this.button0_0.Margin = new System.Windows.Forms.Padding(2);
            this.button0_0.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_0.Name = "button0_0";
            this.button0_0.Size = new System.Drawing.Size(54, 48);
            this.button0_0.TabIndex = 0;
            this.button0_0.Text = "0_0";
            this.button0_0.UseVisualStyleBackColor = true;
            // 
            // button0_1
            // 
            this.button0_1.BackColor = System.Drawing.SystemColors.Control;
            this.button0_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_1.Location = new System.Drawing.Point(71, 9);
            this.button0_1.Margin = new System.Windows.Forms.Padding(2);
            this.button0_1.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_1.Name = "button0_1";
            this.button0_1.Size = new System.Drawing.Size(54, 48);
            this.button0_1.TabIndex = 1;
            this.button0_1.Text = "0_1";
            this.button0_1.UseVisualStyleBackColor = true;
            // 
            // button0_2
            // 
            this.button0_2.BackColor = System.Drawing.SystemColors.Control;
            this.button0_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_2.Location = new System.Drawing.Point(129, 9);
            this.button0_2.Margin = new System.Windows.Forms.Padding(2);
            this.button0_2.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_2.Name = "button0_2";
            this.button0_2.Size = new System.Drawing.Size(54, 48);
            this.button0_2.TabIndex = 2;
            this.button0_2.Text = "0_2";
            this.button0_2.UseVisualStyleBackColor = true;
            // 
            // button0_3
            // 
            this.button0_3.BackColor = System.Drawing.SystemColors.Control;
            this.button0_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_3.Location = new System.Drawing.Point(187, 9);
            this.button0_3.Margin = new System.Windows.Forms.Padding(2);
            this.button0_3.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_3.Name = "button0_3";
            this.button0_3.Size = new System.Drawing.Size(54, 48);
            this.button0_3.TabIndex = 3;
            this.button0_3.Text = "0_3";
            this.button0_3.UseVisualStyleBackColor = true;
            // 
            // button0_4
            // 
            this.button0_4.BackColor = System.Drawing.SystemColors.Control;
            this.button0_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_4.Location = new System.Drawing.Point(245, 9);
            this.button0_4.Margin = new System.Windows.Forms.Padding(2);
            this.button0_4.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_4.Name = "button0_4";
            this.button0_4.Size = new System.Drawing.Size(54, 48);
            this.button0_4.TabIndex = 4;
            this.button0_4.Text = "0_4";
            this.button0_4.UseVisualStyleBackColor = true;
            // 
            // button0_5
            // 
            this.button0_5.BackColor = System.Drawing.SystemColors.Control;
            this.button0_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_5.Location = new System.Drawing.Point(303, 9);
            this.button0_5.Margin = new System.Windows.Forms.Padding(2);
            this.button0_5.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_5.Name = "button0_5";
            this.button0_5.Size = new System.Drawing.Size(54, 48);
            this.button0_5.TabIndex = 5;
            this.button0_5.Text = "0_5";
            this.button0_5.UseVisualStyleBackColor = true;
            // 
            // button0_6
            // 
            this.button0_6.BackColor = System.Drawing.SystemColors.Control;
            this.button0_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_6.Location = new System.Drawing.Point(361, 9);
            this.button0_6.Margin = new System.Windows.Forms.Padding(2);
            this.button0_6.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_6.Name = "button0_6";
            this.button0_6.Size = new System.Drawing.Size(54, 48);
            this.button0_6.TabIndex = 6;
            this.button0_6.Text = "0_6";
            this.button0_6.UseVisualStyleBackColor = true;
            // 
            // button0_7
            // 
            this.button0_7.BackColor = System.Drawing.SystemColors.Control;
            this.button0_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_7.Location = new System.Drawing.Point(419, 9);
            this.button0_7.Margin = new System.Windows.Forms.Padding(2);
            this.button0_7.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_7.Name = "button0_7";
            this.button0_7.Size = new System.Drawing.Size(54, 48);
            this.button0_7.TabIndex = 7;
            this.button0_7.Text = "0_7";
            this.button0_7.UseVisualStyleBackColor = true;
            // 
            // button0_8
            // 
            this.button0_8.BackColor = System.Drawing.SystemColors.Control;
            this.button0_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_8.Location = new System.Drawing.Point(477, 9);
            this.button0_8.Margin = new System.Windows.Forms.Padding(2);
            this.button0_8.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_8.Name = "button0_8";
            this.button0_8.Size = new System.Drawing.Size(54, 48);
            this.button0_8.TabIndex = 8;
            this.button0_8.Text = "0_8";
            this.button0_8.UseVisualStyleBackColor = true;
            // 
            // button0_9
            // 
            this.button0_9.BackColor = System.Drawing.SystemColors.Control;
            this.button0_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_9.Location = new System.Drawing.Point(535, 9);
            this.button0_9.Margin = new System.Windows.Forms.Padding(2);
            this.button0_9.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_9.Name = "button0_9";
            this.button0_9.Size = new System.Drawing.Size(54, 48);
            this.button0_9.TabIndex = 9;
            this.button0_9.Text = "0_9";
            this.button0_9.UseVisualStyleBackColor = true;
            // 
            // button0_10
            // 
            this.button0_10.BackColor = System.Drawing.SystemColors.Control;
            this.button0_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button0_10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button0_10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button0_10.Location = new System.Drawing.Point(593, 9);
            this.button0_10.Margin = new System.Windows.Forms.Padding(2);
            this.button0_10.MinimumSize = new System.Drawing.Size(54, 48);
            this.button0_10.Name = "button0_10";
            this.button0_10.Size = new System.Drawing.Size(54, 48);
            this.button0_10.TabIndex = 10;
            this.button0_10.Text = "0_10";
            this.button0_10.UseVisualStyleBackColor = true;
            // 
            // button1_0
            // 
            this.button1_0.BackColor = System.Drawing.SystemColors.Control;
            this.button1_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_0.Location = new System.Drawing.Point(13, 61);
            this.button1_0.Margin = new System.Windows.Forms.Padding(2);
            this.button1_0.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_0.Name = "button1_0";
            this.button1_0.Size = new System.Drawing.Size(54, 48);
            this.button1_0.TabIndex = 11;
            this.button1_0.Text = "1_0";
            this.button1_0.UseVisualStyleBackColor = true;
            // 
            // button1_1
            // 
            this.button1_1.BackColor = System.Drawing.SystemColors.Control;
            this.button1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_1.Location = new System.Drawing.Point(71, 61);
            this.button1_1.Margin = new System.Windows.Forms.Padding(2);
            this.button1_1.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_1.Name = "button1_1";
            this.button1_1.Size = new System.Drawing.Size(54, 48);
            this.button1_1.TabIndex = 12;
            this.button1_1.Text = "1_1";
            this.button1_1.UseVisualStyleBackColor = true;
            // 
            // button1_2
            // 
            this.button1_2.BackColor = System.Drawing.SystemColors.Control;
            this.button1_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_2.Location = new System.Drawing.Point(129, 61);
            this.button1_2.Margin = new System.Windows.Forms.Padding(2);
            this.button1_2.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_2.Name = "button1_2";
            this.button1_2.Size = new System.Drawing.Size(54, 48);
            this.button1_2.TabIndex = 13;
            this.button1_2.Text = "1_2";
            this.button1_2.UseVisualStyleBackColor = true;
            // 
            // button1_3
            // 
            this.button1_3.BackColor = System.Drawing.SystemColors.Control;
            this.button1_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_3.Location = new System.Drawing.Point(187, 61);
            this.button1_3.Margin = new System.Windows.Forms.Padding(2);
            this.button1_3.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_3.Name = "button1_3";
            this.button1_3.Size = new System.Drawing.Size(54, 48);
            this.button1_3.TabIndex = 14;
            this.button1_3.Text = "1_3";
            this.button1_3.UseVisualStyleBackColor = true;
            // 
            // button1_4
            // 
            this.button1_4.BackColor = System.Drawing.SystemColors.Control;
            this.button1_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_4.Location = new System.Drawing.Point(245, 61);
            this.button1_4.Margin = new System.Windows.Forms.Padding(2);
            this.button1_4.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_4.Name = "button1_4";
            this.button1_4.Size = new System.Drawing.Size(54, 48);
            this.button1_4.TabIndex = 15;
            this.button1_4.Text = "1_4";
            this.button1_4.UseVisualStyleBackColor = true;
            // 
            // button1_5
            // 
            this.button1_5.BackColor = System.Drawing.SystemColors.Control;
            this.button1_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_5.Location = new System.Drawing.Point(303, 61);
            this.button1_5.Margin = new System.Windows.Forms.Padding(2);
            this.button1_5.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_5.Name = "button1_5";
            this.button1_5.Size = new System.Drawing.Size(54, 48);
            this.button1_5.TabIndex = 16;
            this.button1_5.Text = "1_5";
            this.button1_5.UseVisualStyleBackColor = true;
            // 
            // button1_6
            // 
            this.button1_6.BackColor = System.Drawing.SystemColors.Control;
            this.button1_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_6.Location = new System.Drawing.Point(361, 61);
            this.button1_6.Margin = new System.Windows.Forms.Padding(2);
            this.button1_6.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_6.Name = "button1_6";
            this.button1_6.Size = new System.Drawing.Size(54, 48);
            this.button1_6.TabIndex = 17;
            this.button1_6.Text = "1_6";
            this.button1_6.UseVisualStyleBackColor = true;
            // 
            // button1_7
            // 
            this.button1_7.BackColor = System.Drawing.SystemColors.Control;
            this.button1_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_7.Location = new System.Drawing.Point(419, 61);
            this.button1_7.Margin = new System.Windows.Forms.Padding(2);
            this.button1_7.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_7.Name = "button1_7";
            this.button1_7.Size = new System.Drawing.Size(54, 48);
            this.button1_7.TabIndex = 18;
            this.button1_7.Text = "1_7";
            this.button1_7.UseVisualStyleBackColor = true;
            // 
            // button1_8
            // 
            this.button1_8.BackColor = System.Drawing.SystemColors.Control;
            this.button1_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_8.Location = new System.Drawing.Point(477, 61);
            this.button1_8.Margin = new System.Windows.Forms.Padding(2);
            this.button1_8.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_8.Name = "button1_8";
            this.button1_8.Size = new System.Drawing.Size(54, 48);
            this.button1_8.TabIndex = 19;
            this.button1_8.Text = "1_8";
            this.button1_8.UseVisualStyleBackColor = true;
            // 
            // button1_9
            // 
            this.button1_9.BackColor = System.Drawing.SystemColors.Control;
            this.button1_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_9.Location = new System.Drawing.Point(535, 61);
            this.button1_9.Margin = new System.Windows.Forms.Padding(2);
            this.button1_9.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_9.Name = "button1_9";
            this.button1_9.Size = new System.Drawing.Size(54, 48);
            this.button1_9.TabIndex = 20;
            this.button1_9.Text = "1_9";
            this.button1_9.UseVisualStyleBackColor = true;
            // 
            // button1_10
            // 
            this.button1_10.BackColor = System.Drawing.SystemColors.Control;
            this.button1_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1_10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1_10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1_10.Location = new System.Drawing.Point(593, 61);
            this.button1_10.Margin = new System.Windows.Forms.Padding(2);
            this.button1_10.MinimumSize = new System.Drawing.Size(54, 48);
            this.button1_10.Name = "button1_10";
            this.button1_10.Size = new System.Drawing.Size(54, 48);
            this.button1_10.TabIndex = 21;
            this.button1_10.Text = "1_10";
            this.button1_10.UseVisualStyleBackColor = true;
            // 
            // button2_0
            // 
            this.button2_0.BackColor = System.Drawing.SystemColors.Control;
            this.button2_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_0.Location = new System.Drawing.Point(13, 113);
            this.button2_0.Margin = new System.Windows.Forms.Padding(2);
            this.button2_0.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_0.Name = "button2_0";
            this.button2_0.Size = new System.Drawing.Size(54, 48);
            this.button2_0.TabIndex = 22;
            this.button2_0.Text = "2_0";
            this.button2_0.UseVisualStyleBackColor = true;
            // 
            // button2_1
            // 
            this.button2_1.BackColor = System.Drawing.SystemColors.Control;
            this.button2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_1.Location = new System.Drawing.Point(71, 113);
            this.button2_1.Margin = new System.Windows.Forms.Padding(2);
            this.button2_1.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_1.Name = "button2_1";
            this.button2_1.Size = new System.Drawing.Size(54, 48);
            this.button2_1.TabIndex = 23;
            this.button2_1.Text = "2_1";
            this.button2_1.UseVisualStyleBackColor = true;
            // 
            // button2_2
            // 
            this.button2_2.BackColor = System.Drawing.SystemColors.Control;
            this.button2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_2.Location = new System.Drawing.Point(129, 113);
            this.button2_2.Margin = new System.Windows.Forms.Padding(2);
            this.button2_2.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_2.Name = "button2_2";
            this.button2_2.Size = new System.Drawing.Size(54, 48);
            this.button2_2.TabIndex = 24;
            this.button2_2.Text = "2_2";
            this.button2_2.UseVisualStyleBackColor = true;
            // 
            // button2_3
            // 
            this.button2_3.BackColor = System.Drawing.SystemColors.Control;
            this.button2_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_3.Location = new System.Drawing.Point(187, 113);
            this.button2_3.Margin = new System.Windows.Forms.Padding(2);
            this.button2_3.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_3.Name = "button2_3";
            this.button2_3.Size = new System.Drawing.Size(54, 48);
            this.button2_3.TabIndex = 25;
            this.button2_3.Text = "2_3";
            this.button2_3.UseVisualStyleBackColor = true;
            // 
            // button2_4
            // 
            this.button2_4.BackColor = System.Drawing.SystemColors.Control;
            this.button2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_4.Location = new System.Drawing.Point(245, 113);
            this.button2_4.Margin = new System.Windows.Forms.Padding(2);
            this.button2_4.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_4.Name = "button2_4";
            this.button2_4.Size = new System.Drawing.Size(54, 48);
            this.button2_4.TabIndex = 26;
            this.button2_4.Text = "2_4";
            this.button2_4.UseVisualStyleBackColor = true;
            // 
            // button2_5
            // 
            this.button2_5.BackColor = System.Drawing.SystemColors.Control;
            this.button2_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_5.Location = new System.Drawing.Point(303, 113);
            this.button2_5.Margin = new System.Windows.Forms.Padding(2);
            this.button2_5.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_5.Name = "button2_5";
            this.button2_5.Size = new System.Drawing.Size(54, 48);
            this.button2_5.TabIndex = 27;
            this.button2_5.Text = "2_5";
            this.button2_5.UseVisualStyleBackColor = true;
            // 
            // button2_6
            // 
            this.button2_6.BackColor = System.Drawing.SystemColors.Control;
            this.button2_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_6.Location = new System.Drawing.Point(361, 113);
            this.button2_6.Margin = new System.Windows.Forms.Padding(2);
            this.button2_6.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_6.Name = "button2_6";
            this.button2_6.Size = new System.Drawing.Size(54, 48);
            this.button2_6.TabIndex = 28;
            this.button2_6.Text = "2_6";
            this.button2_6.UseVisualStyleBackColor = true;
            // 
            // button2_7
            // 
            this.button2_7.BackColor = System.Drawing.SystemColors.Control;
            this.button2_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_7.Location = new System.Drawing.Point(419, 113);
            this.button2_7.Margin = new System.Windows.Forms.Padding(2);
            this.button2_7.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_7.Name = "button2_7";
            this.button2_7.Size = new System.Drawing.Size(54, 48);
            this.button2_7.TabIndex = 29;
            this.button2_7.Text = "2_7";
            this.button2_7.UseVisualStyleBackColor = true;
            // 
            // button2_8
            // 
            this.button2_8.BackColor = System.Drawing.SystemColors.Control;
            this.button2_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_8.Location = new System.Drawing.Point(477, 113);
            this.button2_8.Margin = new System.Windows.Forms.Padding(2);
            this.button2_8.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_8.Name = "button2_8";
            this.button2_8.Size = new System.Drawing.Size(54, 48);
            this.button2_8.TabIndex = 30;
            this.button2_8.Text = "2_8";
            this.button2_8.UseVisualStyleBackColor = true;
            // 
            // button2_9
            // 
            this.button2_9.BackColor = System.Drawing.SystemColors.Control;
            this.button2_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_9.Location = new System.Drawing.Point(535, 113);
            this.button2_9.Margin = new System.Windows.Forms.Padding(2);
            this.button2_9.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_9.Name = "button2_9";
            this.button2_9.Size = new System.Drawing.Size(54, 48);
            this.button2_9.TabIndex = 31;
            this.button2_9.Text = "2_9";
            this.button2_9.UseVisualStyleBackColor = true;
            // 
            // button2_10
            // 
            this.button2_10.BackColor = System.Drawing.SystemColors.Control;
            this.button2_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2_10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2_10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2_10.Location = new System.Drawing.Point(593, 113);
            this.button2_10.Margin = new System.Windows.Forms.Padding(2);
            this.button2_10.MinimumSize = new System.Drawing.Size(54, 48);
            this.button2_10.Name = "button2_10";
            this.button2_10.Size = new System.Drawing.Size(54, 48);
            this.button2_10.TabIndex = 32;
            this.button2_10.Text = "2_10";
            this.button2_10.UseVisualStyleBackColor = true;
            // 
            // button3_0
            // 
            this.button3_0.BackColor = System.Drawing.SystemColors.Control;
            this.button3_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_0.Location = new System.Drawing.Point(13, 165);
            this.button3_0.Margin = new System.Windows.Forms.Padding(2);
            this.button3_0.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_0.Name = "button3_0";
            this.button3_0.Size = new System.Drawing.Size(54, 48);
            this.button3_0.TabIndex = 33;
            this.button3_0.Text = "3_0";
            this.button3_0.UseVisualStyleBackColor = true;
            // 
            // button3_1
            // 
            this.button3_1.BackColor = System.Drawing.SystemColors.Control;
            this.button3_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_1.Location = new System.Drawing.Point(71, 165);
            this.button3_1.Margin = new System.Windows.Forms.Padding(2);
            this.button3_1.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_1.Name = "button3_1";
            this.button3_1.Size = new System.Drawing.Size(54, 48);
            this.button3_1.TabIndex = 34;
            this.button3_1.Text = "3_1";
            this.button3_1.UseVisualStyleBackColor = true;
            // 
            // button3_2
            // 
            this.button3_2.BackColor = System.Drawing.SystemColors.Control;
            this.button3_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_2.Location = new System.Drawing.Point(129, 165);
            this.button3_2.Margin = new System.Windows.Forms.Padding(2);
            this.button3_2.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_2.Name = "button3_2";
            this.button3_2.Size = new System.Drawing.Size(54, 48);
            this.button3_2.TabIndex = 35;
            this.button3_2.Text = "3_2";
            this.button3_2.UseVisualStyleBackColor = true;
            // 
            // button3_3
            // 
            this.button3_3.BackColor = System.Drawing.SystemColors.Control;
            this.button3_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_3.Location = new System.Drawing.Point(187, 165);
            this.button3_3.Margin = new System.Windows.Forms.Padding(2);
            this.button3_3.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_3.Name = "button3_3";
            this.button3_3.Size = new System.Drawing.Size(54, 48);
            this.button3_3.TabIndex = 36;
            this.button3_3.Text = "3_3";
            this.button3_3.UseVisualStyleBackColor = true;
            // 
            // button3_4
            // 
            this.button3_4.BackColor = System.Drawing.SystemColors.Control;
            this.button3_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_4.Location = new System.Drawing.Point(245, 165);
            this.button3_4.Margin = new System.Windows.Forms.Padding(2);
            this.button3_4.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_4.Name = "button3_4";
            this.button3_4.Size = new System.Drawing.Size(54, 48);
            this.button3_4.TabIndex = 37;
            this.button3_4.Text = "3_4";
            this.button3_4.UseVisualStyleBackColor = true;
            // 
            // button3_5
            // 
            this.button3_5.BackColor = System.Drawing.SystemColors.Control;
            this.button3_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_5.Location = new System.Drawing.Point(303, 165);
            this.button3_5.Margin = new System.Windows.Forms.Padding(2);
            this.button3_5.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_5.Name = "button3_5";
            this.button3_5.Size = new System.Drawing.Size(54, 48);
            this.button3_5.TabIndex = 38;
            this.button3_5.Text = "3_5";
            this.button3_5.UseVisualStyleBackColor = true;
            // 
            // button3_6
            // 
            this.button3_6.BackColor = System.Drawing.SystemColors.Control;
            this.button3_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_6.Location = new System.Drawing.Point(361, 165);
            this.button3_6.Margin = new System.Windows.Forms.Padding(2);
            this.button3_6.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_6.Name = "button3_6";
            this.button3_6.Size = new System.Drawing.Size(54, 48);
            this.button3_6.TabIndex = 39;
            this.button3_6.Text = "3_6";
            this.button3_6.UseVisualStyleBackColor = true;
            // 
            // button3_7
            // 
            this.button3_7.BackColor = System.Drawing.SystemColors.Control;
            this.button3_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_7.Location = new System.Drawing.Point(419, 165);
            this.button3_7.Margin = new System.Windows.Forms.Padding(2);
            this.button3_7.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_7.Name = "button3_7";
            this.button3_7.Size = new System.Drawing.Size(54, 48);
            this.button3_7.TabIndex = 40;
            this.button3_7.Text = "3_7";
            this.button3_7.UseVisualStyleBackColor = true;
            // 
            // button3_8
            // 
            this.button3_8.BackColor = System.Drawing.SystemColors.Control;
            this.button3_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_8.Location = new System.Drawing.Point(477, 165);
            this.button3_8.Margin = new System.Windows.Forms.Padding(2);
            this.button3_8.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_8.Name = "button3_8";
            this.button3_8.Size = new System.Drawing.Size(54, 48);
            this.button3_8.TabIndex = 41;
            this.button3_8.Text = "3_8";
            this.button3_8.UseVisualStyleBackColor = true;
            // 
            // button3_9
            // 
            this.button3_9.BackColor = System.Drawing.SystemColors.Control;
            this.button3_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_9.Location = new System.Drawing.Point(535, 165);
            this.button3_9.Margin = new System.Windows.Forms.Padding(2);
            this.button3_9.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_9.Name = "button3_9";
            this.button3_9.Size = new System.Drawing.Size(54, 48);
            this.button3_9.TabIndex = 42;
            this.button3_9.Text = "3_9";
            this.button3_9.UseVisualStyleBackColor = true;
            // 
            // button3_10
            // 
            this.button3_10.BackColor = System.Drawing.SystemColors.Control;
            this.button3_10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3_10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button3_10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3_10.Location = new System.Drawing.Point(593, 165);
            this.button3_10.Margin = new System.Windows.Forms.Padding(2);
            this.button3_10.MinimumSize = new System.Drawing.Size(54, 48);
            this.button3_10.Name = "button3_10";
            this.button3_10.Size = new System.Drawing.Size(54, 48);
            this.button3_10.TabIndex = 43;
            this.button3_10.Text = "3_10";
            this.button3_10.UseVisualStyleBackColor = true;
            // 
            // button4_0
            // 
            this.button4_0.BackColor = System.Drawing.SystemColors.Control;
            keyboardTableLayoutPanel.SetColumnSpan(this.button4_0, 2);
            this.button4_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4_0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button4_0.Location = new System.Drawing.Point(13, 217);
            this.button4_0.Margin = new System.Windows.Forms.Padding(2);
            this.button4_0.MinimumSize = new System.Drawing.Size(54, 48);
            this.button4_0.Name = "button4_0";
            this.button4_0.Size = new System.Drawing.Size(112, 48);
            this.button4_0.TabIndex = 44;
            this.button4_0.Text = "4_0";
            this.button4_0.UseVisualStyleBackColor = true;
            // 
            // button4_2
            // 
            this.button4_2.BackColor = System.Drawing.SystemColors.Control;
            keyboardTableLayoutPanel.SetColumnSpan(this.button4_2, 2);
            this.button4_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4_2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button4_2.Location = new System.Drawing.Point(129, 217);
            this.button4_2.Margin = new System.Windows.Forms.Padding(2);
            this.button4_2.MinimumSize = new System.Drawing.Size(54, 48);
            this.button4_2.Name = "button4_2";
            this.button4_2.Size = new System.Drawing.Size(112, 48);
            this.button4_2.TabIndex = 46;
            this.button4_2.Text = "4_2";
            this.button4_2.UseVisualStyleBackColor = true;
            // 
            // button4_4
            // 
            this.button4_4.BackColor = System.Drawing.SystemColors.Control;
            keyboardTableLayoutPanel.SetColumnSpan(this.button4_4, 4);
            this.button4_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4_4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button4_4.Location = new System.Drawing.Point(245, 217);
            this.button4_4.Margin = new System.Windows.Forms.Padding(2);
            this.button4_4.MinimumSize = new System.Drawing.Size(54, 48);
            this.button4_4.Name = "button4_4";
            this.button4_4.Size = new System.Drawing.Size(228, 48);
            this.button4_4.TabIndex = 48;
            this.button4_4.Text = "4_4";
            this.button4_4.UseVisualStyleBackColor = true;
            // 
            // button4_8
            // 
            this.button4_8.BackColor = System.Drawing.SystemColors.Control;
            this.button4_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4_8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4_8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button4_8.Location = new System.Drawing.Point(477, 217);
            this.button4_8.Margin = new System.Windows.Forms.Padding(2);
            this.button4_8.MinimumSize = new System.Drawing.Size(54, 48);
            this.button4_8.Name = "button4_8";
            this.button4_8.Size = new System.Drawing.Size(54, 48);
            this.button4_8.TabIndex = 52;
            this.button4_8.Text = "4_8";
            this.button4_8.UseVisualStyleBackColor = true;
            // 
            // button4_9
            // 
            this.button4_9.BackColor = System.Drawing.SystemColors.Control;
            keyboardTableLayoutPanel.SetColumnSpan(this.button4_9, 2);
            this.button4_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4_9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4_9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button4_9.Location = new System.Drawing.Point(535, 217);
            this.button4_9.Margin = new System.Windows.Forms.Padding(2);
            this.button4_9.MinimumSize = new System.Drawing.Size(54, 48);
            this.button4_9.Name = "button4_9";
            this.button4_9.Size = new System.Drawing.Size(112, 48);
            this.button4_9.TabIndex = 53;
            this.button4_9.Text = "4_9";
            this.button4_9.UseVisualStyleBackColor = true;
            // 
            // DRADEREXKeyboard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(keyboardTableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(660, 275);
            this.Name = "UCKeyboardTemplate";
            this.Size = new System.Drawing.Size(660, 275);
            this.keyboardTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// One {normal, shifted} label pair per key, 49 in all, in the order UpdateButtonText reads
        /// them. The outer array is created once, and each layout replaces every entry.
        /// </summary>
        private readonly string[][] swappableCharacters = new string[49][];
        #endregion
    }
}
