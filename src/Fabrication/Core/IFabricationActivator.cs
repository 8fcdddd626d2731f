/*
 * Contract for preparing a product for use with a caller-supplied context.
 */
namespace Ace.Fabrication.Core
{
    public interface IFabricationActivator<TProduct>
    {
        void Activate(TProduct product, object context);
    }
}
