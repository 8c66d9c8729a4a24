using System.Html;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ElementEventListenerBinder : Binder
    {
        private string eventName;
        private ElementEventListener handler;

        public ElementEventListenerBinder(string eventName, ElementEventListener handler)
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
