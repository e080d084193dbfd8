/*
 * Registers view and view-model factories in a MEF container under the given name plus a fixed
 * suffix, so one name can hold both a view and its view model. Both public methods go through one
 * helper that composes a one-export batch and returns the container for chaining.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;

namespace NoMvvm
{
    public static class Extensions
    {
        public static CompositionContainer AddView(this CompositionContainer container, string name, Func<object> exportedValueGetter)
        {
            return AddExport(container, name + Constants.View, exportedValueGetter);
        }

        public static CompositionContainer AddViewModel(this CompositionContainer container, string name, Func<object> exportedValueGetter)
        {
            return AddExport(container, name + Constants.ViewModel, exportedValueGetter);
        }

        private static CompositionContainer AddExport(this CompositionContainer container, string contractName, Func<object> exportedValueGetter)
        {
            var batch = new CompositionBatch();
            // The getter is not called here; MEF calls it when the export's value is first
            // requested.
            batch.AddExport(new Export(contractName, exportedValueGetter));
            container.Compose(batch);
            return container;
        }
    }
}
