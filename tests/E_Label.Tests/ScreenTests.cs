/*
 * Checks that the editor and both viewer screens load the expected template into their Designer,
 * and that Launcher.exe logs an error it hits while running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using yncTechControls.Controls;
using yncTechControls.Forms.DeskTopForm;

namespace E_Label.Tests
{
	public class ScreenTests
	{
		private static LabelConfig Shown(Form form)
		{
			// Single throws unless exactly one Designer sits directly on the form.
			return form.Controls.OfType<Designer>().Single().LabelConfigInstance;
		}

		[Fact]
		public void EditorShowsTheTemplateItIsGiven()
		{
			string file = BatchPrintTests.CopySample("40");
			using (ELabel_New editor = new ELabel_New(file))
			{
				Assert.Equal(40, Shown(editor).SerialNo);
				Assert.StartsWith(Path.GetFileName(file), editor.Text);
			}
			// An empty path opens nothing, so the Designer keeps a new, empty LabelConfig.
			using (ELabel_New editor = new ELabel_New(""))
			{
				Assert.Empty(Shown(editor).Items);
			}
		}

		[Theory]
		[InlineData(typeof(frmLBUI01))]
		[InlineData(typeof(frmLBUI02))]
		public void ViewerShowsTheLabelOfTheRepository(System.Type screen)
		{
			// frmLBUI02 inherits the loading, so both types open LabelRepo/Sample.lbl when shown.
			using (frmLBUI01 viewer = (frmLBUI01)System.Activator.CreateInstance(screen))
			{
				viewer.ShowInTaskbar = true;
				viewer.LabelID = "Sample";
				viewer.IsInRunElabel = false;
				viewer.Show();
				Assert.Equal("Sample Label", Shown(viewer).Items[0].Text);
			}
		}

		[Fact]
		public void RunningScreenLogsItsError()
		{
			string launcher = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../src/Launcher/bin/Debug/net48"));
			string log = Path.Combine(Directory.CreateDirectory(Path.Combine(launcher, "Logs")).FullName, DateTime.Now.ToString("yyyyMMdd") + ".log");
			File.Delete(log);
			string file = BatchPrintTests.CopySample();
			// A font size of 0 makes the Font constructor throw ArgumentException when the label
			// is drawn.
			File.WriteAllText(file, File.ReadAllText(file).Replace("FontSize=\"14\"", "FontSize=\"0\""));
			using (Process process = Process.Start(new ProcessStartInfo("mono", "Launcher.exe \"" + file + "\"") { WorkingDirectory = launcher, UseShellExecute = false }))
			{
				// Waits up to 150 × 100 ms = 15 s for the day's log to appear, then kills the
				// process.
				for (int i = 0; i < 150 && !File.Exists(log); i++)
				{
					Thread.Sleep(100);
				}
				process.Kill();
				process.WaitForExit();
			}
			Assert.Contains("System.ArgumentException", File.ReadAllText(log));
		}
	}
}
