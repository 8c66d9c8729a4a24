/*
 * Service that holds named commands and adds one for each caption, region and view.
 */
using System.Collections.Generic;
using Solbeza.Web.Commands;

namespace Resources.Interfaces
{
    public interface IViewInjectionService
    {
        List<INamedCommand> Commands { get; }

        void AddCommand(string caption, string regionName, string viewName);
    }
}
