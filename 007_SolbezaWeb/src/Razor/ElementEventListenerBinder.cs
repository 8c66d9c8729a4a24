/*
 * Hooks an ElementEventListener to the named event of the element that Bind finds, through
 * Element.Bind.
 */
using System.Html;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ElementEventListenerBinder : Binder
    {
        public ElementEventListenerBinder(string eventName, ElementEventListener listener)
            : base(delegate(Element element)
            {
                element.Bind(eventName, listener);
            })
        {
        }
    }
}
