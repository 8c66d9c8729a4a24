using Solbeza.Web;
using Solbeza.Web.Injection;
using CommandModule.ViewModels;
using CommandModule.Commands;
using Resources;
using Resources.Interfaces;
using CommandModule.Services;

namespace CommandModule
{
    public static class Module
    {
        public static void Initialize()
        {
            // Registered under a name so the view can be resolved by its ViewNames key.
            ObjectManager.Instance.RegisterType<IViewable, CommandModule.Views.CommandPanelView>(ViewNames.CommandModule.CommandPanelView);
            //there is only one instance of CommandService spliced in to the application
            CommandService service = new CommandService();
            //type of interface; instance of that type(service)
            ObjectManager.Instance.RegisterInstance<IViewInjectionService>(service);
        }
    }
}
