/// <summary>
/// The game's assets by folder, as the screens load them (Res.Prefabs.UnitIcon.normal.Load&lt;GameObject&gt;()).
/// A prefab's entry names the scripts its callers expect on it.
/// </summary>
public static class Res
{
    public static class Animations
    {
        public static class longin_bonus
        {
            public static readonly ResourceObject LoginAnimationRoot = new ResourceObject("Animations/longin_bonus/LoginAnimationRoot");
        }
    }

    public static class GUI
    {
        public static class _009_3_sozai
        {
            public static readonly ResourceObject mask_Chara_C = new ResourceObject("GUI/009_3_sozai/mask_Chara_C");
        }
    }

    public static class Icons
    {
        public static readonly ResourceObject UniqueIconPrefab = new ResourceObject("Icons/UniqueIconPrefab", typeof(UniqueIcons));
    }

    public static class Prefabs
    {
        public static class ItemIcon
        {
            public static readonly ResourceObject prefab = new ResourceObject("Prefabs/ItemIcon/prefab", typeof(global::ItemIcon), typeof(UIWidget));
        }

        public static class UnitIcon
        {
            public static readonly ResourceObject normal = new ResourceObject("Prefabs/UnitIcon/normal", typeof(global::UnitIcon), typeof(UIWidget));
        }

        public static class startup000_14
        {
            public static readonly ResourceObject slc_Stamp_Finished = new ResourceObject("Prefabs/startup000_14/slc_Stamp_Finished");
            public static readonly ResourceObject slc_Stamp_Today = new ResourceObject("Prefabs/startup000_14/slc_Stamp_Today");
        }
    }
}
