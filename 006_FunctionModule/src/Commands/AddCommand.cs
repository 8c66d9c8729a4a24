using System;
using FunctionModule.Services;
using FunctionModule.ViewModels;
using Solbeza.Web.Commands;

namespace FunctionModule.Commands
{
  /// <summary>
  /// Command to add together input values x and y
  /// </summary>
  public class AddCommand : 
    ICommand
  {
    /// <summary>
    /// The calculator service used for the addition.
    /// </summary>
    private CalculatorService calculatorService;
    /// <summary>
    /// The view model.
    /// </summary>
    private AddViewModel addViewModel;
    /// <summary>
    /// true if the command can execute.
    /// </summary>
    private bool canExecute;

#region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="AddCommand"/> class.
    /// </summary>
    /// <param name="addViewModel">
    /// The add view model.
    /// </param>
    /// <param name="calculatorService">
    /// The calculator service.
    /// </param>
    public AddCommand(AddViewModel addViewModel, CalculatorService calculatorService)
    {
      this.calculatorService = calculatorService;
      this.addViewModel = addViewModel;
      // Subscribing here ties this command to the view model for as long as the view model raises
      // the event.
      this.addViewModel.ValidationChanged += this.addViewModel_ValidationChanged;

      // The event is not raised here, even when the state becomes true, because no handler can be
      // attached yet.
      SetCanExecute(!addViewModel.X.Validation.Failed && !addViewModel.Y.Validation.Failed);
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
        // Both values are parsed inside the try, so one bad field blanks the result even if the
        // other is valid.
        int x = int.Parse(addViewModel.X.Value);
        int y = int.Parse(addViewModel.Y.Value);
      
        // The sum is shown as text. Any exception from parsing or Add falls to the catch and
        // clears it.
        addViewModel.Result.Value = calculatorService.Add(x, y).ToString();
      }
      catch
      {
        // Clear the result in the case of error.
        addViewModel.Result.Value = "";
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
      // Notify only on a real change. Repeated validation events with the same outcome raise
      // nothing.
      if (canExecute != value)
      {
        canExecute = value;
        OnCanExecuteChanged();
      }
    }

    /// <summary>
    /// Handles the ValidationChanged event of the addViewModel control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void addViewModel_ValidationChanged(object sender, EventArgs e)
    {
      SetCanExecute(!addViewModel.X.Validation.Failed && !addViewModel.Y.Validation.Failed);
    }

    /// <summary>
    /// Raises the <see cref="CanExecuteChanged"/> event.
    /// </summary>
    private void OnCanExecuteChanged()
    {
      // The event is null while no handler is attached, so raising it unchecked would throw.
      if (CanExecuteChanged != null)
        CanExecuteChanged(this, EventArgs.Empty);
    }
#endregion
  }
}
