using System.Globalization;
using System.Windows;

namespace AllPrice
{
    public partial class App : Application
    {
        public App()
        {
            // LoadTick parses prices with a comma as the decimal mark, on worker threads.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("ru-RU");
        }
    }
}
