/// <summary>
/// Holds one shared Framework whose uiLayerName is read from the settings' uiLayerName entry.
/// </summary>
public static class ECSManager
{
    public class Framework
    {
        public string uiLayerName = (string)CGPreferences.settings["uiLayerName"];
    }

    public static Framework framework = new Framework();
}
