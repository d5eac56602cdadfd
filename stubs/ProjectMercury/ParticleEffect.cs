// Stand-in for the ProjectMercury particle engine: an effect holds the emitters its content file
// lists; triggering, updating and rendering do nothing.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

namespace ProjectMercury
{
    public enum BlendMode { None, Alpha, Additive }

    public class ParticleEffect : List<Emitter>
    {
        /// <summary>
        /// Reads one Emitter element, with its BlendMode, per emitter.
        /// </summary>
        public ParticleEffect(string file)
        {
            foreach (XElement element in XDocument.Load(file).Root.Elements("Emitter"))
                Add(new Emitter { BlendMode = (BlendMode)Enum.Parse(typeof(BlendMode), (string)element.Attribute("BlendMode")) });
        }

        public void Initialise() { }
        public void LoadContent(ContentManager content) { }
        public void Trigger(Vector2 position) { }
        public void Update(float totalSeconds) { }
    }
}

namespace ProjectMercury.Emitters
{
    public class Emitter
    {
        public BlendMode BlendMode { get; set; }
        public Vector2 ReleaseImpulse;
    }
}

namespace ProjectMercury.Renderers
{
    using ProjectMercury.Emitters;

    public class PointSpriteRenderer
    {
        public IGraphicsDeviceService GraphicsDeviceService { get; set; }

        public void LoadContent(ContentManager content) { }
        public void RenderEmitter(Emitter emitter) { }
        public void RenderEmitter(Emitter emitter, ref Matrix transform) { }
    }
}
