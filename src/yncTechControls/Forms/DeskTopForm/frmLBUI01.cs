using System;
using System.IO;
using System.Windows.Forms;
using yncTechControls.Controls;

namespace yncTechControls.Forms.DeskTopForm
{
	/// <summary>Viewer screen showing the label LabelID of the label repository.</summary>
	public class frmLBUI01 : Form
	{
		private readonly Designer designer = new Designer { Dock = DockStyle.Fill };

		public string LabelID { get; set; }

		public bool IsInRunElabel { get; set; }

		public frmLBUI01()
		{
			ClientSize = new System.Drawing.Size(640, 480);
			Controls.Add(designer);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Text = LabelID;
			designer.Open(Path.Combine(SystemConfig.LabelRepoFolder, LabelID + ".lbl"));
		}
	}

	/// <summary>The second viewer screen; it shows the label as frmLBUI01 does.</summary>
	public class frmLBUI02 : frmLBUI01
	{
	}
}
