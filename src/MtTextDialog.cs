/*
 * Runs a scramble-reveal loop for a scan sequence: each step shows the revealed prefix of the
 * target string followed by a random tail, and moves the animation between different Text objects.
 * Start caches the GameControl component and fills slots 1 to 4 of a ten-slot string table. Each
 * public step method then points textGO at a named object, loads or refreshes one slot (often from
 * GameControl or PlayerPrefs), resets charIndex and time, and raises start. Update and the step
 * coroutines then animate that text. Because textGO, ORIGINAL_TEXT and the counters are shared,
 * only one text animates at a time, and starting another leaves the previous object showing
 * whatever its last step wrote.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class MtTextDialog : MonoBehaviour {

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

    /// <summary>
    /// Set in Start from the object named GameControl. The result methods read userName, komentar,
    /// uraian and intNilai from it, so Start must have run before they are called.
    /// </summary>
    GameControl gcTextScript;

    /// <summary>
    /// Ten slots, all empty at first. Each public scan method owns one index: 0 name, 1 question, 2
    /// to 4 status lines, 5 to 7 results, 8 ready line, 9 heading.
    /// </summary>
    string[] MultiStrings = Enumerable.Repeat (string.Empty, 10).ToArray ();
   
    string stringa, stringb, stringc;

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

        // Slot 1 is replaced by txtPertanyaanScan with the stored question.
        MultiStrings[1] = "SIAPA ARTIS YANG MIIRIP KAMU?";
        MultiStrings[2] = "PENGAMBILAN DATA...";
        MultiStrings[3] = "ANALISA...";
        MultiStrings[4] = "PENCOCOKAN...";

        textGO = GameObject.Find ("NamaUserScan");
        // Slot 0 is still empty here and start is not raised, so nothing animates until a public
        // method runs; LaunchOnStart is not read in this class.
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

        // Walks all ten slots in order and wraps to 0, including slots no method has filled yet.
        if (index_of_string + 1 < MultiStrings.Length) {
            index_of_string++;
        } else {
            index_of_string = 0;
        }

        ORIGINAL_TEXT = MultiStrings [index_of_string];
    }

    public void LastString() {
        start = true;

        // Slot 9 stays empty until judulHasil fills it.
        ORIGINAL_TEXT = MultiStrings [MultiStrings.Length - 1];

        charIndex = ORIGINAL_TEXT.Length - 1;

        time = 0;
    }

    void NewLineCheck (string S) {
        // Stopping first also matters when a scan method retargets textGO mid-wait: the old step
        // is cancelled instead of advancing the new text's counters.
        StopAllCoroutines ();
        if (S.Contains ("\n")) {
            StartCoroutine (MakeRandomTextWithNewLine (S, MakeList (S)));
        } else {
            StartCoroutine (MakeRandomText (S));
        }
    }

    IEnumerator MakeRandomText(string ORIGINAL) {
        start = false;
        // An empty string ends after one step: charIndex 0 writes an empty text, advances to 1 and
        // stops.
        if (charIndex != ORIGINAL.Length + 1) {

            string chars = GetCharsType (Charstype);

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

            // One random pool character per position, redrawn every step.
            var randomString = new string (Enumerable.Repeat (chars, ORIGINAL.Length).Select (s => s [random.Next (s.Length)]).ToArray ());

            string TEXT = ORIGINAL.Substring (0, charIndex) + randomString.Substring (charIndex);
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
			// Restores each line break the random tail covered; indices below charIndex already
			// come from the original text.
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
        // With timeOut 2, each character needs two 0.05-second steps before it locks in.
        if (time == timeOut) {
            time = 0;
            charIndex++;
        }
    }

    /// <summary>
    /// Animates the user name from GameControl on NamaUserScan and plays the judulApp sound.
    /// </summary>
    public void namaScan(){
        textGO = GameObject.Find ("NamaUserScan");
		MultiStrings[0] = gcTextScript.userName;
        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[0];
        
        GameObject.Find ("judulApp").GetComponent<AudioSource>().Play();
    }

    public void txtPertanyaanScan(){
        
		// Reads the question saved under this PlayerPrefs key, or an empty string if the key is
		// absent, and replaces the built-in text in slot 1.
		MultiStrings[1] = PlayerPrefs.GetString("pilihPertanyaanPrefs");

        textGO = GameObject.Find ("PertanyaanScan");
        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[1];
        
    }

    /// <summary>
    /// Slots 2, 3, 4 and 8 all render into textStatusScan, so each status call replaces the
    /// previous status line.
    /// </summary>
    public void ambilDataScan(){
        textGO = GameObject.Find ("textStatusScan");
        
        GameObject.Find ("judulApp").GetComponent<AudioSource>().Play();

        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[2];
    }

    public void analisaScan(){
        textGO = GameObject.Find ("textStatusScan");        

        GameObject.Find ("judulApp").GetComponent<AudioSource>().Play();

        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[3];
    }

    public void pencocokanScan(){
        textGO = GameObject.Find ("textStatusScan");

        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[4];
    }

    /// <summary>
    /// Result texts are copied from GameControl at call time, so GameControl must already hold the
    /// current result.
    /// </summary>
    public void komenHasil(){
        textGO = GameObject.Find ("hasilKomen");
        
        MultiStrings[5] = gcTextScript.komentar;

        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[5];
        
        GameObject.Find ("judulApp").GetComponent<AudioSource>().Play();
    }

    public void uraianHasil(){

        textGO = GameObject.Find ("hasilUraian");
        MultiStrings[6] = gcTextScript.uraian;
        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[6];
        GameObject.Find ("judulApp").GetComponent<AudioSource>().Play();
    }

    public void nilaiHasil(){

        textGO = GameObject.Find ("txtAngkaPersen");
        // The number is converted to text, so 87 becomes "87" and only two characters are
        // scrambled.
        MultiStrings[7] = gcTextScript.intNilai.ToString();
        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[7]; 
    }

    public void siapScan(){
        
        textGO = GameObject.Find ("textStatusScan");
        MultiStrings[8] = "SCANNER SIAP...";

        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[8];
    }

    public void judulHasil(){
        textGO = GameObject.Find ("TextJudulHasil");
        MultiStrings[9] = "SIAPA ARTIS YANG MIRIP KAMU?";
        start = true;
        charIndex = 0;
        time = 0;
        ORIGINAL_TEXT = MultiStrings[9];
        GameObject.Find ("judulApp").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Forwards to GameControl, which only works after Start has cached it.
    /// </summary>
    public void munculGambarJawabanHasil(){
        gcTextScript.munculGambarJawaban();
    }

	/// <summary>
	/// Sound helpers: each finds its object by name on every call and plays that object's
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
