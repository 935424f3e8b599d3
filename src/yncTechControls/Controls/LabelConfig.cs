using System.Collections.Generic;
using System.Xml.Serialization;

namespace yncTechControls.Controls
{
	/// <summary>A label template; sizes and positions are in 1/100 inch, the printing units.</summary>
	public class LabelConfig
	{
		public string PrinterName { get; set; }

		public int Width { get; set; } = 300;

		public int Height { get; set; } = 100;

		/// <summary>The number the next label printed gets.</summary>
		public int SerialNo { get; set; } = 1;

		/// <summary>The value ResetSerialNoValue sets SerialNo back to.</summary>
		public int SerialNoStart { get; set; } = 1;

		[XmlArrayItem("Item")]
		public List<LabelItem> Items { get; set; } = new List<LabelItem>();
	}

	public class LabelItem
	{
		[XmlAttribute]
		public int X { get; set; }

		[XmlAttribute]
		public int Y { get; set; }

		[XmlAttribute]
		public float FontSize { get; set; } = 10;

		/// <summary>When true the label's serial number is printed after Text.</summary>
		[XmlAttribute]
		public bool IsSerialNo { get; set; }

		[XmlText]
		public string Text { get; set; }
	}
}
