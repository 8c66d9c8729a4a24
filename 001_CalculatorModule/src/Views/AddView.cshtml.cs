using CalculatorModule.ViewModels;
using System.CodeDom.Compiler;
using System.Html;
using WebMvvm.Binding;
using WebMvvm.Html;
using WebMvvm.Razor;

namespace CalculatorModule.Views {
   [GeneratedCode("RazorGenerator", "1.4.1.0")]
   public class AddView : BrowserView<AddViewModel> {
      protected DataBindingHandler resultBindingHandler;

      protected override void OnRendered() {
       InputElement inputX = (InputElement)Window.Instance.Document.GetElementById(GetId("inputX"));
       inputX.SubscribeToEvent("change", new DataBindingHandler(() => Model.X.Value = inputX.Value));

          InputElement inputY = (InputElement)Window.Instance.Document.GetElementById(GetId("inputY"));
       inputY.SubscribeToEvent("change", new DataBindingHandler(() => Model.Y.Value = inputY.Value));

          if (resultBindingHandler != null)
             Model.Result.PropertyChanged -= resultBindingHandler.HandleEvent;

          InputElement result = (InputElement)Window.Instance.Document.GetElementById(GetId("result"));
          resultBindingHandler = new DataBindingHandler(() => result.Value = Model.Result.Value);
          Model.Result.PropertyChanged += resultBindingHandler.HandleEvent;

          Element add = Window.Instance.Document.GetElementById(GetId("add"));
          add.SubscribeToEvent("click", new CommandBindingHandler(Model.AddCommand, add));

      }

      public override void Execute() {
         WriteLiteral("\r\n");
         WriteLiteral("\r\n");
         WriteLiteral("    \r\n\r\n<table>\r\n   <tr>\r\n      <td>\r\n         <input type=\"text\" id=\"");
         Write(GetId("inputX"));
         WriteLiteral("\" value=\"");
         Write(Model.X.Value);
         WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         + <input type=\"text\" id=\"");
         Write(GetId("inputY"));
         WriteLiteral("\" value=\"");
         Write(Model.Y.Value);
         WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         = <input type=\"text\" id=\"");
         Write(GetId("result"));
         WriteLiteral("\" value=\"");
         Write(Model.Result.Value);
         WriteLiteral("\"/>\r\n      </td>\r\n   </tr>\r\n   <tr>\r\n      <td>\r\n         <input type=\"button\" id=\"");
         Write(GetId("add"));
         WriteLiteral("\" value=\"Add\"/>\r\n      </td>\r\n   </tr>\r\n</table>");
      }
   }
}
