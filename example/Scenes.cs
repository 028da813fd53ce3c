// The engine's part of the game: the scenes "menu" and "tes mirip artis" built in code, with the
// names the scripts look up and the inspector fields GameControl reads, and the typed commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ImageAndVideoPicker;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lists of object names that BuildGame turns into scene objects, each found afterwards by
/// GameObject.Find; a name used twice would make a second object that Find never returns, since
/// Find takes the first active match.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each panel gets an Animator and an AudioSource, so SetTrigger and Play calls made on these
    /// panels print a line.
    /// </summary>
    static readonly string[] panels = {
        "pnlPilihanPertanyaan", "pnlIdentitas", "pnlKameraFoto", "pnlScan", "pnlHasil", "pnlHasilJodoh",
        "pnlHasilPemeranFilm", "pnlHasilProfesi", "pnlHasilFtv", "pnlDialogBelumIsi", "pnlKeluar" };

    /// <summary>
    /// Each label gets a Text component; Send compares these texts before and after a command and
    /// prints the ones that changed.
    /// </summary>
    static readonly string[] labels = {
        "txtJudul", "txtLokasiFoto", "NamaUserScan", "PertanyaanScan", "Pertanyaan", "textStatusScan",
        "TextJudulHasil", "TextNamaJawaban", "TextNamaUser", "hasilKomen", "hasilUraian", "txtAngkaPersen",
        "TextJudulJodoh", "TextNamaJawabanJodoh", "TextNamaUserJodoh", "hasilKomenJodoh", "hasilUraianJodoh",
        "txtAngkaPersenJodoh", "TextJudulPemeran", "textNamaJawabanPemeran", "textNamaUserPemeran",
        "hasilKomenPemeran", "hasilUraianPemeran", "txtAngkaPersenPemeran", "TextJudulProfesi",
        "textNamaJawabanProfesi", "textNamaUserProfesi", "hasilUraianProfesi", "TextJudulFtv",
        "textNamaJawabanFtv", "textNamaUserFtv", "hasilUraianFtv", "txtAngkaPersenFtv" };

    /// <summary>
    /// Each name gets an Image component, whose sprite setter prints the picture's name and size.
    /// </summary>
    static readonly string[] images = {
        "imgFoto", "imgFotoScan", "imgFotoHasil", "imgFotoHasilJodoh", "imgJawaban", "imgJawabanJodoh",
        "imgJawabanPemeran", "imgJawabanProfesi", "imgJawabanFtv" };

    public static void Register()
    {
        // The menu scene is one object carrying Menu; LoadScene then runs its Awake and Start.
        Engine.RegisterScene("menu", () => new GameObject("Menu").AddComponent<Menu>());
        Engine.RegisterScene("tes mirip artis", BuildGame);
    }

    /// <summary>
    /// Object order matters: every GameObject.Find below only sees objects already created, so
    /// panels, labels and images come first. Engine.LoadScene calls Awake and Start on all
    /// behaviours only after this builder returns, so every field set here is in place before any
    /// script starts.
    /// </summary>
    static void BuildGame()
    {
        foreach (string name in panels)
        {
            GameObject panel = new GameObject(name);
            panel.AddComponent<Animator>();
            panel.AddComponent<AudioSource>();
        }
        foreach (string name in labels) new GameObject(name).AddComponent<Text>();
        foreach (string name in images) new GameObject(name).AddComponent<Image>();
        new GameObject("toggle1").AddComponent<Toggle>();
        new GameObject("toggle2").AddComponent<Toggle>();

        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<WebCam>();
        camera.AddComponent<MeshRenderer>();
        GameObject judul = new GameObject("judulApp");
        // Set before Start runs, because LoadScene calls Start only after the whole scene is
        // built.
        judul.AddComponent<MatrixText>().LaunchOnStart = true;
        judul.AddComponent<AudioSource>();
        // These Finds rely on the panel loop above; a panel missing from that list gives null here
        // and AddComponent throws.
        GameObject.Find("pnlHasilJodoh").AddComponent<MtTextJodoh>();
        GameObject.Find("pnlHasilPemeranFilm").AddComponent<MtTextPemeran>();
        GameObject.Find("pnlHasilProfesi").AddComponent<MtTextProfesi>();
        GameObject.Find("pnlHasilFtv").AddComponent<MtTextFtv>();
        GameObject goku = new GameObject("goku");
        goku.AddComponent<ShaderTransperent>();
        goku.AddComponent<MeshRenderer>();
        new GameObject("PickerEventListener").AddComponent<PickerEventListener>();

        GameObject control = new GameObject("GameControl");
        GameControl game = control.AddComponent<GameControl>();
        control.AddComponent<MtTextDialog>();
        // The name field is made here rather than in the label list, and it holds an InputField,
        // not a Text.
        game.inputField = new GameObject("inputNama").AddComponent<InputField>();
        // These references are what GameControl reads; Find returns the first active object with
        // that name.
        game.textGO = GameObject.Find("txtLokasiFoto");
        game.imgFotoGO = GameObject.Find("imgFoto");
        game.imgFotoScanGO = GameObject.Find("imgFotoScan");
        game.imgFotoHasilGO = GameObject.Find("imgFotoHasil");
        game.imgFotoHasilGOJodoh = GameObject.Find("imgFotoHasilJodoh");
        game.imgJawaban = GameObject.Find("imgJawaban");
        game.imgJawabanJodoh = GameObject.Find("imgJawabanJodoh");
        game.imgJawabanPemeran = GameObject.Find("imgJawabanPemeran");
        game.imgJawabanProfesi = GameObject.Find("imgJawabanProfesi");
        game.imgJawabanFtv = GameObject.Find("imgJawabanFtv");
        game.txtKomenGO = GameObject.Find("hasilKomen");
        game.txtUraianGO = GameObject.Find("hasilUraian");
        game.txtNilaiGO = GameObject.Find("txtAngkaPersen");
    }

    /// <summary>
    /// OBJECT METHOD [ARGUMENT]: a button press or animation event, sent with SendMessage, the
    /// argument made to fit the method. Frames then run until nothing is pending, and every label
    /// whose text changed is printed with its final text.
    /// </summary>
    public static void Send(string command)
    {
        // A count of 3 keeps spaces inside the argument: "GameControl simpanUserName Budi Santoso"
        // splits into "GameControl", "simpanUserName" and "Budi Santoso".
        string[] part = command.Trim().Split(' ', 3);
        GameObject target = GameObject.Find(part[0]);
        // An empty line gives one part, and an object that is hidden or absent gives null from
        // Find; both print the usage line.
        if (part.Length < 2 || target == null)
        {
            Console.WriteLine("usage: OBJECT METHOD [ARGUMENT], with an active OBJECT");
            return;
        }
        // The snapshot is keyed by the Text component, so a label that appears during the command
        // (as after a scene load) counts as "" before, and any non-empty text on it prints.
        var before = UnityEngine.Object.FindObjectsOfType<Text>().ToDictionary(t => t, t => t.text ?? "");
        // With no argument, null is sent; SendMessage passes it only to methods that take a
        // parameter.
        target.SendMessage(part[1], part.Length > 2 ? Argument(target, part[1], part[2]) : null);
        // Frames run until no coroutine or scene load is pending, so typed texts and timed panels
        // have settled before labels are compared.
        Engine.RunUntilIdle();
        foreach (Text label in UnityEngine.Object.FindObjectsOfType<Text>())
            if ((label.text ?? "") != before.GetValueOrDefault(label, "")) Console.WriteLine(label.gameObject.name + " = " + label.text);
    }

    /// <summary>
    /// Picks the argument's type from the first behaviour on the target that has the method. With
    /// exactly one parameter the text is converted to that type, so "pilihPertanyaan 5" sends the
    /// int 5 to an int parameter and "true" becomes a bool; otherwise the text is sent as a string.
    /// </summary>
    static object Argument(GameObject target, string method, string text)
    {
        // Only behaviours on active objects are searched; when several have the method, the first
        // found decides the type, although SendMessage then calls all of them.
        MethodInfo m = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.gameObject == target)
            .Select(b => b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            .FirstOrDefault(found => found != null);
        // A method that is not found (m is null) or that takes zero or several parameters falls
        // back to string.
        Type type = m?.GetParameters().Length == 1 ? m.GetParameters()[0].ParameterType : typeof(string);
        try
        {
            return Convert.ChangeType(text, type);
        }
        catch (FormatException)
        {
            return text;
        }
    }
}
