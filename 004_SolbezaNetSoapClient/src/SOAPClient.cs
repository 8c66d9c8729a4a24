using System.Runtime.CompilerServices;

namespace Solbeza.Net.SoapClient {
  /// <summary>
  /// IgnoreNamespace makes script reference this class by its bare name, without the namespace
  /// prefix.
  /// </summary>
  [IgnoreNamespace]
  public static class SOAPClient {
    public static string username;
    public static string password;
    public static object Invoke(string url, string method, SOAPClientParameters parameters, bool async, System.Callback callback) {
      return null;
    }
  }
}
