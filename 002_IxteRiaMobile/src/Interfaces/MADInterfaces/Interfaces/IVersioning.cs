namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    /// <summary>
    /// Provides method for reading the AppVersion number from the underlying platforms's meta data
    /// </summary>
	public interface IVersioning
	{
        /// <summary>
        /// Reads the version string from platform metadata.
        /// </summary>
        string GetVersion();
    }
}
