// Stand-in for WebActivatorEx (not served here), written from its callers in src/ only. It runs the
// methods that the web assembly names in its PreApplicationStartMethod attributes before the
// application starts, through ASP.NET's own pre-start hook, and those named in
// ApplicationShutdownMethod attributes when the application stops.
using System;
using System.Reflection;
using System.Web.Hosting;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    /// <summary>Names a static method to run before the application starts.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : Attribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public Type Type { get; }
        public string MethodName { get; }
    }

    /// <summary>Names a static method to run when the application shuts down.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : Attribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public Type Type { get; }
        public string MethodName { get; }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            Assembly web = typeof(ActivationManager).Assembly;
            foreach (PreApplicationStartMethodAttribute start in web.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false))
                Invoke(start.Type, start.MethodName);
            HostingEnvironment.RegisterObject(new Shutdown(web));
        }

        static void Invoke(Type type, string methodName)
        {
            type.GetMethod(methodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }

        /// <summary>Told by the host when the application stops.</summary>
        sealed class Shutdown : IRegisteredObject
        {
            readonly Assembly web;

            public Shutdown(Assembly web)
            {
                this.web = web;
            }

            public void Stop(bool immediate)
            {
                foreach (ApplicationShutdownMethodAttribute stop in web.GetCustomAttributes(typeof(ApplicationShutdownMethodAttribute), false))
                    Invoke(stop.Type, stop.MethodName);
                HostingEnvironment.UnregisterObject(this);
            }
        }
    }
}
