/*
 * Resolves views, view models and other objects from a MEF CompositionContainer. Named lookups ask
 * for exports of object by contract name, which GetView and GetViewModel form from a base name
 * plus Constants.View or Constants.ViewModel. GetViewFor drops a trailing "ViewModel" from the
 * view model's class name and resolves that view.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Text.RegularExpressions;

namespace NoMvvm
{
    public sealed class Adapter : IAdapter
    {
        private readonly CompositionContainer _container;

        public Adapter(CompositionContainer container)
        {
            _container = container;
        }

        public T Get<T>() where T : class
        {
            return _container.GetExportedValue<T>();
        }

        /// <summary>
        /// GetExportedValue throws ImportCardinalityMismatchException when zero or more than one
        /// export matches, which MefTests relies on.
        /// </summary>
        public object Get(string name)
        {
            return _container.GetExportedValue<object>(name);
        }

        public IEnumerable<T> GetMany<T>() where T : class
        {
            return _container.GetExportedValues<T>();
        }

        public IEnumerable<object> GetMany(string name)
        {
            return _container.GetExportedValues<object>(name);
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
