/*
 * Small WPF controls for the player page: a hosted WinForms panel that reports dropped files, a
 * text clock, a notification bar that a flag shows or collapses, and a flyout whose button raises
 * Closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace App.Player{
public class DroppedFileEventArgs : EventArgs{
readonly string file;
public DroppedFileEventArgs(string d){
file = d;
}
public string ayk(){
return file;
}
}

public class VideoView : WindowsFormsHost{
public event EventHandler<DroppedFileEventArgs> FileDropped;
public VideoView(){
var p = new System.Windows.Forms.Panel{AllowDrop = true};
p.DragEnter += (d, e) => e.Effect = System.Windows.Forms.DragDropEffects.Copy;
// Only the first path of a multi-file drop is reported.
p.DragDrop += (d, e) => FileDropped?.Invoke(this, new DroppedFileEventArgs(((string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop))[0]));
Child = p;
}
}

public class DigitalClock : TextBlock{
int h, m, s;
public int Hours{set{h = value; Show();}}
public int Minutes{set{m = value; Show();}}
public int Seconds{set{s = value; Show();}}
/// <summary>
/// Each setter redraws with two-digit fields, so hours 9, minutes 5 and seconds 7 show as 09:05:07.
/// </summary>
void Show(){
Text = $"{h:00}:{m:00}:{s:00}";
}
}

public class NotificationBar : ContentControl{
public bool IsActive{set => Visibility = value ? Visibility.Visible : Visibility.Collapsed;}
}

public class FlyoutPanel : UserControl{
public event RoutedEventHandler Closed;
public FlyoutPanel(){
var b = new Button{Content = "X", HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top};
b.Click += (d, e) => Closed?.Invoke(this, e);
Content = b;
}
}

public class OverlayController : UserControl{}
public class PlaylistView : UserControl{}
public class MediaInfoPanel : UserControl{}
public class SeekBarPanel : UserControl{}
}
