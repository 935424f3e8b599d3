/*
 * Runs frmBat with command-line arguments, just as E_LabelBat does. It reads the PostScript job
 * files the printer backend writes to count pages and collect label numbers, and reads the
 * template afterwards to check the saved counter. Parallel runs are turned off because every test
 * shares the job folder and the log file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using E_Label;
using Xunit;
using yncTechControls;
using yncTechControls.Controls;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace E_Label.Tests
{
	public class BatchPrintTests
	{
		// Where the printer stand-in's backend writes each job (stubs/printer/start.sh).
		private const string JobFolder = "/var/spool/labelprinter";

		/// <summary>
		/// Copies the repository's Sample.lbl into a new folder and names the copy so that its path
		/// holds spaces; the tests pass these spaces as '#'.
		/// </summary>
		public static string CopySample(string serialNo = "1")
		{
			string folder = Path.Combine(Path.GetTempPath(), "E_Label tests " + Guid.NewGuid());
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, "My Sample.lbl");
			// The counter is rewritten only when the sample holds exactly <SerialNo>1<; otherwise
			// the copy keeps the sample's own value.
			File.WriteAllText(file, File.ReadAllText(Path.Combine(SystemConfig.LabelRepoFolder, "Sample.lbl")).Replace("<SerialNo>1<", "<SerialNo>" + serialNo + "<"));
			return file;
		}

		private static int SavedSerialNo(string file)
		{
			// Reads the first SerialNo element; a file without one makes int.Parse throw.
			return int.Parse(Regex.Match(File.ReadAllText(file), "<SerialNo>(\\d+)<").Groups[1].Value);
		}

		private static string[] Jobs()
		{
			// An absent folder counts as no jobs, so the snapshot taken before a run still works.
			return Directory.Exists(JobFolder) ? Directory.GetFiles(JobFolder, "job-*.ps") : new string[0];
		}

		/// <summary>Runs frmBat as E_LabelBat does and returns the new job's page count and label numbers, or null when nothing printed.</summary>
		private static Tuple<int, int[]> RunBat(params string[] args)
		{
			// Application.Run returns once the form closes. Then, for up to 50 × 200 ms = 10 s,
			// the folder is polled for a job file that was not there before.
			string[] before = Jobs();
			Application.Run(new frmBat(args));
			for (int i = 0; i < 50; i++)
			{
				string job = Jobs().Except(before).FirstOrDefault();
				if (job != null)
				{
					string ps = File.ReadAllText(job);
					// Keeps lines that end in a TJ or Tj text operator and joins their
					// parenthesised strings. From the text beginning "No. ", it parses the number
					// after those four characters.
					int[] numbers = Regex.Matches(ps, "^.*T[Jj]$", RegexOptions.Multiline).Cast<Match>()
						.Select(line => string.Concat(Regex.Matches(line.Value, "\\(([^)]*)\\)").Cast<Match>().Select(m => m.Groups[1].Value)))
						.Where(text => text.StartsWith("No. ")).Select(text => int.Parse(text.Substring(4))).ToArray();
					// Each %%Page: comment at the start of a line counts as one printed page.
					return Tuple.Create(Regex.Matches(ps, "^%%Page:", RegexOptions.Multiline).Count, numbers);
				}
				Thread.Sleep(200);
			}
			return null;
		}

		[Fact]
		public void PrintsNumberedLabelsAndSavesTheAdvancedCounter()
		{
			string file = CopySample();
			// Two pages of three labels starting at 1 give 1 to 6 and save 7.
			Tuple<int, int[]> job = RunBat("-f:" + file.Replace(' ', '#'), "-pn:LabelPrinter", "-pc:2", "-lpc:3");
			Assert.Equal(2, job.Item1);
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, job.Item2);
			Assert.Equal(7, SavedSerialNo(file));

			// The long option names act the same. Without page or label counts one label, 7,
			// prints and 8 is saved.
			Assert.Equal(new[] { 7 }, RunBat("-file:" + file.Replace(' ', '#'), "-printername:LabelPrinter").Item2);
			Assert.Equal(8, SavedSerialNo(file));
		}

		[Fact]
		public void ResetStartsAgainFromTheStartValue()
		{
			string file = CopySample("40");
			// The counter is reset to the start value before printing, so 40 is ignored: 1 and 2
			// print and 3 is saved.
			Assert.Equal(new[] { 1, 2 }, RunBat("-f:" + file.Replace(' ', '#'), "-pn:LabelPrinter", "-lpc:2", "-resn:1").Item2);
			Assert.Equal(3, SavedSerialNo(file));
		}

		[Fact]
		public void WithoutUpdateTheTemplateIsLeftUnchanged()
		{
			string file = CopySample("40");
			string before = File.ReadAllText(file);
			// With the counter update off, 40 prints and the file stays byte for byte the same.
			Assert.Equal(new[] { 40 }, RunBat("-f:" + file.Replace(' ', '#'), "-pn:LabelPrinter", "-usn:0").Item2);
			Assert.Equal(before, File.ReadAllText(file));
		}

		[Theory]
		[InlineData("/tmp/NoSuchTemplate.lbl", "LabelPrinter", "at yncTechControls.Controls.Designer.Open")]
		[InlineData(null, "NoSuchPrinter", "at yncTechControls.Controls.Designer.PrintPage")]
		public void AFailurePrintsNothingAndIsLogged(string file, string printer, string logged)
		{
			file = file ?? CopySample();
			// This is the same daily file name that LogHelper writes to. Only the text added after
			// the earlier length is searched, so older entries can't match.
			string log = Path.Combine(SystemConfig.LogsFolder, DateTime.Now.ToString("yyyyMMdd") + ".log");
			int logLength = File.Exists(log) ? File.ReadAllText(log).Length : 0;
			// Null means no job appeared within the 10 s wait.
			Assert.Null(RunBat("-f:" + file, "-pn:" + printer));
			Assert.Contains(logged, File.ReadAllText(log).Substring(logLength));
		}

		[Fact]
		public void RotatedPreviewTurnsThePageAsPrintingDoes()
		{
			Designer designer = new Designer { LabelPrintCount = 2 };
			designer.Open(CopySample());
			Bitmap upright = (Bitmap)designer.GetPreviewImage(2);
			designer.PrintRotation = 90;
			Bitmap turned = (Bitmap)designer.GetPreviewImage(2);
			Assert.Equal(new Size(upright.Height, upright.Width), turned.Size);
			// Two previews have left the counter at 1, showing that a preview does not advance it.
			Assert.Equal(1, designer.LabelConfigInstance.SerialNo);

			// Rotate270FlipNone undoes the 90 degree turn. The centres of dark pixels then have to
			// agree within 10 pixels.
			turned.RotateFlip(RotateFlipType.Rotate270FlipNone);
			PointF expected = InkCentre(upright), actual = InkCentre(turned);
			Assert.InRange(actual.X, expected.X - 10, expected.X + 10);
			Assert.InRange(actual.Y, expected.Y - 10, expected.Y + 10);
		}

		private static PointF InkCentre(Bitmap bitmap)
		{
			// Averages the positions of pixels darker than half brightness; a bitmap with no such
			// pixel gives NaN.
			float x = 0, y = 0, count = 0;
			for (int i = 0; i < bitmap.Width; i++)
				for (int j = 0; j < bitmap.Height; j++)
					if (bitmap.GetPixel(i, j).GetBrightness() < 0.5)
					{
						x += i;
						y += j;
						count++;
					}
			return new PointF(x / count, y / count);
		}
	}
}
