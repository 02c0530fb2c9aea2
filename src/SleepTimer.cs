/*
 * Holds an optional start time, an optional end time and an optional forced state, and doi reports
 * a forced state first.
 */
using System;
using libmpv.Host;

namespace App.Player{
public class SleepTimer{
DateTime? start;
DateTime? end;
PlaybackState? state;

public void agu(){
start = null;
end = null;
state = null;
}
public void agu(PlaybackState d){
state = d;
}
public void agu(DateTime d, DateTime? e){
start = d;
end = e;
state = null;
}
public bool doh(){
return start != null;
}
public PlaybackState doi(){
if(state != null)return state.Value;
var t = DateTime.Now;
// Comparisons against a null bound are false, so with no end playback is never Stopped, and with
// no start time the result is Playing.
if(t < start)return PlaybackState.Paused;
if(t >= end)return PlaybackState.Stopped;
return PlaybackState.Playing;
}
}
}
