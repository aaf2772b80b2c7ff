/*
 * Checks the scene framework and a few small helpers. It covers scene changes with arguments and
 * the back stack, default button clicks and scenes with no class. It also covers the lazy Future
 * and its Then, the formula Tree and Cond nodes, width conversion of text and the Besier value
 * over time. Test1Scene is the scene these tests open, and it counts its init and records which
 * start overload ran.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>A scene of the tests, "test_1" by the name rule, that records how it was started.</summary>
public class Test1Scene : NGSceneBase
{
    /// <summary>
    /// Counts init runs; a scene that is returned to by back must not be initialised again.
    /// </summary>
    public int inits;
    /// <summary>
    /// One entry per start: "none" for the overload without arguments, or the number and text that
    /// were passed.
    /// </summary>
    public List<string> starts = new List<string>();

    public override IEnumerator onInitSceneAsync()
    {
        inits++;
        yield return null;
    }

    public IEnumerator onStartSceneAsync()
    {
        starts.Add("none");
        yield break;
    }

    /// <summary>
    /// changeScene picks this overload when its extra arguments are an int and a string; the wait
    /// stretches the start over frames, so it shows only after Host.Settle.
    /// </summary>
    public IEnumerator onStartSceneAsync(int number, string text)
    {
        yield return new WaitForSeconds(0.1f);
        starts.Add(number + " " + text);
    }
}

public class FrameworkTests : GameTest
{
    [Theory]
    [InlineData("invite013_4", "IbtnPopupOk")]
    [InlineData("setting010_1", "IbtnBack")]
    [InlineData("guide011_2", "Foreground")]
    [InlineData("guide011_3", "VScrollBar")]
    [InlineData("help015_3", "IbtnPopupOk")]
    public void MenuButtonLogsItsDefaultClick(string scene, string button)
    {
        // These buttons have no handler of their own, so a press falls back to logging the default
        // click and the scene stays open.
        Host.Open(scene);
        Host.Press(button);

        Assert.Equal(scene, Scenes.sceneName);
        Assert.Contains("click default event " + button, Debug.Logs);
    }

    [Fact]
    public void ChangeSceneStartsTheOverloadOfItsArgsAndBackSceneReturnsWithThem()
    {
        Scenes.changeScene("test_1", false, 5, "five");
        // The change is asynchronous: the scene isn't initialised until frames run.
        Assert.False(Scenes.isSceneInitialized);
        Host.Settle();
        var scene = Scenes.sceneObject.GetComponent<Test1Scene>();
        Assert.Equal(new[] { "5 five" }, scene.starts);

        // true stacks the new scene so back can return; the previous scene object is kept but
        // deactivated.
        Transfer01284Scene.ChangeScene(true);
        Host.Settle();
        Assert.Equal("transfer012_8_4", Scenes.sceneName);
        Assert.False(scene.gameObject.activeSelf);

        // Back starts test_1 again with its stored arguments, so starts gains a second "5 five"
        // while inits stays at 1.
        Scenes.sceneObject.GetComponent<NGMenuBase>().backScene();
        Host.Settle();
        Assert.Equal("test_1", Scenes.sceneName);
        Assert.Equal(new[] { "5 five", "5 five" }, scene.starts);
        Assert.Equal(1, scene.inits);
    }

    [Fact]
    public void UnknownSceneLoadsEmptyAndIsLogged()
    {
        Host.Open("mypage");

        Assert.Equal("mypage", Scenes.sceneName);
        // A name with no scene class still loads, as an object with no scripts, and a log line
        // says so.
        Assert.Empty(Scenes.sceneObject.GetComponents<MonoBehaviour>());
        Assert.Contains(Debug.Logs, line => line.Contains("mypage has no scene class"));
    }

    [Fact]
    public void FutureBodyRunsOnceWhenWaited()
    {
        int runs = 0;
        // The body runs only when the future is waited on; building the future and chaining Then
        // don't start it.
        var future = new Future<string>(promise => Body(promise, () => runs++));
        var then = future.Then(s => s.Length);
        Assert.Equal(0, runs);

        // Waiting on then drives the body, and waiting on future afterwards reuses its result, so
        // runs stays 1; Then maps "done" to its length, 4.
        var e = then.Wait();
        while (e.MoveNext())
        {
        }
        e = future.Wait();
        while (e.MoveNext())
        {
        }

        Assert.Equal(1, runs);
        Assert.Equal("done", future.Result);
        Assert.Equal(4, then.Result);
    }

    private static IEnumerator Body(Promise<string> promise, Action run)
    {
        run();
        yield return null;
        promise.Result = "done";
    }

    [Fact]
    public void ComposingMoneyIsLevelTimesMaterialsAndBreakthroughs()
    {
        Assert.Equal(6000, Logic.unit.composing_money(10, 3, 1));
    }

    [Fact]
    public void FormulaTreeEvaluatesItsOperatorsAndRefusesAnUnknownOne()
    {
        Func<string, float> number = float.Parse;
        // (2 * 3) - (7 % 4) = 6 - 3 = 3.
        var tree = new Tree("-", new Tree("*", new Node("2"), new Node("3")), new Tree("%", new Node("7"), new Node("4")));

        Assert.Equal(3f, tree.Eval(number));
        // 3 <> 4 and 3 >= 3 are both true.
        Assert.True(new Cond("<>", tree, new Node("4")).Eval(number));
        Assert.True(new Cond(">=", tree, new Node("3")).Eval(number));
        // An unknown operator is refused only at Eval, not when the node is built.
        Assert.Throws<FormatException>(() => new Tree("^", new Node("2"), new Node("3")).Eval(number));
        Assert.Throws<FormatException>(() => new Cond("=<", new Node("2"), new Node("3")).Eval(number));
    }

    [Fact]
    public void WidthConversionsMapDigitsAndLetters()
    {
        // Full-width letters, digits and minus become half-width, and the rest of the text stays
        // as it is.
        Assert.Equal("AB1-x ゲーム", ToNarrow.ToNarrowString("ＡＢ１－x ゲーム"));
        Assert.Null(ToNarrow.ToNarrowString(null));
        // The other direction, for numbers: the digits become full-width and the minus stays
        // half-width.
        Assert.Equal("-１２", (-12).ToLargeNumberText());
    }

    [Fact]
    public void BesierStopsAtItsEnd()
    {
        // From 0 to 10 over 2; after 0.5 the value is 2.5. A later update past the end clamps the
        // value to 10 and sets isEnd.
        var besier = new Besier(0f, 10f, 2f);
        besier.Update(0.5f);
        Assert.Equal(2.5f, besier.value);
        Assert.False(besier.isEnd);

        besier.Update(5f);
        Assert.True(besier.isEnd);
        Assert.Equal(10f, besier.value);
    }
}
