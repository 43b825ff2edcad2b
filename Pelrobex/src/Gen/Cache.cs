using System.Collections;
using System.Collections.Generic;

namespace Pelrobex.Gen
{
    /// <summary>
    /// Generic Cache implementation (naive)
    /// Impossible to use in VisualStudio Toolbox, not serializable
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Cache<T>: IEnumerable<T> where T:class
    {
        /// <summary>
        /// Capacity is the highest number of items; when it is full, adding a new item drops the
        /// least recently used one at the tail.
        /// </summary>
        int _capacity = 1000;
        /// Implements insert-order sequence as Doubly Linked List that holds the value of the generic
		/// type T. 
        LinkedList<T> _list = new LinkedList<T>();
        /// Dictionary that takes the value of stored in the list as a key and the Node, containing
        /// the value, as the value.
        Dictionary<T, LinkedListNode<T>> _index = new Dictionary<T, LinkedListNode<T>>();

        public Cache(int capacity)
        {
            _capacity = capacity;
        }
        /// <summary>
        /// The current number of items the cache holds.
        /// </summary>
        public int Count { get { return _list.Count; } }
        /// <summary>
        /// The maximum number of items the cache will hold before pitching the oldest.
        /// </summary>
        public int Capacity
        {
            get { return _capacity; }
            set
            {
                // Lowering the capacity drops items from the tail until the count fits.
                while (Count > value && Count > 0)
                {
                    Remove(_list.Last.Value);
                }
                _capacity = value;
            }
        }

        /// <summary>
        /// Add an item to the cache.
        /// </summary>
        /// <param name="t"></param>
        public void Add(T t)
        {
            ///If it already exists, just move it up.

            if (_index.ContainsKey(t))
            {
                // Re-adding an item already present does not change the count; the item is only
                // moved to the front.
                LinkedListNode<T> n = _index[t];
                _list.Remove(n);
                _list.AddFirst(n);
            }
            else
            {
                _EnsureRoomForNew();
                LinkedListNode<T> n = _list.AddFirst(t);
                _index.Add(t, n);
            }
        }
        /// <summary>
        /// Initialize with a list of items maintaining its order of appearance.
        /// </summary>
        /// <param name="items"></param>
        public void Init(IEnumerable<T> items)
        {
            Clear();
            if (items == null) return;
            foreach (T t in items)
            {
                // Init keeps the order it is given and stops silently once full, while Add puts
                // each item at the front. A duplicate in items throws because the dictionary
                // already holds that key.
                if (_list.Count == _capacity) break;
                LinkedListNode<T> n = _list.AddLast(t);
                _index.Add(t, n);
            }
        }
        /// <summary>
        /// Check if the item is contained by the cache.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public bool Contains(T t)
        {
            return _index.ContainsKey(t);
        }

        /// <summary>
        /// Remove the item from the cache.
        /// </summary>
        /// <param name="t"></param>
        public void Remove(T t)
        {
            if (!_index.ContainsKey(t)) return;
            LinkedListNode<T> n = _index[t];
            _index.Remove(t);
            _list.Remove(n);
        }
        /// <summary>
        /// Get an item from the cache.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T GetItemByIndex(int index)
        {
            // The lookup walks the list from the front, so its cost grows with the index; an index
            // out of range returns null.
            LinkedListNode<T> n = _list.First;
            while (n != null)
            {
                if (index-- == 0) return n.Value;
                n = n.Next;
            }
			return default(T);
		}
        /// <summary>
        /// Clear the cache.
        /// </summary>
        public void Clear()
        {
            _list.Clear();
            _index.Clear();
        }
        #region Implementations...
        void _EnsureRoomForNew()
        {
            if (_list.Count == _capacity)
            {
                Remove(_list.Last.Value);
            }
        }
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
        #endregion
    }
}
