/*
 * Plays one game through Program's helpers and the stub's shared clock. It asserts that a hit cube
 * and its shot are both destroyed and that pyramid hits turn it green, yellow, red, then black. It
 * also checks that the score reaches 4 and the failure screen appears after a delay with an ad
 * shown.
 */
using UnityEngine;
using Xunit;

public class ShotTests
{
    [Fact]
    public void GameScoresAndEndsOnRed()
    {
        var master = Program.Master();
        var cube = Program.Block("Cube");
        Assert.False(Program.Fire(cube) || cube);
        var pyramid = Program.Block("Pyramid");
        var material = pyramid.GetComponent<Renderer>().material;
        foreach (var color in new[] { Color.green, Color.yellow, Color.red })
        {
            Assert.False(Program.Fire(pyramid));
            Assert.Equal(color, material.color);
        }
        // Redirects all later console output, so the ad message can be found at the end.
        var output = new StringWriter();
        Console.SetOut(output);
        var fired = Program.Fire(null);
        Assert.True(fired.GetComponent<Rigidbody>().velocity.z > 0);
        // The shot hits the pyramid four clock seconds after firing.
        MonoBehaviour.Pass(4);
        fired.SendMessage("OnTriggerEnter", pyramid.GetComponent<Collider>());
        Assert.Equal(Color.black, material.color);
        Assert.True(pyramid && master.FadeOutpanel.activeSelf && !master.audioClipe.activeSelf);
        var late = Program.Fire(cube = Program.Block("Cube"));
        Assert.True(cube);
        Assert.Equal(4, PlayerPrefs.GetInt("CurrentScore"));
        // The failure screen must appear more than two but at most three seconds after the black
        // hit.
        MonoBehaviour.Pass(2);
        Assert.False(master.LevelFailed.activeSelf);
        MonoBehaviour.Pass(1);
        Assert.True(master.LevelFailed.activeSelf && !master.LevelCompelet.activeSelf);
        Assert.Contains("Video ad shown", output.ToString());
        // Five seconds after firing, the late shot is expected to be destroyed even though its
        // cube survived.
        MonoBehaviour.Pass(2);
        Assert.False(late);
    }
}
