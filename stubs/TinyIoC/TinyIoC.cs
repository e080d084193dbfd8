// Stand-in for the TinyIoC container, which no package source here serves: only the members that
// NoMvvm.TinyIoC and its callers use. Its enums stand in NoMvvm.TinyIoC/src/TinyIoCEnums.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NoMvvm.TinyIoC
{
    public sealed class ResolveOptions
    {
        public UnregisteredResolutionActions UnregisteredResolutionActions { get; set; }

        public NamedResolutionFailureActions NamedResolutionFailureActions { get; set; }
    }

    public sealed class TinyIoCContainer
    {
        private readonly Dictionary<(Type Type, string Name), Func<object>> _factories = new Dictionary<(Type Type, string Name), Func<object>>();

        /// <summary>
        /// TinyIoC's Register takes a factory given the container and named parameters and returns
        /// RegisterOptions, whereas this stub takes a parameterless factory and returns the
        /// container.
        /// </summary>
        public TinyIoCContainer Register<T>(Func<T> factory, string name = null) where T : class
        {
            _factories[(typeof(T), name)] = factory;
            return this;
        }

        /// <summary>
        /// Failures throw InvalidOperationException here, whereas TinyIoC throws
        /// TinyIoCResolutionException.
        /// </summary>
        public object Resolve(Type type, string name = null, ResolveOptions options = null)
        {
            options = options ?? new ResolveOptions();
            if (_factories.TryGetValue((type, name), out var factory))
                return factory();
            if (name != null && options.NamedResolutionFailureActions == NamedResolutionFailureActions.AttemptUnnamedResolution)
                return Resolve(type, null, options);
            if (name != null || type.IsAbstract
                || options.UnregisteredResolutionActions == UnregisteredResolutionActions.Fail
                || options.UnregisteredResolutionActions == UnregisteredResolutionActions.GenericsOnly && !type.IsGenericType)
                throw new InvalidOperationException(string.Format("Cannot resolve {0} named {1}", type, name));
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType, null, options)).ToArray());
        }

        public IEnumerable<object> ResolveAll(Type type, string name = null)
        {
            return _factories.Where(f => f.Key.Type == type && (name == null || f.Key.Name == name)).Select(f => f.Value()).ToList();
        }
    }
}
