/*
 * Numbers three particle effects from zero; MaxParticleTypes equals their count, for sizing arrays
 * or looping over them.
 */
using Microsoft.Xna.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using NORTALOR.RENDERING_2D;
using NORTALOR.RENDERING_3D;

namespace CastleCrushers.Source
{
    public enum ParticleType
    {
        GreySmoke = 0,
        FireJet = 1,
        WarpExplosion = 2,
        MaxParticleTypes = 3,
    }
}
