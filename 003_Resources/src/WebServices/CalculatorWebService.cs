/*
 * Integer arithmetic done by remote call: each method sends both operands as strings named a and b
 * to the matching operation of CalculatorService.svc and parses the reply back into an int. No
 * arithmetic happens locally, so results, including division rounding and division by zero, come
 * from the service.
 */
using Solbeza.Net.SoapClient;
using Solbeza;

namespace Resources.WebServices
{
    public static class CalculatorWebService
    {
        public static int Add(int a, int b)
        {
            SOAPClientParameters parameters = new SOAPClientParameters();
            parameters.Add("a", a.ToString());
            parameters.Add("b", b.ToString());
            // int.Parse throws if the reply text is not an integer within Int32 range.
            return int.Parse(SOAPClient.Invoke("CalculatorService.svc", "Add", parameters, false, null).ToString());
        }

        public static int Subtract(int a, int b)
        {
            SOAPClientParameters parameters = new SOAPClientParameters();
            parameters.Add("a", a.ToString());
            parameters.Add("b", b.ToString());
            return int.Parse(SOAPClient.Invoke("CalculatorService.svc", "Subtract", parameters, false, null).ToString());
        }

        public static int Multiply(int a, int b)
        {
            SOAPClientParameters parameters = new SOAPClientParameters();
            parameters.Add("a", a.ToString());
            parameters.Add("b", b.ToString());
            return int.Parse(SOAPClient.Invoke("CalculatorService.svc", "Multiply", parameters, false, null).ToString());
        }

        public static int Divide(int a, int b)
        {
            SOAPClientParameters parameters = new SOAPClientParameters();
            parameters.Add("a", a.ToString());
            parameters.Add("b", b.ToString());
            // Divide(7, 2) sends a="7" and b="2"; the reply must already be whole-number text to
            // parse.
            return int.Parse(SOAPClient.Invoke("CalculatorService.svc", "Divide", parameters, false, null).ToString());
        }

    }
}
