/*
 * Declares a public callback taking one string and returning a Boolean result.
 */
using System;

namespace DRADEREX.Pathfinder.CoreUserControls.EditControls
{
    public delegate Boolean ValidateStringText(String Text);
}
