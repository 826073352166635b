/// <summary>
/// Root type that xml_read writes to and reads from XML, wrapping a DemoData created at
/// construction.
/// </summary>
[System.Serializable]
public class UserData
{
	public DemoData _iUser = new DemoData();
}
