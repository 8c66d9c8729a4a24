/*
 * Ties the locator span's content to a list; no starting value is written here.
 */
using System.Html;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ObservableListContentBinder<T> : ContentBinder
    {
        public ObservableListContentBinder(ObservableList<T> list)
            : base(delegate(Element element)
            {
                element.Bind(list);
            })
        {
        }
    }
}
