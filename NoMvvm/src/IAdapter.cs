/*
 * Declares the container-neutral lookups that Runtime exposes: typed or named, single or many, and
 * views or view models by base name.
 */
using System.Collections.Generic;

namespace NoMvvm
{
    public interface IAdapter
    {
        T Get<T>() where T : class;

        object Get(string name);

        IEnumerable<T> GetMany<T>() where T : class;

        IEnumerable<object> GetMany(string name);

        object GetView(string name);

        object GetViewModel(string name);

        object GetViewFor(object viewModel);
    }
}
