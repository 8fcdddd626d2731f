/*
 * Gives read-only lookup over a register by passing each key to its Retrieve, so a missing key
 * yields what the register returns.
 */
namespace Ace.Fabrication.Core
{
    public class FabricationProvider<TProduct> : IFabricationProvider<TProduct>
    {
        private readonly IFabricationRegister<TProduct> _register;

        public FabricationProvider(IFabricationRegister<TProduct> register)
        {
            _register = register;

        }
        public TProduct Retrieve(string key)
        {
            return _register.Retrieve(key);
        }
    }
}
