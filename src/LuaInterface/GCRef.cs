/*
 * Pairs a reference number, which starts at -1, with an optional name that starts as null.
 */
using System;

namespace LuaInterface
{
    public class GCRef
    {
        public int reference = -1;
        public String name = null;
    }
}
