// Part of the stand-in browser engine (see WebBrowser.cs): an element of the page as Internet
// Explorer hands it out. Each visit makes a new wrapper; wrappers of the same node are equal.
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class Element : Node, IElement
    {
        private readonly Document owner;
        private readonly HtmlNode node;

        public Element(Document owner, HtmlNode node)
        {
            this.owner = owner;
            this.node = node;
        }

        public override IDocument Owner => owner;

        public string TagName => node.Name.ToUpperInvariant();

        /// <summary>
        /// Gives "" for a missing attribute; "className" reads the class attribute, as in IE.
        /// </summary>
        public string GetAttribute(string name)
        {
            return HtmlEntity.DeEntitize(node.GetAttributeValue(name == "className" ? "class" : name, ""));
        }

        public bool HasAttribute(string name)
        {
            return node.Attributes.Contains(name);
        }

        public string InnerText
        {
            get => HtmlEntity.DeEntitize(node.InnerText);
            set => node.InnerHtml = HtmlAgilityPack.HtmlDocument.HtmlEncode(value);
        }

        /// <summary>
        /// The descendants with the tag, without case, in document order; an empty name matches
        /// none.
        /// </summary>
        public IElementCollection GetElementsByTagName(string id)
        {
            // A "*" name matches no element in this stub, unlike the DOM, where it returns every
            // descendant element.
            return Collect(node.Descendants().Where(found => found.Name.Equals(id, StringComparison.OrdinalIgnoreCase)));
        }

        public IElementCollection Children => Collect(node.ChildNodes);

        // IE's document.all, which HtmlDocument.All reads here, holds the outermost element too.
        public IElementCollection All => Collect(node == owner.Root ? node.DescendantsAndSelf() : node.Descendants());

        private ElementCollection Collect(IEnumerable<HtmlNode> nodes)
        {
            return new ElementCollection(nodes.Where(found => found.NodeType == HtmlNodeType.Element).Select(found => new Element(owner, found)));
        }

        public override bool Equals(object obj)
        {
            Element other = obj as Element;
            return other != null && other.node == node;
        }

        public override int GetHashCode()
        {
            return node.GetHashCode();
        }

        /// <summary>
        /// Every member from here on throws NotSupportedException in this stub, where a working
        /// engine sets attributes, moves focus and reports the element's size and position.
        /// </summary>
        public IElement AppendChild(IElement child) => throw new NotSupportedException();
        public void Blur() => throw new NotSupportedException();
        public void Focus() => throw new NotSupportedException();
        public void ScrollIntoView(bool alignWithTop) => throw new NotSupportedException();
        public void SetAttribute(string name, string value) => throw new NotSupportedException();
        public int ClientHeight => throw new NotSupportedException();
        public int ClientWidth => throw new NotSupportedException();
        public System.IO.Stream ContentStream => throw new NotSupportedException();
        public bool Disabled { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string InnerHTML { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int OffsetHeight => throw new NotSupportedException();
        public int OffsetLeft => throw new NotSupportedException();
        public IElement OffsetParent => throw new NotSupportedException();
        public int OffsetTop => throw new NotSupportedException();
        public int OffsetWidth => throw new NotSupportedException();
        public string OuterHTML { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string OuterText { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollHeight => throw new NotSupportedException();
        public int ScrollLeft { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollTop { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollWidth => throw new NotSupportedException();
        public string Style { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int TabIndex { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    }
}
