/*
 * Hands out the program's images: by library, category and name, or by one of the typed image
 * names below (the name is the enum value). The art is looked up by name in the EvraTra image
 * resources (the General, 48 and 64 sets); a name with no art there gets a blank image of the size
 * its name or its category states. Each call returns a new image, which the caller may dispose.
 * EvraTra.Common.ImageFactory is this class under the name the ported views use.
 */
namespace DRADEREX.Pathfinder.CoreUserControls.Images
{
    using System.Drawing;
    using System.Text.RegularExpressions;
    using global::EvraTra.Resources.FMWinClient;

    public class ImageFactory
    {
        #region - Enumerators -

        public enum ImageLibrary
        {
            CoreUserControls, EvraTra, GeneralUse_Glyphs, GenericLibrary, Image48,
            JogButtonsLibrary, MainImageLibrary, Pathfinder, PathfinderExtended, PortedLibrary,
            RAPID, Sequencer16, ViewPresenter
        }

        /// <summary>
        /// Icon is 32 pixels square, Button64x64, NavigationImage and JogSlideControl 64, the rest 48.
        /// </summary>
        public enum ImageCategory
        {
            Actions, ActivityIcons, ArrowImage, B48X48, Backgrounds, Button, Button64x64,
            ButtonImage, CoreUserControls, Frame, General, GeneralButton, GeneralButtonImages,
            GeneralButtons, GeneralImages, Gui14, HandlingOperations, HeaderIcons_GradientStyle,
            Hyperview, Icon, ImagesPlayPause, ImagesReference, ItemButton, JogSlideControl,
            MachineStepsControl, ManualMode, Menus, Misc, ModeButton, NavigationImage, PFStepIcon,
            Pathfinder, PathfinderButton, PathfinderButtonImages, PathfinderToolbarButton, SKETCH,
            by048
        }

        public enum GeneralButtonImageType
        {
            AcceptScaledImage, Add, ArrowDown, ArrowUp, Backspace, Center, CheckMark, Checkmark,
            Checkmark32f, Comma, DoubleArrowLeft, DoubleArrowRight, EditImageButton, Enter,
            ExitupBig, Go, Help, LogOut, Manual, Minus, MoveDown, MoveLeft, MoveRight, MoveUp,
            Note, NoteFlash, OpenProfile, Pause, Period, RotateCCW, RotateCW, Run, SaveProfile,
            StandardButton48Off, StandardButton48On, Tools, X, ZoomIn, ZoomOut, s32H_Checkbox
        }

        public enum GeneralOtherImageType
        {
            ArrowOutlineDown, ArrowOutlineUp, EndOfJobProfileCountBackground,
            KeyboardOffTransparent, KeyboardOnTransparent, ProfileCountBackground,
            ProfilePaintedSideIndicator, StandardButtonWideOff, StandardButtonWideOn
        }

        public enum PathfinderButtonImageType
        {
            AutomaticStep, BendAngle, BendIcon48x48_d, ClampClockwiseImage,
            ClampCounterClockwiseImage, Clamped, FeatureArcOff, FeatureRadiusOff, Flip,
            GridFiveOff, GridFiveOn, GridFourOff, GridFourOn, GridThreeOff, GridThreeOn, HemInside,
            HemOutside, JobList, JobListHighlighted, JogBackgaugeFrontImage, JogBackgaugeRearImage,
            JogBendDownImage, JogBendUpImage, JogClampDownImage, JogClampUpImage,
            JogRadiusFrontImage, JogRadiusRearImage, JogShearForwardImage, JogShearHomeImage,
            NewProfile, OpenHemAngle, Closed_Hem_Icon, PaintedSideDown, PaintedSideUp, PowerModeOff,
            PowerModeOn, PrintButton, ReferenceBackgaugeImage, ReferenceBendingBeamImage, Rotate,
            Sequence, SequenceInvalid, Shear, StampModeOff, StampModeOn, StraightSegment,
            Teardrop_Closed_Hem_Icon, Turn, s48H_RadiusBendStep
        }

        public enum PathfinderOtherImageType
        {
            BlankTransparent144X96, Grip, profilecanvas
        }

        #endregion

        #region - Methods -

        public static Bitmap GetImage(ImageCategory category, GeneralButtonImageType image)
        {
            return GetImage(ImageLibrary.CoreUserControls, category, image.ToString());
        }

        public static Bitmap GetImage(ImageCategory category, PathfinderButtonImageType image)
        {
            return GetImage(ImageLibrary.Pathfinder, category, image.ToString());
        }

        public static Bitmap GetImage(GeneralOtherImageType image)
        {
            return GetImage(ImageLibrary.CoreUserControls, ImageCategory.General, image.ToString());
        }

        public static Bitmap GetImage(PathfinderOtherImageType image)
        {
            return GetImage(ImageLibrary.Pathfinder, ImageCategory.Pathfinder, image.ToString());
        }

        /// <summary>
        /// Example: (Pathfinder, PFStepIcon, "BendStep_48") gives a copy of the 48 set's
        /// BendStep_48; (CoreUserControls, Icon, "FlipStep_32"), which has no art, a blank 32x32.
        /// </summary>
        public static Bitmap GetImage(ImageLibrary library, ImageCategory category, string name)
        {
            object art = General.ResourceManager.GetObject(name)
                ?? IconResources.ResourceManager.GetObject(name)
                ?? Icon64Resources.ResourceManager.GetObject(name);
            Bitmap image;
            // A name ending in a size such as 144X96 states its own size.
            Match size = Regex.Match(name, @"(\d+)[xX](\d+)$");
            if (art != null)
                image = new Bitmap((Image)art);
            else if (size.Success)
                image = new Bitmap(int.Parse(size.Groups[1].Value), int.Parse(size.Groups[2].Value));
            else
            {
                int side = 48;
                if (category == ImageCategory.Icon)
                    side = 32;
                else if (category == ImageCategory.Button64x64 || category == ImageCategory.NavigationImage
                    || category == ImageCategory.JogSlideControl)
                    side = 64;
                image = new Bitmap(side, side);
            }
            // The screen's resolution: libgdiplus leaves a new bitmap at 0 dpi, which makes its size
            // in inches (the painted side indicator is drawn in inches) infinite.
            image.SetResolution(96f, 96f);
            return image;
        }

        #endregion
    }
}
