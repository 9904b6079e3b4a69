namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// Which password rules a password meets; all false for an empty one.
    /// </summary>
    public class PasswordValidatorResult
    {
        public bool HasOneLetter { get; set; }

        public bool HasOneCapitalLetter { get; set; }

        public bool HasOneNumber { get; set; }

        public bool HasEightCharacters { get; set; }
    }
}
