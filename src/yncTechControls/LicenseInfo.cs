namespace yncTechControls
{
	public class LicenseInfo
	{
		public string LicenseKey { get; set; }

		/// <summary>What the licence authorises, such as Multi User.</summary>
		public string Authorized { get; set; }
	}
}
