/*
 * Base class for views whose subclass Execute writes HTML into a buffer and registers bindings and
 * regions along the way. Render resets the per-render state, runs Execute and puts the buffered
 * HTML into the container's element or the page body. It then renders each collected region and
 * calls every binder with its key, so the binder can attach to the element that the emitted markup
 * located. Binding methods return a markup fragment carrying a generated key, and Write leaves
 * exactly such fragments unescaped while HTML-encoding other text. OnRendering and OnRendered
 * frame each render for subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Html;
using System.Runtime.CompilerServices;
using Solbeza.Web;
using Solbeza.Web.Commands;
using Solbeza.Web.Html;
using Solbeza.Web.Regions;

namespace Solbeza.Web.Razor
{
    public abstract class BrowserView<TViewModel> : IViewable
    {
        /// <summary>
        /// Resolved once in the constructor and kept across renders; the setter can replace it.
        /// </summary>
        private TViewModel viewModel = default(TViewModel);
        private StringBuilder stringBuilder = default(StringBuilder);
        /// <summary>
        /// Regions and binders are per-render collections. Render replaces them before each
        /// Execute, so entries from an earlier render are forgotten.
        /// </summary>
        private List<Region> regions = new List<Region>();
        private Container container = null;
        /// <summary>
        /// Keys are generated binder keys, and each one is embedded in the markup through its
        /// binder's element locator.
        /// </summary>
        private Dictionary<string, Binder> binders = new Dictionary<string, Binder>();
        /// <summary>
        /// Static, so all views share one random source for binder keys.
        /// </summary>
        private static Random random = new Random();

        /// <summary>
        /// Asks Injection.ObjectManager.Instance to resolve TViewModel before any rendering.
        /// </summary>
        protected BrowserView()
        {
            viewModel = Injection.ObjectManager.Instance.Resolve<TViewModel>();
        }

        public Container Container
        {
            get
            {
                return container;
            }
        }

        public TViewModel ViewModel
        {
            get
            {
                return viewModel;
            }
            set
            {
                viewModel = value;
            }
        }

        /// <summary>
        /// Implemented by the template. It is called once per Render and writes through Write,
        /// WriteLiteral, Binding and RenderRegion, which all use the state Render has just reset.
        /// </summary>
        public abstract void Execute();

        public void Render(Container container)
        {
            this.container = container;

            // OnRendering runs before the buffer is replaced, so anything it writes through Write
            // does not reach the page.
            OnRendering();

            stringBuilder = new StringBuilder();
            regions = new List<Region>();
            binders = new Dictionary<string, Binder>();
            
            Execute();

            Element target = null;
            // An empty FullName means the container is the whole page body; otherwise the
            // container's element ID is its full name.
            if (string.IsNullOrEmpty(container.FullName))
            {
                target = Window.Instance.Document.Body;
            }
            else
            {
                target = Window.Instance.Document.GetElementById(container.FullName);
            }

            // If no element has that ID, the HTML is dropped, no region or binder is applied and
            // OnRendered is not called.
            if (target != null)
            {
                target.InnerHTML = stringBuilder.ToString();
                
                // Regions and binders run only after InnerHTML is set, because they look up the
                // elements that the new markup has just created.
                foreach (Region region in regions)
                {
                    region.Render();
                }

                foreach (string key in binders.Keys)
                {
                    binders[key].Bind(key);
                }

                OnRendered();
            }
        }

        /// <summary>
        /// Builds the ID convention for child elements; for example, a container FullName of
        /// main.list and the name title give main.list.title.
        /// </summary>
        protected string GetId(string name)
        {
            return container.FullName + "." + name;
        }

        /// <summary>
        /// Looks up the live DOM element, so the Bind overloads below only find elements that are
        /// already in the page, such as in OnRendered.
        /// </summary>
        protected Element GetElement(string id)
        {
            return Window.Instance.Document.GetElementById(id);
        }

        
        #region for window

        /// <summary>
        /// These pass straight through to the window, document and element extensions, which bind
        /// immediately.
        /// </summary>
        protected void Bind(WindowInstance window, string eventName, ICommand command)
        {
            window.Bind(eventName, command);
        }

        protected void Bind(WindowInstance window, string eventName, ElementEventHandler handler)
        {
            window.Bind(eventName, handler);
        }

        protected void Bind(WindowInstance window, string eventName, ElementEventListener listener)
        {
            window.Bind(eventName, listener);
        }

        #endregion

        #region for document

        protected void Bind(DocumentInstance document, string eventName, ICommand command)
        {
            document.Bind(eventName, command);
        }

        protected void Bind(DocumentInstance document, string eventName, ElementEventHandler handler)
        {
            document.Bind(eventName, handler);
        }

        protected void Bind(DocumentInstance document, string eventName, ElementEventListener listener)
        {
            document.Bind(eventName, listener);
        }

        #endregion

        #region element binders

        protected void Bind(string elementId, string eventName, ICommand command)
        {
            GetElement(elementId).Bind(eventName, command);
        }

        protected void Bind<T>(string elementId, string attribute, ObservableList<T> list)
        {
            GetElement(elementId).Bind(attribute, list);
        }
        
        /// <summary>
        /// Same defaults as the extension: an empty trigger ID uses the element itself, and the
        /// change event updates the model.
        /// </summary>
        protected void Bind<T>(string elementId, string attribute, ObservableProperty<T> property, string triggerElementId = "", string eventName = "change", bool updateModel = true, bool updateUI=true)
        {
            GetElement(elementId).Bind(attribute, property, triggerElementId, eventName, updateModel, updateUI);
        }

        protected void Bind<T>(string elementId, string attribute, CalculatedProperty<T> property)
        {
            GetElement(elementId).Bind(attribute, property);
        }

        protected void Bind(string elementId, string attribute, Validation validation)
        {
            GetElement(elementId).Bind(attribute, validation);
        }

        protected void Bind<T>(string elementId, ObservableList<T> list)
        {
            GetElement(elementId).Bind(list);
        }

        protected void Bind<T>(string elementId, ObservableProperty<T> property)
        {
            GetElement(elementId).Bind(property);
        }

        protected void Bind<T>(string elementId, CalculatedProperty<T> property)
        {
            GetElement(elementId).Bind(property);
        }

        protected void Bind(string elementId, Validation validation)
        {
            GetElement(elementId).Bind(validation);
        }

        protected void Bind(string elementId, string eventName, ElementEventHandler handler)
        {
            GetElement(elementId).Bind(eventName, handler);
        }

        protected void Bind(string elementId, string eventName, ElementEventListener listener)
        {
            GetElement(elementId).Bind(eventName, listener);
        }

        protected void Bind(string elementId, string eventName, IElementEventHandler handler)
        {
            GetElement(elementId).Bind(eventName, handler);
        }
        
        #endregion

        #region binder

        /// <summary>
        /// Each Binding overload defers the work. It stores a binder under a fresh key and returns
        /// the locator markup to emit into the element, and Render later calls Bind with that key
        /// once the element exists. binders.Add throws on a duplicate key, which GetBinderKey
        /// avoids by checking existing keys.
        /// </summary>
        protected string Binding(string eventName, ICommand command)
        {
            Binder binder = new CommandBinder(eventName, command);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding<T>(string attribute, ObservableList<T> list)
        {
            Binder binder = new ObservableListAttributeBinder<T>(attribute, list);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding<T>(string attribute, ObservableProperty<T> property, string triggerElementId = "", string eventName = "change", bool updateModel = true, bool updateUI = true)
        {
            Binder binder = new ObservablePropertyAttributeBinder<T>(attribute, property, triggerElementId, eventName, updateModel, updateUI);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding<T>(string attribute, CalculatedProperty<T> property)
        {
            Binder binder = new CalculatedPropertyAttributeBinder<T>(attribute, property);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding(string attribute, Validation validation)
        {
            Binder binder = new ValidationAttributeBinder(attribute, validation);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding<T>(ObservableList<T> list)
        {
            Binder binder = new ObservableListContentBinder<T>(list);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding<T>(ObservableProperty<T> property)
        {
            Binder binder = new ObservablePropertyContentBinder<T>(property);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding<T>(CalculatedProperty<T> property)
        {
            Binder binder = new CalculatedPropertyContentBinder<T>(property);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding(Validation validation)
        {
            Binder binder = new ValidationContentBinder(validation);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding(string eventName, ElementEventHandler handler)
        {
            Binder binder = new ElementEventHandlerBinder(eventName, handler);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding(string eventName, ElementEventListener listener)
        {
            Binder binder = new ElementEventListenerBinder(eventName, listener);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }

        protected string Binding(string eventName, IElementEventHandler handler)
        {
            Binder binder = new InterfaceElementEventHandlerBinder(eventName, handler);
            string key = GetBinderKey();
            binders.Add(key, binder);

            return binder.GetElementLocator(key);
        }
        
        #endregion

        /// <summary>
        /// Uses the region manager named after the container's namespace.
        /// </summary>
        protected string RenderRegion(string regionName)
        {
            return RenderRegion(regionName, container.NameSpace);
        }

        /// <summary>
        /// Adds a region to the named manager and returns a placeholder div for it. When no region
        /// comes back, nothing is recorded and an empty string is emitted.
        /// </summary>
        protected string RenderRegion(string regionName, string managerName)
        {
            Region region = RegionManager.GetManager(managerName).AddRegion(regionName);
            if (region != null)
            {
                regions.Add(region);
            }
            return region != null ? GetRegionElement(region) : string.Empty;
        }

        /// <summary>
        /// Re-renders into the last container, so Render must have run once before; the container
        /// field is null until then.
        /// </summary>
        protected void Refresh()
        {
            Render(container);
        }

        protected virtual void OnRendering()
        {
            // do nothing
        }

        protected virtual void OnRendered()
        {
            // do nothing
        }

        /// <summary>
        /// Appends without encoding, for the template's literal HTML.
        /// </summary>
        protected void WriteLiteral(object o)
        {
            stringBuilder.Append(o);
        }

        /// <summary>
        /// Writes a value encoded as text; the markup of this view's bindings and regions goes out as it is.
        /// </summary>
        protected void Write(object o)
        {
            // string.Format turns null into an empty string and anything else into its ToString
            // text.
            string s = string.Format("{0}", o);
            // Only an exact match with a locator or region placeholder from this render passes
            // through unencoded; a string that merely contains one is still encoded.
            if (!IsOwnMarkup(s))
            {
                // The ampersand is replaced first so that the entities added afterwards are not
                // encoded again; for example, a<b becomes a&lt;b.
                s = s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#39;");
            }
            stringBuilder.Append(s);
        }

            
        #region private methods

        /// <summary>
        /// Keys have the shape namespace.hex.counter. Four random numbers below 0x10000 form the
        /// hex part, written without padding so each number takes one to four digits, e.g.
        /// ns.1A3F07B2C.0. The counter starts at 0 and rises until no existing binder uses the key.
        /// </summary>
        private string GetBinderKey()
        {
            string s = GetHexString() + GetHexString() + GetHexString() + GetHexString();
            int i = 0;

            string key = string.Format("{0}.{1}.{2}", container.NameSpace, s, i);

            while (binders.ContainsKey(key))
            {
                i++;
                key = string.Format("{0}.{1}.{2}", container.NameSpace, s, i);
            }

            return key;
        }

        private bool IsOwnMarkup(string s)
        {
            // Computes every binder's locator and every region's placeholder on each call, so the
            // cost grows with the number of bindings and regions.
            return binders.Keys.Any(key => binders[key].GetElementLocator(key) == s)
                || regions.Any(region => GetRegionElement(region) == s);
        }

        private string GetRegionElement(Region region)
        {
            // The div's ID is the region's full name, and Render calls Region.Render only after
            // this div is in the page.
            return string.Format("<div id='{0}' />", region.FullName);
        }

        private string GetHexString()
        {
            // random.Next(0x10000) yields 0 to 65535, which is 0 to FFFF in hex.
            return string.Format("{0:X}", random.Next(0x10000));
        }

        #endregion

    }
}
