// Stand-in for Wintellect.PowerCollections.Deque<T>: a double-ended queue with the members the
// scripts call, isEmpty() among them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Wintellect.PowerCollections
{
    public class Deque<T> : IEnumerable<T>
    {
        private readonly LinkedList<T> _items;

        public Deque() { _items = new LinkedList<T>(); }
        public Deque(IEnumerable<T> collection) { _items = new LinkedList<T>(collection); }

        public int Count { get { return _items.Count; } }
        public bool isEmpty() { return _items.Count == 0; }

        public void AddToFront(T item) { _items.AddFirst(item); }
        public void AddToBack(T item) { _items.AddLast(item); }
        public void AddManyToBack(IEnumerable<T> collection)
        {
            foreach (var item in new List<T>(collection)) _items.AddLast(item);
        }

        public T GetAtFront() { return NotEmpty().First.Value; }
        public T GetAtBack() { return NotEmpty().Last.Value; }

        public T RemoveFromFront()
        {
            var item = GetAtFront();
            _items.RemoveFirst();
            return item;
        }

        public T RemoveFromBack()
        {
            var item = GetAtBack();
            _items.RemoveLast();
            return item;
        }

        public void Clear() { _items.Clear(); }

        private LinkedList<T> NotEmpty()
        {
            if (_items.Count == 0) throw new InvalidOperationException("The deque is empty.");
            return _items;
        }

        public IEnumerator<T> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
