/*
 * Exposes division on a divide view model as a command: Execute turns the X and Y texts into
 * integers, hands them to the calculator service's Divide, and stores the result's text in Result.
 * The availability flag comes from a PropertiesChanged handler on the view model. It checks only
 * that X and Y are non-empty, not that they are numeric. For example, X = "8" with Y = "x" still
 * enables the command.
 */
using System;
using Solbeza.Web.Commands;
using CalculatorModule.Services;
using CalculatorModule.ViewModels;

namespace CalculatorModule.Commands
{
	public class DivideCommand : ICommand
	{
		#region Fields
		private CalculatorService calculatorService;
		private DivideViewModel divideViewModel;
		private bool canExecute;
		#endregion

		#region Creation
		public DivideCommand(DivideViewModel divideViewModel, CalculatorService calculatorService)
		{
			this.calculatorService = calculatorService;
			this.divideViewModel = divideViewModel;
			this.divideViewModel.PropertiesChanged += this.divideViewModel_PropertiesChanged;
			// The flag starts false, so this call changes it only when both inputs are already
			// filled, and no subscriber exists yet to hear it.
			this.SetCanExecute(!string.IsNullOrEmpty(divideViewModel.X.Value) && !string.IsNullOrEmpty(divideViewModel.Y.Value));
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
				int x = int.Parse(this.divideViewModel.X.Value);
				int y = int.Parse(this.divideViewModel.Y.Value);
				this.divideViewModel.Result.Value = this.calculatorService.Divide(x, y).ToString();
			}
			catch
			{
				// Every exception from parsing or from the service call is swallowed here, and
				// Result is set to the empty string.
				this.divideViewModel.Result.Value = "";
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

		private void divideViewModel_PropertiesChanged(object sender, EventArgs e)
		{
			// Whitespace counts as non-empty, so Y = " " enables the command, and Execute then
			// clears Result.
			this.SetCanExecute(!string.IsNullOrEmpty(this.divideViewModel.X.Value) && !string.IsNullOrEmpty(this.divideViewModel.Y.Value));
		}

		private void OnCanExecuteChanged()
		{
			if (this.CanExecuteChanged != null)
				this.CanExecuteChanged(this, EventArgs.Empty);
		}
		#endregion
	}
}
