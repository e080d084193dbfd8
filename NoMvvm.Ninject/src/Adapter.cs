/*
 * Resolves objects from a Ninject kernel and turns view or view-model names into types by trying
 * each namespace found in a set of assemblies. The constructors build one format template per
 * distinct namespace and assembly pair. FindType fills each template with a name in turn and
 * returns the first type Type.GetType finds, throwing if none match. GetView, GetViewModel and
 * GetViewFor build that name before the lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject;
using Ninject.Syntax;

namespace NoMvvm.Ninject
{
    public sealed class Adapter : IAdapter
    {
        private readonly IKernel _kernel;

        /// <summary>
        /// Each entry looks like "Namespace.{0}, AssemblyFullName"; FindType reads them.
        /// </summary>
        private string[] _namespaces;

        public Adapter(IKernel kernel)
        {
            _kernel = kernel;

            // The calling assembly is used only when GetEntryAssembly returns null.
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            ReflectNamespaces(assembly);
        }

        public Adapter(IKernel kernel, params Assembly[] assemblies)
        {
            _kernel = kernel;

            ReflectNamespaces(assemblies);
        }

        public T Get<T>() where T : class
        {
            return _kernel.Get<T>();
        }

        public object Get(string name)
        {
            // Matches only named bindings registered for the object type.
            return _kernel.Get(typeof(object), name);
        }

        public IEnumerable<T> GetMany<T>() where T : class
        {
            return _kernel.GetAll<T>();
        }

        public IEnumerable<object> GetMany(string name)
        {
            return _kernel.GetAll(typeof(object), name);
        }

        public object GetView(string name)
        {
            return _kernel.Get(FindType(name + "View"));
        }

        public object GetViewModel(string name)
        {
            return _kernel.Get(FindType(name + "ViewModel"));
        }

        public object GetViewFor(object viewModel)
        {
            // Example: MainViewModel becomes MainView; a type name without the "Model" ending is
            // looked up unchanged.
            string viewName = viewModel.GetType().Name;
            if (viewName.EndsWith("Model", StringComparison.Ordinal))
                viewName = viewName.Substring(0, viewName.Length - "Model".Length);
            return _kernel.Get(FindType(viewName));
        }

        private void ReflectNamespaces(params Assembly[] assemblies)
        {
            _namespaces = assemblies
                .Select(a => a.GetTypes().AsEnumerable())
                .Flatten()
                .Select(t => t.Namespace + ".{0}, " + t.Assembly.FullName)
                .Distinct()
                .ToArray();
        }

        private Type FindType(string name)
        {
            Type type = null;

            // The first match wins, so a name present in two namespaces resolves to whichever
            // namespace appeared first.
            foreach (string @namespace in _namespaces)
            {
                type = Type.GetType(string.Format(@namespace, name));

                if (type != null)
                    return type;
            }

            throw new Exception(string.Format("Could not find type for {0}!", name));
        }
    }
}
