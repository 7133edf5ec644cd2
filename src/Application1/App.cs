using System.Windows;

namespace WpfApplication38
{
    public partial class App : Application
    {
    }
}
