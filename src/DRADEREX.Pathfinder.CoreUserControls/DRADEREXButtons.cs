/*
 * Defines a family of Windows Forms buttons that share one look: a base button that never takes
 * focus and uses the common normal font, a text button with a minimum size, and flat, borderless
 * image buttons whose picture is the background image stretched to fill them. Each numbered
 * subclass only pins its size, so choosing a class chooses a fixed square. The resizable variants
 * add Image and ImageLayout properties that forward to the background image members, so they can
 * be set like a picture box's.
 */
namespace DRADEREX.Pathfinder.CoreUserControls
{
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// A generic button.
    /// </summary>
    public class DRADEREXGenericButton : Button
    {

        #region - Constructors -

        /// <summary>
        /// Every button below runs this constructor first, so the style and font set here apply to
        /// all of them unless a subclass overrides them. Turning off the Selectable style means
        /// clicking or tabbing never moves keyboard focus onto the button.
        /// </summary>
        public DRADEREXGenericButton()
        {
            // ----- Basic Properties -----
            SetStyle(ControlStyles.Selectable, false);
            BackColor = SystemColors.Control;
            
            // ----- Fonts -----
            Font = CommonSettings.Instance.NormalFont;
        }
        
        #endregion
    }

    /// <summary>
    /// An DRADEREX provided text button.
    /// </summary>
    public class DRADEREXTextButton : DRADEREXGenericButton
    {
        
        #region - Constructors -
        
        public DRADEREXTextButton()
        {
            // ----- Basic Properties -----
            BackColor = SystemColors.Control;
            ForeColor = SystemColors.ControlText;
            Size = new Size(56, 48);
            // MinimumSize copies the size just set, so layout may enlarge the text button beyond
            // 56x48 but never shrink it below that.
            MinimumSize = Size;
        }
        
        #endregion
    }

    /// <summary>
    /// An DRADEREX provided image button base class.
    /// </summary>
    public class DRADEREXImageButton : DRADEREXGenericButton
    {
        
        #region - Constructors -
        
        /// <summary>
        /// Flat style with a zero border leaves only the background image visible, and the stretch
        /// layout scales that image to whatever size a subclass fixes.
        /// </summary>
        public DRADEREXImageButton()
        {
            // ----- Buttons -----
            FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            UseVisualStyleBackColor = true;

            // ----- Basic Properties -----
            BackColor = SystemColors.Control;
            ForeColor = SystemColors.ControlText;

            // ----- Images -----
            BackgroundImageLayout = ImageLayout.Stretch;

            // ----- General -----
            FlatAppearance.BorderSize = 0;
        }
        
        #endregion
    }

    /// <summary>
    /// An DRADEREX provided image button with size 32x32.
    /// </summary>
    public class DRADEREXImageButton32 : DRADEREXImageButton
    {
        
        #region - Constructors -
        
        public DRADEREXImageButton32()
        {
            // ----- Basic Properties -----
            Size = new Size(32, 32);
            // Setting both bounds to the current size pins the button at 32x32, so anchoring,
            // docking or a parent's layout cannot resize it; the 48, 64, 96 and 128 variants below
            // follow the same pattern.
            MinimumSize = Size;
            MaximumSize = Size;
        }
        
        #endregion
    }

    /// <summary>
    /// An DRADEREX provided image button with size 48x48.
    /// </summary>
    public class DRADEREXImageButton48 : DRADEREXImageButton
    {
        
        #region - Constructors -
        
        public DRADEREXImageButton48()
        {
            // ----- Basic Properties -----
            Size = new Size(48, 48);
            MinimumSize = Size;
            MaximumSize = Size;
        }
        
        #endregion
    }

    /// <summary>
    /// An DRADEREX provided image button with size 64x64.
    /// </summary>
    public class DRADEREXImageButton64 : DRADEREXImageButton
    {
        
        #region - Constructors -
        
        public DRADEREXImageButton64()
        {
            // ----- Basic Properties -----
            Size = new Size(64, 64);
            MinimumSize = Size;
            MaximumSize = Size;
        }
        
        #endregion
    }

    /// <summary>
    /// An DRADEREX provided image button with size 96x96.
    /// </summary>
    public class DRADEREXImageButton96 : DRADEREXImageButton
    {
        
        #region - Constructors -
        
        public DRADEREXImageButton96()
        {
            // ----- Basic Properties -----
            Size = new Size(96, 96);
            MinimumSize = Size;
            MaximumSize = Size;
        }
        
        #endregion
    }

    /// <summary>
    /// An DRADEREX provided image button with size 128x128.
    /// </summary>
    public class DRADEREXImageButton128 : DRADEREXImageButton
    {
        
        #region - Constructors -
        
        public DRADEREXImageButton128()
        {
            // ----- Basic Properties -----
            Size = new Size(128, 128);
            MinimumSize = Size;
            MaximumSize = Size;
        }
        
        #endregion
    }

    /// <summary>
    /// An DRADEREX provided image button that has properties similar to those defined in the
    /// PictureBox class.  Fundamentally, the image can be resized.
    /// </summary>
    public class DRADEREXResizableImageButton : DRADEREXGenericButton
    {
        
        #region - Constructors -
        
        /// <summary>
        /// Repeats the flat, borderless, stretched-background setup of the image button, but
        /// derives from the generic button directly, so it is not an DRADEREXImageButton.
        /// </summary>
        public DRADEREXResizableImageButton()
        {
            // ----- Buttons -----
            FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            UseVisualStyleBackColor = true;

            // ----- Basic Properties -----
            BackColor = SystemColors.Control;
            ForeColor = SystemColors.ControlText;

            // ----- Images -----
            BackgroundImageLayout = ImageLayout.Stretch;

            // ----- General -----
            FlatAppearance.BorderSize = 0;
        }
        
        #endregion
        
        #region - Properties -

        /// <summary>
        /// Add a new property to mimic PictureBox.Image.
        /// </summary>
        public Image Image
        {
            // The image lives in BackgroundImage rather than Button.Image, so it follows
            // ImageLayout (Stretch by default) instead of the button's own image alignment.
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        public ImageLayout ImageLayout
        {
            // Changing this changes BackgroundImageLayout directly, so setting Zoom or Tile here
            // replaces the Stretch set by the constructor.
            get { return BackgroundImageLayout; }
            set { BackgroundImageLayout = value; }
        }
        
        #endregion
    }

    /// <summary>
    /// An DRADEREX provided resizable image button with size 48x48.
    /// </summary>
    public class DRADEREXResizableImageButton48 : DRADEREXResizableImageButton
    {
        
        #region - Constructors -
        
        public DRADEREXResizableImageButton48()
        {
            // ----- Basic Properties -----
            Size = new Size(48, 48);
            // Pinned at 48x48 like the fixed image buttons; only the image's layout, not the
            // button's size, can vary.
            MinimumSize = Size;
            MaximumSize = Size;
        }
        
        #endregion
    }

    /// <summary>
    /// An DRADEREX provided resizable image button with size 64x64.
    /// </summary>
    public class DRADEREXResizableImageButton64 : DRADEREXResizableImageButton
    {
        
        #region - Constructors -
        
        public DRADEREXResizableImageButton64()
        {
            // ----- Basic Properties -----
            Size = new Size(64, 64);
            MinimumSize = Size;
            MaximumSize = Size;
        }
        
        #endregion
    }
}
