using System.Collections.Generic;

namespace Helper
{
    /**
     * A dictionary for use from several threads: derived classes lock _impl around each access.
     */
    class ThreadSafeDictionary<TKey, TValue>
    {
        protected readonly Dictionary<TKey, TValue> _impl = new Dictionary<TKey, TValue>();
    }
}
