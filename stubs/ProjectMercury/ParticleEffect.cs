// Small working replacement for the ProjectMercury particle engine (no registry serves it),
// written from the game's calls: a particle effect is a collection of emitters that release,
// age and retire 2D particles.
using System;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using ProjectMercury.Emitters;

namespace ProjectMercury
{
    /// <summary>A released value is Value plus a random share of Variation either way.</summary>
    public struct VariableFloat
    {
        public float Value;
        public float Variation;

        public static implicit operator VariableFloat(float value)
        {
            return new VariableFloat { Value = value };
        }

        internal float Sample()
        {
            return Value + Variation * Particle.Spread();
        }
    }

    public struct VariableFloat3
    {
        public Vector3 Value;
        public Vector3 Variation;

        internal Vector3 Sample()
        {
            return new Vector3(Value.X + Variation.X * Particle.Spread(),
                               Value.Y + Variation.Y * Particle.Spread(),
                               Value.Z + Variation.Z * Particle.Spread());
        }
    }

    internal class Particle
    {
        static readonly Random random = new Random();

        public Vector2 Position;
        public Vector2 Velocity;
        public Vector3 Colour;
        public float Opacity;
        public float Scale;
        public float Rotation;
        /// <summary>Seconds since release.</summary>
        public float Age;

        /// <summary>A random value from -1 to 1.</summary>
        internal static float Spread()
        {
            return (float)(random.NextDouble() * 2 - 1);
        }

        internal static float Angle()
        {
            return (float)(random.NextDouble() * MathHelper.TwoPi);
        }
    }

    public class ParticleEffect : Collection<Emitter>
    {
        /// <summary>Loads each emitter's particle texture.</summary>
        public void LoadContent(ContentManager content)
        {
            foreach (Emitter emitter in this)
            {
                emitter.LoadContent(content);
            }
        }

        public void Initialise()
        {
            foreach (Emitter emitter in this)
            {
                emitter.Initialise();
            }
        }

        /// <summary>Releases particles at a screen point on every emitter.</summary>
        public void Trigger(Vector2 position)
        {
            foreach (Emitter emitter in this)
            {
                emitter.Trigger(position);
            }
        }

        public void Update(float elapsedSeconds)
        {
            foreach (Emitter emitter in this)
            {
                emitter.Update(elapsedSeconds);
            }
        }
    }
}
