/*
 * Runs multiplication from a multiply view model: Execute reads the X and Y strings, parses each
 * with int.Parse, calls the calculator service's Multiply and puts the result's string into
 * Result. Editing the view model fires PropertiesChanged, which recomputes whether both inputs
 * hold text. A CanExecuteChanged notification goes out only on a real transition of that value.
 * Parse failures are absorbed inside Execute rather than reported to the caller.
 */
using System;
using Solbeza.Web.Commands;
using CalculatorModule.Services;
using CalculatorModule.ViewModels;

namespace CalculatorModule.Commands
{
	public class MultiplyCommand : ICommand
	{
		#region Fields
		private CalculatorService calculatorService;
		private MultiplyViewModel multiplyViewModel;
		private bool canExecute;
		#endregion

		#region Creation
		public MultiplyCommand(MultiplyViewModel multiplyViewModel, CalculatorService calculatorService)
		{
			this.calculatorService = calculatorService;
			this.multiplyViewModel = multiplyViewModel;
			this.multiplyViewModel.PropertiesChanged += this.multiplyViewModel_PropertiesChanged;
			// Seeds the flag from the current inputs; since the field defaults to false, a raise
			// happens only if both are filled, with no listener attached yet.
			this.SetCanExecute(!string.IsNullOrEmpty(multiplyViewModel.X.Value) && !string.IsNullOrEmpty(multiplyViewModel.Y.Value));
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
				int x = int.Parse(this.multiplyViewModel.X.Value);
				int y = int.Parse(this.multiplyViewModel.Y.Value);
				this.multiplyViewModel.Result.Value = this.calculatorService.Multiply(x, y).ToString();
			}
			catch
			{
				// A failing parse, for example Y = "1.5" or X = "3000000000", ends here and blanks
				// the output.
				this.multiplyViewModel.Result.Value = "";
			}
		}

		private void SetCanExecute(bool value)
		{
			// Comparing first means listeners hear about availability changes, not every
			// keystroke.
			if (this.canExecute != value)
			{
				this.canExecute = value;
				this.OnCanExecuteChanged();
			}
		}

		private void multiplyViewModel_PropertiesChanged(object sender, EventArgs e)
		{
			this.SetCanExecute(!string.IsNullOrEmpty(this.multiplyViewModel.X.Value) && !string.IsNullOrEmpty(this.multiplyViewModel.Y.Value));
		}

		private void OnCanExecuteChanged()
		{
			if (this.CanExecuteChanged != null)
				this.CanExecuteChanged(this, EventArgs.Empty);
		}
		#endregion
	}
}
