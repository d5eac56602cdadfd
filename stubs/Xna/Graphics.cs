// Stand-in for the renderer of XNA 3.1 (Microsoft.Xna.Framework.Graphics). Nothing is drawn: the
// screen is the terminal. Each frame keeps, in draw order, the asset name of each named texture and
// each string with its colour as R,G,B (strings in black, the shadows, left out); when that has
// stayed the same for half a second and differs from what was printed last, it is printed under a
// separator line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum ShaderProfile { PS_3_0, VS_3_0 }
    public enum DepthFormat { Depth24Stencil8 }
    public enum MultiSampleType { None, NonMaskable }
    public enum RenderTargetUsage { DiscardContents, PreserveContents }
    public enum SurfaceFormat { Color }
    public enum TextureUsage { None }
    public enum SpriteBlendMode { None, AlphaBlend, Additive }
    public enum SpriteSortMode { Deferred, Immediate }
    public enum SaveStateMode { None, SaveState }
    public enum SpriteEffects { None }

    public interface IGraphicsDeviceService
    {
        GraphicsDevice GraphicsDevice { get; }
    }

    public class PresentationParameters
    {
        public int BackBufferWidth { get; set; }
        public int BackBufferHeight { get; set; }
        public RenderTargetUsage RenderTargetUsage { get; set; }
    }

    public struct Viewport
    {
        public int X, Y, Width, Height;

        public float AspectRatio { get { return (float)Width / Height; } }
    }

    public class TextureCollection
    {
        private readonly Dictionary<int, Texture2D> textures = new Dictionary<int, Texture2D>();

        public Texture2D this[int index]
        {
            get { Texture2D texture; return textures.TryGetValue(index, out texture) ? texture : null; }
            set { textures[index] = value; }
        }
    }

    public class GraphicsDevice
    {
        private static readonly TimeSpan SteadyTime = TimeSpan.FromSeconds(0.5);

        private List<string> drawn = new List<string>();
        private List<string> lastFrame = new List<string>();
        private List<string> printed = new List<string>();
        private TimeSpan steadySince;

        public PresentationParameters PresentationParameters { get; private set; }
        public Viewport Viewport { get; private set; }
        public TextureCollection Textures { get; private set; }

        internal GraphicsDevice(PresentationParameters in_Parameters)
        {
            PresentationParameters = in_Parameters;
            Viewport = new Viewport { Width = in_Parameters.BackBufferWidth, Height = in_Parameters.BackBufferHeight };
            Textures = new TextureCollection();
        }

        /// <summary>
        /// Both do nothing here: nothing is cleared or redirected, since nothing is drawn.
        /// </summary>
        public void SetRenderTarget(int index, RenderTarget2D renderTarget) { }
        public void Clear(Color color) { }

        internal void Record(string item)
        {
            drawn.Add(item);
        }

        internal void BeginFrame()
        {
            drawn = new List<string>();
        }

        internal void Present(TimeSpan totalGameTime)
        {
            if (!drawn.SequenceEqual(lastFrame))
            {
                lastFrame = drawn;
                steadySince = totalGameTime;
            }
            else if (totalGameTime - steadySince >= SteadyTime && !drawn.SequenceEqual(printed))
            {
                printed = drawn;
                Console.WriteLine("----------------------------------------");
                foreach (string item in printed)
                    Console.WriteLine(item);
            }
        }
    }

    public class Texture2D
    {
        /// <summary>
        /// The asset name for a texture loaded as content; null for one the game made.
        /// </summary>
        public string Name { get; set; }
        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>
        /// Loaded textures keep Width and Height at 0 here, whereas XNA gives the image's size.
        /// </summary>
        internal Texture2D(string file) { }

        public Texture2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels, TextureUsage usage, SurfaceFormat format)
        {
            Width = width;
            Height = height;
        }
    }

    public class RenderTarget2D
    {
        private readonly Texture2D texture;

        public RenderTarget2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels, SurfaceFormat format, RenderTargetUsage usage)
        {
            texture = new Texture2D(graphicsDevice, width, height, numberLevels, TextureUsage.None, format);
        }

        public Texture2D GetTexture() { return texture; }

        public void Dispose() { }
    }

    /// <summary>
    /// Every character measures alike.
    /// </summary>
    public class SpriteFont
    {
        private const int CharacterWidth = 16;

        public int LineSpacing { get { return 32; } }

        internal SpriteFont(string file) { }

        public Vector2 MeasureString(string text)
        {
            string[] lines = text.Split('\n');
            return new Vector2(lines.Max(line => line.Length) * CharacterWidth, lines.Length * LineSpacing);
        }
    }

    public class EffectPass
    {
        public void Begin() { }
        public void End() { }
    }

    public class EffectTechnique
    {
        public List<EffectPass> Passes { get; private set; }

        internal EffectTechnique() { Passes = new List<EffectPass> { new EffectPass() }; }
    }

    public class EffectParameter
    {
        public void SetValue(Vector2 value) { }
    }

    public class EffectParameterCollection
    {
        /// <summary>
        /// Any name gives a new parameter whose SetValue does nothing, whereas XNA gives null for a
        /// name the effect lacks.
        /// </summary>
        public EffectParameter this[string name] { get { return new EffectParameter(); } }
    }

    public class Effect
    {
        public EffectTechnique CurrentTechnique { get; private set; }
        public EffectParameterCollection Parameters { get; private set; }

        internal Effect(string file)
        {
            CurrentTechnique = new EffectTechnique();
            Parameters = new EffectParameterCollection();
        }

        public void Begin() { }
        public void End() { }
    }

    public class ModelMesh
    {
        public BoundingSphere BoundingSphere { get; set; }
    }

    public class Model
    {
        public List<ModelMesh> Meshes { get; private set; }

        /// <summary>
        /// No meshes are read from the file, so loops over Meshes do nothing, unlike XNA, which
        /// loads the model's meshes.
        /// </summary>
        internal Model(string file) { Meshes = new List<ModelMesh>(); }
    }

    public class SpriteBatch
    {
        private readonly GraphicsDevice device;

        public SpriteBatch(GraphicsDevice graphicsDevice) { device = graphicsDevice; }

        /// <summary>
        /// Begin and End keep no state here, so Draw works outside them too, whereas XNA throws an
        /// InvalidOperationException for a Draw without Begin.
        /// </summary>
        public void Begin() { }
        public void Begin(SpriteBlendMode blendMode) { }
        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode) { }
        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode, Matrix transformMatrix) { }
        public void End() { }

        private void Draw(Texture2D texture)
        {
            if (texture.Name != null)
                device.Record(texture.Name);
        }

        public void Draw(Texture2D texture, Vector2 position, Color color) { Draw(texture); }
        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color) { Draw(texture); }

        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation,
                         Vector2 origin, float scale, SpriteEffects effects, float layerDepth) { Draw(texture); }

        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation,
                         Vector2 origin, Vector2 scale, SpriteEffects effects, float layerDepth) { Draw(texture); }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color,
                         float rotation, Vector2 origin, SpriteEffects effects, float layerDepth) { Draw(texture); }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
        {
            // Null, empty or black text draws nothing here, whereas XNA throws for null text and
            // draws black like any other colour; the font, the position and the other arguments
            // are ignored.
            if (!string.IsNullOrEmpty(text) && (color.R != 0 || color.G != 0 || color.B != 0))
                device.Record(text + " " + color.R + "," + color.G + "," + color.B);
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation,
                               Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            DrawString(spriteFont, text, position, color);
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation,
                               Vector2 origin, Vector2 scale, SpriteEffects effects, float layerDepth)
        {
            DrawString(spriteFont, text, position, color);
        }
    }
}
