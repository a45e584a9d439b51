/*
 * Parses a space-separated selector string into a list of CssCol steps and runs those steps over a
 * WinForms HtmlDocument to find elements. The constructor does all parsing once. SpaceEncode
 * protects spaces inside double quotes before the split, and SpaceDecode restores them in quoted
 * values. selectElement and selectElementList pass the steps in order through the next* helpers.
 * Each helper takes the previous step's result list, or doc.All when that list is empty, and
 * returns a new list. Tag steps with the href flag also write each link's href into its text, so
 * running a selector can change the page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CSSSharp
{
    /// <summary>
    /// Steps apply left to right as successive searches or filters, and nothing is parsed again
    /// after construction, so one instance can be run against several documents.
    /// </summary>
    public class CssSelectorTest
    {
        //Selector Code
        //CssType :   @:name #:id ":":attr .:class タグ:tag "%":nth-child
        //Name    :   @ #    ":"  .           ""  ""     %
        //Value   :   @ #    ":"  .           ""  ""     nn,mm

        public enum ECssType
        {
            /// <summary>
            /// CssTag is what any part becomes when it does not start with #, ., :, @ or %.
            /// </summary>
            CssTag=0, CssId, CssName, CssClass, CssAttribute, NthChild
        }

        /// <summary>
        /// One parsed selector part, and the properties that matter depend on CssType: Name for id,
        /// name and class steps; Name and Value for attribute steps; Value and nThBase for
        /// NthChild; Name, nTh and href for tag steps.
        /// </summary>
        public class CssCol
        {
            /// <summary>
            /// Chosen in the constructor from the first character of the part.
            /// </summary>
            public ECssType CssType { get; set; }
            public string Name { get; set; }
            public string Value { get; set; }
            /// <summary>
            /// Step between picked positions for an NthChild part written as %n,m; when it is empty
            /// or does not parse, only the single position in Value is taken.
            /// </summary>
            public string nThBase { get; set; }
            /// <summary>
            /// Position text for a tag part written as tag%n. It stays null when there is no '%',
            /// which int.TryParse reads as 0, meaning every match.
            /// </summary>
            public string nTh { get; set; }
            /// <summary>
            /// True only when the tag part ends in exactly =href.
            /// </summary>
            public bool href { get; set; }
        }
        private string cssString = string.Empty;
        private List<string> cols = new List<string>();
        /// <summary>
        /// Filled once by the constructor in selector order and read by both select methods.
        /// </summary>
        private List<CssCol> CssCols = new List<CssCol>();
        public CssSelectorTest(string cssString_)
        {
            // Quoted spaces become <spc> first, so the split below breaks only on spaces outside
            // quotes; :title="a b" div stays two parts. Two spaces in a row still yield an empty
            // part, which falls to the tag branch with an empty Name.
            this.cssString = SpaceEncode(cssString_);

            string[] parts = cssString.Split(' ');
            foreach (string cssPart in parts)
            {
                // A new column is made for every part, empty ones included, so the number of steps
                // equals the number of space-separated parts.
                var col = new CssCol();
                if (cssPart.StartsWith("#"))
                {
                    col.CssType = ECssType.CssId;
                    string[] pieces = cssPart.Substring(1).Split('=');
                    if (pieces.Length>=2)
                    {
                        col.Name = pieces[0];
                        // Quotes are stripped after the <spc> markers are turned back into spaces,
                        // so "a b" becomes a b.
                        col.Value = SpaceDecode(pieces[1]).Replace("\"", "");
                    }
                    else if(pieces.Length>=1)
                    {
                        col.Name = pieces[0];
                        col.Value = "";
                    }
                    else
                    {
                        col.Name = "";
                        col.Value = "";
                    }
                }
                else if (cssPart.StartsWith("."))
                {
                    col.CssType = ECssType.CssClass;
                    string[] pieces = cssPart.Substring(1).Split('=');
                    if (pieces.Length >= 2)
                    {
                        col.Name = pieces[0];
                        col.Value = SpaceDecode(pieces[1]).Replace("\"", "");
                    }
                    else if (pieces.Length >= 1)
                    {
                        col.Name = pieces[0];
                        col.Value = "";
                    }
                    else
                    {
                        col.Name = "";
                        col.Value = "";
                    }
                }
                else if (cssPart.StartsWith(":"))
                {
                    col.CssType = ECssType.CssAttribute;
                    // The limit of 2 keeps any later '=' inside the value: :href=a=b gives Name
                    // href and Value a=b.
                    string[] pieces = cssPart.Substring(1).Split(new char[] { '=' }, 2);
                    if (pieces.Length >= 2)
                    {
                        col.Name = pieces[0];
                        col.Value = SpaceDecode(pieces[1]).Replace("\"", "");
                    }
                    else if (pieces.Length >= 1)
                    {
                        col.Name = pieces[0];
                        col.Value = "";
                    }
                    else
                    {
                        col.Name = "";
                        col.Value = "";
                    }
                }
                else if (cssPart.StartsWith("@"))
                {
                    col.CssType = ECssType.CssName;
                    string[] pieces = cssPart.Substring(1).Split('=');
                    if (pieces.Length >= 2)
                    {
                        col.Name = pieces[0];
                        col.Value = SpaceDecode(pieces[1]).Replace("\"", "");
                    }
                    else if (pieces.Length >= 1)
                    {
                        col.Name = pieces[0];
                        col.Value = "";
                    }
                    else
                    {
                        col.Name = "";
                        col.Value = "";
                    }
                }
                else if (cssPart.StartsWith("%"))
                {
                    col.CssType = ECssType.NthChild;
                    // %3,2 gives Value 3 and nThBase 2; %3 gives Value 3 and an empty base.
                    string nthText = cssPart.Substring(1);
                    string[] pieces = nthText.Split(',');
                    col.Value = nthText;
                    if (pieces.Length >= 2)
                    {
                        col.Name = "Nth";
                        col.Value = pieces[0];
                        col.nThBase = pieces[1];
                    }
                    else if (pieces.Length >= 1)
                    {
                        col.Name = "Nth";
                        col.Value = pieces[0];
                        col.nThBase = "";
                    }
                    else
                    {
                        col.Name = "";
                        col.Value = "";
                        col.nThBase = "";
                    }

                }
                else
                {
                    col.CssType = ECssType.CssTag;
                    string tagText = cssPart;
                    // The =href suffix is split off before the %n position, so a%2=href parses to
                    // Name a, nTh 2 and href true; any other text after '=' is dropped and leaves
                    // href false.
                    string[] hrefPieces = tagText.Split('=');
                    var hrefflg = false;
                    if (hrefPieces.Length >= 2)
                    {
                        tagText = hrefPieces[0];
                        if ("href".Equals(hrefPieces[1]))
                        {
                            hrefflg = true;
                        }
                    }
                    col.href = hrefflg;

                    // "li%2" takes the second li under each node.
                    string[] pieces = tagText.Split('%');
                    if (pieces.Length >= 2)
                    {
                        col.Name = pieces[0];
                        col.nTh = pieces[1];
                    }
                    else
                    {
                        col.Name = tagText;
                        col.Value = "";
                    }

                }
                CssCols.Add(col);
            }
        }
        /// <summary>
        /// Returns the first element left after all steps, or null when none match; Distinct keeps
        /// first occurrences, so the order is that of the last step's list.
        /// </summary>
        public HtmlElement selectElement(HtmlDocument doc)
        {
            HtmlElementCollection ecol = doc.All;
            List<HtmlElement> nodeCols = new List<HtmlElement>();

            foreach (CssCol col in CssCols)
            {
                // Each case runs on the previous result. An empty result, including the state
                // before the first step, makes the step start again from doc.All.
                switch (col.CssType)
                {
                    case ECssType.CssId:
                        if (nodeCols.Count > 0)
                        {
                            nodeCols = nextId(nodeCols, col.Name);
                        }
                        else
                        {
                            nodeCols = nextId(ecol, col.Name);
                        }
                        break;
                    case ECssType.CssName:
                        if (nodeCols.Count > 0)
                        {
                            nodeCols = nextName(nodeCols, col.Name);
                        }
                        else
                        {
                            nodeCols = nextName(ecol, col.Name);
                        }
                        break;
                    case ECssType.CssTag:

                        if (nodeCols.Count > 0)
                        {
                            nodeCols = nextTagName(nodeCols, col.Name,col.nTh,col.href);
                        }
                        else
                        {
                            nodeCols = nextTagName(ecol, col.Name,col.nTh, col.href);
                        }
                        break;
                    case ECssType.CssClass:
                        if (nodeCols.Count > 0)
                        {
                            nodeCols = nextClassName(nodeCols, col.Name);
                        }
                        else
                        {
                            nodeCols = nextClassName(ecol, col.Name);
                        }
                        break;
                    case ECssType.CssAttribute:
                        if (nodeCols.Count > 0)
                        {
                            nodeCols = nextAttribute(nodeCols, col.Name, col.Value);
                        }
                        else
                        {
                            nodeCols = nextAttribute(ecol, col.Name, col.Value);
                        }
                        break;
                    case ECssType.NthChild:
                        if (nodeCols.Count > 0)
                        {
                            // col.Value holds the position and col.nThBase the step, both still as
                            // text; nextNthCild parses them.
                            nodeCols = nextNthCild(nodeCols, col.Value, col.nThBase);
                        }
                        else
                        {
                            nodeCols = nextNthCild(ecol, col.Value, col.nThBase);
                        }
                        break;
                }
            }

            // The collection overloads of the helpers can return an element more than once, and
            // Distinct drops those copies before the pick.
            nodeCols = nodeCols.Distinct().ToList();

            if (nodeCols.Count > 0)
            {
                return nodeCols[0];
            }
            return null;

        }
        /// <summary>
        /// Runs the same step loop as selectElement but returns every match, and an empty list
        /// rather than null when nothing is found.
        /// </summary>
        public List<HtmlElement> selectElementList(HtmlDocument doc)
        {
            HtmlElementCollection ecol = doc.All;
            List<HtmlElement> nodeCols = new List<HtmlElement>();

            foreach(CssCol col in CssCols)
            {
                switch (col.CssType)
                {
                    case ECssType.CssId:
                        if (nodeCols.Count > 0)
                        {
                            nodeCols = nextId(nodeCols, col.Name);
                        }
                        else
                        {
                            nodeCols = nextId(ecol, col.Name);
                        }
                        break;
                    case ECssType.CssName:
                        if (nodeCols.Count > 0)
                        {
                            nodeCols = nextName(nodeCols, col.Name);
                        }
                        else
                        {
                            nodeCols = nextName(ecol, col.Name);
                        }
                        break;
                    case ECssType.CssTag:

                        if(nodeCols.Count>0)
                        {
                            nodeCols = nextTagName(nodeCols, col.Name,col.nTh, col.href);
                        }
                        else
                        {
                            nodeCols = nextTagName(ecol, col.Name, col.nTh, col.href);
                        }
                        break;
                    case ECssType.CssClass:
                        if (nodeCols.Count > 0)
                        {
                            nodeCols = nextClassName(nodeCols, col.Name);
                        }
                        else
                        {
                            nodeCols = nextClassName(ecol, col.Name);
                        }
                        break;
                    case ECssType.CssAttribute:
                        if (nodeCols.Count > 0)
                        {
                            nodeCols = nextAttribute(nodeCols, col.Name, col.Value);
                        }
                        else
                        {
                            nodeCols = nextAttribute(ecol, col.Name, col.Value);
                        }
                        break;
                    case ECssType.NthChild:
                        if (nodeCols.Count > 0)
                        {
                            nodeCols = nextNthCild(nodeCols, col.Value,col.nThBase);
                        }
                        else
                        {
                            nodeCols = nextNthCild(ecol, col.Value, col.nThBase);
                        }
                        break;
                }
            }

            nodeCols = nodeCols.Distinct().ToList();

            if (nodeCols.Count > 0)
            {
                return nodeCols;
            }
            return new List<HtmlElement>();

        }

        /// <summary>
        /// Looks the id up in each node's whole owning document, not under the node. The result
        /// therefore holds the same element once per input node, which the Distinct in the select
        /// methods reduces to one.
        /// </summary>
        private List<HtmlElement> nextId(HtmlElementCollection ecol,string idName)
        {
            List<HtmlElement> nodeCols = new List<HtmlElement>();
            foreach (HtmlElement node in ecol)
            {
                HtmlElement el = node.Document.GetElementById(idName);
                if (el!=null)
                {
                    nodeCols.Add(el);
                }
            }
            return nodeCols;
        }
        private List<HtmlElement> nextId(List<HtmlElement> ecol, string idName)
        {
            List<HtmlElement> nodeCols = new List<HtmlElement>();
            foreach (HtmlElement node in ecol)
            {
                HtmlElement el = node.Document.GetElementById(idName);
                if (el != null)
                {
                    nodeCols.Add(el);
                }
            }
            return nodeCols;
        }
        /// <summary>
        /// Uses the collection's own GetElementsByName filter, so with doc.All as input it covers
        /// every element in the document.
        /// </summary>
        private List<HtmlElement> nextName(HtmlElementCollection ecol, string Name)
        {
            List<HtmlElement> nodeCols = new List<HtmlElement>();

            HtmlElementCollection et = ecol.GetElementsByName(Name);
            foreach (HtmlElement node in et)
            {
                nodeCols.Add(node);
            }
            return nodeCols;


        }
        /// <summary>
        /// Walks the subtree of each node and collects elements whose name matches, ignoring case
        /// on the node itself. The collection overload filters node.All, every descendant.
        /// </summary>
        private List<HtmlElement> nextName(List<HtmlElement> ecol, string Name)
        {
            List<HtmlElement> nodeCols = new List<HtmlElement>();

            foreach (HtmlElement node in ecol)
            {
                // Calls the collection overload on node.All, which covers the node's descendants
                // but not the node, hence the separate check on the node below.
                List<HtmlElement> items = nextName(node.All, Name);
                nodeCols.AddRange(items);
                if (Name.ToLower().Equals(node.Name.ToLower()))
                {
                    nodeCols.Add(node);
                }
            }
            // Distinct is needed because the All lists of nested input nodes overlap.
            return nodeCols.Distinct().ToList();


        }

        /// <summary>
        /// nth is 1-based; 0 or text that does not parse means all matches. Besides the matching
        /// descendants, the node itself is added when its tag matches (any node for an empty tag)
        /// if nth is 0, and when its tag matches and the count lines up if nth is set. The
        /// collection overload returns duplicates, because doc.All lists nested elements again.
        /// </summary>
        private List<HtmlElement> nextTagName(HtmlElementCollection ecol, string TagName, string nth="0",bool href=false)
        {
            int iNth = 0;
            // TryParse leaves iNth at 0 when nth is null or does not parse, and 0 selects every
            // match.
            int.TryParse(nth, out iNth);
            List<HtmlElement> nodeCols = new List<HtmlElement>();
            foreach (HtmlElement node in ecol)
            {
                // Searches under the node only. idx restarts at 1 for each node, so nth counts
                // within each node separately.
                HtmlElementCollection et = node.GetElementsByTagName(TagName);
                int idx = 1;
                foreach (HtmlElement node2 in et)
                {
                    if (iNth != 0)
                    {
                        if (idx==iNth)
                        {
                            // Appending the href changes the page's text, once a run: a link found
                            // twice is in the list already and is left as it is.
                            if ("a".Equals(TagName.ToLower()))
                            {
                                if (href && !nodeCols.Contains(node2))
                                {
                                    node2.InnerText = node2.InnerText + "■" + node2.GetAttribute("href");
                                }
                            }
                            // The element is added whether or not its text was changed, so the
                            // href flag affects the page, not which elements match.
                            nodeCols.Add(node2);
                        }
                    }
                    else
                    {
                        if ("a".Equals(TagName.ToLower()))
                        {
                            if (href && !nodeCols.Contains(node2))
                            {
                                node2.InnerText = node2.InnerText + "■" + node2.GetAttribute("href");
                            }
                        }
                        nodeCols.Add(node2);
                    }
                    idx = idx + 1;
                }
                if (iNth != 0)
                {
                    // After the inner loop idx is the descendant match count plus one. With nth 2
                    // and one matching li below a li node, idx is 2 and the node itself is taken.
                    if (idx == iNth)
                    {
                        if (TagName.ToLower().Equals(node.TagName.ToLower()))
                        {
                            if ("a".Equals(TagName.ToLower()))
                            {
                                if (href && !nodeCols.Contains(node))
                                {
                                    node.InnerText = node.InnerText + "■" + node.GetAttribute("href");
                                }
                            }
                            nodeCols.Add(node);
                        }
                    }
                }
                else if (TagName.Length == 0 || TagName.ToLower().Equals(node.TagName.ToLower()))
                {
                    if ("a".Equals(TagName.ToLower()))
                    {
                        if (href && !nodeCols.Contains(node))
                        {
                            node.InnerText = node.InnerText + "■" + node.GetAttribute("href");
                        }
                    }
                    nodeCols.Add(node);
                }
            }
            // Not de-duplicated: with doc.All as input, an element is found under each of its
            // ancestors as well as on its own.
            return nodeCols;
        }
        /// <summary>
        /// Follows the same rules as the collection overload but removes duplicates before
        /// returning, because the input nodes here may be nested too.
        /// </summary>
        private List<HtmlElement> nextTagName(List<HtmlElement> ecol, string TagName,string nth="0", bool href = false)
        {
            int iNth = 0;
            int.TryParse(nth, out iNth);

            List<HtmlElement> nodeCols = new List<HtmlElement>();
            foreach (HtmlElement node in ecol)
            {
                HtmlElementCollection et = node.GetElementsByTagName(TagName);
                int idx = 1;
                foreach (HtmlElement node2 in et)
                {
                    if (iNth != 0)
                    {
                        if (idx == iNth)
                        {
                            if ("a".Equals(TagName.ToLower()))
                            {
                                if (href && !nodeCols.Contains(node2))
                                {
                                    node2.InnerText = node2.InnerText + "■" + node2.GetAttribute("href");
                                }
                            }
                            nodeCols.Add(node2);
                        }
                    }
                    else
                    {
                        if ("a".Equals(TagName.ToLower()))
                        {
                            if (href && !nodeCols.Contains(node2))
                            {
                                node2.InnerText = node2.InnerText + "■" + node2.GetAttribute("href");
                            }
                        }
                        nodeCols.Add(node2);
                    }
                    idx = idx + 1;
                }
                if (iNth != 0)
                {
                    if (idx == iNth)
                    {
                        if (TagName.ToLower().Equals(node.TagName.ToLower()))
                        {
                            if ("a".Equals(TagName.ToLower()))
                            {
                                if (href && !nodeCols.Contains(node))
                                {
                                    node.InnerText = node.InnerText + "■" + node.GetAttribute("href");
                                }
                            }
                            nodeCols.Add(node);
                        }
                    }
                }
                else if (TagName.Length == 0 || TagName.ToLower().Equals(node.TagName.ToLower()))
                {
                    if ("a".Equals(TagName.ToLower()))
                    {
                        if (href && !nodeCols.Contains(node))
                        {
                            node.InnerText = node.InnerText + "■" + node.GetAttribute("href");
                        }
                    }
                    nodeCols.Add(node);
                }
            }
            
            // Distinct keeps the first occurrence, so an element found under an earlier input node
            // keeps that position.
            return nodeCols.Distinct().ToList();
        }
        /// <summary>
        /// Compares each space-separated name in className, ignoring case, so "a b" matches ".a".
        /// The name is the DOM property "className", not "class".
        /// </summary>
        private List<HtmlElement> nextClassName(HtmlElementCollection ecol, string ClassName)
        {
            List<HtmlElement> nodeCols = new List<HtmlElement>();

            foreach(HtmlElement node in ecol)
            {
                string cname = node.GetAttribute("className").ToLower();
                // Lowercasing both sides makes the compare ignore case. Splitting on single spaces
                // leaves empty entries where the className has doubled spaces.
                if (cname.Split(' ').Contains(ClassName.ToLower()))
                {
                    nodeCols.Add(node);
                }
            }
            return nodeCols;
        }
        /// <summary>
        /// Filters the input nodes themselves and does not search below them. In div .x the
        /// previous list holds only div elements, so the step keeps the divs whose className
        /// contains x.
        /// </summary>
        private List<HtmlElement> nextClassName(List<HtmlElement> ecol, string ClassName)
        {
            List<HtmlElement> nodeCols = new List<HtmlElement>();
            foreach (HtmlElement node in ecol)
            {
                string cname = node.GetAttribute("className").ToLower();
                if (cname.Split(' ').Contains(ClassName.ToLower()))
                {
                    nodeCols.Add(node);
                }
            }
            return nodeCols;
        }

        /// <summary>
        /// Lowercases both sides, so the match ignores case but is otherwise exact: :type=text
        /// matches an attribute value of Text but not text-box.
        /// </summary>
        private List<HtmlElement> nextAttribute(HtmlElementCollection ecol, string attrName, string attrValue)
        {
            List<HtmlElement> nodeCols = new List<HtmlElement>();

            foreach (HtmlElement node in ecol)
            {
                // A part written without '=' has an empty Value, so it keeps the nodes for which
                // GetAttribute returns an empty string.
                string value = node.GetAttribute(attrName).ToLower();
                if (attrValue.ToLower().Equals(value))
                {
                    nodeCols.Add(node);
                }
            }
            return nodeCols;
        }
        /// <summary>
        /// Filters the input list in place of searching below it, like the class step.
        /// </summary>
        private List<HtmlElement> nextAttribute(List<HtmlElement> ecol, string attrName, string attrValue)
        {
            List<HtmlElement> nodeCols = new List<HtmlElement>();
            foreach (HtmlElement node in ecol)
            {
                string value = node.GetAttribute(attrName).ToLower();
                if (attrValue.ToLower().Equals(value))
                {
                    nodeCols.Add(node);
                }
            }
            return nodeCols;
        }

        /// <summary>
        /// Picks by position in the input list, not among a parent's children. Nth 2 with base 3
        /// over 10 items takes items 2, 5 and 8 (indices 1, 4 and 7) and stops because index 10 is
        /// out of range.
        /// </summary>
        private List<HtmlElement> nextNthCild(HtmlElementCollection ecol,string Nth,string nThBase)
        {
            int iNth = 0;
            int.TryParse(Nth, out iNth);
            int iBase = 0;
            int.TryParse(nThBase, out iBase);
            List<HtmlElement> nodeCols = new List<HtmlElement>();

            // The stepping form needs base above 0, otherwise the loop would never advance.
            // Without a base only the single Nth item is taken. An Nth of 0 or less takes nothing.
            if (ecol.Count>=iNth && iNth > 0 && iBase > 0)
            {
                // The loop condition keeps every index below Count, and the Count>=iNth test above
                // makes the first index, iNth-1, valid.
                for (int i = 1; iNth + ( i- 1) * iBase - 1<ecol.Count; i++)
                {
                    nodeCols.Add(ecol[iNth + (i - 1) * iBase - 1]);
                }
            }
            else if (ecol.Count >= iNth && iNth > 0)
            {
                // Nth 3 with no base takes only ecol[2]; when Count is below Nth the condition
                // fails and nothing is taken.
                nodeCols.Add(ecol[iNth - 1]);
            }
            return nodeCols;
        }
        /// <summary>
        /// Uses the same arithmetic as the collection overload, counting positions over the
        /// previous step's list.
        /// </summary>
        private List<HtmlElement> nextNthCild(List<HtmlElement> ecol, string Nth, string nThBase)
        {
            int iNth = 0;
            int.TryParse(Nth, out iNth);
            int iBase = 0;
            int.TryParse(nThBase, out iBase);
            List<HtmlElement> nodeCols = new List<HtmlElement>();
            if (ecol.Count >= iNth && iNth > 0 && iBase > 0)
            {
                for (int i = 1; iNth + (i - 1) * iBase - 1 < ecol.Count; i++)
                {
                    nodeCols.Add(ecol[iNth + (i - 1) * iBase - 1]);
                }
            }
            else if (ecol.Count >= iNth && iNth > 0)
            {
                nodeCols.Add(ecol[iNth - 1]);
            }
            return nodeCols;
        }

        /// <summary>
        /// Flips inQuote at each double quote, which is kept in the output. An unmatched quote
        /// leaves every later space encoded, so the rest of the selector stays one part.
        /// </summary>
        private string SpaceEncode(string line)
        {
            bool inQuote = false;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < line.Length; i++)
            {
                string c = line[i].ToString();
                if ("\"".Equals(c))
                {
                    inQuote = !inQuote;
                }
                if (" ".Equals(c))
                {
                    if (inQuote)
                    {
                        c = "<spc>";
                    }
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Turns every &lt;spc&gt; back into a space, including one typed literally in the
        /// selector.
        /// </summary>
        private string SpaceDecode(string strg)
        {
            return strg.Replace("<spc>", " ");
        }
    }
}
