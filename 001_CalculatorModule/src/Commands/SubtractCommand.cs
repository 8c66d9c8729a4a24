/*
 * Wraps subtraction for a subtract view model as a command: Execute converts X and Y with
 * int.Parse, asks the calculator service's Subtract for the result and writes it back into Result
 * as text. A handler on the view model's PropertiesChanged event re-evaluates CanExecute whenever
 * properties change. CanExecute requires both texts to be non-empty. SetCanExecute notifies
 * CanExecuteChanged listeners only when the stored value differs from the new one.
 */
using System;
using Solbeza.Web.Commands;
using CalculatorModule.Services;
using CalculatorModule.ViewModels;

namespace CalculatorModule.Commands
{
	public class SubtractCommand : ICommand
	{
		#region Fields
		private CalculatorService calculatorService;
		private SubtractViewModel subtractViewModel;
		private bool canExecute;
		#endregion

		#region Creation
		public SubtractCommand(SubtractViewModel subtractViewModel, CalculatorService calculatorService)
		{
			this.calculatorService = calculatorService;
			this.subtractViewModel = subtractViewModel;
			this.subtractViewModel.PropertiesChanged += this.subtractViewModel_PropertiesChanged;
			// The initial state mirrors the handler's rule; any event raised at this point has no
			// subscribers.
			this.SetCanExecute(!string.IsNullOrEmpty(subtractViewModel.X.Value) && !string.IsNullOrEmpty(subtractViewModel.Y.Value));
		}
		#endregion

		#region Events
		public event EventHandler CanExecuteChanged;
		#endregion

		#region Properties
		public bool CanExecute
		{
			get
			{
				return this.canExecute;
			}
		}
		#endregion

		#region Methods
		public void Execute()
		{
			try
			{
				int x = int.Parse(this.subtractViewModel.X.Value);
				int y = int.Parse(this.subtractViewModel.Y.Value);
				this.subtractViewModel.Result.Value = this.calculatorService.Subtract(x, y).ToString();
			}
			catch
			{
				// Whatever throws in the try block, Result becomes empty, so a stale earlier
				// result never remains after a bad input.
				this.subtractViewModel.Result.Value = "";
			}
		}

		private void SetCanExecute(bool value)
		{
			if (this.canExecute != value)
			{
				this.canExecute = value;
				this.OnCanExecuteChanged();
			}
		}

		private void subtractViewModel_PropertiesChanged(object sender, EventArgs e)
		{
			// For example, X = "5" and Y = "" gives false, and filling Y with "2" flips it to true
			// and notifies listeners once.
			this.SetCanExecute(!string.IsNullOrEmpty(this.subtractViewModel.X.Value) && !string.IsNullOrEmpty(this.subtractViewModel.Y.Value));
		}

		private void OnCanExecuteChanged()
		{
			if (this.CanExecuteChanged != null)
				this.CanExecuteChanged(this, EventArgs.Empty);
		}
		#endregion
	}
}
