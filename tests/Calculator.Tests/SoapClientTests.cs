using System;
using Solbeza.Net.SoapClient;
using Stubs;
using Xunit;

namespace Calculator.Tests
{
    public class SoapClientTests
    {
        [Fact]
        public void Parameters_AddChains_AndToXmlGivesThemInOrderEscaped()
        {
            // Add returns the parameters, so calls chain. ToXml writes each value as an element,
            // in order, with its markup characters escaped.
            string xml = new SOAPClientParameters().Add("a", "1").Add("b", "<&>").ToXml();

            Assert.Equal("<a>1</a><b>&lt;&amp;&gt;</b>", xml);
        }

        [Fact]
        public void Invoke_PostsTheCallRelativeToThePage_AndReturnsTheResultText()
        {
            BrowserHost.Load(Page.Url + "index.html");
            object called = null;

            // The service name is relative to the loaded page. The result 6 * 7 = 42 comes back
            // both as the return value and through the callback.
            object result = SOAPClient.Invoke("CalculatorService.svc", "Multiply", new SOAPClientParameters().Add("a", "6").Add("b", "7"), false, r => called = r);

            Assert.Equal("42", result);
            Assert.Equal("42", called);
        }

        [Fact]
        public void Invoke_ThrowsWithTheFaultMessage_OrTheStatusOfAFailedRequest()
        {
            BrowserHost.Load(Page.Url + "index.html");

            Exception fault = Assert.Throws<Exception>(() => SOAPClient.Invoke("CalculatorService.svc", "Divide", new SOAPClientParameters().Add("a", "1").Add("b", "0"), false, null));
            // A service that does not exist fails with the HTTP status text as the exception
            // message.
            Exception failed = Assert.Throws<Exception>(() => SOAPClient.Invoke("Missing.svc", "Add", new SOAPClientParameters(), false, null));

            Assert.Equal("Attempted to divide by zero.", fault.Message);
            Assert.Equal("404 Not Found", failed.Message);
        }
    }
}
