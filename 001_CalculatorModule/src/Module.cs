/*
 * Registers the calculator views and the calculator service with ObjectManager, then adds one
 * command per operation to the view injection service. Each view name given to RegisterType is the
 * same one passed to AddCommand. All four commands target the one calculator region, so each label
 * leads to a registered view shown in that region.
 */
namespace CalculatorModule
{
    using CalculatorModule.Services;
    using CalculatorModule.Views;
    using Resources;
    using Resources.Interfaces;
    using Solbeza.Web.Injection;

    public static class Module
    {
        public static void Initialize()
        {
            ObjectManager.Instance.RegisterType<object, AddView>(ViewNames.CalculatorModule.AddView);
            ObjectManager.Instance.RegisterType<object, SubtractView>(ViewNames.CalculatorModule.SubtractView);
            ObjectManager.Instance.RegisterType<object, MultiplyView>(ViewNames.CalculatorModule.MultiplyView);
            ObjectManager.Instance.RegisterType<object, DivideView>(ViewNames.CalculatorModule.DivideView);
            // A single instance, which the view models' parameterless constructors later resolve
            // by type.
            ObjectManager.Instance.RegisterInstance(new CalculatorService());

            IViewInjectionService viewInjectionService = ObjectManager.Instance.Resolve<IViewInjectionService>();
            viewInjectionService.AddCommand("Add (local)", RegionNames.CalculatorModule.CalculatorRegion, ViewNames.CalculatorModule.AddView);
            viewInjectionService.AddCommand("Subtract (local)", RegionNames.CalculatorModule.CalculatorRegion, ViewNames.CalculatorModule.SubtractView);
            viewInjectionService.AddCommand("Multiply (local)", RegionNames.CalculatorModule.CalculatorRegion, ViewNames.CalculatorModule.MultiplyView);
            viewInjectionService.AddCommand("Divide (local)", RegionNames.CalculatorModule.CalculatorRegion, ViewNames.CalculatorModule.DivideView);
        }
    }
}
