using System.Html;
using jQueryApi;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    /// <summary>
    /// Puts the property's current value in the content, then follows its changes.
    /// </summary>
    public class CalculatedPropertyContentBinder<T> : ContentBinder
    {
        private CalculatedProperty<T> property;

        public CalculatedPropertyContentBinder(CalculatedProperty<T> property)
        {
            this.property = property;
        }

        public override void Bind(string key)
        {
            Element element = GetElement(key);
            jQuery.FromElement(element).Text(property.Value.ToString());
            element.Bind(property);
        }
    }
}
