namespace LuaInterface
{/*
        LUA_GCSTOP,	        停止垃圾收集器
        LUA_GCRESTART,	    重启垃圾收集器
        LUA_GCCOLLECT,	    做一次完整的垃圾收集循环
        LUA_GCCOUNT,	    以K字节数为单位返回当前lua中使用内存数。参数no_e用不上，值为0
        LUA_GCCOUNTB,	    返回当前lua中使用内存数余除1024的余数
        LUA_GCSTEP,	        手动指定GC执行了一步。1~10会使得一次完整的GC循环
        LUA_GCSETPAUSE,	    指定调整GC的最大 收集和开始一个新的收集周期的间隔。
        LUA_GCSETSTEPMUL    LUA_GCSETSTEPMUL设置正比于步长的收集器速度，分配内存的速度，大的值会导致大的收集步
                          （可能到整个周期）, 小的值（最小的设置1）导致长的周期，多数小于默认值200已经是一个错误。
                          允许设置到负值，代表着慢速回收。    */
    public enum LuaGCOptions {
        /// <summary>
        /// Values 0 to 7 follow Lua's lua_gc option codes in this order, so the members must not be
        /// reordered.
        /// </summary>
        LUA_GCSTOP,
        LUA_GCRESTART,
        LUA_GCCOLLECT,
        /// <summary>
        /// Total bytes equal COUNT*1024 + COUNTB; for example, 3 and 200 give 3272.
        /// </summary>
        LUA_GCCOUNT,
        LUA_GCCOUNTB,
        LUA_GCSTEP,
        LUA_GCSETPAUSE,
        LUA_GCSETSTEPMUL
    }
}
