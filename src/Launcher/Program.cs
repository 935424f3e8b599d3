/*
 * Serves as the startup entry point. It first ensures the label repository and logs folders exist,
 * logging any failure and carrying on. With two or more arguments, it reads a label id and a
 * screen name from prefixed arguments and runs frmLBUI01 or frmLBUI02 on its own. Otherwise, the
 * first argument, if any, is a file name; one special value instead refreshes shell file
 * associations. Control then goes either to an instance that is already running or to a new
 * ELabel_New window. Startup errors are reported in a message box with their stack trace.
 */
using E_Label;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using yncTechControls;
using yncTechControls.Forms.DeskTopForm;

namespace Launcher
{
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	internal static class Program
	{
		private enum ShellChangeEvent
		{
			AssociationChanged = 0x08000000
		}

		private enum ShellChangeFlags
		{
			IdList = 0
		}

		[DllImport("shell32.dll", EntryPoint = "SHChangeNotify")]
		private static extern void SHChangeNotify(ShellChangeEvent eventId, ShellChangeFlags flags, IntPtr item1, IntPtr item2);

		[DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
		private static extern bool SetProcessDPIAware();

		[DllImport("user32.dll", EntryPoint = "ShowWindow")]
		private static extern bool ShowWindow(IntPtr hWnd, int cmdShow);

		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "SendMessageA")]
		private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// The handler reports exceptions thrown on the UI thread while a form's message loop
			// runs; the catch in Main covers only code that runs directly in Main.
			Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
			try
			{
				if (!Directory.Exists(SystemConfig.LabelRepoFolder))
				{
					Directory.CreateDirectory(SystemConfig.LabelRepoFolder);
				}
				if (!Directory.Exists(SystemConfig.LogsFolder))
				{
					Directory.CreateDirectory(SystemConfig.LogsFolder);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Current.WriteError(ex, "");
			}
			string fileName = string.Empty;
			try
			{
				// Only two or more arguments select label mode; a single argument is treated as a
				// file name.
				if (args.Length > 1)
				{
					string labelId = "";
					string screen = "";
					foreach (string arg in args)
					{
						if (arg.StartsWith(HiddenStrings.StringTable.GetStringByOffset(-2059155743 ^ -2059154315)))
						{
							// For an argument of the form prefix:value:rest, only value is kept.
							// An argument with no colon makes [1] throw IndexOutOfRangeException,
							// which the outer catch reports. A later matching argument overwrites
							// an earlier one.
							labelId = arg.Split(new char[]
							{
								':'
							})[1];
						}
						else if (arg.StartsWith(HiddenStrings.StringTable.GetStringByOffset(-339722623 ^ -339725279)))
						{
							screen = arg.Split(new char[]
							{
								':'
							})[1];
						}
					}
					// Upper-casing makes the screen match case-insensitive; labelId stays "" if no
					// matching argument was given.
					if (screen.ToUpper().Equals(HiddenStrings.StringTable.GetStringByOffset(unchecked(1514858808 - -1552096366) ^ -1228009706)))
					{
						Application.Run(new frmLBUI01
						{
							ShowInTaskbar = true,
							LabelID = labelId,
							IsInRunElabel = false
						});
					}
					else if (screen.ToUpper().Equals(HiddenStrings.StringTable.GetStringByOffset(837606542 << 6 ^ 2067212608)))
					{
						Application.Run(new frmLBUI02
						{
							ShowInTaskbar = true,
							LabelID = labelId,
							IsInRunElabel = false
						});
					}
					else
					{
						// No window is opened when the screen name matches neither form, so the
						// process ends after this message.
						MessageBox.Show(HiddenStrings.StringTable.GetStringByOffset(1578230687 ^ 1578232143));
					}
				}
				else
				{
					if (args.Length != 0)
					{
						fileName = args[0];
						if (fileName.Equals(HiddenStrings.StringTable.GetStringByOffset(837606542 << 6 ^ 2067212644)))
						{
							// The association-changed event is sent with both item pointers zero,
							// and fileName is cleared so ELabel_New starts with no file.
							Program.SHChangeNotify(ShellChangeEvent.AssociationChanged, ShellChangeFlags.IdList, IntPtr.Zero, IntPtr.Zero);
							fileName = "";
						}
					}
					Process process = Program.FindRunningInstance();
					if (process != null)
					{
						Program.ActivateRunningInstance(process, fileName);
					}
					else
					{
						Application.Run(new ELabel_New(fileName));
					}
				}
			}
			catch (Exception ex)
			{
				// The message text, a separator from the string table and the stack trace are
				// joined into one string.
				MessageBox.Show(ex.Message + HiddenStrings.StringTable.GetStringByOffset(1115903310 ^ 1115902100) + ex.StackTrace);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			LogHelper.Current.WriteError(e.Exception, "");
			// Uses the same message format as the catch in Main, and also writes the exception to
			// the log first.
			MessageBox.Show(e.Exception.Message + HiddenStrings.StringTable.GetStringByOffset(1115903310 ^ 1115902100) + e.Exception.StackTrace);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Process FindRunningInstance()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ActivateRunningInstance(Process process, string fileName)
		{
		}
	}
}
