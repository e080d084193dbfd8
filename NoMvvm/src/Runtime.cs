/*
 * Holds the IAdapter given to SetupContainer, which returns the runtime so setup can chain.
 */
namespace NoMvvm
{
    public class Runtime
    {
        public IAdapter Adapter { get; private set; }

        public Runtime SetupContainer(IAdapter adapter)
        {
            Adapter = adapter;
            return this;
        }
    }
}
