// Stand-in for Ninject.Web.Common and its MVC part (not served here), written from the callers in
// src/ only. The bootstrapper keeps the one kernel of the application and has MVC build its
// controllers, and whatever they need, through it; the HTTP modules start the modules bound in it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        static IKernel kernel;

        public IKernel Kernel { get { return kernel; } }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(new KernelResolver(kernel));
        }

        public void ShutDown()
        {
            kernel?.Dispose();
            kernel = null;
        }

        sealed class KernelResolver : IDependencyResolver
        {
            readonly IKernel kernel;

            public KernelResolver(IKernel kernel)
            {
                this.kernel = kernel;
            }

            public object GetService(Type serviceType)
            {
                return kernel.TryGet(serviceType);
            }

            public IEnumerable<object> GetServices(Type serviceType)
            {
                return kernel.GetAll(serviceType);
            }
        }
    }

    /// <summary>Starts, for each application instance, the HTTP modules bound in the kernel.</summary>
    public sealed class NinjectHttpModule : IHttpModule
    {
        List<IHttpModule> modules = new List<IHttpModule>();

        public void Init(HttpApplication context)
        {
            modules = new Bootstrapper().Kernel.GetAll(typeof(IHttpModule)).Cast<IHttpModule>().ToList();
            foreach (IHttpModule module in modules)
                module.Init(context);
        }

        public void Dispose()
        {
            foreach (IHttpModule module in modules)
                module.Dispose();
        }
    }

    /// <summary>The kernel here keeps nothing per request, so at the end of one there is nothing to release.</summary>
    public sealed class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }

        public void Dispose() { }
    }

    /// <summary>Nothing is injected into the application instances here.</summary>
    public sealed class HttpApplicationInitializationHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }

        public void Dispose() { }
    }
}
