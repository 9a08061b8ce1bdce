/*
 * Lists bit flags, each a distinct power of two from 1 to 16, so they can be combined with |, and
 * None is 0.
 */
using System;

namespace LuaInterface
{
    [Flags]
    public enum InjectType {
        None,
        After = 1,
        Before = 2,
        Replace = 4,
        ReplaceWithPreInvokeBase = 8,
        ReplaceWithPostInvokeBase = 16
    }
}
