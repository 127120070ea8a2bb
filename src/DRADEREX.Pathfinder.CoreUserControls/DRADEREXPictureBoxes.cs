/*
 * Picture boxes pinned to one square size each, like the numbered image buttons: the image is
 * stretched to fill the box.
 */
namespace DRADEREX.Pathfinder.CoreUserControls
{
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// An DRADEREX provided picture box with size 32x32.
    /// </summary>
    public class DRADEREXPictureBox32 : PictureBox
    {

        #region - Constructors -

        public DRADEREXPictureBox32()
        {
            // ----- Basic Properties -----
            Size = new Size(32, 32);
            MinimumSize = Size;
            MaximumSize = Size;
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        #endregion
    }

    /// <summary>
    /// An DRADEREX provided picture box with size 48x48.
    /// </summary>
    public class DRADEREXPictureBox48 : PictureBox
    {

        #region - Constructors -

        public DRADEREXPictureBox48()
        {
            // ----- Basic Properties -----
            Size = new Size(48, 48);
            MinimumSize = Size;
            MaximumSize = Size;
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        #endregion
    }

    /// <summary>
    /// An DRADEREX provided picture box with size 64x64.
    /// </summary>
    public class DRADEREXPictureBox64 : PictureBox
    {

        #region - Constructors -

        public DRADEREXPictureBox64()
        {
            // ----- Basic Properties -----
            Size = new Size(64, 64);
            MinimumSize = Size;
            MaximumSize = Size;
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        #endregion
    }

    /// <summary>
    /// An DRADEREX provided picture box with size 192x192.
    /// </summary>
    public class DRADEREXPictureBox192 : PictureBox
    {

        #region - Constructors -

        public DRADEREXPictureBox192()
        {
            // ----- Basic Properties -----
            Size = new Size(192, 192);
            MinimumSize = Size;
            MaximumSize = Size;
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        #endregion
    }
}
