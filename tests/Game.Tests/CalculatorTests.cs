/*
 * Checks the formula calculator two ways. Through the calcTest screen, typed text and a calc press
 * fill a result label and a tree label. Directly, a Calculator built from a string prints a prefix
 * tree with Show and computes a float with Eval against the shared vars table. Malformed text must
 * fail when the Calculator is built, while an unknown name fails only at Eval.
 */
using System;
using System.Collections.Generic;
using GameCore;
using UnityEngine;
using Xunit;

public class CalculatorTests : GameTest
{
    /// <summary>
    /// Values that Eval and Show look names up in; skill.1 shows that a dot may sit inside a
    /// variable name.
    /// </summary>
    private static readonly Dictionary<string, float> vars = new Dictionary<string, float>
    {
        { "one", 1 }, { "two", 2 }, { "skill.1", 1 },
    };

    [Fact]
    public void CalcTestShowsTheValueAndTreeOrTheErrorOfTheTypedFormula()
    {
        Host.Open("calcTest");
        // A press of text= sets the typed formula, and calc then evaluates it: (1 + 2) * 2 gives
        // 6.
        Host.Press("text=(one + 2) * two");
        Host.Press("calc");

        Assert.Contains("label: ret = 6", GUI.Drawn);
        Assert.Contains("label: ast = (* (+ one 2) two)", GUI.Drawn);

        Host.Press("text=(one + 2");
        Host.Press("calc");

        Assert.Contains("label: ret = FormatException: unexpected end", GUI.Drawn);
        Assert.Contains("label: ast = ", GUI.Drawn);
    }

    /// <summary>
    /// Multiply, divide and % bind tighter than plus and minus, and equal operators group to the
    /// left, so 8 - 2 - 1 is (8 - 2) - 1 = 5 and 7 % (2 + 1) * 1.5 is 1 * 1.5 = 1.5; comparisons
    /// bind loosest and give 1 for true and 0 for false.
    /// </summary>
    [Theory]
    [InlineData("1 + 2 * 3 - 4 / 2", 5f, "(- (+ 1 (* 2 3)) (/ 4 2))")]
    [InlineData("8 - 2 - 1", 5f, "(- (- 8 2) 1)")]
    [InlineData("two * (one + 2)", 6f, "(* two (+ one 2))")]
    [InlineData("((7)) % (two + skill.1) * 1.5", 1.5f, "(* (% 7 (+ two skill.1)) 1.5)")]
    [InlineData("one + 1 >= two", 1f, "(>= (+ one 1) two)")]
    [InlineData("two*2 <> 4", 0f, "(<> (* two 2) 4)")]
    public void FormulaFollowsPrecedenceParenthesesAndVariables(string formula, float value, string tree)
    {
        var calc = new Calculator(formula);

        Assert.Equal(tree, calc.Show());
        Assert.Equal(value, calc.Eval(vars));
    }

    [Fact]
    public void TreeWithVariablesShowsTheirValues()
    {
        Assert.Equal("(>= (* (+ one=1 2) two=2) skill.1=1)", new Calculator("(one + 2) * two >= skill.1").Show(vars));
    }

    /// <summary>
    /// A comparison can't be chained, so 1 &lt; 2 &lt; 3 is refused like the other malformed texts.
    /// </summary>
    [Theory]
    [InlineData("")]
    [InlineData("1 +")]
    [InlineData("(1 + 2")]
    [InlineData("1 + 2)")]
    [InlineData("1 2")]
    [InlineData("* 3")]
    [InlineData("1 # 2")]
    [InlineData("1 < 2 < 3")]
    public void MalformedFormulaIsRefused(string formula)
    {
        Assert.Throws<FormatException>(() => new Calculator(formula));
    }

    [Fact]
    public void UnknownVariableIsRefusedWhenEvaluated()
    {
        Assert.Throws<KeyNotFoundException>(() => new Calculator("three + 1").Eval(vars));
    }
}
