/*
 * Configures the process-wide StructureMap ObjectFactory in different ways and checks what
 * StructureMapServiceLocator resolves through it. The tests cover the common registry's services,
 * null from the TryGet methods for unregistered types, registrations added after CommonRegistry
 * taking precedence, and a request-scope lifecycle. Each test initialises the factory itself,
 * replacing the configuration an earlier test left behind.
 */
using System;
using FM.Common;
using FM.Common.Framework;
using StructureMap;
using Xunit;

namespace FM.Tests.Common
{
    // ObjectFactory is process-wide: these tests run one at a time in this collection.
    [Collection("ObjectFactory")]
    public class ServiceLocatorTests
    {
        public interface IScoped { }
        /// <summary>
        /// IScoped is bound only where a test registers it. Scoped records its disposal, so the
        /// lifecycle test can see when a scope ends.
        /// </summary>
        public class Scoped : IScoped, IDisposable
        {
            public bool Disposed;
            public void Dispose() => Disposed = true;
        }

        [Fact]
        public void Bootstrapped_locator_resolves_common_services()
        {
            ObjectFactory.Initialize(x => x.AddRegistry<CommonRegistry>());

            var locator = ObjectFactory.GetInstance<IServiceLocator>();

            Assert.IsType<StructureMapServiceLocator>(locator);
            // The locator resolves itself to the same instance.
            Assert.Same(locator, locator.Get<IServiceLocator>());
            Assert.IsType<SystemClock>(locator.Get<IClock>());
            Assert.IsType<TrackProgress>(locator.Get<ITrackProgress>());
        }

        [Fact]
        public void TryGet_gives_null_for_what_nothing_registers()
        {
            ObjectFactory.Initialize(x => x.AddRegistry<CommonRegistry>());
            var locator = new StructureMapServiceLocator();

            Assert.Null(locator.TryGet<IScoped>());
            Assert.Null(locator.TryGetNamed<IClock>("no such name"));
            // Get has no null result: a missing registration surfaces as StructureMap's
            // configuration exception.
            Assert.Throws<StructureMapConfigurationException>(() => locator.Get<IScoped>());
        }

        [Fact]
        public void Later_registry_overrides_common_and_named_instances_resolve()
        {
            ObjectFactory.Initialize(x =>
            {
                x.AddRegistry<CommonRegistry>();
                x.For<IScoped>().Use<Scoped>().Named("one");
                // Registered after CommonRegistry, so it replaces the system clock that the first
                // test gets.
                x.For<IClock>().Use<FixedTestClock>();
            });
            var locator = ObjectFactory.GetInstance<IServiceLocator>();

            Assert.IsType<FixedTestClock>(locator.Get<IClock>());
            Assert.IsType<Scoped>(locator.GetNamed<IScoped>("one"));
            // Only the one named registration exists, so GetAll returns exactly one instance.
            Assert.Single(locator.GetAll<IScoped>());
        }

        [Fact]
        public void Request_scope_lifecycle_shares_within_a_scope_and_disposes_at_its_end()
        {
            // Only IScoped is configured here, and only with RequestScopeLifecycle, so the last
            // assertion expects it to be unresolvable outside any RequestScope.
            ObjectFactory.Initialize(x => x.For<IScoped>().LifecycleIs(new RequestScopeLifecycle()).Use<Scoped>());
            var locator = new StructureMapServiceLocator();

            Scoped first;
            using (new RequestScope())
            {
                first = (Scoped)locator.Get<IScoped>();
                Assert.Same(first, locator.Get<IScoped>());
                using (new RequestScope())
                {
                    // a nested scope is no new scope
                    Assert.Same(first, locator.Get<IScoped>());
                }
                // Leaving the inner scope disposes nothing; only the end of the outermost scope
                // disposes the shared instance.
                Assert.False(first.Disposed);
            }
            Assert.True(first.Disposed);

            using (new RequestScope())
            {
                // A new outer scope builds a new instance.
                Assert.NotSame(first, locator.Get<IScoped>());
            }
            Assert.ThrowsAny<Exception>(() => locator.Get<IScoped>());
        }

        /// <summary>
        /// A fixed clock for the override test, where only its type is checked.
        /// </summary>
        public class FixedTestClock : IClock
        {
            public DateTime Now => new DateTime(2020, 1, 2, 3, 4, 5);
            public DateTime Today => Now.Date;
        }
    }
}
