/*
 * Holds two operand strings and a result string as observable properties, each starting at "0",
 * plus an add command built from this instance and a calculator service. Changes to any of the
 * three properties are funnelled into one PropertiesChanged event that carries no detail about
 * which value changed.
 */
using CalculatorModule.Commands;
using CalculatorModule.Services;
using System;
using Solbeza.Web;
using Solbeza.Web.Commands;
using Solbeza.Web.Injection;

namespace CalculatorModule.ViewModels {
   public class AddViewModel {
      private ObservableProperty<string> x;
      private ObservableProperty<string> y;
      private ObservableProperty<string> result;
      private ICommand addCommand;

      /// <summary>
      /// The parameterless constructor takes its CalculatorService from the shared ObjectManager.
      /// </summary>
      public AddViewModel() : this(ObjectManager.Instance.Resolve<CalculatorService>()) { }
      
      public AddViewModel(CalculatorService calculatorService) {
         this.x = new ObservableProperty<string>("0");
         this.x.ValueChanged += OnPropertyChanged;
         this.y = new ObservableProperty<string>("0");
         this.y.ValueChanged += OnPropertyChanged;
         // Result is subscribed as well, so setting the result also raises PropertiesChanged.
         this.result = new ObservableProperty<string>("0");
         this.result.ValueChanged += OnPropertyChanged;
         this.addCommand = new AddCommand(this, calculatorService);
      }

      public event EventHandler PropertiesChanged;

      public ObservableProperty<string> X {
         get { return this.x; }
      }

      public ObservableProperty<string> Y {
         get { return this.y; }
      }

      public ObservableProperty<string> Result {
         get { return this.result; }
      }

      public ICommand AddCommand {
         get { return this.addCommand; }
      }

      /// <summary>
      /// Listeners get the view model as sender and empty arguments, so they must reread all
      /// values.
      /// </summary>
      private void OnPropertyChanged(object sender, EventArgs e) {
         if (this.PropertiesChanged != null)
            this.PropertiesChanged(this, EventArgs.Empty);
      }
   }
}
