namespace yncTechControls.WebAPI.Model
{
	public class VersionInfo
	{
		/// <summary>The address of the update package.</summary>
		public string AppPackage { get; set; }
	}
}
