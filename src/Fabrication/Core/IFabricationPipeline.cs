/*
 * Joins lookup, production, activation, deactivation and collection for one product type into one
 * contract, and adds a lookup-then-produce fallback.
 */
using System;
namespace Ace.Fabrication.Core
{
    public interface IFabricationPipeline<TProduct, TBlueprint> : IFabricationProvider<TProduct>, IFabricationFactory<TProduct, TBlueprint>,
        IFabricationActivator<TProduct>, IFabricationDeactivator<TProduct>, IFabricationCollector<TProduct>
        where TBlueprint : IBlueprint
    {
        TProduct RetriveOrProduce(string key, Func<TBlueprint> blueprintFactory);
    }
}
