/*
 * Command that, when executed, asks the default region manager to show the view named at
 * construction in the region named at construction, typed as IViewable; it always reports itself
 * able to run.
 */
using Solbeza.Web;
using Solbeza.Web.Regions;

namespace CommandModule.Commands
{
	public class NavigationCommand : NamedCommand
	{
		private string regionName;
		private string viewName;
		
		public NavigationCommand (string name, string regionName, string viewName) : base (name)
		{
			this.regionName = regionName;
			this.viewName = viewName;
		}
		
		public override bool CanExecute { get { return true; } }
		public event System.EventHandler CanExecuteChanged;

		public override void Execute ()
		{
			RegionManager.DefaultManager.ShowInRegion<IViewable> (regionName, viewName);
		}
	}
}
