namespace E_Label.Oem
{
	/// <summary>The brands the About dialog can show; the form's Text names one.</summary>
	public enum Symbol
	{
		KEL,
		YNC,
		BST,
		YNC_Y
	}
}
