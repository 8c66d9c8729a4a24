using System;
using FunctionModule.Services;
using FunctionModule.ViewModels;
using Solbeza.Web.Commands;

namespace FunctionModule.Commands
{
  /// <summary>
  /// Command to divide input values x and y
  /// </summary>
  public class DivideCommand :
    ICommand
  {
    /// <summary>
    /// The calculator service used for the division.
    /// </summary>
    private CalculatorService calculatorService;
    /// <summary>
    /// The view model.
    /// </summary>
    private DivideViewModel divideViewModel;
    /// <summary>
    /// true if the command can execute.
    /// </summary>
    private bool canExecute;

#region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="DivideCommand"/> class.
    /// </summary>
    /// <param name="divideViewModel">
    /// The divide view model.
    /// </param>
    /// <param name="calculatorService">
    /// The calculator service.
    /// </param>
    public DivideCommand(DivideViewModel divideViewModel, CalculatorService calculatorService)
    {
      this.calculatorService = calculatorService;
      this.divideViewModel = divideViewModel;
      // Subscribe before reading the initial state, so no validation change made after
      // construction is missed. The handler keeps canExecute in step from then on.
      this.divideViewModel.ValidationChanged += this.divideViewModel_ValidationChanged;

      // canExecute starts false, so this changes it only when both inputs already pass. Nothing
      // has subscribed yet, so no CanExecuteChanged reaches anyone.
      SetCanExecute(!divideViewModel.X.Validation.Failed && !divideViewModel.Y.Validation.Failed);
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
      // Returns the cached flag. Only validation events refresh it; reading it does not recompute
      // anything.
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
        // Execute does not consult canExecute. The catch below handles bad text instead: empty,
        // non-numeric or out-of-range input such as "2147483648" makes int.Parse throw.
        int x = int.Parse(divideViewModel.X.Value);
        int y = int.Parse(divideViewModel.Y.Value);

        // A failure in either parse or in Divide leaves the result empty rather than showing the
        // previous quotient.
        divideViewModel.Result.Value = calculatorService.Divide(x, y).ToString();
      }
      catch
      {
        // Clear the result in the case of error.
        divideViewModel.Result.Value = "";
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
    /// Handles the ValidationChanged event of the divideViewModel control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void divideViewModel_ValidationChanged(object sender, EventArgs e)
    {
      SetCanExecute(!divideViewModel.X.Validation.Failed && !divideViewModel.Y.Validation.Failed);
    }

    /// <summary>
    /// Raises the <see cref="CanExecuteChanged"/> event.
    /// </summary>
    private void OnCanExecuteChanged()
    {
      if (CanExecuteChanged != null)
        CanExecuteChanged(this, EventArgs.Empty);
    }

#endregion
  }
}
