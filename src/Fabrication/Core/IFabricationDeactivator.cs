/*
 * Contract for taking a product out of its active use.
 */
namespace Ace.Fabrication.Core
{
    public interface IFabricationDeactivator<TProduct>
    {
        void Deactivate(TProduct product);
    }
}
