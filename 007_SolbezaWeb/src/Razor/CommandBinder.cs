/*
 * Binds a command to the named event of the element that Bind finds, through Element.Bind.
 */
using System.Html;
using Solbeza.Web.Commands;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class CommandBinder : Binder
    {
        public CommandBinder(string eventName, ICommand command)
            : base(delegate(Element element)
            {
                element.Bind(eventName, command);
            })
        {
        }
    }
}
