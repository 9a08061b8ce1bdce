/*
 * Base command whose virtual Execute does nothing unless a subclass overrides it.
 */
using PureMVC.Patterns;

namespace calnobex
{
    public class ControllerCommand : ICommand
    {
        public virtual void Execute(IMessage message)
        {
        }
    }
}
