using System.Collections.Generic;

namespace gs
{
	// keys in order, each holding the list of values added under it
	public class MultiSortedDictionary<K, V>
	{
		private SortedDictionary<K, List<V>> m_Lists = new SortedDictionary<K, List<V>>();

		public void Add(K key, V value)
		{
			if (!m_Lists.ContainsKey(key))
				m_Lists.Add(key, new List<V>());
			m_Lists[key].Add(value);
		}

		public bool ContainsKey(K key)
		{
			return m_Lists.ContainsKey(key);
		}

		public List<V> this[K key]
		{
			get { return m_Lists[key]; }
		}
	}
}
