/*
 * Contract for a keyed store of products that supports add, lookup, removal and membership tests.
 */
namespace Ace.Fabrication.Core
{
    public interface IFabricationRegister<TProduct>
    {
        void Register(string productKey, TProduct product);
        TProduct Retrieve(string productKey);
        bool Unregister(string productKey);
        bool Contains(string productKey);
    }
}
