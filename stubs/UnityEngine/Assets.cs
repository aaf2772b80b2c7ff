// Stand-in for the Unity engine's assets and physics parts the game's scripts touch: textures and
// sprites are blank placeholders (the art is not here), a collider only keeps its size. Not Unity's code.
namespace UnityEngine
{
    /// <summary>A blank placeholder texture.</summary>
    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>A blank placeholder sprite, named after the art it stands for.</summary>
    public class Sprite : Object
    {
        public Texture2D texture { get; } = new Texture2D(1, 1);
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; }
    }
}
