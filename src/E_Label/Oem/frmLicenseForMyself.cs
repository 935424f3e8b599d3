/*
 * Lets the user type a licence key and post it to the licence server, then shows the server's text
 * reply under the Activate button. The request runs on the UI thread, so the window waits until
 * the server answers or the call fails.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using yncTechControls;

namespace E_Label.Oem
{
	/// <summary>Sends a licence key to the licence server at SystemConfig.LicenseUrl and shows its answer.</summary>
	public class frmLicenseForMyself : Form
	{
		private TextBox txtLicenseKey = new TextBox { Name = "txtLicenseKey", Location = new Point(12, 12), Width = 336 };

		private Button btnActivate = new Button { Name = "btnActivate", Text = "Activate", Location = new Point(273, 40) };

		private Label lblAnswer = new Label { Name = "lblAnswer", Location = new Point(12, 70), Size = new Size(336, 40) };

		public frmLicenseForMyself()
		{
			ClientSize = new Size(360, 120);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			StartPosition = FormStartPosition.CenterParent;
			Text = "License";
			Controls.AddRange(new Control[] { txtLicenseKey, btnActivate, lblAnswer });
			btnActivate.Click += new EventHandler(btnActivate_Click);
		}

		private void btnActivate_Click(object sender, EventArgs e)
		{
			string key = txtLicenseKey.Text.Trim();
			// The key is trimmed first, so a blank or all-space entry never reaches the server.
			if (key == "")
			{
				lblAnswer.Text = "Enter a license key.";
				return;
			}
			try
			{
				using (WebClient client = new WebClient())
				{
					// UploadString posts the key as the request body and returns the reply body as
					// text.
					lblAnswer.Text = client.UploadString(SystemConfig.LicenseUrl, key);
				}
			}
			catch (WebException ex)
			{
				// When the server answers with an error status, its reply body is shown; when no
				// response came back at all, the exception message is shown.
				lblAnswer.Text = ex.Response == null ? ex.Message : new StreamReader(ex.Response.GetResponseStream()).ReadToEnd();
			}
		}
	}
}
