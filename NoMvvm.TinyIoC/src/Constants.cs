/*
 * Defines two fixed string constants, named View and ViewModel.
 */
namespace NoMvvm.TinyIoC
{
    static class Constants
    {
        public const string View = "__View__";
        public const string ViewModel = "__ViewModel__";
    }
}
