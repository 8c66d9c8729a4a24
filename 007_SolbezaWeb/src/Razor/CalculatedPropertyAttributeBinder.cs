using System.Html;
using jQueryApi;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    /// <summary>
    /// Puts the property's current value in the attribute, then follows its changes.
    /// </summary>
    public class CalculatedPropertyAttributeBinder<T> : Binder
    {
        private string attribute;
        private CalculatedProperty<T> property;

        public CalculatedPropertyAttributeBinder(string attribute, CalculatedProperty<T> property)
        {
            this.attribute = attribute;
            this.property = property;
        }

        public override void Bind(string key)
        {
            Element element = GetElement(key);
            jQuery.FromElement(element).Attribute(attribute, property.Value.ToString());
            element.Bind(attribute, property);
        }
    }
}
