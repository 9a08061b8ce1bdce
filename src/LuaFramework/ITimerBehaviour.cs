/*
 * Defines the single TimerUpdate hook that timer-driven objects implement.
 */
using UnityEngine;

namespace LuaFramework
{
    public interface ITimerBehaviour
    {
        void TimerUpdate();
    }
}
