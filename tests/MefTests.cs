/*
 * Checks that the MEF adapter resolves Main through the attribute-marked catalog types and Order
 * through named factory exports, both directly and through GetViewFor. It also checks that an
 * unknown name throws.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using NoMvvm.Tests.Views;
using Xunit;

namespace NoMvvm.Tests
{
    public class MefTests
    {
        [Fact]
        public void ResolvesAttributeAndFactoryExportsByName()
        {
            var container = new CompositionContainer(new TypeCatalog(typeof(MainView), typeof(MainViewModel)))
                .AddView("Order", () => new OrderView())
                .AddViewModel("Order", () => new OrderViewModel(new Service()));
            var adapter = new Runtime().SetupContainer(new Adapter(container)).Adapter;

            Assert.IsType<MainView>(adapter.GetView("Main"));
            Assert.IsType<MainView>(adapter.GetViewFor(adapter.GetViewModel("Main")));
            Assert.IsType<OrderView>(adapter.GetView("Order"));
            Assert.IsType<OrderView>(adapter.GetViewFor(adapter.GetViewModel("Order")));
            // No export carries the name Unknown plus Constants.View, so GetExportedValue finds
            // zero matches.
            Assert.Throws<ImportCardinalityMismatchException>(() => adapter.GetView("Unknown"));
        }
    }
}
