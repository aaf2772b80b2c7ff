/*
 * Holds the game's display strings, limits and UI constants as instance fields of one shared
 * object, plus a formatter for the %(key)s placeholders many of those strings contain. GetInstance
 * lazily builds an instance that carries only the field initializer values. Update replaces it
 * with a new instance whose fields and dictionary entries are overwritten by master-data records,
 * matched to fields by name through reflection. Callers read values from the current instance and
 * pass templates with a key-to-value dictionary to Format. Code that kept a reference from before
 * an Update keeps seeing the old values.
 */
using System;
using System.Collections.Generic;
using System.LinqEx;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

namespace GameCore {
// 現在もゲーム内で利用する定数を定義したクラス
public class Consts
{
	/// <summary>
	/// Const values are compile-time literals copied into calling code, so they stay fixed;
	/// master-data overrides apply to the readonly instance fields below.
	/// </summary>
	public const string PLATFORM_LC = "android";

	public const string BATTLE_RESULT_RECOVERY_AP = "APが全回復しました";
	/// <summary>
	/// Placeholders of the form %(value)s are filled by Format; with args {value: 10} this becomes
	/// the sentence with 10 in that position.
	/// </summary>
	public const string BATTLE_RESULT_INCR_AP = "APが%(value)s上昇しました";
	public const string BATTLE_RESULT_INCR_DECK_COST = "デッキコストが%(value)s上昇しました";
	public const string BATTLE_RESULT_INCR_FRIEND_COUNT = "フレンド枠が%(value)s上昇しました";
	/// <summary>
	/// Bracketed colour tags such as [ffff00]...[-] are not touched by Format, which only rewrites
	/// %(key)s sequences, so they pass through unchanged.
	/// </summary>
	public const string popup_005_5_12_text = "[ffff00]%(money)sゼニー[-]を獲得しました。";
	public const string unit004_2_birthday = "%(month)s月%(date)s日";

	// 現在もゲーム内で利用されている定数を定義します
	public readonly Color UI3DMODEL_AMBIENT_COLOR = new Color( 0.90588236f, 0.90588236f, 0.90588236f );
	/// <summary>
	/// Field initializers run before the loading constructor's body, so these values are the
	/// defaults that any matching master-data record then replaces.
	/// </summary>
	public readonly Color UI3DMODEL_DEFAULT_AMBIENT_COLOR = new Color( 0.2f, 0.2f, 0.2f );
	public readonly Vector3 UI3DMODEL_DIRECTIONAL_LIGHT_ROUTATE = new Vector3( 23.35987f, 35.98368f, -30.84772f );
	public readonly int UNIT_EXTEND_VALUE = 5;
	public readonly int ITEM_EXTEND_VALUE = 5;
	public readonly int UNIT_EXTEND_MAX = 500;
	public readonly int ITEM_EXTEND_MAX = 500;
	public readonly string tutorial_battle1 = "#turn 1\n頑張ってください！";
	public readonly string tutorial_battle2 = "#turn 1\nさぁ頑張ってください！";
	public readonly string tutorial_finish = "新しい仲間を手に入れたら\n必ずここで入れ替えてくださいね。\n\nさあ、これから冒険に出かけましょう！";
	public readonly string tutorial_fail_player_name = "有効なプレイヤー名ではありません。再度入力してください。";
	public readonly string tutorial_fail_signup_title = "プレイヤー登録に失敗しました";
	public readonly string tutorial_fail_signup_text = "「OK」を押すともう一度プレイヤー登録を行います。\n通常は「OK」を押してください。\n\n「タイトルへ」を押すとチュートリアルを最初からやり直します。";
	/// <summary>
	/// Starts empty and is filled only by master-data records named tutorial.&lt;key&gt;; each such
	/// record adds or replaces the entry for &lt;key&gt;.
	/// </summary>
	public readonly Dictionary<string, string> tutorial = new Dictionary<string, string>();
	public readonly string KISEKI_DESCRIPTION = "姫石を使用すると、ＡＰの全回復、ユニットや装備品の所持枠を拡張することが出来ます。";
	public readonly string SHOP_007X_TXT_DESCRIPTION03_MONEY = "価格：%(money)sゼニー";
	public readonly string SHOP_007X_TXT_DESCRIPTION03_MEDAL = "価格：%(medal)s枚";
	public readonly string SHOP_007X_TXT_DESCRIPTION05_MONEY = "合計価格：[ffff00]%(money)s[-]ゼニー";
	public readonly string SHOP_007X_TXT_DESCRIPTION05_MEDAL = "合計価格：[ffff00]%(medal)s[-]枚";
	public readonly string SHOP_007X_TXT_DESCRIPTION_ADD_QUANTITY = "所持数：%(quantity)s→[ffff00]%(quantityNext)s[-]";
	public readonly string SHOP_0076_TXT_DESCRIPTION05_MONEY_OVER = "合計価格：[ff0000]%(money)s[-]ゼニー";
	public readonly string SHOP_0076_TXT_DESCRIPTION05_MEDAL_OVER = "合計価格：[ff0000]%(medal)s[-]枚";
	public readonly string SHOP_0076_TXT_DESCRIPTION06_MONEY = "所持ゼニー：%(money)sゼニー";
	public readonly string SHOP_0076_TXT_DESCRIPTION06_MEDAL = "所持枚数：%(medal)s枚";
	public readonly string SHOP_00771_TXT_DESCRIPTION02_MONEY = "所持ゼニー：%(money)sゼニー→[ffff00]%(moneyNext)s[-]ゼニー";
	public readonly string SHOP_00771_TXT_DESCRIPTION02_MEDAL = "所持枚数：%(medal)s枚→[ffff00]%(medalNext)s[-]枚";
	public readonly string SHOP_00771_TXT_DESCRIPTION04 = "[ffff00]%(quantity)s個[-]購入します。よろしいですか？";
	public readonly string SHOP_0078_TXT_DESCRIPTION01 = "を[ffff00]%(quantity)s個[-]購入しました。";
	public readonly string SHOP_0079_TXT_POPUP_KISEKINUM = "×%(kisekiNum)s";
	public readonly string SHOP_00710_TXT_DESCRIPTION02 = "を購入します。よろしいですか？";
	public readonly string SHOP_99931_TXT_DESCRIPTION = "姫石が不足しています。姫石を購入しますか？";
	public readonly string SHOP_99971_TXT_TITLE_MONEY = "ゼニー不足";
	public readonly string SHOP_99971_TXT_TITLE_MEDAL = "メダル不足";
	public readonly string SHOP_99971_TXT_DESCRIPTION_MONEY = "必要なゼニーが不足しています。";
	public readonly string SHOP_99971_TXT_DESCRIPTION_MEDAL = "必要なメダルが不足しています。";
	public readonly string SHOP_999111_TXT_TITLE = "ユニット所持枠上限";
	public readonly string SHOP_999111_TXT_DESCRIPTION = "[ffff00]ユニット所持枠が上限に達しています。[-]\nこれ以上、所持枠を拡張することは出来ません。";
	public readonly string SHOP_999121_TXT_TITLE = "アイテム所持枠上限";
	public readonly string SHOP_999121_TXT_DESCRIPTION = "[ffff00]アイテム所持枠が上限に達しています。[-]\nこれ以上、所持枠を拡張することは出来ません。";
	public readonly string POPUP_012_8_11_TEXT_DAY = "[ffff00]%(year)s/%(month)s/%(day)s %(hour)s：%(minute)s[-] 以降に";
	public readonly string POPUP_012_8_11_TEXT_TOP = "入力ミスが規定回数を超えたため、この端末でのコード入力をロックしました。";
	public readonly string POPUP_012_8_11_TEXT_BUTTOM = "引き継ぎ元の端末で引き継ぎコードを再発行し、再度入力をお願いします。";
	public readonly string GEAR_0052_VIEW_TITLE = "アイテム一覧";
	public readonly string GEAR_0052_COMPOSITE_TITLE = "武具統合";
	public readonly string GEAR_0052_REPAIR_TITLE = "武具修復";
	public readonly string GEAR_0052_SELL_TITLE = "アイテム売却";
	public readonly string GEAR_0052_EQUIP_TITLE = "武具装備";
	public readonly string GEAR_0052_SELL_LABEL = "獲得ゼニー";
	public readonly string POPUP_005_GEAR_WARNING_TITLE = "武具%(type)s";
	public readonly string POPUP_005_FAVORITE_WARNING_MESSAGE = "お気に入りに登録されている為、%(type)sすることができません。";
	public readonly string POPUP_005_COMPOSITE_WARNING_MESSAGE = "武具を２つ以上選択して下さい。";
	public readonly string UNIT_00431_POPUP_DIRECTIONS1 = "この武具を装備すると";
	public readonly string UNIT_00431_POPUP_DIRECTIONS2 = "の装備が解除されます。よろしいですか？";
	public readonly string POPUP_01015_DESCRIPTION = "マスター名を\n[ffff00]「%(name)s」[-]\nに変更してもよろしいですか？";
	public readonly string POPUP_01016_DESCRIPTION = "マスター名を\n[ffff00]「%(name)s」[-]\nに変更しました。";
	public readonly string POPUP_00173_PRESENT_TITLE = "メッセージ";
	public readonly string POPUP_00173_PRESENT_TEXT1 = "%(Count)s件のメッセージが";
	public readonly string POPUP_00173_PRESENT_TEXT2 = "開封できませんでした。";
	public readonly string POPUP_00173_NOPRESENT_TITLE = "メッセージ開封";
	public readonly string POPUP_00173_NOPRESENT_TEXT1 = "%(Count)s件";
	public readonly string POPUP_00173_NOPRESENT_TEXT2 = "メッセージを開封しました。";
	public readonly string POPUP_001713_DESCRIPT_TEXT = "%(Count)s件のメッセージを開封済みにします。\nよろしいですか？";
	public readonly string POPUP_001714_DESCRIPT_TEXT = "%(Item)sの所持数が上限のため\nプレゼントを受け取れませんでした。";
	public readonly string POPUP_004813_DESCRIPT_TEXT = "レアメダル[ffff00]%(Count)s枚[-]を獲得しました。";
	public readonly string popup_004_4_8 = "装備するには%(Gear)s熟練度%(Proficiencies)s以上が必要です。";
	public readonly string mypage_001_7_1_title_text = "%(ReceiveCnt)s件メッセージを開封しました。";
	public readonly string unit_004_9_1_possession_text = "進化可能数";
	public readonly string unit_004_9_9_title_text = "姫進化 %(UnitName)s";
	public readonly string unit_004_9_9_possession_text = "%(Count)s体所持";
	public readonly string MYPAGE_0017_UNIT = "%(Name)s×%(Count)s";
	public readonly string MYPAGE_0017_SUPPLY = "%(Name)s×%(Count)s";
	public readonly string MYPAGE_0017_GEAR = "%(Name)s×%(Count)s";
	public readonly string MYPAGE_0017_ZENY = "%(Count)sゼニー";
	public readonly string MYPAGE_0017_EXP = "%(Count)sプレイヤー経験値";
	public readonly string MYPAGE_0017_STONE = "姫石×%(Count)s";
	public readonly string MYPAGE_0017_MEDAL = "レアメダル%(Count)s枚";
	public readonly string MYPAGE_0017_POINT = "%(Count)sマナポイント";
	public readonly string MYPAGE_0017_BATTLE_MEDAL = "バトルメダル%(Count)s枚";
	public readonly string GACHA_0065MENU_DESCRIPTION01 = "姫石を[ffff00]%(lostcrystal)s[-]消費し\nガチャを回しますか？";
	public readonly string GACHA_0065MENU_DESCRIPTION02 = "所持数";
	public readonly string GACHA_0065MENU_DESCRIPTION03 = "[ffff00]%(nowcrystal)s[-]";
	public readonly string GACHA_0065MENU_DESCRIPTION04 = "姫石ガチャ";
	public readonly string GACHA_99931MENU_DESCRIPTION01 = "姫石ガチャを引くための姫石が不足\nしています。姫石を購入しますか？";
	public readonly string GACHA_99931MENU_DESCRIPTION02 = "姫石不足";
	public readonly string GACHA_99931MENU_DESCRIPTION03 = "所持数：";
	public readonly string GACHA_99941MENU_DESCRIPTION01 = "マナポイントガチャを引くための\nマナポイントが不足しています。";
	public readonly string GACHA_99941MENU_DESCRIPTION02 = "マナポイント不足";
	public readonly string GACHA_99951MENU_DESCRIPTION01 = "ユニット所持数が上限に達しています。";
	public readonly string GACHA_99951MENU_DESCRIPTION02 = "ユニット所持枠を拡張するか、姫統合\nもしくはお別れしてください。";
	public readonly string GACHA_99951MENU_DESCRIPTION03 = "所持数：[ffff00]%(haveunit)s[-]／[ffff00]%(maxhaveunit)s[-]";
	public readonly string GACHA_99951MENU_DESCRIPTION04 = "ユニット数上限";
	public readonly string GACHA_99961MENU_DESCRIPTION01 = "アイテム所持数が上限に達しています。";
	public readonly string GACHA_99961MENU_DESCRIPTION02 = "アイテム所持枠を拡張するか、武具統合、\n売却を行ってください。";
	public readonly string GACHA_99961MENU_DESCRIPTION03 = "所持数：[ffff00]%(havebugu)s[-]／[ffff00]%(maxhavebugu)s[-]";
	public readonly string GACHA_99961MENU_DESCRIPTION04 = "アイテム所持数上限";
	public readonly string FRIEND_0085SCROLLPARTS_DESCRIPTION01 = "申請日：[ffff00]%(dsfapplied)s[-]";
	public readonly string FRIEND_0085SCROLLPARTS_DESCRIPTION02 = "最終プレイ：[ffff00]%(dsffriends)s[-]";
	public readonly string QUEST_0022MISSION_BOUNAS = "報酬名";
	public readonly string QUEST_0028_SORTIE_TITLE = "出撃エラー";
	public readonly string QUEST_0028_COST_OVER_DESCRIPTION = "チームコストがオーバーしています。\n別のチームを選択するか、チーム編成をしてください。";
	public readonly string QUEST_0028_DECK_TITLE = "チーム";
	public readonly string QUEST_00282_LAST_LOGIN = "最終プレイ：%(time)s前";
	public readonly string MAINTENANCE_WAIT_TIME = "サーバー接続中";
	public readonly string MAINTENANCE_WAIT_DISCRIPTION = "情報取得するまでしばらくお待ちください";
	public readonly string UNIQUE_ICON_KISEKI = "姫石";
	public readonly string UNIQUE_ICON_ZENY = "ゼニー";
	public readonly string UNIQUE_ICON_MEDAL = "レアメダル";
	public readonly string UNIQUE_ICON_POINT = "マナＰ";
	public readonly string UNIQUE_ICON_BATTLE_MEDAL = "バトルメダル";
	public readonly string COPYRIGHT = "コピーライトの表記がここに入ります COPYRIGHT";
	public readonly string HELP_CONTACT = "お問い合わせ";
	public readonly string HELP_CONTACT_TITLE = "お問い合わせ【ファントム オブ キル】";
	public readonly string HELP_CONTACT_ADDRESS = "support@game-portal.example";
	/// <summary>
	/// Carries four placeholders (ver, player_id, short_id, agent). Format replaces each key found
	/// in args and turns any missing one into an empty string with a warning, so all four should be
	/// supplied.
	/// </summary>
	public readonly string HELP_CONTACT_MAIL_BODY = "■ご記入ください\n→\n\n\n\n---------------以下編集不要---------------\nアプリ名：【ファントム オブ キル】\nDLC_Ver：【%(ver)s】\nユーザーID：【%(player_id)s】\nユーザーコード：【%(short_id)s】\n機種・OS情報：【%(agent)s】\n====================";
	public readonly string COMMISSION_ON_TRADE = "特定商取引の表記がここに入ります COMMISSION_ON_TRADE";
	public readonly string ACT_ON_SETTLEMENT_OF_FUNDS = "資金決済法の表記がここに入ります ACT_ON_SETTLEMENT_OF_FUNDS";
	public readonly string USER_AGREEMENT = "利用規約の表記がここに入ります USER_AGREEMENT";
	public readonly string PRIVACY_POLICY = "株式会社gumi（以下「当社」といいます。）は、個人情報に関する法令等を遵守し、以下の方針に基づいて個人情報の適切な取り扱いを実現致します。\r\n1.\t個人情報の取得について\r\n当社は、当社のサービス中に設けたユーザ登録画面、その他の画面において、偽りその他不正の手段によらず適正に個人情報（個人情報保護法上の個人情報をい います。以下同じです。）を取得することがあります。当社はこのほか、電話、電子メール又はFAX、その他業務の必要上様々な手段により個人情報を取得す ることがあります。\r\n2.\t個人情報の利用について\r\n当社は、個人情報の取得に際しては、その利用目的を予め開示し、個人情報保護法その他の法令により認められる場合を除き、当該個人情報の本人の同意なく、その目的の達成に必要な範囲を超えた利用は致しません。\r\n3.\t個人情報の安全管理について\r\n当社は、取り扱う個人情報の漏洩、滅失またはき損の防止その他の個人情報の安全管理のために、従業者に対する監督を含む必要かつ適切な措置を講じます。\r\n4.\t個人情報の取扱の委託について\r\n当社は、前記の利用目的の範囲内で個人情報を利用する限りにおいて、第三者に対し、その取扱いを委託することがあります。当社はこの場合、当該第三者において個人情報が適切に扱われるよう、必要かつ適切な監督を行います。\r\n5.\t個人情報の第三者提供について\r\n当社は、個人情報保護法等の法令に定めのある場合を除き、個人情報を、あらかじめご本人の同意を得ることなく、第三者に提供致しません。\r\n6.\t個人情報の開示・訂正等について\r\n当社は、ご本人から自己の個人情報についての開示の請求がある場合、速やかに開示を致します。その際、ご本人であることが確認できない場合には、開示に応じません。\r\n個人情報の内容に誤りがあり、ご本人から訂正・追加・削除の請求がある場合、調査の上、速やかにこれらの請求に対応致します。その際、ご本人であることが確認できない場合には、これらの請求に応じません。\r\n当社の個人情報の取り扱いにつきまして、上記の請求その他のお問い合わせ等がございましたら、下記までご連絡ください。\r\n株式会社gumi\r\n個人情報管理責任者\r\n取締役\u3000山田 太郎\r\nE-mail\t：privacy@company.example\r\n1.\t組織・体制\r\n当社は、Business Management管掌取締役を個人情報管理責任者とし、個人情報の適正な管理及び継続的な改善を実施致します。\r\n2.\t本ポリシーの変更\r\n本ポリシーの内容は変更されることがあります。\r\n変更後の本ポリシーについては、当社が別途定める場合を除いて、その内容を当社ウェブサイトに掲載した時から効力を生じるものとします。\r\n改訂日\u30002013/03/05\r\n株式会社gumi";
	public readonly string MINI_GAME_DL_HUSOKU_TITLE = "空き容量が不足しています";
	/// <summary>
	/// Uses a {0} composite-format slot rather than %(key)s, so it must be filled with
	/// string.Format; Consts.Format would leave it unchanged.
	/// </summary>
	public readonly string MINI_GAME_DL_HUSOKU_DESCRIPTION = "データ保存先の空き容量が不足しています。\n\nゲームに必要なデータを保存するには\n{0}バイトの容量が必要です。";
	public readonly string MINI_GAME_DL_ERROR_TITLE = "ダウンロードエラー";
	public readonly string MINI_GAME_DL_ERROR_DESCRIPTION = "通信に失敗しました。\n電波の良いところで\nリトライを行ってください。";
	public readonly string API_SERVER_ERROR_TITLE = "エラー番号:500";
	public readonly string API_SERVER_ERROR_MESSAGE = "通信に失敗しました。\n電波の良いところで\nリトライを行ってください。";
	public readonly string API_CLIENT_ERROR_TITLE = "接続エラー";
	public readonly string API_CLIENT_ERROR_MESSAGE = "サーバーに接続できませんでした。\nタイトル画面へ戻ります。";
	public readonly string API_RETRYOUT_ERROR_TITLE = "接続エラー";
	public readonly string API_RETRYOUT_ERROR_MESSAGE = "通信に失敗しました。\n電波の良いところで\nリトライを行ってください。";
	public readonly string API_AUTHTOKEN_ERROR_TITLE = "プレイヤー認証エラー";
	public readonly string API_AUTHTOKEN_ERROR_MESSAGE = "ゲームを再開できませんでした。\n引き継ぎコードを入力した端末がある場合は、その端末のみ続きから遊べます。\n\n「OK」を押すと新しいプレイヤーとしてゲームを開始します。\n(この端末では続きから遊べません)";
	public readonly string PASSCODE_ERROR_MESSAGE = "パスコードが発行できませんでした。";
	public readonly string AP_RECOVER_PUSHNOTIFICATION_TEXT = "ちょっと、APが全回復したわよ！出発するんだから戻って来てよね！";
	// 武具統合の必要ゼニー
	public readonly int COMPOSING_COST_NORMAL = 100;
	public readonly int COMPOSING_COST_MAX = 50;

	// ゼニーの最大値を上限として表示するため、定義
	public readonly int MONEY_MAX = 99999999;

	// メダルの最大値を上限として表示するため、定義
	public readonly int MEDAL_MAX = 99999999;

	// フレンドポイントの最大値を上限として表示するため、定義
	public readonly int FRIEND_POINT_MAX = 99999999;

	public readonly string OFFICAL_SITE_URL = "https://www.game-portal.example/";
	public readonly string INVITE_CAMPAIGN_BANNER_URL = "https://pre.game-portal.example/static/sp/invitation/index.html?invitation_id=";
	public readonly string ITUNES_CONNECT_URL = "https://itunesconnect.apple.com/";
	public readonly string INFO_CATEGORY1 = "お知らせ";
	public readonly string INFO_CATEGORY2 = "イベント";
	public readonly string INFO_CATEGORY3 = "機能追加";
	public readonly string INFO_SUB_CATEGORY1 = "不具合";
	public readonly string INFO_SUB_CATEGORY2 = "お知らせ";
	public readonly string INFO_SUB_CATEGORY3 = "イベント";
	public readonly string INFO_SUB_CATEGORY4 = "機能追加";

	public readonly string DL_NAVI1 = "剣は斧に強く、斧は槍に強く、槍は剣に強いのよ！ちゃんと覚えてよね！";
	public readonly string DL_NAVI2 = "支給品をうまく使うのが、\nステージで勝利するコツよね！";
	public readonly string DL_NAVI3 = "弓での攻撃は、飛んでいる敵に\n大ダメージを与えられるの！";
	public readonly string DL_NAVI4 = "\t魔弾を使うとHPが減るの。威力が強いからってむやみに使ったら…あとで大変なことになるわよ！";
	public readonly string DL_NAVI5 = "ステージにある地形によっては、受けるダメージを減らせたり、攻撃を回避しやすくなるのよ";

	/// <summary>
	/// Private so that instances come only from GetInstance or Update; this overload leaves every
	/// field at its initializer value.
	/// </summary>
	private Consts()
	{
	}

	/// <summary>
	/// Applies master-data records over the initializer defaults. Each record name is split on '.':
	/// exactly two parts address an entry in a Dictionary&lt;string, string&gt; field
	/// (tutorial.step1 sets tutorial["step1"]), and anything else is taken whole as a field name.
	/// Unknown names and non-dictionary targets are logged and skipped. A later record with the
	/// same name overwrites an earlier one.
	/// </summary>
	private Consts( MasterDataTable.ConstsConsts[] consts )
	{
		// GetField(string) on the runtime type finds public fields by exact, case-sensitive name.
		var type = GetType();

		foreach ( var record in consts )
		{
			var names = record.name.Split( '.' );
			// A name with no dot, or with two or more dots, falls to the plain-field branch; a
			// name with a dot in it matches no field there, so it is logged and skipped.
			if ( names.Length == 2 )
			{
				// 指定が辞書型の場合
				var name = names.First();
				var field = type.GetField( name );
				if ( field == null ) {
					Debug.LogError( "consts not found name=" + name );
					continue;
				}

				// The as-cast yields null both when the field holds null and when it has another
				// type, so either case logs and skips the record.
				var dictionary = field.GetValue( this ) as Dictionary<string, string>;
				if ( dictionary == null ) {
					Debug.LogError( "consts cast Dictionary<string, string> is null. name=" + name );
					continue;
				}
				var key = names.Last();
				// Indexer assignment adds a new key or replaces an existing one, so duplicate keys
				// resolve to the last record.
				dictionary[key] = record.description;
			}
			else
			{
				// 指定が文字列型
				var field = type.GetField( record.name );
				if ( field == null ) {
					Debug.LogError( "consts not found name=" + record.name );
					continue;
				}
				// The description is a string, so only string-typed fields can take it; SetValue
				// on an int, Color, Vector3 or dictionary field throws ArgumentException, which
				// this loop does not catch.
				field.SetValue( this, record.description );
			}
		}
	}
    public enum GachaType
    {
        /// <summary>
        /// Explicit numbers fix each member's integer value, so casting the ints 1, 2 and 3 maps to
        /// these members, and any other int casts to an unnamed value.
        /// </summary>
        KISEKI = 1, // 姫石のガチャ
        FRIEND = 2, // マナポイントガチャ
        TICKET = 3  // ガチャチケットの所持したガチャ
    }

	public string CRI_MOVIE_DIR
	{
		// Read from Unity on every access rather than cached; it uses no instance state.
		get { return Application.temporaryCachePath; }
	}

        
    // 翻訳で利用するダミーデータ変換正規表現
    // 正規表現のコンパイルは処理時間がかかるため、一度コンパイル済みのものをここに格納しておく
    private static Regex transRegex = null;

    /// <summary>
    /// 翻訳テキストの %(key)s の箇所をkeyを/をキーにしたargs内のデータと置換して返却する
    /// </summary>
    /// <param name="placeholder">テキストの元となる翻訳テキスト</param>
    /// <param name="args">Dictionaryのkey-valueとして渡す。key = "ABC"でvalue = "XYZ"なら、%(ABC)sでXYZと置換される</param>
    /// <returns></returns>
	public static string Format( string placeholder, System.Collections.IDictionary args = null )
    {
        // Without args the template is returned as is, with its placeholders still in it.
        if ( args == null )
        {
            return placeholder;
        }
        
        // Built on first use with args and kept in the static field, so later calls reuse the same
        // Regex.
        if ( transRegex == null ) 
		{
			// Matches %(, a non-empty run of characters other than ), then )s; group 1 is the key,
			// so %(money)s yields money, while %()s does not match and stays as text.
			transRegex = new Regex( @"%\(([^)]+)\)s" );

		}
        
        // Example: template "%(Name)s×%(Count)s" with args {Name: "Sword", Count: 2} gives
        // "Sword×2", since each match is replaced by the evaluator's return value.
        return transRegex.Replace(placeholder, match => {
            var key = match.Groups[1].Value;
            // Lookup uses the passed dictionary's own key comparison on the extracted string key.
            if ( args.Contains(key) ) 
			{
				// Concatenating with string.Empty converts the value to text through ToString, and
				// a null value becomes an empty string instead of throwing.
				return string.Empty + args[key];

			}
            // A missing key is logged along with the whole template and replaced by nothing, so
            // the output drops that part rather than failing.
            Debug.LogWarning(string.Format("NOT FOUND TRANS KEY \"{0}\": {1}", key, placeholder));
            return string.Empty;
        });
    }

	/// <summary>
	/// Before any Update, this creates an instance holding only initializer values; after Update it
	/// returns the loaded instance.
	/// </summary>
	public static Consts GetInstance()
	{
		if ( instance == null )
		{
			instance = new Consts();
		}
		return instance;
	}

	/// <summary>
	/// Swaps in a freshly loaded object instead of modifying the old one, so references obtained
	/// earlier from GetInstance still point at the previous values.
	/// </summary>
	public static void Update( MasterDataTable.ConstsConsts[] consts )
	{
		// 新規のInctanceを作る(assets replaceで再利用ができないため)
		instance = new Consts( consts );
	}

	/// <summary>
	/// Shared by GetInstance and Update; it stays null until one of them runs.
	/// </summary>
	static Consts instance;
}
}
