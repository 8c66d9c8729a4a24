/*
 * Base for commands that carry a name fixed at construction, leaving subclasses to say whether
 * they can run and what running does.
 */
using System;
using Resources.Interfaces;

namespace CommandModule.Commands
{
	public abstract class NamedCommand : INamedCommand, Solbeza.Web.Commands.ICommand
	{
		private string name;
		
		public NamedCommand (string name)
		{
			this.name = name;
		}
		
		public abstract bool CanExecute { get; }
		public event EventHandler CanExecuteChanged;
		public abstract void Execute();
		public string Name { get { return name; } }
	}
}
