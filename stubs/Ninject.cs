// Stand-in for Ninject, which no registry here serves: only the members this plug-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject.Modules;

namespace Ninject.Modules
{
    /// <summary>
    /// The kernel loads each module, gathers its bindings and resolves a type from them.
    /// </summary>
    public class Binding
    {
        internal Type[] Contracts;
        internal Type Target;
        internal object Constant;
        internal bool Singleton;
        internal readonly Dictionary<string, object> Metadata = new();

        public Binding ToSelf() { Target = Contracts[0]; return this; }
        public Binding To<T>() { Target = typeof(T); return this; }
        public Binding ToConstant(object value) { Constant = value; return this; }
        public Binding InSingletonScope() { Singleton = true; return this; }
        public Binding WithMetadata(string key, object value) { Metadata[key] = value; return this; }
    }

    public abstract class BindingRoot
    {
        internal readonly List<Binding> Bindings = new();

        public Binding Bind<T>() => Bind(typeof(T));
        public Binding Bind<T1, T2>() => Bind(typeof(T1), typeof(T2));
        public Binding Bind<T1, T2, T3>() => Bind(typeof(T1), typeof(T2), typeof(T3));

        private Binding Bind(params Type[] contracts)
        {
            var binding = new Binding { Contracts = contracts };
            Bindings.Add(binding);
            return binding;
        }
    }

    public abstract class NinjectModule : BindingRoot
    {
        public abstract void Load();
    }
}

namespace Ninject
{
    public class StandardKernel : BindingRoot
    {
        public StandardKernel(params NinjectModule[] modules)
        {
            foreach (var module in modules)
            {
                module.Load();
                Bindings.AddRange(module.Bindings);
            }
        }

        public T Get<T>()
        {
            // Takes the last match and creates instances without constructor arguments, whereas
            // Ninject throws on several matches and injects constructor parameters.
            var binding = Bindings.Last(b => b.Contracts.Contains(typeof(T)));
            var instance = binding.Constant ?? Activator.CreateInstance(binding.Target);
            // Kept on the binding, so one singleton serves all of its contracts.
            if (binding.Singleton)
                binding.Constant = instance;
            return (T)instance;
        }
    }
}
