/*
 * Runs the calculator's page end to end: each test starts the app through the Page helper, then
 * acts on inputs by index and checks their values, their disabled state, the calculator region's
 * markup or printed output.
 */
using System.Linq;
using Xunit;

namespace Calculator.Tests
{
    /// <summary>
    /// The calculator as the browser runs it: index.html from the site stand-in, then App.Start.
    /// Inputs 0 to 7 are the command buttons; a screen adds X (8), Y (9), result (10) and its button (11).
    /// </summary>
    public class AppTests
    {
        private const int X = 8, Y = 9, Result = 10, Button = 11;

        [Fact]
        public void Start_ShowsOneCommandButtonPerScreenInModuleOrder()
        {
            Page.StartApp();

            Assert.Equal(new[]
            {
                "Add (service)", "Subtract (service)", "Multiply (service)", "Divide (service)",
                "Add (local)", "Subtract (local)", "Multiply (local)", "Divide (local)"
            }, Page.Inputs.Select(input => input.GetAttribute("value")));
            // No screen shows until a command button is clicked.
            Assert.Equal("", Page.CalculatorRegion.Trim());
        }

        [Fact]
        public void CommandButton_ShowsItsScreen_AndAnotherReplacesIt()
        {
            Page.StartApp();

            Page.Click(0);
            // Eight command buttons plus the screen's four inputs; still twelve after the second
            // click, so the new screen replaces the first.
            Assert.Equal(12, Page.Inputs.Count);
            Assert.Equal("Add", Page.Value(Button));

            Page.Click(7);
            Assert.Equal(12, Page.Inputs.Count);
            Assert.Equal("Divide", Page.Value(Button));
        }

        /// <summary>
        /// Commands 0 to 3 use the service and 4 to 7 compute locally; 20 / 6 gives 3 on both, as
        /// the site's whole-number division does.
        /// </summary>
        [Theory]
        [InlineData(0, "12", "30", "42")]
        [InlineData(1, "12", "30", "-18")]
        [InlineData(2, "6", "7", "42")]
        [InlineData(3, "20", "6", "3")]
        [InlineData(4, "12", "30", "42")]
        [InlineData(5, "12", "30", "-18")]
        [InlineData(6, "6", "7", "42")]
        [InlineData(7, "20", "6", "3")]
        public void Screen_OpensAtZero_AndAnswers(int command, string x, string y, string expected)
        {
            Page.StartApp();
            Page.Click(command);
            Assert.Equal(new[] { "0", "0", "0" }, new[] { Page.Value(X), Page.Value(Y), Page.Value(Result) });

            Page.Type(X, x);
            Page.Type(Y, y);
            Page.Click(Button);

            Assert.Equal(expected, Page.Value(Result));
        }

        [Fact]
        public void LocalScreen_DisablesButtonWhileAFieldIsEmpty_AndBlanksWhatItCannotCompute()
        {
            Page.StartApp();
            // Command 7 is the local Divide.
            Page.Click(7);

            // An empty field disables the button; typing 0 enables it again.
            Page.Type(Y, "");
            Assert.True(Page.Disabled(Button));
            Page.Type(Y, "0");
            Assert.False(Page.Disabled(Button));

            // 5 / 0 leaves the result blank.
            Page.Type(X, "5");
            Page.Click(Button);
            Assert.Equal("", Page.Value(Result));

            Page.Type(Y, "2");
            Page.Click(Button);
            Assert.Equal("2", Page.Value(Result));
            // A fraction in a field blanks the result too.
            Page.Type(X, "2.5");
            Page.Click(Button);
            Assert.Equal("", Page.Value(Result));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void ServiceScreen_ShowsValidationBesideTheField_AndDisablesButtonUntilBothPass(int command)
        {
            Page.StartApp();
            Page.Click(command);

            // Commands 0 and 2 are the service's Add and Multiply; messages appear in the region's
            // markup, and the button stays disabled while either field fails.
            Page.Type(X, "");
            Assert.Contains("Required field", Page.CalculatorRegion);
            Assert.True(Page.Disabled(Button));

            Page.Type(Y, "abc");
            Assert.Contains("Not a number", Page.CalculatorRegion);
            Page.Type(X, "1");
            Assert.DoesNotContain("Required field", Page.CalculatorRegion);
            Assert.True(Page.Disabled(Button));

            Page.Type(Y, "2");
            Assert.DoesNotContain("Not a number", Page.CalculatorRegion);
            Assert.False(Page.Disabled(Button));
        }

        [Fact]
        public void ServiceDivisionByZero_AlertsTheFault_AndBlanksResult()
        {
            Page.StartApp();
            Page.Click(3);
            // X keeps the 0 the screen opens with, so the site computes 0 / 0 in whole numbers,
            // throws, and returns the exception's message as the fault string.
            Page.Type(Y, "0");

            string output = Page.Output(() => Page.Click(Button));

            Assert.Equal("alert: Attempted to divide by zero.", output.Trim());
            Assert.Equal("", Page.Value(Result));
        }

        [Fact]
        public void UnreachableService_Alerts_AndBlanksResult()
        {
            // The site is stopped after the screen opens, so the calculation's request finds no
            // server.
            string url = Page.FreePrefix();
            System.Net.HttpListener site = Stubs.Site.Start(url);
            Page.StartApp(url);
            Page.Click(0);
            site.Stop();

            string output = Page.Output(() => Page.Click(Button));

            // Only the prefix is checked, as the rest comes from the HTTP client's exception.
            Assert.StartsWith("alert: ", output);
            Assert.Equal("", Page.Value(Result));
        }
    }
}
