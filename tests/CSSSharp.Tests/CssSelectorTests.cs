/*
 * Builds a new WebBrowser for each test, navigates it to page.html beside the test assembly and
 * pumps Windows messages until DocumentCompleted hands over the loaded Document, failing the test
 * if it never arrives. Tests run selector strings through CssSelector alone (Select) or through
 * both CssSelector and CssSelectorTest (SelectBoth), which must give equal lists, and compare the
 * tag names or inner texts found. xUnit makes a new instance for every test, so each test gets its
 * own page, and Dispose releases that browser when the test ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CSSSharp.Tests
{
    /// <summary>
    /// Loads page.html in a WebBrowser for each test and runs selectors on its Document.
    /// </summary>
    public class CssSelectorTests : IDisposable
    {
        private readonly WebBrowser browser = new WebBrowser();
        private readonly HtmlDocument document;

        public CssSelectorTests()
        {
            HtmlDocument completed = null;
            // The handler stores the loaded document. It stays null until then, which is what the
            // loop below polls.
            browser.DocumentCompleted += (sender, e) => completed = browser.Document;
            browser.Navigate(new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "page.html")));
            // Runs at most 500 rounds of 10 ms, about five seconds. Application.DoEvents lets the
            // browser raise DocumentCompleted on this thread, and the loop stops as soon as it
            // has.
            for (int i = 0; completed == null && i < 500; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.NotNull(completed);
            document = completed;
        }

        public void Dispose()
        {
            browser.Dispose();
        }

        private List<HtmlElement> Select(string selector)
        {
            return new CssSelector(selector).selectElementList(document);
        }

        /// <summary>
        /// Runs the selector through both parts, CssSelector and CssSelectorTest, which must agree.
        /// </summary>
        private List<HtmlElement> SelectBoth(string selector)
        {
            List<HtmlElement> found = Select(selector);
            // Assert.Equal compares the lists item by item, so order and count must also agree.
            Assert.Equal(found, new CssSelectorTest(selector).selectElementList(document));
            return found;
        }

        private static string[] Texts(IEnumerable<HtmlElement> elements)
        {
            return elements.Select(element => element.InnerText).ToArray();
        }

        [Fact]
        public void IdFindsTheElement()
        {
            Assert.Equal(new[] { "UL" }, Select("#list").Select(element => element.TagName));
        }

        [Fact]
        public void ClassMatchesOneOfTheClassNamesWithoutCase()
        {
            // The upper-case ".ITEM" still finds the elements with class item, in document order.
            Assert.Equal(new[] { "one", "two", "three" }, Texts(SelectBoth(".ITEM")));
        }

        [Fact]
        public void AttributeMatchesAQuotedValueWithASpace()
        {
            // The quoted value keeps its space, so the selector is not split at it.
            Assert.Equal(new[] { "greeting" }, Texts(Select(":title=\"hello world\"")));
        }

        [Fact]
        public void NameFindsTheNamedElement()
        {
            Assert.Equal(new[] { "INPUT" }, Select("@user").Select(element => element.TagName));
            // After a step the whole subtree is searched, not only the children.
            Assert.Equal(new[] { "INPUT" }, SelectBoth("#main @user").Select(element => element.TagName));
        }

        [Fact]
        public void NthTakesOnePositionOrEveryStep()
        {
            // "%2" keeps the second of the five li, counting from 1. "%1,2" starts at 1 and steps
            // by 2, which keeps the first, third and fifth.
            Assert.Equal(new[] { "two" }, Texts(Select("#list li %2")));
            Assert.Equal(new[] { "one", "three", "five" }, Texts(Select("#list li %1,2")));
        }

        [Fact]
        public void TagTakesTheElementsWithThatTag()
        {
            Assert.Equal(new[] { "LI", "LI", "LI", "LI", "LI" }, Select("#list li").Select(element => element.TagName));
            Assert.Equal(new[] { "next", "other" }, Texts(SelectBoth("a")));
            // With no space, "%2" is the tag's own nth, taken among the li found under #main.
            Assert.Equal(new[] { "two" }, Texts(Select("#main li%2")));
        }

        [Fact]
        public void HrefAppendsTheLinkTarget()
        {
            // InnerText writes back into the page, so the appends add up over this test. "#side
            // a=href" gives other one, "a=href" then adds one to each link, and CssSelectorTest
            // adds one more, which leaves next with two and other with three.
            Assert.Equal("other■other.html", new CssSelector("#side a=href").selectElement(document).InnerText);
            // Over the whole page each link gets its href once a run, though many elements hold it.
            Assert.Equal(new[] { "next■next.html", "other■other.html■other.html" }, Texts(Select("a=href")));
            Assert.Equal(new[] { "next■next.html■next.html", "other■other.html■other.html■other.html" }, Texts(new CssSelectorTest("a=href").selectElementList(document)));
        }

        [Fact]
        public void LaterTokensNarrowTheResult()
        {
            Assert.Equal(new[] { "other" }, Texts(Select("#side a")));
        }

        [Fact]
        public void SelectElementGivesTheFirstMatchOrNull()
        {
            Assert.Equal("one", new CssSelector("#list li").selectElement(document).InnerText);
            Assert.Null(new CssSelector("#nothing").selectElement(document));
            Assert.Empty(Select("#nothing"));
        }

        [Fact]
        public void ATokenThatMatchesNothingRestartsFromThePage()
        {
            // "#nothing" finds nothing, so ".item" searches the whole page and gives the same
            // three elements as ".ITEM".
            Assert.Equal(new[] { "one", "two", "three" }, Texts(Select("#nothing .item")));
        }

        [Fact]
        public void TagNthRules()
        {
            // Text that is no number means all, as with no nth.
            Assert.Equal(Select("#list li"), Select("#list li%x"));
            // Past the count nothing is left, for a tag's nth and for %.
            Assert.Empty(Select("#list li%9"));
            Assert.Empty(Select("#list li %9"));
        }

        [Fact]
        public void TwoSpacesKeepTheCurrentElements()
        {
            // The extra space keeps the #side result as it is, so "a" gives the same as with one
            // space.
            Assert.Equal(new[] { "other" }, Texts(Select("#side  a")));
        }

        [Fact]
        public void CssSelectorTestHrefAppendsTheLinkTarget()
        {
            // The page is fresh in this test, so next holds a single href after one run.
            Assert.Equal("next■next.html", new CssSelectorTest("#main a=href").selectElement(document).InnerText);
        }
    }
}
