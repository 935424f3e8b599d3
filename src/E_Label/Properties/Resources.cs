/*
 * Loads icons and images embedded under the E_Label.Properties. resource prefix. Each property
 * read opens the stream again and returns a new object, which the caller then owns.
 */
using System.Drawing;
using System.IO;

namespace E_Label.Properties
{
	/// <summary>The program's icons and images, embedded from this folder.</summary>
	internal static class Resources
	{
		internal static Icon logo => new Icon(Open("logo.ico"));

		internal static Icon logoync => new Icon(Open("logoync.ico"));

		internal static Icon logobst => new Icon(Open("logobst.ico"));

		internal static Icon logoyncredy => new Icon(Open("logoyncredy.ico"));

		internal static Bitmap logoab_new => new Bitmap(Open("logoab_new.png"));

		internal static Bitmap save => new Bitmap(Open("save.png"));

		private static Stream Open(string name)
		{
			return typeof(Resources).Assembly.GetManifestResourceStream("E_Label.Properties." + name);
		}
	}
}
