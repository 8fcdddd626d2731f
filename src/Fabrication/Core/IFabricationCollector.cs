/*
 * Contract for taking back a product that is no longer needed.
 */
namespace Ace.Fabrication.Core
{
    public interface IFabricationCollector<TGarbage>
    {
        void Collect(TGarbage garbage);
    }
}
