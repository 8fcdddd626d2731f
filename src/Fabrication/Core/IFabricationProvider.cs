/*
 * Contract for getting a product by its string key.
 */
namespace Ace.Fabrication.Core
{
    public interface IFabricationProvider<TProduct>
    {
        TProduct Retrieve(string key);
    }
}
