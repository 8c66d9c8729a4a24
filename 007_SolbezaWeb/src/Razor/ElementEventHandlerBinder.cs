/*
 * Hooks a handler to the named event of the element that Bind finds, through Element.Bind.
 */
using System.Html;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ElementEventHandlerBinder : Binder
    {
        public ElementEventHandlerBinder(string eventName, ElementEventHandler handler)
            : base(delegate(Element element)
            {
                element.Bind(eventName, handler);
            })
        {
        }
    }
}
