using System;
using FunctionModule.Services;
using FunctionModule.ViewModels;
using Solbeza.Web.Commands;

namespace FunctionModule.Commands
{
  /// <summary>
  /// Command to subtract input values x and y
  /// </summary>
  public class SubtractCommand : 
    ICommand
  {
    /// <summary>
    /// The calculator service used for the subtraction.
    /// </summary>
    private CalculatorService calculatorService;
    /// <summary>
    /// The view model.
    /// </summary>
    private SubtractViewModel subtractViewModel;
    /// <summary>
    /// true if the command can execute.
    /// </summary>
    private bool canExecute;

#region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="SubtractCommand"/> class.
    /// </summary>
    /// <param name="subtractViewModel">
    /// The subtract view model.
    /// </param>
    /// <param name="calculatorService">
    /// The calculator service.
    /// </param>
    public SubtractCommand(SubtractViewModel subtractViewModel, CalculatorService calculatorService)
    {
      this.calculatorService = calculatorService;
      this.subtractViewModel = subtractViewModel;
      // Attach the handler first, then set the starting state below. Both steps use the same
      // validity test.
      this.subtractViewModel.ValidationChanged += this.subtractViewModel_ValidationChanged;

      // If either X or Y fails validation at construction, canExecute stays false and no event is
      // raised.
      SetCanExecute(!subtractViewModel.X.Validation.Failed && !subtractViewModel.Y.Validation.Failed);
    }

#endregion

#region Events

    /// <summary>
    /// Raised when the value of <see cref="CanExecute"/> changes.
    /// </summary>
    public event EventHandler CanExecuteChanged;

#endregion

#region Properties
    /// <summary>
    /// Gets a value indicating whether the command can execute at the
    /// moment.
    /// </summary>
    /// <value>
    /// True if the command can execute.
    /// </value>
    public bool CanExecute
    {
      get
      {
        return canExecute;
      }
    }

#endregion

#region Public Methods
    /// <summary>
    /// Executes the command.
    /// </summary>
    public void Execute()
    {
      try
      {
      
        // Parsing happens on every Execute, so the current text of X and Y is used, not values
        // captured earlier.
        int x = int.Parse(subtractViewModel.X.Value);
        int y = int.Parse(subtractViewModel.Y.Value);

        // Any exception from parsing or Subtract is caught and clears the result, so an old
        // difference is never left showing.
        subtractViewModel.Result.Value = calculatorService.Subtract(x, y).ToString();
      }
      catch
      {
        // Clear the result in the case of error.
        subtractViewModel.Result.Value = "";
      }
    }
#endregion

#region Private Methods
    /// <summary>
    /// Update the <see cref="canExecute"/> attribute and calls 
    /// <see cref="OnCanExecuteChanged"/> when the value has changed.
    /// </summary>
    /// <param name="value">
    /// The value.
    /// </param>
    private void SetCanExecute(bool value)
    {
      if (canExecute != value)
      {
        canExecute = value;
        OnCanExecuteChanged();
      }
    }

    /// <summary>
    /// Handles the ValidationChanged event of the subtractViewModel control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void subtractViewModel_ValidationChanged(object sender, EventArgs e)
    {
      // Re-evaluates both fields whichever one changed. SetCanExecute then decides whether
      // listeners hear about it.
      SetCanExecute(!subtractViewModel.X.Validation.Failed && !subtractViewModel.Y.Validation.Failed);
    }

    /// <summary>
    /// Raises the <see cref="CanExecuteChanged"/> event.
    /// </summary>
    private void OnCanExecuteChanged()
    {
      // Without this check, raising the event with no subscribers would throw.
      if (CanExecuteChanged != null)
        CanExecuteChanged(this, EventArgs.Empty);
    }
#endregion
  }
}
