namespace CalculatorModule.Views
{
    using System.Html;
    using CalculatorModule.ViewModels;
    using Solbeza.Web.Razor;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "1.4.1.0")]
    public class DivideView : BrowserView<DivideViewModel>
    {
        protected override void OnRendered()
        {
            this.Bind(this.GetId("inputX"), "value", this.ViewModel.X);
            this.Bind(this.GetId("inputY"), "value", this.ViewModel.Y);
            this.Bind(this.GetId("result"), "value", this.ViewModel.Result);
            this.Bind(this.GetId("divide"), "click", this.ViewModel.DivideCommand);
        }

        #pragma warning disable 1591

        #line hidden

        #pragma warning restore 1591

        public override void Execute()
        {
            WriteLiteral("\r\n");

            WriteLiteral("\r\n");

WriteLiteral("    \r\n\r\n<table>\r\n   <tr>\r\n      <td>\r\n         <input type=\"text\" id=\"");


            Write(this.GetId("inputX"));

            WriteLiteral("\" value=\"");


            Write(this.ViewModel.X.Value);

            WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         / <input type=\"text" +
"\" id=\"");


            Write(this.GetId("inputY"));

            WriteLiteral("\" value=\"");


            Write(this.ViewModel.Y.Value);

            WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         = <input type=\"tex" +
"t\" id=\"");


            Write(this.GetId("result"));

            WriteLiteral("\" value=\"");


            Write(this.ViewModel.Result.Value);

            WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         <input type=\"" +
"button\" id=\"");


            Write(this.GetId("divide"));

            WriteLiteral("\" value=\"Divide\"/>\r\n      </td>\r\n   </tr>\r\n</table>");
        }
    }
}
