using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using libmpv.Extensions;
using System.ComponentModel;
using libmpv.Host;

namespace App.Player{
public sealed partial class MainPlayerPage : Page, INotifyPropertyChanged, IComponentConnector{
~MainPlayerPage(){if(!chh)dry();}
private void OnLoadSubtitleClick(object d, RoutedEventArgs e){
if(cgw != null && cgw.IsMediaLoaded){
var o = new libmpv.VistaDialog.VistaOpenFileDialog{Multiselect = false};

o.Title = Localizer.avw(1201109954);
o.RestoreDirectory = true;
o.Filter = Localizer.avw(1201109934);

if(o.ShowDialog(Application.Current.MainWindow).Value){
var newfile = o.FileName;
cgw.RemoveSubtitle();
cgw.AddSubtitle(newfile);
NotificationMessage = Localizer.avw(1201107810) + newfile.SafeFileName();
}
}
}

private void OnTimerElapsed(object d, EventArgs e){
if(!bm.doh()){
chf.Stop();
UiDispatcher.qp(cnd);
}else{
switch(bm.doi()){
case PlaybackState.Paused:
UiDispatcher.qp(cne);
return;
case PlaybackState.Stopped:
UiDispatcher.qp(cnf);
return;
}
UiDispatcher.qp(cng);
}
}
private void OnRepeatModeClick(object d, RoutedEventArgs e){
switch(AppHost.SettingsStore.Instance.RepeatMode){
case (int)RepeatMode.None:
cma(RepeatMode.One);
AppHost.SettingsStore.Instance.RepeatMode = (int)RepeatMode.One;
clf.Data = (Geometry) FindResource(Localizer.avw(1201107561));
NotificationMessage = Localizer.avw(1201109869);
AppHost.ToastService.aia(Localizer.avw(1201109882));
break;
case (int)RepeatMode.One:
cma(RepeatMode.All);
AppHost.SettingsStore.Instance.RepeatMode = (int)RepeatMode.All;
clf.Data = (Geometry) FindResource(Localizer.avw(1201107568));
NotificationMessage = Localizer.avw(1201109805);
AppHost.ToastService.aia(Localizer.avw(1201109818));
break;
default:
cma(RepeatMode.None);
AppHost.SettingsStore.Instance.RepeatMode = (int)RepeatMode.None;
clf.Data = (Geometry) FindResource(Localizer.avw(1201107614));
NotificationMessage = Localizer.avw(1201109741);
AppHost.ToastService.aia(Localizer.avw(1201109754));
break;
}
}
private void OnRecordButtonClick(object d, RoutedEventArgs e){
if(cgw.IsPlaying && !cgw.IsRecording){
OnShowTimerPickerClick(null,new RoutedEventArgs());
}else if(cgw.IsPlaying && cgw.IsRecording){
OnStopRecordingClick(null,new RoutedEventArgs());
}
}
private void OnTimerPickerCancelled(object d, RoutedEventArgs e){
dro(Localizer.avw(1201108438)).Clone().Begin(clw);
if(!clw.dsk()){
chf.Stop();
cku.Visibility = Visibility.Collapsed;
bm.agu();
}
if(!clw.dsi()){
bm.agu(PlaybackState.Stopped);
}
}

private void OnTimerPickerAccepted(object d, RoutedEventArgs e){
dro(Localizer.avw(1201108438)).Clone().Begin(clw);

DateTime startDate = clw.dsg();
DateTime endDate = clw.dfn();
if(chf.IsEnabled){
chf.Stop();
cku.Visibility = Visibility.Collapsed;
bm.agu();
}
DateTime now = DateTime.Now;
DateTime? end = null;
if(clw.dsi()){
if(endDate.Date.AddHours(clw.dfo()).AddMinutes(clw.dfp()) > now)
end = new DateTime(endDate.Year, endDate.Month, endDate.Day, clw.dfo(), clw.dfp(), 0);
}
if(clw.dsk()){
if(startDate.Date.AddHours(clw.dsh()).AddMinutes(clw.dsj() + 1) > now){
var start = new DateTime(startDate.Year, startDate.Month, startDate.Day, clw.dsh(), clw.dsj(), 0);
bm.agu(start, end);
cku.Text = string.Format(Localizer.avw(1201109677),start.ToString(CultureInfo.InvariantCulture));
chf.Start();
cku.Visibility = Visibility.Visible;
}else if(end != null){
bm.agu(now, end);
cku.Visibility = Visibility.Visible;
chf.Start();
}
}
}

private void OnShowTimerPickerClick(object d, RoutedEventArgs e){
if(cgw.IsPlaying && !cgw.IsRecording){
if(!chf.IsEnabled){
clw.dfm();
bm.agu();
}
dro(Localizer.avw(1201109690)).Clone().Begin(clw);
}
}
private void OnShowFlyoutClick(object d, RoutedEventArgs e){
if(cgw.IsMediaLoaded){
dro(Localizer.avw(1201109690)).Clone().Begin(clx);
}
}
private void OnFlyoutClose(object d, RoutedEventArgs e){
dro(Localizer.avw(1201108438)).Clone().Begin(clx);
}


private void OnSubtitleFileDropped(object d, DroppedFileEventArgs e){
if(cgw.IsPlaying)
if(e.ayk().Any()){
cgw.RemoveSubtitle();
cgw.AddSubtitle(e.ayk());
}
}

private void OnStopRecordingClick(object d, RoutedEventArgs e){
cjn.IsChecked = false;
ckt.IsActive = false;
cku.Visibility = Visibility.Collapsed;
if(cgw.IsPlaying && cgw.IsRecording){
cgw.StopRecording();
NotificationMessage = Localizer.avw(1201109663);
clh.Fill = (Brush) FindResource(Localizer.avw(1201093873));
}
chf.Stop();
if(bm.doh())bm.agu();
}

private void OnToggleAdjustPopupClick(object d, RoutedEventArgs e){
clj.IsOpen = !clj.IsOpen;
}

private void OnContrastChanged(object d, RoutedPropertyChangedEventArgs<double> e){
cgw.Contrast = (long)e.NewValue;
AppHost.SettingsStore.Instance.Contrast = e.NewValue;
}
private void OnBrightnessChanged(object d, RoutedPropertyChangedEventArgs<double> e){
cgw.Brightness = (long)e.NewValue;
AppHost.SettingsStore.Instance.Brightness = e.NewValue;
}
private void OnSaturationChanged(object d, RoutedPropertyChangedEventArgs<double> e){
cgw.Saturation = (long)e.NewValue;
AppHost.SettingsStore.Instance.Saturation = e.NewValue;
}
private void OnHueChanged(object d, RoutedPropertyChangedEventArgs<double> e){
cgw.Hue = (long)e.NewValue;
AppHost.SettingsStore.Instance.Hue = e.NewValue;
}

private void OnResetContrastClick(object d, RoutedEventArgs e){
cgw.Contrast = 0;
clk.Value = 0;
AppHost.SettingsStore.Instance.Contrast = 0;
}
private void OnResetBrightnessClick(object d, RoutedEventArgs e){
cgw.Brightness = 0;
cll.Value = 0;
AppHost.SettingsStore.Instance.Brightness = 0;
}
private void OnResetSaturationClick(object d, RoutedEventArgs e){
cgw.Saturation = 0;
clm.Value = 0;
AppHost.SettingsStore.Instance.Saturation = 0;
}
private void OnResetHueClick(object d, RoutedEventArgs e){
cgw.Hue = 0;
cln.Value = 0;
AppHost.SettingsStore.Instance.Hue = 0;
}

private void OnPlaylistTabMouseDown(object d, MouseButtonEventArgs e){
if(ckb.Visibility != Visibility.Visible)TogglePlaylistPanel();
}
private void TogglePlaylistPanel(){
if (ckb.Visibility != Visibility.Visible)
{
var glowAnimation = dro(Localizer.avw(1201079997)).Clone();
glowAnimation.Completed += cmp;
glowAnimation.Begin(cjz);
var animation = new ThicknessAnimation(new Thickness(0, 0, -40, 0), TimeSpan.FromMilliseconds(300));
cjz.BeginAnimation(MarginProperty, animation);

ckb.Visibility = Visibility.Visible;
dro(Localizer.avw(1201109604)).Begin(ckb);
var animation2 = new ThicknessAnimation(new Thickness(0), TimeSpan.FromMilliseconds(300));
ckb.BeginAnimation(MarginProperty, animation2);

Cursor = Cursors.Arrow;

NotificationMessage = Localizer.avw(1201109580);

TogglePlaylist = true;
}
else
{
OnClosePlaylistClick(null, new RoutedEventArgs());
}
}
private void OnPlaylistMenuClick(object d, RoutedEventArgs e){
TogglePlaylistPanel();
}
private void OnDigitalClockMenuClick(object d, RoutedEventArgs e){
AppHost.SettingsStore.Instance.IsDigitalClock = !AppHost.SettingsStore.Instance.IsDigitalClock;
if(AppHost.SettingsStore.Instance.IsDigitalClock){
if(cjn.IsChecked){
ckt.Margin = new Thickness(0, 95, 30, 0);
cku.Margin = new Thickness(0, 160, 30, 0);
}
var datetime = DateTime.Now;
clr.Hours = datetime.Hour;
clr.Minutes = datetime.Minute;
clr.Seconds = datetime.Second;

chb.Start();
clr.Visibility = Visibility.Visible;
}else{
chb.Stop();
clr.Visibility = Visibility.Collapsed;
ckt.Margin = new Thickness(0, 55, 30, 0);
cku.Margin = new Thickness(0, 120, 30, 0);
}
}
private async void OnSnapshotClick(object d, RoutedEventArgs e){
NotificationMessage = Localizer.avw(1201109526);

var wasPlaying = cgw.IsPlaying;
if(wasPlaying)
cgw.Pause();

var resolution = cgw.InputVideoFrameDataResolution;
var snaptime = cgw.Time.ToString("hhmmss", CultureInfo.InvariantCulture);
var snapshotPath = AppHost.SettingsStore.Instance.MediaLibrary + SnapFolder + DateTime.Now.ToString("yyyyMMdd") + Localizer.avw(1201093832) + MediaInfo.ilnib().SafeFileName() + snaptime + Localizer.avw(1201109929);
var sdprov = new SnapDataProvider(snapshotPath, (int)resolution.Width, (int)resolution.Height);
await cgw.GenSnapshotAsync(sdprov);

if(wasPlaying)
cgw.Play();

NotificationMessage = Localizer.avw(1201109511) + sdprov.FileWritten.SafeFileName();
}
private void OnClosePlaylistClick(object d, RoutedEventArgs e){
var glowAnimation = dro(Localizer.avw(1201079997)).Clone();
glowAnimation.Completed += cmq;
glowAnimation.Begin(ckb);
var animation = new ThicknessAnimation(new Thickness(0, 0, -AppHost.SettingsStore.Instance.PlaylistWidth, 0), TimeSpan.FromMilliseconds(300));
ckb.BeginAnimation(MarginProperty, animation);

NotificationMessage = Localizer.avw(1201109595);
}

private void OnPageSizeChanged(object d, SizeChangedEventArgs e){
var newsize = e.NewSize.Width;
ckz.Margin = newsize >= 770 ? new Thickness(0, 0, 0, 10) : new Thickness(0, 0, newsize / 10, 10);
cle.Visibility = newsize < 640 ? Visibility.Collapsed : Visibility.Visible;
clg.Visibility = newsize < 555 ? Visibility.Collapsed : Visibility.Visible;
cli.Visibility = newsize < 475 ? Visibility.Collapsed : Visibility.Visible;
clo.Visibility = newsize < 395 ? Visibility.Collapsed : Visibility.Visible;
clp.Visibility = newsize < 305 ? Visibility.Collapsed : Visibility.Visible;

cky.Visibility = newsize < 580 ? Visibility.Collapsed : Visibility.Visible;
ckx.Visibility = newsize < 480 ? Visibility.Collapsed : Visibility.Visible;
}
private void OnResizeGripMouseDown(object d, MouseButtonEventArgs e)
{
var grid = d as Grid;
if (grid == null) return;
cje = true;
grid.CaptureMouse();
}
private void OnResizeGripMouseUp(object d, MouseButtonEventArgs e)
{
var grid = d as Grid;
if (grid == null) return;
cje = false;
grid.ReleaseMouseCapture();
}
private void OnResizeGripMouseMove(object d, MouseEventArgs e)
{
if (!cje) return;
var grid = d as Grid;
if (grid == null) return;
var position = e.GetPosition(chg);
double x = position.X;
double y = position.Y;
grid.CaptureMouse();
x = x + 5;
if (x > 5)
chg.Width = x;
y = y + 5;
if (y > 5)
chg.Height = y;
}
#region INotifyPropertyChanged
public event PropertyChangedEventHandler PropertyChanged;

protected void OnPropertyChanged(string d){
PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(d));
}
#endregion INotifyPropertyChanged

[DebuggerNonUserCode]
[System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
public void InitializeComponent(){
if(clz) return;
clz = true;
var resourceLocater = new Uri(Localizer.avw(1201109543), UriKind.Relative);
Application.LoadComponent(this, resourceLocater);
}

[System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
[DebuggerNonUserCode]
internal Delegate CreateEventDelegate(Type delegateType, string handler){
return Delegate.CreateDelegate(delegateType, this, handler);
}

[System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
[DebuggerNonUserCode]
[EditorBrowsable(EditorBrowsableState.Never)]
void IComponentConnector.Connect(int connectionId, object target){
switch(connectionId){
case 1:
cjg = (MainPlayerPage)target;
cjg.PreviewKeyDown += new KeyEventHandler(cme);
cjg.SizeChanged += new SizeChangedEventHandler(OnPageSizeChanged);
break;
case 2:
cjh = (Grid)target;
break;
case 3:
cji = (VideoView)target;
((FrameworkElement)cji).Loaded += new RoutedEventHandler(cma);
break;
case 4:
cjj = (ContextMenu)target;
break;
case 5:
((MenuItem)target).Click += new RoutedEventHandler(cmz);
break;
case 6:
((MenuItem)target).Click += new RoutedEventHandler(cna);
break;
case 7:
cjk = (MenuItem)target;
cjk.Click += new RoutedEventHandler(cnb);
break;
case 8:
((MenuItem)target).Click += new RoutedEventHandler(cml);
break;
case 9:
((MenuItem)target).Click += new RoutedEventHandler(cmo);
break;
case 10:
((MenuItem)target).Click += new RoutedEventHandler(cmp);
break;
case 11:
((MenuItem)target).Click += new RoutedEventHandler(cnf);
break;
case 12:
cjl = (MenuItem)target;
break;
case 13:
case 14:
case 15:
case 16:
case 17:
case 18:
case 19:
case 20:
case 21:
case 22:
((MenuItem)target).Click += new RoutedEventHandler(cnc);
break;
case 23:
((MenuItem)target).Click += new RoutedEventHandler(cnd);
break;
case 24:
cjm = (MenuItem)target;
break;
case 25:
cjn = (MenuItem)target;
cjn.Click += new RoutedEventHandler(OnShowTimerPickerClick);
break;
case 26:
((MenuItem)target).Click += new RoutedEventHandler(OnStopRecordingClick);
break;
case 27:
cjo = (MenuItem)target;
break;
case 28:
cjp = (MenuItem)target;
break;
case 29:
cjq = (MenuItem)target;
break;
case 30:
((MenuItem)target).Click += new RoutedEventHandler(OnLoadSubtitleClick);
break;
case 31:
cjr = (MenuItem)target;
break;
case 32:
((MenuItem)target).Click += new RoutedEventHandler(cne);
break;
case 33:
((MenuItem)target).Click += new RoutedEventHandler(OnPlaylistMenuClick);
break;
case 34:
((MenuItem)target).Click += new RoutedEventHandler(OnDigitalClockMenuClick);
break;
case 35:
cjs = (MenuItem)target;
cjs.Click += new RoutedEventHandler(OnShowFlyoutClick);
break;
case 36:
((MenuItem)target).Click += new RoutedEventHandler(cms);
break;
case 37:
((MenuItem)target).Click += new RoutedEventHandler(cmr);
break;
case 38:
cjt = (Grid)target;
break;
case 39:
cju = (Grid)target;
break;
case 40:
cjv = (Grid)target;
cjv.MouseLeftButtonDown += new MouseButtonEventHandler(cmh);
break;
case 41:
cjw = (Image)target;
break;
case 42:
cjx = (TextBlock)target;
break;
case 43:
cjy = (Button)target;
cjy.Click += new RoutedEventHandler(OnTimerElapsed);
break;
case 44:
cjz = (Border)target;
cjz.MouseLeftButtonDown += new MouseButtonEventHandler(OnPlaylistTabMouseDown);
break;
case 45:
cka = (System.Windows.Shapes.Path)target;
break;
case 46:
ckb = (Grid)target;
break;
case 47:
ckc = (Button)target;
ckc.Click += new RoutedEventHandler(OnClosePlaylistClick);
break;
case 48:
ckd = (TextBlock)target;
break;
case 49:
cke = (TextBlock)target;
break;
case 50:
ckf = (Button)target;
ckf.Click += new RoutedEventHandler(OnSnapshotClick);
break;
case 51:
ckg = (System.Windows.Shapes.Path)target;
break;
case 52:
ckh = (TabItem)target;
break;
case 53:
cki = (ComboBox)target;
cki.PreviewTextInput += new TextCompositionEventHandler(cma);
break;
case 54:
ckj = (DataGrid)target;
break;
case 55:
((MenuItem)target).Click += new RoutedEventHandler(cmz);
break;
case 56:
((MenuItem)target).Click += new RoutedEventHandler(cmt);
break;
case 57:
((MenuItem)target).Click += new RoutedEventHandler(cmu);
break;
case 58:
ckk = (DataGridTemplateColumn)target;
break;
case 59:
ckl = (TabItem)target;
break;
case 60:
ckm = (ComboBox)target;
ckm.PreviewTextInput += new TextCompositionEventHandler(cmb);
break;
case 61:
ckn = (DataGrid)target;
break;
case 62:
((MenuItem)target).Click += new RoutedEventHandler(cmv);
break;
case 63:
((MenuItem)target).Click += new RoutedEventHandler(cmw);
break;
case 64:
cko = (DataGridTemplateColumn)target;
break;
case 65:
ckp = (TabItem)target;
break;
case 66:
ckq = (ComboBox)target;
ckq.PreviewTextInput += new TextCompositionEventHandler(cmc);
break;
case 67:
ckr = (DataGrid)target;
break;
case 68:
((MenuItem)target).Click += new RoutedEventHandler(cmx);
break;
case 69:
((MenuItem)target).Click += new RoutedEventHandler(cmy);
break;
case 70:
cks = (DataGridTemplateColumn)target;
break;
case 71:
ckt = (NotificationBar)target;
break;
case 72:
cku = (TextBlock)target;
break;
case 73:
ckv = (Grid)target;
break;
case 74:
ckw = (Slider)target;
ckw.PreviewMouseDown += new MouseButtonEventHandler(cmf);
ckw.PreviewMouseUp += new MouseButtonEventHandler(cmg);
break;
case 75:
ckx = (Slider)target;
break;
case 76:
cky = (Button)target;
cky.Click += new RoutedEventHandler(cmk);
break;
case 77:
ckz = (StackPanel)target;
break;
case 78:
cla = (Button)target;
cla.Click += new RoutedEventHandler(cmn);
break;
case 79:
clb = (Button)target;
clb.Click += new RoutedEventHandler(cml);
break;
case 80:
clc = (Button)target;
clc.Click += new RoutedEventHandler(cmm);
break;
case 81:
cld = (Button)target;
cld.Click += new RoutedEventHandler(cmo);
break;
case 82:
cle = (Button)target;
cle.Click += new RoutedEventHandler(OnRepeatModeClick);
break;
case 83:
clf = (System.Windows.Shapes.Path)target;
break;
case 84:
clg = (Button)target;
clg.Click += new RoutedEventHandler(OnRecordButtonClick);
break;
case 85:
clh = (System.Windows.Shapes.Path)target;
break;
case 86:
cli = (Button)target;
cli.Click += new RoutedEventHandler(OnToggleAdjustPopupClick);
break;
case 87:
clj = (Popup)target;
break;
case 88:
clk = (Slider)target;
clk.ValueChanged += new RoutedPropertyChangedEventHandler<double>(OnContrastChanged);
break;
case 89:
((Button)target).Click += new RoutedEventHandler(OnResetContrastClick);
break;
case 90:
cll = (Slider)target;
cll.ValueChanged += new RoutedPropertyChangedEventHandler<double>(OnBrightnessChanged);
break;
case 91:
((Button)target).Click += new RoutedEventHandler(OnResetBrightnessClick);
break;
case 92:
clm = (Slider)target;
clm.ValueChanged += new RoutedPropertyChangedEventHandler<double>(OnSaturationChanged);
break;
case 93:
((Button)target).Click += new RoutedEventHandler(OnResetSaturationClick);
break;
case 94:
cln = (Slider)target;
cln.ValueChanged += new RoutedPropertyChangedEventHandler<double>(OnHueChanged);
break;
case 95:
((Button)target).Click += new RoutedEventHandler(OnResetHueClick);
break;
case 96:
clo = (Button)target;
clo.Click += new RoutedEventHandler(cmq);
break;
case 97:
clp = (Button)target;
clp.Click += new RoutedEventHandler(cmp);
break;
case 98:
clq = (Grid)target;
clq.MouseLeftButtonDown += new MouseButtonEventHandler(OnResizeGripMouseDown);
clq.MouseLeftButtonUp += new MouseButtonEventHandler(OnResizeGripMouseUp);
clq.MouseMove += new MouseEventHandler(OnResizeGripMouseMove);
break;
case 99:
clr = (DigitalClock)target;
break;
case 100:
cls = (OverlayController)target;
break;
case 101:
clt = (PlaylistView)target;
break;
case 102:
clu = (MediaInfoPanel)target;
break;
case 103:
clv = (SeekBarPanel)target;
break;
case 104:
clw = (SleepTimerPicker)target;
break;
case 105:
clx = (FlyoutPanel)target;
break;
case 106:
cly = (NotificationBar)target;
break;
default:
clz = true;
break;
}
}
}
}
