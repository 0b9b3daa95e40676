// Stand-in for the framework's Inventec.Common.Repository.Worker: one shared instance per worker type.
using System;
using System.Collections.Concurrent;

namespace Inventec.Common.Repository
{
    public static class Worker
    {
        private static readonly ConcurrentDictionary<Type, object> workers = new ConcurrentDictionary<Type, object>();

        public static object Get<T>()
        {
            return workers.GetOrAdd(typeof(T), t => Activator.CreateInstance(t, true));
        }
    }
}
