using System;
using System.Windows;
using System.Windows.Controls;

namespace App.Player{
public class SleepTimerPicker : UserControl{
readonly CheckBox sc = new CheckBox{Content = "Start"}, ec = new CheckBox{Content = "End"};
readonly DatePicker sd = new DatePicker(), ed = new DatePicker();
readonly ComboBox sh = Box(24), sm = Box(60), eh = Box(24), em = Box(60);
public event RoutedEventHandler Accepted, Cancelled;

public SleepTimerPicker(){
var ok = new Button{Content = "OK"};
var no = new Button{Content = "Cancel"};
ok.Click += (d, e) => Accepted?.Invoke(this, e);
no.Click += (d, e) => Cancelled?.Invoke(this, e);
Content = new StackPanel{Children = {Row(sc, sd, sh, sm), Row(ec, ed, eh, em), Row(ok, no)}};
}
static ComboBox Box(int d){
return new ComboBox{ItemsSource = Enumerable.Range(0, d)};
}
static StackPanel Row(params UIElement[] d){
var r = new StackPanel{Orientation = Orientation.Horizontal};
foreach(var c in d)r.Children.Add(c);
return r;
}

public bool dsk() => sc.IsChecked == true;
public bool dsi() => ec.IsChecked == true;
public DateTime dsg() => sd.SelectedDate.Value;
public DateTime dfn() => ed.SelectedDate.Value;
public int dsh() => sh.SelectedIndex;
public int dsj() => sm.SelectedIndex;
public int dfo() => eh.SelectedIndex;
public int dfp() => em.SelectedIndex;
public void dfm(){
var t = DateTime.Now;
sc.IsChecked = ec.IsChecked = false;
sd.SelectedDate = ed.SelectedDate = t.Date;
sh.SelectedIndex = eh.SelectedIndex = t.Hour;
sm.SelectedIndex = em.SelectedIndex = t.Minute;
}
}
}
