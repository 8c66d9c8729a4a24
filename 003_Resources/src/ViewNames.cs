/*
 * String keys for views, grouped by module; each value joins the module name and the view name
 * with a dot, so every key in this class is distinct.
 */
namespace Resources
{
    public static class ViewNames
    {
        public static class CommandModule
        {
            public static string CommandPanelView = "CommandModule.CommandPanelView";
        }

        public static class FunctionModule
        {
            public static string AddView = "FunctionModule.AddView";
            public static string SubtractView = "FunctionModule.SubtractView";
            public static string MultiplyView = "FunctionModule.MultiplyView";
            public static string DivideView = "FunctionModule.DivideView";
        }

        /// <summary>
        /// These are the same four view names as FunctionModule, so only the module prefix keeps
        /// these keys distinct.
        /// </summary>
        public static class CalculatorModule
        {
            public static string AddView = "CalculatorModule.AddView";
            public static string SubtractView = "CalculatorModule.SubtractView";
            public static string MultiplyView = "CalculatorModule.MultiplyView";
            public static string DivideView = "CalculatorModule.DivideView";
        }
    }

}
