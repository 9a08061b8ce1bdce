/*
 * Command derived from ControllerCommand whose Execute override ignores its message.
 */
using PureMVC.Patterns;

namespace calnobex
{
    public class SocketCommand : ControllerCommand
    {
        public override void Execute(IMessage message)
        {
           
        }
    }
}
