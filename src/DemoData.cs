[System.Serializable]
public class DemoData
{
	public bool[] Open_;
}
