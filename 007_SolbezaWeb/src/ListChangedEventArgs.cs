/*
 * Event data for ObservableList's ListChanged; it carries no details.
 */
using System;

namespace Solbeza.Web
{
    public class ListChangedEventArgs<T> : EventArgs
    {
    }
}
