using System.Windows;

namespace IxdaLiaSetup
{
    public partial class App : Application
    {
    }
}
