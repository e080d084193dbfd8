/*
 * Checks the TinyIoC adapter against a container with only Order registered. Named lookups and
 * GetViewFor succeed, an unregistered name throws, and Get<T> builds an unregistered concrete
 * class.
 */
using System;
using NoMvvm.Tests.Views;
using NoMvvm.TinyIoC;
using Xunit;

namespace NoMvvm.Tests
{
    public class TinyIoCTests
    {
        private readonly IAdapter _adapter = new Runtime().SetupContainer(new TinyIoC.Adapter(new TinyIoCContainer()
            .AddView("Order", () => new OrderView())
            .AddViewModel("Order", () => new OrderViewModel(new Service())))).Adapter;

        [Fact]
        public void ResolvesRegisteredViewsAndViewModelsByName()
        {
            Assert.IsType<OrderView>(_adapter.GetView("Order"));
            Assert.IsType<OrderView>(_adapter.GetViewFor(_adapter.GetViewModel("Order")));
            Assert.Throws<InvalidOperationException>(() => _adapter.GetViewModel("Unknown"));
        }

        [Fact]
        public void GetBuildsAnUnregisteredClassWithItsDependencies()
        {
            // OrderViewModel is registered only as a named object, so Get builds a new one and
            // resolves Service for its constructor.
            Assert.NotNull(_adapter.Get<OrderViewModel>().Service);
        }
    }
}
