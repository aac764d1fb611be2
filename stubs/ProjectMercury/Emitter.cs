// Small working replacement for the ProjectMercury particle engine: the emitter, which releases
// particles on a trigger, moves and ages them, applies its modifiers and retires them after Term.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Modifiers;

namespace ProjectMercury.Emitters
{
    public enum BlendMode
    {
        Additive,
        Alpha
    }

    public class Emitter
    {
        readonly List<Particle> particles = new List<Particle>();
        float clock;
        float lastTrigger;
        bool triggered;

        public int Budget { get; set; }
        /// <summary>Seconds a particle lives.</summary>
        public float Term { get; set; }
        public string Name { get; set; }
        public BlendMode BlendMode { get; set; }
        public int ReleaseQuantity { get; set; }
        /// <summary>Seconds that must pass between two triggers.</summary>
        public float MinimumTriggerPeriod { get; set; }
        public bool Enabled { get; set; }
        public VariableFloat ReleaseSpeed { get; set; }
        public VariableFloat3 ReleaseColour { get; set; }
        public VariableFloat ReleaseOpacity { get; set; }
        public VariableFloat ReleaseScale { get; set; }
        public VariableFloat ReleaseRotation { get; set; }
        public Vector2 ReleaseImpulse { get; set; }
        public string ParticleTextureAssetName { get; set; }
        public ModifierCollection Modifiers { get; set; }

        internal Texture2D ParticleTexture;

        /// <summary>The live particles, oldest first.</summary>
        internal List<Particle> Particles
        {
            get { return particles; }
        }

        internal void LoadContent(ContentManager content)
        {
            ParticleTexture = content.Load<Texture2D>(ParticleTextureAssetName);
        }

        internal void Initialise()
        {
            particles.Clear();
            clock = 0;
            triggered = false;
        }

        internal void Trigger(Vector2 position)
        {
            if (!Enabled || (triggered && clock - lastTrigger < MinimumTriggerPeriod))
            {
                return;
            }
            triggered = true;
            lastTrigger = clock;
            for (int i = 0; i < ReleaseQuantity && particles.Count < Budget; i++)
            {
                float angle = Particle.Angle();
                float speed = ReleaseSpeed.Sample();
                Particle particle = new Particle();
                particle.Position = position;
                particle.Velocity = new Vector2((float)System.Math.Cos(angle), (float)System.Math.Sin(angle)) * speed + ReleaseImpulse;
                particle.Colour = ReleaseColour.Sample();
                particle.Opacity = ReleaseOpacity.Sample();
                particle.Scale = ReleaseScale.Sample();
                particle.Rotation = ReleaseRotation.Sample();
                particles.Add(particle);
            }
        }

        internal void Update(float elapsedSeconds)
        {
            clock += elapsedSeconds;
            foreach (Particle particle in particles)
            {
                particle.Age += elapsedSeconds;
            }
            particles.RemoveAll(particle => particle.Age > Term);
            foreach (Particle particle in particles)
            {
                particle.Position += particle.Velocity * elapsedSeconds;
                if (Modifiers != null)
                {
                    foreach (Modifier modifier in Modifiers)
                    {
                        modifier.Process(particle, particle.Age / Term, elapsedSeconds);
                    }
                }
            }
        }
    }
}
