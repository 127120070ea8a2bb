/*
 * A search box with a go button that raises MainSearchClick with the trimmed text, but only when
 * that text is not empty. Pressing Enter in the box takes the same path as clicking the button.
 * The click and key handlers are attached when Load fires and detached during cleanup. Dispose
 * runs the cleanup once, guarded by isDisposed, and then passes the call on to the base control.
 */
using System;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{
    internal partial class MainSearchControl : DRADEREXUserControlBase
    {
        #region Instance Variables

        /// <summary>
        /// Set at the end of every Dispose call, so any later Dispose call, explicit or from the
        /// finalizer, skips CleanupControls.
        /// </summary>
        private bool isDisposed;

        #endregion

        #region Events

        /// <summary>
        /// Receives the trimmed search text, so "  bolt  " arrives as "bolt"; it is not raised for
        /// empty or whitespace-only input.
        /// </summary>
        public event StringDelegate MainSearchClick;

        #endregion

        #region Constructors and Destructors

        public MainSearchControl()
        {
            InitializeComponent();

            InitializeInstanceVariables();
            InitializeUI();
            // The button and key handlers are not attached here; they are attached only when Load
            // fires, through MainSearchControl_Load.
            Load += MainSearchControl_Load;
        }

        #endregion

        #region Private Methods

        private void InitializeInstanceVariables()
        {
        }

        private void InitializeUI()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            // This image belongs to the button and is disposed in CleanupControls before the
            // button itself.
            goButton.Image = ImageFactory.GetImage(ImageFactory.ImageCategory.ItemButton,
                                                       ImageFactory.GeneralButtonImageType.Go);
        }

        protected override void RegisterUIEvents()
        {
            // Each subscription here has a matching removal in UnregisterUIEvents, and the two
            // lists must stay in step.
            goButton.Click += OnGoButtonClick;
            valueTextBox.KeyDown += valueTextBox_KeyDown;
        }

        private void InitializeOnLoad()
        {
        }

        private void TranslateUIText()
        {
        }

        #endregion

        #region IDispose

        ~MainSearchControl()
        {
            // Passing false skips disposing components, but CleanupControls still runs if no
            // earlier Dispose call has set isDisposed.
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;
            SuspendLayout();
            UnregisterUIEvents();

            if (goButton.Image != null)
            {
                goButton.Image.Dispose();
            }
            if (goButton != null)
            {
                goButton.Dispose();
            }
        }

        protected override void UnregisterUIEvents()
        {
            goButton.Click -= OnGoButtonClick;
            valueTextBox.KeyDown -= valueTextBox_KeyDown;
        }

        #endregion

        /// <summary>
        /// Initial settings for this UI
        /// </summary>
        private void MainSearchControl_Load(object sender, EventArgs e)
        {
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }

        #region Event Handlers

        private void OnGoButtonClick(object sender, EventArgs e)
        {
            // Focus and SelectAll run before the empty check, so the box is ready for new input
            // even when nothing is raised.
            string searchValue = valueTextBox.Text.Trim();
            valueTextBox.Focus();
            valueTextBox.SelectAll();

            if (String.Empty != searchValue)
            {
                // The event stays null when nothing has subscribed, and then the click has no
                // effect beyond the focus change.
                if (null != MainSearchClick)
                {
                    MainSearchClick(searchValue);
                }
            }
        }

        private void valueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys fall through to the text box, and only Return repeats the button's click
            // path.
            if (e.KeyCode == Keys.Return)
            {
                OnGoButtonClick(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The first Dispose call runs the cleanup, and any later call goes straight to
            // base.Dispose.
            if (isDisposed == false)
            {
                CleanupControls();

                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }

            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion
    }
}
