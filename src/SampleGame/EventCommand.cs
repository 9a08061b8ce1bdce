/*
 * Command whose Execute ignores the message it receives, doing nothing.
 */
using PureMVC.Patterns;
using calnobex;

namespace SampleGame
{
    public class EventCommand : ControllerCommand
    {
        public override void Execute(IMessage message)
        {
           
        }
    }
}
