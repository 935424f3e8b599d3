/*
 * Shows licence details in one label that fills the dialog. The text is set on load, so Liscence
 * must be assigned before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using yncTechControls;

namespace E_Label.Oem
{
	/// <summary>Shows the licence key and what it authorises, or that there is no licence.</summary>
	public class FrmAboutLicense : Form
	{
		private Label lblLicense = new Label { Name = "lblLicense", Dock = DockStyle.Fill, Padding = new Padding(12) };

		public LicenseInfo Liscence { get; set; }

		public FrmAboutLicense()
		{
			ClientSize = new Size(360, 100);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			StartPosition = FormStartPosition.CenterParent;
			Text = "License";
			Controls.Add(lblLicense);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The key and the authorisation go on separate lines; a null LicenseKey or Authorized
			// shows as empty text, because string concatenation treats null as empty.
			lblLicense.Text = Liscence == null ? "No license" : "License: " + Liscence.LicenseKey + "\nAuthorize: " + Liscence.Authorized;
		}
	}
}
