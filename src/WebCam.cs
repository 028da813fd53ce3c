using UnityEngine;

/// <summary>
/// Sits on "Main Camera": playCamera starts the phone camera and shows its picture on this
/// object's renderer.
/// </summary>
public class WebCam : MonoBehaviour {

    WebCamTexture webCamTexture;

    // nyalakan kamera
    public void playCamera() {
        webCamTexture = new WebCamTexture();
        GetComponent<Renderer>().material.mainTexture = webCamTexture;
        webCamTexture.Play();
    }
}
