using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Solbeza.Net.SoapClient {
  /// <summary>
  /// IgnoreNamespace makes script reference this class by its bare name, without the namespace
  /// prefix.
  /// </summary>
  [IgnoreNamespace]
  public static class SOAPClient {
    public static string username;
    public static string password;

    private const string ServiceNamespace = "http://tempuri.org/";

    /// <summary>
    /// Posts the SOAP 1.1 call of method to url and returns the text of its result element; the
    /// request completes before the call returns. A fault, or a failed request, throws.
    /// </summary>
    public static object Invoke(string url, string method, SOAPClientParameters parameters, bool async, System.Callback callback) {
      string envelope =
        "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
        "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
        "<" + method + " xmlns=\"" + ServiceNamespace + "\">" + parameters.ToXml() + "</" + method + ">" +
        "</soap:Body></soap:Envelope>";

      XmlHttpRequest request = new XmlHttpRequest();
      request.Open("POST", url, false);
      request.SetRequestHeader("Content-Type", "text/xml; charset=utf-8");
      request.SetRequestHeader("SOAPAction", "\"" + ServiceNamespace + method + "\"");
      request.Send(envelope);

      if (request.Status != 200) {
        string fault = GetElementText(request.ResponseText, "faultstring");
        throw new Exception(fault ?? request.Status + " " + request.StatusText);
      }
      string result = GetElementText(request.ResponseText, method + "Result");
      if (callback != null) {
        callback(result);
      }
      return result;
    }

    /// <summary>
    /// The text of the first element of that local name, or null where there is none or the
    /// text is no XML.
    /// </summary>
    private static string GetElementText(string xml, string localName) {
      XmlDocument document = new XmlDocument();
      try {
        document.LoadXml(xml);
      }
      catch (XmlException) {
        return null;
      }
      XmlNodeList elements = document.GetElementsByTagName(localName, "*");
      return elements.Count == 0 ? null : elements[0].InnerText;
    }
  }
}
