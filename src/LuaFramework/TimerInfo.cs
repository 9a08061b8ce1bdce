/*
 * Holds one timer's state: a tick count, stop and delete flags, a target Unity object and a class
 * name.
 */
using LuaInterface;
using System;
using UnityEngine;

namespace LuaFramework
{
    public class TimerInfo
    {
        public long tick;
        public bool stop;
        public bool delete;
        public UnityEngine.Object target;
        public string className;
    }
}
