using System;
using System.Collections.Generic;

namespace Pelrobex.Gen
{
    /// <summary>
    /// This class implements a back-forward buffer.
    /// The back-forward buffer has a fixed capacity of items. When exceeding this capacity
    /// the oldest item will be discarded.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BckFwdHolder<T> : IDisposable where T:class
    {
        /// <summary>
        /// The holder owns its items: disposable ones are disposed when they are removed, so
        /// callers must not use them afterwards.
        /// </summary>
        List<T> _list = new List<T>(); //queued items
        /// <summary>
        /// Index into _list, or -1 while the list is empty.
        /// </summary>
        int _current = -1; //current item
        /// <summary>
        /// Holds the index that was current when the state was marked unmodified. IsModified
        /// compares it to _current, so moving back to that item reads as unmodified again.
        /// </summary>
        int _notModified = -1; // -1 if modified
        int _capacity = 10; // default capacity

		/// <summary>Default constructor. Initializes the back-forward queue with a default size.</summary>
		public BckFwdHolder() {}

		/// <summary>Initializes the back-forward queue with a specified capacity.</summary>
		/// <param name="capacity">The capacity.</param>
		public BckFwdHolder(int capacity)
        {
            _capacity = capacity;
        }

        /// <summary>
        /// Disposes the back-forward queue.
        /// </summary>
        public virtual void Dispose()
        {
            RemoveAll();
        }

        /// <summary>
        /// If the back-forward buffer has a previous item or not.
        /// </summary>
        public bool CanGoBack
        {
            get
            {
                return _current > 0;
            }
        }

        /// <summary>
        /// If the back-forward buffer has a next item or not.
        /// </summary>
        public bool CanGoForward
        {
            get
            {
                return _current > -1 && _current < _list.Count - 1;
            }
        }

        /// <summary>
        /// Gets the current item.
        /// </summary>
        public T Current
        {
            get
            {
                if (_current >= 0)
                    return _list[_current];
                else
                    return null;
            }
        }
        
        /// <summary>
        /// The back-forward buffer is modified compared to a "not modify" state 
        /// which is set by the user. When the item list completely differs from 
        /// what at the "not modify" state a modify event is triggered.
        /// </summary>
        public bool IsModified
        {
            get { return _notModified != _current; }
            set
            {
                if (value)
                {
                    // -1 never equals a valid index, so the state stays modified until the list is
                    // emptied. On an empty holder both fields are -1, so IsModified is false.
                    _notModified = -1;
                }
                else
                {
                    _notModified = _current;
                }
            }
        }

        /// <summary>Sets the previous item as the current item.</summary>
        public void Back()
        {
            if (CanGoBack)
            {
                _current--;
            }
        }

        /// <summary>Sets the next item as the current item.</summary>
        public void Forward()
        {
            if (CanGoForward)
            {
                _current++;
            }
        }

        /// <summary>Adds a new item in the back-forward queue.</summary>
        /// <param name="t">The item.</param>
        /// <param name="isModified">If the item list is modified or not.</param>
        public void Add(T t, bool isModified)
        {
            // Adding after going back first discards the forward items, as in a browser history.
            _DeleteAfterCurrent();
            // This runs after the trim, so capacity is checked against the real count. With
            // capacity 10, adding an 11th item drops the oldest.
            _EnsureRoomForItem();
            _list.Add(t);
            _current = _list.Count - 1;

            // When isModified is true, the earlier saved index is left as it is.
            if (!isModified)
            {
                _notModified = _current;
            }
        }

        /// <summary>
        /// Removes all items from the queue.
        /// </summary>
        public void RemoveAll()
        {
            foreach (T t in _list)
            {
                IDisposable dispose = t as IDisposable;
                if (dispose != null)
                    dispose.Dispose();
            }

            _list.Clear();
            _current = -1;
            _notModified = -1;
        }

        /// <summary>
        /// Removes all items from the queue, except the current one.
        /// </summary>
        public void RemoveNotCurrent()
        {
            // Read before clearing, because the reset below loses both values.
            T t = Current;
            bool isModified = IsModified;

            for (int i = 0; i < _list.Count; i++)
            {
                if (i != _current)
                {
                    IDisposable dispose = _list[i] as IDisposable;
                    if (dispose != null)
                        dispose.Dispose();
                }
            }

            _list.Clear();
            _current = -1;
            _notModified = -1;

            // Re-adding puts the kept item at index 0. The saved state survives only if it was
            // unmodified.
            if (t != null)
            {
                Add(t, isModified);
            }
        }

        void _DeleteAfterCurrent()
        {
            // A saved index in the forward part is about to be deleted, so the saved state is
            // dropped.
            if (_notModified > _current)
                _notModified = -1;

            for (int i = _list.Count - 1; i > _current; i--)
            {
                T item = _list[i];

                IDisposable dispose = item as IDisposable;
                if (dispose != null)
                    dispose.Dispose();

                _list.RemoveAt(i);
            }
        }
        void _EnsureRoomForItem()
        {
            if (_list.Count == _capacity)
            {
                // Dropping index 0 shifts every index down by one, so _current and _notModified
                // follow. A saved index of 0 becomes -1 and then never matches.
                _current--;
                _notModified--;
                IDisposable dispose = _list[0] as IDisposable;
                if (dispose != null)
                    dispose.Dispose();
                _list.RemoveAt(0);
            }
        }
    }
}
