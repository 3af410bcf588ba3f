/*
 * Xunit tests that drive the spawner in a scene from Scene.Load and check enemy counts, wave state
 * and the captured Debug.Log output. Run steps frames without towers so enemies stay on the field,
 * while Play uses Scene.Frame, which kills every enemy after each frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnerTests
{
    /// <summary>
    /// Xunit makes a new instance for each test, so Scene.Load rebuilds the scene, managers and
    /// prefabs each time.
    /// </summary>
    readonly Data_刷怪器 刷怪器 = Scene.Load();
    readonly StringWriter log = new StringWriter();

    public SpawnerTests() => Console.SetOut(log);

    static GameObject[] 敌人 => GameObject.FindGameObjectsWithTag("敌人");

    // Frames without towers: the enemies stay on the field.
    static void Run(float seconds)
    {
        // Steps are multiples of 0.25, which floats hold exactly, so Run(4.75f) runs exactly 19
        // frames.
        for (float t = 0; t < seconds; t += 0.25f) Time.Frame(0.25f);
    }

    // Frames with towers until the spawner waits or stops, a minute at most.
    void Play()
    {
        for (int i = 0; i < 240 && 刷怪器.波数_激活; i++) Scene.Frame();
    }

    [Fact]
    public void 开始_sends_the_first_sub_wave_after_the_pause_one_of_each_kind_an_interval()
    {
        刷怪器.开始();
        Run(4.75f);
        Assert.Empty(敌人);
        Run(0.25f);
        Assert.Equal(2, 敌人.Length);
        // Accepts a y within 2 of either spawn point, which Scene.Load puts at 0 and 10.
        Assert.All(敌人, e => Assert.True(e.transform.position.y is >= -2 and < 2 or >= 8 and < 12));
        Run(0.75f);
        Assert.Equal(2, 敌人.Length);
        Run(5);
        Assert.Equal(3, 敌人.Length);
    }

    [Fact]
    public void A_cleared_sub_wave_is_followed_by_the_next_after_another_pause()
    {
        刷怪器.开始();
        Run(8);
        Scene.Frame();
        Run(4.5f);
        Assert.Empty(敌人);
        Run(1);
        Assert.Equal(1, 刷怪器.波数_当前波数);
        Assert.Equal(2, 敌人.Length);
    }

    [Fact]
    public void Clearing_the_last_sub_wave_reads_the_next_wave_and_waits_for_开始()
    {
        刷怪器.开始();
        Play();
        Assert.Equal(2, Data_商店.GetMannger.属性_波数);
        Assert.Contains("刷怪器_第2波", log.ToString());
        Assert.Equal(new[] { 2, 2 }, 刷怪器.波数_敌人数量1);
        // Forty frames with towers kill nothing, so no enemy comes until 开始 is called again.
        Assert.Equal(0, Enumerable.Range(0, 40).Sum(_ => Scene.Frame()));
        刷怪器.开始();
        Run(5);
        Assert.Equal(2, 敌人.Length);
    }

    [Fact]
    public void Clearing_wave_10_wins()
    {
        Data_商店.GetMannger.属性_波数 = 10;
        刷怪器.开始();
        Play();
        Assert.EndsWith("胜利" + Environment.NewLine, log.ToString());
    }

    [Fact]
    public void The_house_falling_loses_and_stops_the_spawner()
    {
        刷怪器.开始();
        刷怪器.房子.生命值 = 0;
        Scene.Frame();
        Assert.Contains("游戏失败", log.ToString());
        Assert.False(刷怪器.波数_激活);
    }

    [Fact]
    public void The_pause_runs_down_by_the_game_speed()
    {
        Mannger_游戏管理器.GetMannger.游戏速度 = 2;
        刷怪器.开始();
        Run(2.5f);
        Assert.Equal(2, 敌人.Length);
    }
}
