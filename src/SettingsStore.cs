/*
 * Persists player settings as XML. The shared instance loads lazily from App\settings.xml under
 * the roaming application data folder on first access.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace AppHost{
public class SettingsStore{
static SettingsStore instance;
public static SettingsStore Instance => instance ?? (instance = Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "App", "settings.xml")));

string file;
public int RepeatMode{get;set;}
public double Contrast{get;set;}
public double Brightness{get;set;}
public double Saturation{get;set;}
public double Hue{get;set;}
public bool IsDigitalClock{get;set;}
public double PlaylistWidth{get;set;} = 300;
public string MediaLibrary{get;set;} = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);

/// <summary>
/// A missing file yields the defaults, a width of 300 and the Videos folder. file is assigned after
/// reading because XmlSerializer skips private fields.
/// </summary>
public static SettingsStore Load(string d){
var s = new SettingsStore();
if(File.Exists(d)){
using(var r = File.OpenRead(d))s = (SettingsStore)new XmlSerializer(typeof(SettingsStore)).Deserialize(r);
}
s.file = d;
return s;
}
public void Save(){
// Creates the folder first, so saving to a path in a new directory works.
Directory.CreateDirectory(Path.GetDirectoryName(file));
using(var w = File.Create(file))new XmlSerializer(typeof(SettingsStore)).Serialize(w, this);
}
}
}
