/*
 * String keys for the calculator module's two regions, each prefixed with the module name.
 */
namespace Resources
{
    public static class RegionNames
    {
        public static class CalculatorModule
        {
            public static string CommandRegion = "CalculatorModule.CommandRegion";
            public static string CalculatorRegion = "CalculatorModule.CalculatorRegion";
        }

    }
}
