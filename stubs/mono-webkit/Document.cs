// Part of the stand-in browser engine (see WebBrowser.cs): a loaded page, over HtmlAgilityPack's
// parse of it.
using System;
using System.Linq;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class Document : Node, IDocument
    {
        private readonly HtmlAgilityPack.HtmlDocument page;

        public Document(HtmlAgilityPack.HtmlDocument page)
        {
            this.page = page;
        }

        /// <summary>
        /// The page's outermost element, &lt;html&gt; on a whole page.
        /// </summary>
        internal HtmlNode Root => page.DocumentNode.ChildNodes.First(node => node.NodeType == HtmlNodeType.Element);

        public IElement DocumentElement => new Element(this, Root);

        public IElement GetElementById(string id)
        {
            HtmlNode found = Root.DescendantsAndSelf().FirstOrDefault(node => node.NodeType == HtmlNodeType.Element && node.GetAttributeValue("id", null) == id);
            return found == null ? null : new Element(this, found);
        }

        /// <summary>
        /// Every member from here on throws NotSupportedException in this stub, unlike a working
        /// DOM document, which creates nodes, runs scripts, searches by tag and reports the page's
        /// title, URL, body and links.
        /// </summary>
        public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
        public IElement CreateElement(string tagName) => throw new NotSupportedException();
        public IElement GetElement(int x, int y) => throw new NotSupportedException();
        public IElementCollection GetElementsByTagName(string id) => throw new NotSupportedException();
        public string InvokeScript(string script) => throw new NotSupportedException();
        public void Write(string text) => throw new NotSupportedException();
        public IElement Active => throw new NotSupportedException();
        public string ActiveLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Anchors => throw new NotSupportedException();
        public IElementCollection Applets => throw new NotSupportedException();
        public string BackColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Background { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElement Body => throw new NotSupportedException();
        public string Charset { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Cookie { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IDocumentType DocType => throw new NotSupportedException();
        public string Domain => throw new NotSupportedException();
        public string ForeColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Forms => throw new NotSupportedException();
        public IElementCollection Images => throw new NotSupportedException();
        public IDOMImplementation Implementation => throw new NotSupportedException();
        public string LinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Links => throw new NotSupportedException();
        public IStylesheetList Stylesheets => throw new NotSupportedException();
        public string Title { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Url => throw new NotSupportedException();
        public string VisitedLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();
        public event EventHandler LoadStopped { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
    }
}
