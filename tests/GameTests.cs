/*
 * Each test drives a fresh Host with input lines and checks the state line that Step returns. A
 * test loads its scene directly, and because the Host constructor makes its Host current, the load
 * builds into that Host.
 */
using UnityEngine.SceneManagement;
using Xunit;

// One class: the engine's state is static, so the tests must not run side by side.
public class GameTests
{
    readonly Host host = new Host();

    /// <summary>
    /// Runs the same line count times and returns the last output, or null when count is 0.
    /// </summary>
    string Steps(int count, string line)
    {
        string shown = null;
        for (int i = 0; i < count; i++)
        {
            shown = host.Step(line);
        }
        return shown;
    }

    [Fact]
    public void LogoOpensMenuAfter350Frames()
    {
        SceneManager.LoadScene(0);
        // The first 350 frames stay in scene 0, and the 351st reports scene 1.
        Assert.Equal("scene 0", Steps(350, ""));
        Assert.Equal("scene 1", host.Step(""));
    }

    [Theory]
    [InlineData("Play", "scene 2")]
    [InlineData("Quit", "quit")]
    public void MenuButtonActsOnlyOnceClicked(string button, string shown)
    {
        SceneManager.LoadScene(1);
        Assert.Equal("scene 1", host.Step(""));
        host.Step("click " + button);
        Assert.Equal(shown, host.Step(""));
    }

    [Theory]
    [InlineData("Levis", "A", "D", "Space")]
    [InlineData("Umbra", "LeftArrow", "RightArrow", "RightShift")]
    public void PlayerWalksAndJumpsOnceUntilTouching(string player, string left, string right, string jump)
    {
        SceneManager.LoadScene(2);
        host.Step(right);
        // One frame moves the player speed 5 × deltaTime 0.02 = 0.10, so two frames reach 0.20;
        // the next frame, with both keys, leaves 0.10.
        Assert.Equal($"scene 2, {player} (0.20, 0.00, 0.00) Speed 1", host.Step(right));
        Assert.Equal($"scene 2, {player} (0.10, 0.00, 0.00) Speed 1", host.Step(left + " " + right));
        Assert.Equal($"scene 2, {player} (0.10, 0.00, 0.00) force (0.00, 300.00) Speed -1", host.Step(jump));
        host.Step("");
        // A second jump without contact adds no force. After touching Block, a jump adds another
        // 300, giving 600.
        Assert.Equal($"scene 2, {player} (0.10, 0.00, 0.00) force (0.00, 300.00)", host.Step(jump));
        host.Step("OnTriggerEnter2D " + player + " Block");
        host.Step("");
        Assert.Equal($"scene 2, {player} (0.10, 0.00, 0.00) force (0.00, 600.00)", host.Step(jump));
    }

    [Fact]
    public void LeverRaisesPlatformFor30FramesEachPressOfE()
    {
        SceneManager.LoadScene(2);
        host.Step("OnTriggerStay2D Lever Levis");
        Assert.Equal("scene 2", host.Step(""));
        host.Step("E");
        // The trigger line follows the "E" frame, so E still counts as just pressed.
        host.Step("OnTriggerStay2D Lever Levis");
        // Thirty frames at ascender 3 × 0.02 = 0.06 each raise the platform to 1.80, and it then
        // stays there until the next press.
        Assert.Equal("scene 2, Platform (0.00, 1.80, 0.00)", Steps(30, ""));
        Assert.Equal("scene 2, Platform (0.00, 1.80, 0.00)", host.Step(""));
        host.Step("E");
        host.Step("OnTriggerStay2D Lever Levis");
        Assert.Equal("scene 2, Platform (0.00, 3.60, 0.00)", Steps(30, ""));
        Assert.Equal("scene 2, Platform (0.00, 3.60, 0.00)", host.Step(""));
    }

    [Fact]
    public void BlockFallsAfter100Contacts()
    {
        SceneManager.LoadScene(2);
        Steps(99, "OnTriggerStay2D Block Levis");
        Assert.Equal("scene 2", host.Step(""));
        // The 100th contact, this time from Umbra, makes the block move down 0.10 on the next
        // frame.
        host.Step("OnTriggerEnter2D Block Umbra");
        Assert.Equal("scene 2, Block (0.00, -0.10, 0.00)", host.Step(""));
    }

    [Fact]
    public void SwitchTurnsLightOffOnlyForLevisWithE()
    {
        SceneManager.LoadScene(2);
        Assert.Equal("scene 2", host.Step("OnTriggerStay2D Switch Levis"));
        host.Step("E");
        // Umbra pressing E leaves the light on. Afterwards, Umbra touching the unlit light does
        // not reload the level.
        Assert.Equal("scene 2", host.Step("OnTriggerStay2D Switch Umbra"));
        Assert.Equal("scene 2, Light off", host.Step("OnTriggerStay2D Switch Levis"));
        Assert.Equal("scene 2, Light off", host.Step("OnTriggerStay2D Light Umbra"));
    }

    [Fact]
    public void PacoKeepsLight3Off()
    {
        SceneManager.LoadScene(2);
        Assert.Equal("scene 2", host.Step("OnTriggerStay2D Switch3 Levis"));
        Assert.Equal("scene 2, Light3 off", host.Step("OnTriggerStay2D Switch3 Paco"));
    }

    [Theory]
    [InlineData("OnTriggerStay2D Light", "Umbra", "Levis")]
    [InlineData("OnTriggerEnter2D Pit", "Umbra", "Levis")]
    [InlineData("OnTriggerStay2D Shadow", "Levis", "Umbra")]
    public void DeathReloadsLevel(string touch, string victim, string other)
    {
        SceneManager.LoadScene(2);
        host.Step("D");
        // Touching with the other player keeps the level; the victim's touch reloads scene 2,
        // whose fresh objects all match their baseline.
        Assert.Equal("scene 2, Levis (0.10, 0.00, 0.00)", host.Step(touch + " " + other));
        Assert.Equal("scene 2", host.Step(touch + " " + victim));
    }

    [Fact]
    public void RRestartsGame()
    {
        SceneManager.LoadScene(2);
        Assert.Equal("scene 0", host.Step("R"));
    }

    [Fact]
    public void BothGoalsOpenNextScene()
    {
        SceneManager.LoadScene(2);
        // One goal alone does not change the scene.
        host.Step("OnTriggerEnter2D Goal1 Levis");
        Assert.Equal("scene 2", host.Step(""));
        host.Step("OnTriggerEnter2D Goal2 Umbra");
        Assert.Equal("scene 3", host.Step(""));
    }
}
