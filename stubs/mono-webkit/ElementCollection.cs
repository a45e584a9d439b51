// Part of the stand-in browser engine (see WebBrowser.cs): a read-only list of elements, in
// document order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class ElementCollection : IElementCollection
    {
        private readonly List<IElement> elements;

        public ElementCollection(IEnumerable<IElement> elements)
        {
            this.elements = elements.ToList();
        }

        public int Count => elements.Count;

        public IElement this[int index]
        {
            get => elements[index];
            set => throw new NotSupportedException();
        }
        INode INodeList.this[int index]
        {
            get => elements[index];
            set => throw new NotSupportedException();
        }
        object IList.this[int index]
        {
            get => elements[index];
            set => throw new NotSupportedException();
        }

        public IEnumerator GetEnumerator()
        {
            return elements.GetEnumerator();
        }

        /// <summary>
        /// Each member below throws in this stub, even the read-only queries Contains, IndexOf and
        /// CopyTo, which a full IList answers without changing the list.
        /// </summary>
        public void CopyTo(Array array, int index) => throw new NotSupportedException();
        public bool IsSynchronized => throw new NotSupportedException();
        public object SyncRoot => throw new NotSupportedException();
        public int Add(object value) => throw new NotSupportedException();
        public void Clear() => throw new NotSupportedException();
        public bool Contains(object value) => throw new NotSupportedException();
        public int IndexOf(object value) => throw new NotSupportedException();
        public void Insert(int index, object value) => throw new NotSupportedException();
        public void Remove(object value) => throw new NotSupportedException();
        public void RemoveAt(int index) => throw new NotSupportedException();
        public bool IsFixedSize => throw new NotSupportedException();
        public bool IsReadOnly => throw new NotSupportedException();
    }
}
