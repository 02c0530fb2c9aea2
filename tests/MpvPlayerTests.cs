/*
 * Drives a headless player against a generated test pattern to check pause, subtitles, picture and
 * repeat properties, recording, snapshot size and file-name cleaning.
 */
using System;
using System.IO;
using System.Threading;
using libmpv.Extensions;
using libmpv.Host;
using Xunit;

public class MpvPlayerTests{
static readonly string dir = Directory.CreateTempSubdirectory().FullName;

/// <summary>
/// The lavfi source produces a 320x240 picture at 25 frames per second. The wait allows up to 10
/// seconds for playback and a position to appear.
/// </summary>
static MpvPlayer Start(){
var p = new MpvPlayer(IntPtr.Zero);
p.Load("av://lavfi:testsrc=size=320x240:rate=25");
Assert.True(SpinWait.SpinUntil(() => p.IsPlaying && p.Get("time-pos") != null, 10000));
return p;
}

[Fact]
public void PlaysPausesAndSetsSubtitlePictureAndRepeat(){
using var p = Start();
Assert.True(p.IsMediaLoaded);
p.Pause();
Assert.False(p.IsPlaying);
var srt = Path.Combine(dir, "a.srt");
File.WriteAllText(srt, "1\n00:00:00,000 --> 00:01:00,000\nhello\n");
p.AddSubtitle(srt);
// A count of 2 means the video track plus the added subtitle.
Assert.True(SpinWait.SpinUntil(() => p.Get("track-list/count") == "2" && p.Get("current-tracks/sub/external-filename") == srt, 5000));
p.RemoveSubtitle();
Assert.True(SpinWait.SpinUntil(() => p.Get("track-list/count") == "1", 5000));
p.Contrast = 20;
Assert.Equal("20", p.Get("contrast"));
p.RepeatMode = RepeatMode.One;
Assert.Equal("inf", p.Get("loop-file"));
p.RepeatMode = RepeatMode.None;
Assert.Equal("no", p.Get("loop-file"));
}

[Fact]
public void RecordsToFileUntilStopped(){
using var p = Start();
var f = Path.Combine(dir, "r.mkv");
p.StartRecording(f);
Assert.True(p.IsRecording);
Assert.True(SpinWait.SpinUntil(() => File.Exists(f) && new FileInfo(f).Length > 0, 5000));
p.StopRecording();
Assert.False(p.IsRecording);
}

[Fact]
public async System.Threading.Tasks.Task SnapshotWritesFrameAsPng(){
using var p = Start();
Assert.True(SpinWait.SpinUntil(() => p.Time > TimeSpan.Zero, 5000));
Assert.NotEmpty(MediaInfo.ilnib());
var r = p.InputVideoFrameDataResolution;
// The snaps folder does not exist yet, so GenSnapshotAsync must create it.
var s = new SnapDataProvider(Path.Combine(dir, "snaps", "s.png"), (int)r.Width, (int)r.Height);
await p.GenSnapshotAsync(s);
var b = File.ReadAllBytes(s.FileWritten);
Assert.Equal("PNG", System.Text.Encoding.ASCII.GetString(b, 1, 3));
// PNG stores width and height big-endian at bytes 16 and 20; the low two bytes suffice here, so
// 320 reads as 0x01 then 0x40.
Assert.Equal((320, 240), (b[18] << 8 | b[19], b[22] << 8 | b[23]));
}

[Fact]
public void SafeFileNameKeepsLastPartAndReplacesForbidden(){
Assert.Equal("a b.mkv", @"C:\Videos\a b.mkv".SafeFileName());
Assert.Equal("Film_ what_", "Film: what?".SafeFileName());
}
}
