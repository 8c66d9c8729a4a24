using System.Html;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class InterfaceElementEventHandlerBinder : Binder
    {
        private string eventName;
        private IElementEventHandler handler;

        public InterfaceElementEventHandlerBinder(string eventName, IElementEventHandler handler)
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
