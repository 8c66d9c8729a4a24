using System;
using System.Collections.ObjectModel;

namespace Solbeza.Web
{
    /// <summary>
    /// A list that raises ListChanged whenever an item is added, removed, replaced or cleared.
    /// </summary>
    public class ObservableList<T> : Collection<T>
    {
        public event EventHandler<ListChangedEventArgs<T>> ListChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnListChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnListChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnListChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnListChanged();
        }

        /// <summary>
        /// The items joined by commas, as script shows an array.
        /// </summary>
        public override string ToString()
        {
            return string.Join(",", this);
        }

        protected void OnListChanged()
        {
            if (ListChanged != null)
            {
                ListChanged(this, new ListChangedEventArgs<T>());
            }
        }
    }
}
