/*
 * Collects navigation commands behind IViewInjectionService: AddCommand wraps caption, region and
 * view names in a NavigationCommand and appends it.
 */
using System.Collections.Generic;
using Resources.Interfaces;
using CommandModule.Commands;


namespace CommandModule.Services
{
    public class CommandService : IViewInjectionService
    {
        private List<INamedCommand> commands;

        public CommandService()
        {
            commands = new List<INamedCommand>();
        }

        public List<INamedCommand> Commands
        {
            // Returns the live list, not a copy, so later additions show through.
            get { return commands; }
        }


        public void AddCommand(string caption, string regionName, string viewName)
        {
            Commands.Add(new NavigationCommand(caption, regionName, viewName));
        }
    }
}
