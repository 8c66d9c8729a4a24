/*
 * Exposes the command list of an IViewInjectionService to the panel view, taking the service from
 * ObjectManager or from the caller.
 */
using System.Collections.Generic;
using CommandModule.Commands;
using Solbeza.Web.Injection; 
using Resources.Interfaces;

namespace CommandModule.ViewModels
{
    public class CommandPanelViewModel
    {
        private IViewInjectionService commandService;

        public CommandPanelViewModel()
        {
            //resolve type at runtime
            commandService = ObjectManager.Instance.Resolve<IViewInjectionService>();
        }

        //for unit testing
        public CommandPanelViewModel(IViewInjectionService commandService)
        {
            this.commandService = commandService;
        }

        public List<INamedCommand> Commands 
        { 
            // Forwards to the service on every read, so commands added later appear.
            get { return commandService.Commands; }
        }
    }
}
