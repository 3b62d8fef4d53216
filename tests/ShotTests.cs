using UnityEngine;
using Xunit;

public class ShotTests
{
    [Fact]
    public void ShotFliesAndIsGoneAfterFiveSeconds()
    {
        var fired = Program.Fire(null);
        Assert.True(fired.GetComponent<Rigidbody>().velocity.z > 0);
        MonoBehaviour.Pass(4);
        Assert.True(fired);
        MonoBehaviour.Pass(1);
        Assert.False(fired);
    }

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
        Assert.True(pyramid);
        Assert.Equal(4, PlayerPrefs.GetInt("CurrentScore"));
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Fire(pyramid);
        Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
        Assert.Equal(Color.black, material.color);
        Assert.True(master.FadeOutpanel.activeSelf && !master.audioClipe.activeSelf);
        MonoBehaviour.Pass(2);
        Assert.False(master.LevelFailed.activeSelf);
        MonoBehaviour.Pass(1);
        Assert.True(master.LevelFailed.activeSelf && !master.LevelCompelet.activeSelf);
        Assert.Contains("Video ad shown", output.ToString());
        Program.Fire(cube = Program.Block("Cube"));
        Assert.True(cube);
        Assert.Equal(4, PlayerPrefs.GetInt("CurrentScore"));
    }
}
