/*
 * Holds a subtract form's state as three observable strings, X, Y and Result, each starting at
 * "0", plus a SubtractCommand built over this view model and a CalculatorService. SubtractView
 * binds its inputs, result box and button click to these members. A change to any of the three
 * properties raises the one PropertiesChanged event.
 */
namespace CalculatorModule.ViewModels
{
    using System;
    using CalculatorModule.Commands;
    using CalculatorModule.Services;
    using Solbeza.Web;
    using Solbeza.Web.Commands;
    using Solbeza.Web.Injection;

    public class SubtractViewModel
    {
        private ObservableProperty<string> x;

        private ObservableProperty<string> y;

        private ObservableProperty<string> result;

        private ICommand subtractCommand;

        /// <summary>
        /// Takes the service from ObjectManager, so Module.Initialize must run before a view model
        /// is built this way.
        /// </summary>
        public SubtractViewModel()
            : this(ObjectManager.Instance.Resolve<CalculatorService>())
        {
        }

        public SubtractViewModel(CalculatorService calculatorService)
        {
            this.x = new ObservableProperty<string>("0");
            this.x.ValueChanged += this.OnPropertyChanged;

            this.y = new ObservableProperty<string>("0");
            this.y.ValueChanged += this.OnPropertyChanged;

            this.result = new ObservableProperty<string>("0");
            this.result.ValueChanged += this.OnPropertyChanged;

            this.subtractCommand = new SubtractCommand(this, calculatorService);
        }

        public event EventHandler PropertiesChanged;

        public ObservableProperty<string> X
        {
            get
            {
                return this.x;
            }
        }

        public ObservableProperty<string> Y
        {
            get
            {
                return this.y;
            }
        }

        public ObservableProperty<string> Result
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
        /// Shared by all three properties; it re-raises as PropertiesChanged with EventArgs.Empty,
        /// so listeners cannot tell which property changed, and it raises nothing when there are no
        /// subscribers.
        /// </summary>
        private void OnPropertyChanged(object sender, EventArgs e)
        {
            if (this.PropertiesChanged != null)
            {
                this.PropertiesChanged(this, EventArgs.Empty);
            }
        }
    }
}
