// Stand-in for the Microsoft.AppCenter package: starting the service only writes a console line.
using System;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
            Console.WriteLine($"[AppCenter] Start: {string.Join(", ", services.Select(s => s.Name))}");
        }
    }
}
