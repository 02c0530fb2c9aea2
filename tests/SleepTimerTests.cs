/*
 * Checks how SleepTimer derives its state from the clock and from a forced state.
 */
using System;
using App.Player;
using libmpv.Host;
using Xunit;

public class SleepTimerTests{
[Fact]
public void StateFollowsSchedule(){
var t = new SleepTimer();
var now = DateTime.Now;
Assert.False(t.doh());
// A start one hour ahead gives Paused. A past start gives Playing with no end or a future end. A
// window wholly in the past gives Stopped.
t.agu(now.AddHours(1), now.AddHours(2));
Assert.True(t.doh());
Assert.Equal(PlaybackState.Paused, t.doi());
t.agu(now.AddMinutes(-1), null);
Assert.Equal(PlaybackState.Playing, t.doi());
t.agu(now.AddMinutes(-1), now.AddHours(1));
Assert.Equal(PlaybackState.Playing, t.doi());
t.agu(now.AddMinutes(-2), now.AddMinutes(-1));
Assert.Equal(PlaybackState.Stopped, t.doi());
}

[Fact]
public void SetStateWinsUntilClearedOrRescheduled(){
var t = new SleepTimer();
var now = DateTime.Now;
t.agu(now.AddMinutes(-1), null);
// A forced state wins over a running schedule until a new schedule replaces it, and agu with no
// arguments clears everything.
t.agu(PlaybackState.Stopped);
Assert.Equal(PlaybackState.Stopped, t.doi());
t.agu(now.AddMinutes(-1), null);
Assert.Equal(PlaybackState.Playing, t.doi());
t.agu(PlaybackState.Stopped);
t.agu();
Assert.False(t.doh());
}
}
