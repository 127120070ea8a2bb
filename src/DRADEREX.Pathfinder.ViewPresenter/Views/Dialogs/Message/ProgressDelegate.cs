/*
 * Declares a delegate that reports a step count against a maximum and returns a Boolean to the
 * caller.
 */
using System;

using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Structures;

namespace DRADEREX.Pathfinder.ViewPresenter.Views.Dialogs.Message
{
    internal delegate Boolean ProgressDelegate(Int32 currentStep, Int32 maxSteps);
}
