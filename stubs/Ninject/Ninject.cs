// Stand-in for the Ninject library, which no package source here serves: only the members that
// NoMvvm.Ninject and its callers use.
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject.Planning.Bindings;

namespace Ninject
{
    public interface IKernel
    {
        Binding Bind<T>();

        T Get<T>();

        object Get(Type service, string name = null);

        IEnumerable<T> GetAll<T>();

        IEnumerable<object> GetAll(Type service, string name = null);
    }

    public class StandardKernel : IKernel
    {
        private readonly List<Binding> _bindings = new List<Binding>();

        public Binding Bind<T>()
        {
            var binding = new Binding(typeof(T));
            _bindings.Add(binding);
            return binding;
        }

        public T Get<T>()
        {
            return (T)Get(typeof(T));
        }

        /// <summary>
        /// This stub throws InvalidOperationException from Single, where Ninject throws
        /// ActivationException.
        /// </summary>
        public object Get(Type service, string name = null)
        {
            var bindings = Match(service, name).ToList();
            if (bindings.Count == 0 && name == null && !service.IsAbstract)
                return Build(service);
            // Single throws when nothing or more than one binding matches.
            return Build(bindings.Single().Implementation);
        }

        public IEnumerable<T> GetAll<T>()
        {
            return GetAll(typeof(T)).Cast<T>();
        }

        public IEnumerable<object> GetAll(Type service, string name = null)
        {
            return Match(service, name).Select(b => Build(b.Implementation)).ToList();
        }

        private IEnumerable<Binding> Match(Type service, string name)
        {
            return _bindings.Where(b => b.Service == service && (name == null || b.Name == name));
        }

        /// <summary>
        /// This stub takes the constructor with the most parameters and ignores [Inject], which
        /// Ninject honours when choosing a constructor.
        /// </summary>
        private object Build(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => Get(p.ParameterType)).ToArray());
        }
    }
}

namespace Ninject.Planning.Bindings
{
    public class Binding
    {
        internal readonly Type Service;
        internal Type Implementation;
        internal string Name;

        internal Binding(Type service)
        {
            Service = Implementation = service;
        }

        public Binding To<TImplementation>()
        {
            Implementation = typeof(TImplementation);
            return this;
        }

        public Binding Named(string name)
        {
            Name = name;
            return this;
        }
    }
}

namespace Ninject.Modules { }
namespace Ninject.Parameters { }
namespace Ninject.Planning.Bindings.Resolvers { }
namespace Ninject.Planning.Targets { }
namespace Ninject.Syntax { }
