/*
 * Declares an internal callback type taking one Boolean named disposing and returning nothing.
 */
using System;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.CoreUserControls.Images.Brand;

namespace DRADEREX.Pathfinder.CoreUserControls
{
    internal delegate void DisposeDelegate(Boolean disposing);

}
