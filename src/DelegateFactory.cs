/*
 * Bridges Lua functions to typed CLR delegates for a fixed set of delegate types. Each nested
 * *_Event class holds a Lua function and an optional self table, and offers Call and CallWithSelf
 * methods whose signatures match one delegate type. Each method runs the Lua function through
 * BeginPCall, the pushes, PCall and EndPCall, and converts any return value back to the CLR type.
 * A factory instance method wraps one of those two methods in the real delegate, and Register maps
 * each delegate Type to its factory in the static dict. CreateDelegate builds dict on first use
 * and looks the factory up by type, while RemoveDelegate detaches Lua-backed entries from a
 * multicast delegate.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DG.Tweening;
using LuaInterface;

public class DelegateFactory
{
    /// <summary>
    /// Signature every factory stored in dict shares: func is the Lua function to wrap, self is the
    /// table passed as the first Lua argument, and flag picks the event's CallWithSelf (true) or
    /// Call (false). CreateDelegate always passes flag as self != null, so code that calls a
    /// factory directly must keep that pairing itself.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// Wraps a Lua function as System.Action. Both methods push nothing except an optional self,
    /// run the function and read no result. Afterwards they invoke whatever delegate getDelegate
    /// returned, if it returned one.
    /// </summary>
    private class System_Action_Event : LuaDelegate
    {
        /// <summary>
        /// Plain variant, bound when no self table was supplied: the Lua function is called with
        /// zero arguments. If PCall throws, the catch rethrows and the follow-up delegate below
        /// never runs, so it fires only after a Lua call that returned normally.
        /// </summary>
        public void Call()
        {
            // Call asks getDelegate for slot 1 and CallWithSelf asks for slot 2. The delegate is
            // fetched before the Lua call but invoked only after it.
            Action act = (Action)translator.getDelegate(luaState, 1);

            try
            {
                // BeginPCall opens the call before anything is pushed, PCall runs it, and EndPCall
                // closes it. Every wrapper in this class keeps that order, with all pushes falling
                // between the first two steps.
                func.BeginPCall();
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            // Skipped when getDelegate gave null. It sits after EndPCall and outside the try, so
            // an exception it throws reaches the caller without passing through the catch above.
            if (act != null)
            {
                act();
            }
        }

        /// <summary>
        /// Self-passing variant: self is pushed right after BeginPCall and before any argument. The
        /// Lua function therefore receives the table as its first parameter, which is the layout a
        /// function declared with colon syntax expects.
        /// </summary>
        public void CallWithSelf()
        {
            Action act = (Action)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                // This is the only value Lua receives here. In wrappers that take arguments,
                // moving this push after an argument push would shift every Lua parameter by one.
                func.Push(self);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act();
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Predicate&lt;int&gt;. Lua receives the int, and its result, read
    /// with CheckBoolean, becomes the predicate's answer.
    /// </summary>
    private class System_Predicate_int_Event : LuaDelegate
    {
        public bool Call(int param0)
        {
            Predicate<int> act = (Predicate<int>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                // The result is copied into ret between PCall and EndPCall, while the returned
                // value is still on the Lua stack. It is returned only after EndPCall has closed
                // the call.
                bool ret = func.CheckBoolean();
                func.EndPCall();
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same as Call, except Lua receives (self, param0). Leaving out the self push would hand
        /// param0 to the parameter meant for the table.
        /// </summary>
        public bool CallWithSelf(int param0)
        {
            Predicate<int> act = (Predicate<int>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                bool ret = func.CheckBoolean();
                func.EndPCall();
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Func&lt;int, int&gt;: one int goes to Lua and the returned number is
    /// narrowed back to int.
    /// </summary>
    private class System_Func_int_int_Event : LuaDelegate
    {
        public int Call(int param0)
        {
            Func<int, int> act = (Func<int, int>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                // CheckNumber yields a double, and the explicit cast truncates toward zero. A Lua
                // result of 7.9 gives 7 and -7.9 gives -7, so Lua code that wants rounding must
                // round before returning.
                int ret = (int)func.CheckNumber();
                func.EndPCall();
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives (self, param0); the result is narrowed to int exactly as in Call.
        /// </summary>
        public int CallWithSelf(int param0)
        {
            Func<int, int> act = (Func<int, int>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                int ret = (int)func.CheckNumber();
                func.EndPCall();
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Action&lt;int&gt;. The int is pushed once for Lua, and after the Lua
    /// call finishes it is passed unchanged to the delegate from getDelegate, if there is one.
    /// </summary>
    private class System_Action_int_Event : LuaDelegate
    {
        public void Call(int param0)
        {
            Action<int> act = (Action<int>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                // param0 is a value-type int, so this delegate sees the same value the caller
                // supplied, whatever the Lua function did.
                act(param0);
            }
        }

        /// <summary>
        /// Self-passing variant: Lua receives (self, param0), while the follow-up delegate still
        /// gets only param0.
        /// </summary>
        public void CallWithSelf(int param0)
        {
            Action<int> act = (Action<int>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Comparison&lt;int&gt;, so Lua decides sort order. Lua receives the
    /// two ints in order and should return a number whose sign follows the Comparison convention:
    /// negative when param0 sorts first, zero when the two are equal, positive otherwise.
    /// </summary>
    private class System_Comparison_int_Event : LuaDelegate
    {
        public int Call(int param0, int param1)
        {
            Comparison<int> act = (Comparison<int>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.Push(param1);
                func.PCall();
                // The int cast drops any fraction, which can turn a small result into zero. Both
                // 0.5 and -0.5 become 0 and the pair is then treated as equal, so Lua should
                // return whole numbers such as -1, 0 and 1.
                int ret = (int)func.CheckNumber();
                func.EndPCall();
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives (self, param0, param1). The push order fixes the Lua parameter order, so
        /// swapping the two argument pushes would invert the sort.
        /// </summary>
        public int CallWithSelf(int param0, int param1)
        {
            Comparison<int> act = (Comparison<int>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.Push(param1);
                func.PCall();
                int ret = (int)func.CheckNumber();
                func.EndPCall();
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as the parameterless UnityEngine.Events.UnityAction. The flow matches
    /// the System.Action wrapper, including the follow-up delegate that runs only after a Lua call
    /// that did not throw.
    /// </summary>
    private class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public void Call()
        {
            UnityEngine.Events.UnityAction act = (UnityEngine.Events.UnityAction)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                // Invoked with no arguments once EndPCall has closed the Lua call.
                act();
            }
        }

        /// <summary>
        /// Lua receives only self; nothing else is pushed.
        /// </summary>
        public void CallWithSelf()
        {
            UnityEngine.Events.UnityAction act = (UnityEngine.Events.UnityAction)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act();
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOTween's TweenCallback, a void callback with no arguments. Lua
    /// therefore sees either no parameters or only self.
    /// </summary>
    private class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        public void Call()
        {
            TweenCallback act = (TweenCallback)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                // Runs after the Lua function, and only when getDelegate produced a delegate.
                act();
            }
        }

        public void CallWithSelf()
        {
            TweenCallback act = (TweenCallback)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act();
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;float&gt;, the getter DOTween calls to read a tweened
    /// value. Lua takes no arguments besides an optional self, and returns the current value as a
    /// number.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        public float Call()
        {
            DG.Tweening.Core.DOGetter<float> act = (DG.Tweening.Core.DOGetter<float>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // The double from Lua is narrowed to float, so a Lua value such as 0.1 comes back
                // as the nearest float rather than exactly.
                float ret = (float)func.CheckNumber();
                func.EndPCall();

                // The return follows EndPCall, so the call is closed before control leaves. ret
                // already holds the value read off the stack.
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives only self and returns the value; the float narrowing is the same as in
        /// Call.
        /// </summary>
        public float CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<float> act = (DG.Tweening.Core.DOGetter<float>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                float ret = (float)func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;float&gt;, which DOTween calls with each new
    /// interpolated value. Lua receives that float, and nothing it returns is read.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        public void Call(float param0)
        {
            DG.Tweening.Core.DOSetter<float> act = (DG.Tweening.Core.DOSetter<float>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                // Receives the same float Lua was given, after the Lua setter has run.
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0), the shape of a Lua method acting as a setter.
        /// </summary>
        public void CallWithSelf(float param0)
        {
            DG.Tweening.Core.DOSetter<float> act = (DG.Tweening.Core.DOSetter<float>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;double&gt;; the Lua number is returned at full double
    /// precision.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
    {
        public double Call()
        {
            DG.Tweening.Core.DOGetter<double> act = (DG.Tweening.Core.DOGetter<double>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // No cast is needed here, unlike in the float and integer getters, because
                // CheckNumber already returns a double.
                double ret = func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Identical to Call apart from the self push before PCall.
        /// </summary>
        public double CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<double> act = (DG.Tweening.Core.DOGetter<double>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                double ret = func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;double&gt;. The double is pushed as is, then handed to
    /// the follow-up delegate if getDelegate returned one.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
    {
        public void Call(double param0)
        {
            DG.Tweening.Core.DOSetter<double> act = (DG.Tweening.Core.DOSetter<double>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(double param0)
        {
            DG.Tweening.Core.DOSetter<double> act = (DG.Tweening.Core.DOSetter<double>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;int&gt;. The returned number is truncated toward zero,
    /// so a Lua value of 3.99 makes the tween read 3.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        public int Call()
        {
            DG.Tweening.Core.DOGetter<int> act = (DG.Tweening.Core.DOGetter<int>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // Fractions are dropped here, so a Lua getter that returns an interpolated value
                // loses everything after the decimal point.
                int ret = (int)func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same truncation as Call; only the self push differs.
        /// </summary>
        public int CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<int> act = (DG.Tweening.Core.DOGetter<int>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                int ret = (int)func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;int&gt;. Each int DOTween produces is pushed to Lua,
    /// then passed to the delegate from getDelegate when one is present.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public void Call(int param0)
        {
            DG.Tweening.Core.DOSetter<int> act = (DG.Tweening.Core.DOSetter<int>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(int param0)
        {
            DG.Tweening.Core.DOSetter<int> act = (DG.Tweening.Core.DOSetter<int>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;uint&gt;. The Lua result should lie between 0 and
    /// uint.MaxValue; inside that range the cast truncates, so 12.7 gives 12.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public uint Call()
        {
            DG.Tweening.Core.DOGetter<uint> act = (DG.Tweening.Core.DOGetter<uint>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // Narrowing from double to uint. Keeping the Lua value non-negative and below 2^32
                // keeps the conversion exact apart from the dropped fraction.
                uint ret = (uint)func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public uint CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<uint> act = (DG.Tweening.Core.DOGetter<uint>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                uint ret = (uint)func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;uint&gt;. The value reaches Lua through func.Push and
    /// then goes to the follow-up delegate, if any.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public void Call(uint param0)
        {
            DG.Tweening.Core.DOSetter<uint> act = (DG.Tweening.Core.DOSetter<uint>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(uint param0)
        {
            DG.Tweening.Core.DOSetter<uint> act = (DG.Tweening.Core.DOSetter<uint>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;long&gt;. The value travels as a double, so integers
    /// larger in magnitude than 2^53 cannot be returned exactly: 2^53 + 1 from Lua arrives already
    /// rounded, before the cast to long.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public long Call()
        {
            DG.Tweening.Core.DOGetter<long> act = (DG.Tweening.Core.DOGetter<long>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // The cast truncates toward zero like the int getter, so -2.5 becomes -2.
                long ret = (long)func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same as Call, with self pushed first.
        /// </summary>
        public long CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<long> act = (DG.Tweening.Core.DOGetter<long>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                long ret = (long)func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;long&gt;. The long is pushed with func.Push, then
    /// forwarded to the follow-up delegate if getDelegate returned one.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public void Call(long param0)
        {
            DG.Tweening.Core.DOSetter<long> act = (DG.Tweening.Core.DOSetter<long>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(long param0)
        {
            DG.Tweening.Core.DOSetter<long> act = (DG.Tweening.Core.DOSetter<long>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;ulong&gt;. The Lua result should be non-negative, and
    /// like the long getter it passes through a double, so values above 2^53 are not exact.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public ulong Call()
        {
            DG.Tweening.Core.DOGetter<ulong> act = (DG.Tweening.Core.DOGetter<ulong>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // Truncation toward zero applies here too, so 9.9 yields 9.
                ulong ret = (ulong)func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public ulong CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<ulong> act = (DG.Tweening.Core.DOGetter<ulong>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                ulong ret = (ulong)func.CheckNumber();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;ulong&gt;, passing each value first to Lua and then to
    /// the follow-up delegate.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public void Call(ulong param0)
        {
            DG.Tweening.Core.DOSetter<ulong> act = (DG.Tweening.Core.DOSetter<ulong>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(ulong param0)
        {
            DG.Tweening.Core.DOSetter<ulong> act = (DG.Tweening.Core.DOSetter<ulong>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;string&gt;. The current string comes back from Lua and
    /// is read with CheckString.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public string Call()
        {
            DG.Tweening.Core.DOGetter<string> act = (DG.Tweening.Core.DOGetter<string>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // Read between PCall and EndPCall, the window in which the returned value is still
                // on the stack, as in every getter here.
                string ret = func.CheckString();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same as Call, with self as Lua's first parameter.
        /// </summary>
        public string CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<string> act = (DG.Tweening.Core.DOGetter<string>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                string ret = func.CheckString();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;string&gt;. The string goes to Lua and then to the
    /// follow-up delegate, if getDelegate yields one.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public void Call(string param0)
        {
            DG.Tweening.Core.DOSetter<string> act = (DG.Tweening.Core.DOSetter<string>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(string param0)
        {
            DG.Tweening.Core.DOSetter<string> act = (DG.Tweening.Core.DOSetter<string>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;Vector2&gt;. The result is not read through func; it is
    /// converted straight from the top of the Lua stack with ToLua.ToVector2 at index -1.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public UnityEngine.Vector2 Call()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> act = (DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // Index -1 is the top of the stack, where PCall leaves the returned value. This
                // read has to stay before EndPCall.
                UnityEngine.Vector2 ret = ToLua.ToVector2(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Self-passing variant. The read at -1 still finds the result, because the call consumes
        /// self along with the other arguments.
        /// </summary>
        public UnityEngine.Vector2 CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> act = (DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                UnityEngine.Vector2 ret = ToLua.ToVector2(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;Vector2&gt;. The vector is pushed with func.Push for
    /// Lua, then passed to the follow-up delegate if one exists.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public void Call(UnityEngine.Vector2 param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> act = (DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> act = (DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;Vector3&gt;, converting the result at the top of the
    /// stack with ToLua.ToVector3.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public UnityEngine.Vector3 Call()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> act = (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // Reads the value PCall left on top of the stack, using the same pattern as the
                // Vector2 getter.
                UnityEngine.Vector3 ret = ToLua.ToVector3(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives only self.
        /// </summary>
        public UnityEngine.Vector3 CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> act = (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                UnityEngine.Vector3 ret = ToLua.ToVector3(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;Vector3&gt;. It is called with each interpolated vector,
    /// which goes to Lua and then to the follow-up delegate.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public void Call(UnityEngine.Vector3 param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> act = (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(UnityEngine.Vector3 param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> act = (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;Vector4&gt;, converting the top-of-stack result with
    /// ToLua.ToVector4.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public UnityEngine.Vector4 Call()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> act = (DG.Tweening.Core.DOGetter<UnityEngine.Vector4>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // Read before EndPCall, like the other struct getters.
                UnityEngine.Vector4 ret = ToLua.ToVector4(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Self-passing variant of the Vector4 getter.
        /// </summary>
        public UnityEngine.Vector4 CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> act = (DG.Tweening.Core.DOGetter<UnityEngine.Vector4>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                UnityEngine.Vector4 ret = ToLua.ToVector4(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;Vector4&gt;, pushing the four-component vector as the
    /// single Lua argument.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public void Call(UnityEngine.Vector4 param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> act = (DG.Tweening.Core.DOSetter<UnityEngine.Vector4>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0); the follow-up delegate gets param0 alone.
        /// </summary>
        public void CallWithSelf(UnityEngine.Vector4 param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> act = (DG.Tweening.Core.DOSetter<UnityEngine.Vector4>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;Quaternion&gt;, converting the top-of-stack result with
    /// ToLua.ToQuaternion.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public UnityEngine.Quaternion Call()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> act = (DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // The Lua value is turned into a Quaternion here, before EndPCall closes the call.
                UnityEngine.Quaternion ret = ToLua.ToQuaternion(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Self-passing variant of the Quaternion getter.
        /// </summary>
        public UnityEngine.Quaternion CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> act = (DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                UnityEngine.Quaternion ret = ToLua.ToQuaternion(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;Quaternion&gt;. Each rotation DOTween produces is pushed
    /// to Lua, then given to the follow-up delegate.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public void Call(UnityEngine.Quaternion param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> act = (DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(UnityEngine.Quaternion param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> act = (DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;Color&gt;, converting the top-of-stack result with
    /// ToLua.ToColor.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
    {
        public UnityEngine.Color Call()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Color> act = (DG.Tweening.Core.DOGetter<UnityEngine.Color>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // Conversion happens while the returned value is still on the stack.
                UnityEngine.Color ret = ToLua.ToColor(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Self-passing variant of the Color getter.
        /// </summary>
        public UnityEngine.Color CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Color> act = (DG.Tweening.Core.DOGetter<UnityEngine.Color>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                UnityEngine.Color ret = ToLua.ToColor(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;Color&gt;. The color goes to Lua as one argument, then
    /// to the follow-up delegate.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
    {
        public void Call(UnityEngine.Color param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Color> act = (DG.Tweening.Core.DOSetter<UnityEngine.Color>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(UnityEngine.Color param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Color> act = (DG.Tweening.Core.DOSetter<UnityEngine.Color>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;Rect&gt;, converting the top-of-stack result with
    /// ToLua.ToRect.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public UnityEngine.Rect Call()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> act = (DG.Tweening.Core.DOGetter<UnityEngine.Rect>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // Read before EndPCall, as in the other struct getters.
                UnityEngine.Rect ret = ToLua.ToRect(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Self-passing variant of the Rect getter.
        /// </summary>
        public UnityEngine.Rect CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> act = (DG.Tweening.Core.DOGetter<UnityEngine.Rect>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                UnityEngine.Rect ret = ToLua.ToRect(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;Rect&gt;. The rect goes to Lua and then to the follow-up
    /// delegate.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public void Call(UnityEngine.Rect param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> act = (DG.Tweening.Core.DOSetter<UnityEngine.Rect>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(UnityEngine.Rect param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> act = (DG.Tweening.Core.DOSetter<UnityEngine.Rect>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOGetter&lt;RectOffset&gt;. RectOffset is a class, not a struct, so
    /// the result is fetched as an object with translator.GetObject and then cast.
    /// </summary>
    private class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public UnityEngine.RectOffset Call()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> act = (DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // If Lua returns a CLR object of another type, the cast throws
                // InvalidCastException, which the catch rethrows.
                UnityEngine.RectOffset ret = (UnityEngine.RectOffset)translator.GetObject(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Self-passing variant; the object read and cast are the same as in Call.
        /// </summary>
        public UnityEngine.RectOffset CallWithSelf()
        {
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> act = (DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                UnityEngine.RectOffset ret = (UnityEngine.RectOffset)translator.GetObject(luaState, -1);
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as DOSetter&lt;RectOffset&gt;. The same RectOffset reference goes to
    /// Lua and then to the follow-up delegate.
    /// </summary>
    private class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public void Call(UnityEngine.RectOffset param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> act = (DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(UnityEngine.RectOffset param0)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> act = (DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Camera.CameraCallback. The camera is pushed as the only Lua
    /// argument.
    /// </summary>
    private class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public void Call(UnityEngine.Camera param0)
        {
            UnityEngine.Camera.CameraCallback act = (UnityEngine.Camera.CameraCallback)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives (self, camera).
        /// </summary>
        public void CallWithSelf(UnityEngine.Camera param0)
        {
            UnityEngine.Camera.CameraCallback act = (UnityEngine.Camera.CameraCallback)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Application.AdvertisingIdentifierCallback. Lua receives three values
    /// in parameter order: a string, a bool and a string.
    /// </summary>
    private class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public void Call(string param0, bool param1, string param2)
        {
            UnityEngine.Application.AdvertisingIdentifierCallback act = (UnityEngine.Application.AdvertisingIdentifierCallback)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                // The bool is pushed directly onto luaState with lua_pushboolean, between the two
                // func.Push calls, so it still lands in the middle slot.
                LuaDLL.lua_pushboolean(luaState, param1);
                func.Push(param2);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives (self, param0, param1, param2); self occupies the first slot, so each later
        /// value moves up by one.
        /// </summary>
        public void CallWithSelf(string param0, bool param1, string param2)
        {
            UnityEngine.Application.AdvertisingIdentifierCallback act = (UnityEngine.Application.AdvertisingIdentifierCallback)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                LuaDLL.lua_pushboolean(luaState, param1);
                func.Push(param2);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Application.LowMemoryCallback, a callback with no arguments.
    /// </summary>
    private class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        public void Call()
        {
            UnityEngine.Application.LowMemoryCallback act = (UnityEngine.Application.LowMemoryCallback)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives only self.
        /// </summary>
        public void CallWithSelf()
        {
            UnityEngine.Application.LowMemoryCallback act = (UnityEngine.Application.LowMemoryCallback)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Application.LogCallback. Lua receives the log message, the stack
    /// trace and the LogType, in that order.
    /// </summary>
    private class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public void Call(string param0, string param1, UnityEngine.LogType param2)
        {
            UnityEngine.Application.LogCallback act = (UnityEngine.Application.LogCallback)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.Push(param1);
                // The LogType enum value goes through func.Push like the two strings before it.
                func.Push(param2);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives (self, message, stack trace, type).
        /// </summary>
        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
        {
            UnityEngine.Application.LogCallback act = (UnityEngine.Application.LogCallback)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.Push(param1);
                func.Push(param2);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Action&lt;bool&gt;. Lua receives the bool, and the follow-up
    /// delegate then gets the same value.
    /// </summary>
    private class System_Action_bool_Event : LuaDelegate
    {
        public void Call(bool param0)
        {
            Action<bool> act = (Action<bool>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(bool param0)
        {
            Action<bool> act = (Action<bool>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Func&lt;bool&gt;. No arguments are pushed, and the Lua result read
    /// with CheckBoolean is returned.
    /// </summary>
    private class System_Func_bool_Event : LuaDelegate
    {
        public bool Call()
        {
            Func<bool> act = (Func<bool>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                // Copied out before EndPCall, then returned after it, as in the other
                // value-returning wrappers.
                bool ret = func.CheckBoolean();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives only self; the result is read as in Call.
        /// </summary>
        public bool CallWithSelf()
        {
            Func<bool> act = (Func<bool>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                bool ret = func.CheckBoolean();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as AudioClip.PCMReaderCallback, whose float[] is the sample buffer
    /// Unity passes in. The array goes to Lua, and the same reference then goes to the follow-up
    /// delegate.
    /// </summary>
    private class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public void Call(float[] param0)
        {
            UnityEngine.AudioClip.PCMReaderCallback act = (UnityEngine.AudioClip.PCMReaderCallback)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                // Gets the caller's array reference, after the Lua function has run.
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, buffer).
        /// </summary>
        public void CallWithSelf(float[] param0)
        {
            UnityEngine.AudioClip.PCMReaderCallback act = (UnityEngine.AudioClip.PCMReaderCallback)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as AudioClip.PCMSetPositionCallback. The new sample position is pushed
    /// as a single int.
    /// </summary>
    private class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public void Call(int param0)
        {
            UnityEngine.AudioClip.PCMSetPositionCallback act = (UnityEngine.AudioClip.PCMSetPositionCallback)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, position); the follow-up delegate gets only the position.
        /// </summary>
        public void CallWithSelf(int param0)
        {
            UnityEngine.AudioClip.PCMSetPositionCallback act = (UnityEngine.AudioClip.PCMSetPositionCallback)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Action&lt;AsyncOperation&gt;. The operation object goes to Lua, then
    /// to the follow-up delegate if one exists.
    /// </summary>
    private class System_Action_UnityEngine_AsyncOperation_Event : LuaDelegate
    {
        public void Call(UnityEngine.AsyncOperation param0)
        {
            Action<UnityEngine.AsyncOperation> act = (Action<UnityEngine.AsyncOperation>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, operation).
        /// </summary>
        public void CallWithSelf(UnityEngine.AsyncOperation param0)
        {
            Action<UnityEngine.AsyncOperation> act = (Action<UnityEngine.AsyncOperation>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Font.FontTextureRebuildCallback, a callback with no arguments.
    /// </summary>
    private class UnityEngine_Font_FontTextureRebuildCallback_Event : LuaDelegate
    {
        public void Call()
        {
            UnityEngine.Font.FontTextureRebuildCallback act = (UnityEngine.Font.FontTextureRebuildCallback)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives only self.
        /// </summary>
        public void CallWithSelf()
        {
            UnityEngine.Font.FontTextureRebuildCallback act = (UnityEngine.Font.FontTextureRebuildCallback)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Action&lt;Font&gt;. The font goes to Lua and then to the follow-up
    /// delegate.
    /// </summary>
    private class System_Action_UnityEngine_Font_Event : LuaDelegate
    {
        public void Call(UnityEngine.Font param0)
        {
            Action<UnityEngine.Font> act = (Action<UnityEngine.Font>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, font).
        /// </summary>
        public void CallWithSelf(UnityEngine.Font param0)
        {
            Action<UnityEngine.Font> act = (Action<UnityEngine.Font>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as RectTransform.ReapplyDrivenProperties. The RectTransform is pushed
    /// as the only Lua argument.
    /// </summary>
    private class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
    {
        public void Call(UnityEngine.RectTransform param0)
        {
            UnityEngine.RectTransform.ReapplyDrivenProperties act = (UnityEngine.RectTransform.ReapplyDrivenProperties)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives (self, rectTransform).
        /// </summary>
        public void CallWithSelf(UnityEngine.RectTransform param0)
        {
            UnityEngine.RectTransform.ReapplyDrivenProperties act = (UnityEngine.RectTransform.ReapplyDrivenProperties)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Action&lt;NotiData&gt;. The NotiData object goes to Lua as one
    /// argument, then to the follow-up delegate.
    /// </summary>
    private class System_Action_NotiData_Event : LuaDelegate
    {
        public void Call(NotiData param0)
        {
            Action<NotiData> act = (Action<NotiData>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(NotiData param0)
        {
            Action<NotiData> act = (Action<NotiData>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Action&lt;UnityEngine.Object[]&gt;. The array is pushed as one Lua
    /// value, and the same array reference then goes to the follow-up delegate.
    /// </summary>
    private class System_Action_UnityEngine_Objects_Event : LuaDelegate
    {
        public void Call(UnityEngine.Object[] param0)
        {
            Action<UnityEngine.Object[]> act = (Action<UnityEngine.Object[]>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, array).
        /// </summary>
        public void CallWithSelf(UnityEngine.Object[] param0)
        {
            Action<UnityEngine.Object[]> act = (Action<UnityEngine.Object[]>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as CGResourceLoadCallback. Lua receives a string, a UnityEngine.Object
    /// and an object[], in that order, and the follow-up delegate gets the same three values
    /// afterwards.
    /// </summary>
    private class CGResourceLoadCallback_Event : LuaDelegate
    {
        public void Call(string param0, UnityEngine.Object param1, object[] param2)
        {
            CGResourceLoadCallback act = (CGResourceLoadCallback)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                // These two values are pushed with ToLua.Push on luaState instead of func.Push,
                // but they still follow param0 on the same stack, so the Lua parameter order
                // matches the delegate's.
                ToLua.Push(luaState, param1);
                ToLua.Push(luaState, param2);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                // Receives all three original arguments once the Lua call has finished.
                act(param0, param1, param2);
            }
        }

        /// <summary>
        /// Lua receives (self, param0, param1, param2).
        /// </summary>
        public void CallWithSelf(string param0, UnityEngine.Object param1, object[] param2)
        {
            CGResourceLoadCallback act = (CGResourceLoadCallback)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                ToLua.Push(luaState, param1);
                ToLua.Push(luaState, param2);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0, param1, param2);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as UIScrollContent.OnInitialize. The RectTransform array is pushed as
    /// the single Lua argument.
    /// </summary>
    private class UIScrollContent_OnInitialize_Event : LuaDelegate
    {
        public void Call(UnityEngine.RectTransform[] param0)
        {
            UIScrollContent.OnInitialize act = (UIScrollContent.OnInitialize)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives (self, array).
        /// </summary>
        public void CallWithSelf(UnityEngine.RectTransform[] param0)
        {
            UIScrollContent.OnInitialize act = (UIScrollContent.OnInitialize)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as UIScrollContent.OnItemChange. Two ints go to Lua in order, and its
    /// result, read with CheckBoolean, is returned.
    /// </summary>
    private class UIScrollContent_OnItemChange_Event : LuaDelegate
    {
        public bool Call(int param0, int param1)
        {
            UIScrollContent.OnItemChange act = (UIScrollContent.OnItemChange)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.Push(param1);
                func.PCall();
                // Read before EndPCall; the bool is what the caller receives.
                bool ret = func.CheckBoolean();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives (self, param0, param1); the result is read as in Call.
        /// </summary>
        public bool CallWithSelf(int param0, int param1)
        {
            UIScrollContent.OnItemChange act = (UIScrollContent.OnItemChange)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.Push(param1);
                func.PCall();
                bool ret = func.CheckBoolean();
                func.EndPCall();

                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as UIScrollContent.OnRootChange. One int is pushed, and no result is
    /// read.
    /// </summary>
    private class UIScrollContent_OnRootChange_Event : LuaDelegate
    {
        public void Call(int param0)
        {
            UIScrollContent.OnRootChange act = (UIScrollContent.OnRootChange)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(int param0)
        {
            UIScrollContent.OnRootChange act = (UIScrollContent.OnRootChange)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as UnityAction&lt;Vector2&gt;. The vector goes to Lua, then to the
    /// follow-up delegate if getDelegate returned one.
    /// </summary>
    private class UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event : LuaDelegate
    {
        public void Call(UnityEngine.Vector2 param0)
        {
            UnityEngine.Events.UnityAction<UnityEngine.Vector2> act = (UnityEngine.Events.UnityAction<UnityEngine.Vector2>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            UnityEngine.Events.UnityAction<UnityEngine.Vector2> act = (UnityEngine.Events.UnityAction<UnityEngine.Vector2>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Action&lt;UILuaEvent&gt;. The event object goes to Lua, then to the
    /// follow-up delegate.
    /// </summary>
    private class System_Action_UILuaEvent_Event : LuaDelegate
    {
        public void Call(UILuaEvent param0)
        {
            Action<UILuaEvent> act = (Action<UILuaEvent>)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }

        /// <summary>
        /// Lua receives (self, param0).
        /// </summary>
        public void CallWithSelf(UILuaEvent param0)
        {
            Action<UILuaEvent> act = (Action<UILuaEvent>)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }

            if (act != null)
            {
                act(param0);
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as InputField.OnValidateInput. Lua receives the current text, the
    /// character index and the typed character, and must return a string whose first character
    /// becomes the validated character.
    /// </summary>
    private class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
    {
        public char Call(string param0, int param1, char param2)
        {
            UnityEngine.UI.InputField.OnValidateInput act = (UnityEngine.UI.InputField.OnValidateInput)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.Push(param0);
                // The index is pushed as a Lua integer directly on luaState, between the func.Push
                // of the text and the character push.
                LuaDLL.lua_pushinteger(luaState, param1);
                // Lua has no char type, so the character is sent as a one-character string: 'x'
                // arrives in Lua as "x".
                LuaDLL.lua_pushstring(luaState, param2.ToString());
                func.PCall();
                string ret = func.CheckString();
                func.EndPCall();

                // Only the first character of the Lua result is used: "ab" yields 'a'. An empty
                // string makes ret[0] throw IndexOutOfRangeException, which the catch rethrows.
                return ret[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives (self, text, index, character); the result is reduced to its first
        /// character as in Call.
        /// </summary>
        public char CallWithSelf(string param0, int param1, char param2)
        {
            UnityEngine.UI.InputField.OnValidateInput act = (UnityEngine.UI.InputField.OnValidateInput)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.Push(param0);
                LuaDLL.lua_pushinteger(luaState, param1);
                LuaDLL.lua_pushstring(luaState, param2.ToString());
                func.PCall();
                string ret = func.CheckString();
                func.EndPCall();

                return ret[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as Canvas.WillRenderCanvases, a callback with no arguments.
    /// </summary>
    private class UnityEngine_Canvas_WillRenderCanvases_Event : LuaDelegate
    {
        public void Call()
        {
            UnityEngine.Canvas.WillRenderCanvases act = (UnityEngine.Canvas.WillRenderCanvases)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lua receives only self.
        /// </summary>
        public void CallWithSelf()
        {
            UnityEngine.Canvas.WillRenderCanvases act = (UnityEngine.Canvas.WillRenderCanvases)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Wraps a Lua function as ElroriaAtlasMaker.AtlasCallback. Lua gets the five arguments in
    /// parameter order.
    /// </summary>
    private class ElroriaAtlasMaker_AtlasCallback_Event : LuaDelegate
    {
        /// <summary>
        /// The two ints go through lua_pushinteger, the TextureFormat and the byte array through
        /// func.Push, and the dictionary through translator.PushObject. All of them land on the
        /// same stack in parameter order.
        /// </summary>
        public void Call(int param0, int param1, UnityEngine.TextureFormat param2, byte[] param3, Dictionary<int, AtlasRect> param4)
        {
            ElroriaAtlasMaker.AtlasCallback act = (ElroriaAtlasMaker.AtlasCallback)translator.getDelegate(luaState, 1);

            try
            {
                func.BeginPCall();
                LuaDLL.lua_pushinteger(luaState, param0);
                LuaDLL.lua_pushinteger(luaState, param1);
                func.Push(param2);
                func.Push(param3);
                // The string is the reflection-format name of Dictionary<int, AtlasRect>, passed
                // with the object. If the dictionary's type arguments change, this string has to
                // change with them.
                translator.PushObject(luaState, param4, "System.Collections.Generic.Dictionary`2[System.Int32,AtlasRect]");
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Self-passing variant: self comes first, so Lua receives six values.
        /// </summary>
        public void CallWithSelf(int param0, int param1, UnityEngine.TextureFormat param2, byte[] param3, Dictionary<int, AtlasRect> param4)
        {
            ElroriaAtlasMaker.AtlasCallback act = (ElroriaAtlasMaker.AtlasCallback)translator.getDelegate(luaState, 2);

            try
            {
                func.BeginPCall();
                func.Push(self);
                LuaDLL.lua_pushinteger(luaState, param0);
                LuaDLL.lua_pushinteger(luaState, param1);
                func.Push(param2);
                func.Push(param3);
                // Same type-name string as in Call; the two calls must stay in step.
                translator.PushObject(luaState, param4, "System.Collections.Generic.Dictionary`2[System.Int32,AtlasRect]");
                func.PCall();
                func.EndPCall();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// Creates the shared factory and a new, empty dict, then fills it. The factory must exist
    /// before Register runs, because every entry is a delegate bound to it. Calling Init again
    /// replaces dict, dropping any entries that were added to it from outside.
    /// </summary>
    public static void Init()
    {
        factory = new DelegateFactory();
        dict = new Dictionary<Type, DelegateCreate>();
        // Runs only after dict has just been replaced, so none of Register's keys are present yet.
        Register();
    }

    /// <summary>
    /// dict.Add throws ArgumentException when a key is already present, so Register works only on a
    /// dict without these entries; Init provides one. Calling Register a second time on its own
    /// fails at the first Add.
    /// </summary>
    public static void Register()
    {
        // Each value is an instance method of the shared factory used as a DelegateCreate. The key
        // must be the exact delegate Type callers pass to CreateDelegate, because lookup compares
        // Type objects for equality.
        dict.Add(typeof(Action), factory.System_Action);
        dict.Add(typeof(UnityEngine.Events.UnityAction), factory.UnityEngine_Events_UnityAction);
        dict.Add(typeof(Predicate<int>), factory.System_Predicate_int);
        dict.Add(typeof(Action<int>), factory.System_Action_int);
        dict.Add(typeof(Comparison<int>), factory.System_Comparison_int);
        dict.Add(typeof(Func<int, int>), factory.System_Func_int_int);
        dict.Add(typeof(TweenCallback), factory.DG_Tweening_TweenCallback);
        // Generic delegates need one entry per type argument. DOGetter<float> and DOGetter<double>
        // are unrelated keys, so a type argument without its own line here is not found.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), factory.DG_Tweening_Core_DOGetter_float);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), factory.DG_Tweening_Core_DOSetter_float);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), factory.DG_Tweening_Core_DOGetter_double);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), factory.DG_Tweening_Core_DOSetter_double);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), factory.DG_Tweening_Core_DOGetter_int);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), factory.DG_Tweening_Core_DOSetter_int);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), factory.DG_Tweening_Core_DOGetter_uint);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), factory.DG_Tweening_Core_DOSetter_uint);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), factory.DG_Tweening_Core_DOGetter_long);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), factory.DG_Tweening_Core_DOSetter_long);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), factory.DG_Tweening_Core_DOGetter_ulong);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), factory.DG_Tweening_Core_DOSetter_ulong);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), factory.DG_Tweening_Core_DOGetter_string);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), factory.DG_Tweening_Core_DOSetter_string);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Color);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Color);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        // Unity callback delegate types start here; each has its own _Event class above with a
        // matching signature.
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), factory.UnityEngine_Camera_CameraCallback);
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), factory.UnityEngine_Application_AdvertisingIdentifierCallback);
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), factory.UnityEngine_Application_LowMemoryCallback);
        dict.Add(typeof(UnityEngine.Application.LogCallback), factory.UnityEngine_Application_LogCallback);
        dict.Add(typeof(Action<bool>), factory.System_Action_bool);
        dict.Add(typeof(Func<bool>), factory.System_Func_bool);
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), factory.UnityEngine_AudioClip_PCMReaderCallback);
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), factory.UnityEngine_AudioClip_PCMSetPositionCallback);
        dict.Add(typeof(Action<UnityEngine.AsyncOperation>), factory.System_Action_UnityEngine_AsyncOperation);
        dict.Add(typeof(UnityEngine.Font.FontTextureRebuildCallback), factory.UnityEngine_Font_FontTextureRebuildCallback);
        dict.Add(typeof(Action<UnityEngine.Font>), factory.System_Action_UnityEngine_Font);
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), factory.UnityEngine_RectTransform_ReapplyDrivenProperties);
        dict.Add(typeof(Action<NotiData>), factory.System_Action_NotiData);
        dict.Add(typeof(Action<UnityEngine.Object[]>), factory.System_Action_UnityEngine_Objects);
        // factory.CGResourceLoadCallback refers to the factory method, which has the same name as
        // the delegate type it builds.
        dict.Add(typeof(CGResourceLoadCallback), factory.CGResourceLoadCallback);
        dict.Add(typeof(UIScrollContent.OnInitialize), factory.UIScrollContent_OnInitialize);
        dict.Add(typeof(UIScrollContent.OnItemChange), factory.UIScrollContent_OnItemChange);
        dict.Add(typeof(UIScrollContent.OnRootChange), factory.UIScrollContent_OnRootChange);
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>), factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2);
        dict.Add(typeof(Action<UILuaEvent>), factory.System_Action_UILuaEvent);
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), factory.UnityEngine_UI_InputField_OnValidateInput);
        dict.Add(typeof(UnityEngine.Canvas.WillRenderCanvases), factory.UnityEngine_Canvas_WillRenderCanvases);
        // Supporting a new delegate type takes three matching pieces: an _Event class, a factory
        // method and a line here.
        dict.Add(typeof(ElroriaAtlasMaker.AtlasCallback), factory.ElroriaAtlasMaker_AtlasCallback);
    }

    /// <summary>
    /// Overload without a self table. It forwards null, so the resulting delegate is bound to the
    /// event's Call method.
    /// </summary>
    public static Delegate CreateDelegate(Type t, [Optional]LuaFunction func)
    {
        return CreateDelegate(t, func, null);
    }

    /// <summary>
    /// Builds a delegate of type t that runs func. Example:
    /// CreateDelegate(typeof(Action&lt;int&gt;), f, tbl) finds System_Action_int and, because tbl
    /// is non-null, returns an Action&lt;int&gt; bound to CallWithSelf, which calls f(tbl, n).
    /// </summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        DelegateCreate create;

        // Lazy setup: the first call builds dict, so no separate Init call is needed beforehand.
        if (dict == null)
        {
            Init();
        }

        // This check comes after initialization, so even a call with a null func leaves dict
        // built. With a null func an unregistered t raises nothing, because the lookup is never
        // reached.
        if (func == null)
        {
            return null;
        }

        // Lookup is by exact Type. An unregistered delegate type raises a LuaException naming
        // t.FullName.
        if (!dict.TryGetValue(t, out create))
        {
            throw new LuaException("Delegate " + t.FullName + " is not registered in DelegateFactory");
        }

        // flag is derived from self, so a non-null self always selects the self-passing method.
        return create(func, self, self != null);
    }

    /// <summary>
    /// Removes from obj every invocation entry whose target is a LuaDelegate wrapping func, and
    /// leaves other handlers in place. Example: obj = A + L1 + B, where L1 wraps func, gives A + B.
    /// The result is null when every entry is removed, and a null obj throws NullReferenceException
    /// at GetInvocationList.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
    {
        // GetInvocationList returns an array taken before the loop starts, so reassigning obj
        // inside the loop does not disturb the iteration.
        foreach (Delegate d in obj.GetInvocationList())
        {
            // Entries whose target is not a LuaDelegate, such as plain C# methods or static
            // methods with a null Target, give null here and are skipped.
            LuaDelegate target = d.Target as LuaDelegate;

            // Matching uses Equals on the wrapper's func. Wrappers made from the same Lua function
            // are therefore all removed, whether they were created with or without self.
            if (target != null && target.func.Equals(func))
            {
                // Delegate.Remove returns a new delegate and leaves the old one unchanged, so the
                // result has to be stored back into obj each time.
                obj = Delegate.Remove(obj, d);
            }
        }

        return obj;
    }

    /// <summary>
    /// Plain Delegate.Remove. It returns obj unchanged if dg is not part of it, returns null if
    /// nothing is left, and removes the last occurrence when dg appears more than once.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
    {
        return Delegate.Remove(obj, dg);
    }

    /// <summary>
    /// Null until Init runs, and CreateDelegate checks for null to initialize on demand. It is
    /// public, so entries can be added from outside after initialization, but a later Init discards
    /// them.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = null;
    /// <summary>
    /// The single instance whose methods are stored in dict. The factory methods are instance
    /// methods, so no entry can be created without it.
    /// </summary>
    static DelegateFactory factory = null;

    /// <summary>
    /// Creates a new wrapper on every call, so each delegate handed out has its own func and self.
    /// flag alone chooses CallWithSelf or Call as the bound method.
    /// </summary>
    public Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        // The object initializer sets the members the wrapper reads when it is invoked.
        // CreateDelegate filters out a null func before reaching this point.
        System_Action_Event target = new System_Action_Event { func = func, self = self };
        return flag ? new Action(target.CallWithSelf) : new Action(target.Call);
    }

    /// <summary>
    /// True when the value at pos is a Lua function, or a CLR object that is already an Action.
    /// Because || short-circuits, ToLua.ToObject runs only when the first test fails.
    /// </summary>
    private bool Check_System_Action(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Action;
    }

    /// <summary>
    /// Forwards to ToLua.Push; the overload is chosen at compile time from the static type of o.
    /// </summary>
    private void Push_System_Action(IntPtr L, Action o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern as System_Action, for UnityAction: a new UnityEngine_Events_UnityAction_Event
    /// per call, bound to CallWithSelf when flag is true.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event { func = func, self = self };
        return flag ? new UnityEngine.Events.UnityAction(target.CallWithSelf) : new UnityEngine.Events.UnityAction(target.Call);
    }

    /// <summary>
    /// Accepts either a Lua function or a UnityAction already held as a CLR object.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.Events.UnityAction;
    }

    private void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Predicate&lt;int&gt; around a new System_Predicate_int_Event. Two predicates
    /// created from the same Lua function are distinct delegates with separate wrappers.
    /// </summary>
    public Predicate<int> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        System_Predicate_int_Event target = new System_Predicate_int_Event { func = func, self = self };
        return flag ? new Predicate<int>(target.CallWithSelf) : new Predicate<int>(target.Call);
    }

    /// <summary>
    /// Tests only the kind of value: any Lua function passes, even one that does not return a
    /// boolean.
    /// </summary>
    private bool Check_System_Predicate_int(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Predicate<int>;
    }

    private void Push_System_Predicate_int(IntPtr L, Predicate<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an Action&lt;int&gt;; flag set gives a delegate that calls the Lua function as a
    /// method on self.
    /// </summary>
    public Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        System_Action_int_Event target = new System_Action_int_Event { func = func, self = self };
        return flag ? new Action<int>(target.CallWithSelf) : new Action<int>(target.Call);
    }

    private bool Check_System_Action_int(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Action<int>;
    }

    private void Push_System_Action_int(IntPtr L, Action<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Comparison&lt;int&gt; usable with List&lt;int&gt;.Sort and Array.Sort. Each
    /// comparison becomes one Lua call, so sorting n items makes on the order of n log n calls into
    /// Lua.
    /// </summary>
    public Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        System_Comparison_int_Event target = new System_Comparison_int_Event { func = func, self = self };
        return flag ? new Comparison<int>(target.CallWithSelf) : new Comparison<int>(target.Call);
    }

    /// <summary>
    /// Checks the kind of value only; whether the Lua function returns sensible comparison numbers
    /// is not verified.
    /// </summary>
    private bool Check_System_Comparison_int(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Comparison<int>;
    }

    private void Push_System_Comparison_int(IntPtr L, Comparison<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Func&lt;int, int&gt; whose results are truncated to int by the wrapper.
    /// </summary>
    public Func<int, int> System_Func_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        System_Func_int_int_Event target = new System_Func_int_int_Event { func = func, self = self };
        return flag ? new Func<int, int>(target.CallWithSelf) : new Func<int, int>(target.Call);
    }

    private bool Check_System_Func_int_int(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Func<int, int>;
    }

    private void Push_System_Func_int_int(IntPtr L, Func<int, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a TweenCallback that DOTween can store as a tween callback; each invocation runs the
    /// Lua function once.
    /// </summary>
    public TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event { func = func, self = self };
        return flag ? new TweenCallback(target.CallWithSelf) : new TweenCallback(target.Call);
    }

    /// <summary>
    /// Accepts a Lua function or an existing TweenCallback object at pos.
    /// </summary>
    private bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is TweenCallback;
    }

    private void Push_DG_Tweening_TweenCallback(IntPtr L, TweenCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;float&gt; for DOTween's To methods; the getter side makes one Lua call
    /// each time DOTween reads the value.
    /// </summary>
    public DG.Tweening.Core.DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<float>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<float>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<float>;
    }

    private void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DG.Tweening.Core.DOGetter<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;float&gt;; DOTween's per-step calls each cross into Lua once.
    /// </summary>
    public DG.Tweening.Core.DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<float>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<float>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<float>;
    }

    private void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DG.Tweening.Core.DOSetter<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;double&gt;; it is returned at full precision, unlike the float version.
    /// </summary>
    public DG.Tweening.Core.DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<double>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<double>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<double>;
    }

    private void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;double&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<double>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<double>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<double>;
    }

    private void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;int&gt; whose wrapper truncates Lua results toward zero.
    /// </summary>
    public DG.Tweening.Core.DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<int>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<int>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<int>;
    }

    private void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;int&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<int>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<int>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<int>;
    }

    private void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;uint&gt;; Lua must return values within uint range.
    /// </summary>
    public DG.Tweening.Core.DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<uint>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<uint>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<uint>;
    }

    private void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<uint> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;uint&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<uint>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<uint>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<uint>;
    }

    private void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<uint> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;long&gt;; the value passes through a double, so it is exact only up to
    /// 2^53 in magnitude.
    /// </summary>
    public DG.Tweening.Core.DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<long>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<long>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<long>;
    }

    private void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<long> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;long&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<long>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<long>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<long>;
    }

    private void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DG.Tweening.Core.DOSetter<long> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;ulong&gt;, subject to the same double precision limit as the long
    /// getter.
    /// </summary>
    public DG.Tweening.Core.DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<ulong>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<ulong>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<ulong>;
    }

    private void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DG.Tweening.Core.DOGetter<ulong> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;ulong&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<ulong>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<ulong>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<ulong>;
    }

    private void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<ulong> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;string&gt; whose wrapper reads the Lua result with CheckString.
    /// </summary>
    public DG.Tweening.Core.DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<string>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<string>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<string>;
    }

    private void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;string&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<string>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<string>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<string>;
    }

    private void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;Vector2&gt;; the wrapper converts the Lua result with ToLua.ToVector2.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<UnityEngine.Vector2>;
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;Vector2&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<UnityEngine.Vector2>;
    }

    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;Vector3&gt;, the getter shape used for position-like tweens driven from
    /// Lua.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<UnityEngine.Vector3>;
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;Vector3&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<UnityEngine.Vector3>;
    }

    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;Vector4&gt; converting with ToLua.ToVector4.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<UnityEngine.Vector4>;
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;Vector4&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<UnityEngine.Vector4>;
    }

    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;Quaternion&gt; converting with ToLua.ToQuaternion.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>;
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;Quaternion&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>;
    }

    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;Color&gt; converting with ToLua.ToColor.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<UnityEngine.Color>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<UnityEngine.Color>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<UnityEngine.Color>;
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;Color&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<UnityEngine.Color>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<UnityEngine.Color>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<UnityEngine.Color>;
    }

    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;Rect&gt; converting with ToLua.ToRect.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<UnityEngine.Rect>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<UnityEngine.Rect>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<UnityEngine.Rect>;
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;Rect&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<UnityEngine.Rect>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<UnityEngine.Rect>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<UnityEngine.Rect>;
    }

    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOGetter&lt;RectOffset&gt;; its wrapper casts the object fetched from Lua, so a
    /// wrong type fails at call time, not here.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>(target.CallWithSelf) : new DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>;
    }

    private void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOSetter&lt;RectOffset&gt; around a new wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event { func = func, self = self };
        return flag ? new DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>(target.CallWithSelf) : new DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>(target.Call);
    }

    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>;
    }

    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Camera.CameraCallback that forwards the camera to Lua.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event { func = func, self = self };
        return flag ? new UnityEngine.Camera.CameraCallback(target.CallWithSelf) : new UnityEngine.Camera.CameraCallback(target.Call);
    }

    private bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.Camera.CameraCallback;
    }

    private void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an AdvertisingIdentifierCallback whose wrapper pushes the bool with lua_pushboolean.
    /// </summary>
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event { func = func, self = self };
        return flag ? new UnityEngine.Application.AdvertisingIdentifierCallback(target.CallWithSelf) : new UnityEngine.Application.AdvertisingIdentifierCallback(target.Call);
    }

    private bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.Application.AdvertisingIdentifierCallback;
    }

    private void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a LowMemoryCallback that calls Lua with no arguments, or with self alone.
    /// </summary>
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event { func = func, self = self };
        return flag ? new UnityEngine.Application.LowMemoryCallback(target.CallWithSelf) : new UnityEngine.Application.LowMemoryCallback(target.Call);
    }

    private bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.Application.LowMemoryCallback;
    }

    private void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a LogCallback. Each log message delivered to it becomes one Lua call with three
    /// arguments.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event { func = func, self = self };
        return flag ? new UnityEngine.Application.LogCallback(target.CallWithSelf) : new UnityEngine.Application.LogCallback(target.Call);
    }

    private bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.Application.LogCallback;
    }

    private void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an Action&lt;bool&gt; around a new wrapper.
    /// </summary>
    public Action<bool> System_Action_bool(LuaFunction func, LuaTable self, bool flag)
    {
        System_Action_bool_Event target = new System_Action_bool_Event { func = func, self = self };
        return flag ? new Action<bool>(target.CallWithSelf) : new Action<bool>(target.Call);
    }

    private bool Check_System_Action_bool(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Action<bool>;
    }

    private void Push_System_Action_bool(IntPtr L, Action<bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Func&lt;bool&gt; whose result comes from CheckBoolean on the Lua return value.
    /// </summary>
    public Func<bool> System_Func_bool(LuaFunction func, LuaTable self, bool flag)
    {
        System_Func_bool_Event target = new System_Func_bool_Event { func = func, self = self };
        return flag ? new Func<bool>(target.CallWithSelf) : new Func<bool>(target.Call);
    }

    private bool Check_System_Func_bool(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Func<bool>;
    }

    private void Push_System_Func_bool(IntPtr L, Func<bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a PCMReaderCallback; each time the delegate is invoked, the sample array goes to Lua.
    /// </summary>
    public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event { func = func, self = self };
        return flag ? new UnityEngine.AudioClip.PCMReaderCallback(target.CallWithSelf) : new UnityEngine.AudioClip.PCMReaderCallback(target.Call);
    }

    private bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.AudioClip.PCMReaderCallback;
    }

    private void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a PCMSetPositionCallback forwarding the int position to Lua.
    /// </summary>
    public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event { func = func, self = self };
        return flag ? new UnityEngine.AudioClip.PCMSetPositionCallback(target.CallWithSelf) : new UnityEngine.AudioClip.PCMSetPositionCallback(target.Call);
    }

    private bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.AudioClip.PCMSetPositionCallback;
    }

    private void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an Action&lt;AsyncOperation&gt; around a new wrapper.
    /// </summary>
    public Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction func, LuaTable self, bool flag)
    {
        System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event { func = func, self = self };
        return flag ? new Action<UnityEngine.AsyncOperation>(target.CallWithSelf) : new Action<UnityEngine.AsyncOperation>(target.Call);
    }

    private bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Action<UnityEngine.AsyncOperation>;
    }

    private void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, Action<UnityEngine.AsyncOperation> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a FontTextureRebuildCallback with no arguments.
    /// </summary>
    public UnityEngine.Font.FontTextureRebuildCallback UnityEngine_Font_FontTextureRebuildCallback(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_Font_FontTextureRebuildCallback_Event target = new UnityEngine_Font_FontTextureRebuildCallback_Event { func = func, self = self };
        return flag ? new UnityEngine.Font.FontTextureRebuildCallback(target.CallWithSelf) : new UnityEngine.Font.FontTextureRebuildCallback(target.Call);
    }

    private bool Check_UnityEngine_Font_FontTextureRebuildCallback(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.Font.FontTextureRebuildCallback;
    }

    private void Push_UnityEngine_Font_FontTextureRebuildCallback(IntPtr L, UnityEngine.Font.FontTextureRebuildCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an Action&lt;Font&gt; around a new wrapper.
    /// </summary>
    public Action<UnityEngine.Font> System_Action_UnityEngine_Font(LuaFunction func, LuaTable self, bool flag)
    {
        System_Action_UnityEngine_Font_Event target = new System_Action_UnityEngine_Font_Event { func = func, self = self };
        return flag ? new Action<UnityEngine.Font>(target.CallWithSelf) : new Action<UnityEngine.Font>(target.Call);
    }

    private bool Check_System_Action_UnityEngine_Font(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Action<UnityEngine.Font>;
    }

    private void Push_System_Action_UnityEngine_Font(IntPtr L, Action<UnityEngine.Font> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a ReapplyDrivenProperties delegate forwarding the RectTransform to Lua.
    /// </summary>
    public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event { func = func, self = self };
        return flag ? new UnityEngine.RectTransform.ReapplyDrivenProperties(target.CallWithSelf) : new UnityEngine.RectTransform.ReapplyDrivenProperties(target.Call);
    }

    private bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.RectTransform.ReapplyDrivenProperties;
    }

    private void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an Action&lt;NotiData&gt; around a new wrapper.
    /// </summary>
    public Action<NotiData> System_Action_NotiData(LuaFunction func, LuaTable self, bool flag)
    {
        System_Action_NotiData_Event target = new System_Action_NotiData_Event { func = func, self = self };
        return flag ? new Action<NotiData>(target.CallWithSelf) : new Action<NotiData>(target.Call);
    }

    private bool Check_System_Action_NotiData(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Action<NotiData>;
    }

    private void Push_System_Action_NotiData(IntPtr L, Action<NotiData> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an Action&lt;UnityEngine.Object[]&gt; around a new wrapper.
    /// </summary>
    public Action<UnityEngine.Object[]> System_Action_UnityEngine_Objects(LuaFunction func, LuaTable self, bool flag)
    {
        System_Action_UnityEngine_Objects_Event target = new System_Action_UnityEngine_Objects_Event { func = func, self = self };
        return flag ? new Action<UnityEngine.Object[]>(target.CallWithSelf) : new Action<UnityEngine.Object[]>(target.Call);
    }

    private bool Check_System_Action_UnityEngine_Objects(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Action<UnityEngine.Object[]>;
    }

    private void Push_System_Action_UnityEngine_Objects(IntPtr L, Action<UnityEngine.Object[]> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a CGResourceLoadCallback. The method shares its name with the delegate type, and
    /// inside it `new CGResourceLoadCallback(...)` still constructs the delegate.
    /// </summary>
    public CGResourceLoadCallback CGResourceLoadCallback(LuaFunction func, LuaTable self, bool flag)
    {
        CGResourceLoadCallback_Event target = new CGResourceLoadCallback_Event { func = func, self = self };
        return flag ? new CGResourceLoadCallback(target.CallWithSelf) : new CGResourceLoadCallback(target.Call);
    }

    private bool Check_CGResourceLoadCallback(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is CGResourceLoadCallback;
    }

    private void Push_CGResourceLoadCallback(IntPtr L, CGResourceLoadCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an OnInitialize delegate forwarding the RectTransform array to Lua.
    /// </summary>
    public UIScrollContent.OnInitialize UIScrollContent_OnInitialize(LuaFunction func, LuaTable self, bool flag)
    {
        UIScrollContent_OnInitialize_Event target = new UIScrollContent_OnInitialize_Event { func = func, self = self };
        return flag ? new UIScrollContent.OnInitialize(target.CallWithSelf) : new UIScrollContent.OnInitialize(target.Call);
    }

    private bool Check_UIScrollContent_OnInitialize(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UIScrollContent.OnInitialize;
    }

    private void Push_UIScrollContent_OnInitialize(IntPtr L, UIScrollContent.OnInitialize o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an OnItemChange delegate whose bool result comes from Lua.
    /// </summary>
    public UIScrollContent.OnItemChange UIScrollContent_OnItemChange(LuaFunction func, LuaTable self, bool flag)
    {
        UIScrollContent_OnItemChange_Event target = new UIScrollContent_OnItemChange_Event { func = func, self = self };
        return flag ? new UIScrollContent.OnItemChange(target.CallWithSelf) : new UIScrollContent.OnItemChange(target.Call);
    }

    private bool Check_UIScrollContent_OnItemChange(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UIScrollContent.OnItemChange;
    }

    private void Push_UIScrollContent_OnItemChange(IntPtr L, UIScrollContent.OnItemChange o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an OnRootChange delegate forwarding one int.
    /// </summary>
    public UIScrollContent.OnRootChange UIScrollContent_OnRootChange(LuaFunction func, LuaTable self, bool flag)
    {
        UIScrollContent_OnRootChange_Event target = new UIScrollContent_OnRootChange_Event { func = func, self = self };
        return flag ? new UIScrollContent.OnRootChange(target.CallWithSelf) : new UIScrollContent.OnRootChange(target.Call);
    }

    private bool Check_UIScrollContent_OnRootChange(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UIScrollContent.OnRootChange;
    }

    private void Push_UIScrollContent_OnRootChange(IntPtr L, UIScrollContent.OnRootChange o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UnityAction&lt;Vector2&gt; around a new wrapper.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.Vector2> UnityEngine_Events_UnityAction_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event { func = func, self = self };
        return flag ? new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(target.CallWithSelf) : new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(target.Call);
    }

    private bool Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.Events.UnityAction<UnityEngine.Vector2>;
    }

    private void Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an Action&lt;UILuaEvent&gt; around a new wrapper.
    /// </summary>
    public Action<UILuaEvent> System_Action_UILuaEvent(LuaFunction func, LuaTable self, bool flag)
    {
        System_Action_UILuaEvent_Event target = new System_Action_UILuaEvent_Event { func = func, self = self };
        return flag ? new Action<UILuaEvent>(target.CallWithSelf) : new Action<UILuaEvent>(target.Call);
    }

    private bool Check_System_Action_UILuaEvent(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is Action<UILuaEvent>;
    }

    private void Push_System_Action_UILuaEvent(IntPtr L, Action<UILuaEvent> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an OnValidateInput delegate; its wrapper turns the Lua string result into a char by
    /// taking the first character.
    /// </summary>
    public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event { func = func, self = self };
        return flag ? new UnityEngine.UI.InputField.OnValidateInput(target.CallWithSelf) : new UnityEngine.UI.InputField.OnValidateInput(target.Call);
    }

    /// <summary>
    /// Accepts a Lua function or an existing OnValidateInput delegate held as a CLR object.
    /// </summary>
    private bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.UI.InputField.OnValidateInput;
    }

    private void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a WillRenderCanvases delegate with no arguments.
    /// </summary>
    public UnityEngine.Canvas.WillRenderCanvases UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, bool flag)
    {
        UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event { func = func, self = self };
        return flag ? new UnityEngine.Canvas.WillRenderCanvases(target.CallWithSelf) : new UnityEngine.Canvas.WillRenderCanvases(target.Call);
    }

    private bool Check_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is UnityEngine.Canvas.WillRenderCanvases;
    }

    private void Push_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, UnityEngine.Canvas.WillRenderCanvases o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an AtlasCallback around a new wrapper that forwards all five arguments to Lua.
    /// </summary>
    public ElroriaAtlasMaker.AtlasCallback ElroriaAtlasMaker_AtlasCallback(LuaFunction func, LuaTable self, bool flag)
    {
        ElroriaAtlasMaker_AtlasCallback_Event target = new ElroriaAtlasMaker_AtlasCallback_Event { func = func, self = self };
        return flag ? new ElroriaAtlasMaker.AtlasCallback(target.CallWithSelf) : new ElroriaAtlasMaker.AtlasCallback(target.Call);
    }

    /// <summary>
    /// Accepts a Lua function or an existing AtlasCallback object at pos.
    /// </summary>
    private bool Check_ElroriaAtlasMaker_AtlasCallback(IntPtr L, int pos)
    {
        return LuaDLL.lua_isfunction(L, pos) || ToLua.ToObject(L, pos) is ElroriaAtlasMaker.AtlasCallback;
    }

    /// <summary>
    /// Forwards to ToLua.Push, like the other Push_ helpers.
    /// </summary>
    private void Push_ElroriaAtlasMaker_AtlasCallback(IntPtr L, ElroriaAtlasMaker.AtlasCallback o)
    {
        ToLua.Push(L, o);
    }
}
