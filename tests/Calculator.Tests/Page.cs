using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using AngleSharp.Dom;
using Stubs;
using Xunit;

// The framework keeps static singletons and the browser stand-in one page.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calculator.Tests
{
    /// <summary>
    /// The site stand-in, started once on a free port, and the page the browser stand-in shows.
    /// </summary>
    internal static class Page
    {
        public static readonly string Url = StartSite();

        public static string FreePrefix()
        {
            // Port 0 lets the system choose a free port. It is read and the listener stopped so
            // the site can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        private static string StartSite()
        {
            string prefix = FreePrefix();
            Site.Start(prefix);
            return prefix;
        }

        public static void StartApp(string url = null)
        {
            // With no url, the shared site started for Url is used.
            BrowserHost.Load((url ?? Url) + "index.html");
            new App().Start();
        }

        public static List<IElement> Inputs
        {
            get { return BrowserHost.Inputs(); }
        }

        public static string Value(int input)
        {
            // Reads the value attribute of the input at that index.
            return Inputs[input].GetAttribute("value");
        }

        public static bool Disabled(int input)
        {
            return Inputs[input].HasAttribute("disabled");
        }

        public static void Type(int input, string text)
        {
            BrowserHost.Type(Inputs[input], text);
        }

        public static void Click(int input)
        {
            BrowserHost.Click(Inputs[input]);
        }

        public static string CalculatorRegion
        {
            get { return BrowserHost.Document.GetElementById("CalculatorModule.CalculatorRegion").TextContent; }
        }

        /// <summary>
        /// What the page printed, alerts among it, while action ran.
        /// </summary>
        public static string Output(Action action)
        {
            // The console is restored in finally, so an action that throws does not leave output
            // redirected. The exception then propagates and nothing is returned.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }
}
