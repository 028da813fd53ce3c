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

    static readonly string[] men = {
        "IQBAAL CJR", "JOE TASLIM", "PANDJI PRAGIWAKSONO", "RADITYA DIKA", "RAFFI AHMAD", "RHOMA IRAMA",
        "SAMMY SIMMORANGKIR", "STEFAN WILLIAM", "AFGAN SYAHREZA", "ALIANDO SYARIEF", "ANDRE TAULANY",
        "ARIEL NOAH", "BASTIAN STEEL", "ARI WIBOWO", "GILANG DIRGA", "IKO UWAIS", "VERRELL BRAMASTA" };

    static readonly string[] women = {
        "SYAHRINI", "ISYANA SARASVATI", "JULIE ESTELLE ", "LUNA MAYA", "NAGITA SLAVINA", "NIKITA MIRZANI",
        "NIKITA WILLY", "OLIVIA JENSEN", "PEVITA PEARCE", "PRILLY LATUCONSINA", "RAISA ANDRIANA", "RALINE SHAH",
        "ROSSA", "ARIEL TATUM", "AYU TINGTING", "CITA CITATA", "ACHA SEPTRIASA" };

    [Theory]
    [InlineData("simpanUserGenderTg_Lk", true)]
    [InlineData("simpanUserGenderTg_P", false)]
    public void LookAlikeIsOfTheUsersGenderAndDreamMatchOfTheOther(string toggle, bool male)
    {
        Run("GameControl simpanUserName Budi");
        Run("GameControl " + toggle + " true");
        Run("GameControl pilihPertanyaan 1");
        Run("GameControl scanStart");
        Run("GameControl pilihPertanyaan 2");
        Run("GameControl scanStart");
        Assert.Contains(Label("TextNamaJawaban"), male ? men : women);
        Assert.Contains(Label("TextNamaJawabanJodoh"), male ? women : men);
    }

    [Fact]
    public void GoingBackFromQuestionFourClearsTheRoleTexts()
    {
        Run("GameControl simpanUserName Budi");
        Run("GameControl pilihPertanyaan 4");
        Run("GameControl scanStart");
        Run("pnlHasilPemeranFilm komenHasilPemeran");
        Run("pnlHasilPemeranFilm uraianHasilPemeran");
        Assert.NotEqual("", Label("hasilKomenPemeran"));
        Run("GameControl hasilKeluar");
        Assert.Equal("", Label("hasilKomenPemeran"));
        Assert.Equal("", Label("hasilUraianPemeran"));
    }
}
