/*
 * Animates labels by scrambling: on each pass the part of the target string not yet revealed is
 * replaced with random characters from the chosen set, and the revealed prefix grows by one
 * character every timeOut passes. The setters choose a label by object name and fill a slot of
 * MultiStrings from fixed text, PlayerPrefs or GameControl. They then reset charIndex and time and
 * raise start. Update launches a single coroutine pass whenever start is set, and the pass clears
 * start until its 0.05 second wait is over. Start must run first, because several setters read
 * gcTextScript.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;

public class MtTextPemeran : MonoBehaviour {
    public bool LaunchOnStart;
    public string ORIGINAL_TEXT;
    /// <summary>
    /// Passes made at the current reveal position; it is reset to 0 each time charIndex moves.
    /// </summary>
    private float time;
    /// <summary>
    /// Number of leading characters of ORIGINAL_TEXT shown as they are; the run stops at
    /// ORIGINAL_TEXT.Length + 1.
    /// </summary>
    private int charIndex;
    private int index_of_string;
    /// <summary>
    /// Gate for Update: cleared when a pass begins, set again after its wait, and set by every
    /// setter.
    /// </summary>
    private bool start;
    private List<int> n_l_list;
    public GameObject textGO;
    public GameObject pertanyaanGO;
    // SCRIPT
    private GameControl gcTextScript;

    public enum RandomCharsType { LowerCase, UpperCase, LowerUpperCase, Digits, Symbols, All }
    public RandomCharsType Charstype;
    /// <summary>
    /// Number of passes per revealed character; time is 1 at its first comparison, so only values
    /// of 1 or more let the reveal advance.
    /// </summary>
    public int timeOut = 1;
    /// <summary>
    /// Slots: 0 user name, 1 question, 2 to 4 status lines, 5 jawabanJudulFilm, 6 uraian, 7
    /// intNilai, 8 ready line, 9 title; any slot not yet filled holds an empty string.
    /// </summary>
    private string[] MultiStrings = Enumerable.Repeat(String.Empty, 10).ToArray();
    /// <summary>
    /// Static, so every instance of this class draws from the same generator.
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
        // Fails with a null reference if no object named GameControl exists in the scene.
        gcTextScript = GameObject.Find("GameControl").GetComponent<GameControl>();
        // txtPertanyaanScan replaces this default for slot 1 with a PlayerPrefs value.
        MultiStrings[1] = "SIAPA ARTIS YANG MIIRIP KAMU?";
        MultiStrings[2] = "PENGAMBILAN DATA...";
        MultiStrings[3] = "ANALISA...";
        MultiStrings[4] = "PENCOCOKAN...";


        textGO = GameObject.Find("NamaUserScan");
        // Slot 0 is empty until namaScan runs, so nothing is typed before that.
        ORIGINAL_TEXT = MultiStrings[0];
        textGO.GetComponent<Text>().text = String.Empty;
    }

    // Update is called once per frame
    void Update () {
        // Runs at most one pass at a time, because the pass lowers start before its wait and
        // raises it only after.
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
    /// Moves the reveal point to the last character: one more pass leaves only that character
    /// scrambled, and the next shows the whole text. This has no effect unless a reveal is running.
    /// </summary>
    public void SkipTypewriter()
    {
        charIndex = ORIGINAL_TEXT.Length - 1;
    }
    /// <summary>
    /// Cycles index_of_string through 0 to 9 and wraps back to 0; starting from 0, the first call
    /// shows slot 1.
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
    /// <summary>
    /// Starts slot 9 at its last character, so the title appears almost fully on the first pass.
    /// </summary>
    public void LastString()
    {
        start = true;
        ORIGINAL_TEXT = MultiStrings[MultiStrings.Length - 1];
        charIndex = ORIGINAL_TEXT.Length - 1;
        time = 0;
    }

    void NewLineCheck(string S)
    {
        // Cancels any pass still waiting, so a setter that reset the counters mid-wait is not
        // overtaken by the old pass advancing charIndex.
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
        // Example with "HI" and timeOut 1: two random characters, then H plus one random, then HI;
        // charIndex then becomes 3, which is Length + 1, and nothing more runs.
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
    /// <summary>
    /// Collects newline positions of S in ascending order; it is rebuilt on every pass through
    /// NewLineCheck.
    /// </summary>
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
            // Each newline takes the place of the scrambled character at its position, so it lands
            // where the original had it.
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

    /// <summary>
    /// charIndex moves only on the pass where time equals timeOut; with timeOut 3 each position
    /// stays scrambled for three passes.
    /// </summary>
    private void CharIndexPlus()
    {
        if (time == timeOut)
        {
            time = 0;
            charIndex++;
        }
    }


    //SCANN JODOH
    public void namaScan() {
        textGO = GameObject.Find("NamaUserScan");
        MultiStrings[0] = gcTextScript.userName;
        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[0];
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    public void txtPertanyaanScan() {
        // A missing key gives an empty string, which clears the Pertanyaan label in one pass.
        MultiStrings[1] = PlayerPrefs.GetString("pilihPertanyaanPrefs");
        textGO = GameObject.Find("Pertanyaan");
        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[1];
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    public void ambilDataScan() {
        textGO = GameObject.Find("textStatusScan");
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[2];
    }

    public void analisaScan() {
        textGO = GameObject.Find("textStatusScan");
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[3];
    }

    /// <summary>
    /// The only status setter here that does not play the judulApp sound.
    /// </summary>
    public void pencocokanScan() {
        textGO = GameObject.Find("textStatusScan");
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[4];
    }

    public void siapScan() {
        textGO = GameObject.Find("textStatusScan");
        MultiStrings[8] = "SCANNER SIAP...";
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[8];
    }

  // SCANN PEMERAN

    public void judulHasilPemeran() {
        textGO = GameObject.Find("TextJudulPemeran");
        MultiStrings[9] = "KAMU COCOK PEMERAN FILM APA?";
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[9];
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Just calls GameControl; no text changes.
    /// </summary>
    public void munculGambarJawabanHasilPemeran() {
       gcTextScript.munculGambarJawaban();
    }

    public void komenHasilPemeran() {
        textGO = GameObject.Find("hasilKomenPemeran");
        // Comment slot 5 comes from jawabanJudulFilm.
        MultiStrings[5] = gcTextScript.jawabanJudulFilm;
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[5];
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    public void uraianHasilPemeran() {
        textGO = GameObject.Find("hasilUraianPemeran");
        MultiStrings[6] = gcTextScript.uraian;
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[6];
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    public void nilaiHasilPemeran() {
        textGO = GameObject.Find("txtAngkaPersenPemeran");
        // The number is shown with no percent sign.
        MultiStrings[7] = gcTextScript.intNilai.ToString();
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[7];
    }

    //SOUNDS
    public void soundScan() {
        // The sound methods find their object by name on each call and play its AudioSource.
        GameObject.Find("pnlScan").GetComponent<AudioSource>().Play();
    }

    public void soundKetik() {
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    public void soundBukaDialog() {
        GameObject.Find("pnlIdentitas").GetComponent<AudioSource>().Play();
    }
	
}
