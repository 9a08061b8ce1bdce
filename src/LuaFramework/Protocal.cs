/*
 * Gives network event codes 101 to 105 for connect, exception, disconnect, message and internet as
 * int constants.
 */
using System;

namespace LuaFramework
{
    public class Protocal
    {
        public const int Connect = 101;
        public const int Exception = 102;
        public const int Disconnect = 103;
        public const int Message = 104;
        public const int Internet = 105;
    }
}
