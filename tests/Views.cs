/*
 * Main is marked with the View and ViewModel attributes and Order is not, and OrderViewModel needs
 * a Service.
 */
namespace NoMvvm.Tests.Views
{
    public class Service { }

    [View("Main")]
    public class MainView { }

    [ViewModel("Main")]
    public class MainViewModel { }

    public class OrderView { }

    public class OrderViewModel
    {
        public OrderViewModel(Service service)
        {
            Service = service;
        }

        public Service Service { get; }
    }
}
