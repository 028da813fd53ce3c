// Stand-in for the Unity engine's renderer side: textures (decoded and encoded for real),
// sprites, shaders, materials, renderers, the screen and the phone camera. Nothing is drawn, so
// the screen is blank.
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 720 by 1280 in this stub, where Unity reports the device's real screen size.
        /// </summary>
        public static int width => 720;
        public static int height => 1280;
    }

    public enum TextureFormat
    {
        ARGB32 = 5
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    /// <summary>Pixels are kept as RGBA bytes.</summary>
    public class Texture2D : Texture
    {
        byte[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            // format and mipChain are ignored in this stub; Unity uses them to choose the pixel
            // layout and whether mipmaps are made.
            pixels = new byte[width * height * 4];
        }

        public bool LoadImage(byte[] data)
        {
            ImageResult image = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            width = image.Width;
            height = image.Height;
            pixels = image.Data;
            return true;
        }

        /// <summary>Copies the blank (black) screen into the texture at the destination.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = destY; y < destY + source.height && y < height; y++)
                for (int x = destX; x < destX + source.width && x < width; x++)
                    for (int i = 0; i < 4; i++) pixels[(y * width + x) * 4 + i] = (byte)(i == 3 ? 255 : 0);
        }

        /// <summary>
        /// Empty in this stub; in Unity, Apply uploads changed pixels to the graphics card.
        /// </summary>
        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            MemoryStream png = new MemoryStream();
            new ImageWriter().WritePng(pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, png);
            return png.ToArray();
        }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { name = texture.name, rect = rect };
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader in this stub, unlike Unity, which returns null for a shader
        /// it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    /// <summary>Named after the object whose renderer made it.</summary>
    public class Material : Object
    {
        Shader shaderSet;
        Texture textureSet;

        public Shader shader
        {
            get => shaderSet;
            set
            {
                shaderSet = value;
                Engine.Show(name, "shader " + value?.name);
            }
        }

        public Texture mainTexture
        {
            get => textureSet;
            set
            {
                textureSet = value;
                Engine.Show(name, "texture " + value?.name);
            }
        }
    }

    public class Renderer : Component
    {
        Material instance;

        public Material material => instance ??= new Material { name = gameObject.name };
    }

    public class MeshRenderer : Renderer
    {
    }

    /// <summary>The phone camera.</summary>
    public class WebCamTexture : Texture
    {
        public bool isPlaying { get; private set; }

        public WebCamTexture()
        {
            name = "WebCamTexture";
        }

        public void Play()
        {
            isPlaying = true;
            Engine.Show(name, "camera playing");
        }
    }
}
