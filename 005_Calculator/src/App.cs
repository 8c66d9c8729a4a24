using Solbeza.Web;
using Solbeza.Web.Regions;
using Resources;


namespace Calculator
{
    public class App : AppBase
    {
        public override void InitializeModules()
        {
            // Fixed start-up order: the command service first, as the other two add commands to it;
            // then the service screens and the local screens, in the order of their buttons.
            CommandModule.Module.Initialize();
            FunctionModule.Module.Initialize();
            CalculatorModule.Module.Initialize();
            // The panel lists the commands that the modules added above.
            RegionManager.DefaultManager.ShowInRegion<IViewable>(RegionNames.CalculatorModule.CommandRegion, ViewNames.CommandModule.CommandPanelView);
        }
    }
}
