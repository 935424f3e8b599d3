// Stand-in for the program's hidden-character helper: it decodes nothing and returns the key as a character.
namespace HiddenChars
{
	internal static class CharTable
	{
		internal static char GetChar(int key)
		{
			return (char)key;
		}
	}
}
