/*
 * Appends a timestamp, a note and the full exception text to a log file for the day, named
 * yyyyMMdd.log, in the Logs folder. The folder is created when it is missing.
 */
using System;
using System.IO;

namespace yncTechControls
{
	public class LogHelper
	{
		public static readonly LogHelper Current = new LogHelper();

		public void WriteError(Exception ex, string text)
		{
			Directory.CreateDirectory(SystemConfig.LogsFolder);
			string file = Path.Combine(SystemConfig.LogsFolder, DateTime.Now.ToString("yyyyMMdd") + ".log");
			File.AppendAllText(file, DateTime.Now + " " + text + Environment.NewLine + ex + Environment.NewLine);
		}
	}
}
