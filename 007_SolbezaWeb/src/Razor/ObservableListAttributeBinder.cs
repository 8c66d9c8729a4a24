/*
 * Ties an element attribute to a list; unlike the property binders, it writes no starting value
 * itself.
 */
using System.Html;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ObservableListAttributeBinder<T> : Binder
    {
        public ObservableListAttributeBinder(string attribute, ObservableList<T> list)
            : base(delegate(Element element)
            {
                element.Bind(attribute, list);
            })
        {
        }
    }
}
