/*
 * Tests that the time of day drives the sky, that settings.cfg values are applied or fall back to
 * defaults, and that the pause menu, F1, footsteps and touch controls work. Each test either loads
 * the scene alone and shuts the player loop down at its end, or joins a LocalServer inside a using
 * block. Tests that write settings.cfg or change Application.platform undo it in finally blocks,
 * because later tests load with the same working directory and static state.
 */
using System;
using System.IO;
using Qublock.Core;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static Scene;

public class SkyMenuTests
{

    static GameObject Stars
    {
        get { return UnityEngine.Object.FindObjectOfType<WelkienHeadTest>().starObject; }
    }

    [Fact]
    public void TheTimeOfDayDrivesTheSky()
    {
        Scene.Load();
        Welkien welkien = UnityEngine.Object.FindObjectOfType<Welkien>();
        // Day 800 must give night and day 100 must give day; the night colour is kept so the test
        // can check that the sky colour changes after the switch.
        Epoch.Day = 800;
        Scene.RunFor(1.1f);
        Assert.False(Config.Runtime.Values.IsDay);
        Assert.True(Stars.activeSelf);
        Color night = welkien.sky;

        Epoch.Day = 100;
        Scene.RunFor(0.2f);
        Assert.True(Config.Runtime.Values.IsDay);
        Assert.False(Stars.activeSelf);
        Assert.NotEqual(night, welkien.sky);
        PlayerLoop.Shutdown();
    }

    [Fact]
    public void TheSettingsFileIsApplied()
    {
        // The file is read from the working directory during the load, so it is written first and
        // deleted in finally, which lets later loads run without it.
        File.WriteAllText("settings.cfg", "Render Distance=3\nCamera FOV=90\n");
        try
        {
            Scene.Load();
            Assert.Equal(3, UnityEngine.Object.FindObjectOfType<CubicChunkLoader>().renderDistance);
            Assert.Equal(90, Camera.main.fieldOfView);
            Assert.Equal(30, RenderSettings.fogEndDistance);
        }
        finally
        {
            File.Delete("settings.cfg");
            PlayerLoop.Shutdown();
        }
    }

    [Fact]
    public void ASettingThatDoesNotConvertOrIsTooLargeGivesTheDefault()
    {
        // A render distance too large to convert and a FOV that is not a number must each fall
        // back to the defaults, 2 and 70.
        File.WriteAllText("settings.cfg", "Render Distance=99999999999\nCamera FOV=wide\n");
        try
        {
            using (LocalServer server = new LocalServer())
            {
                server.Join();
                Assert.Equal(2, UnityEngine.Object.FindObjectOfType<CubicChunkLoader>().renderDistance);
                Assert.Equal(70, Camera.main.fieldOfView);
            }
        }
        finally
        {
            File.Delete("settings.cfg");
        }
    }

    [Fact]
    public void ThePauseMenuSavesThePlayerAndCloses()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Join();
            GameObject panel = MenuObjects.PauseMenu.panel;
            // Escape opens the pause menu and shows the cursor, and the player is then saved to
            // players.dat in the server's folder; a second Escape closes the menu and hides the
            // cursor.
            Line("key Escape");
            Scene.Run(1);
            Assert.True(panel.activeSelf);
            Assert.True(Cursor.visible);
            Scene.RunUntil(() => File.Exists(Path.Combine(server.folder, "players.dat")));
            Line("key Escape");
            Scene.Run(1);
            Assert.False(panel.activeSelf);
            Assert.False(Cursor.visible);
        }
    }

    [Fact]
    public void F1HidesTheInterface()
    {
        Scene.Load();
        GameObject hotbar = HotbarInventoryManager.instance.gameObject;
        // The hotbar must be hidden within the single frame that Line runs; its return is checked
        // only after one more frame.
        Line("key F1");
        Assert.False(hotbar.activeSelf);
        Assert.True(Config.Runtime.Values.HideUI);
        Line("key F1");
        Scene.Run(1);
        Assert.True(hotbar.activeSelf);
        PlayerLoop.Shutdown();
    }

    [Fact]
    public void WalkingOverStonePlaysSteps()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Join();
            Scene.Logging(log =>
            {
                // Holding W for about 30 frames must log a stone step and carry the player past z
                // = 2 from the spawn near z = 0.
                Line("hold W");
                Scene.RunFor(0.5f);
                Line("release W");
                Assert.Contains("Sound: step_stone", log.ToString());
            });
            Assert.True(PlayerRef.transform.position.z > 2);
        }
    }

    [Fact]
    public void TouchControlsShowOnAPhoneAndWork()
    {
        // With the platform set to Android before the join, the controller starts in touch mode;
        // finally restores LinuxPlayer even on failure, and the load after it checks that no touch
        // EventTriggers exist then.
        Application.platform = RuntimePlatform.Android;
        try
        {
            using (LocalServer server = new LocalServer())
            {
                server.Join();
                Assert.True(UnityEngine.Object.FindObjectOfType<FirstPersonPlayerController>().touchMode);
                StandardLowerInventorySlot.instances[0].data = new BlockItem(15, 5);
                StandardInventoryManager.instance.Render();
                Line("look 60 0");
                // The trigger is found by name and pressed directly; with 5 of Id 15 in the first
                // lower cell and the view turned by "look 60 0", the block must appear at (0, 70,
                // 1).
                EventTrigger place = Array.Find(UnityEngine.Object.FindObjectsOfType<EventTrigger>(), t => t.gameObject.name == "Touch Place");
                place.OnPointerDown(new PointerEventData());
                Scene.RunUntil(() => World.data[0, 70, 1] == 15);
                place.OnPointerUp(new PointerEventData());
            }
        }
        finally
        {
            Application.platform = RuntimePlatform.LinuxPlayer;
        }
        Scene.Load();
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<EventTrigger>());
        PlayerLoop.Shutdown();
    }
}
