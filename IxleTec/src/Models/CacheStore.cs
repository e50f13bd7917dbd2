/*
 * Keeps objects by string key in one dictionary, with every public method taking the same lock, so
 * calls from several threads do not interleave.
 */
using System;
using System.Collections.Generic;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for CacheStore.
	/// </summary>
	public class CacheStore
	{
		Dictionary<String, object> m_cache;
		private  object m_lock;

		public CacheStore()
		{
			 m_cache = new Dictionary<String, object>();
			 m_lock = new object();
		}

		public bool Exists(String key) 
		{
			lock(m_lock)
			{
				return m_cache.ContainsKey(key);
			}
		}

		public object Retrieve(String key)
		{
			lock(m_lock)
			{
				// Exists takes the same lock again from inside; C# locks are re-entrant for the
				// thread that holds them, so this does not deadlock.
				if(!Exists(key))
				{
					return null;
				}
				return m_cache[key];
				
			} //end critical section
		} //end member function

		public void Add(String key, object value)
		{
			lock(m_lock)
			{	
				// An existing key is removed first, so Add replaces the value instead of throwing
				// as Dictionary.Add does on a duplicate key.
				if(Exists(key))
				{
					Remove(key);
				}

				m_cache.Add(key, value);
			}
		
		} //end member function

		public void Remove(String key)
		{
			lock(m_lock)
			{	
				if(!Exists(key))
				{
					return;
				}

				m_cache.Remove(key);
			} 
		} //end member function
	}
}
