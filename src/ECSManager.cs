public static class ECSManager
{
    public class Framework
    {
        public string uiLayerName = "UI";
    }

    public static Framework framework = new Framework();
}
