/*
 * Ties an attribute to an observable property: the current value is written at once, then
 * Element.Bind follows changes, with the trigger element, event and direction flags passed
 * through.
 */
using System.Html;
using jQueryApi;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    /// <summary>
    /// Puts the property's current value in place, then follows its changes.
    /// </summary>
    public class ObservablePropertyAttributeBinder<T> : Binder
    {
        public ObservablePropertyAttributeBinder(string attribute, ObservableProperty<T> property, string triggerElementId, string eventName, bool updateModel, bool updateUI)
            : base(delegate(Element element)
            {
                // Value must not be null here, since ToString is called on it.
                jQuery.FromElement(element).Attribute(attribute, property.Value.ToString());
                element.Bind(attribute, property, triggerElementId, eventName, updateModel, updateUI);
            })
        {
        }
    }
}
