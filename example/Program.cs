/*
 * Builds a Runtime on MEF, TinyIoC or Ninject, chosen by the first argument. Then, for each
 * further argument, it prints the view, the view model and the view found back from that view
 * model, or the error message. MEF gets Main from the attribute-marked catalog types and Order
 * from named factories, while TinyIoC gets both from factories.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Text.RegularExpressions;
using NoMvvm;
using NoMvvm.Ninject;
using NoMvvm.TinyIoC;

namespace Example
{
    [View("Main")]
    class MainView { }

    [ViewModel("Main")]
    class MainViewModel { }

    class OrderView { }

    class OrderViewModel { }

    static class Program
    {
        static void Main(string[] args)
        {
            var runtime = args[0] switch
            {
                "mef" => new Runtime().SetupContainer(new NoMvvm.Adapter(new CompositionContainer(new TypeCatalog(typeof(MainView), typeof(MainViewModel)))
                    .AddView("Order", () => new OrderView())
                    .AddViewModel("Order", () => new OrderViewModel()))),
                "tinyioc" => new Runtime().SetupContainer(new NoMvvm.TinyIoC.Adapter(new TinyIoCContainer()
                    .AddView("Main", () => new MainView())
                    .AddViewModel("Main", () => new MainViewModel())
                    .AddView("Order", () => new OrderView())
                    .AddViewModel("Order", () => new OrderViewModel()))),
                "ninject" => new Runtime().SetupNinject(),
                _ => throw new ArgumentException("The first argument is mef, tinyioc or ninject.")
            };

            // For example, the arguments "tinyioc Main Order" print one line for Main and one for
            // Order.
            foreach (var name in args.Skip(1))
            {
                // A name that fails is reported and the loop goes on with the next one.
                try
                {
                    // The view model is resolved once, so GetViewFor maps that same instance back
                    // to a view by its class name; for example, OrderViewModel gives Order.
                    var viewModel = runtime.Adapter.GetViewModel(name);
                    Console.WriteLine("{0}: {1} {2} {3}", name, runtime.Adapter.GetView(name), viewModel, runtime.Adapter.GetViewFor(viewModel));
                }
                catch (Exception e)
                {
                    // Collapses whitespace so that a message spanning several lines prints on one
                    // line.
                    Console.WriteLine("{0}: {1}", name, Regex.Replace(e.Message, @"\s+", " "));
                }
            }
        }
    }
}
