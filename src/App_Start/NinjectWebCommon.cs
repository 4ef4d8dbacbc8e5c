/*
 * Sets up a Ninject kernel for the web application. The assembly attributes make the host call
 * Start before the application starts and Stop when it shuts down. Start registers the per-request
 * and Ninject HTTP modules, then hands CreateKernel to the shared bootstrapper, which builds the
 * kernel and keeps it until Stop releases it.
 */
using System;
using System.Web;

using Microsoft.Web.Infrastructure.DynamicModuleHelper;

using Ninject;
using Ninject.Web.Common;
using FinalProject.Models;
[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(FinalProject.App_Start.NinjectWebCommon), "Start")]
[assembly: WebActivatorEx.ApplicationShutdownMethodAttribute(typeof(FinalProject.App_Start.NinjectWebCommon), "Stop")]

namespace FinalProject.App_Start
{
    public static class NinjectWebCommon 
    {
        /// <summary>
        /// Start and Stop share this field, so the kernel built at start is the one that is shut
        /// down.
        /// </summary>
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();

        /// <summary>
        /// Starts the application
        /// </summary>
        public static void Start() 
        {
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            bootstrapper.Initialize(CreateKernel);
        }
        
        /// <summary>
        /// Stops the application.
        /// </summary>
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
        
        /// <summary>
        /// Creates the kernel that will manage your application.
        /// </summary>
        /// <returns>The created kernel.</returns>
        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            try
            {
                // Code can ask for a factory that returns the bootstrapper's kernel instead of
                // holding the kernel itself.
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
                kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

                RegisterServices(kernel);
                return kernel;
            }
            catch
            {
                // A half-configured kernel is disposed before the error is rethrown, so a failed
                // start does not leave a live kernel behind.
                kernel.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Load your modules or register your services here!
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        private static void RegisterServices(IKernel kernel)
        {
            
        }        
    }
}
