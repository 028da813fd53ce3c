using UnityEngine;

public class Menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Both menu entries load the same scene by name. That name has to be in the build's scene
    /// list.
    /// </summary>
    public void menuStart(){

        Application.LoadLevel ("tes mirip artis");

    }

    public void menuMiripArtis() {
        
        Application.LoadLevel ("tes mirip artis");
        Debug.Log ("start mirip");
    }
}
