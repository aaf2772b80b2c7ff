/*
 * Provides an on-screen calculator for testing: each button press parses the typed expression with
 * Calculator, shows its tree, and evaluates it against a fixed set of named variables.
 */
using System;
using System.Collections.Generic;
using GameCore;
using UnityEngine;

public class calcTest : MonoBehaviour
{
	/// <summary>
	/// 計算式
	/// </summary>
	public string exp = "1 + 2";

	/// <summary>
	/// 結果
	/// </summary>
	private string ret = string.Empty;

	/// <summary>
	/// ASTの表示
	/// </summary>
	private string ast = string.Empty;

	/// <summary>
	/// 値
	/// </summary>
	private Dictionary<string, float> vars = new Dictionary<string, float>();

	void Awake()
	{
		// These names can be used in expressions; the dotted keys show that a name may contain a
		// dot.
		this.vars["one"] = 1;
		this.vars["two"] = 2;
		this.vars["skill.1"] = 1;
		this.vars["skill.2"] = 1;
	}

	void OnGUI(){
		GUI.skin.label.fontSize = 16;
		GUI.skin.button.fontSize = 30;
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		GUI.skin.textArea.fontSize = 20;

		this.exp = GUILayout.TextArea(this.exp, GUILayout.Width(500), GUILayout.Height(100));
		// The expression is parsed again on each press; any parse or evaluation error is shown as
		// its type and message in place of the result.
		if(GUILayout.Button("calc", GUILayout.Height(50))){
			ast = string.Empty;

			try
			{
				var calc = new Calculator(exp);
				this.ast = calc.Show();
				this.ret = calc.Eval(vars).ToString();
			}
			catch (Exception e)
			{
				this.ret = e.GetType().Name + ": " + e.Message;
			}
		}

		GUILayout.Label("ret = " + this.ret);
		GUILayout.Label("ast = " + this.ast);

		GUILayout.Space(10);
		foreach(var v in this.vars)
		{
			GUILayout.Label("var: " + v.Key + " = " + v.Value);
		}
	}
}
