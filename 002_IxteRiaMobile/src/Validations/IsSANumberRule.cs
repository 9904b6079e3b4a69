using System.Text.RegularExpressions;

namespace IxteRia.Mobile.Validations
{
    /// <summary>
    /// A South African mobile number as the entry mask "(XXX) XXX XXXX" gives it: brackets and
    /// spaces aside, ten digits starting 06, 07 or 08, e.g. "(082) 123 4567". An empty value
    /// passes, so the IsNotNullOrEmptyRule beside it gives the message for that.
    /// </summary>
    public class IsSANumberRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; } = "Please enter a valid mobile number";

        public bool Check(T value)
        {
            var text = value?.ToString();
            if (string.IsNullOrWhiteSpace(text))
                return true;

            var number = text.Replace("(", "").Replace(")", "").Replace(" ", "");
            return Regex.IsMatch(number, "^0[6-8][0-9]{8}$");
        }
    }
}
