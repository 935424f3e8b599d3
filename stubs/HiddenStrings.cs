// Stand-in for the program's hidden-string helper: it decodes nothing and returns the key it is given.
namespace HiddenStrings
{
	internal static class StringTable
	{
		internal static string GetStringByOffset(int offset)
		{
			return offset.ToString();
		}
	}
}
