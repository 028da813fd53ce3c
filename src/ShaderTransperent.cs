using UnityEngine;

/// <summary>
/// On start, gives the object named goku a transparent diffuse shader and a texture loaded from
/// Resources.
/// </summary>
public class ShaderTransperent : MonoBehaviour {

    GameObject gokuGO;

	// Use this for initialization
	void Start () {
        gokuGO = GameObject.Find("goku");

        Texture2D Tex = new Texture2D (512, 512, TextureFormat.ARGB32, false);
         // The texture made on the line above is destroyed and replaced at once; if nothing is
         // found at this path, Tex becomes null.
         Destroy (Tex);
         Tex = Resources.Load("img/ttr/cub/tpr2") as Texture2D;

          // Reading material creates an instance for this renderer, so other users of the shared
          // material keep their look.
          gokuGO.GetComponent<MeshRenderer> ().material.shader = Shader.Find("Transparent/Diffuse");
          gokuGO.GetComponent<Renderer> ().material.mainTexture = Tex;

	}
	
	// Update is called once per frame
	void Update () {

	}
}
