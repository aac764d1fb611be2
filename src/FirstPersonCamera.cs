using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Combattanks2
{
    /// <summary>
    /// The player: a first-person camera that walks, runs, jumps and falls along the track. The
    /// connected player's left stick or D-pad moves it, the right stick turns it and A jumps.
    /// Game1 drives it through the public control fields, 100 = off and 200 = on.
    /// </summary>
    public class FirstPersonCamera : GameComponent
    {
        /// <summary>
        /// Units per second squared. With Game1's eye height of 110, a walking jump (200 up) stays
        /// above the pit test's Y 120 for about 300 units of track, a running one for about 900.
        /// </summary>
        private const float GRAVITY = 250.0f;
        /// <summary>
        /// Degrees a full right-stick deflection turns the camera in one second.
        /// </summary>
        private const float ROTATION_SPEED = 90.0f;

        // Frames left of running; Game1 counts it down.
        public int controlaceleracion = 0;
        // 200 while Game1 finds the camera over a pit or off the track: no floor.
        public int controlcaidalibre = 100;
        // 200 when the pad last moved is the connected player's.
        public int controlgamepad = 100;
        // 200 while the pause menu is up.
        public int controlsalto = 100;
        // 200 once a game has been started from the lobby.
        public int controleje = 100;

        private Vector3 position;
        private Vector3 velocity;
        private float heading;
        private float pitch;
        private Matrix projectionMatrix = Matrix.Identity;

        public FirstPersonCamera(Game game)
            : base(game)
        {
        }

        public float EyeHeightStanding { get; set; }
        public Vector3 Acceleration { get; set; }
        public Vector3 VelocityWalking { get; set; }
        public Vector3 VelocityRunning { get; set; }

        public Vector3 Position
        {
            get { return position; }
            set
            {
                // A respawn or a new level goes on with no vertical speed left over; Game1 writing
                // back the same position each frame changes nothing.
                if (value != position)
                {
                    velocity.Y = 0;
                }
                position = value;
            }
        }

        public Matrix ProjectionMatrix
        {
            get { return projectionMatrix; }
        }

        public Matrix ViewMatrix
        {
            get { return Matrix.CreateLookAt(position, position + Vector3.TransformNormal(Vector3.Forward, Orientation), Vector3.TransformNormal(Vector3.Up, Orientation)); }
        }

        /// <summary>
        /// Pitch about the camera's own right axis, then heading about the world's up axis.
        /// </summary>
        private Matrix Orientation
        {
            get { return Matrix.CreateRotationX(MathHelper.ToRadians(pitch)) * Matrix.CreateRotationY(MathHelper.ToRadians(heading)); }
        }

        /// <summary>
        /// fovx is the horizontal field of view in degrees; the vertical one follows from it and
        /// the aspect ratio.
        /// </summary>
        public void Perspective(float fovx, float aspect, float znear, float zfar)
        {
            float fovy = 2.0f * (float)Math.Atan(Math.Tan(MathHelper.ToRadians(fovx) / 2.0f) / aspect);
            projectionMatrix = Matrix.CreatePerspectiveFieldOfView(fovy, aspect, znear, zfar);
        }

        public void Rotate(float headingDegrees, float pitchDegrees)
        {
            heading += headingDegrees;
            pitch = MathHelper.Clamp(pitch + pitchDegrees, -90.0f, 90.0f);
        }

        /// <summary>
        /// The weapon scaled, turned with the camera and placed at the eye, moved along the
        /// camera's right, up and view directions.
        /// </summary>
        public Matrix WeaponWorldMatrix(float xOffset, float yOffset, float zOffset, float scale)
        {
            Matrix orientation = Orientation;
            Vector3 weaponPosition = position
                + Vector3.TransformNormal(Vector3.Right, orientation) * xOffset
                + Vector3.TransformNormal(Vector3.Up, orientation) * yOffset
                + Vector3.TransformNormal(Vector3.Forward, orientation) * zOffset;
            return Matrix.CreateScale(scale) * orientation * Matrix.CreateTranslation(weaponPosition);
        }

        public override void Update(GameTime gameTime)
        {
            // While paused the camera neither moves nor jumps.
            if (controlsalto == 200)
            {
                return;
            }
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            Vector3 maxVelocity = controlaceleracion > 0 ? VelocityRunning : VelocityWalking;
            float forward = 0;
            float strafe = 0;
            bool jump = false;
            // Input is taken only once a game has started, and only from the connected player.
            if (controleje == 200 && controlgamepad == 200)
            {
                GamePadState pad = GamePad.GetState(((Game1)Game).usuarioconectado);
                forward = MathHelper.Clamp(pad.ThumbSticks.Left.Y + Pressed(pad.DPad.Up) - Pressed(pad.DPad.Down), -1, 1);
                strafe = MathHelper.Clamp(pad.ThumbSticks.Left.X + Pressed(pad.DPad.Right) - Pressed(pad.DPad.Left), -1, 1);
                Rotate(-pad.ThumbSticks.Right.X * ROTATION_SPEED * elapsed, pad.ThumbSticks.Right.Y * ROTATION_SPEED * elapsed);
                jump = pad.Buttons.A == ButtonState.Pressed;
            }

            // Speeds up by Acceleration each second to the walking or running velocity, and slows
            // down the same way.
            velocity.X = Approach(velocity.X, strafe * maxVelocity.X, Acceleration.X * elapsed);
            velocity.Z = Approach(velocity.Z, forward * maxVelocity.Z, Acceleration.Z * elapsed);

            // Jumps only from the floor, which is at eye height unless Game1 finds a pit.
            if (jump && controlcaidalibre != 200 && position.Y <= EyeHeightStanding)
            {
                velocity.Y = maxVelocity.Y;
            }
            velocity.Y -= GRAVITY * elapsed;

            Matrix headingRotation = Matrix.CreateRotationY(MathHelper.ToRadians(heading));
            position += Vector3.TransformNormal(Vector3.Right, headingRotation) * (velocity.X * elapsed)
                + Vector3.TransformNormal(Vector3.Forward, headingRotation) * (velocity.Z * elapsed);
            position.Y += velocity.Y * elapsed;
            if (controlcaidalibre != 200 && position.Y < EyeHeightStanding)
            {
                position.Y = EyeHeightStanding;
                velocity.Y = 0;
            }
            base.Update(gameTime);
        }

        private static float Pressed(ButtonState state)
        {
            return state == ButtonState.Pressed ? 1 : 0;
        }

        private static float Approach(float current, float target, float step)
        {
            if (current < target)
            {
                return Math.Min(current + step, target);
            }
            return Math.Max(current - step, target);
        }
    }
}
