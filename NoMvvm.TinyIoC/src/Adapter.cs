/*
 * Resolves views, view models and other objects from a TinyIoCContainer. Named lookups resolve
 * object under the given name, and GetView and GetViewModel form that name by appending
 * Constants.View or Constants.ViewModel to a base name, the same keys Extensions registers under.
 * GetViewFor strips a trailing "ViewModel" from the view model's class name and then goes through
 * GetView.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace NoMvvm.TinyIoC
{
    public sealed class Adapter : IAdapter
    {
        /// <summary>
        /// With Fail, a name that has no registration throws instead of being retried as an unnamed
        /// resolution of object.
        /// </summary>
        private static readonly ResolveOptions Registered = new ResolveOptions { NamedResolutionFailureActions = NamedResolutionFailureActions.Fail };

        private readonly TinyIoCContainer _container;

        public Adapter(TinyIoCContainer container)
        {
            _container = container;
        }

        public T Get<T>() where T : class
        {
            return (T)_container.Resolve(typeof(T));
        }

        public object Get(string name)
        {
            return _container.Resolve(typeof(object), name, Registered);
        }

        public IEnumerable<T> GetMany<T>() where T : class
        {
            return _container.ResolveAll(typeof(T)).Cast<T>();
        }

        public IEnumerable<object> GetMany(string name)
        {
            return _container.ResolveAll(typeof(object), name);
        }

        public object GetView(string name)
        {
            return Get(name + Constants.View);
        }

        public object GetViewModel(string name)
        {
            return Get(name + Constants.ViewModel);
        }

        public object GetViewFor(object viewModel)
        {
            return GetView(Regex.Replace(viewModel.GetType().Name, "ViewModel$", ""));
        }
    }
}
