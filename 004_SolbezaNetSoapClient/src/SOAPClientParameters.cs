using System.Runtime.CompilerServices;

namespace Solbeza.Net.SoapClient {
  [IgnoreNamespace]
  public class SOAPClientParameters {
    /// <summary>
    /// Returns this instance, so several Add calls can be chained.
    /// </summary>
    public SOAPClientParameters Add(string name, string value) {
      return this;
    }

    public string ToXml() {
      return "";
    }
  }
}
