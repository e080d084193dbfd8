using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Ninject;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Planning;
using Ninject.Planning.Bindings;
using Ninject.Planning.Bindings.Resolvers;
using Ninject.Planning.Targets;
using Ninject.Syntax;

namespace NoMvvm.Ninject
{
    public static class Extensions
    {
        internal static IEnumerable<TElement> Flatten<TElement>(this IEnumerable<IEnumerable<TElement>> sequences)
        {
            // This concatenates the inner sequences lazily and in order. An empty inner sequence
            // adds nothing, and no assembly types are read until the result is enumerated.
            foreach (var sequence in sequences)
                foreach (var element in sequence)
                    yield return element;
        }

        /// <summary>
        /// Configure the Nm runtime using Ninject to inject dependencies.
        /// </summary>
        /// <example>
        /// new Runtime().SetupNinject();
        /// </example>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Runtime SetupNinject(this Runtime runtime)
        {
            // Without assemblies, the adapter searches the namespaces of the entry assembly, or of
            // the assembly that calls this method when there is no entry assembly.
            return runtime.SetupContainer(new Adapter(new StandardKernel(), Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()));
        }

        /// <summary>
        /// Configure the Nm runtime using the given Ninject IKernel instance to inject dependencies.
        /// </summary>
        /// <example>
        /// new Runtime().SetupNinject(new StandardKernel(new NmModule()));
        /// </example>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Runtime SetupNinject(this Runtime runtime, IKernel kernel)
        {
            // A call with only a kernel binds here rather than to the params overload, because C#
            // prefers a normal-form match over an expanded params form.
            return runtime.SetupContainer(new Adapter(kernel, Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()));
        }

        /// <summary>
        /// Configure the Nm runtime using Ninject to inject dependencies.
        /// An array of assemblies on which to extract namespaces must be given.
        /// </summary>
        /// <example>
        /// new Runtime().SetupNinject(typeof(MyViewModel).Assembly);
        /// </example>
        public static Runtime SetupNinject(this Runtime runtime, params Assembly[] assemblies)
        {
            // An empty array leaves no namespaces to search, so every view and view-model lookup
            // then throws.
            return runtime.SetupContainer(new Adapter(new StandardKernel(), assemblies));
        }

        /// <summary>
        /// Configure the Nm runtime using the given Ninject IKernel instance to inject dependencies.
        /// An array of assemblies on which to extract namespaces must be given.
        /// </summary>
        /// <example>
        /// new Runtime().SetupNinject(new StandardKernel(new NmModule()), typeof(MyViewModel).Assembly);
        /// </example>
        public static Runtime SetupNinject(this Runtime runtime, IKernel kernel, params Assembly[] assemblies)
        {
            return runtime.SetupContainer(new Adapter(kernel, assemblies));
        }
    }
}
