// Small working replacement for the ProjectMercury particle engine: the modifiers, each changing
// a live particle over its age, from 0 at release to 1 at the end of its term.
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;

namespace ProjectMercury.Modifiers
{
    public abstract class Modifier
    {
        internal abstract void Process(Particle particle, float age, float elapsedSeconds);

        /// <summary>Initial to middle value up to middlePosition, then middle to final.</summary>
        internal static float Interpolate(float initial, float middle, float final, float middlePosition, float age)
        {
            if (age < middlePosition)
            {
                return MathHelper.Lerp(initial, middle, age / middlePosition);
            }
            return MathHelper.Lerp(middle, final, (age - middlePosition) / (1 - middlePosition));
        }
    }

    public class ModifierCollection : Collection<Modifier>
    {
    }

    public class OpacityModifier : Modifier
    {
        public float Initial { get; set; }
        public float Ultimate { get; set; }

        internal override void Process(Particle particle, float age, float elapsedSeconds)
        {
            particle.Opacity = MathHelper.Lerp(Initial, Ultimate, age);
        }
    }

    public class ScaleModifier : Modifier
    {
        public float InitialScale { get; set; }
        public float UltimateScale { get; set; }

        internal override void Process(Particle particle, float age, float elapsedSeconds)
        {
            particle.Scale = MathHelper.Lerp(InitialScale, UltimateScale, age);
        }
    }

    public class OpacityInterpolatorModifier : Modifier
    {
        public float InitialOpacity { get; set; }
        public float MiddleOpacity { get; set; }
        public float MiddlePosition { get; set; }
        public float FinalOpacity { get; set; }

        internal override void Process(Particle particle, float age, float elapsedSeconds)
        {
            particle.Opacity = Interpolate(InitialOpacity, MiddleOpacity, FinalOpacity, MiddlePosition, age);
        }
    }

    public class ScaleInterpolatorModifier : Modifier
    {
        public float InitialScale { get; set; }
        public float MiddleScale { get; set; }
        public float MiddlePosition { get; set; }
        public float FinalScale { get; set; }

        internal override void Process(Particle particle, float age, float elapsedSeconds)
        {
            particle.Scale = Interpolate(InitialScale, MiddleScale, FinalScale, MiddlePosition, age);
        }
    }

    /// <summary>Turns the particle at a rate going from InitialRate to FinalRate.</summary>
    public class RotationRateModifier : Modifier
    {
        public float InitialRate { get; set; }
        public float FinalRate { get; set; }

        internal override void Process(Particle particle, float age, float elapsedSeconds)
        {
            particle.Rotation += MathHelper.Lerp(InitialRate, FinalRate, age) * elapsedSeconds;
        }
    }

    /// <summary>Slows the particle by DampingCoefficient of its velocity each second.</summary>
    public class DampingModifier : Modifier
    {
        public float DampingCoefficient { get; set; }

        internal override void Process(Particle particle, float age, float elapsedSeconds)
        {
            particle.Velocity -= particle.Velocity * (DampingCoefficient * elapsedSeconds);
        }
    }

    /// <summary>Adds Gravity to the particle's velocity each second.</summary>
    public class LinearGravityModifier : Modifier
    {
        public Vector2 Gravity { get; set; }

        internal override void Process(Particle particle, float age, float elapsedSeconds)
        {
            particle.Velocity += Gravity * elapsedSeconds;
        }
    }
}
