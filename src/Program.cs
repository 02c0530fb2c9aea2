/*
 * Runs the player page in a WPF window, with the first argument as media, and saves settings on
 * exit.
 */
using System;
using System.Windows;
using App.Player;

namespace App{
public static class Program{
[STAThread]
public static void Main(string[] args){
var a = new Application();
a.Exit += (d, e) => AppHost.SettingsStore.Instance.Save();
a.Run(new Window{Content = new MainPlayerPage(args.Length > 0 ? args[0] : null)});
}
}
}
