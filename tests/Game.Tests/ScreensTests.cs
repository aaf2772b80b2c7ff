using System;
using UnityEngine;
using Xunit;

public class ScreensTests : GameTest
{
    private static PopupManager Popups
    {
        get { return Singleton<PopupManager>.GetInstance(); }
    }

    [Fact]
    public void Story0097SetsItsTextAndItsNoButtonClosesThePopup()
    {
        Host.Open("story009_7");
        var menu = Scenes.sceneObject.GetComponent<Story0097Menu>();
        var popup = Popups.open(SceneLoader.BuildAsset("popup"));

        menu.changeTxtDescription("liberated");
        Host.Press("IbtnNo");

        Assert.Equal("liberated", Scenes.sceneObject.transform.Find("TxtDescription").GetComponent<UILabel>().text);
        Assert.True(popup == null);
        Assert.Equal("story009_7", Scenes.sceneName);
    }

    [Fact]
    public void Transfer012811ShowsTheDeviceTime()
    {
        var before = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
        Host.Open("transfer012_8_11");
        var after = DateTime.Now.ToString("yyyy/MM/dd HH:mm");

        var text = Scenes.sceneObject.transform.Find("TxtDescription").GetComponent<UILabel>().text;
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
        Assert.Equal("ｘ９", input.InpUI.value);

        Host.Press("onClickSearch");
        Assert.True(input == null);
        Assert.Contains("ｘ９", Debug.Logs);
    }

    [Fact]
    public void PopupsStackTheirMasksFadeInAndDismissClosesTheTopOne()
    {
        var first = Popups.open(SceneLoader.BuildAsset("popup"));
        var alert = Popups.openAlert(SceneLoader.BuildAsset("alert"));
        var mask = alert.transform.parent.Find("Popup Mask");
        mask.GetComponent<TweenAlpha>().to = 0.75f;
        Host.Settle();

        Assert.Equal(0.75f, mask.GetComponent<UIWidget>().alpha);
        Popups.onDismiss();
        Assert.True(alert == null);
        Assert.False(first == null);
        Popups.onDismiss();
        Popups.onDismiss();
        Assert.True(first == null);
    }
}
