/*
 * Registers view and view-model factories under the base name plus Constants.View or
 * Constants.ViewModel, the keys Adapter looks up; each returns the container so calls chain.
 */
using System;

namespace NoMvvm.TinyIoC
{
    public static class Extensions
    {
        public static TinyIoCContainer AddView(this TinyIoCContainer container, string name, Func<object> getter)
        {
            return container.Register(getter, name + Constants.View);
        }

        public static TinyIoCContainer AddViewModel(this TinyIoCContainer container, string name, Func<object> getter)
        {
            return container.Register(getter, name + Constants.ViewModel);
        }
    }
}
