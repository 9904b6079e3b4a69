/*
 * Each rule checks a value and holds its own message. The in modifier on T lets a rule for a base
 * type stand in for a rule on a derived type.
 */
namespace IxteRia.Mobile.Validations
{
    public interface IValidationRule<in T>
    {
        string ValidationMessage { get; set; }
        bool Check(T value);
    }

    public interface IValidity
    {
        bool IsValid { get; set; }
    }
}
