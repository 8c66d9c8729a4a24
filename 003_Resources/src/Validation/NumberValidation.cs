/*
 * Validation that sets Message from the observed value: empty when the value parses as a number,
 * otherwise a short reason it was rejected.
 */
using System;
using Solbeza.Web;

namespace Resources.Validation
{
    public class NumberValidation : Solbeza.Web.Validation
    {
        public NumberValidation()
        {
        }

        public NumberValidation(IObservable observable)
            : base(observable)
        {
        }

        /// <summary>
        /// Checks run in order and stop at the first failure; NaN is rejected separately because
        /// TryParse accepts the text "NaN".
        /// </summary>
        protected override void OnValueChanged()
        {
            double number;
            if (Observable.Value == null)
                Message = "Value null";
            else if (!Observable.Value.GetType().IsAssignableFrom(typeof(string)))
                Message = "Value invalid type";
            else if (String.IsNullOrEmpty((string)Observable.Value))
                Message = "Required field";
            else if (!double.TryParse((string)Observable.Value, out number) || Double.IsNaN(number))
                Message = "Not a number";
            else Message = "";
        }

    }
}
