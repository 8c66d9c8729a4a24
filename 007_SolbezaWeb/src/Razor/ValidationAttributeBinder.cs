using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ValidationAttributeBinder : Binder
    {
        private string attribute;
        private Validation validation;

        public ValidationAttributeBinder(string attribute, Validation validation)
        {
            this.attribute = attribute;
            this.validation = validation;
        }

        public override void Bind(string key)
        {
            GetElement(key).Bind(attribute, validation);
        }
    }
}
