/*
 * Builds a second Level05 on the game's own camera and runs two frames with a camera move between
 * them. Reflection then checks that the level model's effect takes its view and projection from
 * that camera each frame.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Combattanks2.Tests
{
    public class Level05Tests
    {
        [Fact]
        public void A_Level05_component_draws_the_level_model_through_the_shared_camera()
        {
            GameRun run = new GameRun();
            FirstPersonCamera camera = run.Camera;
            Level05 level = new Level05(run.Game, ref camera);
            run.Game.Components.Add(level);
            Model model = (Model)typeof(Level05).GetField("model", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(level);
            BasicEffect effect = (BasicEffect)model.Meshes.Single().Effects.Single();
            Matrix firstView = Matrix.Identity;
            // The first action records the view after one frame. The second moves the camera to Z
            // -500, so the next frame must produce a new view equal to the camera's.
            run.Run("", (Action)(() => firstView = effect.View), (Action)(() => camera.Position = new Vector3(0, 110, -500)), "");

            Assert.Equal(@"Models\Nivel05", model.Name);
            Assert.NotEqual(firstView, effect.View);
            Assert.Equal(camera.ViewMatrix, effect.View);
            Assert.Equal(camera.ProjectionMatrix, effect.Projection);
            Assert.Equal(Matrix.Identity, effect.World);
        }
    }
}
