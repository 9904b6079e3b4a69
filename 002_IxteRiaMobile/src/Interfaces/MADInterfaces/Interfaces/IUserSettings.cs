namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    /// <summary>
    /// Provides method for setting and retrieving user settings
    /// </summary>
    public interface IUserSettings
    {
        /// <summary>
        /// Strings and bools are stored under separate setters.
        /// </summary>
        void SetStringSetting(string settingName, string value);

        /// <summary>
        /// Read the value back with the getter of the same type it was written with.
        /// </summary>
        string GetStringSetting(string settingName);

        /// <summary>
        /// Bool counterpart of the string setter.
        /// </summary>
        void SetBoolSetting(string settingName, bool value);

        /// <summary>
        /// Bool counterpart of the string getter.
        /// </summary>
        bool GetBoolSetting(string settingName);
    }
}
