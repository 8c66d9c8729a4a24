/*
 * Ties an element attribute to a validation through Element.Bind; nothing is written before that.
 */
using System.Html;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ValidationAttributeBinder : Binder
    {
        public ValidationAttributeBinder(string attribute, Validation validation)
            : base(delegate(Element element)
            {
                element.Bind(attribute, validation);
            })
        {
        }
    }
}
