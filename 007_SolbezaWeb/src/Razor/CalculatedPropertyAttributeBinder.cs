using System.Html;
using jQueryApi;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    /// <summary>
    /// Puts the property's current value in place, then follows its changes.
    /// </summary>
    public class CalculatedPropertyAttributeBinder<T> : Binder
    {
        public CalculatedPropertyAttributeBinder(string attribute, CalculatedProperty<T> property)
            : base(delegate(Element element)
            {
                jQuery.FromElement(element).Attribute(attribute, property.Value.ToString());
                element.Bind(attribute, property);
            })
        {
        }
    }
}
