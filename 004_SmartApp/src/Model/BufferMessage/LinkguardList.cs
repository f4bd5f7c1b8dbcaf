/*
 * Lets a ConcurrentQueue of LinkGuard items be passed where an IList is expected, while adds and
 * removals stay first-in, first-out. Add and Enqueue both append at the tail, TryDequeue and
 * RemoveAt(0) take from the head, and enumeration and CopyTo work over the moment-in-time
 * snapshots that ConcurrentQueue provides.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;


namespace SmartApp.Model.BufferMessage
{
    public class LinkguardList : IList<LinkGuard>
    {
        private ConcurrentQueue<LinkGuard> _LinkguardList { get; set; }
        public LinkguardList()
        {
            _LinkguardList = new ConcurrentQueue<LinkGuard>();
        }

        public int Count
        {
            get
            {
                return _LinkguardList.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public LinkGuard this[int index]
        {
            // Copies the whole queue to an array on each read, so indexing costs O(n) and sees a
            // snapshot; index 0 is the oldest item.
            get => _LinkguardList.ToArray()[index];
            set => throw new NotImplementedException();
        }

        public void Add(LinkGuard item)
        {
            this._LinkguardList.Enqueue(item);
        }

        public void Clear()
        {
            // Dequeues until the queue is empty; items another thread adds while the loop runs may
            // be removed as well.
            while (_LinkguardList.Count > 0)
                _LinkguardList.TryDequeue(out LinkGuard item);
        }

        public bool Contains(LinkGuard item)
        {
            throw new NotImplementedException();
        }

        public void CopyTo(LinkGuard[] array, int arrayIndex)
        {
            _LinkguardList.CopyTo(array, arrayIndex);
        }

        public IEnumerator<LinkGuard> GetEnumerator()
        {
            return _LinkguardList.GetEnumerator();
        }

        public bool Remove(LinkGuard item)
        {
            throw new NotImplementedException();
        }

       public bool TryDequeue(out LinkGuard item)
        {
            return _LinkguardList.TryDequeue(out item);
        }
        public void Enqueue(LinkGuard item)
        {
            _LinkguardList.Enqueue(item);
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int IndexOf(LinkGuard item)
        {
            throw new NotImplementedException();

        }

        public void Insert(int index, LinkGuard item)
        {
            throw new NotImplementedException();
        }

        public void RemoveAt(int index)
        {
            // Index 0 is the head of the queue, so removing it is a dequeue.
            if(index == 0)
            {
                _LinkguardList.TryDequeue(out LinkGuard item);
                return;
            }
            throw new NotImplementedException(); 
        }
    }
}
