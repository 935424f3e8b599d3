/*
 * Holds one LabelConfig, loads and saves it as XML, and draws it with GDI+. OnPaint draws a single
 * label at the origin. PrintPage and GetPreviewImage both go through DrawPage, which stacks
 * LabelPrintCount labels on a page and turns the stack by PrintRotation. Printing advances
 * LabelConfigInstance.SerialNo, while previewing and painting only read it. A preview of page n
 * therefore shows the numbers the nth printed page would get. Save writes to the path of the last
 * successful Open.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace yncTechControls.Controls
{
	/// <summary>Shows, opens, saves and prints a label template, drawing it the same way on screen and on paper.</summary>
	public class Designer : UserControl
	{
		/// <summary>
		/// One serializer serves every instance, since building an XmlSerializer is costly.
		/// </summary>
		private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(LabelConfig));

		/// <summary>
		/// Set only by a successful Open; Save writes here.
		/// </summary>
		private string fileName;

		public LabelConfig LabelConfigInstance { get; set; } = new LabelConfig();

		/// <summary>The number of labels on each printed page.</summary>
		public int LabelPrintCount { get; set; } = 1;

		/// <summary>Degrees by which the printed page is turned.</summary>
		public int PrintRotation { get; set; }

		/// <summary>When true PrintPage returns at once and prints on a background thread.</summary>
		public bool AsyncPrint { get; set; }

		public bool IsAdd { get; set; }

		public bool CtrlPressed { get; set; }

		public bool IsTempFile { get; set; }

		public bool ValueChanged { get; set; }

		public bool ShowPrintWindow { get; set; }

		public bool IsCustomDataSource { get; set; }

		public bool UseDriverPrintLabel { get; set; }

		public bool ShowPrintInfo { get; set; }

		/// <summary>
		/// Raised from the document's EndPrint, which runs on the background thread when AsyncPrint
		/// is true.
		/// </summary>
		public event PrintEventHandler OnEndPrint;

		public void Open(string file)
		{
			try
			{
				using (FileStream stream = File.OpenRead(file))
				{
					// The template is replaced only after the whole file deserializes. A failed
					// Open leaves both the previous template and fileName in place.
					LabelConfigInstance = (LabelConfig)Serializer.Deserialize(stream);
				}
				fileName = file;
				Invalidate();
			}
			catch (Exception ex)
			{
				// With ThrowMessage false the error is only shown, and the caller can't tell that
				// Open failed.
				if (SystemConfig.ThrowMessage)
				{
					throw;
				}
				MessageBox.Show(ex.Message);
			}
		}

		public void Save()
		{
			using (FileStream stream = File.Create(fileName))
			{
				Serializer.Serialize(stream, LabelConfigInstance);
			}
		}

		public void ResetSerialNoValue()
		{
			LabelConfigInstance.SerialNo = LabelConfigInstance.SerialNoStart;
		}

		/// <summary>Prints the pages to LabelConfigInstance.PrinterName, advancing the serial number by one a label.</summary>
		public void PrintPage(int pages)
		{
			PrintDocument document = new PrintDocument();
			// StandardPrintController prints without showing the progress dialog.
			document.PrintController = new StandardPrintController();
			document.PrinterSettings.PrinterName = LabelConfigInstance.PrinterName;
			Size size = GetPageSize();
			// PaperSize takes hundredths of an inch, the same unit as the template sizes.
			document.DefaultPageSettings.PaperSize = new PaperSize("Label", size.Width, size.Height);
			int printed = 0;
			document.PrintPage += delegate (object sender, PrintPageEventArgs e)
			{
				DrawPage(e.Graphics, LabelConfigInstance.SerialNo);
				// For example, with SerialNo 1, LabelPrintCount 3 and 2 pages, page one draws 1 to
				// 3 and page two draws 4 to 6, leaving 7.
				LabelConfigInstance.SerialNo += LabelPrintCount;
				e.HasMorePages = ++printed < pages;
			};
			document.EndPrint += delegate (object sender, PrintEventArgs e)
			{
				OnEndPrint?.Invoke(this, e);
			};
			if (AsyncPrint)
			{
				// Returns before anything prints; SerialNo then advances later, on the printing
				// thread.
				new Thread(document.Print).Start();
			}
			else
			{
				document.Print();
			}
		}

		/// <summary>Draws the given page of the next print into a bitmap, one pixel a 1/100 inch, leaving the counter as it is.</summary>
		public Image GetPreviewImage(int page)
		{
			Size size = GetPageSize();
			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				// For example, SerialNo 1, LabelPrintCount 2 and page 2 start the preview at 3.
				DrawPage(graphics, LabelConfigInstance.SerialNo + (page - 1) * LabelPrintCount);
			}
			return bitmap;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DrawLabel(e.Graphics, LabelConfigInstance.SerialNo);
		}

		private Size GetPageSize()
		{
			Size size = new Size(LabelConfigInstance.Width, LabelConfigInstance.Height * LabelPrintCount);
			// A 300 by 100 label printed two to a page gives 300 by 200; at 90 or 270 degrees this
			// becomes 200 by 300.
			return PrintRotation % 180 == 0 ? size : new Size(size.Height, size.Width);
		}

		private void DrawPage(Graphics graphics, int firstSerialNo)
		{
			Size size = GetPageSize();
			GraphicsState state = graphics.Save();
			// Moves the origin to the page centre, turns about it, then steps back by half of the
			// unturned stack. The stack therefore stays centred on the page whatever the rotation.
			graphics.TranslateTransform(size.Width / 2f, size.Height / 2f);
			graphics.RotateTransform(PrintRotation);
			graphics.TranslateTransform(-LabelConfigInstance.Width / 2f, -LabelConfigInstance.Height * LabelPrintCount / 2f);
			for (int i = 0; i < LabelPrintCount; i++)
			{
				DrawLabel(graphics, firstSerialNo + i);
				graphics.TranslateTransform(0, LabelConfigInstance.Height);
			}
			// Restoring the saved state undoes the translations and rotation, so the caller's
			// Graphics is left as it was.
			graphics.Restore(state);
		}

		private void DrawLabel(Graphics graphics, int serialNo)
		{
			graphics.FillRectangle(Brushes.White, 0, 0, LabelConfigInstance.Width, LabelConfigInstance.Height);
			// One pixel is taken off the width and height so the right and bottom border lines
			// fall inside the filled area.
			graphics.DrawRectangle(Pens.Black, 0, 0, LabelConfigInstance.Width - 1, LabelConfigInstance.Height - 1);
			foreach (LabelItem item in LabelConfigInstance.Items)
			{
				using (Font font = new Font(FontFamily.GenericSansSerif, item.FontSize))
				{
					// A serial item prints its text followed by the number; for example, "No. "
					// and 7 give "No. 7".
					graphics.DrawString(item.IsSerialNo ? item.Text + serialNo : item.Text, font, Brushes.Black, item.X, item.Y);
				}
			}
		}
	}
}
