using System;
using FunctionModule.Services;
using FunctionModule.ViewModels;
using Solbeza.Web.Commands;

namespace FunctionModule.Commands
{
  /// <summary>
  /// Command to multiply input values x and y
  /// </summary>
  public class MultiplyCommand :
    ICommand
  {
    /// <summary>
    /// The calculator service used for the multiplication.
    /// </summary>
    private CalculatorService calculatorService;
    /// <summary>
    /// The view model.
    /// </summary>
    private MultiplyViewModel multiplyViewModel;
    /// <summary>
    /// true if the command can execute.
    /// </summary>
    private bool canExecute;

#region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="MultiplyCommand"/> class.
    /// </summary>
    /// <param name="multiplyViewModel">
    /// The multiply view model.
    /// </param>
    /// <param name="calculatorService">
    /// The calculator service.
    /// </param>
    public MultiplyCommand(MultiplyViewModel multiplyViewModel, CalculatorService calculatorService)
    {
      this.calculatorService = calculatorService;
      this.multiplyViewModel = multiplyViewModel;
      // The handler reads both fields, so it needs the view model stored in the line above before
      // any event can arrive.
      this.multiplyViewModel.ValidationChanged += this.multiplyViewModel_ValidationChanged;

      // The same test as the handler, so the first state and every later state follow one rule:
      // both X and Y must pass validation.
      SetCanExecute(!multiplyViewModel.X.Validation.Failed && !multiplyViewModel.Y.Validation.Failed);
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
      // The value can be stale if Validation.Failed changes without a ValidationChanged event,
      // because only that event refreshes it.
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
        // int.Parse accepts whole numbers only. For example "3" parses but "3.5" and "" throw and
        // end up clearing the result.
        int x = int.Parse(multiplyViewModel.X.Value);
        int y = int.Parse(multiplyViewModel.Y.Value);

        // The product is written only after both parses succeed. Otherwise the catch sets an empty
        // string.
        multiplyViewModel.Result.Value = calculatorService.Multiply(x, y).ToString();
      }
      catch
      {
        // Clear the result in the case of error.
        multiplyViewModel.Result.Value = "";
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
      // Guarding on change keeps CanExecuteChanged from firing on every keystroke that leaves
      // validity unchanged.
      if (canExecute != value)
      {
        canExecute = value;
        OnCanExecuteChanged();
      }
    }

    /// <summary>
    /// Handles the ValidationChanged event of the multiplyViewModel control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void multiplyViewModel_ValidationChanged(object sender, EventArgs e)
    {
      SetCanExecute(!multiplyViewModel.X.Validation.Failed && !multiplyViewModel.Y.Validation.Failed);
    }

    /// <summary>
    /// Raises the <see cref="CanExecuteChanged"/> event.
    /// </summary>
    private void OnCanExecuteChanged()
    {
      // Handlers get this command as sender and EventArgs.Empty, so they must read CanExecute to
      // learn the new state.
      if (CanExecuteChanged != null)
        CanExecuteChanged(this, EventArgs.Empty);
    }
#endregion
  }
}
