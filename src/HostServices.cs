/*
 * Shows a three-second toast at the bottom right of the work area, queues actions on the
 * application dispatcher, and wraps the WPF open-file dialog behind settable properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace AppHost{
public static class ToastService{
public static void aia(string d){
var w = new Window{Content = new TextBlock{Text = d, Margin = new Thickness(10)}, WindowStyle = WindowStyle.None, ResizeMode = ResizeMode.NoResize, SizeToContent = SizeToContent.WidthAndHeight, Topmost = true, ShowInTaskbar = false, ShowActivated = false};
// The position is set on Loaded because ActualWidth and ActualHeight are only known after layout.
w.Loaded += (s, e) => {
w.Left = SystemParameters.WorkArea.Right - w.ActualWidth;
w.Top = SystemParameters.WorkArea.Bottom - w.ActualHeight;
};
var t = new DispatcherTimer{Interval = TimeSpan.FromSeconds(3)};
t.Tick += (s, e) => {
// Stopping the timer first keeps it from ticking again after the window has closed.
t.Stop();
w.Close();
};
w.Show();
t.Start();
}
}
}

namespace App.Player{
public static class UiDispatcher{
public static void qp(Action d){
// BeginInvoke queues the action and returns without waiting for it to run.
Application.Current.Dispatcher.BeginInvoke(d);
}
}
}

namespace libmpv.VistaDialog{
public class VistaOpenFileDialog{
readonly Microsoft.Win32.OpenFileDialog o = new Microsoft.Win32.OpenFileDialog();
public bool Multiselect{set => o.Multiselect = value;}
public string Title{set => o.Title = value;}
public bool RestoreDirectory{set => o.RestoreDirectory = value;}
public string Filter{set => o.Filter = value;}
public string FileName => o.FileName;
public bool? ShowDialog(Window d) => o.ShowDialog(d);
}
}
