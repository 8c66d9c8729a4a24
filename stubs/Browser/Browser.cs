// Stand-in for the browser window of the calculator: it loads the page, starts Calculator.App,
// then reads "type N text" and "click N" lines from standard input. After loading and after each
// line it prints the page body's HTML and one line per input: number, type, value and "disabled".
// Usage: Browser <page URL>
using System;
using System.Collections.Generic;
using AngleSharp.Dom;

namespace Stubs
{
    public static class Browser
    {
        public static void Main(string[] args)
        {
            BrowserHost.Load(args[0]);
            new Calculator.App().Start();
            Print();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 3);
                List<IElement> inputs = BrowserHost.Inputs();
                int number;
                if (words.Length < 2 || !int.TryParse(words[1], out number) || number < 1 || number > inputs.Count)
                {
                    Console.WriteLine("usage: type N text | click N, with N from 1 to " + inputs.Count);
                    continue;
                }
                if (words[0] == "type")
                {
                    BrowserHost.Type(inputs[number - 1], words.Length > 2 ? words[2] : "");
                }
                else if (words[0] == "click")
                {
                    BrowserHost.Click(inputs[number - 1]);
                }
                Print();
            }
        }

        private static void Print()
        {
            Console.WriteLine(BrowserHost.Document.Body.InnerHtml);
            List<IElement> inputs = BrowserHost.Inputs();
            for (int i = 0; i < inputs.Count; i++)
            {
                IElement input = inputs[i];
                Console.WriteLine("{0} {1} \"{2}\"{3}", i + 1, input.GetAttribute("type"), input.GetAttribute("value"), input.HasAttribute("disabled") ? " disabled" : "");
            }
        }
    }
}
