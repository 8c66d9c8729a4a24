using Solbeza.Web;


namespace Calculator
{
    public class App : AppBase
    {
        public override void InitializeModules()
        {
            // Fixed start-up order: command handling, function library, then arithmetic engine.
            CommandModule.Module.Initialize();
            FunctionModule.Module.Initialize();
            CalculatorModule.Module.Initialize();
        }
    }
}
