// Stand-in for the PureMVC framework's facade (PureMVC.Patterns.Facade): one instance made by its factory, commands run by event name, managers kept by name as components on one GameObject.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PureMVC.Patterns
{
    public class Facade
    {
        private class Notification : IMessage
        {
            public Notification(string name, object body)
            {
                Name = name;
                Body = body;
            }

            public string Name { get; private set; }
            public object Body { get; set; }
            public string Type { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }

        private static Facade instance;
        private readonly Dictionary<string, List<Type>> commands = new Dictionary<string, List<Type>>();
        private readonly Dictionary<string, Component> managers = new Dictionary<string, Component>();
        private GameObject managerObject;

        public static Facade Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The one facade, made by factory and initialised on the first call.
        /// </summary>
        protected static Facade GetInstance(Func<Facade> factory)
        {
            if (instance == null)
            {
                instance = factory();
                instance.InitFramework();
            }
            return instance;
        }

        protected virtual void InitFramework()
        {
        }

        public void RegisterCommand(string name, Type commandType)
        {
            List<Type> list;
            if (!commands.TryGetValue(name, out list))
            {
                list = new List<Type>();
                commands[name] = list;
            }
            if (!list.Contains(commandType))
                list.Add(commandType);
        }

        public void RemoveCommand(string name)
        {
            commands.Remove(name);
        }

        /// <summary>
        /// Runs each command registered for name with a message carrying name and body.
        /// </summary>
        public void SendEvent(string name, object body = null)
        {
            List<Type> list;
            if (!commands.TryGetValue(name, out list))
                return;
            foreach (Type type in list.ToArray())
                ((ICommand)Activator.CreateInstance(type)).Execute(new Notification(name, body));
        }

        public T AddManager<T>(string name) where T : Component
        {
            T manager = GetManager<T>(name);
            if (manager != null)
                return manager;
            if (managerObject == null)
            {
                managerObject = new GameObject("Managers");
                UnityEngine.Object.DontDestroyOnLoad(managerObject);
            }
            manager = managerObject.AddComponent<T>();
            managers[name] = manager;
            return manager;
        }

        public T GetManager<T>(string name) where T : class
        {
            Component manager;
            if (!managers.TryGetValue(name, out manager) || manager == null)
                return null;
            return manager as T;
        }
    }
}
