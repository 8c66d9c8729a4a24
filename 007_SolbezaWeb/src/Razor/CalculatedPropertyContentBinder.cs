using System.Html;
using jQueryApi;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    /// <summary>
    /// Puts the property's current value in place, then follows its changes.
    /// </summary>
    public class CalculatedPropertyContentBinder<T> : ContentBinder
    {
        public CalculatedPropertyContentBinder(CalculatedProperty<T> property)
            : base(delegate(Element element)
            {
                jQuery.FromElement(element).Text(property.Value.ToString());
                element.Bind(property);
            })
        {
        }
    }
}
