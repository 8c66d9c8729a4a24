/*
 * Exposes addition on an add view model as a command: Execute parses the X and Y texts as
 * integers, passes them to the calculator service's Add and writes the result's text into Result.
 * The command listens to the view model's PropertiesChanged event and keeps CanExecute true only
 * while both inputs are non-empty. It raises CanExecuteChanged only when that flag actually flips.
 */
using System;
using Solbeza.Web.Commands;
using CalculatorModule.Services;
using CalculatorModule.ViewModels;

namespace CalculatorModule.Commands
{
	public class AddCommand : ICommand
	{
		#region Fields
		private CalculatorService calculatorService;
		private AddViewModel addViewModel;
		private bool canExecute;
		#endregion

		#region Creation
		public AddCommand(AddViewModel addViewModel, CalculatorService calculatorService)
		{
			this.calculatorService = calculatorService;
			this.addViewModel = addViewModel;
			this.addViewModel.PropertiesChanged += this.addViewModel_PropertiesChanged;
			// This only seeds the flag, which starts false; no handler can be attached yet, so
			// raising the event here reaches nobody.
			this.SetCanExecute(!string.IsNullOrEmpty(addViewModel.X.Value) && !string.IsNullOrEmpty(addViewModel.Y.Value));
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
				int x = int.Parse(this.addViewModel.X.Value);
				int y = int.Parse(this.addViewModel.Y.Value);
				this.addViewModel.Result.Value = this.calculatorService.Add(x, y).ToString();
			}
			catch
			{
				// Any exception, such as X = "abc" or a number beyond int range, leaves Result
				// empty rather than propagating to the caller.
				this.addViewModel.Result.Value = "";
			}
		}

		private void SetCanExecute(bool value)
		{
			// The guard keeps repeated edits that leave both inputs filled from firing the event
			// again.
			if (this.canExecute != value)
			{
				this.canExecute = value;
				this.OnCanExecuteChanged();
			}
		}

		private void addViewModel_PropertiesChanged(object sender, EventArgs e)
		{
			this.SetCanExecute(!string.IsNullOrEmpty(this.addViewModel.X.Value) && !string.IsNullOrEmpty(this.addViewModel.Y.Value));
		}

		private void OnCanExecuteChanged()
		{
			if (this.CanExecuteChanged != null)
				this.CanExecuteChanged(this, EventArgs.Empty);
		}
		#endregion
	}
}
