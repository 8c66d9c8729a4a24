namespace CalculatorModule.Views
{
    using System.Html;
    using CalculatorModule.ViewModels;
    using WebMvvm.Binding;
    using WebMvvm.Html;
    using WebMvvm.Razor;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "1.4.1.0")]
    public class DivideView : BrowserView<DivideViewModel>
    {
        protected DataBindingHandler resultBindingHandler;

        protected override void OnRendered()
        {
            {
                var inputX = (InputElement)Window.Instance.Document.GetElementById(this.GetId("inputX"));
                inputX.SubscribeToEvent("change", new DataBindingHandler(() => this.Model.X.Value = inputX.Value));
            }

            {
                var inputY = (InputElement)Window.Instance.Document.GetElementById(this.GetId("inputY"));
                inputY.SubscribeToEvent("change", new DataBindingHandler(() => this.Model.Y.Value = inputY.Value));
            }

            {
                if (this.resultBindingHandler != null)
                {
                    this.Model.Result.PropertyChanged -= this.resultBindingHandler.HandleEvent;
                }

                var result = (InputElement)Window.Instance.Document.GetElementById(this.GetId("result"));
                this.resultBindingHandler = new DataBindingHandler(() => result.Value = this.Model.Result.Value);
                this.Model.Result.PropertyChanged += this.resultBindingHandler.HandleEvent;
            }

            {
                var divide = Window.Instance.Document.GetElementById(this.GetId("divide"));
                divide.SubscribeToEvent("click", new CommandBindingHandler(this.Model.DivideCommand, divide));
            }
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


            Write(this.Model.X.Value);

            WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         / <input type=\"text" +
"\" id=\"");


            Write(this.GetId("inputY"));

            WriteLiteral("\" value=\"");


            Write(this.Model.Y.Value);

            WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         = <input type=\"tex" +
"t\" id=\"");


            Write(this.GetId("result"));

            WriteLiteral("\" value=\"");


            Write(this.Model.Result.Value);

            WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         <input type=\"" +
"button\" id=\"");


            Write(this.GetId("divide"));

            WriteLiteral("\" value=\"Divide\"/>\r\n      </td>\r\n   </tr>\r\n</table>");
        }
    }
}
