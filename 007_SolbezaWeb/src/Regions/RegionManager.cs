using System.Collections.Generic;
using Solbeza.Web.Injection;

namespace Solbeza.Web.Regions
{
    /// <summary>
    /// Keeps the regions of one namespace; the default manager's namespace is empty, so the full
    /// name of its regions is their name.
    /// </summary>
    public class RegionManager
    {
        private static Dictionary<string, RegionManager> managers = new Dictionary<string, RegionManager>();

        private string name;
        private Dictionary<string, Region> regions = new Dictionary<string, Region>();

        private RegionManager(string name)
        {
            this.name = name;
        }

        public static RegionManager DefaultManager
        {
            get
            {
                return GetManager("");
            }
        }

        public static RegionManager GetManager(string name)
        {
            RegionManager manager;
            if (!managers.TryGetValue(name, out manager))
            {
                manager = new RegionManager(name);
                managers[manager.name] = manager;
            }
            return manager;
        }

        /// <summary>
        /// Returns the region of that name, adding it first if it is new.
        /// </summary>
        public Region AddRegion(string regionName)
        {
            Region region;
            if (!regions.TryGetValue(regionName, out region))
            {
                region = new Region(regionName, name);
                regions[regionName] = region;
            }
            return region;
        }

        /// <summary>
        /// Renders the view registered under viewName in the region, in place of what it showed.
        /// </summary>
        public void ShowInRegion<T>(string regionName, string viewName) where T : IViewable
        {
            Region region = AddRegion(regionName);
            region.View = ObjectManager.Instance.Resolve<T>(viewName);
            region.Render();
        }
    }
}
