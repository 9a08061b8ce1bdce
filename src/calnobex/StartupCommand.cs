using PureMVC.Patterns;
using DG.Tweening;
using calnobex;

namespace calnobex
{
    /// <summary>
    /// Derives from ControllerCommand, so it can be run on the startup event.
    /// </summary>
    public class StartUpCommand : ControllerCommand
    {
        public override void Execute(IMessage message)
        {
           
        }
    }
}
