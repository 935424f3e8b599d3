/*
 * Shows the About dialog for the program. On Load, the window icon is picked by parsing the form's
 * Text as a Symbol value. Two actions open licence forms modally and dispose them once they close.
 * Two link labels pass a web address, together with this form's window handle, to
 * Win32Helper.OpenIEDiagLink.
 */
using E_Label.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using yncTechControls;
using yncTechControls.Controls;
using yncTechControls.WinAPI;

namespace E_Label.Oem
{
	/// <summary>
	/// About dialog; LicenseOem is the licence that ShowLicenseInfo_Click passes to the licence
	/// details form.
	/// </summary>
	public class frmAbout : BaseChildForm
	{
		private IContainer components = null;

		private LinkLabel vendorLink;

		private Label labelCopyRight;

		private Label labelAppName;

		private GlassButton btnClose;

		private GlassButton btnLicenseConfig;

		private PictureBox m_picAppIcon;

		private Panel panel1;

		private Label lbl_LicenseKey;

		private Label lbl_LicenseKeyTitle;

		private Label lbl_Authorized;

		private Label lbl_AuthorizedDetail;

		private LinkLabel lbl_AuthorizedTitle;

		public yncTechControls.LicenseInfo LicenseOem
		{
			get;
			set;
		}

		public frmAbout()
		{
			this.InitializeComponent();
			// The icon is chosen on Load rather than in the constructor because it depends on
			// base.Text, so a Text set by the caller after construction still takes effect.
			base.Load += delegate { this.SetFormIcon(); };
		}

		private void ShowLicenseInfo_Click(object sender, EventArgs e)
		{
			FrmAboutLicense frmAboutLicense = new FrmAboutLicense();
			frmAboutLicense.Liscence = this.LicenseOem;
			frmAboutLicense.ShowDialog();
			frmAboutLicense.Dispose();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void SetFormIcon()
		{
			Icon logo = Resources.logo;
			Symbol symbol;
			// Any Text that is not a Symbol name, such as the designer's "About", falls back to
			// KEL and so to Resources.logo.
			if (!Enum.TryParse<Symbol>(base.Text, out symbol))
			{
				symbol = Symbol.KEL;
			}
			switch (symbol)
			{
			case Symbol.KEL:
				logo = Resources.logo;
				break;
			case Symbol.YNC:
				logo = Resources.logoync;
				break;
			case Symbol.BST:
				logo = Resources.logobst;
				break;
			case Symbol.YNC_Y:
				logo = Resources.logoyncredy;
				break;
			}
			// A Symbol value missing from the switch leaves logo as Resources.logo; the null check
			// keeps the form's existing icon if a resource is absent.
			if (logo != null)
			{
				base.Icon = logo;
			}
		}

		private void btnLicenseConfig_Click(object sender, EventArgs e)
		{
			frmLicenseForMyself frmLicenseForMyself = new frmLicenseForMyself();
			frmLicenseForMyself.ShowInTaskbar = false;
			// ShowDialog does not dispose a modal form when it closes, so the next line releases
			// it.
			frmLicenseForMyself.ShowDialog();
			frmLicenseForMyself.Dispose();
		}

		private void vendorLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Win32Helper.OpenIEDiagLink("https://www.vendor.example", base.Handle);
		}

		private void lbl_AuthorizedTitle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The address opened is whatever text the hidden lbl_AuthorizedDetail label holds,
			// "Multi User" unless something else sets it.
			Win32Helper.OpenIEDiagLink(this.lbl_AuthorizedDetail.Text, base.Handle);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.vendorLink = new LinkLabel();
			this.labelCopyRight = new Label();
			this.labelAppName = new Label();
			this.btnClose = new GlassButton();
			this.btnLicenseConfig = new GlassButton();
			this.m_picAppIcon = new PictureBox();
			this.panel1 = new Panel();
			this.lbl_LicenseKey = new Label();
			this.lbl_LicenseKeyTitle = new Label();
			this.lbl_Authorized = new Label();
			this.lbl_AuthorizedDetail = new Label();
			this.lbl_AuthorizedTitle = new LinkLabel();
			((ISupportInitialize)this.m_picAppIcon).BeginInit();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.vendorLink.AutoSize = true;
			this.vendorLink.LinkColor = Color.Blue;
			this.vendorLink.Location = new Point(76, 75);
			this.vendorLink.Name = "vendorLink";
			this.vendorLink.Size = new Size(138, 16);
			this.vendorLink.TabIndex = 2;
			this.vendorLink.TabStop = true;
			this.vendorLink.Text = "www.vendor.example";
			this.vendorLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.vendorLink_LinkClicked);
			this.labelCopyRight.AutoSize = true;
			this.labelCopyRight.Location = new Point(16, 91);
			this.labelCopyRight.Name = "labelCopyRight";
			this.labelCopyRight.Size = new Size(412, 16);
			this.labelCopyRight.TabIndex = 3;
			this.labelCopyRight.Text = "Copyright © 1995\u20132016 Example Vendor. All rights reserved.";
			this.labelAppName.AutoSize = true;
			this.labelAppName.Location = new Point(111, 17);
			this.labelAppName.Name = "labelAppName";
			this.labelAppName.Size = new Size(0, 16);
			this.labelAppName.TabIndex = 0;
			this.btnClose.DisplayImage = yncTechControls.Controls.glassbutton.DisplayImages.none;
			this.btnClose.DisplayText = "Label.Default.Close";
			this.btnClose.DisplayTextColor = Color.FromArgb(255, 255, 255);
			this.btnClose.DisplayTextHaloColor = Color.FromArgb(175, 175, 175);
			this.btnClose.Name = "btnClose";
			this.btnClose.OnMouseOverImageSet = yncTechControls.Controls.glassbutton.OnMouseOverImageSets.none;
			this.btnClose.Location = new Point(341, 225);
			this.btnClose.ShowFocusRect = true;
			this.btnClose.ShowKeyboardCues = true;
			this.btnClose.Size = new Size(80, 30);
			this.btnClose.TabIndex = 7;
			this.btnClose.TextOffset = new Point(-1, -1);
			this.btnClose.TextShadowGap = new Size(2, 2);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.btnLicenseConfig.DisplayImage = yncTechControls.Controls.glassbutton.DisplayImages.none;
			this.btnLicenseConfig.DisplayText = "Label.About.License";
			this.btnLicenseConfig.DisplayTextColor = Color.FromArgb(255, 255, 255);
			this.btnLicenseConfig.DisplayTextHaloColor = Color.FromArgb(175, 175, 175);
			this.btnLicenseConfig.Name = "btnLicenseConfig";
			this.btnLicenseConfig.OnMouseOverImageSet = yncTechControls.Controls.glassbutton.OnMouseOverImageSets.none;
			this.btnLicenseConfig.Location = new Point(255, 225);
			this.btnLicenseConfig.ShowFocusRect = true;
			this.btnLicenseConfig.ShowKeyboardCues = true;
			this.btnLicenseConfig.Size = new Size(80, 30);
			this.btnLicenseConfig.TabIndex = 5;
			this.btnLicenseConfig.TextOffset = new Point(-1, -1);
			this.btnLicenseConfig.TextShadowGap = new Size(2, 2);
			this.btnLicenseConfig.Click += new EventHandler(this.btnLicenseConfig_Click);
			this.m_picAppIcon.Image = Resources.logoab_new;
			this.m_picAppIcon.Location = new Point(22, -7);
			this.m_picAppIcon.Name = "m_picAppIcon";
			this.m_picAppIcon.Size = new Size(160, 160);
			this.m_picAppIcon.TabIndex = 6;
			this.m_picAppIcon.TabStop = false;
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lbl_LicenseKey);
			this.panel1.Controls.Add(this.lbl_LicenseKeyTitle);
			this.panel1.Controls.Add(this.lbl_Authorized);
			this.panel1.Controls.Add(this.lbl_AuthorizedDetail);
			this.panel1.Controls.Add(this.lbl_AuthorizedTitle);
			this.panel1.Controls.Add(this.vendorLink);
			this.panel1.Controls.Add(this.labelAppName);
			this.panel1.Controls.Add(this.btnLicenseConfig);
			this.panel1.Controls.Add(this.labelCopyRight);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.m_picAppIcon);
			this.panel1.Location = new Point(19, 18);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(440, 264);
			this.panel1.TabIndex = 9;
			this.lbl_LicenseKey.AutoSize = true;
			this.lbl_LicenseKey.Location = new Point(76, 216);
			this.lbl_LicenseKey.Name = "lbl_LicenseKey";
			this.lbl_LicenseKey.Size = new Size(0, 16);
			this.lbl_LicenseKey.TabIndex = 20;
			this.lbl_LicenseKeyTitle.AutoSize = true;
			this.lbl_LicenseKeyTitle.Location = new Point(11, 216);
			this.lbl_LicenseKeyTitle.Name = "lbl_LicenseKeyTitle";
			this.lbl_LicenseKeyTitle.Size = new Size(58, 16);
			this.lbl_LicenseKeyTitle.TabIndex = 19;
			this.lbl_LicenseKeyTitle.Text = "License";
			this.lbl_Authorized.AutoSize = true;
			this.lbl_Authorized.Location = new Point(17, 133);
			this.lbl_Authorized.Name = "lbl_Authorized";
			this.lbl_Authorized.Size = new Size(65, 16);
			this.lbl_Authorized.TabIndex = 17;
			this.lbl_Authorized.Text = "Authorize";
			this.lbl_AuthorizedDetail.AutoSize = true;
			this.lbl_AuthorizedDetail.Location = new Point(78, 191);
			this.lbl_AuthorizedDetail.Name = "lbl_AuthorizedDetail";
			this.lbl_AuthorizedDetail.Size = new Size(77, 16);
			this.lbl_AuthorizedDetail.TabIndex = 18;
			this.lbl_AuthorizedDetail.TabStop = true;
			this.lbl_AuthorizedDetail.Text = "Multi User";
			this.lbl_AuthorizedDetail.Visible = false;
			this.lbl_AuthorizedTitle.AutoSize = true;
			this.lbl_AuthorizedTitle.LinkColor = Color.Blue;
			this.lbl_AuthorizedTitle.Location = new Point(78, 133);
			this.lbl_AuthorizedTitle.Name = "lbl_AuthorizedTitle";
			this.lbl_AuthorizedTitle.Size = new Size(0, 16);
			this.lbl_AuthorizedTitle.TabIndex = 16;
			this.lbl_AuthorizedTitle.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbl_AuthorizedTitle_LinkClicked);
			base.AcceptButton = this.btnClose;
			base.AutoScaleDimensions = new SizeF(8F, 16F);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(477, 300);
			base.Controls.Add(this.panel1);
			base.DialogResult = DialogResult.OK;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "frmAbout";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			((ISupportInitialize)this.m_picAppIcon).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
