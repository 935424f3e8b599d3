using System.IO;
using System.Windows.Forms;
using yncTechControls.Controls;

namespace E_Label
{
	/// <summary>The main editor window; a non-empty starting text is the template it opens.</summary>
	public class ELabel_New : Form
	{
		private readonly Designer designer = new Designer { Dock = DockStyle.Fill };

		public ELabel_New(string file)
		{
			ClientSize = new System.Drawing.Size(800, 600);
			Controls.Add(designer);
			Text = "E_Label";
			if (file != "")
			{
				designer.Open(file);
				Text = Path.GetFileName(file) + " - E_Label";
			}
		}
	}
}
