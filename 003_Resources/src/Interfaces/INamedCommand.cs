/*
 * Commands that expose a readable name, extending the shared command contract.
 */
using System;
using Solbeza.Web.Commands;

namespace Resources.Interfaces
{
    public interface INamedCommand : ICommand
    {
        String Name { get; }
    }
}
