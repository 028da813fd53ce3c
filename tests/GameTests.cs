// The jobs of ../shared/jobs.md through the scene that example/ builds, sent as its users send
// them. The engine stand-in keeps its state in statics, so the tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        Scenes.Register();
        Engine.LoadScene("menu");
        Run("Menu menuStart");
    }

    static string Run(string command)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Scenes.Send(command);
        return output.ToString();
    }

    static string Label(string name) => GameObject.Find(name).GetComponent<Text>().text;

    [Theory]
    [InlineData("menuStart")]
    [InlineData("menuMiripArtis")]
    public void MenuLoadsTheGameSceneAndEveryScriptStarts(string button)
    {
        Engine.LoadScene("menu");
        string output = Run("Menu " + button);
        Assert.Null(GameObject.Find("Menu"));
        Assert.DoesNotContain("error", output);
        Assert.Contains("goku: shader Transparent/Diffuse", output);
        Assert.Contains("imgJawaban: picture lunamaya", output);
        Assert.Equal("", Label("NamaUserScan"));
    }

    [Fact]
    public void TitleSettlesLeftToRight()
    {
        Engine.LoadScene("tes mirip artis");
        List<int> revealed = new List<int>();
        for (int frame = 0; frame < 200; frame++)
        {
            Engine.Step();
            string shown = Label("txtJudul");
            if (shown.Length == 0) continue;
            Assert.Equal(15, shown.Length);
            revealed.Add(shown.Zip("TES MIRIP ARTIS").TakeWhile(pair => pair.First == pair.Second).Count());
        }
        Assert.Equal(0, revealed.First());
        Assert.Equal(revealed.OrderBy(count => count), revealed);
        Assert.Equal("TES MIRIP ARTIS", Label("txtJudul"));
    }
}
