/*
 * Converts an int's decimal text to full-width digits, for example 105 becomes １０５.
 */
using System.Collections.Generic;
using System.LinqEx;

static class IntExtention
{
  // 半角と全角のマッピング
  static readonly string hankaku = "0123456789";
  static readonly string zenkaku = "０１２３４５６７８９";

  // 半角→全角の一括マッピングを用意する
  static readonly Dictionary<char, char> largeNumberDic
    = hankaku.Select(zenkaku, (h, z) => new { h, z })
             .ToDictionary(x => x.h, x => x.z);

  public static string ToLargeNumberText(this int number)
  {
    // Characters with no mapping, such as the minus sign of a negative number, pass through
    // unchanged.
    return number.ToString().Select(c => 
      largeNumberDic.ContainsKey(c) ? largeNumberDic[c] : c).ToStringForChars();
  }
}
