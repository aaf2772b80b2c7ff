/// <summary>
/// The game's assets by folder, as the screens load them (Res.Prefabs.UnitIcon.normal.Load&lt;GameObject&gt;()).
/// A prefab's entry names the scripts its callers expect on it.
/// </summary>
public static class Res
{
    /// <summary>
    /// Each nested class stands for a folder of the asset paths below it, and the asset gets the
    /// last part of its path as its name: loading slc_3DModel gives an object named "slc_3DModel".
    /// </summary>
    public static class Animations
    {
        public static class longin_bonus
        {
            /// <summary>
            /// Entries given no script types load as GameObjects built from an empty script list.
            /// Loaded as Sprite, they come back as a blank placeholder.
            /// </summary>
            public static readonly ResourceObject LoginAnimationRoot = new ResourceObject("Animations/longin_bonus/LoginAnimationRoot");
        }

        public static class mission_clear
        {
            public static class Prefab
            {
                public static readonly ResourceObject glitteringly = new ResourceObject("Animations/mission_clear/Prefab/glitteringly");
            }
        }
    }

    public static class GUI
    {
        public static class _006_7_sozai
        {
            /// <summary>
            /// Loaded as Texture2D, this mask comes back as a new 1x1 texture. A sprite sized to it
            /// by FitMask would then be 1 by 1.
            /// </summary>
            public static readonly ResourceObject mask_Character = new ResourceObject("GUI/006_7_sozai/mask_Character");
        }

        public static class _009_3_sozai
        {
            public static readonly ResourceObject mask_Chara_C = new ResourceObject("GUI/009_3_sozai/mask_Chara_C");
        }
    }

    public static class Icons
    {
        /// <summary>
        /// The cache key is the asset type's name plus the path. Loading this entry as GameObject
        /// ("GameObject:Icons/GearKindIcon") and then as Sprite therefore gives two separate
        /// assets.
        /// </summary>
        public static readonly ResourceObject GearKindIcon = new ResourceObject("Icons/GearKindIcon", typeof(UI2DSprite), typeof(global::GearKindIcon));
        public static readonly ResourceObject RarityStarsIcon = new ResourceObject("Icons/RarityStarsIcon", typeof(UI2DSprite), typeof(global::RarityStarsIcon));
        public static readonly ResourceObject SkillTypeIcon = new ResourceObject("Icons/SkillTypeIcon", typeof(UI2DSprite), typeof(global::SkillTypeIcon));
        public static readonly ResourceObject UniqueIconPrefab = new ResourceObject("Icons/UniqueIconPrefab", typeof(UniqueIcons), typeof(UIWidget));
    }

    public static class Prefabs
    {
        public static class ItemIcon
        {
            /// <summary>
            /// global:: is needed here because this nested class is itself named ItemIcon, which
            /// would otherwise hide the script type.
            /// </summary>
            public static readonly ResourceObject prefab = new ResourceObject("Prefabs/ItemIcon/prefab", typeof(global::ItemIcon), typeof(UIWidget));
        }

        public static class UnitIcon
        {
            public static readonly ResourceObject normal = new ResourceObject("Prefabs/UnitIcon/normal", typeof(global::UnitIcon), typeof(UIWidget));
        }

        public static class gacha006_8
        {
            public static readonly ResourceObject slc_3DModel = new ResourceObject("Prefabs/gacha006_8/slc_3DModel", typeof(UI3DModel));
        }

        public static class popup
        {
            public static readonly ResourceObject popup_002_2_ap1__anim_popup01 = new ResourceObject("Prefabs/popup/popup_002_2_ap1__anim_popup01");
            public static readonly ResourceObject popup_002_7__anim_popup01 = new ResourceObject("Prefabs/popup/popup_002_7__anim_popup01");
            public static readonly ResourceObject popup_002_23__anim_popup01 = new ResourceObject("Prefabs/popup/popup_002_23__anim_popup01");
            /// <summary>
            /// PopupUtility._999_5_1 loads this as a GameObject and hands it to PopupManager, so
            /// the loaded popup carries Quest99951MenuBase.
            /// </summary>
            public static readonly ResourceObject popup_999_5_1__anim_popup01 = new ResourceObject("Prefabs/popup/popup_999_5_1__anim_popup01", typeof(Quest99951MenuBase));
            public static readonly ResourceObject popup_999_6_1__anim_popup01 = new ResourceObject("Prefabs/popup/popup_999_6_1__anim_popup01", typeof(Quest99961MenuBase));
        }

        public static class battle017_11_1_1
        {
            /// <summary>
            /// The types listed here include the built-in BoxCollider as well as the event script,
            /// so the built asset is given both.
            /// </summary>
            public static readonly ResourceObject SkillDetailDialog = new ResourceObject("Prefabs/battle017_11_1_1/SkillDetailDialog", typeof(UIWidget), typeof(UnityEngine.BoxCollider), typeof(Battle0171111Event));
        }

        public static class gacha006_7
        {
            public static readonly ResourceObject hscroll = new ResourceObject("Prefabs/gacha006_7/hscroll", typeof(Gacha0067hscroll), typeof(global::UnitIcon));
        }

        public static class gacha006_9
        {
            /// <summary>
            /// Three entries share the name hindicator_640_17 but not the path. Their cache keys
            /// differ, so each one is built with its own indicator script.
            /// </summary>
            public static readonly ResourceObject hindicator_640_17 = new ResourceObject("Prefabs/gacha006_9/hindicator_640_17", typeof(Gacha0069ScrollParts));
        }

        public static class guide011_2_1
        {
            public static readonly ResourceObject hindicator_640_17 = new ResourceObject("Prefabs/guide011_2_1/hindicator_640_17", typeof(Guide01121Indicator));
        }

        public static class guide011_4_1
        {
            public static readonly ResourceObject hindicator_640_17 = new ResourceObject("Prefabs/guide011_4_1/hindicator_640_17", typeof(Guide01141Indicator));
        }

        public static class startup000_14
        {
            /// <summary>
            /// After the first load of a given type, later loads return the same cached object.
            /// Only if that object has been destroyed is it built anew.
            /// </summary>
            public static readonly ResourceObject slc_Stamp_Finished = new ResourceObject("Prefabs/startup000_14/slc_Stamp_Finished");
            public static readonly ResourceObject slc_Stamp_Today = new ResourceObject("Prefabs/startup000_14/slc_Stamp_Today");
        }
    }
}
