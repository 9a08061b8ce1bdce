namespace calnobex
{
    /// <summary>
    /// Names of the events that the facade sends to its commands.
    /// </summary>
    public static class ControllerData
    {
        public const string kStartUp = "StartUp";
    }
}
