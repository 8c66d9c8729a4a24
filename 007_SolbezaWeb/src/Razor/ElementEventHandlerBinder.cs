using System.Html;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ElementEventHandlerBinder : Binder
    {
        private string eventName;
        private ElementEventHandler handler;

        public ElementEventHandlerBinder(string eventName, ElementEventHandler handler)
        {
            this.eventName = eventName;
            this.handler = handler;
        }

        public override void Bind(string key)
        {
            GetElement(key).Bind(eventName, handler);
        }
    }
}
