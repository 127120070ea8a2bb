/*
 * Button subclasses for touch-style panels. The base class turns off the Selectable style, so
 * clicking or tabbing never moves keyboard focus onto the button. The two derived classes then fix
 * colors and size on top of it. Base constructors run first, so a derived constructor's settings
 * win.
 */
using System.Windows.Forms;

namespace EvraTra.WindowsForms
{
    /// <summary>
    /// A standard not selectable button.
    /// </summary>
    /// <remarks>Inherits from standard button, but turns off selection and default back color.</remarks>
    public class NotSelectableButton : Button
    {
        /// <summary>
        /// Creates an instance of a not selectable button.
        /// </summary>
        public NotSelectableButton()
        {
            // With Selectable off, the button cannot take focus, so focus stays on whatever
            // control held it before the click.
            SetStyle(ControlStyles.Selectable, false);
            BackColor = System.Drawing.SystemColors.Control;
        }
    }

    /// <summary>
    /// A standard not selectable Meteor button - 56x48
    /// </summary>
    /// <remarks>Inherits from the standard not selectable button.</remarks>
    public class StandardNotSelButton : NotSelectableButton
    {
        /// <summary>
        /// Creates an instance of a not selectable Meteor button - 56x48.
        /// </summary>
        public StandardNotSelButton()
        {
            BackColor = System.Drawing.SystemColors.Control;
            ForeColor = System.Drawing.SystemColors.ControlText;
            // Only a minimum is set, so the button never shrinks below 56x48 but may still grow
            // wider or taller.
            Size = new System.Drawing.Size(56, 48);
            MinimumSize = Size;
        }
    }

    /// <summary>
    /// A standard Meteor button sized for 48x48 icons.
    /// </summary>
    /// <remarks>Inherits from the standard not selectable button.</remarks>
    public class StandardIcon48Button : NotSelectableButton
    {
        /// <summary>
        /// Creates an instance of a Meteor button with standard coloring sized for a 48x48 icon.
        /// </summary>
        public StandardIcon48Button()
        {
            FlatStyle = FlatStyle.Flat;
            UseVisualStyleBackColor = true;

            BackColor = System.Drawing.SystemColors.Control;
            ForeColor = System.Drawing.SystemColors.ControlText;
            Size = new System.Drawing.Size(48, 48);
            // Maximum and minimum both equal 48x48, so docking, anchoring or the designer cannot
            // resize the button.
            MaximumSize = Size;
            MinimumSize = Size;
        }
    }
}
