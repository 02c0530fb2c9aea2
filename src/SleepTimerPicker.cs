/*
 * Builds a start row and an end row, each with a check box, a date, an hour list and a minute
 * list, plus OK and Cancel buttons that raise Accepted and Cancelled. The accessors read the
 * choices back, and dfm resets them to the current time.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace App.Player{
public class SleepTimerPicker : UserControl{
readonly CheckBox startCheck = new CheckBox{Content = "Start"}, endCheck = new CheckBox{Content = "End"};
readonly DatePicker startDate = new DatePicker(), endDate = new DatePicker();
readonly ComboBox startHour = Box(24), startMinute = Box(60), endHour = Box(24), endMinute = Box(60);
public event RoutedEventHandler Accepted, Cancelled;

public SleepTimerPicker(){
var ok = new Button{Content = "OK"};
var cancel = new Button{Content = "Cancel"};
ok.Click += (d, e) => Accepted?.Invoke(this, e);
cancel.Click += (d, e) => Cancelled?.Invoke(this, e);
Content = new StackPanel{Children = {Row(startCheck, startDate, startHour, startMinute), Row(endCheck, endDate, endHour, endMinute), Row(ok, cancel)}};
}
/// <summary>
/// Items run from 0 to d minus 1, so a selected index equals the hour or minute it shows.
/// </summary>
static ComboBox Box(int d){
return new ComboBox{ItemsSource = Enumerable.Range(0, d)};
}
static StackPanel Row(params UIElement[] d){
var r = new StackPanel{Orientation = Orientation.Horizontal};
foreach(var c in d)r.Children.Add(c);
return r;
}

public bool dsk() => startCheck.IsChecked == true;
public bool dsi() => endCheck.IsChecked == true;
/// <summary>
/// Value throws when no date is selected.
/// </summary>
public DateTime dsg() => startDate.SelectedDate.Value;
public DateTime dfn() => endDate.SelectedDate.Value;
public int dsh() => startHour.SelectedIndex;
public int dsj() => startMinute.SelectedIndex;
public int dfo() => endHour.SelectedIndex;
public int dfp() => endMinute.SelectedIndex;
/// <summary>
/// Resets both rows together: at 14:37, both show today, hour 14 and minute 37, unchecked.
/// </summary>
public void dfm(){
var t = DateTime.Now;
startCheck.IsChecked = endCheck.IsChecked = false;
startDate.SelectedDate = endDate.SelectedDate = t.Date;
startHour.SelectedIndex = endHour.SelectedIndex = t.Hour;
startMinute.SelectedIndex = endMinute.SelectedIndex = t.Minute;
}
}
}
