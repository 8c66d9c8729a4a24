namespace FunctionModule.Views
{
   using System.CodeDom.Compiler;
   using Solbeza.Web.Html;
   using Solbeza.Web.Razor;
   using FunctionModule.ViewModels;

   [GeneratedCode("RazorGenerator", "1.4.1.0")]
   public class MultiplyView : BrowserView<MultiplyViewModel>
   {
      protected override void OnRendered()
      {
         this.Bind(this.GetId("inputX"), "value", this.ViewModel.X);
         this.Bind(this.GetId("inputXvalidation"), this.ViewModel.X.Validation);

         this.Bind(this.GetId("inputY"), "value", this.ViewModel.Y);
         this.Bind(this.GetId("inputYvalidation"), this.ViewModel.Y.Validation);

         this.Bind(this.GetId("result"), "value", this.ViewModel.Result);
         this.Bind(this.GetId("multiply"), "click", this.ViewModel.MultiplyCommand);
      }

      public override void Execute()
      {
         this.WriteLiteral("\r\n");
         this.WriteLiteral("\r\n");
         this.WriteLiteral("    \r\n\r\n<table>\r\n   <tr>\r\n      <td>\r\n         <input type=\"text\" id=\"");
         this.Write(this.GetId("inputX"));
         this.WriteLiteral("\" value=\"");
         this.Write(this.ViewModel.X.Value);
         this.WriteLiteral("\"/>\r\n      </td>\r\n      <td>\r\n         <div id=\"");
         this.Write(this.GetId("inputXvalidation"));
         this.WriteLiteral("\" style=\"color:Red;\" />\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         * <input type=\"text\" id=\"");
         this.Write(this.GetId("inputY"));
         this.WriteLiteral("\" value=\"");
         this.Write(this.ViewModel.Y.Value);
         this.WriteLiteral("\"/>\r\n      </td>\r\n      <td>\r\n         <div id=\"");
         this.Write(this.GetId("inputYvalidation"));
         this.WriteLiteral("\" style=\"color:Red;\" />\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         = <input type=\"text\" id=\"");
         this.Write(this.GetId("result"));
         this.WriteLiteral("\" value=\"");
         this.Write(this.ViewModel.Result.Value);
         this.WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         <input type=\"button\" id=\"");
         this.Write(this.GetId("multiply"));
         this.WriteLiteral("\" value=\"Multiply\"/>\r\n      </td>\r\n   </tr>\r\n</table>");
      }
   }
}
