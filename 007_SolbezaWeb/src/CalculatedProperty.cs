/*
 * Wraps a calculation over other observables: a change in any of them raises this property's own
 * ValueChanged, and readers such as the binders then call Value to recompute.
 */
using System;

namespace Solbeza.Web
{
    /// <summary>
    /// A value computed from other observables; ValueChanged is raised when any of them changes.
    /// </summary>
    public class CalculatedProperty<T> : IObservable
    {
        private Func<T> calculation;

        public event EventHandler ValueChanged;

        public CalculatedProperty(Func<T> calculation, params IObservable[] observables)
        {
            this.calculation = calculation;
            foreach (IObservable observable in observables)
            {
                // The sender is this property, not the source, and no value is computed here.
                observable.ValueChanged += delegate(object s, EventArgs e)
                {
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, EventArgs.Empty);
                    }
                };
            }
        }

        object IObservable.Value
        {
            get
            {
                return Value;
            }
        }

        public T Value
        {
            get
            {
                // Runs the calculation on every read; nothing is cached.
                return calculation();
            }
        }
    }
}
