using System;
using System.Collections.Generic;
using System.Html;
using System.Linq;
using System.Text;
using AngleSharp.Dom;
using Resources;
using Resources.Validation;
using Solbeza.Web;
using Solbeza.Web.Commands;
using Solbeza.Web.Injection;
using Solbeza.Web.Razor;
using Solbeza.Web.Regions;
using Stubs;
using Xunit;

namespace Calculator.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Gives SetValue an enum to parse, so the test can check that "Green" is read by name.
        /// </summary>
        public enum Colour { Red, Green }

        [Fact]
        public void SetValue_ParsesTextIntoThePropertysType()
        {
            ObservableProperty<int> number = new ObservableProperty<int>(0);
            ObservableProperty<double> real = new ObservableProperty<double>(0);
            ObservableProperty<bool> flag = new ObservableProperty<bool>(false);
            ObservableProperty<Colour> colour = new ObservableProperty<Colour>(Colour.Red);
            ObservableProperty<string> text = new ObservableProperty<string>("");

            number.SetValue("42");
            real.SetValue("2.5");
            flag.SetValue("True");
            colour.SetValue("Green");
            text.SetValue("abc");

            Assert.Equal(42, number.Value);
            Assert.Equal(2.5, real.Value);
            Assert.True(flag.Value);
            Assert.Equal(Colour.Green, colour.Value);
            Assert.Equal("abc", text.Value);
            // Text that is not an int makes SetValue throw FormatException.
            Assert.Throws<FormatException>(() => number.SetValue("abc"));
        }

        [Fact]
        public void NumberValidation_MessageFollowsTheValue_AndChangesOnlyWhenItDiffers()
        {
            ObservableProperty<string> text = new ObservableProperty<string>("1");
            text.Validation = new NumberValidation();
            int changes = 0;
            // Counts how often MessageChanged is raised. The starting value "1" is a number, so
            // the count starts with no failure.
            text.Validation.MessageChanged += delegate(object s, EventArgs e) { changes++; };
            Assert.False(text.Validation.Failed);

            text.Value = "";
            Assert.Equal("Required field", text.Validation.Message);
            Assert.True(text.Validation.Failed);
            // "abc" and then "xyz" both give "Not a number", so the second assignment raises no
            // event. The count is 2: one for "1" to "" ("Required field") and one for "" to "abc".
            text.Value = "abc";
            text.Value = "xyz";
            Assert.Equal("Not a number", text.Validation.Message);
            Assert.Equal(2, changes);
            text.Value = "2.5";
            // A decimal counts as a number, and the message becomes empty.
            Assert.Equal("", text.Validation.Message);
            text.Value = null;
            Assert.Equal("Value null", text.Validation.Message);
            // A NumberValidation built over a property that is not a string reports "Value invalid
            // type".
            Assert.Equal("Value invalid type", new NumberValidation(new ObservableProperty<int>(1)).Message);
        }

        [Fact]
        public void ObjectManager_ResolvesNamedTypesRegisteredInstancesAndOtherTypes()
        {
            StringBuilder registered = new StringBuilder();
            ObjectManager.Instance.RegisterType<IViewable, InnerView>("Tests.InnerView");
            ObjectManager.Instance.RegisterInstance(registered);

            IViewable named = ObjectManager.Instance.Resolve<IViewable>("Tests.InnerView");

            Assert.IsType<InnerView>(named);
            // Each Resolve by name gives a new InnerView, not a shared one.
            Assert.NotSame(named, ObjectManager.Instance.Resolve<IViewable>("Tests.InnerView"));
            Assert.Same(registered, ObjectManager.Instance.Resolve<StringBuilder>());
            // List<int> was never registered, yet it still resolves, to an empty list.
            Assert.Empty(ObjectManager.Instance.Resolve<List<int>>());
        }

        [Fact]
        public void Bindings_PutValuesInPlace_AndFollowPropertiesListsCalculationsAndValidations()
        {
            ProbeViewModel model = Render();
            // The paragraphs come in the order ProbeView writes them: p[0] Number, p[1] List, p[2]
            // Doubled, p[3] the Text validation.
            List<IElement> p = BrowserHost.Document.QuerySelectorAll("p").ToList();
            Assert.Equal("1", Page.Value(0));
            // Number starts at 2, so Doubled shows 2 * 2 = 4.
            Assert.Equal("2", p[0].TextContent);
            Assert.Equal("4", p[2].TextContent);
            IElement heading = BrowserHost.Document.QuerySelector("h2");
            // Caption holds tags, quotes, an ampersand and an apostrophe. The attribute and the
            // text read back exactly as Caption, so Write encoded them rather than letting them
            // become markup.
            Assert.Equal(model.Caption, heading.GetAttribute("title"));
            Assert.Equal(model.Caption, heading.TextContent);

            // Typing flows back into the model, and the validation paragraph then shows the
            // failure in both its title and its text.
            Page.Type(0, "abc");
            Assert.Equal("abc", model.Text.Value);
            Assert.Equal("Not a number", p[3].GetAttribute("title"));
            Assert.Equal("Not a number", p[3].TextContent);
            model.Text.Value = "5";
            Assert.Equal("5", Page.Value(0));
            // Once the message is empty, the span inside the validation paragraph is marked
            // hidden.
            Assert.True(p[3].QuerySelector("span").HasAttribute("hidden"));

            // Doubled depends on Number, so 3 gives 6. The list's items are shown joined with
            // commas.
            model.Number.Value = 3;
            model.List.Add("a");
            model.List.Add("b");
            Assert.Equal("3", p[0].TextContent);
            Assert.Equal("6", p[2].GetAttribute("title"));
            Assert.Equal("6", p[2].TextContent);
            Assert.Equal("a,b", p[1].GetAttribute("title"));
            Assert.Equal("a,b", p[1].TextContent);
        }

        [Fact]
        public void Bindings_RunCommandsAndHandlers_AndDisableWhatCannotExecute()
        {
            ProbeViewModel model = Render();

            // The first click executes the command. After Set(false) the button is disabled, and
            // the second click does not execute it. Button 2 runs the handler once, so both counts
            // end at 1.
            Page.Click(1);
            model.Command.Set(false);
            Assert.True(Page.Disabled(1));
            Page.Click(1);
            model.Command.Set(true);
            Assert.False(Page.Disabled(1));
            Page.Click(2);

            Assert.Equal(1, model.Command.Executed);
            Assert.Equal(1, model.Handled);
        }

        [Fact]
        public void RenderRegion_AddsARegionThatTheViewRenders()
        {
            Render();

            Assert.Equal("inner", BrowserHost.Document.GetElementById("Tests.Inner").TextContent);
        }

        private static ProbeViewModel Render()
        {
            // Each call starts from a freshly loaded page. "Tests.Inner" is added before ProbeView
            // renders so that RenderRegion can find it.
            BrowserHost.Load(Page.Url + "index.html");
            RegionManager.DefaultManager.AddRegion("Tests.Inner").View = new InnerView();
            ProbeView view = new ProbeView();
            view.Render(RegionManager.DefaultManager.AddRegion(RegionNames.CalculatorModule.CalculatorRegion));
            return view.ViewModel;
        }

        /// <summary>
        /// A command whose CanExecute starts true. It counts executions, and Set raises
        /// CanExecuteChanged so a binding can enable or disable its element.
        /// </summary>
        public class ProbeCommand : ICommand
        {
            public event EventHandler CanExecuteChanged;

            public bool CanExecute { get; private set; } = true;

            public int Executed { get; private set; }

            public void Execute()
            {
                Executed++;
            }

            public void Set(bool canExecute)
            {
                CanExecute = canExecute;
                CanExecuteChanged(this, EventArgs.Empty);
            }
        }

        public class ProbeViewModel
        {
            public ObservableProperty<string> Text = new ObservableProperty<string>("1");
            public ObservableProperty<int> Number = new ObservableProperty<int>(2);
            public ObservableList<string> List = new ObservableList<string>();
            /// <summary>
            /// Assigned in the constructor because its lambda reads Number, and a field initializer
            /// cannot refer to another instance field.
            /// </summary>
            public CalculatedProperty<int> Doubled;
            public ProbeCommand Command = new ProbeCommand();
            public int Handled;
            public string Caption = "<b>\"Tom & Jerry's\"</b>";

            public ProbeViewModel()
            {
                Text.Validation = new NumberValidation();
                Doubled = new CalculatedProperty<int>(() => Number.Value * 2, Number);
            }
        }

        public class ProbeView : BrowserView<ProbeViewModel>
        {
            public override void Execute()
            {
                // Binding with a name gives attribute text that is spliced into the literal tag.
                // Binding with only a source gives the element's content.
                WriteLiteral("<input type='text' " + Binding("value", ViewModel.Text) + "/>");
                WriteLiteral("<input type='button' " + Binding("click", ViewModel.Command) + "/>");
                WriteLiteral("<input type='button' " + Binding("click", new ElementEventHandler(() => ViewModel.Handled++)) + "/>");
                WriteLiteral("<p>" + Binding(ViewModel.Number) + "</p>");
                WriteLiteral("<p " + Binding("title", ViewModel.List) + ">" + Binding(ViewModel.List) + "</p>");
                WriteLiteral("<p " + Binding("title", ViewModel.Doubled) + ">" + Binding(ViewModel.Doubled) + "</p>");
                WriteLiteral("<p " + Binding("title", ViewModel.Text.Validation) + ">" + Binding(ViewModel.Text.Validation) + "</p>");
                // Caption goes through Write, not WriteLiteral, both inside the quoted attribute
                // and as content, so it is encoded in both places.
                WriteLiteral("<h2 title=\"");
                Write(ViewModel.Caption);
                WriteLiteral("\">");
                Write(ViewModel.Caption);
                WriteLiteral("</h2>");
                // Writes the "Tests.Inner" region into the page, where the region test finds it by
                // id with InnerView's text "inner".
                Write(RenderRegion("Tests.Inner"));
            }
        }

        public class InnerView : BrowserView<object>
        {
            public override void Execute()
            {
                WriteLiteral("inner");
            }
        }
    }
}
