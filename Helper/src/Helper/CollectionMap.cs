/*
 * TryAddDefault inserts a new TValue for an absent key while holding the lock on _impl, and
 * returns false when the key already exists.
 */
namespace Helper
{
    class CollectionMap<TKey, TValue> : ThreadSafeDictionary<TKey, TValue> where TValue : new()
    {
        public bool TryAddDefault(TKey key)
        {
            lock (_impl)
            {
                if (_impl.ContainsKey(key)) return false;
                _impl.Add(key, new TValue());
                return true;
            }
        }
    }
}
