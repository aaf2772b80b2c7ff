/*
 * Turns full-width letters, digits and symbols in a string into their half-width forms, using a
 * lookup built once from two position-matched strings.
 */
using System.Collections.Generic;
using System.LinqEx;

public static class ToNarrow
{
  // 半角と全角のマッピング
  static readonly string hankaku = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ!\"#$%&'()-=^~\\|@`[{;+:*]},<.>/?_";
  static readonly string zenkaku = "０１２３４５６７８９ａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺ！”＃＄％＆’（）－＝＾〜￥｜＠｀「｛；＋：＊」｝，＜．＞／？＿";

  // 全角→半角の一括マッピングを用意する
  static readonly Dictionary<char, char> narrowNumberDic
    = zenkaku.Select(hankaku, (z, h) => new { z, h })
             .ToDictionary(x => x.z, x => x.h); 

  public static string ToNarrowString(string text)
  {
    // Null input returns null, and unmapped characters such as kana are kept as they are.
    return text == null
	    ? null
	    : text.Select(c => 
		  narrowNumberDic.ContainsKey(c) ? narrowNumberDic[c] : c).ToStringForChars();
  }
}
