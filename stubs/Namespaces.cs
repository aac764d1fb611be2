// Stand-in: namespaces that the game names in using directives and takes nothing from.
// ProjectMercury.Activities is part of the particle engine (see stubs/ProjectMercury); Media and
// Net are parts of XNA Game Studio 3.1 (see stubs/Xna). Declared empty here, in the game's own
// build, so that the using directives resolve.
namespace Microsoft.Xna.Framework.Media { }
namespace Microsoft.Xna.Framework.Net { }
namespace ProjectMercury.Activities { }
