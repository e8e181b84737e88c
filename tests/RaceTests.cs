// What the player does in a race: track choice, driving, 4WD and chains, the timer, checkpoints, the
// finish and the leaderboard; then the rules they rest on: the timer's stops, the penalty, the prize bands.
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : Game
{
    /// <summary>
    /// Opening, closing and reopening the track panel comes first, so the chosen track is started
    /// from a reopened panel.
    /// </summary>
    [Fact]
    public void TrackChoiceStartsTheTrackOnItsDifficulty()
    {
        movecar.ShowPanel();
        Assert.True(Shown("PanelVibortrass"));
        movecar.CloseVibortrass();
        Assert.False(Shown("PanelVibortrass"));
        movecar.ShowPanel();
        // Choosing track 4 opens that track's own panel, and the difficulty is set from there
        // before the track is started.
        movecar.ViborUrovnyaSlognosti(4);
        Assert.True(Shown("PanelVTrassa4"));
        movecar.UrovenSlognosti(3);
        Assert.Equal(3, Main.Us);
        movecar.Gotrassa(4);
        Assert.True(Shown("trassaprefab4"));
        Assert.False(Shown("PanelVTrassa4"));
        Assert.False(Shown("PanelVibortrass"));
        Assert.False(Shown("PanelMagazin"));
        Assert.True(Shown("GazButton"));
        Assert.True(Shown("TormozButton"));
        Assert.Equal(4, Main.Trassa);
        // Starting track 4 sets NT4 to 1, and after going back to the garage the object of the
        // same name is shown.
        Assert.Equal(1, Main.NT4);
        movecar.VGARAGE();
        Assert.True(Shown("NT4"));
    }

    [Fact]
    public void PedalsDriveTheBackWheelWithinItsSpeeds()
    {
        // Index 1 of the car's wheel joints is the one this test treats as the back wheel; index 0
        // is the one whose torque the 4WD test checks.
        WheelJoint2D back = Car.GetComponents<WheelJoint2D>()[1];
        movecar.Gotrassa(1);
        movecar.Acceler();
        Frames(400);
        // After 400 frames of gas the motor holds at -1500, the same value the chains test shows
        // as the default Maxspeed.
        Assert.Equal(-1500, back.motor.motorSpeed);
        // The speed reading is the motor speed over 13.3: 1500 / 13.3 ≈ 112.78. The needle angle
        // is 360 minus 1.166 times that, about 228.5 degrees, and the engine pitch is 1500 / 700 ≈
        // 2.143.
        Assert.Equal(1500 / 13.3f, movecar.speed, 3);
        Assert.Equal(360 - 1500 / 13.3f * 1.166f, Scenes.objects["strelka"].transform.localEulerAngles.z, 1);
        Assert.Equal(1500 / 700f, Car.GetComponents<AudioSource>()[0].pitch, 3);
        movecar.Deacceler();
        Frames(50);
        // Fifty frames after the gas is released, the speed has dropped from about 112.8 to
        // between 90 and 91.
        Assert.InRange(movecar.speed, 90, 91);
        movecar.Braker();
        Frames(100);
        Assert.Equal(0, back.motor.motorSpeed);
        movecar.DeBraker();
        // After R(), gas drives the motor to +400, the opposite sign to forward driving and a
        // lower magnitude.
        movecar.R();
        movecar.Acceler();
        Frames(200);
        Assert.Equal(400, back.motor.motorSpeed);
    }

    [Fact]
    public void DrivingCountsTheMetersAndTheCameraFollows()
    {
        movecar.Gotrassa(1);
        // The car is moved by setting its position directly, and the test checks the distance
        // count and the camera afterwards.
        Car.transform.position = new Vector3(133.05f, 1, 0);
        Frames(200);
        Assert.Equal(600, movecar.meters, 1);
        Assert.InRange(Scenes.objects["MainCamera"].transform.position.x, 138.5f, 138.8f);
        Car.transform.position = new Vector3(0.05f, 1, 0);
        Frames(1);
        // One frame after moving the car near x = 0, the count reads 1200, double the 600 seen
        // before.
        Assert.Equal(1200, movecar.meters, 1);
        Assert.Equal("0 R", Text("MoneyText"));
    }

    [Fact]
    public void FourWheelDriveAndChainsChangeTheTopSpeed()
    {
        // Starting with exactly 5000 leaves 0 once the chains are bought, so they cost 5000 here.
        Main.Money = 5000;
        movecar.SmenaCepiPredv();
        movecar.CepiChange();
        Assert.Equal(1, Main.Cepi);
        Assert.Equal(0, Main.Money);
        movecar.Gotrassa(1);
        Assert.True(Shown("CepiButton"));
        movecar.UstanovitCepi();
        // With chains fitted the top speed is -850. Taking them off restores -1500.
        Assert.Equal(-850, Main.Maxspeed);
        Assert.True(Shown("cepiP1"));
        Assert.True(Shown("cepiZ7"));
        Assert.False(Shown("CepiButton"));
        movecar.SnyatCepi();
        Assert.Equal(-1500, Main.Maxspeed);
        Assert.False(Shown("cepiP1"));
        Assert.True(Shown("CepiButton"));
        movecar.WD4VKL();
        // The 4WD and 2WD checks are made two frames after each switch.
        Frames(2);
        Assert.Equal(-1200, Main.Maxspeed);
        Assert.True(Shown("WD4"));
        Assert.False(Shown("WD2"));
        // With 4WD on, the front joint's motor torque is 10000; 2WD sets it back to 0, so only the
        // back wheel is driven.
        Assert.Equal(10000, Car.GetComponents<WheelJoint2D>()[0].motor.maxMotorTorque);
        movecar.WD2VKL();
        Frames(2);
        Assert.Equal(-1500, Main.Maxspeed);
        Assert.True(Shown("WD2"));
        Assert.Equal(0, Car.GetComponents<WheelJoint2D>()[0].motor.maxMotorTorque);
    }

    [Fact]
    public void StartLineStartsTheTimerThatCountsEachSecond()
    {
        movecar.Gotrassa(1);
        Enter("StartRace");
        Frames(1);
        Assert.True(Shown("Paneltext"));
        // One frame after the start line the timer already shows 1 second, and 100 more frames
        // bring it to 3.
        Assert.Equal("1 sec.", Text("timertext"));
        Frames(100);
        Assert.Equal("3 sec.", Text("timertext"));
    }

    [Fact]
    public void TimerStopsWhilePausedAndAtTheFinish()
    {
        movecar.Gotrassa(1);
        Enter("StartRace");
        movecar.OpenPanelVgarag();
        Frames(150);
        // While the garage menu is open, 150 frames pass and the count stays at 1.
        Assert.Equal(1, Timer.timerCount);
        movecar.CloseMENU();
        Frames(100);
        Assert.Equal(3, Timer.timerCount);
        Enter("Finish");
        Frames(100);
        // After the finish, further frames no longer raise the count, and the race flag is
        // cleared.
        Assert.Equal(3, Timer.timerCount);
        Assert.False(Main.start);
        Assert.False(Shown("Paneltext"));
    }

    [Fact]
    public void CheckpointShowsTheDistanceAndChecksInTheCarThatStops()
    {
        movecar.Gotrassa(1);
        Enter("Chek1");
        Assert.True(Shown("ChekPoint"));
        Assert.True(Shown("PanelTextostkm"));
        // The first checkpoint trigger shows the distance left, here "500 m".
        Assert.Equal("500 m", Text("Ostaloskmtext"));
        Enter("Chek2");
        Assert.True(Shown("PanelChekIn"));
        Assert.False(Shown("ChekPoint"));
        Assert.False(Shown("PanelTextostkm"));
        // Entering Chek2 while stopped opens the check-in panel. Closing it before passing
        // ChekPoint leaves the timer with no penalty.
        movecar.ClosePanelChekIn(1);
        Assert.False(Shown("PanelChekIn"));
        Exit("Chek2");
        Enter("ChekPoint");
        Assert.Equal(0, Timer.timerCount);
    }

    [Fact]
    public void DrivingThroughTheCheckpointCosts15Seconds()
    {
        movecar.Gotrassa(1);
        Enter("Chek1");
        movecar.Acceler();
        // Here the car is still accelerating when it enters Chek2, so no check-in panel appears.
        Frames(100);
        Enter("Chek2");
        Assert.False(Shown("PanelChekIn"));
        Exit("Chek2");
        Enter("ChekPoint");
        // Passing ChekPoint without checking in adds 15 seconds, and the penalty marker shows only
        // until the car leaves the trigger.
        Assert.Equal(15, Timer.timerCount);
        Assert.True(Shown("PrefabShtraf"));
        Exit("ChekPoint");
        Assert.False(Shown("PrefabShtraf"));
    }

    [Fact]
    public void FinishPaysThePrizeForTheTime()
    {
        Main.Money = 1000;
        movecar.UrovenSlognosti(1);
        movecar.Gotrassa(1);
        Enter("StartRace");
        Frames(450);
        Enter("Finish");
        // 450 frames from the start line give a time of 10 seconds. On difficulty 1 that pays
        // 3000, raising the money from 1000 to 4000.
        Assert.Equal(10, Main.ScoreTime);
        Assert.True(Shown("FinishTable"));
        Assert.Equal("Вы выиграли приз 3000 монет", Text("FinishText"));
        Assert.Equal(4000, Main.Money);
        movecar.ChangeLanguage();
        // The finish text is redone in the other language one frame after the switch.
        Frames(1);
        Assert.Equal("You won a prize of 3000 coins.", Text("FinishText"));
    }

    [Theory]
    [InlineData(1, 1, 129, 3000)]
    [InlineData(1, 1, 130, 2000)]
    [InlineData(1, 1, 140, 1500)]
    [InlineData(1, 1, 150, 1000)]
    [InlineData(1, 1, 151, 500)]
    [InlineData(3, 3, 64, 18000)]
    [InlineData(3, 3, 65, 14000)]
    public void PrizeBandsEndWhereTheTrackAndDifficultySay(int track, int difficulty, int seconds, int prize)
    {
        movecar.UrovenSlognosti(difficulty);
        movecar.Gotrassa(track);
        // The time is set directly, without crossing the start line.
        Timer.timerCount = seconds;
        Enter("Finish");
        Assert.Equal(prize, Main.priz);
    }

    [Fact]
    public void LeaderboardPutsThePlayerAmongTheRivalsFastestFirst()
    {
        movecar.UrovenSlognosti(1);
        movecar.Gotrassa(1);
        Timer.timerCount = 133;
        Enter("Finish");
        string[] names = score.GetPlayerNames("time");
        // The board holds 15 names. A time of 133 s puts the player second, behind one rival.
        Assert.Equal(15, names.Length);
        Assert.Equal(new[] { "Charles Little", "Joe Kaboch", "Christopher Norman" }, names.Take(3));
        Assert.Equal(133, score.GetScore("Joe Kaboch", "time"));
        // Each neighbouring pair is compared, so the whole board must be in ascending order of
        // time.
        for (int n = 1; n < names.Length; n++)
        {
            Assert.True(score.GetScore(names[n - 1], "time") <= score.GetScore(names[n], "time"));
        }
    }

    [Fact]
    public void ScoresChangeByTheAmountAndResetEmptiesTheBoard()
    {
        score.SetScore("Joe Kaboch", "time", 100);
        // ChangeScore adds to the stored value: 100 + 15 = 115.
        score.ChangeScore("Joe Kaboch", "time", 15);
        Assert.Equal(115, score.GetScore("Joe Kaboch", "time"));
        score.DEBUG_ADD_KILL_TO_QUILL();
        score.DEBUG_ADD_KILL_TO_QUILL();
        // Two debug calls leave that entry at 8.
        Assert.Equal(8, score.GetScore("test_player", "time"));
        int changes = score.GetChangeCounter();
        score.Reset();
        // Reset raises the change counter by exactly one and leaves no names on the board.
        Assert.Equal(changes + 1, score.GetChangeCounter());
        Assert.Empty(score.GetPlayerNames());
    }
}
