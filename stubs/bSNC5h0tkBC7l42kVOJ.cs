// Stand-in for the program's hidden-character helper: it decodes nothing and returns the key as a character.
namespace bSNC5h0tkBC7l42kVOJ
{
	internal static class S53Vh0DasfjvI7zFB6OH
	{
		internal static char coOoX7BBY(int key)
		{
			return (char)key;
		}
	}
}
