/// <summary>
/// Holds the data kept on the device.
/// </summary>
public class CGCore
{
    public class LocalData
    {
    }

    public static CGCore instance = new CGCore();

    public LocalData localData;
}
