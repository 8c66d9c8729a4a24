// Stand-in for the browser: the members of the script API's System.Html that the project calls,
// over the AngleSharp document that BrowserHost loaded.
using AngleSharp.Dom;
using Stubs;

namespace System.Html
{
    public delegate void ElementEventHandler();

    public delegate void ElementEventListener(ElementEvent e);

    public interface IElementEventHandler
    {
        void HandleEvent(ElementEvent e);
    }

    public class ElementEvent
    {
    }

    public static class Window
    {
        public static WindowInstance Instance
        {
            get { return new WindowInstance(); }
        }

        /// <summary>
        /// Prints "alert: " and the message to standard output and returns at once, where a browser
        /// shows a dialog and waits until it is closed.
        /// </summary>
        public static void Alert(string message)
        {
            Console.WriteLine("alert: " + message);
        }
    }

    public class WindowInstance
    {
        public DocumentInstance Document
        {
            get { return System.Html.Document.Instance; }
        }
    }

    public static class Document
    {
        public static DocumentInstance Instance
        {
            get { return new DocumentInstance(); }
        }
    }

    public class DocumentInstance
    {
        public Element Body
        {
            get { return new Element(BrowserHost.Document.Body); }
        }

        public Element GetElementById(string id)
        {
            IElement element = BrowserHost.Document.GetElementById(id);
            return element == null ? null : new Element(element);
        }
    }

    public class Element
    {
        internal Element(IElement node)
        {
            Node = node;
        }

        internal IElement Node { get; private set; }

        public string ID
        {
            get { return Node.Id; }
        }

        public string InnerHTML
        {
            get { return Node.InnerHtml; }
            set { Node.InnerHtml = value; }
        }
    }
}
