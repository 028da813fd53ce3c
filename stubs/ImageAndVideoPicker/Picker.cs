// Stand-in for the gallery-picker plug-in: the phone's gallery is standard input. BrowseImage
// reads the chosen picture's path as one line; a PickerEventListener in the scene then raises
// onImageSelect and, a frame later, onImageLoad with the picture decoded from that file.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace ImageAndVideoPicker
{
    public enum ImageOrientation
    {
        UNKNOWN
    }

    public static class AndroidPicker
    {
        internal static string chosen;

        /// <summary>An empty line or the end of input cancels.</summary>
        public static void BrowseImage(bool crop, int aspectX, int aspectY)
        {
            string path = Console.ReadLine();
            chosen = string.IsNullOrEmpty(path) ? null : path;
        }
    }

    public class PickerEventListener : MonoBehaviour
    {
        public static event Action<string, ImageOrientation> onImageSelect;
        public static event Action<string, Texture2D, ImageOrientation> onImageLoad;

        void Update()
        {
            if (AndroidPicker.chosen == null) return;
            StartCoroutine(Deliver(AndroidPicker.chosen));
            AndroidPicker.chosen = null;
        }

        IEnumerator Deliver(string path)
        {
            onImageSelect?.Invoke(path, ImageOrientation.UNKNOWN);
            yield return null;
            Texture2D texture = new Texture2D(1, 1) { name = Path.GetFileName(path) };
            texture.LoadImage(File.ReadAllBytes(path));
            onImageLoad?.Invoke(path, texture, ImageOrientation.UNKNOWN);
        }
    }
}
