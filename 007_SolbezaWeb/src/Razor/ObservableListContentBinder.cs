using Solbeza.Web.Html;

namespace Solbeza.Web.Razor
{
    public class ObservableListContentBinder<T> : ContentBinder
    {
        private ObservableList<T> list;

        public ObservableListContentBinder(ObservableList<T> list)
        {
            this.list = list;
        }

        public override void Bind(string key)
        {
            GetElement(key).Bind(list);
        }
    }
}
