/*
 * Contract with a single method that opens a URL given as a string.
 */
namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
  public  interface INativeBrowser
    {
        void OpenUrl(string url);
    }
}
