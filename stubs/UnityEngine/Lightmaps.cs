// Stand-in for the Unity engine's lightmap settings: the scene's baked lightmaps, kept as set (the
// art is not here, so nothing is lit). Not Unity's code.
namespace UnityEngine
{
    public enum LightmapsMode
    {
        Single,
        Dual,
        Directional,
    }

    public enum ColorSpace
    {
        Uninitialized = -1,
        Gamma = 0,
        Linear = 1,
    }

    /// <summary>One lightmap of the scene.</summary>
    public class LightmapData
    {
        public Texture2D lightmapFar { get; set; }
    }

    /// <summary>The scene's lightmaps and how they were baked.</summary>
    public static class LightmapSettings
    {
        public static LightmapsMode lightmapsMode { get; set; }
        public static ColorSpace bakedColorSpace { get; set; }
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];

        internal static void Reset()
        {
            lightmapsMode = LightmapsMode.Single;
            bakedColorSpace = ColorSpace.Uninitialized;
            lightmaps = new LightmapData[0];
        }
    }
}
