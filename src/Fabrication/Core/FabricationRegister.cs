/*
 * Keeps products in a string-keyed dictionary that callers add to, look up, test and remove from
 * by key.
 */
using System.Collections.Generic;

namespace Ace.Fabrication.Core
{
    public class FabricationRegister<TProduct> : IFabricationRegister<TProduct>
    {
        private readonly Dictionary<string, TProduct> _pool;

        public FabricationRegister()
        {
            _pool = new Dictionary<string, TProduct>();
        }

        public bool Contains(string productKey)
        {
            return _pool.ContainsKey(productKey);
        }

        public void Register(string productKey, TProduct product)
        {
            // The indexer overwrites a duplicate key where Add would throw, so re-registering
            // replaces the earlier product.
            _pool[productKey] = product;
        }

        public TProduct Retrieve(string productKey)
        {
            // An unknown key yields default(TProduct), so a stored default looks the same as an
            // absent key; Contains tells them apart. A null key throws ArgumentNullException.
            if (!_pool.ContainsKey(productKey))
                return default(TProduct);

            return _pool[productKey];
        }

        public bool Unregister(string productKey)
        {
            return _pool.Remove(productKey);
        }
    }
}
