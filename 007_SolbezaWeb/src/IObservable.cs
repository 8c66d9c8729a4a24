/*
 * Non-generic view of a value that reports changes through ValueChanged.
 */
using System;

namespace Solbeza.Web
{
    public interface IObservable
    {
        event EventHandler ValueChanged;
        object Value { get; }
    }
}
