/*
 * Thin subclasses of Windows Forms controls. GroupBox, IconDropDown, SmartGrid and BaseChildForm
 * add no members and act just as their bases do.
 */
using System.Drawing;
using yncTechControls.Controls.glassbutton;

namespace yncTechControls.Controls
{
	public class BaseChildForm : System.Windows.Forms.Form
	{
	}

	public class GroupBox : System.Windows.Forms.GroupBox
	{
	}

	public class IconDropDown : System.Windows.Forms.ComboBox
	{
	}

	public class SmartGrid : System.Windows.Forms.DataGridView
	{
	}

	/// <summary>A button showing DisplayText in DisplayTextColor; the other look properties are kept as set.</summary>
	public class GlassButton : System.Windows.Forms.Button
	{
		public GlassButton()
		{
			// Steel blue is only the starting colour; setting BackColor afterwards replaces it.
			BackColor = Color.SteelBlue;
		}

		public string DisplayText { get => Text; set => Text = value; }

		public Color DisplayTextColor { get => ForeColor; set => ForeColor = value; }

		public Color DisplayTextHaloColor { get; set; }

		public DisplayImages DisplayImage { get; set; }

		public OnMouseOverImageSets OnMouseOverImageSet { get; set; }

		public bool ShowFocusRect { get; set; }

		/// <summary>
		/// Declared new because the base ShowKeyboardCues has no setter; this one is a separate
		/// stored value and does not change the base property.
		/// </summary>
		public new bool ShowKeyboardCues { get; set; }

		public Point TextOffset { get; set; }

		public Size TextShadowGap { get; set; }
	}
}

namespace yncTechControls.Controls.glassbutton
{
	public enum DisplayImages
	{
		none
	}

	public enum OnMouseOverImageSets
	{
		none
	}
}
