/*
 * Runs a WPF application with no main window. It shows two DorravioDialog messages, then asks a
 * confirmation. The answer picks which notification popup appears, and the app shuts down when
 * that popup closes.
 */
using System;
using System.Windows;
using Dorravio.Wpf.Controls;

namespace Example;

public static class Program
{
    [STAThread]
    public static void Main()
    {
        // No main window: the app lives until the popup closes.
        var app = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
        // The popup finds its badge brushes only in the application's resources.
        app.Resources.MergedDictionaries.Add(new ResourceDictionary
        {
            Source = new Uri("pack://application:,,,/Dorravio.Wpf.Controls;component/Themes/Generic.xaml")
        });
        // This handler runs inside Run, after the theme dictionary above has been merged.
        app.Startup += (_, _) =>
        {
            DorravioDialog.Show("Saved.");
            DorravioDialog.Show("Disk almost full.", "Storage", DorravioDialogType.Warning);
            var ok = DorravioDialog.Confirm("Delete the file?");

            // A true answer gives a Success popup, and false gives a Warning popup.
            var popup = ok
                ? new DorravioNotificationPopup("Deleted", "The file was deleted.", DorravioNotificationKind.Success)
                : new DorravioNotificationPopup("Cancelled", "The file was kept.", DorravioNotificationKind.Warning);
            // With OnExplicitShutdown set, this handler is the only thing that ends the app.
            popup.Closed += (_, _) => app.Shutdown();
            popup.Show();
        };
        app.Run();
    }
}
