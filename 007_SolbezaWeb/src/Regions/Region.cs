namespace Solbeza.Web.Regions
{
    /// <summary>
    /// A container on the page that shows one view at a time.
    /// </summary>
    public class Region : Container
    {
        private IViewable view;

        public Region(string name, string nameSpace)
            : base(name, nameSpace)
        {
        }

        public IViewable View
        {
            get
            {
                return view;
            }
            set
            {
                view = value;
            }
        }

        public void Render()
        {
            if (view != null)
            {
                view.Render(this);
            }
        }
    }
}
