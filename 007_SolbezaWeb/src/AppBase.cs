namespace Solbeza.Web
{
    /// <summary>
    /// Base of an application: the host calls Start once the page has loaded.
    /// </summary>
    public abstract class AppBase
    {
        public abstract void InitializeModules();

        public void Start()
        {
            InitializeModules();
        }
    }
}
