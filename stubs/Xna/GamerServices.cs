// Stand-in for XNA Game Studio 3.1: gamer services, the sign-in and billing services and the
// Guide's dialogs. Each new game starts in trial mode (unpaid) with nobody signed in; only a
// test's own Guide.SimulateTrialMode = false leaves the trial. Sign-in gives a local profile,
// never a Live one, to the first pad holding Start (player one when none does); the store buys
// nothing. Every dialog prints one line and completes at once (Cancel on the input line cancels
// it); its callback runs on the next update of the GamerServicesComponent, as the real Guide's do.
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon
    {
        Alert
    }

    public enum AvatarAnimationPreset
    {
        Clap
    }

    public class AvatarDescription
    {
        public static AvatarDescription CreateRandom()
        {
            return new AvatarDescription();
        }
    }

    public class AvatarRenderer
    {
        public AvatarRenderer(AvatarDescription avatarDescription)
        {
        }
    }

    public class AvatarAnimation
    {
        public AvatarAnimation(AvatarAnimationPreset animationPreset)
        {
        }
    }

    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers
        {
            get { return Guide.signedIn; }
        }
    }

    public class SignedInGamer : Gamer
    {
        internal SignedInGamer()
        {
        }

        /// <summary>Profiles here are local: never signed in to Live.</summary>
        public bool IsSignedInToLive
        {
            get { return false; }
        }
    }

    public class SignedInGamerCollection
    {
        internal readonly SignedInGamer[] gamers = new SignedInGamer[4];

        /// <summary>Null when nobody is signed in on that pad.</summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get { return gamers[(int)index]; }
        }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }

        /// <summary>Hands completed dialogs to their callbacks.</summary>
        public override void Update(GameTime gameTime)
        {
            while (Guide.completed.Count > 0)
            {
                GuideResult result = Guide.completed.Dequeue();
                if (result.Callback != null)
                {
                    result.Callback(result);
                }
            }
        }
    }

    internal class GuideResult : IAsyncResult
    {
        internal AsyncCallback Callback;
        internal object Result;

        public object AsyncState { get; internal set; }
        public WaitHandle AsyncWaitHandle
        {
            get { return new ManualResetEvent(true); }
        }
        public bool CompletedSynchronously
        {
            get { return true; }
        }
        public bool IsCompleted
        {
            get { return true; }
        }
    }

    public static class Guide
    {
        internal static SignedInGamerCollection signedIn = new SignedInGamerCollection();
        internal static readonly Queue<GuideResult> completed = new Queue<GuideResult>();

        internal static void Reset()
        {
            signedIn = new SignedInGamerCollection();
            completed.Clear();
            SimulateTrialMode = true;
        }

        /// <summary>Unpaid unless a test has set SimulateTrialMode to false.</summary>
        public static bool SimulateTrialMode { get; set; }

        public static bool IsTrialMode
        {
            get { return SimulateTrialMode; }
        }

        /// <summary>Every dialog completes at once, so the Guide is never left showing.</summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            if (InputLine.Current.Cancel)
            {
                Console.Out.WriteLine("[sign-in] cancelled: nobody signed in");
                return;
            }
            PlayerIndex player = PlayerIndex.One;
            for (int pad = 0; pad <= 3; pad++)
            {
                if (InputLine.Current.IsHeld((PlayerIndex)pad, "Start"))
                {
                    player = (PlayerIndex)pad;
                    break;
                }
            }
            signedIn.gamers[(int)player] = new SignedInGamer();
            Console.Out.WriteLine("[sign-in] player " + player.ToString().ToLowerInvariant() + " signed in with a local profile (not Live)");
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.Out.WriteLine("[marketplace] the store is shown for player " + player + "; nothing is bought");
        }

        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons,
            int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            Console.Out.WriteLine("[message] " + title + ": " + text);
            return Complete(InputLine.Current.Cancel ? null : (object)focusButton, callback, state);
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return (int?)((GuideResult)result).Result;
        }

        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return Complete(InputLine.Current.Cancel ? null : new StorageDevice(), callback, state);
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return (StorageDevice)((GuideResult)result).Result;
        }

        static IAsyncResult Complete(object value, AsyncCallback callback, object state)
        {
            GuideResult result = new GuideResult { Result = value, Callback = callback, AsyncState = state };
            completed.Enqueue(result);
            return result;
        }
    }
}
