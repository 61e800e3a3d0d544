/// <summary>
/// Serializable holder of login connection settings; every field, port included, is a string.
/// </summary>
[System.Serializable]
public class GMLoginInfo
{
	public string IP;
	public string Port;
	public string UserName;
	public string SDK;
	public string Key;
}
