namespace FunctionModule.Views
{
   using System.CodeDom.Compiler;
   using Solbeza.Web.Html;
   using Solbeza.Web.Razor;
   using FunctionModule.ViewModels;

   [GeneratedCode("RazorGenerator", "1.4.1.0")]
   public class AddView : BrowserView<AddViewModel>
   {
      protected override void OnRendered()
      {

      }

      public override void Execute()
      {
         this.WriteLiteral("\r\n");
         this.WriteLiteral("\r\n");
         this.WriteLiteral("    \r\n\r\n<table>\r\n   <tr>\r\n      <td>\r\n         <input type=\"text\" ");
         this.Write(this.Binding("value", this.ViewModel.X));
         this.WriteLiteral(" />\r\n      </td>\r\n      <td>\r\n         <div style=\"color:Red;\">");
         this.Write(this.Binding(this.ViewModel.X.Validation));
         this.WriteLiteral("</div>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         + <input type=\"text\" ");
         this.Write(this.Binding("value", this.ViewModel.Y));
         this.WriteLiteral("/>\r\n      </td>\r\n      <td>\r\n         <div style=\"color:Red;\">");
         this.Write(this.Binding(this.ViewModel.Y.Validation));
         this.WriteLiteral("</div>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         = <input type=\"text\" ");
         this.Write(this.Binding("value", this.ViewModel.Result));
         this.WriteLiteral("/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         <input type=\"button\" value=\"Add\" ");
         this.Write(this.Binding("click", this.ViewModel.AddCommand));
         this.WriteLiteral(" />\r\n      </td>\r\n   </tr>\r\n</table>");
      }
   }
}
