/*
 * Ties the locator span's content to a validation, leaving all writing to Element.Bind.
 */
using System.Html;
using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ValidationContentBinder : ContentBinder
    {
        public ValidationContentBinder(Validation validation)
            : base(delegate(Element element)
            {
                element.Bind(validation);
            })
        {
        }
    }
}
