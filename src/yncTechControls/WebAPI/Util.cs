using System;
using System.IO;
using System.Net;

namespace yncTechControls.WebAPI
{
	public static class Util
	{
		/// <summary>Downloads the package into the temporary folder under its own file name.</summary>
		public static void DownloadUpgrade(string address)
		{
			using (WebClient client = new WebClient())
			{
				client.DownloadFile(address, Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(address).LocalPath)));
			}
		}
	}
}
