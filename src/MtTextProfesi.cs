/*
 * Drives a scramble-reveal on labels. Each coroutine pass shows the revealed prefix of the target
 * string followed by random characters from the chosen set, waits 0.05 seconds, and every timeOut
 * passes extends the prefix by one character. Setters choose the label by object name, put text
 * into a MultiStrings slot, reset the counters and raise start; Update then runs one pass per
 * frame while start is raised. Slots 0 and 5 are never filled here, so they stay empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;

public class MtTextProfesi : MonoBehaviour {
    public bool LaunchOnStart;
    public string ORIGINAL_TEXT;
    /// <summary>
    /// Pass counter at the current reveal position, compared with timeOut in CharIndexPlus.
    /// </summary>
    private float time;
    /// <summary>
    /// Revealed prefix length; passes stop once it equals ORIGINAL_TEXT.Length + 1.
    /// </summary>
    private int charIndex;
    private int index_of_string;
    private bool start;
    private List<int> n_l_list;
    public GameObject textGO;
    public GameObject pertanyaanGO;
    // SCRIPT
    private GameControl gcTextScript;

    public enum RandomCharsType { LowerCase, UpperCase, LowerUpperCase, Digits, Symbols, All }
    public RandomCharsType Charstype;
    /// <summary>
    /// Passes per revealed character; values below 1 never equal time at its first check, which is
    /// 1, so the reveal stalls.
    /// </summary>
    public int timeOut = 1;
    private string[] MultiStrings = Enumerable.Repeat(String.Empty, 10).ToArray();
    /// <summary>
    /// Shared by all instances through the static field.
    /// </summary>
    private static System.Random random = new System.Random();
    private static string lowerCase = "abcdefghijklmnopqrstuvwxyz";
    private static string upperCase = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    private static string lowerupperCase = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
    private static string digits = "0123456789";
    private static string symbols = "#@$^*?~&";
    private static string all = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789#@$^*?~&";
    void Awake()
    {
        Debug.Log("awake called");
    }

    void Start () {
        // Every setter that reads gcTextScript needs this lookup done first.
        gcTextScript = GameObject.Find("GameControl").GetComponent<GameControl>();
        MultiStrings[1] = "SIAPA ARTIS YANG MIIRIP KAMU?";
        MultiStrings[2] = "PENGAMBILAN DATA...";
        MultiStrings[3] = "ANALISA...";
        MultiStrings[4] = "PENCOCOKAN...";


        textGO = GameObject.Find("NamaUserScan");
        // Slot 0 is never filled in this class, so ORIGINAL_TEXT stays empty until one of the
        // setters runs.
        ORIGINAL_TEXT = MultiStrings[0];
        textGO.GetComponent<Text>().text = String.Empty;
    }

    // Update is called once per frame
    void Update () {
        // Each pass lowers start before waiting and raises it after, so only one pass is active.
        if (start)
        {
            NewLineCheck(ORIGINAL_TEXT);
        }
    }
    public void StartTypewriter()
    {
        start = true;
        charIndex = 0;
        time = 0;
    }
    /// <summary>
    /// Leaves the last character scrambled for one pass, then shows the full text on the next; it
    /// does not start a stopped reveal.
    /// </summary>
    public void SkipTypewriter()
    {
        charIndex = ORIGINAL_TEXT.Length - 1;
    }
    /// <summary>
    /// Wraps from slot 9 back to 0; empty slots show nothing and end after one pass.
    /// </summary>
    public void NextString()
    {
        start = true;
        charIndex = 0;
        time = 0;
        if (index_of_string + 1 < MultiStrings.Length)
            index_of_string++;
        else
            index_of_string = 0;
        ORIGINAL_TEXT = MultiStrings[index_of_string];
    }
    public void LastString()
    {
        start = true;
        ORIGINAL_TEXT = MultiStrings[MultiStrings.Length - 1];
        charIndex = ORIGINAL_TEXT.Length - 1;
        time = 0;
    }

    void NewLineCheck(string S)
    {
        // Cancels a waiting pass so it cannot advance charIndex after a setter has reset it.
        StopAllCoroutines();
        if (S.Contains("\n"))
        {
            StartCoroutine(MakeRandomTextWithNewLine(S, MakeList(S)));
        }
        else
        {
            StartCoroutine(MakeRandomText(S));
        }
    }

    private IEnumerator MakeRandomText(string ORIGINAL)
    {
        start = false;
        // For "OK" with timeOut 1 the passes show two random characters, then O plus one random,
        // then OK, after which charIndex is 3 and passes stop.
        if(charIndex != ORIGINAL.Length + 1)
        {
            string chars = GetCharsType(Charstype);
            string randomString = new string(Enumerable.Repeat(chars, ORIGINAL.Length)
                .Select(s => s[random.Next(s.Length)]).ToArray());
            textGO.GetComponent<Text>().text = ORIGINAL.Substring(0, charIndex) + randomString.Substring(charIndex);
            time++;
            yield return new WaitForSeconds(0.05f);
                CharIndexPlus();
            start = true;
        }
    }
    private IEnumerator MakeRandomTextWithNewLine(string ORIGINAL, List<int> List)
    {
        start = false;
        if (charIndex != ORIGINAL.Length + 1)
        {
            string chars = GetCharsType(Charstype);
            string randomString = new string(Enumerable.Repeat(chars, ORIGINAL.Length)
                .Select(s => s[random.Next(s.Length)]).ToArray());
            string TEXT = ORIGINAL.Substring(0, charIndex) + randomString.Substring(charIndex);
            TEXT = InsertNewLine(TEXT, List);
            textGO.GetComponent<Text>().text = TEXT;
            time++;
            yield return new WaitForSeconds(0.05f);
                CharIndexPlus();
            start = true;
        }
    }
    private List<int> MakeList(string S)
    {
        n_l_list = new List<int>();
        for (int i = 0; i < S.Length; i++)
        {
            if (S[i] == '\n')
                n_l_list.Add(i);
        }
        return n_l_list;
    }
    private string InsertNewLine(string _TEXT, List<int> _List)
    {
        for (int i = 0; i < _List.Count; i++)
        {
            // Newlines at or past charIndex replace the scrambled character at their index, which
            // keeps the length. With "AB\nCD" and charIndex 1, index 2 becomes '\n'; with
            // charIndex 3, the newline already comes from the original prefix.
            if (charIndex - 1 < _List[i])
                _TEXT = _TEXT.Remove(_List[i], 1).Insert(_List[i], "\n");
        }
        return _TEXT;
    }

    private string GetCharsType(RandomCharsType T)
    {
        string CHARS = String.Empty;
        if (T == RandomCharsType.LowerCase)
            CHARS = lowerCase;
        if (T == RandomCharsType.UpperCase)
            CHARS = upperCase;
        if (T == RandomCharsType.LowerUpperCase)
            CHARS = lowerupperCase;
        if (T == RandomCharsType.Digits)
            CHARS = digits;
        if (T == RandomCharsType.Symbols)
            CHARS = symbols;
        if (T == RandomCharsType.All)
            CHARS = all;

        return CHARS;
    }

    private void CharIndexPlus()
    {
        // With timeOut 2, charIndex moves on every second pass.
        if (time == timeOut)
        {
            time = 0;
            charIndex++;
        }
    }



    // SCANN PROFESI

    public void judulHasilProfesi() {
        textGO = GameObject.Find("TextJudulProfesi");
        MultiStrings[9] = "APA PEKERJAANMU DI DUNIA FILM?";
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[9];
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Forwards to GameControl without touching any label.
    /// </summary>
    public void munculGambarJawabanHasilPemeran() {
       gcTextScript.munculGambarJawaban();
    }

    public void uraianHasilProfesi() {
        textGO = GameObject.Find("hasilUraianProfesi");
        MultiStrings[6] = gcTextScript.uraian;
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[6];
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    public void nilaiHasilProfesi() {
        // Writes to the object named txtAngkaPersenPemeran, and no percent sign is added.
        textGO = GameObject.Find("txtAngkaPersenPemeran");
        MultiStrings[7] = gcTextScript.intNilai.ToString();
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[7];
    }

    //SOUNDS
    public void soundScan() {
        // Sound methods look their object up by name on each call.
        GameObject.Find("pnlScan").GetComponent<AudioSource>().Play();
    }

    public void soundKetik() {
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    public void soundBukaDialog() {
        GameObject.Find("pnlIdentitas").GetComponent<AudioSource>().Play();
    }
	
}
