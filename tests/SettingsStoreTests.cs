/*
 * Round-trips settings through a file in a fresh temporary folder.
 */
using System.IO;
using AppHost;
using Xunit;

public class SettingsStoreTests{
[Fact]
public void SavedValuesReadBackAndMissingFileGivesDefaults(){
// The sub folder does not exist, so Load returns defaults and Save must create it.
var f = Path.Combine(Directory.CreateTempSubdirectory().FullName, "sub", "settings.xml");
var s = SettingsStore.Load(f);
Assert.Equal((0, 0.0, false, 300.0), (s.RepeatMode, s.Contrast, s.IsDigitalClock, s.PlaylistWidth));
s.RepeatMode = 2;
s.Hue = -15;
s.IsDigitalClock = true;
s.MediaLibrary = "lib";
s.Save();
var r = SettingsStore.Load(f);
// PlaylistWidth was never set, so 300 confirms that the default survives the round trip.
Assert.Equal((2, -15.0, true, 300.0, "lib"), (r.RepeatMode, r.Hue, r.IsDigitalClock, r.PlaylistWidth, r.MediaLibrary));
}
}
