/*
 * Runs the scramble-reveal loop for a result screen. Each public method points textGO at one named
 * Text object, loads a heading, description or percentage into a slot of a ten-slot table, resets
 * charIndex and time, and raises start. Update then launches a step coroutine each cycle that
 * writes the revealed prefix plus a random tail until the text is complete. Start must run first,
 * because it caches GameControl, which supplies the description and number and handles the answer
 * image. Target, text and counters are shared, so only one text animates at a time; sound helpers
 * play AudioSources found by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class MtTextFtv : MonoBehaviour {

    public bool LaunchOnStart;

    public RandomCharsType Charstype;

    public string ORIGINAL_TEXT;

    float time;

    int charIndex;

    int index_of_string;

    public int timeOut = 1;

    bool start;

    List<int> n_l_list;       

    public GameObject textGO;

    public GameObject pertanyaanGO;

    GameControl gcTextScript;

    /// <summary>
    /// Ten slots. The methods here use slots 6, 7 and 9; Start fills 1 to 4, which only NextString
    /// reaches.
    /// </summary>
    string[] MultiStrings = Enumerable.Repeat (string.Empty, 10).ToArray ();
   
    public enum RandomCharsType {
        LowerCase,
        UpperCase,
        LowerUpperCase,
        Digits,
        Symbols,
        All
    }

    void Awake(){
        Debug.Log ("awake called");
    }

    void Start() {

        gcTextScript = GameObject.Find ("GameControl").GetComponent<GameControl>();

        MultiStrings[1] = "SIAPA ARTIS YANG MIIRIP KAMU?";
        MultiStrings[2] = "PENGAMBILAN DATA...";
        MultiStrings[3] = "ANALISA...";
        MultiStrings[4] = "PENCOCOKAN...";

        // Initial target is NamaUserScan, which is cleared here although no method in this class
        // later writes to it.
        textGO = GameObject.Find ("NamaUserScan");
        ORIGINAL_TEXT = MultiStrings[0];
        textGO.GetComponent<Text> ().text = string.Empty;
    }

    void Update() {
        if (start) {
            NewLineCheck (ORIGINAL_TEXT);
        }
    }

    public void StartTypewriter() {
        start = true;

        charIndex = 0;

        time = 0;
    }

    public void SkipTypewriter() {
        charIndex = ORIGINAL_TEXT.Length - 1;
    }

    public void NextString() {
        start = true;

        charIndex = 0;

        time = 0;

        // Cycles through all ten slots and wraps to 0, including empty ones.
        if (index_of_string + 1 < MultiStrings.Length) {
            index_of_string++;
        } else {
            index_of_string = 0;
        }

        ORIGINAL_TEXT = MultiStrings [index_of_string];
    }

    public void LastString() {
        start = true;

        ORIGINAL_TEXT = MultiStrings [MultiStrings.Length - 1];

        charIndex = ORIGINAL_TEXT.Length - 1;

        time = 0;
    }

    void NewLineCheck (string S) {
        // Cancels any step still waiting from before a retarget, so it cannot advance the new
        // text's counters or raise start a second time.
        StopAllCoroutines ();
        if (S.Contains ("\n")) {
            StartCoroutine (MakeRandomTextWithNewLine (S, MakeList (S)));
        } else {
            StartCoroutine (MakeRandomText (S));
        }
    }

    IEnumerator MakeRandomText(string ORIGINAL) {
        start = false;
        // Example with "12" and timeOut 1: charIndex 0 writes two random characters, 1 writes "1"
        // plus one, 2 writes "12", and at 3 start stays false and the loop ends.
        if (charIndex != ORIGINAL.Length + 1) {

            string chars = GetCharsType (Charstype);

            // Fresh random pool characters for every position on each step, so the unrevealed tail
            // flickers.
            var randomString = new string (Enumerable.Repeat (chars, ORIGINAL.Length).Select (s => s [random.Next (s.Length)]).ToArray ());
            
            textGO.GetComponent<Text> ().text = ORIGINAL.Substring (0, charIndex) + randomString.Substring (charIndex);

            time++;
            yield return new WaitForSeconds (0.05f);
            CharIndexPlus();
            start = true;
        }

    }

    IEnumerator MakeRandomTextWithNewLine(string ORIGINAL, List<int> List) {
        start = false;
        if(charIndex != ORIGINAL.Length + 1) {

            string chars = GetCharsType (Charstype);

            var randomString = new string (Enumerable.Repeat (chars, ORIGINAL.Length).Select (s => s [random.Next (s.Length)]).ToArray ());

            string TEXT = ORIGINAL.Substring (0, charIndex) + randomString.Substring (charIndex);
            // The random tail can cover line breaks, so they are put back at their original
            // indices before the text is shown.
            TEXT = InsertNewLine (TEXT, List);

            textGO.GetComponent<Text> ().text = TEXT;

            time++;
            yield return new WaitForSeconds (0.05f);
            CharIndexPlus ();
            start = true;
        }
    }

    List<int> MakeList(string S) {
        n_l_list = new List<int> ();

        for (int a = 0; a < S.Length; a++) {
			if (S [a] == '\n') {
				n_l_list.Add (a);
			}
        }

        return n_l_list;
    }

    string InsertNewLine(string _TEXT, List<int> _List) {
        for (int a = 0; a < _List.Count; a++) {
			// Only breaks not yet revealed are restored; Remove then Insert keeps the length, so
			// later indices stay valid.
			if (charIndex - 1 < _List [a]) {
                _TEXT = _TEXT.Remove (_List [a], 1).Insert (_List [a], "\n");
            }
        }

        return _TEXT;
    }

    string GetCharsType(RandomCharsType T) {
        string type_of_chars = string.Empty;

        if (T == RandomCharsType.LowerCase) {
            type_of_chars = lowerCase;
        } if (T == RandomCharsType.UpperCase) {
            type_of_chars = upperCase;
        } if (T == RandomCharsType.LowerUpperCase) {
            type_of_chars = lowerupperCase;
        } if (T == RandomCharsType.Digits) {
            type_of_chars = digits;
        } if (T == RandomCharsType.Symbols) {
            type_of_chars = symbols;
        } if (T == RandomCharsType.All) {
            type_of_chars = all;
        }

        return type_of_chars;
    }

    void CharIndexPlus() {
        // time counts steps; charIndex advances once every timeOut steps.
        if (time == timeOut) {
            time = 0;
            charIndex++;
        }
    }  

    /// <summary>
    /// Heading for this screen, shown on TextJudulFtv with the judulApp sound.
    /// </summary>
    public void judulHasilFtv(){
        textGO = GameObject.Find ("TextJudulFtv");
        MultiStrings[9] = "JUDUL FTV COCOK YANG KAMU PERANKAN?";
        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[9];
        GameObject.Find ("judulApp").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Forwards to GameControl, so it depends on Start having cached that component.
    /// </summary>
    public void munculGambarJawabanHasilPemeran(){
        gcTextScript.munculGambarJawaban();
    }

    public void uraianHasilFtv(){

        textGO = GameObject.Find ("hasilUraianFtv");
        // Copied from GameControl when called, so GameControl must already hold the current
        // result.
        MultiStrings[6] = gcTextScript.uraian;
        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[6];
        GameObject.Find ("judulApp").GetComponent<AudioSource>().Play();
    }

    public void nilaiHasilFtv(){

        textGO = GameObject.Find ("txtAngkaPersenFtv");
        // The number is converted to text first, for example 75 becomes "75", a two-character
        // reveal.
        MultiStrings[7] = gcTextScript.intNilai.ToString();
        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[7]; 
    }

	/// <summary>
	/// Sound helpers: each looks up its object by name on every call and plays that object's
	/// AudioSource.
	/// </summary>
	public void soundScan(){
		GameObject.Find ("pnlScan").GetComponent<AudioSource>().Play();
	}

	public void soundKetik(){
		GameObject.Find ("judulApp").GetComponent<AudioSource>().Play();
	}

	public void soundBukaDialog(){
		GameObject.Find ("pnlIdentitas").GetComponent<AudioSource>().Play();
	}

    static System.Random random = new System.Random();

    const string lowerCase = "abcdefghijklmnopqrstuvwxyz";
    const string upperCase = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    const string lowerupperCase = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
    const string digits = "0123456789";
    const string symbols = "#@$^*?~&";
    const string all = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789#@$^*?~&";
}
