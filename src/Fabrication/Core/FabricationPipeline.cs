/*
 * Routes each product lifecycle step to its own injected component. Lookups go to the provider,
 * creation from a blueprint goes to the factory, and activation, deactivation and collection go to
 * their handlers. The only state is the five references set once in the constructor.
 * RetriveOrProduce chains the provider and the factory, and calls the factory only when the lookup
 * comes back empty.
 */
using System;

namespace Ace.Fabrication.Core
{
    public class FabricationPipeline<TProduct, TBlueprint> : IFabricationPipeline<TProduct, TBlueprint>
        where TBlueprint : IBlueprint
    {
        private readonly IFabricationFactory<TProduct, TBlueprint> _factory;
        private readonly IFabricationCollector<TProduct> _collector;
        private readonly IFabricationProvider<TProduct> _provider;
        /// <summary>
        /// Activator, deactivator and collector are optional: when one is null, its method returns
        /// without doing anything.
        /// </summary>
        private readonly IFabricationActivator<TProduct> _activator;
        private readonly IFabricationDeactivator<TProduct> _deactivator;

        public FabricationPipeline(IFabricationFactory<TProduct, TBlueprint> factory, IFabricationCollector<TProduct> collector,
            IFabricationProvider<TProduct> provider, IFabricationActivator<TProduct> activator, IFabricationDeactivator<TProduct> deactivator)
        {
            _factory = factory;
            _collector = collector;
            _provider = provider;
            _activator = activator;
            _deactivator = deactivator;
        }

        public void Activate(TProduct product, object context)
        {
            if (_activator == null)
                return;

            _activator.Activate(product, context);
        }

        public void Collect(TProduct garbage)
        {
            if (_collector == null)
                return;

            _collector.Collect(garbage);
        }

        public void Deactivate(TProduct product)
        {
            if (_deactivator == null)
                return;

            _deactivator.Deactivate(product);
        }

        public TProduct Produce(TBlueprint definition)
        {
            // Factory and provider have no null guard, so a pipeline built without them throws
            // NullReferenceException here and in Retrieve.
            return _factory.Produce(definition);
        }

        public TProduct Retrieve(string key)
        {
            return _provider.Retrieve(key);
        }

        /// <summary>
        /// A lookup result equal to default(TProduct), null for reference types, counts as absent;
        /// definitionFactory runs only in that case.
        /// </summary>
        public TProduct RetriveOrProduce(string key, Func<TBlueprint> definitionFactory)
        {
            var product = _provider.Retrieve(key);
            // For a value type such as int, a stored 0 also counts as absent. The produced result
            // is returned but not stored anywhere.
            if (Equals(product, default(TProduct)))
                return _factory.Produce(definitionFactory());

            return product;
        }
    }
}
