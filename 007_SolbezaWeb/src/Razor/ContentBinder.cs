using System;
using System.Html;

namespace Solbeza.Web.Razor
{
    /// <summary>
    /// A binder of an element's content: its locator is an element of its own, written inside the
    /// content of the element that shows the value.
    /// </summary>
    public abstract class ContentBinder : Binder
    {
        protected ContentBinder(Action<Element> bind)
            : base(bind)
        {
        }

        public override string GetElementLocator(string key)
        {
            return string.Format("<span id='{0}'></span>", key);
        }
    }
}
