/*
 * Parses a space-separated selector string into an ordered list of steps and runs those steps
 * against a WinForms HtmlDocument to find elements. The constructor protects spaces inside double
 * quotes, splits the string on spaces and sorts each token by its first character into a CssCol.
 * selectElement and selectElementList pass the steps in order through the matching next* methods,
 * and each step works on the result of the step before it. They then drop duplicates and return
 * the first match or the whole list. Tag steps with the href option also append the link target to
 * the InnerText of anchors they match, which changes the page itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CSSSharp
{
    /// <summary>
    /// Parsing happens once in the constructor, so one instance can be run against any number of
    /// documents; the select methods read CssCols but never change it.
    /// </summary>
    public class CssSelector
    {
        /// <summary>
        /// Holds the selector after SpaceEncode, so quoted spaces appear as &lt;spc&gt;; only the
        /// constructor reads it, when it splits the string.
        /// </summary>
        private string cssString = string.Empty;
        List<string> cols = new List<string>();
        /// <summary>
        /// Steps in the order they appear in the selector; the select methods apply them in this
        /// order, so 'div .x' and '.x div' give different results.
        /// </summary>
        List<CssCol> CssCols = new List<CssCol>();

        /// <summary>
        /// Token prefixes are # for id, . for class, : for attribute, @ for name and % for a
        /// position with an optional step. Any other token is a tag, optionally with %n for a
        /// position and =href. Two spaces in a row give an empty token, which becomes a tag step
        /// with an empty name.
        /// </summary>
        public CssSelector(string cssString_)
        {
            // Spaces inside quotes become <spc> first so the split below keeps a quoted value in
            // one token; values are decoded again after the '=' split.
            cssString = SpaceEncode(cssString_);
            string[] tokens = cssString.Split(' ');
            foreach (string token in tokens)
            {
                CssCol col = new CssCol();
                // Only the first character decides the kind; the checks run in this order and
                // anything unmatched falls through to the tag branch.
                if (token.StartsWith("#"))
                {
                    col.CssType = ECssType.CssId;
                    // Only the part before the first '=' is read by nextId; a value, when present,
                    // is stored in Value with <spc> decoded and quotes removed.
                    string[] pieces = token.Substring(1).Split('=');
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
                else if (token.StartsWith("."))
                {
                    col.CssType = ECssType.CssClass;
                    string[] pieces = token.Substring(1).Split('=');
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
                else if (token.StartsWith(":"))
                {
                    col.CssType = ECssType.CssAttribute;
                    // The limit of 2 keeps any later '=' inside the value: ':href=a=b' gives name
                    // 'href' and value 'a=b'.
                    string[] pieces = token.Substring(1).Split(new char[] { '=' }, 2);
                    if (pieces.Length >= 2)
                    {
                        col.Name = pieces[0];
                        // A token such as :title="two words" arrives here as "two<spc>words" in
                        // quotes; decoding and quote removal leave the value two words.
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
                else if (token.StartsWith("@"))
                {
                    col.CssType = ECssType.CssName;
                    // As with ids, the name search reads only Name.
                    string[] pieces = token.Substring(1).Split('=');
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
                else if (token.StartsWith("%"))
                {
                    col.CssType = ECssType.NthChild;

                    // '%2,3' gives Value 2 and nThBase 3, which nextNthCild reads as start and
                    // step; '%2' leaves nThBase empty, which parses to 0 and selects a single
                    // element.
                    string nthText = token.Substring(1);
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

                    string tagText = token;
                    // 'a=href' sets the href flag; any other text after '=' is dropped and leaves
                    // the flag false. The comparison is case-sensitive, so '=HREF' does not set
                    // it.
                    string[] hrefPieces = tagText.Split('=');
                    bool hrefflg = false;
                    if (hrefPieces.Length >= 2)
                    {
                        tagText = hrefPieces[0];
                        if ("href".Equals(hrefPieces[1]))
                        {
                            hrefflg = true;
                        }
                    }
                    col.href = hrefflg;

                    // 'td%2' gives Name td and nTh 2. Without '%' nTh stays null, which
                    // int.TryParse in nextTagName turns into 0, meaning no position.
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
        /// Returns the first element of the final result, in the order the steps produced it, or
        /// null when nothing matched.
        /// </summary>
        public HtmlElement selectElement(HtmlDocument doc)
        {
            // doc.All is the starting set for any step that has no earlier result to narrow.
            var all = doc.All;
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            // Each step narrows the previous result. Whenever that result is empty, including
            // before the first step, the step searches every element of doc.All again.
            foreach (CssCol col in CssCols)
            {
                switch (col.CssType)
                {
                    case ECssType.CssId:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextId(ecol_all, col.Name);
                        }
                        else
                        {
                            ecol_all = nextId(all, col.Name);
                        }
                        break;
                    case ECssType.CssName:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextName(ecol_all, col.Name);
                        }
                        else
                        {
                            ecol_all = nextName(all, col.Name);
                        }
                        break;
                    case ECssType.CssTag:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextTagName(ecol_all, col.Name, col.nTh, col.href);
                        }
                        else
                        {
                            ecol_all = nextTagName(all, col.Name, col.nTh, col.href);
                        }
                        break;
                    case ECssType.CssClass:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextClassName(ecol_all, col.Name);
                        }
                        else
                        {
                            ecol_all = nextClassName(all, col.Name);
                        }
                        break;
                    case ECssType.CssAttribute:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextAttribute(ecol_all, col.Name, col.Value);
                        }
                        else
                        {
                            ecol_all = nextAttribute(all, col.Name, col.Value);
                        }
                        break;
                    case ECssType.NthChild:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextNthCild(ecol_all, col.Value, col.nThBase);
                        }
                        else
                        {
                            ecol_all = nextNthCild(all, col.Value, col.nThBase);
                        }
                        break;
                }
            }
            // Steps such as nextId and the collection overload of nextTagName can add one element
            // several times; Distinct keeps the first occurrence of each, so order is kept.
            ecol_all = ecol_all.Distinct().ToList();
            if (ecol_all.Count > 0)
            {
                return ecol_all[0];
            }
            return null;
        }
        /// <summary>
        /// Runs the same step chain as selectElement but returns every distinct match; the result
        /// is never null, only an empty list when nothing matched.
        /// </summary>
        public List<HtmlElement> selectElementList(HtmlDocument doc)
        {
            var all = doc.All;
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            foreach (CssCol col in CssCols)
            {
                switch (col.CssType)
                {
                    case ECssType.CssId:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextId(ecol_all, col.Name);
                        }
                        else
                        {
                            ecol_all = nextId(all, col.Name);
                        }
                        break;
                    case ECssType.CssName:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextName(ecol_all, col.Name);
                        }
                        else
                        {
                            ecol_all = nextName(all, col.Name);
                        }
                        break;
                    case ECssType.CssTag:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextTagName(ecol_all, col.Name, col.nTh, col.href);
                        }
                        else
                        {
                            ecol_all = nextTagName(all, col.Name, col.nTh, col.href);
                        }
                        break;
                    case ECssType.CssClass:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextClassName(ecol_all, col.Name);
                        }
                        else
                        {
                            ecol_all = nextClassName(all, col.Name);
                        }
                        break;
                    case ECssType.CssAttribute:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextAttribute(ecol_all, col.Name, col.Value);
                        }
                        else
                        {
                            ecol_all = nextAttribute(all, col.Name, col.Value);
                        }
                        break;
                    case ECssType.NthChild:
                        if (ecol_all.Count > 0)
                        {
                            ecol_all = nextNthCild(ecol_all, col.Value, col.nThBase);
                        }
                        else
                        {
                            ecol_all = nextNthCild(all, col.Value, col.nThBase);
                        }
                        break;
                }
            }
            ecol_all = ecol_all.Distinct().ToList();
            if (ecol_all.Count > 0)
            {
                return ecol_all;
            }
            return new List<HtmlElement>();
        }
        /// <summary>
        /// CSSの＃を実行する
        /// </summary>
        private List<HtmlElement> nextId(HtmlElementCollection ecol, string idName)
        {
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            foreach (HtmlElement elem in ecol)
            {
                // GetElementById searches the element's whole document, not its subtree. The same
                // element is therefore added once per input element and need not lie below any of
                // them; the later Distinct collapses the repeats.
                HtmlElement idElem = elem.Document.GetElementById(idName);
                if (idElem != null)
                {
                    ecol_all.Add(idElem);
                }
            }
            return ecol_all;
        }
        /// <summary>
        /// Uses the same document-wide lookup as the collection overload, so an earlier step only
        /// decides how many times the id element is repeated, not whether it is found.
        /// </summary>
        private List<HtmlElement> nextId(List<HtmlElement> ecol, string idName)
        {
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            foreach (HtmlElement elem in ecol)
            {
                HtmlElement idElem = elem.Document.GetElementById(idName);
                if (idElem != null)
                {
                    ecol_all.Add(idElem);
                }
            }
            return ecol_all;
        }
        /// <summary>
        /// CSSの＠を実行する
        /// </summary>
        private List<HtmlElement> nextName(HtmlElementCollection ecol, string Name)
        {
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            // GetElementsByName filters this collection by name; with doc.All as input that is the
            // whole page.
            var all = ecol.GetElementsByName(Name);
            foreach (HtmlElement elem in all)
            {
                ecol_all.Add(elem);
            }
            return ecol_all;
        }
        /// <summary>
        /// Unlike the collection overload, this searches below each element, so an earlier step
        /// acts as an ancestor filter.
        /// </summary>
        private List<HtmlElement> nextName(List<HtmlElement> ecol, string Name)
        {
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            foreach (HtmlElement elem in ecol)
            {
                // Searches all descendants, so the list overload matches the element itself and
                // every descendant with that name, case-insensitively on the element's own side.
                var all = nextName(elem.All, Name);
                ecol_all.AddRange(all);
                if (Name.ToLower().Equals(elem.Name.ToLower()))
                {
                    ecol_all.Add(elem);
                }
            }
            // An element reached from two ancestors appears twice before this Distinct.
            return ecol_all.Distinct().ToList();
        }
        /// <summary>
        /// CSSの「ひとつ下のTag」を実行する
        /// </summary>
        private List<HtmlElement> nextTagName(HtmlElementCollection ecol, string TagName, string nth = "0", bool href = false)
        {
            // nth counts matches under each input element from 1; 0, an unparsable value or null
            // means every match. A negative nth matches nothing, since cnt starts at 1 and only
            // grows.
            int NthInt = 0;
            int.TryParse(nth, out NthInt);
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            foreach (HtmlElement elem in ecol)
            {
                // GetElementsByTagName returns descendants of elem, so each input element acts as
                // an ancestor. With doc.All as input, a nested element is found once per ancestor,
                // which is why the select methods apply Distinct.
                var all = elem.GetElementsByTagName(TagName);
                int cnt = 1;
                foreach (HtmlElement all_elem in all)
                {
                    if (NthInt != 0)
                    {
                        if (cnt == NthInt)
                        {
                            if ("a".Equals(TagName.ToLower()))
                            {
                                if (href && !ecol_all.Contains(all_elem))
                                {
                                    // This writes into the live page: for an a tag with the href
                                    // flag, the link target is appended to the visible text after
                                    // '■'. The Contains check only covers this call's list, so
                                    // running the selector again appends the target again.
                                    all_elem.InnerText = all_elem.InnerText + "■" + all_elem.GetAttribute("href");
                                }
                            }
                            ecol_all.Add(all_elem);
                        }
                    }
                    else
                    {
                        if ("a".Equals(TagName.ToLower()))
                        {
                            if (href && !ecol_all.Contains(all_elem))
                            {
                                all_elem.InnerText = all_elem.InnerText + "■" + all_elem.GetAttribute("href");
                            }
                        }
                        ecol_all.Add(all_elem);
                    }
                    cnt++;
                }
                // After the loop cnt is one more than the number of matches. With nth 3, the
                // element itself is added only when its tag matches and it has exactly two
                // matching descendants.
                if (NthInt != 0)
                {
                    if (cnt == NthInt && TagName.ToLower().Equals(elem.TagName.ToLower()))
                    {
                        if ("a".Equals(TagName.ToLower()))
                        {
                            if (href && !ecol_all.Contains(elem))
                            {
                                elem.InnerText = elem.InnerText + "■" + elem.GetAttribute("href");
                            }
                        }
                        ecol_all.Add(elem);
                    }
                }
                else if (TagName.Length == 0 || TagName.ToLower().Equals(elem.TagName.ToLower()))
                {
                    if ("a".Equals(TagName.ToLower()))
                    {
                        if (href && !ecol_all.Contains(elem))
                        {
                            elem.InnerText = elem.InnerText + "■" + elem.GetAttribute("href");
                        }
                    }
                    // With no nth, the current element is added too when its tag matches; an empty
                    // tag, from two spaces in a row, keeps every input element.
                    ecol_all.Add(elem);
                }
            }
            return ecol_all;
        }
        /// <summary>
        /// CSSの「ひとつ下のTag」を実行する
        /// </summary>
        private List<HtmlElement> nextTagName(List<HtmlElement> ecol, string TagName, string nth = "0", bool href = false)
        {
            // Same rules as the collection overload; only the input type and the final Distinct
            // differ.
            int NthInt = 0;
            int.TryParse(nth, out NthInt);
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            foreach (HtmlElement elem in ecol)
            {
                var all = elem.GetElementsByTagName(TagName);
                int cnt = 1;
                foreach (HtmlElement all_elem in all)
                {
                    if (NthInt != 0)
                    {
                        if (cnt == NthInt)
                        {
                            if ("a".Equals(TagName.ToLower()))
                            {
                                if (href && !ecol_all.Contains(all_elem))
                                {
                                    all_elem.InnerText = all_elem.InnerText + "■" + all_elem.GetAttribute("href");
                                }
                            }
                            ecol_all.Add(all_elem);
                        }
                    }
                    else
                    {

                        if ("a".Equals(TagName.ToLower()))
                        {
                            if (href && !ecol_all.Contains(all_elem))
                            {
                                all_elem.InnerText = all_elem.InnerText + "■" + all_elem.GetAttribute("href");
                            }
                        }
                        ecol_all.Add(all_elem);
                    }
                    cnt++;
                }
                if (NthInt != 0)
                {
                    if (cnt == NthInt && TagName.ToLower().Equals(elem.TagName.ToLower()))
                    {
                        if ("a".Equals(TagName.ToLower()))
                        {
                            if (href && !ecol_all.Contains(elem))
                            {
                                elem.InnerText = elem.InnerText + "■" + elem.GetAttribute("href");
                            }
                        }
                        ecol_all.Add(elem);
                    }
                }
                else if (TagName.Length == 0 || TagName.ToLower().Equals(elem.TagName.ToLower()))
                {
                    if ("a".Equals(TagName.ToLower()))
                    {
                        if (href && !ecol_all.Contains(elem))
                        {
                            elem.InnerText = elem.InnerText + "■" + elem.GetAttribute("href");
                        }
                    }
                    ecol_all.Add(elem);
                }
            }
            return ecol_all.Distinct().ToList();
        }
        /// <summary>
        /// CSSの「クラス名」を実行する
        /// </summary>
        private List<HtmlElement> nextClassName(HtmlElementCollection ecol, string ClassName)
        {
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            foreach (HtmlElement elem in ecol)
            {
                // Compares each space-separated name in className, so an element with class "a b"
                // matches ".a".
                if (elem.GetAttribute("className").ToLower().Split(' ').Contains(ClassName.ToLower()))
                {
                    ecol_all.Add(elem);
                }
            }
            return ecol_all;
        }
        /// <summary>
        /// Class steps filter the current set rather than searching below it, so in 'div .x' the
        /// class test applies to the div elements found by the tag step.
        /// </summary>
        private List<HtmlElement> nextClassName(List<HtmlElement> ecol, string ClassName)
        {
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            foreach (HtmlElement elem in ecol)
            {
                if (elem.GetAttribute("className").ToLower().Split(' ').Contains(ClassName.ToLower()))
                {
                    ecol_all.Add(elem);
                }
            }
            return ecol_all;
        }
        /// <summary>
        /// CSSの「アトリビュート」を実行する
        /// </summary>
        private List<HtmlElement> nextAttribute(HtmlElementCollection ecol, string attrName, string attrValue)
        {
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            foreach (HtmlElement elem in ecol)
            {
                // The comparison ignores case on both sides. A token with no '=' leaves attrValue
                // empty, so only elements whose attribute value is empty match.
                if (attrValue.ToLower().Equals(elem.GetAttribute(attrName).ToLower()))
                {
                    ecol_all.Add(elem);
                }
            }
            return ecol_all;
        }
        /// <summary>
        /// Like class steps, attribute steps filter the current set in place and do not look at
        /// descendants.
        /// </summary>
        private List<HtmlElement> nextAttribute(List<HtmlElement> ecol, string attrName, string attrValue)
        {
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            foreach (HtmlElement elem in ecol)
            {
                if (attrValue.ToLower().Equals(elem.GetAttribute(attrName).ToLower()))
                {
                    ecol_all.Add(elem);
                }
            }
            return ecol_all;
        }
        /// <summary>
        /// CSSの「Nth」を実行する
        /// </summary>
        private List<HtmlElement> nextNthCild(HtmlElementCollection ecol, string Nth, string nThBase)
        {
            // Positions count over the whole input set in its order, not among the children of one
            // parent.
            int NthInt = 0;
            int.TryParse(Nth, out NthInt);
            int nThBaseInt = 0;
            int.TryParse(nThBase, out nThBaseInt);
            List<HtmlElement> ecol_all = new List<HtmlElement>();

            // With 10 elements and '%2,3', NthInt 2 and step 3 take indexes 1, 4 and 7 (the 2nd,
            // 5th and 8th elements); index 10 is past the end and stops the loop. An Nth larger
            // than the set gives an empty result.
            if (ecol.Count >= NthInt && NthInt > 0 && nThBaseInt > 0)
            {
                // Nth must be 1 or more; with Nth 0 or less nothing is taken.
                for (int i = 1; (NthInt + (i - 1) * nThBaseInt - 1) < ecol.Count; i++)
                {
                    ecol_all.Add(ecol[NthInt + (i - 1) * nThBaseInt - 1]);
                }
            }
            else if (ecol.Count >= NthInt && NthInt > 0)
            {
                // With no step only the single Nth element is taken.
                ecol_all.Add(ecol[NthInt - 1]);
            }
            return ecol_all;
        }
        /// <summary>
        /// CSSの「Nth」を実行する
        /// </summary>
        private List<HtmlElement> nextNthCild(List<HtmlElement> ecol, string Nth, string nThBase)
        {
            // Uses the same arithmetic as the collection overload, applied to the list left by the
            // previous step.
            int NthInt = 0;
            int.TryParse(Nth, out NthInt);
            int nThBaseInt = 0;
            int.TryParse(nThBase, out nThBaseInt);
            List<HtmlElement> ecol_all = new List<HtmlElement>();
            if (ecol.Count >= NthInt && NthInt > 0 && nThBaseInt > 0)
            {
                for (int i = 1; (NthInt + (i - 1) * nThBaseInt - 1) < ecol.Count; i++)
                {
                    ecol_all.Add(ecol[NthInt + (i - 1) * nThBaseInt - 1]);
                }
            }
            else if (ecol.Count >= NthInt && NthInt > 0)
            {
                ecol_all.Add(ecol[NthInt - 1]);
            }
            return ecol_all;
        }
        /// <summary>
        /// Each double quote flips the in-quote state and is kept in the output. Only ' ' is
        /// replaced, so ':title="x y" td' becomes ':title="x&lt;spc&gt;y" td'. An unclosed quote
        /// encodes every later space.
        /// </summary>
        private string SpaceEncode(string line)
        {
            bool inQuote = false;
            System.Text.StringBuilder encoded = new System.Text.StringBuilder();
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
                encoded.Append(c);
            }
            return encoded.ToString();
        }
        /// <summary>
        /// Applied only to values after '=' in #, ., : and @ tokens; tag and % tokens are never
        /// decoded.
        /// </summary>
        private string SpaceDecode(string strg)
        {
            return strg.Replace("<spc>", " ");
        }
        /// <summary>
        /// One parsed step, and which fields matter depends on CssType. Name is used for id, name,
        /// class and tag steps, and Value for attribute steps and as the start for NthChild.
        /// nThBase is the NthChild step, while nTh and href apply only to tags.
        /// </summary>
        public class CssCol
        {
            public ECssType CssType { get; set; }

            public string Name { get; set; }
            public string Value { get; set; }

            public string nThBase { get; set; }
            public string nTh { get; set; }

            public bool href { get; set; }
        }
        /// <summary>
        /// Prefix per kind: none for CssTag, # for CssId, @ for CssName, . for CssClass, : for
        /// CssAttribute and % for NthChild.
        /// </summary>
        public enum ECssType
        {
            CssTag, CssId, CssName, CssClass, CssAttribute, NthChild
        }
    }
}
