using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using E_Label.Oem;
using Xunit;
using yncTechControls.WebAPI.Model;

namespace E_Label.Tests
{
	public class DialogTests
	{
		private static string Click(Form form, string button, string answer)
		{
			form.Show();
			((Button)form.Controls.Find(button, true)[0]).PerformClick();
			return answer == null ? null : form.Controls.Find(answer, true)[0].Text;
		}

		[Fact]
		public void AboutIconIsPickedFromItsText()
		{
			// The Text "BST" is expected to give the logobst icon; one pixel at 8,8 is compared.
			using (frmAbout about = new frmAbout { Text = "BST" })
			{
				about.Show();
				Icon expected = new Icon(typeof(frmAbout).Assembly.GetManifestResourceStream("E_Label.Properties.logobst.ico"));
				Assert.Equal(expected.ToBitmap().GetPixel(8, 8), about.Icon.ToBitmap().GetPixel(8, 8));
			}
		}

		[Fact]
		public void AboutCloseButtonClosesIt()
		{
			frmAbout about = new frmAbout();
			using (Timer closeDetails = new Timer { Interval = 1000 })
			{
				// Every second, any open FrmAboutLicense window is closed. This timer ticks only
				// while a message loop runs, such as a modal dialog's.
				closeDetails.Tick += delegate { Application.OpenForms.OfType<FrmAboutLicense>().ToList().ForEach(details => details.Close()); };
				closeDetails.Start();
				Click(about, "btnClose", null);
			}
			Assert.True(about.IsDisposed);
		}

		[Theory]
		[InlineData("ABCD-1234", "License key refused.")]
		[InlineData(" ", "Enter a license key.")]
		public void LicenseActivationShowsTheAnswer(string key, string answer)
		{
			using (frmLicenseForMyself license = new frmLicenseForMyself())
			{
				license.Controls.Find("txtLicenseKey", true)[0].Text = key;
				Assert.Equal(answer, Click(license, "btnActivate", "lblAnswer"));
			}
		}

		[Fact]
		public void UpdateButtonDownloadsThePackage()
		{
			string package = Path.Combine(Path.GetTempPath(), "E_Label-update.zip");
			// Deleting any earlier download first keeps a stale copy from passing the test.
			File.Delete(package);
			using (frmUpdate update = new frmUpdate { Version = new VersionInfo { AppPackage = "http://127.0.0.1:8732/E_Label-update.zip" } })
			{
				Click(update, "m_btnUpdate", null);
				Assert.Equal(DialogResult.OK, update.DialogResult);
			}
			Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/update-server/E_Label-update.zip")), File.ReadAllBytes(package));
		}
	}
}
