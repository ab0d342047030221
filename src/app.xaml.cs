using System.Windows;

namespace AppPark_1
{
    /// <summary>
    /// 提供 Application 特定的行為，以補充預設的 Application 類別。
    /// </summary>
    public partial class App : Application
    {
    }
}
