/*
 * Checks the example scene's scripts with xUnit through Scene.Frame words, SendMessage or direct
 * Player calls, reading back positions, velocities, active flags and Application.loadedLevelName.
 * Each test gets a fresh Scene, but the engine's state is static, so the constructors reset the
 * level name and Time.deltaTime.
 */
using UnityEngine;
using Xunit;

// Tests on the example's scene; the engine's state is static, so all run in turn in this one class.
public class GameTests
{
    readonly Scene scene = new Scene();

    public GameTests() { Application.loadedLevelName = null; }

    Collider2D Trigger(string tag) => scene.triggers[tag].GetComponent<Collider2D>();

    [Fact]
    public void CameraFollowsThePlayerWithinItsBounds()
    {
        // Expected values imply x bounds -6.3 to 56.3 and y bounds -0.7 to 10.1, with (3, 2)
        // followed exactly.
        foreach (var (x, y, camX, camY) in new[] { (3f, 2f, 3f, 2f), (-9f, -5f, -6.3f, -0.7f), (90f, 30f, 56.3f, 10.1f) })
        {
            scene.player.transform.position = new Vector3(x, y, 0);
            scene.cam.SendMessage("Update");
            Assert.Equal(new Vector3(camX, camY, -10), scene.cam.transform.position);
        }
    }

    [Fact]
    public void ButtonsLoadTheirScenesAndQuit()
    {
        foreach (var buttons in scene.buttons.Values)
        {
            foreach (var level in new[] { "Menu", "GameOver", "Victory", "Game" })
            {
                buttons.SendMessage(level);
                Assert.Equal(level, Application.loadedLevelName);
            }
            Application.quit = false;
            buttons.SendMessage("Quit");
            Assert.True(Application.quit);
        }
        // A dotted frame word sends Cut to the Menuu object.
        scene.Frame("Menuu.Cut");
        Assert.Equal("Cut", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("Morte", "GameOver")]
    [InlineData("Vitoria", "Victory")]
    public void ZonesLoadTheirSceneWhenThePlayerEnters(string zone, string level)
    {
        // A collider not tagged Player, here the plank trigger's, must load nothing.
        scene.triggers[zone].SendMessage("OnTriggerEnter2D", Trigger("Madeira"));
        Assert.Null(Application.loadedLevelName);
        scene.triggers[zone].SendMessage("OnTriggerEnter2D", scene.player.GetComponent<Collider2D>());
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void PlayerWalksAndJumpsOnlyWhenNotJumping()
    {
        Input.keysDown.Add(KeyCode.Space);
        Input.axes["Horizontal"] = 1;
        scene.player.SendMessage("Update");
        Input.keysDown.Clear();
        scene.player.SendMessage("FixedUpdate");
        // Expects a walking speed of 5.5 and a jump speed of 10 from one Update and FixedUpdate.
        Assert.Equal(new Vector2(5.5f, 10), scene.body.velocity);
        scene.body.velocity.y = 3;
        // Space during a jump must not raise the speed again; the frame's gravity takes it below
        // 3.
        scene.Frame("space");
        Assert.True(scene.body.velocity.y < 3);

        // Against the scene's jumpTime of 0.5, the jump must outlast one 0.3 step and end after
        // the next.
        Time.deltaTime = 0.3f;
        scene.player.SendMessage("Update");
        Assert.True(scene.script.isJumping);
        scene.player.SendMessage("Update");
        Assert.False(scene.script.isJumping);
    }

    [Theory]
    [InlineData("Ponte")]
    [InlineData("Ponte2")]
    public void PlankIsTakenWithEAndLaidAsABridge(string bridge)
    {
        var player = scene.script;
        var shown = bridge == "Ponte" ? player.Ponte : player.Ponte2;
        scene.Frame("Madeira");
        // E at a bridge with no plank must neither lay it nor mark a plank held.
        scene.Frame("e " + bridge);
        Assert.False(player.EstaMadeira || shown.activeSelf);
        // E in the plank trigger picks it up and deactivates that trigger, which Frame then
        // ignores.
        scene.Frame("e Madeira");
        Assert.True(player.EstaMadeira && player.Madeira.activeSelf && !scene.triggers["Madeira"].activeSelf);
        scene.Frame(bridge);
        Assert.False(shown.activeSelf);
        scene.Frame("e " + bridge);
        Assert.True(shown.activeSelf && !player.EstaMadeira && !player.Madeira.activeSelf);
    }

    [Fact]
    public void PlayersOwnTriggersLoadGameOverAndVictory()
    {
        scene.script.OnTriggerEnter2D(Trigger("Vitoria"));
        Assert.Null(Application.loadedLevelName);
        scene.script.OnTriggerEnter2D(Trigger("Morte"));
        Assert.Equal("GameOver", Application.loadedLevelName);
        scene.script.OnTriggerStay2D(Trigger("Vitoria"));
        Assert.Equal("Victory", Application.loadedLevelName);
    }
}
