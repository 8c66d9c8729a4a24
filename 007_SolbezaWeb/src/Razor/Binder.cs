using System;
using System.Html;

namespace Solbeza.Web.Razor
{
    /// <summary>
    /// Joins an element that a view writes to a command, an observable or an event handler: the
    /// view writes GetElementLocator(key) into its markup and calls Bind(key) once it is rendered.
    /// </summary>
    public abstract class Binder
    {
        private Action<Element> bind;

        protected Binder(Action<Element> bind)
        {
            this.bind = bind;
        }

        /// <summary>
        /// The id attribute, written into the tag of the element to bind.
        /// </summary>
        public virtual string GetElementLocator(string key)
        {
            return string.Format("id='{0}'", key);
        }

        public void Bind(string key)
        {
            bind(Document.Instance.GetElementById(key));
        }
    }
}
