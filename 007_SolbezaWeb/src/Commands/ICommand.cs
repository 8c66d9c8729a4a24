/*
 * Contract for an executable command that reports when its availability changes.
 */
using System;

namespace Solbeza.Web.Commands
{
    public interface ICommand
    {
        event EventHandler CanExecuteChanged;

        bool CanExecute { get; }
        void Execute();
    }

}
