/*
 * Registers the four arithmetic views with the shared ObjectManager under their ViewNames keys and
 * registers one CalculatorService instance. It then resolves the view injection service and adds
 * one labelled command per view, each aimed at the calculator region. The commands refer to the
 * same view names registered just above.
 */
using FunctionModule.Services;
using FunctionModule.Views;
using Solbeza.Web;
using Solbeza.Web.Injection;
using Resources;
using Resources.Interfaces;

namespace FunctionModule
{
   public static class Module
   {
      public static void Initialize()
      {
         ObjectManager.Instance.RegisterType<IViewable, AddView>(ViewNames.FunctionModule.AddView);
         ObjectManager.Instance.RegisterType<IViewable, SubtractView>(ViewNames.FunctionModule.SubtractView);
         ObjectManager.Instance.RegisterType<IViewable, MultiplyView>(ViewNames.FunctionModule.MultiplyView);
         ObjectManager.Instance.RegisterType<IViewable, DivideView>(ViewNames.FunctionModule.DivideView);        
         // The view models' parameterless constructors resolve CalculatorService from this same
         // ObjectManager.
         ObjectManager.Instance.RegisterInstance(new CalculatorService());

         IViewInjectionService viewInjectionService = ObjectManager.Instance.Resolve<IViewInjectionService>();
         // Each command pairs a button label with the target region and one of the view names
         // registered above.
         viewInjectionService.AddCommand("Add (service)", RegionNames.CalculatorModule.CalculatorRegion, ViewNames.FunctionModule.AddView);
         viewInjectionService.AddCommand("Subtract (service)", RegionNames.CalculatorModule.CalculatorRegion, ViewNames.FunctionModule.SubtractView);
         viewInjectionService.AddCommand("Multiply (service)", RegionNames.CalculatorModule.CalculatorRegion, ViewNames.FunctionModule.MultiplyView);
         viewInjectionService.AddCommand("Divide (service)", RegionNames.CalculatorModule.CalculatorRegion, ViewNames.FunctionModule.DivideView);
      }
   }
}
