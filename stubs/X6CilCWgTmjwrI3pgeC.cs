// Stand-in for the program's hidden-string helper: it decodes nothing and returns the key it is given.
namespace X6CilCWgTmjwrI3pgeC
{
	internal static class HvdenTWDTh22jkULJuq
	{
		internal static string GetStringByOffset(int offset)
		{
			return offset.ToString();
		}
	}
}
