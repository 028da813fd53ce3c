// What players do in the game, through the scene that example/ builds, sent as its users send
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
    /// <summary>
    /// xUnit makes a new instance for each test, so every test first loads the menu and then
    /// presses menuStart, which loads the game scene. PlayerPrefs, Application fields and the
    /// picker's chosen path are statics and carry over from test to test.
    /// </summary>
    public GameTests()
    {
        Scenes.Register();
        Engine.LoadScene("menu");
        Run("Menu menuStart");
    }

    /// <summary>
    /// Console.Out is swapped for a fresh writer, so the returned text holds only this command's
    /// lines. It stays swapped afterwards, so lines printed by later direct Engine.Step calls go to
    /// the last writer.
    /// </summary>
    static string Run(string command)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Scenes.Send(command);
        return output.ToString();
    }

    /// <summary>
    /// Find sees active objects only, so asking for a hidden or absent label throws a
    /// NullReferenceException.
    /// </summary>
    static string Label(string name) => GameObject.Find(name).GetComponent<Text>().text;

    /// <summary>
    /// Read on each use, because every test builds a new scene with a new GameControl.
    /// </summary>
    static GameControl Game => GameObject.Find("GameControl").GetComponent<GameControl>();

    /// <summary>The simulated time of the first printed line that holds what.</summary>
    static double At(string output, string what) =>
        double.Parse(output.Split('\n').First(line => line.Contains(what)).Trim().Split('s')[0]);

    /// <summary>
    /// One fixed temporary file, overwritten by every PickPhoto.
    /// </summary>
    static readonly string photo = Path.Combine(Path.GetTempPath(), "foto-uji.png");

    /// <summary>
    /// Writes a 4 by 3 PNG and queues its path as the next line of standard input, which
    /// AndroidPicker.BrowseImage reads. The PickerEventListener then raises the select and load
    /// events in later frames, which Run's wait for idle steps through.
    /// </summary>
    static string PickPhoto()
    {
        // A new texture's bytes are all zero, so this encodes a transparent black 4x3 picture;
        // decoding it gives back width 4 and height 3, which the photo test checks.
        File.WriteAllBytes(photo, new Texture2D(4, 3).EncodeToPNG());
        Console.SetIn(new StringReader(photo + "\n"));
        return Run("GameControl btnImagePicker");
    }

    /// <summary>Name, male gender, the question, then the scan.</summary>
    static string Scan(int question)
    {
        Run("GameControl simpanUserName Budi");
        Run("GameControl simpanUserGenderTg_Lk true");
        // The number goes as text and Scenes.Argument converts it to the type of pilihPertanyaan's
        // parameter.
        Run("GameControl pilihPertanyaan " + question);
        return Run("GameControl scanStart");
    }

    /// <summary>Sends a typing command and checks where its text settles and its sound.</summary>
    static void Typed(string command, string label, string expected, bool sound)
    {
        string output = Run(command);
        Assert.Equal(expected, Label(label));
        Assert.Equal(sound, output.Contains("judulApp: sound"));
    }

    [Theory]
    [InlineData("menuStart")]
    [InlineData("menuMiripArtis")]
    public void MenuLoadsTheGameSceneAndEveryScriptStarts(string button)
    {
        // The constructor already left the menu, so the menu is loaded again before pressing the
        // button under test.
        Engine.LoadScene("menu");
        string output = Run("Menu " + button);
        // LoadScene empties the scene list, so the menu object no longer exists after the game
        // scene loads.
        Assert.Null(GameObject.Find("Menu"));
        Assert.DoesNotContain("error", output);
        Assert.Contains("imgJawaban: picture lunamaya", output);
        Assert.Equal("", Label("NamaUserScan"));
    }

    [Fact]
    public void TitleSettlesLeftToRight()
    {
        // Reloaded so that the title typing starts again from Start, through LaunchOnStart.
        Engine.LoadScene("tes mirip artis");
        List<int> revealed = new List<int>();
        // Frames are stepped one by one instead of running until idle, so the title can be checked
        // after every frame.
        for (int frame = 0; frame < 200; frame++)
        {
            Engine.Step();
            string shown = Label("txtJudul");
            if (shown.Length == 0) continue;
            // While it settles, the title always keeps the 15 characters of "TES MIRIP ARTIS".
            Assert.Equal(15, shown.Length);
            // Counts the leading characters that already match; "TES MXXXXXXXXXX" gives 5.
            revealed.Add(shown.Zip("TES MIRIP ARTIS").TakeWhile(pair => pair.First == pair.Second).Count());
        }
        Assert.Equal(0, revealed.First());
        // The sorted list must equal the list as recorded, so the count of correct leading
        // characters never goes down from frame to frame.
        Assert.Equal(revealed.OrderBy(count => count), revealed);
        Assert.Equal("TES MIRIP ARTIS", Label("txtJudul"));
    }

    /// <summary>
    /// The label must match an entry exactly, so the trailing space in one entry of the women's
    /// list is part of that name.
    /// </summary>
    static readonly string[] men = {
        "IQBAAL CJR", "JOE TASLIM", "PANDJI PRAGIWAKSONO", "RADITYA DIKA", "RAFFI AHMAD", "RHOMA IRAMA",
        "SAMMY SIMMORANGKIR", "STEFAN WILLIAM", "AFGAN SYAHREZA", "ALIANDO SYARIEF", "ANDRE TAULANY",
        "ARIEL NOAH", "BASTIAN STEEL", "ARI WIBOWO", "GILANG DIRGA", "IKO UWAIS", "VERRELL BRAMASTA" };

    static readonly string[] women = {
        "SYAHRINI", "ISYANA SARASVATI", "JULIE ESTELLE ", "LUNA MAYA", "NAGITA SLAVINA", "NIKITA MIRZANI",
        "NIKITA WILLY", "OLIVIA JENSEN", "PEVITA PEARCE", "PRILLY LATUCONSINA", "RAISA ANDRIANA", "RALINE SHAH",
        "ROSSA", "ARIEL TATUM", "AYU TINGTING", "CITA CITATA", "ACHA SEPTRIASA" };

    [Theory]
    [InlineData("simpanUserGenderTg_Lk", "simpanUserGenderTg_P", true)]
    [InlineData("simpanUserGenderTg_P", "simpanUserGenderTg_Lk", false)]
    public void LookAlikeIsOfTheUsersGenderAndDreamMatchOfTheOther(string toggle, string other, bool male)
    {
        // Both questions run in one scene, so the gender set here applies to both scans.
        Run("GameControl simpanUserName Budi");
        Run("GameControl " + toggle + " true");
        // The other toggle is sent false as well, so only one gender is on.
        Run("GameControl " + other + " false");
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
        // Sent straight to the role panel's typer so that the texts are filled before going back.
        Run("pnlHasilPemeranFilm komenHasilPemeran");
        Run("pnlHasilPemeranFilm uraianHasilPemeran");
        Assert.NotEqual("", Label("hasilKomenPemeran"));
        Run("GameControl hasilKeluar");
        Assert.Equal("", Label("hasilKomenPemeran"));
        Assert.Equal("", Label("hasilUraianPemeran"));
    }

    [Fact]
    public void ChoosingAQuestionSavesItAndBringsTheIdentityPanelTwoSecondsLater()
    {
        // Each Run returns only its own output, so the assertion covers just this button.
        Assert.Contains("pnlPilihanPertanyaan: animation in", Run("GameControl btnStarPertanyaan_in"));
        string output = Run("GameControl pilihPertanyaan 5");
        Assert.Equal("Apa Profesimu di Dunia Film?", PlayerPrefs.GetString("pilihPertanyaanPrefs"));
        Assert.Equal(5, PlayerPrefs.GetInt("intPilihPertanyaanPrefs"));
        // At least 2 simulated seconds, which is 120 frames at 1/60 s each, between the question
        // panel leaving and the identity panel entering.
        Assert.True(At(output, "pnlIdentitas: animation in") - At(output, "pnlPilihanPertanyaan: animation out") >= 2);
        Assert.Contains("pnlIdentitas: sound", output);
        Assert.Contains("pnlPilihanPertanyaan: animation out", Run("GameControl btnPilihPertanyaanClose"));
    }

    [Fact]
    public void IdentityIsSavedToThePrefs()
    {
        Run("GameControl simpanUserName Siti");
        // The 2 is converted by Scenes.Argument to simpanUserGender's parameter type.
        Run("GameControl simpanUserGender 2");
        Run("GameControl simpanIdentitas");
        Assert.Equal("Siti", PlayerPrefs.GetString("userNamePref"));
        Assert.Equal(2, PlayerPrefs.GetInt("userGenderPref"));
        string output = Run("GameControl pnlIdentitas_In");
        Assert.Contains("pnlIdentitas: animation in", output);
        Assert.Contains("pnlIdentitas: sound", output);
    }

    [Fact]
    public void PickedPhotoBecomesTheIdentityScanAndResultPictures()
    {
        string output = PickPhoto();
        // The photo path comes from the line PickPhoto queued on standard input.
        Assert.Equal("Image Location : " + photo, Label("txtLokasiFoto"));
        foreach (string image in new[] { "imgFoto", "imgFotoScan", "imgFotoHasil", "imgFotoHasilJodoh" })
        {
            Rect size = GameObject.Find(image).GetComponent<Image>().sprite.rect;
            // Each of the four pictures takes the 4 by 3 size of the picked file.
            Assert.Equal((4f, 3f), (size.width, size.height));
        }
        Assert.Contains("imgFoto: shown", output);
        Assert.True(Game.statusFoto);
    }

    [Fact]
    public void CameraPanelPlaysTheCamera()
    {
        string output = Run("GameControl PnlKamera_In");
        Assert.Contains("pnlKameraFoto: animation in", output);
        Assert.Contains("pnlIdentitas: sound", output);
        // GetComponent<Renderer> finds the MeshRenderer through OfType, and the cast holds only if
        // playCamera put a WebCamTexture on its material.
        WebCamTexture camera = (WebCamTexture)GameObject.Find("Main Camera").GetComponent<Renderer>().material.mainTexture;
        Assert.True(camera.isPlaying);
        output = Run("GameControl PnlKamera_Out");
        Assert.Contains("pnlKameraFoto: animation out", output);
        Assert.Contains("imgFoto: shown", output);
    }

    [Theory]
    [InlineData("")]
    [InlineData("name")]
    [InlineData("gender")]
    [InlineData("photo")]
    public void IdentityCheckGoesToTheScanOnlyWhenComplete(string missing)
    {
        // The empty case gives all three pieces of identity; each other case leaves exactly one
        // out.
        if (missing != "name") Run("GameControl simpanUserName Budi");
        if (missing != "gender") Run("GameControl simpanUserGenderTg_P true");
        if (missing != "photo") PickPhoto();
        string output = Run("GameControl pnlIdentitas_Out");
        if (missing == "")
        {
            // With everything given, the scan panel follows the identity panel by at least 2
            // simulated seconds and no dialog appears.
            Assert.True(At(output, "pnlScan: animation in") - At(output, "pnlIdentitas: animation out") >= 2);
            Assert.DoesNotContain("pnlDialogBelumIsi", output);
        }
        else
        {
            Assert.Contains("pnlDialogBelumIsi: animation in", output);
            // With a piece missing, only the dialog moves: the identity panel stays and the scan
            // panel never appears.
            Assert.DoesNotContain("pnlIdentitas: animation", output);
            Assert.DoesNotContain("pnlScan", output);
        }
    }

    [Theory]
    [InlineData(1, "pnlHasil", "TextNamaJawaban", "TextNamaUser", "imgJawaban")]
    [InlineData(2, "pnlHasilJodoh", "TextNamaJawabanJodoh", "TextNamaUserJodoh", "imgJawabanJodoh")]
    [InlineData(3, "pnlHasilPemeranFilm", "textNamaJawabanPemeran", "textNamaUserPemeran", "imgJawabanPemeran")]
    [InlineData(4, "pnlHasilPemeranFilm", "textNamaJawabanPemeran", "textNamaUserPemeran", "imgJawabanPemeran")]
    [InlineData(5, "pnlHasilProfesi", "textNamaJawabanProfesi", "textNamaUserProfesi", "imgJawabanProfesi")]
    [InlineData(6, "pnlHasilFtv", "textNamaJawabanFtv", "textNamaUserFtv", "imgJawabanFtv")]
    public void ScanDrawsTheResultAndItsPanelComesInEightSecondsLater(int question, string panel, string answer, string user, string image)
    {
        string output = Scan(question);
        Assert.Contains("pnlScan: sound", output);
        // The result panel comes in at least 8 simulated seconds (480 frames) after the scan's
        // "proses" animation.
        Assert.True(At(output, panel + ": animation in") - At(output, "pnlScan: animation proses") >= 8);
        Assert.NotEmpty(Label(answer));
        Assert.Equal(Label(answer).ToUpper(), Label(answer));
        Assert.Equal("BUDI", Label(user));
        Assert.NotNull(GameObject.Find(image).GetComponent<Image>().sprite);
        // For questions 3 and 4 the film title takes the comment's place, so it is checked instead
        // of komentar.
        Assert.NotEmpty(question < 3 || question > 4 ? Game.komentar : Game.jawabanJudulFilm);
        Assert.NotEmpty(Game.uraian);
        // InRange is inclusive, so 70 and 98 both pass.
        Assert.InRange(Game.intNilai, 70, 98);
    }

    [Fact]
    public void DialogTypesTheScanAndFirstResultTexts()
    {
        // The scan fills komentar, uraian and intNilai, which the expected texts below read.
        Scan(1);
        Typed("GameControl namaScan", "NamaUserScan", "BUDI", true);
        Typed("GameControl txtPertanyaanScan", "PertanyaanScan", "Siapa Artis Yang Mirip Kamu?", false);
        Typed("GameControl ambilDataScan", "textStatusScan", "PENGAMBILAN DATA...", true);
        Typed("GameControl analisaScan", "textStatusScan", "ANALISA...", true);
        Typed("GameControl pencocokanScan", "textStatusScan", "PENCOCOKAN...", false);
        Typed("GameControl siapScan", "textStatusScan", "SCANNER SIAP...", false);
        Typed("GameControl judulHasil", "TextJudulHasil", "SIAPA ARTIS YANG MIRIP KAMU?", true);
        Typed("GameControl komenHasil", "hasilKomen", Game.komentar, true);
        Typed("GameControl uraianHasil", "hasilUraian", Game.uraian, true);
        // On this panel the score is typed without a percent sign, unlike the dream-match panel
        // below.
        Typed("GameControl nilaiHasil", "txtAngkaPersen", Game.intNilai.ToString(), false);
        Assert.Contains("hasilKomen: shown", Run("GameControl munculKomen"));
        Assert.Contains("hasilUraian: shown", Run("GameControl munculUraian"));
        Assert.Contains("txtAngkaPersen: shown", Run("GameControl munculNilai"));
        Assert.Contains("imgJawaban: picture", Run("GameControl munculGambarJawabanHasil"));
    }

    [Fact]
    public void DreamMatchPanelTypesItsTextsWithThePercentSign()
    {
        Scan(2);
        Typed("pnlHasilJodoh namaScan", "NamaUserScan", "BUDI", true);
        Typed("pnlHasilJodoh txtPertanyaanScan", "Pertanyaan", "Siapa Artis Jodoh Impian Kamu ?", true);
        Typed("pnlHasilJodoh ambilDataScan", "textStatusScan", "PENGAMBILAN DATA...", true);
        Typed("pnlHasilJodoh analisaScan", "textStatusScan", "ANALISA...", true);
        Typed("pnlHasilJodoh pencocokanScan", "textStatusScan", "PENCOCOKAN...", false);
        Typed("pnlHasilJodoh siapScan", "textStatusScan", "SCANNER SIAP...", false);
        Typed("pnlHasilJodoh judulHasilJodoh", "TextJudulJodoh", "SIAPA ARTIS JODOH IMPIAN KAMU?", true);
        Typed("pnlHasilJodoh komenHasilJodoh", "hasilKomenJodoh", Game.komentar, true);
        Typed("pnlHasilJodoh uraianHasilJodoh", "hasilUraianJodoh", Game.uraian, true);
        Typed("pnlHasilJodoh nilaiHasilJodoh", "txtAngkaPersenJodoh", Game.intNilai + "%", false);
    }

    [Fact]
    public void RolePanelTypesItsTextsWithTheFilmTitleAsComment()
    {
        Scan(3);
        Typed("pnlHasilPemeranFilm namaScan", "NamaUserScan", "BUDI", true);
        Typed("pnlHasilPemeranFilm txtPertanyaanScan", "Pertanyaan", "Kamu Cocok Pemeran Film Apa?", true);
        Typed("pnlHasilPemeranFilm ambilDataScan", "textStatusScan", "PENGAMBILAN DATA...", true);
        Typed("pnlHasilPemeranFilm analisaScan", "textStatusScan", "ANALISA...", true);
        Typed("pnlHasilPemeranFilm pencocokanScan", "textStatusScan", "PENCOCOKAN...", false);
        Typed("pnlHasilPemeranFilm siapScan", "textStatusScan", "SCANNER SIAP...", false);
        Typed("pnlHasilPemeranFilm judulHasilPemeran", "TextJudulPemeran", "KAMU COCOK PEMERAN FILM APA?", true);
        Typed("pnlHasilPemeranFilm komenHasilPemeran", "hasilKomenPemeran", Game.jawabanJudulFilm, true);
        Typed("pnlHasilPemeranFilm uraianHasilPemeran", "hasilUraianPemeran", Game.uraian, true);
        Typed("pnlHasilPemeranFilm nilaiHasilPemeran", "txtAngkaPersenPemeran", Game.intNilai.ToString(), false);
    }

    [Fact]
    public void ProfessionAndTvFilmPanelsTypeTheirTexts()
    {
        Scan(5);
        Typed("pnlHasilProfesi judulHasilProfesi", "TextJudulProfesi", "APA PEKERJAANMU DI DUNIA FILM?", true);
        Typed("pnlHasilProfesi uraianHasilProfesi", "hasilUraianProfesi", Game.uraian, true);
        // The profession score is checked on the role panel's percent label,
        // txtAngkaPersenPemeran.
        Typed("pnlHasilProfesi nilaiHasilProfesi", "txtAngkaPersenPemeran", Game.intNilai.ToString(), false);
        // Any exception in a script is printed as an "error" line, so ten NextString calls in a
        // row must all run without one.
        for (int slot = 0; slot < 10; slot++) Assert.DoesNotContain("error", Run("pnlHasilProfesi NextString"));
        // Question 6 follows in the same scene, right after the question 5 checks.
        Run("GameControl pilihPertanyaan 6");
        Run("GameControl scanStart");
        Typed("pnlHasilFtv judulHasilFtv", "TextJudulFtv", "JUDUL FTV COCOK YANG KAMU PERANKAN?", true);
        Typed("pnlHasilFtv uraianHasilFtv", "hasilUraianFtv", Game.uraian, true);
        Typed("pnlHasilFtv nilaiHasilFtv", "txtAngkaPersenFtv", Game.intNilai.ToString(), false);
    }

    [Fact]
    public void GoingBackClearsThePanelAndTheIdentity()
    {
        Scan(1);
        // The photo is picked after the scan so that going back has a shown photo to hide.
        PickPhoto();
        Run("GameControl namaScan");
        Run("GameControl komenHasil");
        string output = Run("GameControl hasilKeluar");
        Assert.Contains("toggle1: off", output);
        Assert.Contains("toggle2: off", output);
        Assert.Contains("imgFoto: hidden", output);
        Assert.Equal("", Game.inputField.text);
        // The question panel comes back at least 2 simulated seconds after the result panel
        // leaves.
        Assert.True(At(output, "pnlPilihanPertanyaan: animation in") - At(output, "pnlHasil: animation out") >= 2);
        Assert.Equal("", Label("NamaUserScan"));
        Assert.Equal("", Label("TextNamaJawaban"));
        Assert.Equal("", Label("hasilKomen"));
        Assert.False(Game.statusFoto);
        // Since name, gender and photo were cleared, the identity check now fails and brings the
        // dialog.
        Assert.Contains("pnlDialogBelumIsi: animation in", Run("GameControl pnlIdentitas_Out"));
    }

    [Fact]
    public void ShareSavesAScreenshotAndSendsIt()
    {
        // A new temporary folder keeps the screenshot out of the real data folder; the setting is
        // static and stays for later tests.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        string path = Application.persistentDataPath + "/GameOverScreenShot/DiedScreenShot.png";
        string output = Run("GameControl bantuanTantangTambahPointWa");
        byte[] png = File.ReadAllBytes(path);
        // A PNG starts with an 8-byte signature, then the IHDR chunk's 4-byte length and 4-byte
        // type, so bytes 16 to 19 hold the width and 20 to 23 the height, big-endian; 720 and 1280
        // are the fixed screen size.
        Assert.Equal((720, 1280), (png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19], png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]));
        Assert.Contains("startActivity android.content.Intent setAction(android.intent.action.SEND) "
            + "putExtra(android.intent.extra.STREAM, file://" + path + ") putExtra(android.intent.extra.TEXT, ", output);
        Assert.Contains("details?id=com.pelririx.Tes.Mirip.Artis) putExtra(android.intent.extra.SUBJECT, TES MIRIP ARTIS) setType(image/png)", output);
    }

    [Fact]
    public void ExitDialogQuitAndRate()
    {
        Assert.Contains("pnlKeluar: animation in", Run("GameControl btnKeluar"));
        Assert.Contains("pnlKeluar: animation out", Run("GameControl btnDialogKeluarClose"));
        Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.pelririx.Tes.Mirip.Artis", Run("GameControl nilai"));
        Run("GameControl keluar_app");
        // quitCalled is set only by Quit and has a private setter, so it stays true for the rest
        // of the run.
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void ModelGetsTheTransparentShaderAndTexture()
    {
        // The renderer makes its material on first use and names it after the object, "goku".
        Material material = GameObject.Find("goku").GetComponent<Renderer>().material;
        Assert.Equal("Transparent/Diffuse", material.shader.name);
        Assert.Equal("img/ttr/cub/tpr2", material.mainTexture.name);
    }

    [Theory]
    [InlineData("judulApp", typeof(MatrixText), "txtJudul")]
    [InlineData("GameControl", typeof(MtTextDialog), "NamaUserScan")]
    [InlineData("pnlHasilJodoh", typeof(MtTextJodoh), "NamaUserScan")]
    [InlineData("pnlHasilPemeranFilm", typeof(MtTextPemeran), "NamaUserScan")]
    [InlineData("pnlHasilProfesi", typeof(MtTextProfesi), "NamaUserScan")]
    [InlineData("pnlHasilFtv", typeof(MtTextFtv), "NamaUserScan")]
    public void TextWithANewlineKeepsItsLineBreakWhileItSettles(string typer, Type type, string label)
    {
        MonoBehaviour component = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().First(b => b.GetType() == type);
        // Replaces the text to type through reflection, so the same check runs on all six typer
        // classes.
        type.GetField("ORIGINAL_TEXT").SetValue(component, "TES\nMIRIP");
        // SendMessage without Run, so no frames run yet and the loop below steps them.
        GameObject.Find(typer).SendMessage("StartTypewriter");
        for (int frame = 0; frame < 100 && Label(label) != "TES\nMIRIP"; frame++)
        {
            Engine.Step();
            // In "TES\nMIRIP" the newline is at index 3 (T, E, S, newline), and every frame must
            // keep it there while the other characters settle.
            Assert.Equal('\n', Label(label)[3]);
        }
        Assert.Equal("TES\nMIRIP", Label(label));
    }

    [Theory]
    [InlineData("judulApp", "LastString", "txtJudul", "TES MIRIP ARTIS")]
    [InlineData("GameControl", "analisaScan", "textStatusScan", "ANALISA...")]
    [InlineData("pnlHasilJodoh", "analisaScan", "textStatusScan", "ANALISA...")]
    [InlineData("pnlHasilPemeranFilm", "analisaScan", "textStatusScan", "ANALISA...")]
    [InlineData("pnlHasilProfesi", "judulHasilProfesi", "TextJudulProfesi", "APA PEKERJAANMU DI DUNIA FILM?")]
    [InlineData("pnlHasilFtv", "judulHasilFtv", "TextJudulFtv", "JUDUL FTV COCOK YANG KAMU PERANKAN?")]
    public void TextCalledAgainWhileAStepWaitsSettlesAsIfCalledOnce(string typer, string method, string label, string expected)
    {
        GameObject text = GameObject.Find(typer);
        // Steps at least one frame, then until the label holds the expected text or 1000 frames
        // pass, and returns how many frames that took.
        int Settle()
        {
            int frames = 0;
            do { Engine.Step(); frames++; } while (Label(label) != expected && frames < 1000);
            return frames;
        }
        text.SendMessage(method);
        int once = Settle();
        Engine.RunUntilIdle();
        // The second call is made after idle, one frame is stepped so a step is waiting, then the
        // third call comes; settling from there must take as many frames as the first, lone call.
        text.SendMessage(method);
        Engine.Step();
        text.SendMessage(method);
        Assert.Equal(once, Settle());
    }

    [Fact]
    public void SkipTypewriterJumpsToTheEnd()
    {
        GameObject title = GameObject.Find("judulApp");
        title.SendMessage("StartTypewriter");
        // One frame is stepped so that typing is under way before the skip.
        Engine.Step();
        title.SendMessage("SkipTypewriter");
        // Ten frames must be enough for the skipped title to show in full.
        for (int frame = 0; frame < 10; frame++) Engine.Step();
        Assert.Equal("TES MIRIP ARTIS", Label("txtJudul"));
    }

    [Theory]
    [InlineData("NextString")]
    [InlineData("LastString")]
    public void NextAndLastStringTypeTheTitleSlot(string pick)
    {
        // The slot is changed and typed in full first, so NextString and LastString are seen to
        // bring back "TES MIRIP ARTIS".
        GameObject.Find("judulApp").GetComponent<MatrixText>().ORIGINAL_TEXT = "LAIN";
        Run("judulApp StartTypewriter");
        Assert.Equal("LAIN", Label("txtJudul"));
        Run("judulApp " + pick);
        Assert.Equal("TES MIRIP ARTIS", Label("txtJudul"));
    }
}
