using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRADEREX.Pathfinder.CoreUserControls.EditControls;
using DRADEREX.Pathfinder.CoreUserControls.Images;
using DRADEREX.Pathfinder.CoreUserControls.UserInput;
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// The on-screen keys type into the focused edit control, which checks what it holds; images come from the
	/// image resources or as blanks of their category's size.
	/// </summary>
	public class CoreControlsTests
	{
		/// <summary>
		/// Shows the edit control above the keys in a form, focuses it and presses the keys with these labels
		/// (the keys are not selectable, so their Click is raised directly).
		/// </summary>
		static Form Press(Control edit, DRADEREXUserInputBase keys, params string[] labels)
		{
			Form form = new Form();
			keys.UseSendKeys = true;
			keys.Dock = DockStyle.Bottom;
			form.Controls.Add(keys);
			form.Controls.Add(edit);
			form.Show();
			edit.Focus();
			MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (string label in labels)
				click.Invoke(keys.Controls[0].Controls.OfType<Button>().First(b => b.Visible && b.Text == label), new object[] { EventArgs.Empty });
			return form;
		}

		static DRADEREXIntegerEditControl CountEdit()
		{
			FormatFunctions.GlobalDecimalSeparator = DecimalSeparator.Period;
			DRADEREXIntegerEditControl edit = new DRADEREXIntegerEditControl();
			edit.InitData(5, new IntegerFormat(0, 100, 3, MeasurementType.NONE, DisplayFormat.GLOBAL), false);
			return edit;
		}

		[Fact]
		public void NumberPadKeysReachTheFocusedEditControl()
		{
			DRADEREXIntegerEditControl edit = CountEdit();
			int updated = -1;
			edit.ValueUpdated += value => updated = value;
			using (Press(edit, new DRADEREXNumberPad(), "4", "2"))
				Assert.True(edit.ForceVerify());
			Assert.Equal(42, updated);
		}

		[Fact]
		public void KeyboardKeysReachTheFocusedEditControl()
		{
			DRADEREXStringEditControl edit = new DRADEREXStringEditControl();
			edit.InitData("", 20, false);
			string updated = null;
			edit.TextUpdated += text => updated = text;
			// en-US is no listed layout name: it gets the English keys, whose shifted dash key in expanded mode types a backslash
			CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
			try
			{
				using (Press(edit, new DRADEREXKeyboard { IsInExpandedMode = true }, "q", "w", "Backspace", "e", "Shift", "\\"))
					Assert.True(edit.ForceVerify());
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = culture;
			}
			Assert.Equal("qe\\", updated);
		}

		[Fact]
		public void IntegerEditControlRefusesAValuePastItsLimits()
		{
			DRADEREXIntegerEditControl edit = CountEdit();
			string[] exceeded = null;
			int updated = -1;
			edit.LimitsExceeded += (value, lower, upper) => exceeded = new[] { value, lower, upper };
			edit.ValueUpdated += value => updated = value;
			using (Press(edit, new DRADEREXNumberPad(), "1", "4", "2"))
			{
				Assert.False(edit.ForceVerify());
				Assert.Equal(-1, updated);
				// The initial value is back.
				Assert.True(edit.ForceVerify());
			}
			Assert.Equal(new[] { "142", "0", "100" }, exceeded);
			Assert.Equal(5, updated);
		}

		[Fact]
		public void ImagesComeAtTheSizeOfTheirArtOrCategory()
		{
			// CheckMark_64 is in the 64 image set; FlipStep_32 has no art and gets the Icon category's size.
			using (Bitmap art = ImageFactory.GetImage(ImageFactory.ImageLibrary.Sequencer16, ImageFactory.ImageCategory.Actions, "CheckMark_64"))
				Assert.Equal(new Size(64, 64), art.Size);
			using (Bitmap blank = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.CoreUserControls, EvraTra.Common.ImageFactory.ImageCategory.Icon, "FlipStep_32"))
				Assert.Equal(new Size(32, 32), blank.Size);
			using (Bitmap key = ImageFactory.GetImage(ImageFactory.ImageCategory.by048, ImageFactory.GeneralButtonImageType.Enter))
				Assert.Equal(new Size(48, 48), key.Size);
		}
	}
}
