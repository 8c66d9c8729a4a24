using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ValidationContentBinder : ContentBinder
    {
        private Validation validation;

        public ValidationContentBinder(Validation validation)
        {
            this.validation = validation;
        }

        public override void Bind(string key)
        {
            GetElement(key).Bind(validation);
        }
    }
}
