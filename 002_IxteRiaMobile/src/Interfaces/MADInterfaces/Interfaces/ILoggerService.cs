/*
 * Contract that logs API requests with their parameters, path, response and time string, and logs
 * cache requests by view and method.
 */
namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    public interface ILoggerService
    {
        void LogApiRequest(string viewName, string parameters, string requestpath, string response, string responseTime);

        void LogCacheRequest(string viewName, string methodName);
    }
}
