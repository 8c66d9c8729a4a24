using System;

namespace Solbeza.Web
{
    /// <summary>
    /// Checks the value of an observable each time it changes. This base accepts every value;
    /// subclasses set Message in OnValueChanged, and an empty Message means the value passes.
    /// </summary>
    public class Validation
    {
        private IObservable observable;
        private string message = "";

        public event EventHandler MessageChanged;

        public Validation()
        {
        }

        public Validation(IObservable observable)
        {
            Observable = observable;
        }

        public IObservable Observable
        {
            get
            {
                return observable;
            }
            set
            {
                observable = value;
                observable.ValueChanged += delegate(object s, EventArgs e)
                {
                    OnValueChanged();
                };
                OnValueChanged();
            }
        }

        public string Message
        {
            get
            {
                return message;
            }
            protected set
            {
                if (message == value)
                {
                    return;
                }
                message = value;
                if (MessageChanged != null)
                {
                    MessageChanged(this, EventArgs.Empty);
                }
            }
        }

        public bool Failed
        {
            get
            {
                return !string.IsNullOrEmpty(message);
            }
        }

        protected virtual void OnValueChanged()
        {
        }
    }
}
