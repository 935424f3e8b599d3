/*
 * Offers a version update. The bottom-docked m_btnUpdate starts downloading Version.AppPackage
 * through Util.DownloadUpgrade, marks the upgrade as started and closes the form, whose result is
 * OK.
 */
using E_Label.Properties;
using HiddenChars;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using yncTechControls;
using yncTechControls.Controls;
using yncTechControls.WebAPI;
using yncTechControls.WebAPI.Model;

namespace E_Label
{
	public class frmUpdate : Form
	{
		private bool upgradeStarted;

		private IContainer components = null;

		private TextBox m_txtUpdate;

		private Label m_lblName;

		private Label m_lblImage;

		private yncTechControls.Controls.GroupBox m_gbxUpdate;

		private GlassButton m_btnUpdate;

		public VersionInfo Version
		{
			get;
			set;
		}

		public frmUpdate()
		{
			this.upgradeStarted = false;
			this.Version = null;
			this.InitializeComponent();
		}

		private void m_btnUpdate_Click(object sender, EventArgs e)
		{
			// Version must be set before the button is clicked; while it is still null, this line
			// throws NullReferenceException.
			Util.DownloadUpgrade(this.Version.AppPackage);
			this.upgradeStarted = true;
			base.Close();
		}

		private void frmUpdate_Load(object sender, EventArgs e)
		{
		}

		private void frmUpdate_FormClosing(object sender, FormClosingEventArgs e)
		{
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
			this.components = new System.ComponentModel.Container();
			this.m_btnUpdate = new GlassButton();
			this.m_txtUpdate = new System.Windows.Forms.TextBox();
			this.m_lblName = new System.Windows.Forms.Label();
			this.m_lblImage = new System.Windows.Forms.Label();
			this.m_gbxUpdate = new yncTechControls.Controls.GroupBox();
			this.m_gbxUpdate.SuspendLayout();
			base.SuspendLayout();
			this.m_btnUpdate.BackColor = System.Drawing.Color.FromArgb(246, 178, 107);
			this.m_btnUpdate.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnUpdate.DisplayImage = yncTechControls.Controls.glassbutton.DisplayImages.none;
			this.m_btnUpdate.DisplayText = new string(new char[]
			{
				CharTable.GetChar(655 << 4 ^ 660 << 4 ^ 28800 ^ 29830 ^ 33811 ^ 33854)
			});
			this.m_btnUpdate.DisplayTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.m_btnUpdate.DisplayTextHaloColor = System.Drawing.Color.FromArgb(175, 175, 175);
			this.m_btnUpdate.Name = "m_btnUpdate";
			this.m_btnUpdate.OnMouseOverImageSet = yncTechControls.Controls.glassbutton.OnMouseOverImageSets.none;
			this.m_btnUpdate.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_btnUpdate.Location = new System.Drawing.Point(0, 208);
			this.m_btnUpdate.ShowFocusRect = true;
			this.m_btnUpdate.ShowKeyboardCues = true;
			this.m_btnUpdate.Size = new System.Drawing.Size(441, 35);
			this.m_btnUpdate.TabIndex = 17;
			this.m_btnUpdate.TextOffset = new System.Drawing.Point(-1, -1);
			this.m_btnUpdate.TextShadowGap = new System.Drawing.Size(2, 2);
			this.m_btnUpdate.Click += new System.EventHandler(this.m_btnUpdate_Click);
			this.m_txtUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_txtUpdate.Location = new System.Drawing.Point(3, 52);
			this.m_txtUpdate.Multiline = true;
			this.m_txtUpdate.Name = "m_txtUpdate";
			this.m_txtUpdate.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_txtUpdate.Size = new System.Drawing.Size(406, 130);
			this.m_txtUpdate.TabIndex = 10;
			this.m_lblName.AutoSize = true;
			this.m_lblName.Location = new System.Drawing.Point(127, 17);
			this.m_lblName.Name = "m_lblName";
			this.m_lblName.Size = new System.Drawing.Size(41, 16);
			this.m_lblName.TabIndex = 8;
			this.m_lblName.Text = "label6";
			this.m_lblImage.Image = Resources.save;
			this.m_lblImage.Location = new System.Drawing.Point(31, 17);
			this.m_lblImage.Name = "m_lblImage";
			this.m_lblImage.Size = new System.Drawing.Size(80, 80);
			this.m_lblImage.TabIndex = 9;
			this.m_lblImage.Text = "label5";
			this.m_gbxUpdate.Controls.Add(this.m_txtUpdate);
			this.m_gbxUpdate.Controls.Add(this.m_lblName);
			this.m_gbxUpdate.Controls.Add(this.m_lblImage);
			this.m_gbxUpdate.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_gbxUpdate.Location = new System.Drawing.Point(0, 0);
			this.m_gbxUpdate.Name = "m_gbxUpdate";
			this.m_gbxUpdate.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.m_gbxUpdate.Size = new System.Drawing.Size(412, 185);
			this.m_gbxUpdate.TabIndex = 19;
			this.m_gbxUpdate.TabStop = false;
			this.m_gbxUpdate.Text = "groupBox1";
			base.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(441, 243);
			base.Controls.Add(this.m_gbxUpdate);
			base.Controls.Add(this.m_btnUpdate);
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.Name = "frmUpdate";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Version Update";
			base.TopMost = true;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpdate_FormClosing);
			base.Load += new System.EventHandler(this.frmUpdate_Load);
			this.m_gbxUpdate.ResumeLayout(false);
			this.m_gbxUpdate.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
