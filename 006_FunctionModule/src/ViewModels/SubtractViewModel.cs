/*
 * Provides the subtract view with its bindable state: X and Y as strings checked by separate
 * NumberValidation objects, Result as a string, and a subtract command. The command is built from
 * this view model and a CalculatorService that is either injected or resolved from the
 * ObjectManager. A validation message change on either input is forwarded as one ValidationChanged
 * event, with this view model as sender.
 */
namespace FunctionModule.ViewModels
{
   using System;
   using Solbeza.Web;
   using Solbeza.Web.Injection;
   using Solbeza.Web.Commands;
   using FunctionModule.Commands;
   using FunctionModule.Services;
   using Resources.Validation;

   public class SubtractViewModel
   {
      private ObservableProperty<String> x;
      private ObservableProperty<String> y;
      private ObservableProperty<String> result;
      private ICommand subtractCommand;

      /// <summary>
      /// Default path for building the view model; it falls back to the module's registered
      /// CalculatorService.
      /// </summary>
      public SubtractViewModel() : this(ObjectManager.Instance.Resolve<CalculatorService>())
      {

      } 

      public SubtractViewModel(CalculatorService calculatorService)
      {
         // Inputs default to "0", and both validators report through the same
         // Validation_MessageChanged handler.
         this.x = new ObservableProperty<String>("0");
         this.x.Validation = new NumberValidation();
         this.x.Validation.MessageChanged += Validation_MessageChanged;
         
         
         this.y = new ObservableProperty<String>("0");
         this.y.Validation = new NumberValidation();
         this.y.Validation.MessageChanged += Validation_MessageChanged;         
         
         this.result = new ObservableProperty<String>("0");

         this.subtractCommand = new SubtractCommand(this, calculatorService);
      }

      public ObservableProperty<String> X
      {
         get
         {
            return this.x;
         }
      }

      public ObservableProperty<String> Y
      {
         get
         {
            return this.y;
         }
      }

      public ObservableProperty<String> Result
      {
         get
         {
            return this.result;
         }
      }

      public ICommand SubtractCommand
      {
         get
         {
            return this.subtractCommand;
         }
      }

      /// <summary>
      /// Raised for message changes on X or Y alike; handlers must check the inputs themselves to
      /// tell which one changed.
      /// </summary>
      public event EventHandler ValidationChanged;

      private void Validation_MessageChanged(Object sender, EventArgs e)
      {
         if(this.ValidationChanged != null)
            this.ValidationChanged(this, EventArgs.Empty);
      }
   }
}
