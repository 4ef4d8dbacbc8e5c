// Stand-in for Ninject (not served here), written from its callers in src/ only: a kernel that
// builds the classes asked of it, through their bindings or, for a concrete class, through its
// public constructor with each parameter built the same way.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ninject
{
    /// <summary>What a binding's method is given when it builds.</summary>
    public interface IContext
    {
    }

    public interface IKernel : IDisposable
    {
        IBindingToSyntax<T> Bind<T>();
        /// <summary>An instance of the type, or null where the kernel cannot build one.</summary>
        object TryGet(Type service);
        IEnumerable<object> GetAll(Type service);
    }

    public interface IBindingToSyntax<T>
    {
        void To<TImplementation>() where TImplementation : T;
        void ToMethod(Func<IContext, T> method);
    }

    public class StandardKernel : IKernel, IContext
    {
        readonly Dictionary<Type, List<Func<object>>> bindings = new Dictionary<Type, List<Func<object>>>();

        public IBindingToSyntax<T> Bind<T>()
        {
            return new Binding<T>(this);
        }

        void Add(Type service, Func<object> build)
        {
            if (!bindings.TryGetValue(service, out List<Func<object>> builds))
                bindings[service] = builds = new List<Func<object>>();
            builds.Add(build);
        }

        public object TryGet(Type service)
        {
            if (bindings.TryGetValue(service, out List<Func<object>> builds))
                return builds[builds.Count - 1]();
            return service.IsClass && !service.IsAbstract ? Build(service) : null;
        }

        public IEnumerable<object> GetAll(Type service)
        {
            return bindings.TryGetValue(service, out List<Func<object>> builds) ? builds.Select(build => build()) : Enumerable.Empty<object>();
        }

        /// <summary>A concrete class through the public constructor with the most parameters that the kernel can fill.</summary>
        object Build(Type type)
        {
            foreach (var constructor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                object[] arguments = constructor.GetParameters().Select(p => TryGet(p.ParameterType)).ToArray();
                if (arguments.All(a => a != null))
                    return constructor.Invoke(arguments);
            }
            return null;
        }

        public void Dispose()
        {
            bindings.Clear();
        }

        sealed class Binding<T> : IBindingToSyntax<T>
        {
            readonly StandardKernel kernel;

            public Binding(StandardKernel kernel)
            {
                this.kernel = kernel;
            }

            public void To<TImplementation>() where TImplementation : T
            {
                kernel.Add(typeof(T), () => kernel.Build(typeof(TImplementation)));
            }

            public void ToMethod(Func<IContext, T> method)
            {
                kernel.Add(typeof(T), () => method(kernel));
            }
        }
    }
}
