// Stand-in for the browser: the members of the script API's jQueryApi that the project calls,
// over the AngleSharp document that BrowserHost loaded.
using System.Collections.Generic;
using System.Linq;
using AngleSharp.Dom;
using AngleSharp.Dom.Events;
using Stubs;

namespace jQueryApi
{
    public delegate void jQueryEventHandler(jQueryEvent e);

    public class jQueryEvent
    {
    }

    public static class jQuery
    {
        public static jQueryObject Window
        {
            get { return new jQueryObject(BrowserHost.Document.DefaultView); }
        }

        public static jQueryObject Document
        {
            get { return new jQueryObject(BrowserHost.Document); }
        }

        public static jQueryObject Select(string selector)
        {
            return new jQueryObject(BrowserHost.Document.QuerySelectorAll(selector).ToArray());
        }

        public static jQueryObject FromElement(System.Html.Element element)
        {
            return new jQueryObject(element.Node);
        }
    }

    public class jQueryObject
    {
        private IEventTarget[] targets;

        internal jQueryObject(params IEventTarget[] targets)
        {
            this.targets = targets;
        }

        private IEnumerable<IElement> Elements
        {
            get { return targets.OfType<IElement>(); }
        }

        public void On(string eventName, jQueryEventHandler handler)
        {
            foreach (IEventTarget target in targets)
            {
                target.AddEventListener(eventName, delegate(object sender, Event e)
                {
                    // Each handler gets a new, empty jQueryEvent; jQuery passes an event object
                    // carrying the event's type, target and more.
                    handler(new jQueryEvent());
                });
            }
        }

        public void Attribute(string name, string value)
        {
            foreach (IElement element in Elements)
            {
                element.SetAttribute(name, value);
            }
        }

        public string GetAttribute(string name)
        {
            IElement element = Elements.FirstOrDefault();
            return element == null ? null : element.GetAttribute(name);
        }

        public void RemoveAttr(string name)
        {
            foreach (IElement element in Elements)
            {
                element.RemoveAttribute(name);
            }
        }

        public void Text(string text)
        {
            foreach (IElement element in Elements)
            {
                element.TextContent = text;
            }
        }

        /// <summary>
        /// Shows the elements when show is true and hides them otherwise.
        /// </summary>
        public void Toggle(bool show)
        {
            foreach (IElement element in Elements)
            {
                // Shows and hides through the hidden attribute, where jQuery's toggle sets the
                // element's display style.
                if (show)
                {
                    element.RemoveAttribute("hidden");
                }
                else
                {
                    element.SetAttribute("hidden", "");
                }
            }
        }
    }
}
