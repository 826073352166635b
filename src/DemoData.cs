/// <summary>
/// Serializable record of a bool array and an int array, stored inside UserData for XML saving.
/// </summary>
[System.Serializable]
public class DemoData
{
	public bool[] Open_;
	public int[] Total_point;
}
