using System;
using libmpv.Host;

namespace App.Player{
public class SleepTimer{
DateTime? s;
DateTime? n;
PlaybackState? f;

public void agu(){
s = null;
n = null;
f = null;
}
public void agu(PlaybackState d){
f = d;
}
public void agu(DateTime d, DateTime? e){
s = d;
n = e;
f = null;
}
public bool doh(){
return s != null;
}
public PlaybackState doi(){
if(f != null)return f.Value;
var t = DateTime.Now;
if(t < s)return PlaybackState.Paused;
if(t >= n)return PlaybackState.Stopped;
return PlaybackState.Playing;
}
}
}
