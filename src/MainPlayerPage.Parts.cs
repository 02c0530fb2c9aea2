/*
 * Code-behind for the player page. The constructor builds a sleep timer and two one-second
 * dispatcher timers, and it wires the picker, flyout and unload events. The load handler creates
 * the mpv player inside the hosted video panel, applies stored settings and starts any media given
 * at launch. Unloading sets chh and disposes the player. Recording writes into the media library
 * under a name built from the current media title.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using libmpv.Extensions;
using libmpv.Host;

namespace App.Player{
public sealed partial class MainPlayerPage{
internal MainPlayerPage cjg;
internal Grid cjh, cjt, cju, cjv, ckb, ckv, clq;
internal VideoView cji;
internal ContextMenu cjj;
internal MenuItem cjk, cjl, cjm, cjn, cjo, cjp, cjq, cjr, cjs;
internal Image cjw;
internal TextBlock cjx, ckd, cke, cku;
internal Button cjy, ckc, ckf, cky, cla, clb, clc, cld, cle, clg, cli, clo, clp;
internal Border cjz;
internal System.Windows.Shapes.Path cka, ckg, clf, clh;
internal TabItem ckh, ckl, ckp;
internal ComboBox cki, ckm, ckq;
internal DataGrid ckj, ckn, ckr;
internal DataGridTemplateColumn ckk, cko, cks;
internal NotificationBar ckt, cly;
internal Slider ckw, ckx, clk, cll, clm, cln;
internal StackPanel ckz;
internal Popup clj;
internal DigitalClock clr;
internal OverlayController cls;
internal PlaylistView clt;
internal MediaInfoPanel clu;
internal SeekBarPanel clv;
internal SleepTimerPicker clw;
internal FlyoutPanel clx;

private MpvPlayer cgw;
private SleepTimer bm;
private DispatcherTimer chf, chb;
private Window chg;
private bool chh, cje, clz;
private readonly string media;
private string message;

/// <summary>
/// The media path may be null, in which case the load handler starts nothing.
/// </summary>
public MainPlayerPage(string media){
InitializeComponent();
this.media = media;
bm = new SleepTimer();
chf = new DispatcherTimer{Interval = TimeSpan.FromSeconds(1)};
chf.Tick += OnTimerElapsed;
chb = new DispatcherTimer{Interval = TimeSpan.FromSeconds(1)};
chb.Tick += (d, e) => {
var t = DateTime.Now;
clr.Hours = t.Hour;
clr.Minutes = t.Minute;
clr.Seconds = t.Second;
};
clw.Accepted += OnTimerPickerAccepted;
clw.Cancelled += OnTimerPickerCancelled;
clx.Closed += OnFlyoutClose;
Unloaded += (d, e) => dry();
}

public string NotificationMessage{
get => message;
// Raises the change notification on every assignment, even when the value is unchanged.
set{
message = value;
OnPropertyChanged(nameof(NotificationMessage));
}
}
public bool TogglePlaylist{get; set;}
public string SnapFolder => @"\Snapshots\";

private Storyboard dro(string d){
// FindResource throws when no resource has the given key.
return (Storyboard)FindResource(d);
}
private void dry(){
chh = true;
cgw?.Dispose();
}

/// <summary>
/// chg and cgw are first assigned here, so cmh, cma(RepeatMode) and the recording code depend on
/// this handler having run. The repeat mode is applied before any media loads, and Play clears
/// pause so playback starts at once.
/// </summary>
private void cma(object d, RoutedEventArgs e){
chg = Window.GetWindow(this);
cgw = new MpvPlayer(cji.Child.Handle);
cji.FileDropped += OnSubtitleFileDropped;
cma((RepeatMode)AppHost.SettingsStore.Instance.RepeatMode);
clk.Value = AppHost.SettingsStore.Instance.Contrast;
cll.Value = AppHost.SettingsStore.Instance.Brightness;
clm.Value = AppHost.SettingsStore.Instance.Saturation;
cln.Value = AppHost.SettingsStore.Instance.Hue;
if(media != null){
cgw.Load(media);
cgw.Play();
}
}
private void cma(RepeatMode d){
cgw.RepeatMode = d;
}
private void cmp(object d, EventArgs e){
cjz.Visibility = Visibility.Collapsed;
}
private void cmq(object d, EventArgs e){
ckb.Visibility = Visibility.Collapsed;
cjz.Visibility = Visibility.Visible;
// The storyboard key comes from Localizer.avw, and the margin then animates to zero over 300 ms.
dro(Localizer.avw(1201109604)).Begin(cjz);
cjz.BeginAnimation(MarginProperty, new ThicknessAnimation(new Thickness(0), TimeSpan.FromMilliseconds(300)));
TogglePlaylist = false;
}
private void cmh(object d, MouseButtonEventArgs e){
// DragMove works only while the left mouse button is held down.
chg.DragMove();
}

private void cnd(){
cku.Visibility = Visibility.Collapsed;
}
private void cne(){
cku.Visibility = Visibility.Visible;
}
private void cnf(){
// Passes a null sender to the stop-recording handler.
OnStopRecordingClick(null, new RoutedEventArgs());
}
/// <summary>
/// Starts a recording only when none is active, but always updates the menu check, the bar and the
/// icon colour. The name joins the cleaned title, a 14-digit local timestamp and .mkv, so "Film:
/// what?" becomes Film_ what_ followed by those digits and .mkv.
/// </summary>
private void cng(){
if(!cgw.IsRecording){
cgw.StartRecording(Path.Combine(AppHost.SettingsStore.Instance.MediaLibrary, MediaInfo.ilnib().SafeFileName() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mkv"));
}
cjn.IsChecked = true;
ckt.IsActive = true;
clh.Fill = Brushes.Red;
}

private void cma(object d, TextCompositionEventArgs e){}
private void cmb(object d, TextCompositionEventArgs e){}
private void cmc(object d, TextCompositionEventArgs e){}
private void cme(object d, KeyEventArgs e){}
private void cmf(object d, MouseButtonEventArgs e){}
private void cmg(object d, MouseButtonEventArgs e){}
private void cmk(object d, RoutedEventArgs e){}
private void cml(object d, RoutedEventArgs e){}
private void cmm(object d, RoutedEventArgs e){}
private void cmn(object d, RoutedEventArgs e){}
private void cmo(object d, RoutedEventArgs e){}
private void cmr(object d, RoutedEventArgs e){}
private void cms(object d, RoutedEventArgs e){}
private void cmt(object d, RoutedEventArgs e){}
private void cmu(object d, RoutedEventArgs e){}
private void cmv(object d, RoutedEventArgs e){}
private void cmw(object d, RoutedEventArgs e){}
private void cmx(object d, RoutedEventArgs e){}
private void cmy(object d, RoutedEventArgs e){}
private void cmz(object d, RoutedEventArgs e){}
private void cna(object d, RoutedEventArgs e){}
private void cnb(object d, RoutedEventArgs e){}
private void cnc(object d, RoutedEventArgs e){}
private void cnd(object d, RoutedEventArgs e){}
private void cne(object d, RoutedEventArgs e){}
private void cnf(object d, RoutedEventArgs e){}
}
}
