/*
 * Collects name/value pairs in two lists that Add keeps the same length, then renders them as the
 * child elements SOAPClient.Invoke places inside the method element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Solbeza.Net.SoapClient {
  [IgnoreNamespace]
  public class SOAPClientParameters {
    private List<string> names = new List<string>();
    private List<string> values = new List<string>();

    public SOAPClientParameters Add(string name, string value) {
      names.Add(name);
      values.Add(value);
      return this;
    }

    /// <summary>
    /// One element a parameter, in the order added, with the value escaped.
    /// </summary>
    public string ToXml() {
      string xml = "";
      for (int i = 0; i < names.Count; i++) {
        // Replacing & first keeps the &lt; and &gt; added afterwards from being escaped again, so
        // "a<b" becomes "a&lt;b".
        string value = values[i].Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        xml += "<" + names[i] + ">" + value + "</" + names[i] + ">";
      }
      return xml;
    }
  }
}
