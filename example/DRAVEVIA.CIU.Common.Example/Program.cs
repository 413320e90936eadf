using System;
using DRAVEVIA.CIU.Common;

namespace DRAVEVIA.CIU.Common.Example
{
    /// <summary>
    /// Prints the device identity from appsettings.config, then the linkup error text of each
    /// byte code given on the command line.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var settings = GlobalSettings.AppSettings;
            Console.WriteLine($"{settings.EqptId} {settings.EqptName}");

            foreach (var arg in args)
            {
                Console.WriteLine(settings.GetLinkupError(byte.Parse(arg)));
            }
        }
    }
}
