/*
 * Checks the Ninject setup. Views and view models are found by name from the test assembly, with
 * their constructor dependencies filled. Lookups reach bindings that the caller made on the
 * kernel. An empty assembly list leaves Main unresolved. Without an entry assembly, setup falls
 * back to the calling assembly.
 */
using System;
using System.Reflection;
using Ninject;
using NoMvvm.Ninject;
using NoMvvm.Tests.Views;
using Xunit;

namespace NoMvvm.Tests
{
    public class NinjectTests
    {
        private static IAdapter Setup(IKernel kernel)
        {
            // Passes the test assembly so that lookups find the Main and Order types declared
            // there.
            return new Runtime().SetupNinject(kernel, typeof(NinjectTests).Assembly).Adapter;
        }

        [Fact]
        public void ResolvesViewsAndViewModelsByName()
        {
            var adapter = Setup(new StandardKernel());

            Assert.IsType<MainView>(adapter.GetView("Main"));
            var viewModel = Assert.IsType<OrderViewModel>(adapter.GetViewModel("Order"));
            // Shows that the kernel filled OrderViewModel's constructor argument.
            Assert.NotNull(viewModel.Service);
            Assert.IsType<OrderView>(adapter.GetViewFor(viewModel));
            Assert.Throws<Exception>(() => adapter.GetView("Unknown"));
        }

        [Fact]
        public void ReturnsWhatTheKernelBinds()
        {
            var kernel = new StandardKernel();
            // Named bindings on object are what Get(name) and GetMany(name) resolve, and
            // Bind<Service>() without To binds Service to itself for GetMany<Service>.
            kernel.Bind<object>().To<Service>().Named("service");
            kernel.Bind<object>().To<MainView>().Named("view");
            kernel.Bind<Service>();
            var adapter = Setup(kernel);

            Assert.IsType<Service>(adapter.Get("service"));
            Assert.IsType<MainView>(Assert.Single(adapter.GetMany("view")));
            Assert.Single(adapter.GetMany<Service>());
        }

        [Fact]
        public void EmptyAssembliesLeaveViewLookupsThrowing()
        {
            // With an empty assembly array, even Main, which has attributes, is not found.
            var adapter = new Runtime().SetupNinject(new Assembly[0]).Adapter;

            Assert.Throws<Exception>(() => adapter.GetViewModel("Main"));
        }

        [Fact]
        public void WithoutEntryAssemblySearchesTheCaller()
        {
            var entry = Assembly.GetEntryAssembly();
            // Clearing the entry assembly makes both SetupNinject overloads fall back to the
            // caller, and finally restores the entry assembly so that other tests see the real
            // one.
            Assembly.SetEntryAssembly(null);
            try
            {
                Assert.IsType<MainView>(new Runtime().SetupNinject().Adapter.GetView("Main"));
                Assert.IsType<MainView>(new Runtime().SetupNinject(new StandardKernel()).Adapter.GetView("Main"));
            }
            finally
            {
                Assembly.SetEntryAssembly(entry);
            }
        }
    }
}
