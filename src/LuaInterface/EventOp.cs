/*
 * Names an operation on an event: none, add or subtract.
 */
using System.Linq.Expressions;

namespace LuaInterface
{
    public enum EventOp
    {
        None,
        Add,
        Sub,
    }
}
