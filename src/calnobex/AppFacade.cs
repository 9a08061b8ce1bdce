using PureMVC.Patterns;
using calnobex;

namespace calnobex
{
    /// <summary>
    /// A concrete Facade class for the application.
    /// </summary>
    public class AppFacade : Facade
    {
        public AppFacade()
        {
        }

        /// <summary>
        /// Singleton Factory method.
        /// </summary>
        public static new AppFacade Instance
        {
            get
            {
                // GetInstance calls the factory to create the single instance, which it also
                // stores in _instance; the result is cast back to AppFacade.
                return GetInstance(() => _instance = new AppFacade()) as AppFacade;
            }
        }

        protected override void InitFramework()
        {
            base.InitFramework();
            RegisterCommand(ControllerData.kStartUp, typeof(StartUpCommand));
        }

        public void StartUp()
        {
            // Any command registered for kStartUp runs from this call.
            SendEvent(ControllerData.kStartUp);
        }

        /// Singleton Pattern
        private static AppFacade _instance;
    }
}
