namespace IxteRia.Mobile.Validations
{
    /// <summary>
    /// Fails for null, and for text that is empty or only white space.
    /// </summary>
    public class IsNotNullOrEmptyRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            return value is string text ? !string.IsNullOrWhiteSpace(text) : value != null;
        }
    }
}
