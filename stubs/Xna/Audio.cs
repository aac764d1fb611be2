// Stand-in for XNA Game Studio 3.1: sound effects. No audio device: an instance only keeps its
// playing state, looping and volume.
namespace Microsoft.Xna.Framework.Audio
{
    public enum SoundState
    {
        Playing,
        Paused,
        Stopped
    }

    public class SoundEffect
    {
        internal SoundEffect(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public SoundEffectInstance CreateInstance()
        {
            return new SoundEffectInstance();
        }
    }

    public class SoundEffectInstance
    {
        internal SoundEffectInstance()
        {
            State = SoundState.Stopped;
            Volume = 1;
        }

        public SoundState State { get; private set; }
        public bool IsLooped { get; set; }
        public float Volume { get; set; }

        public void Play()
        {
            State = SoundState.Playing;
        }

        /// <summary>Only a playing sound pauses.</summary>
        public void Pause()
        {
            if (State == SoundState.Playing)
            {
                State = SoundState.Paused;
            }
        }

        /// <summary>Only a paused sound resumes.</summary>
        public void Resume()
        {
            if (State == SoundState.Paused)
            {
                State = SoundState.Playing;
            }
        }

        public void Stop()
        {
            State = SoundState.Stopped;
        }
    }
}
