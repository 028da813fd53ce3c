/*
 * Reveals a fixed title on the Text component of the object named txtJudul with a scramble effect.
 * Each step shows the first charIndex characters of the target string and fills the rest with
 * random characters from the chosen pool. Update launches one step coroutine whenever start is
 * set. The coroutine clears start, writes the text, waits 0.05 seconds, lets CharIndexPlus advance
 * charIndex and sets start again, so steps chain until charIndex passes the string length. The
 * public methods only reset charIndex, time and the target string and raise start; the Update loop
 * does the rest.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class MatrixText : MonoBehaviour {

    public bool LaunchOnStart;

    /// <summary>
    /// Chooses which constant pool GetCharsType hands to the scramble.
    /// </summary>
    public RandomCharsType Charstype;

    public string ORIGINAL_TEXT;

    float time;

    int charIndex;

    int index_of_string;

    /// <summary>
    /// Number of steps per revealed character. CharIndexPlus advances charIndex only when time
    /// reaches this value, so with 3 the unrevealed tail is reshuffled three times, about 0.15
    /// seconds, before each new character locks in.
    /// </summary>
    public int timeOut = 1;

    /// <summary>
    /// Gate read by Update. A step coroutine clears it on entry and sets it again after its wait,
    /// so at most one step is scheduled per cycle.
    /// </summary>
    bool start;

    List<int> n_l_list;

    GameObject textGO;

    /// <summary>
    /// Holds a single entry, so NextString and LastString always land on index 0.
    /// </summary>
    string[] MultiStrings = new string[1];

    string stringa, stringb, stringc;

    public enum RandomCharsType {
        LowerCase,
        UpperCase,
        LowerUpperCase,
        Digits,
        Symbols,
        All
    }

    void Start() {
        textGO = GameObject.Find("txtJudul");

        MultiStrings [0] = "TES MIRIP ARTIS";

        // Replaces any value set for ORIGINAL_TEXT in the Inspector.
        ORIGINAL_TEXT = MultiStrings [0];

        textGO.GetComponent<Text> ().text = string.Empty;

        if (LaunchOnStart) {
			StartTypewriter ();
		}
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
        // Jumps to the last character. With timeOut 1, the next step shows all but the final
        // character, the one after shows the full string, and the following one stops. time is
        // left unchanged.
        charIndex = ORIGINAL_TEXT.Length - 1;
    }

    public void NextString() {
        start = true;

        charIndex = 0;

        time = 0;

        // Wraps to 0 after the last entry; with the one-entry array here this always yields 0 and
        // just replays the title.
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
        // Cancels a step still waiting from before a public method reset the state, so that step
        // cannot later call CharIndexPlus or raise start against the new text.
        StopAllCoroutines ();
        if (S.Contains ("\n")) {
            StartCoroutine (MakeRandomTextWithNewLine (S, MakeList (S)));
        } else {
            StartCoroutine (MakeRandomText (S));
        }
    }

    IEnumerator MakeRandomText(string ORIGINAL) {
        start = false;
        // Reaching Length + 1 ends the loop because start stays false. For "ABC" with timeOut 1:
        // charIndex 0 shows three random characters, 1 shows "A" plus two, 2 shows "AB" plus one,
        // 3 shows "ABC", and at 4 nothing is written.
        if (charIndex != ORIGINAL.Length + 1) {

            string chars = GetCharsType (Charstype);

            // Draws one random pool character per position of the target, with a new set on every
            // step, so the unrevealed tail keeps flickering.
            var randomString = new string (Enumerable.Repeat (chars, ORIGINAL.Length).Select (s => s [random.Next (s.Length)]).ToArray ());
            
            textGO.GetComponent<Text> ().text = ORIGINAL.Substring (0, charIndex) + randomString.Substring (charIndex);

            time++;
            yield return new WaitForSeconds (0.05f);
            CharIndexPlus();
            start = true;
        }

    }

    /// <summary>
    /// Same step as MakeRandomText, except that the random tail would cover line breaks, so
    /// InsertNewLine puts them back at their original positions.
    /// </summary>
    IEnumerator MakeRandomTextWithNewLine(string ORIGINAL, List<int> List) {
        start = false;
        if(charIndex != ORIGINAL.Length + 1) {

            string chars = GetCharsType (Charstype);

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

    /// <summary>
    /// Collects the index of every '\n' in S; the list is rebuilt on each step.
    /// </summary>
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
			// Only breaks at or after charIndex need restoring, since earlier positions already
			// come from the original text. Remove then Insert swaps one character, so the length
			// and later indices stay the same. Example: "AB\nCD" at charIndex 1 keeps "A",
			// randomizes four characters and puts '\n' back at index 2.
			if (charIndex - 1 < _List [a]) {
                _TEXT = _TEXT.Remove (_List [a], 1).Insert (_List [a], "\n");
            }
        }

        return _TEXT;
    }

    /// <summary>
    /// Maps the enum to its constant pool. The checks are separate ifs, but the values are
    /// distinct, so at most one matches; an unmatched value returns an empty string.
    /// </summary>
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
        // Runs after each step's wait; time counts steps since the last advance.
        if (time == timeOut) {
            time = 0;
            charIndex++;
        }
    }
        
    /// <summary>
    /// Shared by all instances and used from the step coroutines.
    /// </summary>
    static System.Random random = new System.Random();

    const string lowerCase = "abcdefghijklmnopqrstuvwxyz";
    const string upperCase = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    const string lowerupperCase = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
    const string digits = "0123456789";
    const string symbols = "#@$^*?~&";
    const string all = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789#@$^*?~&";
}
