using System.Collections.Generic;
using System.Linq;
using MvvmHelpers;

namespace IxteRia.Mobile.Validations
{
    /// <summary>
    /// A bindable value with its validation rules; Validate() runs the rules in the order they were
    /// added and keeps the messages of those that fail.
    /// </summary>
    public class ValidatableObject<T> : ObservableObject, IValidity
    {
        private List<string> _errors = new List<string>();
        private T _value;
        private bool _isValid = true;

        public List<IValidationRule<T>> Validations { get; } = new List<IValidationRule<T>>();

        public List<string> Errors
        {
            get => _errors;
            set => SetProperty(ref _errors, value, onChanged: () => OnPropertyChanged(nameof(FirstError)));
        }

        /// <summary>
        /// The message of the first failing rule, or null when all pass.
        /// </summary>
        public string FirstError => Errors.FirstOrDefault();

        public T Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid, value);
        }

        public bool Validate()
        {
            Errors = Validations.Where(v => !v.Check(Value)).Select(v => v.ValidationMessage).ToList();
            IsValid = !Errors.Any();
            return IsValid;
        }
    }
}
