using System;
using System.IO;
using System.Windows.Forms;
using CSSSharp;

namespace Example
{
    /// <summary>
    /// Example.exe PAGE SELECTOR: loads the page file in a WebBrowser and prints what the selector
    /// picks from it, a line for each element, then the first match.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example.exe PAGE SELECTOR");
                return 1;
            }
            using (WebBrowser browser = new WebBrowser())
            {
                browser.Navigate(new Uri(Path.GetFullPath(args[0])));
                // On Windows the page loads in the background.
                while (browser.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }
                CssSelector selector = new CssSelector(args[1]);
                foreach (HtmlElement element in selector.selectElementList(browser.Document))
                {
                    Console.WriteLine(element.TagName + ": " + element.InnerText);
                }
                HtmlElement first = selector.selectElement(browser.Document);
                if (first == null)
                {
                    Console.WriteLine("Nothing matched.");
                }
                else
                {
                    Console.WriteLine("First match: " + first.TagName + ": " + first.InnerText);
                }
            }
            return 0;
        }
    }
}
