/*
 * Wraps the native mpv library behind one handle created in the constructor; every name and value
 * crosses to it as NUL-terminated UTF-8. Properties are read and written as strings through Get
 * and Set, and actions go through Command. Load also stores the player in MediaInfo.current, so
 * the static title lookup reads from whichever player loaded media last.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace libmpv.Host{
public enum PlaybackState{Playing, Paused, Stopped}
public enum RepeatMode{None, One, All}

public class SnapDataProvider{
public string File{get;}
public int Width{get;}
public int Height{get;}
public string FileWritten{get;set;}
public SnapDataProvider(string file, int width, int height){
File = file;
Width = width;
Height = height;
}
}

public static class MediaInfo{
internal static MpvPlayer current;
public static string ilnib(){
return current.Get("media-title");
}
}

public sealed class MpvPlayer : IDisposable{
[DllImport("mpv")] static extern IntPtr mpv_create();
[DllImport("mpv")] static extern int mpv_initialize(IntPtr handle);
[DllImport("mpv")] static extern void mpv_terminate_destroy(IntPtr handle);
[DllImport("mpv")] static extern void mpv_free(IntPtr d);
[DllImport("mpv")] static extern int mpv_set_option_string(IntPtr handle, byte[] name, byte[] data);
[DllImport("mpv")] static extern int mpv_set_property_string(IntPtr handle, byte[] name, byte[] data);
[DllImport("mpv")] static extern IntPtr mpv_get_property_string(IntPtr handle, byte[] name);
[DllImport("mpv")] static extern int mpv_command(IntPtr handle, IntPtr[] args);

readonly IntPtr handle;

/// <summary>
/// Options are set before mpv_initialize. A zero window handle selects the null video output, so no
/// window is needed; otherwise the handle is passed as a decimal string.
/// </summary>
public MpvPlayer(IntPtr wid){
handle = mpv_create();
if(wid == IntPtr.Zero){
mpv_set_option_string(handle, Utf8("vo"), Utf8("null"));
}else{
mpv_set_option_string(handle, Utf8("wid"), Utf8(wid.ToInt64().ToString(CultureInfo.InvariantCulture)));
}
mpv_initialize(handle);
}

static byte[] Utf8(string d){
return Encoding.UTF8.GetBytes(d + "\0");
}

/// <summary>
/// Returns null when mpv gives no string; otherwise it counts bytes up to the NUL, copies them,
/// releases the native buffer with mpv_free and decodes UTF-8.
/// </summary>
internal string Get(string name){
var p = mpv_get_property_string(handle, Utf8(name));
if(p == IntPtr.Zero)return null;
var n = 0;
while(Marshal.ReadByte(p, n) != 0)n++;
var b = new byte[n];
Marshal.Copy(p, b, 0, n);
mpv_free(p);
return Encoding.UTF8.GetString(b);
}

void Set(string name, object value){
// Invariant culture keeps numbers locale-independent, so 1.5 is always sent as "1.5".
mpv_set_property_string(handle, Utf8(name), Utf8(Convert.ToString(value, CultureInfo.InvariantCulture)));
}

void Command(params string[] args){
// Each argument is pinned so the collector cannot move it during the native call; a zero pointer
// ends the array, and the pins are freed after mpv_command returns.
var a = args.Select(d => GCHandle.Alloc(Utf8(d), GCHandleType.Pinned)).ToArray();
mpv_command(handle, a.Select(d => d.AddrOfPinnedObject()).Concat(new[]{IntPtr.Zero}).ToArray());
foreach(var p in a)p.Free();
}

public void Load(string file){
MediaInfo.current = this;
Command("loadfile", file);
}

public bool IsMediaLoaded => Get("path") != null;
public bool IsPlaying => IsMediaLoaded && Get("pause") == "no";
public void Play() => Set("pause", "no");
public void Pause() => Set("pause", "yes");

public void AddSubtitle(string file) => Command("sub-add", file);
public void RemoveSubtitle() => Command("sub-remove");

public long Contrast{set => Set("contrast", value);}
public long Brightness{set => Set("brightness", value);}
public long Saturation{set => Set("saturation", value);}
public long Hue{set => Set("hue", value);}

public RepeatMode RepeatMode{
// Both loop properties are written each time, so switching modes clears the other one: One gives
// loop-file inf, All gives loop-playlist inf, and None sets both to no.
set{
Set("loop-file", value == RepeatMode.One ? "inf" : "no");
Set("loop-playlist", value == RepeatMode.All ? "inf" : "no");
}
}

public bool IsRecording => !string.IsNullOrEmpty(Get("stream-record"));
public void StartRecording(string file) => Set("stream-record", file);
public void StopRecording() => Set("stream-record", "");

/// <summary>
/// If Get returns null for either size, Parse throws.
/// </summary>
public (long Width, long Height) InputVideoFrameDataResolution => (long.Parse(Get("width")), long.Parse(Get("height")));
public TimeSpan Time => TimeSpan.FromSeconds(double.Parse(Get("time-pos"), CultureInfo.InvariantCulture));

public Task GenSnapshotAsync(SnapDataProvider p){
return Task.Run(() => {
Directory.CreateDirectory(Path.GetDirectoryName(p.File));
Command("screenshot-to-file", p.File, "video");
p.FileWritten = p.File;
});
}

public void Dispose() => mpv_terminate_destroy(handle);
}
}
