using System;
using System.Collections.Generic;

namespace Solbeza.Web.Injection
{
    /// <summary>
    /// The application's one object container: named types, registered instances, and any other
    /// type through its parameterless constructor.
    /// </summary>
    public class ObjectManager
    {
        private static ObjectManager instance = new ObjectManager();

        private Dictionary<string, DefaultConstructor> constructors = new Dictionary<string, DefaultConstructor>();
        private Dictionary<Type, object> instances = new Dictionary<Type, object>();

        public static ObjectManager Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Each Resolve of name creates a new TTo.
        /// </summary>
        public void RegisterType<TFrom, TTo>(string name) where TTo : TFrom, new()
        {
            constructors[name] = delegate()
            {
                return new TTo();
            };
        }

        public void RegisterInstance<T>(T instance)
        {
            instances[typeof(T)] = instance;
        }

        public T Resolve<T>()
        {
            object registered;
            if (instances.TryGetValue(typeof(T), out registered))
            {
                return (T)registered;
            }
            return Activator.CreateInstance<T>();
        }

        public T Resolve<T>(string name)
        {
            return (T)constructors[name]();
        }
    }
}
