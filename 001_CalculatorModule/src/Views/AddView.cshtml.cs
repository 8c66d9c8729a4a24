using CalculatorModule.ViewModels;
using System.CodeDom.Compiler;
using System.Html;
using Solbeza.Web.Razor;

namespace CalculatorModule.Views {
   [GeneratedCode("RazorGenerator", "1.4.1.0")]
   public class AddView : BrowserView<AddViewModel> {
      protected override void OnRendered() {
         Bind(GetId("inputX"), "value", ViewModel.X);
         Bind(GetId("inputY"), "value", ViewModel.Y);
         Bind(GetId("result"), "value", ViewModel.Result);
         Bind(GetId("add"), "click", ViewModel.AddCommand);
      }

      public override void Execute() {
         WriteLiteral("\r\n");
         WriteLiteral("\r\n");
         WriteLiteral("    \r\n\r\n<table>\r\n   <tr>\r\n      <td>\r\n         <input type=\"text\" id=\"");
         Write(GetId("inputX"));
         WriteLiteral("\" value=\"");
         Write(ViewModel.X.Value);
         WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         + <input type=\"text\" id=\"");
         Write(GetId("inputY"));
         WriteLiteral("\" value=\"");
         Write(ViewModel.Y.Value);
         WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         = <input type=\"text\" id=\"");
         Write(GetId("result"));
         WriteLiteral("\" value=\"");
         Write(ViewModel.Result.Value);
         WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         <input type=\"button\" id=\"");
         Write(GetId("add"));
         WriteLiteral("\" value=\"Add\"/>\r\n      </td>\r\n   </tr>\r\n</table>");
      }
   }
}
