using System.Html;
using jQueryApi;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    /// <summary>
    /// Puts the property's current value in the attribute, then keeps the two in step.
    /// </summary>
    public class ObservablePropertyAttributeBinder<T> : Binder
    {
        private string attribute;
        private ObservableProperty<T> property;
        private string triggerElementId;
        private string eventName;
        private bool updateModel;
        private bool updateUI;

        public ObservablePropertyAttributeBinder(string attribute, ObservableProperty<T> property, string triggerElementId, string eventName, bool updateModel, bool updateUI)
        {
            this.attribute = attribute;
            this.property = property;
            this.triggerElementId = triggerElementId;
            this.eventName = eventName;
            this.updateModel = updateModel;
            this.updateUI = updateUI;
        }

        public override void Bind(string key)
        {
            Element element = GetElement(key);
            jQuery.FromElement(element).Attribute(attribute, property.Value.ToString());
            element.Bind(attribute, property, triggerElementId, eventName, updateModel, updateUI);
        }
    }
}
