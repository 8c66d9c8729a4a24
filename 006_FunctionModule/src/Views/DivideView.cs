namespace FunctionModule.Views
{
   using System.CodeDom.Compiler;
   using Solbeza.Web.Html;
   using Solbeza.Web.Razor;
   using FunctionModule.ViewModels;

   [GeneratedCode("RazorGenerator", "1.4.1.0")]
   public class DivideView : BrowserView<DivideViewModel>
   {
      protected override void OnRendered()
      {
         this.GetElement(this.GetId("inputX")).Bind("value", this.ViewModel.X);
         this.GetElement(this.GetId("inputXvalidation")).Bind(this.ViewModel.X.Validation);

         this.GetElement(this.GetId("inputY")).Bind("value", this.ViewModel.Y);
         this.GetElement(this.GetId("inputYvalidation")).Bind(this.ViewModel.Y.Validation);

         this.GetElement(this.GetId("result")).Bind("value", this.ViewModel.Result);
         this.GetElement(this.GetId("divide")).Bind("click", this.ViewModel.DivideCommand);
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
         this.WriteLiteral("\" style=\"color:Red;\" />\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         / <input type=\"text\" id=\"");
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
         this.Write(this.GetId("divide"));
         this.WriteLiteral("\" value=\"Divide\"/>\r\n      </td>\r\n   </tr>\r\n</table>");
      }
   }
}
