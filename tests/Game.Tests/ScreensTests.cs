/*
 * Opens single screens and popups one at a time and checks their labels, buttons and scene
 * transitions. Destroyed Unity objects compare equal to null, so closing is checked by a component
 * reference becoming null. Private members are reached by reflection or through the base class's
 * Member helper. The last theory checks that each menu base logs a default message for an
 * unhandled button and stays on its scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensTests : GameTest
{
    /// <summary>
    /// Fetched from the singleton each time, so it is always the current popup manager.
    /// </summary>
    private static PopupManager Popups
    {
        get { return Singleton<PopupManager>.GetInstance(); }
    }

    [Fact]
    public void Story0097SetsItsTextAndItsNoButtonClosesThePopup()
    {
        Host.Open("story009_7");
        var menu = Scenes.sceneObject.GetComponent<Story0097Menu>();
        // Opened before IbtnNo is pressed, so the press has a popup to close.
        var popup = Popups.open(SceneLoader.BuildAsset("popup"));

        menu.changeTxtDescription("liberated");
        Host.Press("IbtnNo");

        Assert.Equal("liberated", Scenes.sceneObject.transform.Find("TxtDescription").GetComponent<UILabel>().text);
        // Unity's overloaded == makes a destroyed object equal null, which is how the popup's
        // closing is seen.
        Assert.True(popup == null);
        Assert.Equal("story009_7", Scenes.sceneName);
    }

    [Fact]
    public void Transfer012811ShowsTheDeviceTime()
    {
        // The time is formatted before and after the screen opens, so a minute rolling over during
        // the open still matches one of the two.
        var before = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
        Host.Open("transfer012_8_11");
        var after = DateTime.Now.ToString("yyyy/MM/dd HH:mm");

        var text = Scenes.sceneObject.transform.Find("TxtDescription").GetComponent<UILabel>().text;
        // The label is narrowed first, as the expected strings are built with ASCII digits.
        Assert.Contains(ToNarrow.ToNarrowString(text), new[] { before, after });
    }

    [Fact]
    public void PlayerNameInputShowsTheNameFullWidthCopiesItAndItsSearchClosesThePopup()
    {
        var input = Popups.open(SceneLoader.BuildAsset("popup", typeof(PlayerNameInput))).GetComponent<PlayerNameInput>();

        input.updateTxtId("Ab 12!");
        Assert.Equal("Ａｂ　１２！", input.InpUI.value);
        Host.Press("onClickCopy");
        Assert.Equal(input.TxtId.text, GUIUtility.systemCopyBuffer);
        input.InpUI.value = "x9";
        Host.Press("onChangeInput");
        // Editing the field and firing onChangeInput widens the new value the same way: "x9"
        // becomes "ｘ９".
        Assert.Equal("ｘ９", input.InpUI.value);

        Host.Press("onClickSearch");
        Assert.True(input == null);
        // Search closes the popup and logs the widened value.
        Assert.Contains("ｘ９", Debug.Logs);
    }

    [Fact]
    public void PopupsStackTheirMasksFadeInAndDismissClosesTheTopOne()
    {
        var first = Popups.open(SceneLoader.BuildAsset("popup"));
        var alert = Popups.openAlert(SceneLoader.BuildAsset("alert"));
        // The mask sits beside the alert under the popup stack's parent.
        var mask = alert.transform.parent.Find("Popup Mask");
        // Its fade target is raised to 0.75 before settling, so the widget's alpha shows the tween
        // ran to its end.
        mask.GetComponent<TweenAlpha>().to = 0.75f;
        Host.Settle();

        Assert.Equal(0.75f, mask.GetComponent<UIWidget>().alpha);
        Popups.onDismiss();
        // The first dismiss closes only the alert on top and leaves the earlier popup open.
        Assert.True(alert == null);
        Assert.False(first == null);
        Popups.onDismiss();
        Popups.onDismiss();
        // The earlier popup is checked only after both further dismiss calls.
        Assert.True(first == null);
    }

    private static string Text(string label)
    {
        // Single throws unless exactly one active label has this name in the current scene.
        return Scenes.sceneObject.GetComponentsInChildren<UILabel>().Single(x => x.name == label).text;
    }

    [Fact]
    public void TheUnitDetailPagesShowTheUnitsParametersAndAReturnFillsTheLevelGaugeAlike()
    {
        // Uses the third player unit in SMManager.
        var unit = SMManager.Get<SM.PlayerUnit[]>()[2];
        Scenes.changeScene("unit004_2", false, unit);
        Host.Settle();
        var param = CalcUnitParameter.NonBattleParameter.FromPlayerUnit(unit);
        var gauge = Scenes.sceneObject.transform.Find("page01/lvGauge").GetComponent<UISprite>();
        var width = gauge.width;

        // The twelve values, each formatted with ToLargeNumberText, are paired in order with the
        // twelve labels, so list order matters.
        Assert.Equal(new[] { unit.level, param.Hp, unit.unit.cost, param.Move, param.PhysicalAttack, param.PhysicalDefense, param.MagicAttack, param.MagicDefense, param.Hit, param.Critical, param.Evasion, param.Combat }.Select(x => x.ToLargeNumberText()),
            new[] { "txt_Lv", "txt_Hp", "txt_Cost", "txt_Movement", "txt_Attack", "txt_Defense", "txt_Matk", "txt_Mdef", "txt_Dexterity", "txt_Critical", "txt_Evasion", "txt_Fighting" }.Select(Text));
        Assert.Equal("/" + unit.max_level.ToLargeNumberText(), Text("txt_Lvmax"));
        Assert.Equal("/" + unit.unit.hp_max.ToLargeNumberText(), Text("txt_Hpmax"));
        Assert.Equal(unit.unit.job.name, Text("TxtJobname"));
        Assert.Equal(unit.unit_type.name, Text("TxtPrincesstype"));
        Assert.Equal(unit.unit.description, Text("TxtIntroduction"));
        // Gauge width is a percentage truncated to int: exp 30 and exp_next 71 give 100 × 30 / 100
        // = 30.
        Assert.Equal((int)(100f * unit.exp / (unit.exp + unit.exp_next - 1)), width);
        // One of three limit breaks: one lit icon, two empty, the rest hidden.
        Assert.Equal(new[] { "slc_LBicon_Blue1", "slc_LBicon_None2", "slc_LBicon_None3" }, Scenes.sceneObject.transform.Find("page01").GetChildren().Where(x => x.name.StartsWith("slc_LBicon") && x.gameObject.activeSelf).Select(x => x.name).OrderBy(x => x));
        var model = Scenes.sceneObject.transform.Find("page01/ui_3DModel").GetChild(0);
        Assert.Equal(220f, model.localScale.x);

        Host.Open("quest002_5");
        Scenes.changeScene("unit004_2", false, unit);
        Host.Settle();
        // The width is read through the sprite reference taken on the first visit, and it must
        // equal the first width after leaving and returning.
        Assert.Equal(width, gauge.width);
    }

    [Fact]
    public void Unit0041010ClearsTheUnitIconCacheWhenItEnds()
    {
        // The icon is built outside any scene so that it survives the scene change below.
        var icon = SceneLoader.Build("icon", typeof(UnitIcon)).GetComponent<UnitIcon>();
        Host.Open("unit004_10_10");
        icon.StartCoroutine(icon.SetUnit(MasterData.UnitUnit[1001]));
        Host.Settle();
        // The cache is a static member of UnitIcon, read by reflection as a dictionary.
        var cache = (System.Collections.IDictionary)Member(typeof(UnitIcon), "cache");
        Assert.NotEmpty(cache);

        Host.Open("quest002_5");
        // Opening another scene leaves the unit004_10_10 screen, and the cache must then be empty.
        Assert.Empty(cache);
    }

    [Theory]
    [InlineData("IbtnBack")]
    [InlineData("IbtnEpisodeback")]
    public void TheEpisodeStartShowsTheUnitAndStageOfItsIdsAndItsBackButtonsReturn(string back)
    {
        Host.Open("quest002_5");
        // The unit id picks the title and the second argument picks the stage label: 2 leaves only
        // "DirStageName3" active.
        Scenes.changeScene("story009_6A", true, 1002, 2);
        Host.Settle();

        Assert.Equal(MasterData.UnitUnit[1002].name, Text("TxtTitle"));
        Assert.Equal(new[] { "DirStageName3" }, Scenes.sceneObject.transform.GetChildren().Where(x => x.name.StartsWith("DirStageName") && x.gameObject.activeSelf).Select(x => x.name));
        // The character sprite must be loaded into the spawned mypage object.
        Assert.NotNull(Scenes.sceneObject.transform.Find("DynCharacter/mypage(Clone)").GetComponent<UI2DSprite>().sprite2D);
        Host.Press(back);
        Assert.Equal("quest002_5", Scenes.sceneName);
    }

    [Fact]
    public void Transfer01284ChangeSceneGoesToTheCodeEntryStackingTheScreenLeft()
    {
        Host.Open("story009_7");
        // Passing true stacks story009_7, so backScene returns to it.
        Transfer01284Scene.ChangeScene(true);
        Host.Settle();
        Assert.Equal("transfer012_8_4", Scenes.sceneName);

        Scenes.backScene();
        Host.Settle();
        Assert.Equal("story009_7", Scenes.sceneName);
    }

    [Theory]
    [InlineData(1, 1001, 2, "アリス×2")]
    [InlineData(2, 1, 3, "ポーション×3")]
    [InlineData(3, 101, 1, "ブロンズソード×1")]
    [InlineData(4, 0, 500, "500ゼニー")]
    [InlineData(17, 0, 3, "バトルメダル3枚")]
    [InlineData(5, 0, 9, "")]
    public void TheRewardPopupNamesARewardByItsTypeWithTheConstsTexts(int type, int id, int quantity, string text)
    {
        Host.Open("popup023_4_18");
        var menu = Scenes.sceneObject.GetComponent<Popup023418MenuBase>();
        // GetRewardName is a private instance method, so it is invoked by reflection.
        var name = typeof(Popup023418MenuBase).GetMethod("GetRewardName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        // Reward type 5 yields an empty string.
        Assert.Equal(text, name.Invoke(menu, new object[] { type, id, quantity }));
    }

    [Theory]
    [InlineData("story009_3", "IbtnSkip")]
    [InlineData("story001_9_1", "IbtnBase")]
    [InlineData("quest002_5", "IbtnStoryL")]
    [InlineData("quest002_20", "IbtnBack")]
    [InlineData("unit004_2", "IbtnZoom")]
    [InlineData("unit004_4", "IbtnSort")]
    [InlineData("unit004_10_10", "IbtnPopupYes")]
    [InlineData("transfer012_8_4", "IbtnDecide")]
    public void TheMenuBasesButtonsLogTheirDefaultClick(string scene, string button)
    {
        Host.Open(scene);
        Host.Press(button);

        // Each button must log "click default event" with its own name and leave the scene
        // unchanged.
        Assert.Contains("click default event " + button, Debug.Logs);
        Assert.Equal(scene, Scenes.sceneName);
    }

    [Fact]
    public void TheStoryQuestAndUnitScreensHoldTheirParts()
    {
        Host.Open("story001_9_1");
        Assert.False(Scenes.sceneObject.GetComponentInChildren<Story00191Achievements>().gameObject.activeSelf);

        Host.Open("unit004_4");
        var weapon = Scenes.sceneObject.GetComponentInChildren<Unit004_4Script_WeaponData>();
        Assert.NotNull(weapon.WeaponImage);
        Assert.NotNull(weapon.WeaponRareLevel);

        // The centre: the Director's place in its parent's parent, 100 to the left; the radius: its width.
        Host.Open("quest002_5");
        var motion = Scenes.sceneObject.GetComponentInChildren<Quest0025CircularMotionBase>();
        var director = motion.transform.Find("Director");
        director.localPosition = new Vector3(10, 0, 0);
        motion.transform.localPosition = new Vector3(50, 20, 0);
        director.GetComponent<UIWidget>().width = 120;
        motion.SetValue();
        // With the numbers above: x = 50 + 10 − 100 = −40, and y stays 20.
        Assert.Equal(new Vector3(-40, 20, 0), Member(motion, "CenterPosition"));
        Assert.Equal(120f, Member(motion, "radius"));
    }
}
