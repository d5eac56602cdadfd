#region Using Statements

using Microsoft.Xna.Framework;
using ProjectMercury;
using ProjectMercury.Renderers;

#endregion

namespace CastleCrushers.Source
{
    /// <summary>
    /// The singleton is created eagerly. Startup must run before Load, and both must run before
    /// Update or any Render call, or the fields are still null.
    /// </summary>
    class g_ParticleEmitters
    {
        /// <summary>
        /// Singleton stuff
        /// </summary>
        private static readonly g_ParticleEmitters instance = new g_ParticleEmitters();

        /// <summary>
        /// All the renderers
        /// </summary>
        public PointSpriteRenderer Renderer;

        /// <summary>
        /// All the particle emitters
        /// </summary>
        public ParticleEffect GreySmoke;
        public ParticleEffect FireJet;
        public ParticleEffect WarpExplosion;

        /// <summary>
        /// Singleton
        /// </summary>
        public static g_ParticleEmitters GET { get { return instance; } }

        /// <summary>
        /// Loads all the particle emitters and renderers
        /// </summary>
        public void Startup()
        {
            //Makes the new point sprite renderer
            Renderer = new PointSpriteRenderer();
            // The renderer needs its graphics service before LoadContent is called on it in Load.
            Renderer.GraphicsDeviceService = NORTALOR.RENDERING_2D.g_Camera2D.Graphics; //Sets its graphics

            //Loads the particle emitters
            GreySmoke = NORTALOR.CONTENT.g_ContentLoader.GeneralContent.Load<ParticleEffect>("Particle Systems//GreySmoke");
            FireJet = NORTALOR.CONTENT.g_ContentLoader.GeneralContent.Load<ParticleEffect>("Particle Systems//FireJet");
            WarpExplosion = NORTALOR.CONTENT.g_ContentLoader.GeneralContent.Load<ParticleEffect>("Particle Systems//WarpExplosion");

            // Each effect is initialised here, before Load calls LoadContent on it; MainGame keeps
            // that order.
            GreySmoke.Initialise();
            FireJet.Initialise();
            WarpExplosion.Initialise();

            NORTALOR.OUTPUT.Log.Write("Particle emitters manager has been started");
        }

        /// <summary>
        /// Loads all the content in the emitters and renderers
        /// </summary>
        public void Load()
        {
            //Calls the load functions on th emitters and renderers
            Renderer.LoadContent(NORTALOR.CONTENT.g_ContentLoader.GeneralContent);
            GreySmoke.LoadContent(NORTALOR.CONTENT.g_ContentLoader.GeneralContent);
            FireJet.LoadContent(NORTALOR.CONTENT.g_ContentLoader.GeneralContent);
            WarpExplosion.LoadContent(NORTALOR.CONTENT.g_ContentLoader.GeneralContent);

            NORTALOR.OUTPUT.Log.Write("Particle emitters have been loaded");
        }

        /// <summary>
        /// Updates all the emitters
        /// </summary>
        public void Update(GameTime in_GameTime)
        {
            //Get the elapped time
            float ElapsedTime = (float)(in_GameTime.ElapsedGameTime.TotalSeconds);

            //Update all the emitters
            GreySmoke.Update(ElapsedTime);
            // Each effect advances by the frame's elapsed time in seconds.
            FireJet.Update(ElapsedTime);
            WarpExplosion.Update(ElapsedTime);
        }

        /// <summary>
        /// Renders all the particle emitters
        /// </summary>
        public void RenderInGame(GameTime in_GameTime)
        {
            //Loop through all the emitters
            for (int i = 0; i < GreySmoke.Count; i++)
            {
                // This method draws only non-additive emitters and RenderInGameWarp draws only the
                // additive ones, so calling both draws every emitter once. The caller decides
                // which layer goes first.
                if (GreySmoke[i].BlendMode != BlendMode.Additive)
                {
                    // The camera transform places the particles in world space. The main-menu
                    // variants leave it out and draw without it.
                    Renderer.RenderEmitter(GreySmoke[i], ref NORTALOR.RENDERING_2D.g_Camera2D.Transform);
                }
            }

            for (int i = 0; i < FireJet.Count; i++)
            {
                if (FireJet[i].BlendMode != BlendMode.Additive)
                {
                    Renderer.RenderEmitter(FireJet[i], ref NORTALOR.RENDERING_2D.g_Camera2D.Transform);
                }
            }
            for (int i = 0; i < WarpExplosion.Count; i++)
            {
                if (WarpExplosion[i].BlendMode != BlendMode.Additive)
                {
                    Renderer.RenderEmitter(WarpExplosion[i], ref NORTALOR.RENDERING_2D.g_Camera2D.Transform);
                }
            }
        }
        /// <summary>
        /// Renders all the particle emitters
        /// </summary>
        public void RenderInGameWarp(GameTime in_GameTime)
        {
            //Loop through all the emitters
            for (int i = 0; i < GreySmoke.Count; i++)
            {
                if (GreySmoke[i].BlendMode == BlendMode.Additive)
                {
                    Renderer.RenderEmitter(GreySmoke[i], ref NORTALOR.RENDERING_2D.g_Camera2D.Transform);
                }
            }

            for (int i = 0; i < FireJet.Count; i++)
            {
                if (FireJet[i].BlendMode == BlendMode.Additive)
                {
                    Renderer.RenderEmitter(FireJet[i], ref NORTALOR.RENDERING_2D.g_Camera2D.Transform);
                }
            }
            for (int i = 0; i < WarpExplosion.Count; i++)
            {
                if (WarpExplosion[i].BlendMode == BlendMode.Additive)
                {
                    Renderer.RenderEmitter(WarpExplosion[i], ref NORTALOR.RENDERING_2D.g_Camera2D.Transform);
                }
            }
        }

        /// <summary>
        /// Renders all the particle emitters in the main menu
        /// </summary>
        public void RenderMainMenu(GameTime in_GameTime)
        {
            //Loop through all the emitters
            for (int i = 0; i < GreySmoke.Count; i++)
            {
                if (GreySmoke[i].BlendMode != BlendMode.Additive)
                {
                    // No transform is passed here, unlike the in-game variants.
                    Renderer.RenderEmitter(GreySmoke[i]);
                }
            }

            for (int i = 0; i < FireJet.Count; i++)
            {
                if (FireJet[i].BlendMode != BlendMode.Additive)
                {
                    Renderer.RenderEmitter(FireJet[i]);
                }
            }
            for (int i = 0; i < WarpExplosion.Count; i++)
            {
                if (WarpExplosion[i].BlendMode != BlendMode.Additive)
                {
                    Renderer.RenderEmitter(WarpExplosion[i]);
                }
            }
        }
        /// <summary>
        /// Renders all the particle emitters in the main menu
        /// </summary>
        public void RenderMainMenuWarp(GameTime in_GameTime)
        {
            //Loop through all the emitters
            for (int i = 0; i < GreySmoke.Count; i++)
            {
                if (GreySmoke[i].BlendMode == BlendMode.Additive)
                {
                    Renderer.RenderEmitter(GreySmoke[i]);
                }
            }

            for (int i = 0; i < FireJet.Count; i++)
            {
                if (FireJet[i].BlendMode == BlendMode.Additive)
                {
                    Renderer.RenderEmitter(FireJet[i]);
                }
            }
            for (int i = 0; i < WarpExplosion.Count; i++)
            {
                if (WarpExplosion[i].BlendMode == BlendMode.Additive)
                {
                    Renderer.RenderEmitter(WarpExplosion[i]);
                }
            }
        }
    }
}
