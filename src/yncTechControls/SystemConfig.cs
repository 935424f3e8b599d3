using System;
using System.Configuration;
using System.IO;

namespace yncTechControls
{
	public static class SystemConfig
	{
		public static string LabelRepoFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LabelRepo");

		public static string LogsFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");

		/// <summary>When true the Designer throws its errors instead of showing them in a message box.</summary>
		public static bool ThrowMessage { get; set; }

		public static string LicenseUrl => ConfigurationManager.AppSettings["LicenseUrl"];
	}
}
