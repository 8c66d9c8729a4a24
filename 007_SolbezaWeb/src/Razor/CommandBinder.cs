using Solbeza.Web.Commands;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class CommandBinder : Binder
    {
        private string eventName;
        private ICommand command;

        public CommandBinder(string eventName, ICommand command)
        {
            this.eventName = eventName;
            this.command = command;
        }

        public override void Bind(string key)
        {
            GetElement(key).Bind(eventName, command);
        }
    }
}
