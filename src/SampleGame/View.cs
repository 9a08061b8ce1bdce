
namespace SampleGame
{
    /// <summary>
    /// Class that should be used as the base for all classes that will
    /// work through the messaging system.
    /// </summary>
    public class View : Base, IView
    {
        /// <summary>
        /// Receives a message sent through the messaging system.
        /// </summary>
        /// <param name="message"></param>
        public virtual void OnMessage(IMessage message)
        {
        }
    }
}
