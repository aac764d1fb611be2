/*
 * Plain set of public fields for a 3D object: model, position, rotation, scale, velocity and alive
 * flag, starting at the origin, unscaled, not alive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Combattanks2
{
    class GameObject
    {
        public Model model = null;
        public Vector3 position = Vector3.Zero;
        public Vector3 rotation = Vector3.Zero;
        public float scale = 1;
        public Vector3 velocity = Vector3.Zero;
        public bool alive = false;



    }
}
