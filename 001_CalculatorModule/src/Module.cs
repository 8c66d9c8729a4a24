namespace CalculatorModule
{
    using CalculatorModule.Services;
    using CalculatorModule.Views;
    using Resources;
    using WebMvvm.Injection;

    public static class Module
    {
        public static void Initialize()
        {
            // Views are registered under object and looked up by view name.
            ObjectContainer.Instance.RegisterType<object, AddView>(ViewNames.CalculatorModule.AddView);
            ObjectContainer.Instance.RegisterType<object, SubtractView>(ViewNames.CalculatorModule.SubtractView);
            ObjectContainer.Instance.RegisterType<object, MultiplyView>(ViewNames.CalculatorModule.MultiplyView);
            ObjectContainer.Instance.RegisterType<object, DivideView>(ViewNames.CalculatorModule.DivideView);
            // One CalculatorService instance is registered here and resolved by every view model's
            // default constructor.
            ObjectContainer.Instance.RegisterInstance(new CalculatorService());
        }
    }
}
