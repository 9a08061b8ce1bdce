// Stand-in for tolua's runtime (LuaInterface.LuaState), written over the KeraLua package (Lua 5.4).
using System;
using System.Collections.Generic;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// One Lua VM. C# objects reach Lua as userdata whose metatable is the class registered by
    /// BeginClass for their type or nearest registered base; a registered class is a global table
    /// (a dotted name nests), its RegFunction entries are methods or metamethods and its RegVar
    /// entries are read and written through __index/__newindex. Every C# function reaches Lua
    /// through one managed dispatcher wrapped in a small Lua closure: when the function fails, the
    /// dispatcher returns a sentinel and the message, and the closure calls error(), so no Lua
    /// error ever unwinds across managed frames.
    /// </summary>
    public class LuaState : IDisposable
    {
        // Lua side of the runtime: class tables with their getters, setters and bases, the
        // closure that turns the dispatcher's sentinel into error(), and require's searcher.
        const string Boot = @"
local ERR, gc, readfile, objindex, objlen = ...
local gets, sets, bases = {}, {}, {}
local rawget, rawset, getmetatable, select, error = rawget, rawset, getmetatable, select, error
local function check(...)
  if ... == ERR then error((select(2, ...)), 2) end
  return ...
end
local function wrap(f) return function(...) return check(f(...)) end end
local function find(c, k, o)
  repeat
    local v = rawget(c, k)
    if v ~= nil then return v end
    local g = gets[c][k]
    if g then return g(o) end
    c = bases[c]
  until c == nil
end
local function setter(c, k)
  repeat
    local s = sets[c][k]
    if s then return s end
    c = bases[c]
  until c == nil
end
local function index(o, k) return find(getmetatable(o), k, o) end
local function newindex(o, k, v)
  local s = setter(getmetatable(o), k)
  if not s then error(""field or property '"" .. tostring(k) .. ""' does not exist"", 2) end
  s(o, v)
end
local statics = {
  __index = function(c, k) return find(c, k, c) end,
  __newindex = function(c, k, v) local s = setter(c, k) if s then s(c, v) else rawset(c, k, v) end end,
  __call = function(c, ...)
    local new = rawget(c, 'New') or rawget(c, c.__name:match('[^%.]+$'))
    if not new then error(""class '"" .. c.__name .. ""' has no constructor"", 2) end
    return new(...)
  end,
}
local H = {}
function H.newclass(name)
  local t, c = _G, nil
  for part in name:gmatch('[^%.]+') do
    c = rawget(t, part)
    if c == nil then c = {} rawset(t, part, c) end
    t = c
  end
  gets[c], sets[c] = gets[c] or {}, sets[c] or {}
  c.__index, c.__newindex, c.__gc, c.__name = index, newindex, gc, name
  return setmetatable(c, statics)
end
function H.reg(c, name, f) rawset(c, name, wrap(f)) end
function H.var(c, name, g, s) gets[c][name] = g and wrap(g) sets[c][name] = s and wrap(s) end
function H.link(c, base)
  bases[c] = base
  for k, v in pairs(base) do
    if type(k) == 'string' and k:sub(1, 2) == '__' and rawget(c, k) == nil then rawset(c, k, v) end
  end
end
H.objmeta = { __index = wrap(objindex), __len = wrap(objlen), __gc = gc, __name = 'System.Object' }
H.cache = setmetatable({}, { __mode = 'v' })
table.insert(package.searchers, 2, function(name)
  local file = name:gsub('%.', '/') .. '.lua'
  local s = check(readfile(file))
  if s == nil then return ""\n\tno file '"" .. file .. ""' (LuaFileUtils)"" end
  return assert(load(s, '@' .. file)), file
end)
return H
";

        public IntPtr L;
        internal Lua lua;
        internal ObjectTranslator translator;
        internal int helpers;
        bool disposed;

        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        readonly Dictionary<Type, Type> classBases = new Dictionary<Type, Type>();
        readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
        Type curType;
        int curClass;
        string curName;

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        // Every C# function pushed to Lua is a closure of this one dispatcher; its upvalue is the
        // index in functions. Static so that the GC never collects what KeraLua holds.
        static readonly KeraLua.LuaFunction dispatcher = Dispatch;
        static readonly List<KeyValuePair<string, LuaCSFunction>> functions = new List<KeyValuePair<string, LuaCSFunction>>();
        static readonly Dictionary<KeyValuePair<string, LuaCSFunction>, int> functionIds = new Dictionary<KeyValuePair<string, LuaCSFunction>, int>();
        static readonly IntPtr ErrorMark = new IntPtr(0x7E77);
        [ThreadStatic] static string pendingError;
        [ThreadStatic] static string currentFunction;

        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            L = lua.Handle;
            states[L] = this;
            translator = new ObjectTranslator(this);
            if (LuaClient.GetMainState() == null)
                LuaClient.SetMainState(this);

            if (lua.LoadString(Boot, "tolua") != LuaStatus.OK)
                throw new LuaException(lua.ToString(-1, false));
            lua.PushLightUserData(ErrorMark);
            PushFunction("__gc", ObjectTranslator.Collect);
            PushFunction("LuaFileUtils.ReadFile", ReadFile);
            PushFunction("System.Object.__index", ObjectTranslator.Index);
            PushFunction("System.Object.__len", ObjectTranslator.Length);
            Call(5, 1);
            helpers = lua.Ref(LuaRegistry.Index);
        }

        /// <summary>The LuaState that the Lua thread L belongs to.</summary>
        public static LuaState Get(IntPtr L)
        {
            LuaState state;
            if (states.TryGetValue(L, out state))
                return state;
            states.TryGetValue(Lua.FromIntPtr(L).MainThread.Handle, out state);
            return state;
        }

        /// <summary>
        /// Start does nothing in this stub, because the constructor already opens the standard Lua
        /// libraries and loads the runtime helpers. In tolua, Start does set-up work that has to
        /// follow the constructor.
        /// </summary>
        public void Start()
        {
        }

        public void DoString(string chunk, string chunkName = "LuaState.cs")
        {
            if (lua.LoadString(chunk, chunkName) != LuaStatus.OK)
                ThrowTop(lua.GetTop() - 1);
            Call(0, 0);
        }

        /// <summary>Runs a script that LuaFileUtils.instance reads ("Main" or "Main.lua").</summary>
        public void DoFile(string fileName)
        {
            if (!fileName.EndsWith(".lua"))
                fileName += ".lua";
            byte[] text = LuaFileUtils.instance.ReadFile(fileName);
            if (text == null)
                throw new LuaException("cannot open " + fileName);
            if (lua.LoadBuffer(text, "@" + fileName) != LuaStatus.OK)
                ThrowTop(lua.GetTop() - 1);
            Call(0, 0);
        }

        /// <summary>Lua's require; files come from LuaFileUtils.instance.ReadFile("a/b.lua").</summary>
        public void Require(string fileName)
        {
            lua.PushGlobalTable();
            lua.PushString("require");
            lua.RawGet(-2);
            lua.Remove(-2);
            lua.PushString(fileName);
            Call(1, 0);
        }

        /// <summary>
        /// Each call wraps the function in a new LuaFunction with its own registry reference. Two
        /// calls therefore give distinct objects, which still compare equal through Equals because
        /// they hold the same function pointer. tolua instead keeps one LuaFunction per name.
        /// </summary>
        public LuaFunction GetFunction(string funcName)
        {
            return this[funcName] as LuaFunction;
        }

        /// <summary>The value at a dotted path of globals, as in state["Login.btnOk"].</summary>
        public object this[string fullPath]
        {
            get
            {
                int top = lua.GetTop();
                lua.CheckStack(8);
                lua.PushGlobalTable();
                foreach (string part in fullPath.Split('.'))
                {
                    if (!lua.IsTable(-1))
                    {
                        lua.SetTop(top);
                        return null;
                    }
                    lua.PushString(part);
                    lua.RawGet(-2);
                    lua.Remove(-2);
                }
                object o = ToLua.ToObject(L, -1);
                lua.SetTop(top);
                return o;
            }
            set
            {
                int top = lua.GetTop();
                lua.CheckStack(8);
                string[] parts = fullPath.Split('.');
                lua.PushGlobalTable();
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    lua.PushString(parts[i]);
                    lua.RawGet(-2);
                    if (lua.IsNil(-1))
                    {
                        lua.Pop(1);
                        lua.NewTable();
                        lua.PushString(parts[i]);
                        lua.PushCopy(-2);
                        lua.RawSet(-4);
                    }
                    lua.Remove(-2);
                }
                lua.PushString(parts[parts.Length - 1]);
                ToLua.Push(L, value);
                lua.RawSet(-3);
                lua.SetTop(top);
            }
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            curType = t;
            curName = name ?? t.FullName.Replace('+', '.');
            PushHelper("newclass");
            lua.PushString(curName);
            Call(1, 1);
            curClass = lua.Ref(LuaRegistry.Index);
            classes[t] = curClass;
            if (baseType != null)
                classBases[t] = baseType;
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushHelper("reg");
            lua.RawGetInteger(LuaRegistry.Index, curClass);
            lua.PushString(name);
            PushFunction(curName + "." + name, func);
            Call(3, 0);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            PushHelper("var");
            lua.RawGetInteger(LuaRegistry.Index, curClass);
            lua.PushString(name);
            PushFunction(curName + "." + name, get);
            PushFunction(curName + "." + name, set);
            Call(4, 0);
        }

        /// <summary>Links the class to its registered base, and classes registered earlier to it.</summary>
        public void EndClass()
        {
            metaCache.Clear();
            foreach (KeyValuePair<Type, Type> pair in classBases)
            {
                if ((pair.Key == curType || pair.Value == curType) && classes.ContainsKey(pair.Value))
                {
                    PushHelper("link");
                    lua.RawGetInteger(LuaRegistry.Index, classes[pair.Key]);
                    lua.RawGetInteger(LuaRegistry.Index, classes[pair.Value]);
                    Call(2, 0);
                }
            }
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            if (LuaClient.GetMainState() == this)
                LuaClient.SetMainState(null);
            lua.Close();
            states.Remove(L);
        }

        internal bool IsAlive
        {
            get { return !disposed; }
        }

        /// <summary>Registry ref of the metatable for objects of type t.</summary>
        internal int GetMetaRef(Lua lua, Type t)
        {
            int meta;
            if (metaCache.TryGetValue(t, out meta))
                return meta;
            for (Type c = t; c != null; c = c.BaseType)
            {
                if (classes.TryGetValue(c, out meta))
                    return metaCache[t] = meta;
            }
            PushHelper(lua, "objmeta");
            return metaCache[t] = lua.Ref(LuaRegistry.Index);
        }

        internal void PushHelper(string name)
        {
            PushHelper(lua, name);
        }

        internal void PushHelper(Lua lua, string name)
        {
            lua.RawGetInteger(LuaRegistry.Index, helpers);
            lua.GetField(-1, name);
            lua.Remove(-2);
        }

        /// <summary>Pushes func as a Lua C function named name in its error messages.</summary>
        internal void PushFunction(string name, LuaCSFunction func)
        {
            if (func == null)
            {
                lua.PushNil();
                return;
            }
            KeyValuePair<string, LuaCSFunction> key = new KeyValuePair<string, LuaCSFunction>(name, func);
            int id;
            if (!functionIds.TryGetValue(key, out id))
            {
                id = functions.Count;
                functions.Add(key);
                functionIds[key] = id;
            }
            lua.PushInteger(id);
            lua.PushCClosure(dispatcher, 1);
        }

        /// <summary>Protected call of the function below nargs arguments; a Lua error becomes a LuaException.</summary>
        internal void Call(int nargs, int nresults)
        {
            int top = lua.GetTop() - nargs - 1;
            if (lua.PCall(nargs, nresults, 0) != LuaStatus.OK)
                ThrowTop(top);
        }

        void ThrowTop(int top)
        {
            string msg = lua.ToString(-1, false) ?? "(error object is not a string)";
            lua.SetTop(top);
            throw new LuaException(msg);
        }

        static int ReadFile(IntPtr L)
        {
            byte[] text = LuaFileUtils.instance.ReadFile(LuaDLL.lua_tostring(L, 1));
            if (text == null)
                return 0;
            LuaDLL.Get(L).PushBuffer(text);
            return 1;
        }

        /// <summary>Name of the C# function Lua is running, for error messages.</summary>
        internal static string CurrentFunction
        {
            get { return currentFunction; }
        }

        internal static void SetPendingError(string msg)
        {
            pendingError = msg;
        }

        internal static string ErrorText(Exception e)
        {
            return e is LuaException ? e.Message : currentFunction + ": " + e.Message;
        }

        static int Dispatch(IntPtr L)
        {
            Lua lua = Lua.FromIntPtr(L);
            KeyValuePair<string, LuaCSFunction> f = functions[(int)lua.ToInteger(Lua.UpValueIndex(1))];
            string caller = currentFunction;
            currentFunction = f.Key;
            pendingError = null;
            int n;
            try
            {
                n = f.Value(L);
            }
            catch (Exception e)
            {
                pendingError = ErrorText(e);
                n = 0;
            }
            finally
            {
                currentFunction = caller;
            }
            if (pendingError == null)
                return n;
            lua.PushLightUserData(ErrorMark);
            lua.PushString(pendingError);
            pendingError = null;
            return 2;
        }
    }
}
