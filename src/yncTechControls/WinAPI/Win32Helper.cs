/*
 * Opens an address by starting iexplore.exe directly, without the shell.
 */
using System;
using System.Diagnostics;

namespace yncTechControls.WinAPI
{
	public static class Win32Helper
	{
		public static void OpenIEDiagLink(string address, IntPtr owner)
		{
			Process.Start(new ProcessStartInfo("iexplore.exe", address) { UseShellExecute = false });
		}
	}
}
