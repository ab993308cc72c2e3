/*
 * Abstract base holding protected view, projection and world matrices plus the camera position,
 * target and up vectors for subclasses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameFramework
{
    public abstract class Camera
    {
        protected Matrix view;
        protected Matrix projection;
        protected Matrix world;

        protected Vector3 cameraPosition;
        protected Vector3 cameraTarget;
        protected Vector3 cameraUp;
    }
}
