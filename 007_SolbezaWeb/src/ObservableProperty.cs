/*
 * Generic value holder that raises ValueChanged when its value is replaced and carries a
 * Validation tied to it. The setter stores the value and notifies. SetValue parses a string into T
 * by trying a fixed list of built-in types in order, then assigns through the setter. The explicit
 * IObservable.Value exposes the same value as object. A Validation is created with this property
 * at construction, and assigning a different one points it back at this property.
 */
using System;

namespace Solbeza.Web
{
    /// <summary>
    /// This object represents a value that triggers events
    /// </summary>
    public class ObservableProperty<T> : IObservable
    {
        private T value;
        private Validation validation;

        public event EventHandler ValueChanged;

        public ObservableProperty(T value)
        {
            this.value = value;
            validation = new Validation(this);
        }

        object IObservable.Value
        {
            get
            {
                return value;
            }
        }

        public virtual T Value
        {
            get
            {
                return value;
            }
            set
            {
                // Compares the old and new values as object references; when they are the same
                // object, nothing is stored and no event fires.
                if ((object)this.value == (object)value)
                {
                    return;
                }
                this.value = value;
                OnValueChanged();
            }
        }

        public Validation Validation
        {
            get
            {
                return validation;
            }
            set
            {
                // Re-pointing Observable keeps the assigned validation attached to this property.
                validation = value;
                validation.Observable = this;
            }

        }

        /// <summary>
        /// Parses the string for T and assigns it through Value, so a successful parse raises
        /// ValueChanged when the value differs. Checks run in the listed order and the first type
        /// assignable to T wins. A parse failure throws from the Parse call, and a T that matches
        /// none of the branches leaves the value unchanged. Decimal and float go through
        /// double.Parse and a cast; for example, "1.5" parses to 1.5 and is then converted.
        /// </summary>
        public virtual void SetValue(string s)
        {
            if (typeof(T).IsAssignableFrom(typeof(short)))
            {
                Value = (T)(object)short.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(ushort)))
            {
                Value = (T)(object)ushort.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(int)))
            {
                Value = (T)(object)int.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(uint)))
            {
                Value = (T)(object)uint.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(long)))
            {
                Value = (T)(object)long.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(ulong)))
            {
                Value = (T)(object)ulong.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(sbyte)))
            {
                Value = (T)(object)sbyte.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(byte)))
            {
                Value = (T)(object)byte.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(char)))
            {
                Value = (T)(object)char.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(decimal)))
            {
                Value = (T)(object)(decimal)double.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(float)))
            {
                Value = (T)(object)(float)double.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(double)))
            {
                Value = (T)(object)double.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(bool)))
            {
                Value = (T)(object)bool.Parse(s);
            }
            else if (typeof(T).IsAssignableFrom(typeof(string)))
            {
                Value = (T)(object)s;
            }
            else if (typeof(Enum).IsAssignableFrom(typeof(T)))
            {
                Value = (T)(object)Enum.Parse(typeof(T), s);
            }
        }
        
        /// <summary>
        /// A null value prints as an empty string instead of throwing.
        /// </summary>
        public override string ToString()
        {
            return value != null ? value.ToString() : string.Empty;
        }

        /// <summary>
        /// Subclasses can call this to raise the event themselves.
        /// </summary>
        protected void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
