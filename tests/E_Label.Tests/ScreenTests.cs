using System.IO;
using System.Linq;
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
			using (frmLBUI01 viewer = (frmLBUI01)System.Activator.CreateInstance(screen))
			{
				viewer.ShowInTaskbar = true;
				viewer.LabelID = "Sample";
				viewer.IsInRunElabel = false;
				viewer.Show();
				Assert.Equal("Sample Label", Shown(viewer).Items[0].Text);
			}
		}
	}
}
