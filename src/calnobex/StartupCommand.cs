/*
 * Runs when AppFacade.StartUp sends the startup event, which InitFramework binds to this command.
 * It registers each manager type on the facade singleton under its name constant.
 */
using PureMVC.Patterns;
using DG.Tweening;
using calnobex;
using LuaFramework;

namespace calnobex
{
    public class StartUpCommand : ControllerCommand
    {
        public override void Execute(IMessage message)
        {
            AppFacade facade = AppFacade.Instance;
            facade.AddManager<LuaManager>(ManagerName.Lua);
            facade.AddManager<GameManager>(ManagerName.Game);
            facade.AddManager<PanelManager>(ManagerName.Panel);
            facade.AddManager<ResourceManager>(ManagerName.Resource);
            facade.AddManager<NetworkManager>(ManagerName.Network);
            facade.AddManager<SoundManager>(ManagerName.Sound);
            facade.AddManager<ThreadManager>(ManagerName.Thread);
            facade.AddManager<ObjectPoolManager>(ManagerName.ObjectPool);
            // ObjectPoolManager is registered a second time here, under the pool name constant.
            facade.AddManager<ObjectPoolManager>(PoolManagerName.Pool);
        }
    }
}
