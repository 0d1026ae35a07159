/*
 * Two MSTest tests register a type in a Unity container, one by scanning an assembly and one by an
 * explicit call, and both assert the same registration count and that the type is registered.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Unity;
using Unity.AutoRegistration;
using Resources;
using System;
using System.Linq;

namespace Test
{
    [TestClass]
    public class UnitTest1
    {
        public TestContext TestContext { get; set; }

        [TestMethod]
        public void AutoTest()
        {
            var container = new UnityContainer();
            container.ConfigureAutoRegistration()
                .LoadAssemblyFrom("Resources.dll")
                .ExcludeSystemAssemblies()
                .Include(type => type.Name.Contains("Resources"), Then.Register())
                .ApplyAutoRegistration();
            var count = container.Registrations.Count();
            Assert.AreEqual(2, count);
            Assert.IsTrue(container.IsRegistered<TestResources>());
        }
        [TestMethod]
        public void ManualTest()
        {
            var container = new UnityContainer();
            // Explicit registration gives the baseline count the scanning test is expected to
            // match.
            container.RegisterType<TestResources>();
            var count = container.Registrations.Count();
            Assert.AreEqual(2, count);
            Assert.IsTrue(container.IsRegistered<TestResources>());

        }
    }
}
