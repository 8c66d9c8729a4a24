// Stand-in for the browser: the host's part. It loads a page, lists its inputs, and types into or
// clicks one of them as a user would, firing the page's change and click handlers.
using System.Collections.Generic;
using System.Linq;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Dom.Events;

namespace Stubs
{
    public static class BrowserHost
    {
        public static IDocument Document { get; private set; }

        /// <summary>
        /// Loads the page at url; relative URLs are then resolved against it.
        /// </summary>
        public static void Load(string url)
        {
            IBrowsingContext context = BrowsingContext.New(Configuration.Default.WithDefaultLoader());
            Document = context.OpenAsync(url).GetAwaiter().GetResult();
        }

        /// <summary>
        /// The page's input elements, in document order.
        /// </summary>
        public static List<IElement> Inputs()
        {
            return Document.QuerySelectorAll("input").ToList();
        }

        public static void Type(IElement input, string text)
        {
            input.SetAttribute("value", text);
            input.Dispatch(new Event("change"));
        }

        public static void Click(IElement input)
        {
            if (!input.HasAttribute("disabled"))
            {
                input.Dispatch(new Event("click"));
            }
        }
    }
}
