// Stand-in for the Unity.AutoRegistration package, which no registry here serves: only the
// members that src/UnitTest1.cs calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Unity.AutoRegistration
{
    public static class AutoRegistrationExtensions
    {
        public static AutoRegistration ConfigureAutoRegistration(this IUnityContainer container)
        {
            return new AutoRegistration(container);
        }
    }

    public static class Then
    {
        public static Action<Type, IUnityContainer> Register()
        {
            return (type, container) => container.RegisterType(type);
        }
    }

    public class AutoRegistration
    {
        private readonly IUnityContainer container;
        private readonly List<Assembly> assemblies = new List<Assembly>();
        private readonly List<(Predicate<Type> Fits, Action<Type, IUnityContainer> Register)> rules =
            new List<(Predicate<Type>, Action<Type, IUnityContainer>)>();
        private bool excludeSystem;

        public AutoRegistration(IUnityContainer container)
        {
            this.container = container;
        }

        public AutoRegistration LoadAssemblyFrom(string path)
        {
            assemblies.Add(Assembly.LoadFrom(path));
            return this;
        }

        public AutoRegistration ExcludeSystemAssemblies()
        {
            excludeSystem = true;
            return this;
        }

        public AutoRegistration Include(Predicate<Type> predicate, Action<Type, IUnityContainer> registration)
        {
            rules.Add((predicate, registration));
            return this;
        }

        public void ApplyAutoRegistration()
        {
            var scanned = assemblies.Where(a => !excludeSystem || !a.GetName().Name.StartsWith("System"));
            foreach (var type in scanned.SelectMany(a => a.GetTypes()))
            {
                foreach (var rule in rules.Where(r => r.Fits(type)))
                {
                    rule.Register(type, container);
                }
            }
        }
    }
}
