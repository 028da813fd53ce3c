/*
 * Shows each text as a scramble-reveal. Each pass fills the unrevealed tail of a target string
 * with random characters from the chosen set, keeps the revealed prefix, and moves the reveal
 * point on by one character every timeOut passes until the whole string stands. Public setters
 * pick a label by scene object name and load one of ten slots in MultiStrings from fixed text,
 * GameControl or PlayerPrefs. They then reset the counters and raise start. Update starts one
 * coroutine pass per frame while start is true, and each pass lowers start until it has waited, so
 * passes never overlap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;

public class MtTextJodoh : MonoBehaviour {
    public bool LaunchOnStart;
    public string ORIGINAL_TEXT;
    /// <summary>
    /// Counts passes made at the current reveal point; CharIndexPlus compares it with timeOut and
    /// clears it when the point moves.
    /// </summary>
    private float time;
    /// <summary>
    /// Length of the revealed prefix of ORIGINAL_TEXT; a run ends once this reaches
    /// ORIGINAL_TEXT.Length + 1.
    /// </summary>
    private int charIndex;
    private int index_of_string;
    /// <summary>
    /// Raised by the setters and again by each pass after its wait; Update starts a new pass only
    /// while it is true.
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
    /// Passes spent on each position before it is revealed; time is already 1 when first compared,
    /// so a value below 1 never matches and the reveal never moves.
    /// </summary>
    public int timeOut = 1;
    /// <summary>
    /// Ten text slots, empty at first: 0 user name, 1 question, 2 to 4 status lines, 5 komentar, 6
    /// uraian, 7 intNilai with a percent sign, 8 ready line, 9 title.
    /// </summary>
    private string[] MultiStrings = Enumerable.Repeat(String.Empty, 10).ToArray();
    /// <summary>
    /// One static generator shared by every instance of this class.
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
        // Needs an object named GameControl with a GameControl component; the setters that read
        // gcTextScript depend on this lookup having run.
        gcTextScript = GameObject.Find("GameControl").GetComponent<GameControl>();
        // Defaults for slots 1 to 4; txtPertanyaanScan later overwrites slot 1 from PlayerPrefs.
        MultiStrings[1] = "SIAPA ARTIS YANG MIIRIP KAMU?";
        MultiStrings[2] = "PENGAMBILAN DATA...";
        MultiStrings[3] = "ANALISA...";
        MultiStrings[4] = "PENCOCOKAN...";


        textGO = GameObject.Find("NamaUserScan");
        // Slot 0 is still empty here, so nothing is typed before namaScan or another setter has
        // run.
        ORIGINAL_TEXT = MultiStrings[0];
        textGO.GetComponent<Text>().text = String.Empty;
    }


    // Update is called once per frame
    void Update () {
        // A pass lowers start when it begins and raises it after its wait, so the next pass starts
        // on the first frame after the previous one ends.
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
    /// Puts the reveal point on the last character, so the next pass shows all but that one and the
    /// pass after shows the full text; start is left alone, so this only acts on a running reveal.
    /// </summary>
    public void SkipTypewriter()
    {
        charIndex = ORIGINAL_TEXT.Length - 1;
    }
    /// <summary>
    /// Steps through the slots in order, wrapping from 9 to 0, and restarts the reveal;
    /// index_of_string starts at 0, so the first call shows slot 1.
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
    /// Shows slot 9 almost at once, because the reveal point starts at its last character instead
    /// of 0.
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
        // Stopping here drops a pass still waiting after a setter reset the counters, so it cannot
        // advance charIndex for the old text.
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
        // At charIndex == Length the whole original shows and the random tail is empty. For "ABC"
        // with timeOut 1 the passes show three random characters, then A plus two random, then AB
        // plus one random, then ABC, and then the run stops.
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
            // Only newlines at or after the revealed part are put back, each in place of the
            // scrambled character at its position; earlier ones already come from the original
            // prefix.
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
    /// With timeOut 2, time reaches 2 on every second pass, so each position stays scrambled for
    /// two passes.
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
        // PlayerPrefs.GetString returns an empty string for a missing key. Empty text shows
        // nothing and ends after one pass, because charIndex goes from 0 to 1, which is Length +
        // 1.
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
    /// Unlike the two status setters above, this one plays no sound.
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

  // SCANN JODOH

    public void judulHasilJodoh() {
        textGO = GameObject.Find("TextJudulJodoh");
        MultiStrings[9] = "SIAPA ARTIS JODOH IMPIAN KAMU?";
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[9];
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Only forwards to GameControl; no slot or label changes.
    /// </summary>
    public void munculGambarJawabanHasilJodoh() {
       gcTextScript.munculGambarJawaban();
    }

    public void komenHasilJodoh() {
        textGO = GameObject.Find("hasilKomenJodoh");
        MultiStrings[5] = gcTextScript.komentar;
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[5];
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    public void uraianHasilJodoh() {
        textGO = GameObject.Find("hasilUraianJodoh");
        MultiStrings[6] = gcTextScript.uraian;
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[6];
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    public void nilaiHasilJodoh() {
        textGO = GameObject.Find("txtAngkaPersenJodoh");
        // 75 is shown as "75%".
        MultiStrings[7] = gcTextScript.intNilai.ToString()+"%";
         start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[7];
    }

    //SOUNDS
    public void soundScan() {
        // Each sound method looks up its object by name on every call and plays that object's
        // AudioSource.
        GameObject.Find("pnlScan").GetComponent<AudioSource>().Play();
    }

    public void soundKetik() {
        GameObject.Find("judulApp").GetComponent<AudioSource>().Play();
    }

    public void soundBukaDialog() {
        GameObject.Find("pnlIdentitas").GetComponent<AudioSource>().Play();
    }
	
}
