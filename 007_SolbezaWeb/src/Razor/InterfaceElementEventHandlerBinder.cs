/*
 * Hooks an IElementEventHandler object to the named event of the element that Bind finds, through
 * Element.Bind.
 */
using System.Html;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class InterfaceElementEventHandlerBinder : Binder
    {
        public InterfaceElementEventHandlerBinder(string eventName, IElementEventHandler handler)
            : base(delegate(Element element)
            {
                element.Bind(eventName, handler);
            })
        {
        }
    }
}
