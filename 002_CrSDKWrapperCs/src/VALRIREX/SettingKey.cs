namespace VALRIREX
{
	/// <summary>
	/// Has no members here; any uint value can still be cast to it.
	/// </summary>
	public enum SettingKey : uint		// SettingKey (key of Get/SetDeviceSetting)
	{
	}

}
