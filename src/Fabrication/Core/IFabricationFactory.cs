/*
 * Contract for building a product from a blueprint of the given type.
 */
namespace Ace.Fabrication.Core
{
    public interface IFabricationFactory<TProduct, TBlueprint>
        where TBlueprint : IBlueprint
    {
        TProduct Produce(TBlueprint blueprint);
    }
}
