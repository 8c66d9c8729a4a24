using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ObservableListAttributeBinder<T> : Binder
    {
        private string attribute;
        private ObservableList<T> list;

        public ObservableListAttributeBinder(string attribute, ObservableList<T> list)
        {
            this.attribute = attribute;
            this.list = list;
        }

        public override void Bind(string key)
        {
            GetElement(key).Bind(attribute, list);
        }
    }
}
