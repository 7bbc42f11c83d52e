// Stand-in for the missing parts of the Simple XML library (org.simpleframework.xml.util), written for
// this project from its callers (ScannerCache, TransformCache, Transformer): a thread-safe key/value cache.
namespace org.simpleframework.xml.util
{
	public interface Cache
	{
		void cache(object key, object value);

		bool contains(object key);

		object fetch(object key);
	}

	/// <summary>
	/// Entries are kept for the life of the cache; the keys are canonical Class objects.
	/// </summary>
	public class WeakCache : java.lang.Object, Cache
	{
		private readonly System.Collections.Generic.Dictionary<object, object> map = new System.Collections.Generic.Dictionary<object, object>();

		public virtual void cache(object key, object value)
		{
			lock (map) { map[key] = value; }
		}

		public virtual bool contains(object key)
		{
			lock (map) { return map.ContainsKey(key); }
		}

		public virtual object fetch(object key)
		{
			object value;
			lock (map) { return map.TryGetValue(key, out value) ? value : null; }
		}
	}
}
