/*
 * Supplies all localized on-screen text for the game. One MonoBehaviour registers itself as a
 * static singleton and selects a language code. It then fills many inspector-assigned Text labels
 * for that language, and later answers requests for monster names, skill and artifact descriptions
 * and status messages by branching on the same code. game_language_set has to run before the other
 * methods, because the display methods read the static language_string and several show cached
 * strings that only the text_*_set methods fill. Methods pass results through static fields
 * instead of return values: select_monster_name, skill_bonus and skill_bonus_string here, fields
 * on artifact_script and library_script, and game_manager_script.number_string after each number
 * formatting call. The chosen code is saved to PlayerPrefs, so a later launch takes the saved
 * branch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Linq;

/// <summary>
/// Holds references and a few cached strings. Every label is a public Text field wired in the
/// inspector, and nothing here looks one up, so an unassigned field shows up as a
/// NullReferenceException the first time a language or display method writes to it. There is no
/// Update or per-frame work: text changes only when another script calls one of the public methods.
/// </summary>
public class text_script : MonoBehaviour {

	/// <summary>
	/// Instance reference used only by gold_first, which calls main_star_hide on it. Everything
	/// else this class needs from monster_script (attack, summon cost, win chance, skill codes) is
	/// read through static members named on the type itself, not through this field.
	/// </summary>
	public monster_script monster_set_monster_script;
	
	/// <summary>
	/// Static handle to the live instance, set in Awake. monster_name_main_set reads the cached
	/// caption through this handle rather than through this, so the caption it shows comes from
	/// whichever instance registered last.
	/// </summary>
	public static text_script text_script_singlton;

	/// <summary>
	/// Awake runs for every active object in a scene before any Start runs, so registering here
	/// lets other scripts use the handle from their own Start. If two instances exist, the later
	/// Awake overwrites the earlier one and the handle points at that instance.
	/// </summary>
	private void Awake()
	{
		text_script_singlton = this;
		
	}

	/// <summary>
	/// Current language code for the localized display methods. Only the exact spellings KOREA,
	/// ENGLISH, JAPAN, CHINA, TAIWAN and RUSIA match a branch. Any other value, including an empty
	/// string, takes the English else branch where one exists and changes nothing where none exists
	/// (artifact, invasion and library texts). Being static, it is shared by all instances and
	/// keeps its value across scene loads within one run.
	/// </summary>
	public static string language_string;

	/// <summary>
	/// Cleared by game_language_set and gold_first; no method in this class writes a value into it.
	/// </summary>
	public Text text_monster_num;
	public Text text_monster_name;
	/// <summary>
	/// Copy of the localized success-chance caption, taken right after each text_*_set writes the
	/// label. monster_summon_failed and gold_first blank that label, and monster_name_main_set
	/// restores it from this copy, so the caption comes back without calling a language method
	/// again.
	/// </summary>
	private string text_monster_persent_text_string;
	/// <summary>
	/// Caption that sits beside text_monster_persent. Each text_*_set copies this label's text into
	/// the cached string above, so changing the caption literal in a language method updates both
	/// at once.
	/// </summary>
	public Text text_monster_persent_text;
	/// <summary>
	/// Shows the next summon chance as a number and a percent sign. monster_name_set fills it;
	/// monster_summon_failed and gold_first clear it, and monster_name_set clears it again itself
	/// when the cost label reads exactly 30.
	/// </summary>
	public Text text_monster_persent;
	/// <summary>
	/// Receives the localized failure message from monster_summon_failed. game_language_set,
	/// monster_name_main_set and gold_first all clear it, so the message stays only until the next
	/// monster display or reset.
	/// </summary>
	public Text text_monster_failed_text;
	/// <summary>
	/// Prompt for the state before any summon. game_language_set and gold_first put
	/// text_gate_first_text_string here, and monster_name_main_set clears it as soon as a monster
	/// is displayed.
	/// </summary>
	public Text text_gate_first_text;
	/// <summary>
	/// Formatted attack value. Besides showing the number, its character count decides where
	/// monster_atk_icon is placed in monster_name_main_set, so a change to the number format also
	/// moves the icon.
	/// </summary>
	public Text text_monster_atk_text;
	/// <summary>
	/// Summon cost label. gold_not_enough flashes its colour, and gold_first and gold_first_failed
	/// write the base cost. monster_name_set compares its text to the literal "30", so it must
	/// already hold the current cost before monster_name_set runs.
	/// </summary>
	public Text text_summon_gold_text;
	/// <summary>
	/// One label for the whole skill list assembled by monster_skill_text_set. Entries are prefixed
	/// with a middle dot, the two on a line are separated by seven spaces, and a newline starts the
	/// second line.
	/// </summary>
	public Text monster_skill_0_text;
	/// <summary>
	/// Per-position skill descriptions. Every call to monster_skill_text_set either refills or
	/// clears each of the four, so text from a monster with more skills never lingers after one
	/// with fewer.
	/// </summary>
	private string monster_skill_1_string;
	private string monster_skill_2_string;
	private string monster_skill_3_string;
	private string monster_skill_4_string;
	/// <summary>
	/// Daily reward header and refresh note; only the text_*_set methods write them.
	/// </summary>
	public Text daily_info_1_text;
	public Text daily_info_2_text;
	/// <summary>
	/// Captions for the six main menu tabs; each language method assigns all six in the same order.
	/// </summary>
	public Text munu_1_text;
	public Text munu_2_text;
	public Text munu_3_text;
	public Text munu_4_text;
	public Text munu_5_text;
	public Text munu_6_text;
	/// <summary>
	/// Caption of the battle placement button. Each text_*_set copies it into
	/// monster_pop_regist_btn_text_1, and from there into the other seven, and into
	/// tutorial_btn_1_text. It therefore has to be assigned earlier in the method than those
	/// copies.
	/// </summary>
	public Text main_dispose_text;
	/// <summary>
	/// Caption of the option change button, copied into tutorial_btn_2_text by each language method
	/// after it is assigned.
	/// </summary>
	public Text main_option_change_text;
	public Text pop_skill_chk_text;
	/// <summary>
	/// Invasion screen captions, written only by the language methods.
	/// </summary>
	public Text invasion_top_text;
	public Text invasion_info_1_text;
	public Text invasion_info_2_text;
	public Text invasion_pop_text;
	public Text invasion_end_text;
	/// <summary>
	/// Result line for an invasion. The four invasion_*_info_set methods all rewrite it, so it
	/// shows whichever of them ran last.
	/// </summary>
	public Text win_info_text;
	/// <summary>
	/// Charging caption; each language method assigns it first and then copies it into
	/// battle_point_info_pvp_text.
	/// </summary>
	public Text battle_point_info_text;
	public Text invasion_monster_pop_text;
	public Text invasion_zone_clear_text;
	public Text invasion_tower_text_1;
	public Text invasion_tower_text_2;
	/// <summary>
	/// Floor-count suffix for the tower mode. It is a static string rather than a label, so it can
	/// be read through the type name without an instance; this class never appends it to a number
	/// itself.
	/// </summary>
	public static string tower_floor_text;
	public Text invasion_player_lv_no_text;
	public Text pvp_info_1_text;
	public Text pvp_info_2_text;
	public Text pvp_win_text;
	public Text pvp_lose_text;
	public Text pvp_dis_text;
	/// <summary>
	/// Six arena reward captions. Only the first two receive literals: 3 and 5 copy 1, and 4 and 6
	/// copy 2.
	/// </summary>
	public Text pvp_award_text_1;
	public Text pvp_award_text_2;
	public Text pvp_award_text_3;
	public Text pvp_award_text_4;
	public Text pvp_award_text_5;
	public Text pvp_award_text_6;
	public Text battle_point_info_pvp_text;
	/// <summary>
	/// Matchmaking wait and found messages, kept as static strings and filled per language. This
	/// class assigns them but never puts them on a label.
	/// </summary>
	public static string pvp_player_wait_string;
	public static string pvp_player_find_string;
	public Text dps_info_2_text;
	public Text pop_invasion_bonus;
	/// <summary>
	/// Countdown prefix ending in " - ". Each language method writes only the prefix; no time value
	/// is appended anywhere in this class.
	/// </summary>
	public static string daily_bonus_time_string;
	public Text slot_unlock_info_text;
	public Text artifact_slot_no_text;
	public Text player_no_pop_info_text;
	public Text player_monster_pop_info_text;
	/// <summary>
	/// Cloud save prompts. cloud_data_chk_text copies the third one, so after any language change
	/// both labels carry the same wording.
	/// </summary>
	public Text cloud_save_text_1;
	public Text cloud_save_text_2;
	public Text cloud_save_text_3;
	public Text cloud_data_chk_text;
	public Text library_text;
	public Text library_info_text;
	public Text library_pop_sure_text;
	public Text skill_set_info_pop_text;
	public Text option_change_text;
	public Text pop_monster_empty_slot_info;
	public Text monster_sell_btn_text;
	public Text need_gold_text;
	/// <summary>
	/// Eight change button captions, one per slot. Each language method writes a literal only into
	/// the first and copies it to the other seven.
	/// </summary>
	public Text monster_pop_change_text_1;
	public Text monster_pop_change_text_2;
	public Text monster_pop_change_text_3;
	public Text monster_pop_change_text_4;
	public Text monster_pop_change_text_5;
	public Text monster_pop_change_text_6;
	public Text monster_pop_change_text_7;
	public Text monster_pop_change_text_8;
	/// <summary>
	/// Eight registration button captions, all copied from main_dispose_text by way of the first
	/// one.
	/// </summary>
	public Text monster_pop_regist_btn_text_1;
	public Text monster_pop_regist_btn_text_2;
	public Text monster_pop_regist_btn_text_3;
	public Text monster_pop_regist_btn_text_4;
	public Text monster_pop_regist_btn_text_5;
	public Text monster_pop_regist_btn_text_6;
	public Text monster_pop_regist_btn_text_7;
	public Text monster_pop_regist_btn_text_8;
	/// <summary>
	/// Button caption copied from shop_top_1_text, so it always matches the resurrection item name
	/// in the current language.
	/// </summary>
	public Text revive_btn_text;
	/// <summary>
	/// Nine stat names separated by newlines, written as one string per language; the matching
	/// values are not built in this class.
	/// </summary>
	public Text player_state_left_text;
	public Text class_up_no_info;
	public Text class_up_ok_info;
	public Text class_up_gem_get_info;
	/// <summary>
	/// Three static captions for the class-up screen (gem only, level up, class up). This class
	/// assigns them but puts none of them on a label.
	/// </summary>
	public static string class_up_main_text_only_gem;
	public static string class_up_main_text_only_lvup;
	public static string class_up_main_text_classup;
	/// <summary>
	/// Four item names for the status popup, copied from shop_item_1_text to shop_item_4_text in
	/// each language method.
	/// </summary>
	public Text state_pop_item_text_1;
	public Text state_pop_item_text_2;
	public Text state_pop_item_text_3;
	public Text state_pop_item_text_4;
	public Text class_up_pop_text;
	/// <summary>
	/// Tutorial captions. Every language method clears the first one and gives the others literals.
	/// </summary>
	public Text tutorial_text_1;
	public Text tutorial_text_2;
	public Text tutorial_text_3;
	public Text tutorial_text_4;
	public Text tutorial_text_5;
	public Text tutorial_text_6;
	public Text tutorial_text_7;
	/// <summary>
	/// Tutorial button captions, copied from the real placement and option buttons so both always
	/// match.
	/// </summary>
	public Text tutorial_btn_1_text;
	public Text tutorial_btn_2_text;
	public Text quit_text;
	public Text tuto_gold_text;
	/// <summary>
	/// Name of the resurrection item. It is the source for revive_btn_text, revive_pop_text, three
	/// package lines and daily slot 1 (and through it slots 2 and 6). Every language method assigns
	/// it before those copies.
	/// </summary>
	public Text shop_top_1_text;
	/// <summary>
	/// Name of the gem item. It is the source for gem_pop_text, two package lines and daily slot 4
	/// (and through it slots 7 and 9).
	/// </summary>
	public Text shop_top_2_text;
	/// <summary>
	/// Name of the summon ticket item, copied into ticket_pop_text.
	/// </summary>
	public Text shop_top_3_text;
	/// <summary>
	/// Treasure box caption, copied into bonus_pop_text by each language method.
	/// </summary>
	public Text shop_ad_1_text;
	public Text shop_ad_1_info_text;
	public Text shop_ad_2_text;
	public Text shop_ad_2_info_text;
	/// <summary>
	/// Four item name and description pairs. shop_pop_text_set copies a pair into the purchase
	/// popup, and the names are also copied into the status popup and package lines.
	/// </summary>
	public Text shop_item_1_text;
	public Text shop_item_1_info_text;
	public Text shop_item_2_text;
	public Text shop_item_2_info_text;
	public Text shop_item_3_text;
	public Text shop_item_3_info_text;
	public Text shop_item_4_text;
	public Text shop_item_4_info_text;
	/// <summary>
	/// Package names and contents. The names are copied into shop_pop_set_1_name_text to
	/// shop_pop_set_3_name_text.
	/// </summary>
	public Text shop_set_1_text;
	public Text shop_set_1_info_text;
	public Text shop_set_2_text;
	public Text shop_set_2_info_text;
	public Text shop_set_3_text;
	public Text shop_set_3_info_text;
	public Text revive_pop_text;
	public Text revive_1_text;
	public Text revive_10_text;
	public Text gem_pop_text;
	public Text gem_pop_info_text;
	public Text ticket_pop_text;
	public Text ticket_pop_now_text;
	/// <summary>
	/// Two ticket kinds. The first is the source for daily slots 3 and 8, the second for slots 5
	/// and 10.
	/// </summary>
	public Text ticket_1_text;
	public Text ticket_2_text;
	public Text ticket_info_text;
	public Text bonus_pop_text;
	/// <summary>
	/// Purchase popup labels. The name and description are filled by shop_pop_text_set from the
	/// shop item labels.
	/// </summary>
	public Text shop_pop_top_text;
	public Text shop_pop_text_name;
	public Text shop_pop_text_info;
	public Text shop_pop_set_1_name_text;
	public Text shop_pop_set_2_name_text;
	public Text shop_pop_set_3_name_text;
	/// <summary>
	/// Item lines inside the package popups. Apart from the first line of the first package, they
	/// are built from other captions, some with a quantity suffix such as " +50".
	/// </summary>
	public Text shop_pop_set_1_1_name_text;
	public Text shop_pop_set_1_2_name_text;
	public Text shop_pop_set_2_1_name_text;
	public Text shop_pop_set_2_2_name_text;
	public Text shop_pop_set_2_3_name_text;
	public Text shop_pop_set_2_4_name_text;
	public Text shop_pop_set_3_1_name_text;
	public Text shop_pop_set_3_2_name_text;
	public Text shop_pop_set_3_3_name_text;
	public Text shop_pop_set_3_4_name_text;
	/// <summary>
	/// Ten daily reward captions built only from other labels. Slots 1, 2 and 6 show the
	/// resurrection item, 4, 7 and 9 the gem, 3 and 8 the first ticket kind, and 5 and 10 the
	/// second.
	/// </summary>
	public Text daily_1_text;
	public Text daily_2_text;
	public Text daily_3_text;
	public Text daily_4_text;
	public Text daily_5_text;
	public Text daily_6_text;
	public Text daily_7_text;
	public Text daily_8_text;
	public Text daily_9_text;
	public Text daily_10_text;
	/// <summary>
	/// Icon beside the attack text; monster_name_main_set moves it horizontally according to the
	/// text length.
	/// </summary>
	public GameObject monster_atk_icon;
	/// <summary>
	/// Output of monster_name_set in the form "number. name". It keeps its last value when
	/// monster_name_set receives a number outside 1 to 39; monster_name_main_set copies it to
	/// text_monster_name.
	/// </summary>
	public static string select_monster_name;
	/// <summary>
	/// Shared output of the skill text helpers. Each helper overwrites it, so a caller has to copy
	/// it out before the next helper call, as monster_skill_text_set does with the
	/// monster_skill_N_string fields.
	/// </summary>
	public static string skill_bonus_string;
	/// <summary>
	/// Percentage handed from monster_skill_text_what to skill_text_set(string). It is the skill
	/// count times a per-code factor; for example, three skills with code a give 90.
	/// </summary>
	public static int skill_bonus;
	/// <summary>
	/// Ten skill panels, each with level, name, description and cooldown labels, filled only by the
	/// matching skill_N_info_set method.
	/// </summary>
	public Text skill_1_lv_Text;
	public Text skill_1_name_Text;
	public Text skill_1_info_Text;
	public Text skill_1_colltime_Text;
	public Text skill_2_lv_Text;
	public Text skill_2_name_Text;
	public Text skill_2_info_Text;
	public Text skill_2_colltime_Text;
	public Text skill_3_lv_Text;
	public Text skill_3_name_Text;
	public Text skill_3_info_Text;
	public Text skill_3_colltime_Text;
	public Text skill_4_lv_Text;
	public Text skill_4_name_Text;
	public Text skill_4_info_Text;
	public Text skill_4_colltime_Text;
	public Text skill_5_lv_Text;
	public Text skill_5_name_Text;
	public Text skill_5_info_Text;
	public Text skill_5_colltime_Text;
	public Text skill_6_lv_Text;
	public Text skill_6_name_Text;
	public Text skill_6_info_Text;
	public Text skill_6_colltime_Text;
	public Text skill_7_lv_Text;
	public Text skill_7_name_Text;
	public Text skill_7_info_Text;
	public Text skill_7_colltime_Text;
	public Text skill_8_lv_Text;
	public Text skill_8_name_Text;
	public Text skill_8_info_Text;
	public Text skill_8_colltime_Text;
	public Text skill_9_lv_Text;
	public Text skill_9_name_Text;
	public Text skill_9_info_Text;
	public Text skill_9_colltime_Text;
	public Text skill_10_lv_Text;
	public Text skill_10_name_Text;
	public Text skill_10_info_Text;
	public Text skill_10_colltime_Text;
	/// <summary>
	/// Main-screen prompt cached by each language method but not shown by it; game_language_set and
	/// gold_first put it on text_gate_first_text.
	/// </summary>
	private string text_gate_first_text_string;
	/// <summary>
	/// Cloud and language option captions. The English method blanks both instead of giving them a
	/// literal.
	/// </summary>
	public Text option_cloud_text;
	public Text option_language_text;

	/// <summary>
	/// Picks and applies a language. When no code has been saved, it maps the device language:
	/// Korean, English, Russian, Japanese, and simplified and traditional Chinese each get their
	/// own method, and everything else gets English. A saved code chooses the method directly. Each
	/// language method saves its code, so from the next launch on the device language no longer
	/// matters. Afterwards it blanks the main summon labels and shows the gate prompt.
	/// </summary>
	public void game_language_set()
	{
		// PlayerPrefs.GetString with no default returns an empty string for a key that was never
		// saved; the test below relies on this to recognise a first launch.
		language_string = PlayerPrefs.GetString ("LANGUAGE_STRING");

		// Diagnostic output only; print forwards to Debug.Log.
		print ("systemLanguage = "+Application.systemLanguage);
		print ("language_string = " + language_string);

		if (language_string == string.Empty) {
			// Application.systemLanguage is the SystemLanguage enum, so ToString yields the member
			// name; for example, SystemLanguage.ChineseTraditional becomes "ChineseTraditional".
			// These literals must match the enum names exactly.
			if (Application.systemLanguage.ToString () == "Korean") {
				text_korea_set ();
			} else if (Application.systemLanguage.ToString () == "English") {
				text_english_set ();
			} else if (Application.systemLanguage.ToString () == "Russian") {
				text_rusia_set ();
			} else if (Application.systemLanguage.ToString () == "Japanese") {
				text_japan_set ();
			} else if (Application.systemLanguage.ToString () == "ChineseSimplified") {
				text_china_set ();
			} else if (Application.systemLanguage.ToString () == "ChineseTraditional") {
				text_taiwan_set ();
			} else {
				// Any other device language, such as French or German, falls back to English, and
				// that choice is then saved like any other.
				text_english_set ();
			}
		} else if (language_string == "KOREA") {
			text_korea_set ();
		} else if (language_string == "ENGLISH") {
			text_english_set ();
		} else if (language_string == "JAPAN") {
			text_japan_set ();
		} else if (language_string == "CHINA") {
			text_china_set ();
		} else if (language_string == "TAIWAN") {
			text_taiwan_set ();
		} else if (language_string == "RUSIA") {
			text_rusia_set ();
		}

		//기본
		text_gate_first_text.text = text_gate_first_text_string;
		// These resets come after the language method because the gate prompt assigned just above
		// comes from text_gate_first_text_string, which only a language method fills. The blanked
		// labels stay empty until a summon shows a monster.
		text_monster_atk_text.text = string.Empty;
		text_monster_name.text = string.Empty;
		text_monster_failed_text.text = string.Empty;
		text_monster_num.text = string.Empty;
		text_monster_persent_text.text = string.Empty;
		text_monster_persent.text = string.Empty;
		monster_skill_0_text.text = string.Empty;
	}

	/// <summary>
	/// Copies one item's name and description from the shop list into the purchase popup. Numbers 3
	/// to 6 map to items 1 to 4, so num 5 shows item 3; any other number leaves the popup as it
	/// was. Because it copies label text, the popup shows whichever language was applied last.
	/// </summary>
	public void shop_pop_text_set(int num)
	{
		if (num == 3) {
			shop_pop_text_name.text = shop_item_1_text.text;
			shop_pop_text_info.text = shop_item_1_info_text.text;
		}
		if (num == 4) {
			shop_pop_text_name.text = shop_item_2_text.text;
			shop_pop_text_info.text = shop_item_2_info_text.text;
		}
		if (num == 5) {
			shop_pop_text_name.text = shop_item_3_text.text;
			shop_pop_text_info.text = shop_item_3_info_text.text;
		}
		if (num == 6) {
			shop_pop_text_name.text = shop_item_4_text.text;
			shop_pop_text_info.text = shop_item_4_info_text.text;
		}
	}

	/// <summary>
	/// Fills the main summon display for monster number num. It restores the caption, clears the
	/// gate prompt and failure text, and formats attack and cost. It then sets the name and percent
	/// through monster_name_set and moves the attack icon. The cost label has to be written before
	/// monster_name_set runs, because that method checks it for "30".
	/// </summary>
	public void monster_name_main_set(int num)
	{

		// Restores the caption that monster_summon_failed or gold_first may have blanked, using
		// the copy cached by the last language method.
		text_monster_persent_text.text = text_script_singlton.text_monster_persent_text_string;
		
		//메인 몬스터 셋팅
		text_gate_first_text.text = string.Empty;
		text_monster_failed_text.text = string.Empty;

		
		//가격/공격력/몬스터
		game_manager_script.game_manager_script_singleton.number_string_change_gold(monster_script.monster_atk);
		// number_string_change_gold leaves its result in the static
		// game_manager_script.number_string. The label is read immediately after each call, before
		// the next formatting call overwrites that shared value.
		text_monster_atk_text.text = game_manager_script.number_string;
		game_manager_script.game_manager_script_singleton.number_string_change_gold(monster_script.monster_summon_gold);
		// Written before monster_name_set runs, since that method compares this label's text to
		// "30".
		text_summon_gold_text.text = game_manager_script.number_string;
		monster_name_set (num);
		// select_monster_name is refreshed only for numbers 1 to 39; for any other number this
		// shows the previous monster's name.
		text_monster_name.text = select_monster_name;

		// Longer formatted values move the icon further left. One character puts it at x −35, 2 at
		// −50, 3 at −60, 4 at −70, 5 at −85 and 6 at −90. Only x changes; an empty text or one
		// longer than six characters matches no case, and the icon keeps its last position.
		if (text_monster_atk_text.text.Length == 1) {
			monster_atk_icon.transform.localPosition = new Vector3 (-35,monster_atk_icon.transform.localPosition.y,monster_atk_icon.transform.localPosition.z );
		}
		if (text_monster_atk_text.text.Length == 2) {
			monster_atk_icon.transform.localPosition = new Vector3 (-50,monster_atk_icon.transform.localPosition.y,monster_atk_icon.transform.localPosition.z );
		}
		if (text_monster_atk_text.text.Length == 3) {
			monster_atk_icon.transform.localPosition = new Vector3 (-60,monster_atk_icon.transform.localPosition.y,monster_atk_icon.transform.localPosition.z );
		}
		if (text_monster_atk_text.text.Length == 4) {
			monster_atk_icon.transform.localPosition = new Vector3 (-70,monster_atk_icon.transform.localPosition.y,monster_atk_icon.transform.localPosition.z );
		}
		if (text_monster_atk_text.text.Length == 5) {
			monster_atk_icon.transform.localPosition = new Vector3 (-85,monster_atk_icon.transform.localPosition.y,monster_atk_icon.transform.localPosition.z );
		}
		if (text_monster_atk_text.text.Length == 6) {
			monster_atk_icon.transform.localPosition = new Vector3 (-90,monster_atk_icon.transform.localPosition.y,monster_atk_icon.transform.localPosition.z );
		}
	}

	/// <summary>
	/// Coroutine that flashes the summon cost red, orange-gold (1, 0.75, 0.30), red and orange-gold
	/// again, with 0.1 seconds between changes, about 0.3 seconds in all. It only runs when started
	/// with StartCoroutine. It never reads the colour beforehand, so it always finishes on that
	/// fixed orange-gold.
	/// </summary>
	public IEnumerator gold_not_enough()
	{
		text_summon_gold_text.color = new Color (1, 0, 0, 1);
		// WaitForSeconds uses scaled time, so while Time.timeScale is 0 the flash holds its
		// current colour.
		yield return new WaitForSeconds(0.1f);
		text_summon_gold_text.color = new Color (1, 0.75f, 0.30f, 1);
		yield return new WaitForSeconds(0.1f);
		text_summon_gold_text.color = new Color (1, 0, 0, 1);
		yield return new WaitForSeconds(0.1f);
		text_summon_gold_text.color = new Color (1, 0.75f, 0.30f, 1);
	}

	/// <summary>
	/// Writes the summon chance into the percent label and builds the monster's display name from
	/// the number, a dot, a space and the localized name; num 3 with ENGLISH gives "3. Wild Wolf".
	/// The name goes into select_monster_name, not onto a label. Numbers outside 1 to 39 match no
	/// branch and keep the old name, and each inner else falls back to English for an unknown
	/// language code.
	/// </summary>
	public void monster_name_set(int num)
	{
		// monster_win_ran_next is concatenated as it is, with no rounding or formatting, so a
		// value of 45 shows "45%".
		text_monster_persent.text = monster_script.monster_win_ran_next + "%";

		//몬스터 이름 기록
		if (num == 1) {
			// Each of the 39 monster blocks has the same shape: six language tests in a fixed
			// order, then an English fallback. A new language therefore needs a branch added to
			// every block.
			if (language_string == "KOREA") {
				select_monster_name = num + ". 슬라임";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Slime";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". スライム";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 粘液";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 粘液";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". тина";
			} else {
				select_monster_name = num + ". Slime";
			}
		} else if (num == 2) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 포이즌 허니비";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Poison Honey Bee";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". 毒ミツバチ";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 毒蜜蜂";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 毒蜜蜂";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". отравленная пчела";
			} else {
				select_monster_name = num + ". Poison Honey Bee";
			}
		} else if (num == 3) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 와일드 울프";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Wild Wolf";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". 野生のオオカミ";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 野狼";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 野狼";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Дикий волк";
			} else {
				select_monster_name = num + ". Wild Wolf";
			}
		} else if (num == 4) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 흡혈 박쥐";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Vampire bat";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". 吸血コウモリ";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 吸血蝙蝠";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 吸血蝙蝠";
			}  else if (language_string == "RUSIA") {
				select_monster_name = num + ". Летучая мышь вампир";
			} else {
				select_monster_name = num + ". Vampire bat";
			}
		} else if (num == 5) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 해골 병사";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Skeleton Soldier";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". スケルトン兵士";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 骷髅士兵";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 骷髏士兵";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Скелет Солдат";
			} else {
				select_monster_name = num + ". Skeleton Soldier";
			}
		} else if (num == 6) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 습지 멀록";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Murloc";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". モルロク";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 鱼人";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 魚人";
			}  else if (language_string == "RUSIA") {
				select_monster_name = num + ". Болотная мутация";
			} else {
				select_monster_name = num + ". Murloc";
			}
		} else if (num == 7) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 고블린 파이터";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Goblin Fighter";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ゴブリン";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 地精战士";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 地精戰士";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Гоблин боец";
			} else {
				select_monster_name = num + ". Goblin Fighter";
			}
		} else if (num == 8) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 약탈자 하피";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Harpy";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ハーピー";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 哈耳庇厄";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 哈耳庇厄";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". гарпия";
			} else {
				select_monster_name = num + ". Harpy";
			}
		} else if (num == 9) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 오크 전사";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Orc Warrior";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". オーク戦士";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 兽人战士";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 獸人戰士";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Воин Орки";
			} else {
				select_monster_name = num + ". Orc Warrior";
			}
		} else if (num == 10) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 앤트";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Ent";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". エント";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 树人";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 樹人";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Энты";
			} else {
				select_monster_name = num + ". Ent";
			}
		} else if (num == 11) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 몬스터 크랩";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Monster Crab";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". モンスターカニ";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 怪物蟹";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 怪物蟹";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Монстр краб";
			} else {
				select_monster_name = num + ". Monster Crab";
			}
		} else if (num == 12) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 나가 파이터";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Naga Fighter";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ナーガ";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 那伽";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 那伽";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Наги";
			} else {
				select_monster_name = num + ". Naga Fighter";
			}
		} else if (num == 13) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 늑대 인간";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Werewolf";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ウェアウルフ";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 狼人";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 狼人";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Oборотень";
			} else {
				select_monster_name = num + ". Werewolf";
			}
		} else if (num == 14) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 스톤 골램";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Stone Golem";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ストーンゴーレム";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 石魔像";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 石魔像";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Каменный Голем";
			} else {
				select_monster_name = num + ". Stone Golem";
			}
		} else if (num == 15) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 트롤 워리어";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Troll Warrior";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". トロール戦士";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 巨魔战士";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 巨魔戰士";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Воин тролля";
			} else {
				select_monster_name = num + ". Troll Warrior";
			}
		} else if (num == 16) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 리자드 파이터";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Lizardman";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". リザードマン";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 蜥蜴";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 蜥蜴";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Ящерочеловек";
			} else {
				select_monster_name = num + ". Lizardman";
			}
		} else if (num == 17) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 고블린 나이트";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Goblin Knight";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ゴブリンナイト";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 地精骑士";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 地精騎士";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Рыцарь Гоблин";
			} else {
				select_monster_name = num + ". Goblin Knight";
			}
		} else if (num == 18) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 아이스골렘";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Ice Golem";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". アイスゴーレム";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 冰魔像";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 冰魔像";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Ледяной Голем";
			} else {
				select_monster_name = num + ". Ice Golem";
			}
		} else if (num == 19) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 오크 대장";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Orc Captain";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". オーク隊長";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 兽人队长";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 獸人隊長";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Капитан орков";
			} else {
				select_monster_name = num + ". Orc Captain";
			}
		} else if (num == 20) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 파이어골렘";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Fire Golem";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ファイアゴーレム";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 火魔像";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 火魔像";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Огненный Голем";
			} else {
				select_monster_name = num + ". Fire Golem";
			}
		} else if (num == 21) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 스켈레톤 나이트";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Skeleton Knight";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". スケルトンナイト";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 骷髅骑士";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 骷髏騎士";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Рыцарь Скелет";
			} else {
				select_monster_name = num + ". Skeleton Knight";
			}
		} else if (num == 22) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 메두사";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Medusa";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". メデューサ";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 美杜莎";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 美杜莎";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Медуза";
			} else {
				select_monster_name = num + ". Medusa";
			}
		} else if (num == 23) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 싸이클롭스";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Cyclops";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". サイクロプス";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 独眼巨人";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 獨眼巨人";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Циклоп";
			} else {
				select_monster_name = num + ". Cyclops";
			}
		} else if (num == 24) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 지옥의 언데드";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Slaughterer";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". 虐殺者";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 屠夫";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 屠夫";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Палач";
			} else {
				select_monster_name = num + ". Slaughterer";
			}
		} else if (num == 25) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 슬라임 킹";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Slime king";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". スライムキング";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 食人魔";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 食人魔";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Король слизи";
			} else {
				select_monster_name = num + ". Slime king";
			}
		} else if (num == 26) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 오우거";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Ogre";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". オーガ";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 屠夫";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 屠夫";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Огры";
			} else {
				select_monster_name = num + ". Ogre";
			}
		} else if (num == 27) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 다크 리치";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Dark Rich";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ダークアンデッド";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 黑暗亡灵";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 黑暗亡靈";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Темная Нежить";
			} else {
				select_monster_name = num + ". Dark Rich";
			}
		} else if (num == 28) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 본 콜렉터";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Bone collector";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". 骨コレクター";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 骨收集器";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 骨收集器";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Костный коллектор";
			} else {
				select_monster_name = num + ". Bone collector";
			}
		} else if (num == 29) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 켈베로스";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Cerberus";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ケルベロス";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 地狱犬";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 地獄犬";
			}  else if (language_string == "RUSIA") {
				select_monster_name = num + ". Цербер";
			} else {
				select_monster_name = num + ". Cerberus";
			}
		} else if (num == 30) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 강철 자이언트";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Steel giant";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". 鋼ジャイアント";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 钢铁巨头";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 鋼鐵巨頭";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Стальной гигант";
			} else {
				select_monster_name = num + ". Steel giant";
			}
		} else if (num == 31) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 미노타우르스";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Minotaurs";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ミノタウルス";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 牛头怪";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 牛頭怪";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Минотавр";
			} else {
				select_monster_name = num + ". Minotaurs";
			}
		} else if (num == 32) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 리퍼";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Reaper";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". 死神";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 收割者";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 收割者";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Смерть с косой";
			} else {
				select_monster_name = num + ". Reaper";
			}
		} else if (num == 33) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 헬 골렘";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Golem of Hell";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". 地獄のゴーレム";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 地狱的魔像";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 地獄的魔像";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Голем Ада";
			} else {
				select_monster_name = num + ". Golem of Hell";
			}
		} else if (num == 34) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 펜리르";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Fenrir";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". フェンリル";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 芬里厄";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 芬里厄";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Фенрир";
			} else {
				select_monster_name = num + ". Fenrir";
			}
		} else if (num == 35) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 데스나이트";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Death Knight";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". デスナイト";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 死亡骑士";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 死亡騎士";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Рыцарь смерти";
			} else {
				select_monster_name = num + ". Death Knight";
			}
		} else if (num == 36) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 베헤모스";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Behemoth";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". ベヒモス";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 贝西摩斯";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 貝西摩斯";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Бегемот";
			} else {
				select_monster_name = num + ". Behemoth";
			}
		} else if (num == 37) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 소베크";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Sobek";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". セベク";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 索贝克";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 索貝克";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Себек";
			} else {
				select_monster_name = num + ". Sobek";
			}
		} else if (num == 38) {
			if (language_string == "KOREA") {
				select_monster_name = num + ". 발로그";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Balrog";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". バルログ";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 炎魔";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 炎魔";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Балрог";
			} else {
				select_monster_name = num + ". Balrog";
			}
		} else if (num == 39) {
			// Monster 39 is the last one handled. library_collect_set divides by the same 39, so
			// adding a monster needs a block here and a change there.
			if (language_string == "KOREA") {
				select_monster_name = num + ". 카오스";
			} else if (language_string == "ENGLISH") {
				select_monster_name = num + ". Chaos";
			} else if (language_string == "JAPAN") {
				select_monster_name = num + ". カオス";
			} else if (language_string == "CHINA") {
				select_monster_name = num + ". 混沌";
			} else if (language_string == "TAIWAN") {
				select_monster_name = num + ". 混沌";
			} else if (language_string == "RUSIA") {
				select_monster_name = num + ". Хаос";
			} else {
				select_monster_name = num + ". Chaos";
			}
		}

		// Hides the chance whenever the cost label reads exactly "30". That is the text gold_first
		// writes when the artifact discount truncates to zero, for example with a bonus of 0 or 3;
		// a discounted cost such as 27 keeps the chance visible. Because the comparison is on
		// label text, it depends on whatever format last wrote the cost.
		if (text_summon_gold_text.text == "30") {
			text_monster_persent.text = string.Empty;
		}
	}

	/// <summary>
	/// Replaces the chance caption and value with a localized failure message. The caption returns
	/// only when monster_name_main_set next runs and restores it from the cached string.
	/// </summary>
	public void monster_summon_failed()
	{
		text_monster_persent_text.text = string.Empty;
		text_monster_persent.text = string.Empty;

		// An unknown language code takes the final else and shows the English message.
		if (language_string == "KOREA") {
			text_monster_failed_text.text = "소환 실패!";
		} else if (language_string == "ENGLISH") {
			text_monster_failed_text.text = "Failed to summon!";
		} else if (language_string == "JAPAN") {
			text_monster_failed_text.text = "失敗！";
		} else if (language_string == "CHINA") {
			text_monster_failed_text.text = "失败！";
		} else if (language_string == "TAIWAN") {
			text_monster_failed_text.text = "失敗！";
		} else if (language_string == "RUSIA") {
			text_monster_failed_text.text = "Не удалось!";
		} else {
			text_monster_failed_text.text = "Failed to summon!";
		}
	}

	/// <summary>
	/// Resets the summon cost to a base of 30 minus an artifact discount, touching only the cost
	/// label. For example, artifact_summon_bonus 10 gives 30 × 10 × 0.011 = 3.3, truncated to 3, so
	/// the cost becomes 27 and the label shows "27".
	/// </summary>
	public void gold_first_failed()
	{
		// The 0.011 literal is a double, so the product is computed in double precision and the
		// cast truncates toward zero. A bonus of 30 gives 9.9, a discount of 9 and a cost of 21.
		// Nothing clamps the result, so a bonus of 100 gives 30 − 33 = −3.
		monster_script.monster_summon_gold = 30 - (int)(30f*artifact_script.artifact_summon_bonus*0.011);
		// The cost is stored in the static monster_script.monster_summon_gold as well as shown.
		// ToString writes the plain integer here, while monster_name_main_set formats the cost
		// through number_string_change_gold.
		text_summon_gold_text.text = monster_script.monster_summon_gold.ToString();
	}

	/// <summary>
	/// Returns the summon area to its pre-summon state. It recomputes the base cost exactly as
	/// gold_first_failed does, blanks every monster detail label, shows the cached gate prompt and
	/// hides the star display through the monster script.
	/// </summary>
	public void gold_first()
	{
		// Same formula as gold_first_failed; both places have to be changed together to keep the
		// displayed cost consistent.
		monster_script.monster_summon_gold = 30 - (int)(30f*artifact_script.artifact_summon_bonus*0.011);
		text_summon_gold_text.text = monster_script.monster_summon_gold.ToString();
		text_monster_atk_text.text = string.Empty;
		text_monster_name.text = string.Empty;
		text_monster_failed_text.text = string.Empty;
		text_monster_num.text = string.Empty;
		text_monster_persent_text.text = string.Empty;
		text_monster_persent.text = string.Empty;
		monster_skill_0_text.text = string.Empty;

		// text_gate_first_text_string is filled only by a language method, so before
		// game_language_set has run, the cached prompt has not been set.
		text_gate_first_text.text = text_gate_first_text_string;
		// The only instance call this class makes on the monster script.
		// monster_set_monster_script therefore has to be assigned in the inspector, or this line
		// throws.
		monster_set_monster_script.main_star_hide ();
	}

	/// <summary>
	/// Turns the skill code string monster_script.monster_skill into one label, one character per
	/// skill. The first three characters go through monster_skill_text_what, whose values scale
	/// with the number of skills; a fourth goes through monster_skill_text_what_2 and is shown in
	/// orange. Example: "abd" gives a = 3 × 30 = 90, b = 3 × 2 = 6 and d = 3 × 2 = 6. In English
	/// the label reads "·Attack +90%       ·Attack speed +6%" on the first line and "·Critical
	/// Chance +6%" on the second.
	/// </summary>
	public void monster_skill_text_set()
	{
		// Length 4 is the only case with a fourth, differently worded entry. It is wrapped in a
		// rich-text colour tag (#FF9900), so the label needs Rich Text enabled for the tag to
		// render instead of appearing as text.
		if (monster_script.monster_skill.Length == 4) {
			// Substring(i, 1) passes a single character as a string, matching the one-letter codes
			// the helpers compare against.
			monster_skill_text_what (monster_script.monster_skill.Substring (0, 1));
			// Each helper call overwrites the static skill_bonus_string, so its text is copied
			// into a position field before the next call.
			monster_skill_1_string = skill_bonus_string;

			monster_skill_text_what (monster_script.monster_skill.Substring (1, 1));
			monster_skill_2_string = skill_bonus_string;

			monster_skill_text_what (monster_script.monster_skill.Substring (2, 1));
			monster_skill_3_string = skill_bonus_string;

			monster_skill_text_what_2 (monster_script.monster_skill.Substring (3, 1));
			monster_skill_4_string = skill_bonus_string;
			monster_skill_0_text.text = "·"+monster_skill_1_string+"       " + "·"+monster_skill_2_string + "\n" + "·"+monster_skill_3_string+ "       <color=#FF9900>"+"·"+monster_skill_4_string+"</color>";
		} else if (monster_script.monster_skill.Length == 3) {
			// Three codes: two entries on the first line, one on the second, and the fourth
			// position cleared afterwards.
			monster_skill_text_what (monster_script.monster_skill.Substring (0, 1));
			monster_skill_1_string = skill_bonus_string;

			monster_skill_text_what (monster_script.monster_skill.Substring (1, 1));
			monster_skill_2_string = skill_bonus_string;

			monster_skill_text_what (monster_script.monster_skill.Substring (2, 1));
			monster_skill_3_string = skill_bonus_string;

			monster_skill_0_text.text = "·"+monster_skill_1_string+"       " + "·"+monster_skill_2_string + "\n" + "·"+monster_skill_3_string ;

			monster_skill_4_string = string.Empty;

		} else if (monster_script.monster_skill.Length == 2) {
			// Two codes share a single line, and the last two position fields are cleared.
			monster_skill_text_what (monster_script.monster_skill.Substring (0, 1));
			monster_skill_1_string = skill_bonus_string;

			monster_skill_text_what (monster_script.monster_skill.Substring (1, 1));
			monster_skill_2_string = skill_bonus_string;
			monster_skill_0_text.text = "·"+monster_skill_1_string+"       " + "·"+monster_skill_2_string;

			monster_skill_3_string = string.Empty;
			monster_skill_4_string = string.Empty;
		} else if (monster_script.monster_skill.Length == 1) {
			monster_skill_text_what (monster_script.monster_skill.Substring (0, 1));
			monster_skill_0_text.text = "·"+skill_bonus_string;
			monster_skill_1_string = string.Empty;
			monster_skill_2_string = string.Empty;
			monster_skill_3_string = string.Empty;
			monster_skill_4_string = string.Empty;
		}  else {
			monster_skill_0_text.text = string.Empty;
			monster_skill_1_string = string.Empty;
			monster_skill_2_string = string.Empty;
			monster_skill_3_string = string.Empty;
			monster_skill_4_string = string.Empty;
		}
	}

	/// <summary>
	/// Describes a fourth-slot skill code with fixed wording that applies to all monsters,
	/// independent of the skill count; only codes a to e are handled. It writes skill_bonus_string
	/// directly and leaves skill_bonus untouched. A code outside a to e leaves skill_bonus_string
	/// as the previous call wrote it, which inside monster_skill_text_set is the third skill's
	/// text.
	/// </summary>
	public void monster_skill_text_what_2(string what)
	{
			// The tests are separate ifs rather than an else chain, but each code is one distinct
			// letter, so at most one block runs.
			if (what == "a") {
				if (language_string == "KOREA") {
					skill_bonus_string = "모든 몬스터 공격력 +30%";
				} else if (language_string == "ENGLISH") {
					skill_bonus_string = "All Monsters ATK +30%";
				} else if (language_string == "JAPAN") {
					skill_bonus_string = "全モンスターの攻撃力+30%";
				} else if (language_string == "CHINA") {
					skill_bonus_string = "所有怪物ATK +30%";
				} else if (language_string == "TAIWAN") {
					skill_bonus_string = "所有怪物ATK +30%";
				} else if (language_string == "RUSIA") {
					skill_bonus_string = "Все монстры АТК +30%";
				} else {
					skill_bonus_string = "All Monsters ATK + 30%";
				}
			}
			if (what == "b") {

				if (language_string == "KOREA") {
					skill_bonus_string = "모든 몬스터 공격속도 +2%";
				} else if (language_string == "ENGLISH") {
					skill_bonus_string = "All Monsters SPD +2%";
				} else if (language_string == "JAPAN") {
					skill_bonus_string = "全モンスターの速度+2%";
				} else if (language_string == "CHINA") {
					skill_bonus_string = "所有怪物的速度+2%";
				} else if (language_string == "TAIWAN") {
					skill_bonus_string = "所有怪物的速度+2%";
				} else if (language_string == "RUSIA") {
					skill_bonus_string = "Скорость всех монстров +2%";
				} else {
					skill_bonus_string = "All Monsters SPD + 2%";
				}
			}
			if (what == "c") {
				if (language_string == "KOREA") {
					skill_bonus_string = "모든 몬스터 치명타 공격력 +30%";
				} else if (language_string == "ENGLISH") {
					skill_bonus_string = "All Critical ATK +30%";
				} else if (language_string == "JAPAN") {
					skill_bonus_string = "全モンスターの致命的攻撃+30%";
				} else if (language_string == "CHINA") {
					skill_bonus_string = "所有怪物的致命攻擊+30%";
				}  else if (language_string == "TAIWAN") {
					skill_bonus_string = "所有怪物的致命攻击+30%";
				} else if (language_string == "RUSIA") {
					skill_bonus_string = "CRI АТК всех монстров +30%";
				} else {
					skill_bonus_string = "All Critical ATK + 30%";
				}
			}
			if (what == "d") {
				if (language_string == "KOREA") {
					skill_bonus_string = "모든 몬스터 치명타 확률 +2%";
				} else if (language_string == "ENGLISH") {
					skill_bonus_string = "All Monsters Critical Chance +2%";
				} else if (language_string == "JAPAN") {
					skill_bonus_string = "全モンスターのクリティカル確率+2%";
				} else if (language_string == "CHINA") {
					skill_bonus_string = "所有怪物的关键机会+2%";
				} else if (language_string == "TAIWAN") {
					skill_bonus_string = "所有怪物的關鍵機會+2%";
				} else if (language_string == "RUSIA") {
					skill_bonus_string = "CRI шанс всех монстров +2%";
				} else {
					skill_bonus_string = "All Monsters Critical Chance +2%";
				}
			}
			if (what == "e") {
				if (language_string == "KOREA") {
					skill_bonus_string = "스테이지 골드 획득 +30%";
				} else if (language_string == "ENGLISH") {
					skill_bonus_string = "Stage Gold Increase +30%";
				} else if (language_string == "JAPAN") {
					skill_bonus_string = "ステージゴールド増加+30%";
				} else if (language_string == "CHINA") {
					skill_bonus_string = "增加黄金收购(阶段)+30%";
				} else if (language_string == "TAIWAN") {
					skill_bonus_string = "增加黃金收購(階段)+30%";
				} else if (language_string == "RUSIA") {
					skill_bonus_string = "Золотая прибыль(этап) +30%";
				} else {
					skill_bonus_string = "Stage Gold Increase +30%";
				}
			}
	}

	/// <summary>
	/// Sets skill_bonus to the skill count times a factor for the code (30 for a and c, 2 for b and
	/// d, 5 for e and f), then formats it through skill_text_set(string). Example: monster_skill
	/// "ae" has length 2, so code e gives 2 × 5 = 10, which English renders as "Damage per level
	/// +10%". An unknown code changes neither static, so the caller picks up the previous text.
	/// </summary>
	public void monster_skill_text_what(string what)
	{
		if (what == "a") {
			// The multiplier is the total length of monster_skill, not the position of this code.
			// Every entry of a three-skill monster is scaled by 3, and code a in a four-skill
			// monster reads +120%.
			skill_bonus = monster_script.monster_skill.Length * 30;

			skill_text_set ("a");
		}
		if (what == "b") {
			skill_bonus = monster_script.monster_skill.Length * 2;

			skill_text_set ("b");
		}
		if (what == "c") {
			skill_bonus = monster_script.monster_skill.Length * 30;

			skill_text_set ("c");
		}
		if (what == "d") {
			skill_bonus = monster_script.monster_skill.Length * 2;

			skill_text_set ("d");
		}
		if (what == "e") {
			skill_bonus = monster_script.monster_skill.Length * 5;

			skill_text_set ("e");
		}
		if (what == "f") {
			skill_bonus = monster_script.monster_skill.Length * 5;

			skill_text_set ("f");
		}
	}

	/// <summary>
	/// Formats the current skill_bonus into a localized phrase for codes a to f and stores it in
	/// skill_bonus_string. skill_bonus has to be set first, as monster_skill_text_what does. An
	/// unknown code leaves the string unchanged, and an unknown language uses English. The
	/// parameterless overload below is a different method that refreshes the skill panels.
	/// </summary>
	public void skill_text_set(string what)
	{
		if (what == "a") {
			
			if (language_string == "KOREA") {
				skill_bonus_string = "공격력 +" + skill_bonus + "%";
			} else if (language_string == "ENGLISH") {
				skill_bonus_string = "Attack +" + skill_bonus + "%";
			} else if (language_string == "JAPAN") {
				skill_bonus_string = "攻撃力 +" + skill_bonus + "%";
			} else if (language_string == "CHINA") {
				skill_bonus_string = "攻击力 +" + skill_bonus + "%";
			} else if (language_string == "TAIWAN") {
				skill_bonus_string = "攻擊力 +" + skill_bonus + "%";
			} else if (language_string == "RUSIA") {
				skill_bonus_string = "Сила атаки +" + skill_bonus + "%";
			} else {
				skill_bonus_string = "Attack +" + skill_bonus + "%";
			}
		}
		if (what == "b") {
			
			if (language_string == "KOREA") {
				skill_bonus_string = "공격속도 +" + skill_bonus + "%";
			} else if (language_string == "ENGLISH") {
				skill_bonus_string = "Attack speed +" + skill_bonus + "%";
			} else if (language_string == "JAPAN") {
				skill_bonus_string = "攻撃速度 +" + skill_bonus + "%";
			} else if (language_string == "CHINA") {
				skill_bonus_string = "攻击速度 +" + skill_bonus + "%";
			} else if (language_string == "TAIWAN") {
				skill_bonus_string = "攻擊速度 +" + skill_bonus + "%";
			} else if (language_string == "RUSIA") {
				skill_bonus_string = "Скорость атаки +" + skill_bonus + "%";
			} else {
				skill_bonus_string = "Attack speed +" + skill_bonus + "%";
			}
		}
		if (what == "c") {
			
			if (language_string == "KOREA") {
				skill_bonus_string = "치명타 공격력 +" + skill_bonus + "%";
			} else if (language_string == "ENGLISH") {
				skill_bonus_string = "Critical damage +" + skill_bonus + "%";
			} else if (language_string == "JAPAN") {
				skill_bonus_string = "クリティカル攻撃力 +" + skill_bonus + "%";
			} else if (language_string == "CHINA") {
				skill_bonus_string = "致命伤害 +" + skill_bonus + "%";
			} else if (language_string == "TAIWAN") {
				skill_bonus_string = "致命傷害 +" + skill_bonus + "%";
			} else if (language_string == "RUSIA") {
				skill_bonus_string = "Критическое повреждение +" + skill_bonus + "%";
			} else {
				skill_bonus_string = "Critical damage +" + skill_bonus + "%";
			}
		}
		if (what == "d") {
			
			if (language_string == "KOREA") {
				skill_bonus_string = "치명타 확률 +" + skill_bonus + "%";
			} else if (language_string == "ENGLISH") {
				skill_bonus_string = "Critical Chance +" + skill_bonus + "%";
			} else if (language_string == "JAPAN") {
				skill_bonus_string = "クリティカル確率 +" + skill_bonus + "%";
			} else if (language_string == "CHINA") {
				skill_bonus_string = "致命攻击概率 +" + skill_bonus + "%";
			} else if (language_string == "TAIWAN") {
				skill_bonus_string = "致命攻擊概率 +" + skill_bonus + "%";
			} else if (language_string == "RUSIA") {
				skill_bonus_string = "Вероятность CRI ATK +" + skill_bonus + "%";
			} else {
				skill_bonus_string = "Critical Chance +" + skill_bonus + "%";
			}
		}
		if (what == "e") {
				
			if (language_string == "KOREA") {
				skill_bonus_string = "레벨당 공격력 +" + skill_bonus + "%";
			} else if (language_string == "ENGLISH") {
				skill_bonus_string = "Damage per level +" + skill_bonus + "%";
			} else if (language_string == "JAPAN") {
				skill_bonus_string = "レベルごとのダメージ増加 +" + skill_bonus + "%";
			} else if (language_string == "CHINA") {
				skill_bonus_string = "每级增加伤害 +" + skill_bonus + "%";
			} else if (language_string == "TAIWAN") {
				skill_bonus_string = "每級增加傷害 +" + skill_bonus + "%";
			} else if (language_string == "RUSIA") {
				skill_bonus_string = "Увеличен урон за уровень +" + skill_bonus + "%";
			} else {
				skill_bonus_string = "Damage per level +" + skill_bonus + "%";
			}
		}
		if (what == "f") {
			
			if (language_string == "KOREA") {
				skill_bonus_string = "레벨당 치명타 공격력 +" + skill_bonus + "%";
			} else if (language_string == "ENGLISH") {
				skill_bonus_string = "Critical damage per level +" + skill_bonus + "%";
			} else if (language_string == "JAPAN") {
				skill_bonus_string = "レベルごとに致命的な攻撃力 +" + skill_bonus + "%";
			} else if (language_string == "CHINA") {
				skill_bonus_string = "每级致命伤害 +" + skill_bonus + "%";
			} else if (language_string == "TAIWAN") {
				skill_bonus_string = "每級致命傷害 +" + skill_bonus + "%";
			} else if (language_string == "RUSIA") {
				skill_bonus_string = "CRI ATK за уровень +" + skill_bonus + "%";
			} else {
				skill_bonus_string = "Critical damage per level +" + skill_bonus + "%";
			}
		}
	}

	/// <summary>
	/// Refreshes all ten skill panels in order. Each panel reads its level, damage, duration and
	/// cooldown from statics at call time, so this has to be called again after any of those values
	/// or the language changes.
	/// </summary>
	public void skill_text_set()
	{
		skill_1_info_set ();
		skill_2_info_set ();
		skill_3_info_set ();
		skill_4_info_set ();
		skill_5_info_set ();
		skill_6_info_set ();
		skill_7_info_set ();
		skill_8_info_set ();
		skill_9_info_set ();
		skill_10_info_set ();
	}

	/// <summary>
	/// Fills the first skill panel: level, name, damage description and cooldown. The damage is
	/// formatted inside each language branch through number_string_change and read back from
	/// game_manager_script.number_string on the very next line.
	/// </summary>
	public void skill_1_info_set()
	{
		// "Lv." is the same in every language, so the level is written before the language branch;
		// level 7 shows "Lv.7".
		skill_1_lv_Text.text = "Lv." + game_manager_script.skill_1_level;

		if (language_string == "KOREA") {
			skill_1_name_Text.text = "라이트닝";
			// The formatting call has to come before the description is built, because the
			// description concatenates the shared number_string that the call leaves behind.
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_1_damage);
			skill_1_info_Text.text = "사용 즉시 <color='#5DEC67'>" + game_manager_script.number_string + "</color>의 번개 공격을 합니다.";
			skill_1_colltime_Text.text = "재사용 대기 : " + skill_script.skill_1_cool_time + "초";
		} else if (language_string == "ENGLISH") {
			skill_1_name_Text.text = "Lightning Bolt";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_1_damage);
			skill_1_info_Text.text = "Immediately <color='#5DEC67'>" + game_manager_script.number_string + "</color> Lightning damage.";
			// Cooldown values are concatenated with their unit and no rounding or spacing; a
			// cooldown of 30 gives "Cooldown : 30sec".
			skill_1_colltime_Text.text = "Cooldown : " + skill_script.skill_1_cool_time + "sec";
		} else if (language_string == "JAPAN") {
			skill_1_name_Text.text = "ライトニング";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_1_damage);
			skill_1_info_Text.text = "すぐに<color='#5DEC67'>" + game_manager_script.number_string + "</color>の雷ダメージ.";
			skill_1_colltime_Text.text = "クールタイム : " + skill_script.skill_1_cool_time + "秒";
		} else if (language_string == "CHINA") {
			skill_1_name_Text.text = "闪电";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_1_damage);
			skill_1_info_Text.text = "立即<color='#5DEC67'>" + game_manager_script.number_string + "</color>闪电伤害.";
			skill_1_colltime_Text.text = "很酷的时间 : " + skill_script.skill_1_cool_time + "秒";
		} else if (language_string == "TAIWAN") {
			skill_1_name_Text.text = "闪电";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_1_damage);
			skill_1_info_Text.text = "立即<color='#5DEC67'>" + game_manager_script.number_string + "</color>閃電傷害.";
			skill_1_colltime_Text.text = "很酷的時間 : " + skill_script.skill_1_cool_time + "秒";
		} else if (language_string == "RUSIA") {
			skill_1_name_Text.text = "Удар молнии";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_1_damage);
			skill_1_info_Text.text = "Мгновенно <color='#5DEC67'>" + game_manager_script.number_string + "</color> урона от молнии.";
			skill_1_colltime_Text.text = "Время ожидания : " + skill_script.skill_1_cool_time + "секунд";
		} else {
			skill_1_name_Text.text = "Lightning Bolt";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_1_damage);
			skill_1_info_Text.text = "Immediately <color='#5DEC67'>" + game_manager_script.number_string + "</color> Lightning damage.";
			skill_1_colltime_Text.text = "Cooldown : " + skill_script.skill_1_cool_time + "sec";
		}
	}

	/// <summary>
	/// Same layout as the first panel, reading skill_2_damage for the formatted damage and
	/// skill_2_cool_time for the cooldown.
	/// </summary>
	public void skill_2_info_set()
	{
		skill_2_lv_Text.text = "Lv." + game_manager_script.skill_2_level;

		if (language_string == "KOREA") {
			skill_2_name_Text.text = "파이어스톰";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_2_damage);
			skill_2_info_Text.text = "사용 즉시 <color='#5DEC67'>" + game_manager_script.number_string + "</color>의 화염 공격을 합니다.";
			skill_2_colltime_Text.text = "재사용 대기 : " + skill_script.skill_2_cool_time + "초";
		} else if (language_string == "ENGLISH") {
			skill_2_name_Text.text = "Fire Storm";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_2_damage);
			skill_2_info_Text.text = "Immediately <color='#5DEC67'>" + game_manager_script.number_string + "</color> Fire damage";
			skill_2_colltime_Text.text = "Cooldown : " + skill_script.skill_2_cool_time + "sec";
		} else if (language_string == "JAPAN") {
			skill_2_name_Text.text = "ファイアーストーム";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_2_damage);
			skill_2_info_Text.text = "すぐに<color='#5DEC67'>" + game_manager_script.number_string + "</color>の炎ダメージ.";
			skill_2_colltime_Text.text = "クールタイム : " + skill_script.skill_2_cool_time + "秒";
		} else if (language_string == "CHINA") {
			skill_2_name_Text.text = "烈焰风暴";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_2_damage);
			skill_2_info_Text.text = "立即<color='#5DEC67'>" + game_manager_script.number_string + "</color>点火焰伤害.";
			skill_2_colltime_Text.text = "很酷的时间 : " + skill_script.skill_2_cool_time + "秒";
		} else if (language_string == "TAIWAN") {
			skill_2_name_Text.text = "烈焰風暴";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_2_damage);
			skill_2_info_Text.text = "立即<color='#5DEC67'>" + game_manager_script.number_string + "</color>點火焰傷害.";
			skill_2_colltime_Text.text = "很酷的時間 : " + skill_script.skill_2_cool_time + "秒";
		} else if (language_string == "RUSIA") {
			skill_2_name_Text.text = "Oгонь штормовой";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_2_damage);
			skill_2_info_Text.text = "Мгновенно <color='#5DEC67'>" + game_manager_script.number_string + "</color> урона от огня.";
			skill_2_colltime_Text.text = "Время ожидания : " + skill_script.skill_2_cool_time + "секунд";
		} else {
			skill_2_name_Text.text = "Fire Storm";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_2_damage);
			skill_2_info_Text.text = "Immediately <color='#5DEC67'>" + game_manager_script.number_string + "</color> Fire damage";
			skill_2_colltime_Text.text = "Cooldown : " + skill_script.skill_2_cool_time + "sec";
		}
	}

	/// <summary>
	/// Third panel: instead of damage it shows a duration, canvas_skill_script.skill_3_act_time,
	/// concatenated unformatted, so no number_string_change call is made.
	/// </summary>
	public void skill_3_info_set()
	{
		skill_3_lv_Text.text = "Lv." + game_manager_script.skill_3_level;

		if (language_string == "KOREA") {
			skill_3_name_Text.text = "분노의 함성";
			skill_3_info_Text.text = "치명타 확률이 <color='#5DEC67'>" + canvas_skill_script.skill_3_act_time + "초</color> 동안 크게 증가합니다.";
			skill_3_colltime_Text.text = "재사용 대기 : " + skill_script.skill_3_cool_time + "초";
		} else if (language_string == "ENGLISH") {
			skill_3_name_Text.text = "Shout of anger";
			skill_3_info_Text.text = "Critical attack rate increases\nsignificantly for <color='#5DEC67'>" + canvas_skill_script.skill_3_act_time + " seconds.</color>";
			skill_3_colltime_Text.text = "Cooldown : " + skill_script.skill_3_cool_time + "sec";
		} else if (language_string == "JAPAN") {
			skill_3_name_Text.text = "怒りの叫び声";
			skill_3_info_Text.text = "クリティカル攻撃確率が\n<color='#5DEC67'>" + canvas_skill_script.skill_3_act_time + "秒</color>間大幅に増加します.";
			skill_3_colltime_Text.text = "クールタイム : " + skill_script.skill_3_cool_time + "秒";
		} else if (language_string == "CHINA") {
			skill_3_name_Text.text = "愤怒的呼喊";
			skill_3_info_Text.text = "增加<color='#5DEC67'>" + canvas_skill_script.skill_3_act_time + "秒</color>致命一击的几率.";
			skill_3_colltime_Text.text = "很酷的时间 : " + skill_script.skill_3_cool_time + "秒";
		} else if (language_string == "TAIWAN") {
			skill_3_name_Text.text = "愤怒的呼喊";
			skill_3_info_Text.text = "增加1<color='#5DEC67'>" + canvas_skill_script.skill_3_act_time + "秒</color>致命一擊的機率.";
			skill_3_colltime_Text.text = "很酷的時間 : " + skill_script.skill_3_cool_time + "秒";
		} else if (language_string == "RUSIA") {
			skill_3_name_Text.text = "Крик гнева";
			skill_3_info_Text.text = "Увеличивает шанс критического\nудара на <color='#5DEC67'>" + canvas_skill_script.skill_3_act_time + " сек.</color>";
			skill_3_colltime_Text.text = "Время ожидания : " + skill_script.skill_3_cool_time + "секунд";
		} else {
			skill_3_name_Text.text = "Shout of anger";
			skill_3_info_Text.text = "Critical attack rate increases\nsignificantly for<color='#5DEC67'>" + canvas_skill_script.skill_3_act_time + " seconds.</color>";
			skill_3_colltime_Text.text = "Cooldown : " + skill_script.skill_3_cool_time + "sec";
		}
	}

	/// <summary>
	/// Fourth panel: shows its active duration from skill_4_act_time. The tripled gold is fixed
	/// wording inside each string, not a value read from a field.
	/// </summary>
	public void skill_4_info_set()
	{
		skill_4_lv_Text.text = "Lv." + game_manager_script.skill_4_level;

		if (language_string == "KOREA") {
			skill_4_name_Text.text = "골드 스틸";
			skill_4_info_Text.text = "몬스터가 공격할때마다 <color='#5DEC67'>" + canvas_skill_script.skill_4_act_time + "초</color> 동안 3배의 골드를 드랍합니다.";
			skill_4_colltime_Text.text = "재사용 대기 : " + skill_script.skill_4_cool_time + "초";
		} else if (language_string == "ENGLISH") {
			skill_4_name_Text.text = "Steal Gold";
			skill_4_info_Text.text = "Each time a monster attacks,\ndrop 3x gold for <color='#5DEC67'>" + canvas_skill_script.skill_4_act_time + " seconds.</color>";
			skill_4_colltime_Text.text = "Cooldown : " + skill_script.skill_4_cool_time + "sec";
		} else if (language_string == "JAPAN") {
			skill_4_name_Text.text = "スチールゴールド";
			skill_4_info_Text.text = "モンスターが攻撃するたびに,\n<color='#5DEC67'>" + canvas_skill_script.skill_4_act_time + "秒</color>間3倍の金を投げる.";
			skill_4_colltime_Text.text = "クールタイム : " + skill_script.skill_4_cool_time + "秒";
		} else if (language_string == "CHINA") {
			skill_4_name_Text.text = "淘金";
			skill_4_info_Text.text = "当怪物攻击时,\n你获得3倍的金钱,持续<color='#5DEC67'>" + canvas_skill_script.skill_4_act_time + "秒</color>";
			skill_4_colltime_Text.text = "很酷的时间 : " + skill_script.skill_4_cool_time + "秒";
		} else if (language_string == "TAIWAN") {
			skill_4_name_Text.text = "淘金";
			skill_4_info_Text.text = "當怪物攻擊時,\n你獲得3倍的金錢,持續<color='#5DEC67'>" + canvas_skill_script.skill_4_act_time + "秒</color>";
			skill_4_colltime_Text.text = "很酷的時間 : " + skill_script.skill_4_cool_time + "秒";
		} else if (language_string == "RUSIA") {
			skill_4_name_Text.text = "Кража золота";
			skill_4_info_Text.text = "Каждый раз, когда монстр атакует,\nон получает 3x золота в течение <color='#5DEC67'>" + canvas_skill_script.skill_4_act_time + "секунд.</color>";
			skill_4_colltime_Text.text = "Время ожидания : " + skill_script.skill_4_cool_time + "секунд";
		} else {
			skill_4_name_Text.text = "Steal Gold";
			skill_4_info_Text.text = "Each time a monster attacks,\ndrop 3x gold for<color='#5DEC67'>" + canvas_skill_script.skill_4_act_time + " seconds.</color>";
			skill_4_colltime_Text.text = "Cooldown : " + skill_script.skill_4_cool_time + "sec";
		}
	}

	/// <summary>
	/// Fifth panel, duration-only like the third, using skill_5_act_time for the highlighted
	/// seconds.
	/// </summary>
	public void skill_5_info_set()
	{
		skill_5_lv_Text.text = "Lv." + game_manager_script.skill_5_level;

		if (language_string == "KOREA") {
			skill_5_name_Text.text = "윈드 러시";
			skill_5_info_Text.text = "공격 속도가 <color='#5DEC67'>" + canvas_skill_script.skill_5_act_time + "초</color> 동안 크게 증가합니다.";
			skill_5_colltime_Text.text = "재사용 대기 : " + skill_script.skill_5_cool_time + "초";
		} else if (language_string == "ENGLISH") {
			skill_5_name_Text.text = "Wind Rush";
			skill_5_info_Text.text = "Attack speed increases\nsignificantly for <color='#5DEC67'>" + canvas_skill_script.skill_5_act_time + " seconds.</color>";
			skill_5_colltime_Text.text = "Cooldown : " + skill_script.skill_5_cool_time + "sec";
		} else if (language_string == "JAPAN") {
			skill_5_name_Text.text = "ウィンドラッシュ";
			skill_5_info_Text.text = "攻撃速度が\n<color='#5DEC67'>" + canvas_skill_script.skill_5_act_time + "秒</color>間大幅に増加します.";
			skill_5_colltime_Text.text = "クールタイム : " + skill_script.skill_5_cool_time + "秒";
		} else if (language_string == "CHINA") {
			skill_5_name_Text.text = "风之疾走";
			skill_5_info_Text.text = "攻击速度显着提高<color='#5DEC67'>" + canvas_skill_script.skill_5_act_time + "秒</color>";
			skill_5_colltime_Text.text = "很酷的时间 : " + skill_script.skill_5_cool_time + "秒";
		} else if (language_string == "TAIWAN") {
			skill_5_name_Text.text = "风之疾走";
			skill_5_info_Text.text = "攻击速度显着提高<color='#5DEC67'>" + canvas_skill_script.skill_5_act_time + "秒</color>";
			skill_5_colltime_Text.text = "很酷的時間 : " + skill_script.skill_5_cool_time + "秒";
		} else if (language_string == "RUSIA") {
			skill_5_name_Text.text = "Ветер порыв";
			skill_5_info_Text.text = "Скорость атаки увеличивается\nна <color='#5DEC67'>" + canvas_skill_script.skill_5_act_time + " секунд.</color>";
			skill_5_colltime_Text.text = "Время ожидания : " + skill_script.skill_5_cool_time + "секунд";
		} else {
			skill_5_name_Text.text = "Wind Rush";
			skill_5_info_Text.text = "Attack speed increases\nsignificantly for <color='#5DEC67'>" + canvas_skill_script.skill_5_act_time + " seconds.</color>";
			skill_5_colltime_Text.text = "Cooldown : " + skill_script.skill_5_cool_time + "sec";
		}
	}

	/// <summary>
	/// Sixth panel: combines the percentage skill_6_act_up and the duration skill_6_act_up_time.
	/// The language branches place them in different orders to suit each sentence.
	/// </summary>
	public void skill_6_info_set()
	{
		skill_6_lv_Text.text = "Lv." + game_manager_script.skill_6_level;

		if (language_string == "KOREA") {
			skill_6_name_Text.text = "초월의 힘";
			skill_6_info_Text.text = "몬스터 공격력이 <color='#5DEC67'>" + canvas_skill_script.skill_6_act_up_time + "초</color> 동안 <color='#5DEC67'>+" + canvas_skill_script.skill_6_act_up + "%</color> 증가합니다.";
			skill_6_colltime_Text.text = "재사용 대기 : " + skill_script.skill_6_cool_time + "초";
		} else if (language_string == "ENGLISH") {
			skill_6_name_Text.text = "Power of transcendence";
			skill_6_info_Text.text = "Monster damage increased\nby <color='#5DEC67'>+" + canvas_skill_script.skill_6_act_up +"%</color> for <color='#5DEC67'>" + canvas_skill_script.skill_6_act_up_time + " seconds.</color>";
			skill_6_colltime_Text.text = "Cooldown : " + skill_script.skill_6_cool_time + "sec";
		} else if (language_string == "JAPAN") {
			skill_6_name_Text.text = "超越の力";
			skill_6_info_Text.text = "モンスターの攻撃力が\n<color='#5DEC67'>" + canvas_skill_script.skill_6_act_up_time + "秒</color>間<color='#5DEC67'>+" + canvas_skill_script.skill_6_act_up + "%</color>増加します.";
			skill_6_colltime_Text.text = "クールタイム : " + skill_script.skill_6_cool_time + "秒";
		} else if (language_string == "CHINA") {
			skill_6_name_Text.text = "超越的力量";
			skill_6_info_Text.text = "怪物伤害提高<color='#5DEC67'>+" + canvas_skill_script.skill_6_act_up + "%</color>,持续<color='#5DEC67'>"+canvas_skill_script.skill_6_act_up_time+"秒</color>";
			skill_6_colltime_Text.text = "很酷的时间 : " + skill_script.skill_6_cool_time + "秒";
		} else if (language_string == "TAIWAN") {
			skill_6_name_Text.text = "超越的力量";
			skill_6_info_Text.text = "怪物傷害提高<color='#5DEC67'>+" + canvas_skill_script.skill_6_act_up + "%</color>,持續<color='#5DEC67'>"+canvas_skill_script.skill_6_act_up_time+"秒</color>";
			skill_6_colltime_Text.text = "很酷的時間 : " + skill_script.skill_6_cool_time + "秒";
		} else if (language_string == "RUSIA") {
			skill_6_name_Text.text = "Трансценденција";
			skill_6_info_Text.text = "Урон монстров увеличен\nна <color='#5DEC67'>+" + canvas_skill_script.skill_6_act_up + "%</color> на <color='#5DEC67'>" + canvas_skill_script.skill_6_act_up_time + " секунд</color>";
			skill_6_colltime_Text.text = "Время ожидания : " + skill_script.skill_6_cool_time + "секунд";
		} else {
			skill_6_name_Text.text = "Power of transcendence";
			skill_6_info_Text.text = "Monster damage increased\nby <color='#5DEC67'>+" + canvas_skill_script.skill_6_act_up +"%</color> for <color='#5DEC67'>" + canvas_skill_script.skill_6_act_up_time + "seconds.</color>";
			skill_6_colltime_Text.text = "Cooldown : " + skill_script.skill_6_cool_time + "sec";
		}
	}

	/// <summary>
	/// Seventh panel: formatted damage plus skill_7_stop_time, the number of seconds shown for the
	/// boss timer pause.
	/// </summary>
	public void skill_7_info_set()
	{
		skill_7_lv_Text.text = "Lv." + game_manager_script.skill_7_level;

		if (language_string == "KOREA") {
			skill_7_name_Text.text = "프리즈";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_7_damage);
			skill_7_info_Text.text = "사용 즉시 <color='#5DEC67'>" + game_manager_script.number_string + "</color>의 얼음 공격을 하고\n<color='#5DEC67'>" + canvas_skill_script.skill_7_stop_time + "초</color> 동안 보스 타임을 멈춤니다.";
			skill_7_colltime_Text.text = "재사용 대기 : " + skill_script.skill_7_cool_time + "초";
		} else if (language_string == "ENGLISH") {
			skill_7_name_Text.text = "Freeze";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_7_damage);
			skill_7_info_Text.text = "Immediately <color='#5DEC67'>" + game_manager_script.number_string + "</color> Ice damage,\nStop boss time for <color='#5DEC67'>" + canvas_skill_script.skill_7_stop_time + " seconds.</color>";
			skill_7_colltime_Text.text = "Cooldown : " + skill_script.skill_7_cool_time + "sec";
		} else if (language_string == "JAPAN") {
			skill_7_name_Text.text = "フリーズ";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_7_damage);
			skill_7_info_Text.text = "すぐに<color='#5DEC67'>" + game_manager_script.number_string + "</color>のダメージ,\n<color='#5DEC67'>" + canvas_skill_script.skill_7_stop_time + "秒</color>の時間を止めています.";
			skill_7_colltime_Text.text = "クールタイム : " + skill_script.skill_7_cool_time + "秒";
		} else if (language_string == "CHINA") {
			skill_7_name_Text.text = "冻结";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_7_damage);
			skill_7_info_Text.text = "立即<color='#5DEC67'>" + game_manager_script.number_string + "</color>次攻击,\n停止时间<color='#5DEC67'>" + canvas_skill_script.skill_7_stop_time + "秒</color>";
			skill_7_colltime_Text.text = "很酷的时间 : " + skill_script.skill_7_cool_time + "秒";
		} else if (language_string == "TAIWAN") {
			skill_7_name_Text.text = "凍結";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_7_damage);
			skill_7_info_Text.text = "立即<color='#5DEC67'>" + game_manager_script.number_string + "</color>次攻擊,\n停止時間<color='#5DEC67'>" + canvas_skill_script.skill_7_stop_time + "秒</color>";
			skill_7_colltime_Text.text = "很酷的時間 : " + skill_script.skill_7_cool_time + "秒";
		} else if (language_string == "RUSIA") {
			skill_7_name_Text.text = "замерзать";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_7_damage);
			skill_7_info_Text.text = "Мгновенно <color='#5DEC67'>" + game_manager_script.number_string + "</color> атак,\nВремя останавливается на <color='#5DEC67'>" + canvas_skill_script.skill_7_stop_time + " секунд.</color>";
			skill_7_colltime_Text.text = "Время ожидания : " + skill_script.skill_7_cool_time + "секунд";
		} else {
			skill_7_name_Text.text = "Freeze";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_7_damage);
			skill_7_info_Text.text = "Immediately <color='#5DEC67'>" + game_manager_script.number_string + "</color> Ice damage,\nStop boss time for <color='#5DEC67'>" + canvas_skill_script.skill_7_stop_time + " seconds.</color>";
			skill_7_colltime_Text.text = "Cooldown : " + skill_script.skill_7_cool_time + "sec";
		}
	}

	/// <summary>
	/// Eighth panel: formatted damage per tick. The five-second span is fixed in each language's
	/// text and not read from any field.
	/// </summary>
	public void skill_8_info_set()
	{
		skill_8_lv_Text.text = "Lv." + game_manager_script.skill_8_level;

		if (language_string == "KOREA") {
			skill_8_name_Text.text = "포이즌";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_8_damage);
			skill_8_info_Text.text = "사용 즉시 5초동안 매초마다\n<color='#5DEC67'>" + game_manager_script.number_string + "</color>의 독 공격을 합니다.";
			skill_8_colltime_Text.text = "재사용 대기 : " + skill_script.skill_8_cool_time + "초";
		} else if (language_string == "ENGLISH") {
			skill_8_name_Text.text = "Poison";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_8_damage);
			skill_8_info_Text.text = "Attacks <color='#5DEC67'>" + game_manager_script.number_string + "</color> poison damage\nevery second for 5 sec.";
			skill_8_colltime_Text.text = "Cooldown : " + skill_script.skill_8_cool_time + "sec";
		} else if (language_string == "JAPAN") {
			skill_8_name_Text.text = "ポイズン";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_8_damage);
			skill_8_info_Text.text = "5秒間,毎秒<color='#5DEC67'>" + game_manager_script.number_string + "</color>の毒攻撃をします";
			skill_8_colltime_Text.text = "クールタイム : " + skill_script.skill_8_cool_time + "秒";
		} else if (language_string == "CHINA") {
			skill_8_name_Text.text = "毒";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_8_damage);
			skill_8_info_Text.text = "每秒攻击<color='#5DEC67'>" + game_manager_script.number_string + "</color>次毒药攻击,\n持续5秒";
			skill_8_colltime_Text.text = "很酷的时间 : " + skill_script.skill_8_cool_time + "秒";
		} else if (language_string == "TAIWAN") {
			skill_8_name_Text.text = "毒";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_8_damage);
			skill_8_info_Text.text = "每秒攻擊<color='#5DEC67'>" + game_manager_script.number_string + "</color>次毒藥攻擊,\n持續5秒";
			skill_8_colltime_Text.text = "很酷的時間 : " + skill_script.skill_8_cool_time + "秒";
		} else if (language_string == "RUSIA") {
			skill_8_name_Text.text = "отрава";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_8_damage);
			skill_8_info_Text.text = "Атакует <color='#5DEC67'>" + game_manager_script.number_string + "</color> ядовитых атак\nкаждую секунду в течение 5 сек.";
			skill_8_colltime_Text.text = "Время ожидания : " + skill_script.skill_8_cool_time + "секунд";
		} else {
			skill_8_name_Text.text = "Poison";
			game_manager_script.game_manager_script_singleton.number_string_change (canvas_skill_script.skill_8_damage);
			skill_8_info_Text.text = "Attacks <color='#5DEC67'>" + game_manager_script.number_string + "</color> poison damage\nevery second for 5 sec.";
			skill_8_colltime_Text.text = "Cooldown : " + skill_script.skill_8_cool_time + "sec";
		}
	}

	/// <summary>
	/// Ninth panel describes a passive bonus. skill_9_damage is printed raw as a percentage, and
	/// the cooldown label gets a fixed "sustained" caption; no cooldown value is read.
	/// </summary>
	public void skill_9_info_set()
	{
		skill_9_lv_Text.text = "Lv." + game_manager_script.skill_9_level;

		if (language_string == "KOREA") {
			skill_9_name_Text.text = "전장의 아우라";
			skill_9_info_Text.text = "모든 몬스터의 공격력이\n<color='#5DEC67'>+" + canvas_skill_script.skill_9_damage + "%</color> 증가합니다.";
			skill_9_colltime_Text.text = "지속 스킬";
		} else if (language_string == "ENGLISH") {
			skill_9_name_Text.text = "Aura of battlefield";
			skill_9_info_Text.text = "All monsters increase attack power\nby <color='#5DEC67'>+" + canvas_skill_script.skill_9_damage + "%</color>";
			skill_9_colltime_Text.text = "Sustained skill";
		} else if (language_string == "JAPAN") {
			skill_9_name_Text.text = "戦場のオーラ";
			skill_9_info_Text.text = "全てのモンスター<color='#5DEC67'>+" + canvas_skill_script.skill_9_damage + "%</color>の攻撃力増加";
			skill_9_colltime_Text.text = "持続スキル";
		} else if (language_string == "CHINA") {
			skill_9_name_Text.text = "战场的灵气";
			skill_9_info_Text.text = "所有怪物的攻击强度提高<color='#5DEC67'>+" + canvas_skill_script.skill_9_damage + "%</color>";
			skill_9_colltime_Text.text = "持续的技能";
		} else if (language_string == "TAIWAN") {
			skill_9_name_Text.text = "戰場的靈氣";
			skill_9_info_Text.text = "所有怪物的攻擊強度提高<color='#5DEC67'>+" + canvas_skill_script.skill_9_damage + "%</color>";
			skill_9_colltime_Text.text = "持續的技能";
		} else if (language_string == "RUSIA") {
			skill_9_name_Text.text = "Аура поля битвы";
			skill_9_info_Text.text = "Все монстры увеличивают силу\nатаки на <color='#5DEC67'>+" + canvas_skill_script.skill_9_damage + "%</color>";
			skill_9_colltime_Text.text = "Устойчивый навык";
		} else {
			skill_9_name_Text.text = "Aura of battlefield";
			skill_9_info_Text.text = "All monsters increase attack power\nby <color='#5DEC67'>+" + canvas_skill_script.skill_9_damage + "%</color>";
			skill_9_colltime_Text.text = "Sustained skill";
		}
	}

	/// <summary>
	/// Tenth panel, passive like the ninth. It prints skill_10_damage raw as a critical damage
	/// percentage and shows the same kind of fixed "sustained" caption.
	/// </summary>
	public void skill_10_info_set()
	{
		skill_10_lv_Text.text = "Lv." + game_manager_script.skill_10_level;

		if (language_string == "KOREA") {
			skill_10_name_Text.text = "집중 공격";
			skill_10_info_Text.text = "모든 몬스터의 치명타 공격력이\n<color='#5DEC67'>+" + canvas_skill_script.skill_10_damage + "%</color> 증가합니다.";
			skill_10_colltime_Text.text = "지속 스킬";
		} else if (language_string == "ENGLISH") {
			skill_10_name_Text.text = "Concentrated attack";
			skill_10_info_Text.text = "All monsters <color='#5DEC67'>+" + canvas_skill_script.skill_10_damage + "%</color>\n Increased Critical Damage.";
			skill_10_colltime_Text.text = "Sustained skill";
		} else if (language_string == "JAPAN") {
			skill_10_name_Text.text = "集中攻撃";
			skill_10_info_Text.text = "すべてのモンスター<color='#5DEC67'>+" + canvas_skill_script.skill_10_damage + "%</color>\nクリティカル攻撃力増加.";
			skill_10_colltime_Text.text = "持続スキル";
		} else if (language_string == "CHINA") {
			skill_10_name_Text.text = "集中攻击";
			skill_10_info_Text.text = "所有怪物<color='#5DEC67'>+" + canvas_skill_script.skill_10_damage + "%</color>增加致命伤害.";
			skill_10_colltime_Text.text = "持续的技能";
		} else if (language_string == "TAIWAN") {
			skill_10_name_Text.text = "集中攻擊";
			skill_10_info_Text.text = "所有怪物<color='#5DEC67'>+" + canvas_skill_script.skill_10_damage + "%</color>增加致命傷害.";
			skill_10_colltime_Text.text = "持續的技能";
		} else if (language_string == "RUSIA") {
			skill_10_name_Text.text = "Концентрированная";
			skill_10_info_Text.text = "Все монстры повышают\nкритический урон на <color='#5DEC67'>+" + canvas_skill_script.skill_10_damage + "%</color>";
			skill_10_colltime_Text.text = "Устойчивый навык";
		} else {
			skill_10_name_Text.text = "Concentrated attack";
			skill_10_info_Text.text = "All monsters <color='#5DEC67'>+" + canvas_skill_script.skill_10_damage + "%</color>\n Increased Critical Damage.";
			skill_10_colltime_Text.text = "Sustained skill";
		}
	}

	/// <summary>
	/// Sets the static artifact_script.artifact_name and artifact_script.artifact_slot_text for
	/// artifact codes a to l in the current language. It reads artifact_script.bonus_text_1, and
	/// for h, i, j and k also bonus_text_2, so the caller must fill those first. This method has no
	/// English fallback: an unknown language or code leaves both fields as they were.
	/// </summary>
	public void artifact_slot_text_set(string artifact_what)
	{
		// Values are wrapped in a #5DEC67 colour tag, so whichever label shows artifact_slot_text
		// needs Rich Text enabled.
		if (artifact_what == "a") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "소환사의 마법지팡이";
				artifact_script.artifact_slot_text = "모든 몬스터의 공격력<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "Magic Stick";
				artifact_script.artifact_slot_text = "All monsters ATK<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}  else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "マジックスティック";
				artifact_script.artifact_slot_text = "全てのモンスターの攻撃力<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}  else if (language_string == "CHINA") {
				artifact_script.artifact_name = "魔棒";
				artifact_script.artifact_slot_text = "所有怪物的伤害<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}  else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "魔棒";
				artifact_script.artifact_slot_text = "所有怪物的傷害<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}  else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Волшебная палка";
				artifact_script.artifact_slot_text = "Урон всех монстров<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}
		}
		if (artifact_what == "b") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "바람의 망토";
				artifact_script.artifact_slot_text = "모든 몬스터의 공격속도<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "Cloak of the Wind";
				artifact_script.artifact_slot_text = "All monsters attack speed<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "風のマント";
				artifact_script.artifact_slot_text = "全てのモンスターの\n攻撃速度<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "风披风";
				artifact_script.artifact_slot_text = "所有怪物攻击速度<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "風披風";
				artifact_script.artifact_slot_text = "所有怪物攻擊速度<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Плащ ветра";
				artifact_script.artifact_slot_text = "Скорость атаки всех монстров<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}
		}
		if (artifact_what == "c") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "악마의 심장";
				artifact_script.artifact_slot_text = "모든 몬스터의 치명타 공격력<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "Devil's Heart";
				artifact_script.artifact_slot_text = "Critical ATK of all monsters<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "悪魔の心臓";
				artifact_script.artifact_slot_text = "全てのモンスターの\nクリティカル攻撃力<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "魔鬼之心";
				artifact_script.artifact_slot_text = "所有怪物的严重攻击力<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "魔鬼之心";
				artifact_script.artifact_slot_text = "所有怪物的嚴重攻擊力<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Сердце дьявола";
				artifact_script.artifact_slot_text = "Критическая атака всех монстров<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}
		}
		if (artifact_what == "d") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "영혼의 펜던트";
				artifact_script.artifact_slot_text = "모든 몬스터의 치명타 확률<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "Pendant of Soul";
				artifact_script.artifact_slot_text = "Critical rate of all monsters<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "魂のペンダント";
				artifact_script.artifact_slot_text = "すべてのモンスターの\nクリティカル確率<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "灵魂坠饰";
				artifact_script.artifact_slot_text = "所有怪物的临界率<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "靈魂墜飾";
				artifact_script.artifact_slot_text = "所有怪物的臨界率<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Кулон души";
				artifact_script.artifact_slot_text = "Критический показатель всех монстров<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}
		}
		if (artifact_what == "e") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "황금 목걸이";
				artifact_script.artifact_slot_text = "스테이지 골드 획득<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "Golden necklace";
				artifact_script.artifact_slot_text = "Stage Gold Increase<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "黄金のネックレス";
				artifact_script.artifact_slot_text = "ステージゴールド増加<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "金项链";
				artifact_script.artifact_slot_text = "增加黄金收购(阶段)<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "金項鍊";
				artifact_script.artifact_slot_text = "增加黃金收購(階段)<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Золотое ожерелье";
				artifact_script.artifact_slot_text = "Золотая прибыль(этап)<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}
		}
		if (artifact_what == "f") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "소울 주머니";
				artifact_script.artifact_slot_text = "몬스터 골드/소울 변환<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "Soul pocket";
				artifact_script.artifact_slot_text = "Monster Gold/Soul conversion<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "魂ポケット";
				artifact_script.artifact_slot_text = "モンスターゴールド,\nソウル変換<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "一个灵魂口袋";
				artifact_script.artifact_slot_text = "怪物黄金,灵魂转换<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}  else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "一個靈魂口袋";
				artifact_script.artifact_slot_text = "怪物黃金,靈魂轉換<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Карман для души";
				artifact_script.artifact_slot_text = "Золото Монстров,конверсия Души<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>";
			}
		}
		// Code g, and code l further down, describe reductions, so the value follows a space
		// instead of a plus sign; a bonus of 10 shows " 10%" in the highlight colour.
		if (artifact_what == "g") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "고대의 책";
				artifact_script.artifact_slot_text = "몬스터 소환비용 감소<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "An ancient book";
				artifact_script.artifact_slot_text = "Monster summon gold\nreduction<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "古代の本";
				artifact_script.artifact_slot_text = "モンスター召喚ゴールド\n減少<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "一本古老的书";
				artifact_script.artifact_slot_text = "怪物召唤金减少<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "一本古老的書";
				artifact_script.artifact_slot_text = "怪物召喚金減少<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Древняя книга";
				artifact_script.artifact_slot_text = "Сокращение золота призыва\nмонстра на<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			}
		}
		// Codes h to k describe two effects. bonus_text_2 goes on a second line after ",\n", so
		// the slot label has to allow two lines.
		if (artifact_what == "h") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "전쟁의 벨트";
				artifact_script.artifact_slot_text = "모든 몬스터의 공격력<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\n모든 몬스터의 공격속도<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "Belt of War";
				artifact_script.artifact_slot_text = "Damage of All monsters<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\nAttack Speed<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "戦争のベルト";
				artifact_script.artifact_slot_text = "全てのモンスターの攻撃力<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\n攻撃速度<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "战争腰带";
				artifact_script.artifact_slot_text = "所有怪物伤害<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\n攻击速度<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "戰爭腰帶";
				artifact_script.artifact_slot_text = "所有怪物傷害<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\n攻擊速度<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Пояс войны";
				artifact_script.artifact_slot_text = "Урон всех монстров<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\nСкорость атаки<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			}
		}
		if (artifact_what == "i") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "암살자의 장갑";
				artifact_script.artifact_slot_text = "모든 몬스터의 치명타 확률<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color> ,\n모든 몬스터의 치명타 공격력<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "암살자의 장갑";
				artifact_script.artifact_slot_text = "CRI rate of all monsters<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color> ,\nCritical Damage<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "暗殺者の手袋";
				artifact_script.artifact_slot_text = "全てのモンスターのCRI確率<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\nクリティカル攻撃力<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "刺客的手套";
				artifact_script.artifact_slot_text = "所有怪物的临界率<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\n致命伤害<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "刺客的手套";
				artifact_script.artifact_slot_text = "所有怪物的臨界率<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\n致命傷害<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Перчатки убийцы";
				artifact_script.artifact_slot_text = "Шанс CRI всех монстров<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\nКритический урон<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			}
		}
		if (artifact_what == "j") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "마법 두루마리";
				artifact_script.artifact_slot_text = "스테이지 골드 획득<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color> ,\n몬스터 골드/소울 변환<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "Scroll of Magic";
				artifact_script.artifact_slot_text = "Stage Gold Increase<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color> ,\nMonster Gold/Soul conversion<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "魔法の巻物";
				artifact_script.artifact_slot_text = "ステージゴールド増加<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color> ,\nモンスターゴールド,\nソウル変換<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "魔法卷轴";
				artifact_script.artifact_slot_text = "增加黄金收购(阶段)<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color> ,\n怪物黄金,灵魂转换<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "魔法捲軸";
				artifact_script.artifact_slot_text = "增加黃金收購(階段)<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color> ,\n怪物黃金,靈魂轉換<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Свиток магии";
				artifact_script.artifact_slot_text = "Золотая прибыль(этап) <color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color> ,\nЗолото Монстров,конверсия Души<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			}
		}
		if (artifact_what == "k") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "죽음의 반지";
				artifact_script.artifact_slot_text = "모든 몬스터의 공격력<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\n모든 몬스터의 치명타 공격력<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "Ring of Death";
				artifact_script.artifact_slot_text = "Damage of All monsters<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\nCritical Damage<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "死のリング";
				artifact_script.artifact_slot_text = "全てのモンスターの攻撃力<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\nクリティカル攻撃力<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "死亡之戒";
				artifact_script.artifact_slot_text = "所有怪物伤害<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\n致命伤害<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "死亡之戒";
				artifact_script.artifact_slot_text = "所有怪物傷害<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\n致命傷害<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "Кольцо Смерти";
				artifact_script.artifact_slot_text = "Урон всех монстров<color='#5DEC67'> +" + artifact_script.bonus_text_1 + "%</color>,\nКритический урон<color='#5DEC67'> +" + artifact_script.bonus_text_2 + "%</color>";
			}
		}
		if (artifact_what == "l") {
			
			if (language_string == "KOREA") {
				artifact_script.artifact_name = "고대의 모래시계";
				artifact_script.artifact_slot_text = "스킬 쿨타임 감소<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "ENGLISH") {
				artifact_script.artifact_name = "Ancient Hourglass";
				artifact_script.artifact_slot_text = "Reduce skill reuse<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "JAPAN") {
				artifact_script.artifact_name = "古代の砂時計";
				artifact_script.artifact_slot_text = "スキル再使用の減少<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "CHINA") {
				artifact_script.artifact_name = "古代沙漏";
				artifact_script.artifact_slot_text = "减少技能重用<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "TAIWAN") {
				artifact_script.artifact_name = "古代沙漏";
				artifact_script.artifact_slot_text = "減少技能重用<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			} else if (language_string == "RUSIA") {
				artifact_script.artifact_name = "песочные часы";
				artifact_script.artifact_slot_text = "Уменьшить повторное использование умений<color='#5DEC67'> " + artifact_script.bonus_text_1 + "%</color>";
			}
		}
	}

	/// <summary>
	/// Writes the per-minute gold reward message for a won invasion. gold_text arrives preformatted
	/// and is inserted as it is, and the 60-second interval is fixed wording. An unknown language
	/// leaves win_info_text unchanged.
	/// </summary>
	public void invasion_win_info_set(string gold_text)
	{
		if (language_string == "KOREA") {
			win_info_text.text = "60초마다 <color='#FFCC00'>" + gold_text + "골드</color>를 획득합니다!";
		} else if (language_string == "ENGLISH") {
			win_info_text.text = "Earn<color='#FFCC00'> " + gold_text + " gold</color> every 60 seconds!";
		} else if (language_string == "JAPAN") {
			win_info_text.text = "60秒ごとに<color='#FFCC00'> " + gold_text + "ゴールド</color>を取得します!";
		} else if (language_string == "CHINA") {
			win_info_text.text = "你每60秒获得<color='#FFCC00'> " + gold_text + "金币</color>!";
		} else if (language_string == "TAIWAN") {
			win_info_text.text = "你每60秒獲得<color='#FFCC00'> " + gold_text + "金币</color>!";
		} else if (language_string == "RUSIA") {
			win_info_text.text = "Вы получаете <color='#FFCC00'> " + gold_text + "золота</color> каждые 60 секунд!";
		}
	}

	/// <summary>
	/// Win message for an invasion that registers a new monster instead of granting resources. It
	/// shares win_info_text with the other invasion messages.
	/// </summary>
	public void invasion_win_info_set_monster()
	{
		if (language_string == "KOREA") {
			win_info_text.text = "새로운 몬스터가 도감에 등록되었습니다!";
		} else if (language_string == "ENGLISH") {
			win_info_text.text = "New monster is registered!";
		} else if (language_string == "JAPAN") {
			win_info_text.text = "新しいモンスターが登録しました!";
		} else if (language_string == "CHINA") {
			win_info_text.text = "新怪物注册了!";
		} else if (language_string == "TAIWAN") {
			win_info_text.text = "新怪物註冊了!";
		} else if (language_string == "RUSIA") {
			win_info_text.text = "Новый монстр зарегистрирован!";
		}
	}

	/// <summary>
	/// Soul counterpart of invasion_win_info_set, with the same 60-second wording and the same
	/// preformatted amount parameter; it likewise has no fallback branch.
	/// </summary>
	public void invasion_win_info_set_mana(string gold_text)
	{
		if (language_string == "KOREA") {
			win_info_text.text = "60초마다 <color='#00CCFF'>" + gold_text + "소울</color>을 획득합니다!";
		} else if (language_string == "ENGLISH") {
			win_info_text.text = "Earn<color='#FFCC00'> " + gold_text + " soul</color> every 60 seconds!";
		} else if (language_string == "JAPAN") {
			win_info_text.text = "60秒ごとに<color='#FFCC00'> " + gold_text + "ソウル</color>を取得します!";
		} else if (language_string == "CHINA") {
			win_info_text.text = "你每60秒获得<color='#FFCC00'> " + gold_text + "点灵魂</color>!";
		} else if (language_string == "TAIWAN") {
			win_info_text.text = "你每60秒獲得<color='#FFCC00'> " + gold_text + "點靈魂</color>!";
		} else if (language_string == "RUSIA") {
			win_info_text.text = "Вы получаете <color='#FFCC00'> " + gold_text + "душ</color> каждые 60 секунд!";
		}
	}

	/// <summary>
	/// Failure message for an invasion, written to the same win_info_text label as the success
	/// messages, so it replaces any earlier result.
	/// </summary>
	public void invasion_lose_info_set()
	{
		if (language_string == "KOREA") {
			win_info_text.text = "실패했습니다!";
		} else if (language_string == "ENGLISH") {
			win_info_text.text = "Failed!!";
		} else if (language_string == "JAPAN") {
			win_info_text.text = "失敗しました!!";
		} else if (language_string == "CHINA") {
			win_info_text.text = "它失败了!!";
		} else if (language_string == "TAIWAN") {
			win_info_text.text = "它失敗了!!";
		} else if (language_string == "RUSIA") {
			win_info_text.text = "Это не удалось!!";
		}
	}

	/// <summary>
	/// Scratch values for library_collect_set, kept as fields although only that method uses them.
	/// </summary>
	float monster_collect_p;
	string monster_collect_string;

	/// <summary>
	/// Computes the collection rate as monster_high_num out of 39, the count of names in
	/// monster_name_set. It stores a localized "label : value%" line in the static
	/// library_script.collect_text_string. Example: 13 gives 13 / 39 × 100 = 33.33…, formatted
	/// "33.3"; 39 gives "100.0".
	/// </summary>
	public void library_collect_set()
	{
		// Dividing by 39f forces floating-point division, so an integer count is not truncated to
		// 0 before the multiplication.
		monster_collect_p = (game_manager_script.monster_high_num / 39f)*100;
		// "N1" keeps one decimal place and uses the current culture's separators, so the decimal
		// mark can differ between devices.
		monster_collect_string = monster_collect_p.ToString ("N1");

		// No fallback branch: with an unknown code the previous collect_text_string stays in
		// place.
		if (language_string == "KOREA") {
			library_script.collect_text_string = "수집률 : " + monster_collect_string + "%";
		} else if (language_string == "ENGLISH") {
			library_script.collect_text_string = "Collect : " + monster_collect_string + "%";
		} else if (language_string == "JAPAN") {
			library_script.collect_text_string = "集める : " + monster_collect_string + "%";
		} else if (language_string == "CHINA") {
			library_script.collect_text_string = "搜集 : " + monster_collect_string + "%";
		} else if (language_string == "TAIWAN") {
			library_script.collect_text_string = "蒐集 : " + monster_collect_string + "%";
		} else if (language_string == "RUSIA") {
			library_script.collect_text_string = "Собирать : " + monster_collect_string + "%";
		}
	}

	/// <summary>
	/// Applies Korean to every label this class owns: it sets language_string first and saves the
	/// code at the end. Literals are assigned before the labels copied from them, for example
	/// main_dispose_text before the registration buttons and shop captions before the popups and
	/// daily slots. Statements cannot be reordered freely, and the five other language methods
	/// follow the same order.
	/// </summary>
	public void text_korea_set()
	{
		// Set before anything else, so methods called later that read the code see the new
		// language.
		language_string = "KOREA";
		//가이드
		text_monster_persent_text.text = "다음 소환 성공률";
		// Cached right after the caption is written, so the copy always matches the current
		// language.
		text_monster_persent_text_string = text_monster_persent_text.text;
		// Only cached here; game_language_set or gold_first puts it on screen.
		text_gate_first_text_string = "괴물의 문을 탭해서 몬스터를 소환하세요!";
		daily_info_1_text.text = "일일 출석 보상";
		daily_info_2_text.text = "매일 오전 9시에 갱신됩니다.";
		quit_text.text = "게임을 종료할까요?";
		option_cloud_text.text = "구글 클라우드 데이터";

		option_language_text.text = "언어설정";
		//메뉴
		munu_1_text.text = "몬스터";
		munu_2_text.text = "스킬";
		munu_3_text.text = "침략";
		munu_4_text.text = "투기장";
		munu_5_text.text = "유물";
		munu_6_text.text = "상점";
		// Assigned here, before the registration button and tutorial button copies further down
		// that read it.
		main_dispose_text.text = "전투배치";
		main_option_change_text.text = "옵션변경";
		dps_info_2_text.text = "(초당 평균 대미지)";
		pop_invasion_bonus.text = "자리를 비운동안 골드를 획득했습니다!";
		// Static countdown prefix; only the prefix is written, never the remaining time.
		daily_bonus_time_string = "다음 보상까지 남은 시간 - ";
		slot_unlock_info_text.text = "몬스터 슬롯을 오픈하시겠습니까?";


		//유물 슬롯
		artifact_slot_no_text.text = "더 이상 빈 슬롯이 없습니다!\n유물을 판매하여 빈 슬롯으로 만들어주세요.";
		//몬스터 슬롯
		player_no_pop_info_text.text = "다음 등급의 몬스터 도감이 필요합니다!\n침략지도에서 몬스터 도감을 획득하세요!";
		player_monster_pop_info_text.text = "더 이상 소환할 수 있는 몬스터가 없습니다!";
		//클라우드 세이브
		cloud_save_text_1.text = "구글 클라우드에 데이터를\n저장 하시겠습니까?";
		cloud_save_text_2.text = "구글 클라우드에서 데이터를\n불러 오시겠습니까?";
		cloud_save_text_3.text = "데이터 저장 상태를 꼭!!\n확인해 주세요!";
		// Copies the warning so the check prompt and the save popup carry identical wording.
		cloud_data_chk_text.text = cloud_save_text_3.text;

		//몬스터옵션변경 팝업
		option_change_text.text = "보석을 사용하여 변경하시겠습니까?";
		monster_sell_btn_text.text = "판매하기";
		need_gold_text.text = "소환 비용";
		monster_pop_change_text_1.text = "교체하기";
		// Slots 2 to 8 copy slot 1, so each language needs only one literal for all eight change
		// buttons.
		monster_pop_change_text_2.text = monster_pop_change_text_1.text;
		monster_pop_change_text_3.text = monster_pop_change_text_1.text;
		monster_pop_change_text_4.text = monster_pop_change_text_1.text;
		monster_pop_change_text_5.text = monster_pop_change_text_1.text;
		monster_pop_change_text_6.text = monster_pop_change_text_1.text;
		monster_pop_change_text_7.text = monster_pop_change_text_1.text;
		monster_pop_change_text_8.text = monster_pop_change_text_1.text;
		// main_dispose_text was assigned earlier in this method. Moving this copy above that
		// assignment would show the previous language's caption.
		monster_pop_regist_btn_text_1.text = main_dispose_text.text;
		monster_pop_regist_btn_text_2.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_3.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_4.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_5.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_6.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_7.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_8.text = monster_pop_regist_btn_text_1.text;

		//소환사 승급
		player_state_left_text.text = "소환 확률\n공격력\n공격속도\n치명타 공격력\n치명타 확률\n스테이지 골드 획득\n몬스터 골드,소울 변환\n몬스터 소환 비용 감소\n스킬 쿨타임 감소";
		class_up_no_info.text = "50 스테이지 이후부터\n소환사 레벨업을 통해 승급이 가능합니다!";
		class_up_ok_info.text = "모든 몬스터와 스킬이 초기화되며,\n스테이지 1로 돌아갑니다!";//소환사 승급 스테이지 1 돌아 가기
		class_up_gem_get_info.text = "보석 보상";
		// Static class-up captions, set here without being placed on any label.
		class_up_main_text_only_gem = "보석 획득 가능";
		class_up_main_text_only_lvup = "소환사 레벨업";
		class_up_main_text_classup = "소환사 승급!";
		//몬스터 도감
		library_text.text = "몬스터 도감";
		library_info_text.text = "선택한 몬스터를 소환할때까지 골드를 소모합니다!";
		library_pop_sure_text.text = "소환을 진행 하시겠습니까?";
		
		//스킬
		skill_set_info_pop_text.text = "공격에 따라 스킬 셋팅이 가능합니다.\n버튼을 눌러 스킬을 장착해주세요!";
		pop_monster_empty_slot_info.text = "소환된 몬스터를 여기에 배치할 수 있습니다.";
		pop_skill_chk_text.text = "침략에 사용할 스킬을 장착해주세요.";

		//침략
		invasion_top_text.text = "분당 획득 자원";
		invasion_info_1_text.text = "침략 지도";
		invasion_info_2_text.text = "침략에 성공하면 골드와 몬스터 소울을\n60초마다 지속 획득합니다.";
		invasion_pop_text.text = "침략 성공시 분당 획득 자원";
		invasion_end_text.text = "지도 화면으로 돌아갈까요?";

		// Assigned before the arena copy further down reads it.
		battle_point_info_text.text = "충전중";
		invasion_monster_pop_text.text = "새로운 몬스터 도감을 획득합니다!";
		invasion_zone_clear_text.text = "한 지역의 모든 성을 클리어 했습니다!";

		//침략 탑
		invasion_tower_text_1.text = "무한의 탑";
		invasion_tower_text_2.text = "1분 동안 돌파한 층수에 따라 보상을 받습니다.";
		// Suffix for tower floor counts, stored as a static string rather than on a label.
		tower_floor_text = "층";
		//Invasion_player_lv_no_text, pvp_info_1_text, pvp_info_2_text, pvp_win_text, pvp_lose_text, pvp_award_text_1~6, battle_point_info_pvp_text
		invasion_player_lv_no_text.text = "플레이어 레벨이 부족합니다!\n소환사 등급을 올려주세요!";
		pvp_info_1_text.text = "실시간 PVP 매칭";
		pvp_info_2_text.text = "무작위 플레이어와 대결합니다.\n많은 대미지를 준 플레이어가 승리합니다!";
		pvp_win_text.text = "승리!";
		pvp_lose_text.text = "패배!";
		pvp_dis_text.text = "상대방이 게임을 떠났습니다!";
		pvp_award_text_1.text = "부활주문서";
		pvp_award_text_2.text = "보석";
		// Awards 3 to 6 repeat the first two captions alternately.
		pvp_award_text_3.text = pvp_award_text_1.text;
		pvp_award_text_4.text = pvp_award_text_2.text;
		pvp_award_text_5.text = pvp_award_text_1.text;
		pvp_award_text_6.text = pvp_award_text_2.text;
		// Copies the charging caption assigned a few lines earlier, so the arena shows the same
		// wording as the invasion screen.
		battle_point_info_pvp_text.text = battle_point_info_text.text;

		// Static matchmaking messages; only the text is set here, not shown.
		pvp_player_wait_string = "...플레이어를 기다리는 중...";
		pvp_player_find_string = "플레이어를 찾았습니다!";

		//튜토리얼
		tutorial_text_1.text = string.Empty; // 상부 배너
		tutorial_text_2.text = "전투배치 버튼을 탭해서 몬스터 슬롯을 엽니다.";
		tutorial_text_3.text = "몬스터 슬롯을 탭하여\n소환된 몬스터를 전투에 배치합니다.";
		tutorial_text_4.text = "슬롯에 배치된 몬스터는 자동으로 공격합니다.";
		tutorial_text_5.text = "몬스터 소환 후 버튼을 눌러 골드/소울로\n변환하거나 능력치를 변경할 수 있습니다.";
		tutorial_text_6.text = "최강의 몬스터를 소환하고\n나만의 팀을 만들어보세요!";
		tutorial_text_7.text = "한번 더 탭하면, 더욱 강력한 몬스터를 소환합니다.\n소환 성공 확률을 확인하세요!";
		// Tutorial buttons mirror the real buttons' captions, so they must come after
		// main_dispose_text and main_option_change_text are assigned.
		tutorial_btn_1_text.text = main_dispose_text.text;//전투배치
		tutorial_btn_2_text.text = main_option_change_text.text;//옵션변경
		tuto_gold_text.text = "골드";
		//상점
		shop_top_1_text.text = "부활주문서";
		shop_top_2_text.text = "보석";
		shop_top_3_text.text = "몬스터 소환권";
		// Copies the resurrection item name assigned on the line above.
		revive_btn_text.text = shop_top_1_text.text;

		shop_ad_1_text.text = "보물 상자";
		shop_ad_1_info_text.text = "골드/소울/보석을 지원 받습니다.\n(높은 스테이지일수록 보상 증가)";
		shop_ad_2_text.text = "파워 포션";
		shop_ad_2_info_text.text = "10분동안 몬스터 공격력X2\n(침략, 투기장 제외)";

		shop_item_1_text.text = "승리의 깃발";
		shop_item_1_info_text.text = "점령지의 자원을 2배로 획득합니다.";
		shop_item_2_text.text = "영혼의 지팡이";
		shop_item_2_info_text.text = "몬스터 골드/소울 변환\n획득 자원이 2배로 증가합니다.";
		shop_item_3_text.text = "고대의 소환서";
		shop_item_3_info_text.text = "1성 몬스터를 더 이상 소환하지 않습니다.";
		shop_item_4_text.text = "악마의 계약서";
		shop_item_4_info_text.text = "몬스터 소환확률이 +10% 증가합니다.";

		shop_set_1_text.text = "초급 패키지";
		shop_set_1_info_text.text = "모든 몬스터 슬롯 잠금 해제,\n부활주문서 +50개";
		shop_set_2_text.text = "중급 패키지";
		shop_set_2_info_text.text = "부활주문서 +200개,\n보석 +5000개,\n승리의 깃발,\n영혼의 지팡이";
		shop_set_3_text.text = "고급 패키지";
		shop_set_3_info_text.text = "부활주문서 +500개,\n보석 +10000개,\n고대의 소환서,\n악마의 계약서";

		//부활, 보석, 소환권(이름) 아이템 구매(이름)

		//부활
		revive_pop_text.text = shop_top_1_text.text;
		// Purchase quantity captions for the resurrection popup.
		revive_1_text.text = "1개 구매";
		revive_10_text.text = "10개 구매";
		//보석
		gem_pop_text.text = shop_top_2_text.text;
		gem_pop_info_text.text = "항목당 1회만 구매 가능합니다.";
		//소환권
		ticket_pop_text.text = shop_top_3_text.text;
		ticket_pop_now_text.text = "보유중인 소환권";
		ticket_1_text.text = "일반 소환권";
		ticket_2_text.text = "고급 소환권";
		ticket_info_text.text = "몬스터 도감에 등록된 몬스터 중 무작위로 소환합니다.";
		//보너스 보물성자 구매 팝업
		bonus_pop_text.text = shop_ad_1_text.text;

		//상점 구매
		shop_pop_top_text.text = "아이템 구매";

		// Status popup item names copy the shop item names assigned above, so they follow the same
		// language automatically.
		state_pop_item_text_1.text = shop_item_1_text.text;//승리의 깃발
		state_pop_item_text_2.text = shop_item_2_text.text;//영혼의 지팡이
		state_pop_item_text_3.text = shop_item_3_text.text;//고대의 소환서
		state_pop_item_text_4.text = shop_item_4_text.text;//악마의 계약서
		class_up_pop_text.text = "진행 하시겠습니까?";

		// Package popup titles copy the package names assigned in the shop section.
		shop_pop_set_1_name_text.text = shop_set_1_text.text;//초급 패키지
		shop_pop_set_2_name_text.text = shop_set_2_text.text;//중급
		shop_pop_set_3_name_text.text = shop_set_3_text.text;//고급
		shop_pop_set_1_1_name_text.text = "모든 몬스터 슬롯 잠금 해제";
		// Package contents are built from an item caption plus a quantity suffix; the resurrection
		// caption followed by " +50" is one example.
		shop_pop_set_1_2_name_text.text = shop_top_1_text.text + " +50";//부활주문서
		shop_pop_set_2_1_name_text.text = shop_top_2_text.text + " +5000";//보석
		shop_pop_set_2_2_name_text.text = shop_top_1_text.text + " +200";//부활주문서
		shop_pop_set_2_3_name_text.text = shop_item_1_text.text;
		shop_pop_set_2_4_name_text.text = shop_item_2_text.text;
		shop_pop_set_3_1_name_text.text = shop_top_2_text.text + " +10000";
		shop_pop_set_3_2_name_text.text = shop_top_1_text.text + " +500";//부활주문서
		shop_pop_set_3_3_name_text.text = shop_item_3_text.text;
		shop_pop_set_3_4_name_text.text = shop_item_4_text.text;

		// Daily slots reuse earlier captions, and several copy other daily labels, so the daily
		// slots must keep this order.
		daily_1_text.text = shop_top_1_text.text;
		daily_2_text.text = daily_1_text.text;
		daily_3_text.text = ticket_1_text.text;
		daily_4_text.text = shop_top_2_text.text;
		daily_5_text.text = ticket_2_text.text;
		daily_6_text.text = daily_1_text.text;
		daily_7_text.text = daily_4_text.text;
		daily_8_text.text = daily_3_text.text;
		daily_9_text.text = daily_4_text.text;
		daily_10_text.text = daily_5_text.text;
		// Saved last, so the code is stored only after every label has been written. PlayerPrefs
		// keeps the value in memory until Unity writes preferences on quit or on an explicit
		// PlayerPrefs.Save, which this class does not call.
		PlayerPrefs.SetString ("LANGUAGE_STRING", language_string);
	}

	/// <summary>
	/// English counterpart of text_korea_set with the same assignment order. It also blanks the
	/// cloud and language option captions and logs the chosen language before saving.
	/// </summary>
	public void text_english_set()
	{
		// Written first so that any later lookup during this call uses the English code.
		language_string = "ENGLISH";
		//가이드
		text_monster_persent_text.text = "Next success rate";
		// Cache taken immediately after the caption is written, matching the Korean method.
		text_monster_persent_text_string = text_monster_persent_text.text;
		// Cached only; the gate label shows it when game_language_set or gold_first runs.
		text_gate_first_text_string = "Summon monsters by tapping the monster gate!";
		daily_info_1_text.text = "Daily bonus";
		daily_info_2_text.text = "It will be updated at 00:00 GMT.";
		quit_text.text = "Do you want to end the game?";
		option_cloud_text.text = string.Empty;//사용X
		option_language_text.text = string.Empty;//사용X
		//메뉴
		munu_1_text.text = "Monster";
		munu_2_text.text = "Skill";
		munu_3_text.text = "Invasion";
		munu_4_text.text = "Arena";
		munu_5_text.text = "Artifact";
		munu_6_text.text = "Shop";
		// Source for the registration and tutorial buttons below; its short wording carries into
		// all nine copies.
		main_dispose_text.text = "Take";
		main_option_change_text.text = "Option change";
		dps_info_2_text.text = "(Damage per second)";
		pop_invasion_bonus.text = "Game Access Rewards!";
		daily_bonus_time_string = "Time remaining until next reward - ";
		slot_unlock_info_text.text = "Do you want to open the monster slot?";

		//유물 슬롯
		artifact_slot_no_text.text = "There are no empty slots.\nPlease sell artifacts!";
		//몬스터 슬롯
		player_no_pop_info_text.text = "There is no monster book!\nEarn a monster map from the invasion map!";
		player_monster_pop_info_text.text = "No monsters summoned!";
		//클라우드 세이브
		cloud_save_text_1.text = "Save data to Google Cloud?";
		cloud_save_text_2.text = "Load data to Google Cloud?";
		cloud_save_text_3.text = "Please check the data storage status!";
		// Keeps the check label identical to the save warning just assigned.
		cloud_data_chk_text.text = cloud_save_text_3.text;
		//몬스터옵션변경 팝업
		option_change_text.text = "Would you like to change your monster ability?";
		monster_sell_btn_text.text = "Sell";
		need_gold_text.text = "Gold required";
		monster_pop_change_text_1.text = "Change";
		monster_pop_change_text_2.text = monster_pop_change_text_1.text;
		monster_pop_change_text_3.text = monster_pop_change_text_1.text;
		monster_pop_change_text_4.text = monster_pop_change_text_1.text;
		monster_pop_change_text_5.text = monster_pop_change_text_1.text;
		monster_pop_change_text_6.text = monster_pop_change_text_1.text;
		monster_pop_change_text_7.text = monster_pop_change_text_1.text;
		monster_pop_change_text_8.text = monster_pop_change_text_1.text;
		// Copies main_dispose_text, assigned earlier in this method, into the first registration
		// button; the other seven copy that one.
		monster_pop_regist_btn_text_1.text = main_dispose_text.text;
		monster_pop_regist_btn_text_2.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_3.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_4.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_5.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_6.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_7.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_8.text = monster_pop_regist_btn_text_1.text;
		//소환사 승급
		player_state_left_text.text = "Summon probability\nDamage\nSpeed of attack\nCritical Damage\nCritical Probability\nStage gold increase\nIncrease gold,Soul Conversion\nMonster cost reduction\nReduced skill cooldown";
		class_up_no_info.text = "The player's rating can be increased after 50 stages!";
		class_up_ok_info.text = "All monsters and skills are reset, and you return to stage 1!";//소환사 승급 스테이지 1 돌아 가기
		class_up_gem_get_info.text = "Gem";
		class_up_main_text_only_gem = "Earn Gem ";
		class_up_main_text_only_lvup = "Player level up";
		class_up_main_text_classup = "Player rating rise!";
		//몬스터 도감
		library_text.text = "Monster Book";
		library_info_text.text = "Consume Gold until you summon a selected monster!";
		library_pop_sure_text.text = "Do you want to proceed with summoning?";


		//스킬
		skill_set_info_pop_text.text = "공격에 따라 스킬 셋팅이 가능합니다.\n버튼을 눌러 스킬을 장착해주세요!";
		pop_monster_empty_slot_info.text = "You can mount the summoned monster here.";
		pop_skill_chk_text.text = "침략에 사용할 스킬을 장착해주세요.";
		//침략
		invasion_top_text.text = "Acquisition resources per minute";
		invasion_info_1_text.text = "Invasion map";
		invasion_info_2_text.text = "If the invasion succeeds, Gold and Monster Soul are acquired every 60 seconds.";
		invasion_pop_text.text = "Acquired resources per minute at successful invasion";
		invasion_end_text.text = "Do you want to go back to the map screen?";
		// Assigned before battle_point_info_pvp_text copies it further down.
		battle_point_info_text.text = "Charging";
		invasion_monster_pop_text.text = "New monster book can be obtained!";
		invasion_zone_clear_text.text = "Completed all the castles in one area!";

		//침략 탑
		invasion_tower_text_1.text = "Tower of Infinity";
		invasion_tower_text_2.text = "You will be compensated for the height you break for a minute.";
		// English floor suffix, stored as a static string for use beside a floor count.
		tower_floor_text = "floor";
		//Invasion_player_lv_no_text, pvp_info_1_text, pvp_info_2_text, pvp_win_text, pvp_lose_text, pvp_award_text_1~6, battle_point_info_pvp_text
		invasion_player_lv_no_text.text = "Player level is low!\nPlease raise the summoner rating!";
		pvp_info_1_text.text = "Real-time matching";
		pvp_info_2_text.text = "Duel with random players.\nThe player who has done more damage wins!";
		pvp_win_text.text = "Victory!";
		pvp_lose_text.text = "Defeat!";
		pvp_dis_text.text = "The other player left the game!";
		pvp_award_text_1.text = "Resurrection scroll";
		pvp_award_text_2.text = "Gem";
		pvp_award_text_3.text = pvp_award_text_1.text;
		pvp_award_text_4.text = pvp_award_text_2.text;
		pvp_award_text_5.text = pvp_award_text_1.text;
		pvp_award_text_6.text = pvp_award_text_2.text;
		// Arena charging caption copied from the invasion caption above.
		battle_point_info_pvp_text.text = battle_point_info_text.text;

		pvp_player_wait_string = "...Waiting for the player...";
		pvp_player_find_string = "Found the player!";

		//튜토리얼
		tutorial_text_1.text = string.Empty; // 상부 배너
		tutorial_text_2.text = "Tap the battle placement button to open the monster slot.";
		tutorial_text_3.text = "Tap the monster slot to place the summoned monster in the battle.";
		tutorial_text_4.text = "Monsters placed in the slot will automatically attack.";
		tutorial_text_5.text = "After the monster is summoned, you can convert it to Gold and Soul via the button, or change the ability value.";
		tutorial_text_6.text = "Summon the strongest monster and create your own combination!";
		tutorial_text_7.text = "Tap again to summon more powerful monsters.\nCheck the success rate of monster summoning!";
		tutorial_btn_1_text.text = main_dispose_text.text;//전투배치
		tutorial_btn_2_text.text = main_option_change_text.text;//옵션변경
		tuto_gold_text.text = "Gold";
		//상점
		shop_top_1_text.text = "Resurrection Scroll.";
		shop_top_2_text.text = "Gem";
		shop_top_3_text.text = "Summoned scroll";
		// Button caption follows the resurrection item name just assigned, period included.
		revive_btn_text.text = shop_top_1_text.text;

		shop_ad_1_text.text = "Treasure box";
		shop_ad_1_info_text.text = "Earn gold, soul, jewelry.\n(Proportional to stage)";
		shop_ad_2_text.text = "Power Potion";
		shop_ad_2_info_text.text = "Monster Damage for 10 Minutes X2\n(Except invasion, arena)";

		shop_item_1_text.text = "Flag of Victory";
		shop_item_1_info_text.text = "Acquisition of resources in occupied territories X2.";
		shop_item_2_text.text = "Staff of the Soul";
		shop_item_2_info_text.text = "Monster Gold, Soul conversion acquisition resources X2.";
		shop_item_3_text.text = "Ancient Summon Book";
		shop_item_3_info_text.text = "1 Star monster is no longer summoned.";
		shop_item_4_text.text = "The Devil's Contract";
		shop_item_4_info_text.text = "Monster summon + 10% chance increased.";

		shop_set_1_text.text = "Beginner set";
		shop_set_1_info_text.text = "Unlock all monster slots,\nResurrection Scroll +50";
		shop_set_2_text.text = "Intermediate set";
		shop_set_2_info_text.text = "Resurrection Scroll +200,\nGem +5000,\nFlag of Victory,\nStaff of the Soul";
		shop_set_3_text.text = "Advanced set";
		shop_set_3_info_text.text = "Resurrection Scroll +500,\nGem +10000,\nAncient Summon Book,\nThe Devil's Contract";

		//부활, 보석, 소환권(이름) 아이템 구매(이름)

		//부활
		revive_pop_text.text = shop_top_1_text.text;
		revive_1_text.text = "Buy 1";
		revive_10_text.text = "Buy 10";
		//보석
		gem_pop_text.text = shop_top_2_text.text;
		gem_pop_info_text.text = "Only one purchase per item is possible.";
		//소환권
		ticket_pop_text.text = shop_top_3_text.text;
		ticket_pop_now_text.text = "Lists you have.";
		ticket_1_text.text = "Normal";
		ticket_2_text.text = "Advanced";
		ticket_info_text.text = "Randomly summon monsters\nin the monster book.";
		//보너스 보물성자 구매 팝업
		bonus_pop_text.text = shop_ad_1_text.text;

		//상점 구매
		shop_pop_top_text.text = "Purchase items.";

		state_pop_item_text_1.text = shop_item_1_text.text;//승리의 깃발
		state_pop_item_text_2.text = shop_item_2_text.text;//영혼의 지팡이
		state_pop_item_text_3.text = shop_item_3_text.text;//고대의 소환서
		state_pop_item_text_4.text = shop_item_4_text.text;//악마의 계약서
		class_up_pop_text.text = "Would you like to continue?";

		shop_pop_set_1_name_text.text = shop_set_1_text.text;//초급 패키지
		shop_pop_set_2_name_text.text = shop_set_2_text.text;//중급
		shop_pop_set_3_name_text.text = shop_set_3_text.text;//고급
		shop_pop_set_1_1_name_text.text = "Unlock all monster slots";
		shop_pop_set_1_2_name_text.text = shop_top_1_text.text + " +50";//부활주문서
		shop_pop_set_2_1_name_text.text = shop_top_2_text.text + " +5000";//보석
		shop_pop_set_2_2_name_text.text = shop_top_1_text.text + " +200";//부활주문서
		shop_pop_set_2_3_name_text.text = shop_item_1_text.text;
		shop_pop_set_2_4_name_text.text = shop_item_2_text.text;
		shop_pop_set_3_1_name_text.text = shop_top_2_text.text + " +10000";
		shop_pop_set_3_2_name_text.text = shop_top_1_text.text + " +500";//부활주문서
		shop_pop_set_3_3_name_text.text = shop_item_3_text.text;
		shop_pop_set_3_4_name_text.text = shop_item_4_text.text;

		// Daily slots in English reuse the shop and ticket captions assigned above.
		daily_1_text.text = shop_top_1_text.text;
		daily_2_text.text = daily_1_text.text;
		daily_3_text.text = ticket_1_text.text;
		daily_4_text.text = shop_top_2_text.text;
		daily_5_text.text = ticket_2_text.text;
		daily_6_text.text = daily_1_text.text;
		daily_7_text.text = daily_4_text.text;
		daily_8_text.text = daily_3_text.text;
		daily_9_text.text = daily_4_text.text;
		daily_10_text.text = daily_5_text.text;
		// Log line only; it records which language method ran.
		print ("LANGUAGE_ENGLISH");
		// Persists "ENGLISH"; game_language_set takes the saved branch on the next launch.
		PlayerPrefs.SetString ("LANGUAGE_STRING", language_string);
	}

	/// <summary>
	/// Japanese counterpart of the other language methods, with the same assignment order and the
	/// same copies; it logs and saves the code at the end.
	/// </summary>
	public void text_japan_set()
	{
		// Code set before any label so later reads during the call see JAPAN.
		language_string = "JAPAN";
		//가이드
		text_monster_persent_text.text = "次の成功率";
		// Cache taken right after the Japanese caption is written.
		text_monster_persent_text_string = text_monster_persent_text.text;
		// This prompt contains a newline, so the gate label shows it on two lines.
		text_gate_first_text_string = "モンスターゲートをタップして\nモンスターを召喚してください！";
		daily_info_1_text.text = "毎日のボーナス";
		daily_info_2_text.text = "GMT時間あたり、00時に更新されます。";
		quit_text.text = "ゲームを終了したいですか？";
		option_cloud_text.text = "クラウドデータ";
		option_language_text.text = "言語設定";
		//메뉴
		munu_1_text.text = "モンスター";
		munu_2_text.text = "スキル";
		munu_3_text.text = "侵略";
		munu_4_text.text = "アリーナ";
		munu_5_text.text = "遺物";
		munu_6_text.text = "店";
		// Source for the registration and tutorial button copies further down.
		main_dispose_text.text = "戦闘配置";
		main_option_change_text.text = "変更";
		dps_info_2_text.text = "(秒あたりの平均ダメージ)";
		pop_invasion_bonus.text = "席を外しながら金を獲得しました!";
		daily_bonus_time_string = "次の補償までの残り時間 - ";
		slot_unlock_info_text.text = "モンスタースロットをオープンしますか?";

		//유물 슬롯
		artifact_slot_no_text.text = "空のスロットがありません!\n遺物を販売して、空のスロットにしてください.";
		//몬스터 슬롯
		player_no_pop_info_text.text = "次のステップのモンスター図鑑が必要です!\n侵略地図でモンスター図鑑を獲得してください!";
		player_monster_pop_info_text.text = "召喚できるモンスターはありません!";
		//클라우드 세이브
		cloud_save_text_1.text = "Googleのクラウドに\nデータを保存しますか?";
		cloud_save_text_2.text = "구Googleのクラウドから\nデータをロードしますか?";
		cloud_save_text_3.text = "データの保存状態を必ず!\n確認してください!";
		// Mirrors the save warning into the check label.
		cloud_data_chk_text.text = cloud_save_text_3.text;

		//몬스터옵션변경 팝업
		option_change_text.text = "モンスターの能力を変更しますか?";
		monster_sell_btn_text.text = "販売";
		need_gold_text.text = "消費ゴールド";
		monster_pop_change_text_1.text = "変更";
		monster_pop_change_text_2.text = monster_pop_change_text_1.text;
		monster_pop_change_text_3.text = monster_pop_change_text_1.text;
		monster_pop_change_text_4.text = monster_pop_change_text_1.text;
		monster_pop_change_text_5.text = monster_pop_change_text_1.text;
		monster_pop_change_text_6.text = monster_pop_change_text_1.text;
		monster_pop_change_text_7.text = monster_pop_change_text_1.text;
		monster_pop_change_text_8.text = monster_pop_change_text_1.text;
		// Copies main_dispose_text assigned above; the other slots copy the first.
		monster_pop_regist_btn_text_1.text = main_dispose_text.text;
		monster_pop_regist_btn_text_2.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_3.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_4.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_5.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_6.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_7.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_8.text = monster_pop_regist_btn_text_1.text;
		//소환사 승급
		player_state_left_text.text = "召喚確率\n攻撃力\n攻撃スピード\nクリティカル攻撃力\nクリティカル確率\nステージゴールド増加\nゴールド,ソウル変換増加\nモンスターのコスト削減\nスキルクールタイム減少";
		class_up_no_info.text = "プレイヤーの階級の上昇は\n50ステージの後に可能です！";
		class_up_ok_info.text = "すべてのモンスターとスキルが初期化され\nステージ1に戻ります！";
		class_up_gem_get_info.text = "宝石";
		class_up_main_text_only_gem = "宝石獲得";
		class_up_main_text_only_lvup = "プレイヤーのレベルアップ";
		class_up_main_text_classup = "プレイヤーのランク上昇!";
		//몬스터 도감
		library_text.text = "モンスター図鑑";
		library_info_text.text = "選択したモンスターを召喚するまでの金を消費します!";
		library_pop_sure_text.text = "召喚を続行しますか?";

		//스킬
		skill_set_info_pop_text.text = "공격에 따라 스킬 셋팅이 가능합니다.\n버튼을 눌러 스킬을 장착해주세요!";
		pop_monster_empty_slot_info.text = "召喚されたモンスターを\nここに取り付けることができます.";
		pop_skill_chk_text.text = "침략에 사용할 스킬을 장착해주세요.";
		//침략
		invasion_top_text.text = "毎分獲得資源";
		invasion_info_1_text.text = "侵略地図";
		invasion_info_2_text.text = "侵略に成功すると、ゴールドと\nモンスターソウルを60秒ごとに取得します.";
		invasion_pop_text.text = "侵略成功分間獲得資源";
		invasion_end_text.text = "地図画面に行きましょうか?";

		battle_point_info_text.text = "充電中";
		invasion_monster_pop_text.text = "新しいモンスター図鑑獲得が可能です!";
		invasion_zone_clear_text.text = "地域のすべての城をクリアしました!";

		//침략 탑
		invasion_tower_text_1.text = "無限の塔";
		invasion_tower_text_2.text = "1分間突破した高さに応じて報酬を受け取ります.";
		// Japanese floor suffix, stored statically.
		tower_floor_text = "階";
		//Invasion_player_lv_no_text, pvp_info_1_text, pvp_info_2_text, pvp_win_text, pvp_lose_text, pvp_award_text_1~6, battle_point_info_pvp_text
		invasion_player_lv_no_text.text = "プレイヤーのレベルが不足して!\n召喚士のランクを上げてください!";
		pvp_info_1_text.text = "リアルタイムマッチング";
		pvp_info_2_text.text = "ランダムプレイヤーと対戦します.\nより多くのダメージを与えたプレイヤーが勝利します!";
		pvp_win_text.text = "勝利!";
		pvp_lose_text.text = "敗北!";
		pvp_dis_text.text = "相手がゲームを離れました!";
		pvp_award_text_1.text = "復活魔法書";
		pvp_award_text_2.text = "宝石";
		pvp_award_text_3.text = pvp_award_text_1.text;
		pvp_award_text_4.text = pvp_award_text_2.text;
		pvp_award_text_5.text = pvp_award_text_1.text;
		pvp_award_text_6.text = pvp_award_text_2.text;
		// Arena charging caption copied from the invasion caption assigned above.
		battle_point_info_pvp_text.text = battle_point_info_text.text;

		pvp_player_wait_string = "...プレイヤーを待っています...";
		pvp_player_find_string = "プレーヤーが見つかりました!";

		//튜토리얼
		tutorial_text_1.text = string.Empty; // 상부 배너
		tutorial_text_2.text = "戦闘配置ボタンをタップして\nモンスタースロットを開きます.";
		tutorial_text_3.text = "モンスタースロットをタップして\n召喚されたモンスターを戦闘に配置します.";
		tutorial_text_4.text = "スロットに配置されたモンスターは\n自動的に攻撃します.";
		tutorial_text_5.text = "モンスター召喚、ボタンを\n使用してゴールド、ソウルに変換したり\n能力値を変更することができます.";
		tutorial_text_6.text = "最強のモンスターを召喚して自分だけの\n組み合わせを作ってみましょう!";
		tutorial_text_7.text = "もう一度タップすると、さらに強力なモンスターを召喚します.\nモンスター召喚成功確率を確認してください!";
		tutorial_btn_1_text.text = main_dispose_text.text;//전투배치
		tutorial_btn_2_text.text = main_option_change_text.text;//옵션변경
		tuto_gold_text.text = "ゴールド";
		//상점
		shop_top_1_text.text = "復活魔法書";
		shop_top_2_text.text = "宝石";
		shop_top_3_text.text = "召喚魔法書";
		// Button caption copied from the resurrection item name.
		revive_btn_text.text = shop_top_1_text.text;

		shop_ad_1_text.text = "宝箱";
		shop_ad_1_info_text.text = "ゴールド、ソウル、宝石を取得します.\n(ステージと比例する)";
		shop_ad_2_text.text = "パワーポーション";
		shop_ad_2_info_text.text = "10分間モンスターの攻撃力X2\n(侵略、アリーナを除く)";

		shop_item_1_text.text = "勝利の旗";
		shop_item_1_info_text.text = "占領地の資源獲得X2";
		shop_item_2_text.text = "魂の杖";
		shop_item_2_info_text.text = "モンスターゴールド、\nソウル変換獲得資源X2";
		shop_item_3_text.text = "古代の召喚書";
		shop_item_3_info_text.text = "1スターモンスターを\nこれ以上召喚していませ.";
		shop_item_4_text.text = "悪魔の契約";
		shop_item_4_info_text.text = "モンスター召喚+10%の確率の増加.";

		shop_set_1_text.text = "初級セット";
		shop_set_1_info_text.text = "全てのモンスタースロットのロックを解除,\n復活魔法書 +50";
		shop_set_2_text.text = "中級セット";
		shop_set_2_info_text.text = "復活魔法書 +200,\n宝石 +5000,\n勝利の旗,\n魂の杖";
		shop_set_3_text.text = "高級セット";
		shop_set_3_info_text.text = "復活魔法書 +500,\n宝石 +10000,\n古代の召喚書,\n悪魔の契約";

		//부활, 보석, 소환권(이름) 아이템 구매(이름)

		//부활
		revive_pop_text.text = shop_top_1_text.text;
		revive_1_text.text = "1個購入";
		revive_10_text.text = "10個購入";
		//보석
		gem_pop_text.text = shop_top_2_text.text;
		gem_pop_info_text.text = "項目ごとに1回のみ購入が可能です.";
		//소환권
		ticket_pop_text.text = shop_top_3_text.text;
		ticket_pop_now_text.text = "保有しているリスト";
		ticket_1_text.text = "一般的な";
		ticket_2_text.text = "高度な";
		ticket_info_text.text = "モンスター本に登録された\nモンスターの中でランダムに召喚します.";
		//보너스 보물성자 구매 팝업
		bonus_pop_text.text = shop_ad_1_text.text;

		//상점 구매
		shop_pop_top_text.text = "アイテム購入";

		state_pop_item_text_1.text = shop_item_1_text.text;//승리의 깃발
		state_pop_item_text_2.text = shop_item_2_text.text;//영혼의 지팡이
		state_pop_item_text_3.text = shop_item_3_text.text;//고대의 소환서
		state_pop_item_text_4.text = shop_item_4_text.text;//악마의 계약서
		class_up_pop_text.text = "続行しますか?";

		shop_pop_set_1_name_text.text = shop_set_1_text.text;//초급 패키지
		shop_pop_set_2_name_text.text = shop_set_2_text.text;//중급
		shop_pop_set_3_name_text.text = shop_set_3_text.text;//고급
		shop_pop_set_1_1_name_text.text = "全てのモンスター\nスロットのロックを解除";
		shop_pop_set_1_2_name_text.text = shop_top_1_text.text + " +50";//부활주문서
		shop_pop_set_2_1_name_text.text = shop_top_2_text.text + " +5000";//보석
		shop_pop_set_2_2_name_text.text = shop_top_1_text.text + " +200";//부활주문서
		shop_pop_set_2_3_name_text.text = shop_item_1_text.text;
		shop_pop_set_2_4_name_text.text = shop_item_2_text.text;
		shop_pop_set_3_1_name_text.text = shop_top_2_text.text + " +10000";
		shop_pop_set_3_2_name_text.text = shop_top_1_text.text + " +500";//부활주문서
		shop_pop_set_3_3_name_text.text = shop_item_3_text.text;
		shop_pop_set_3_4_name_text.text = shop_item_4_text.text;

		// Daily slot captions rebuilt from the Japanese shop and ticket names.
		daily_1_text.text = shop_top_1_text.text;
		daily_2_text.text = daily_1_text.text;
		daily_3_text.text = ticket_1_text.text;
		daily_4_text.text = shop_top_2_text.text;
		daily_5_text.text = ticket_2_text.text;
		daily_6_text.text = daily_1_text.text;
		daily_7_text.text = daily_4_text.text;
		daily_8_text.text = daily_3_text.text;
		daily_9_text.text = daily_4_text.text;
		daily_10_text.text = daily_5_text.text;
		// Log line identifying the language method that ran.
		print ("LANGUAGE_JAPAN");
		// Persists "JAPAN" for the next launch.
		PlayerPrefs.SetString ("LANGUAGE_STRING", language_string);
	}

	/// <summary>
	/// Simplified Chinese counterpart of the other language methods, with identical structure and
	/// copy order; it logs and saves the code at the end.
	/// </summary>
	public void text_china_set()
	{
		// Code set first; CHINA is the spelling every display method tests for.
		language_string = "CHINA";
		//가이드
		text_monster_persent_text.text = "下一个成功率";
		// Cache of the Chinese caption, used when monster_name_main_set restores it.
		text_monster_persent_text_string = text_monster_persent_text.text;
		// Cached gate prompt, shown later by game_language_set or gold_first.
		text_gate_first_text_string = "通过点击怪物门召唤怪物！";
		daily_info_1_text.text = "每日奖金";
		daily_info_2_text.text = "它将在格林尼治标准时间00:00更新。";
		quit_text.text = "你想结束比赛吗？";
		option_cloud_text.text = "数据保存";
		option_language_text.text = "语言设定";
		//메뉴
		munu_1_text.text = "怪物";
		munu_2_text.text = "技能";
		munu_3_text.text = "侵略";
		munu_4_text.text = "竞技场";
		munu_5_text.text = "神器";
		munu_6_text.text = "商店";
		// Source for the button copies further down in this method.
		main_dispose_text.text = "战斗布局";
		main_option_change_text.text = "变化";
		dps_info_2_text.text = "(每秒平均伤害)";
		pop_invasion_bonus.text = "游戏登录奖励!";
		daily_bonus_time_string = "剩余时间直到下一次补偿 - ";
		slot_unlock_info_text.text = "你想打开怪物插槽吗?";

		//유물 슬롯
		artifact_slot_no_text.text = "没有更多的空位!\n出售文物并将其作为空插槽.";
		//몬스터 슬롯
		player_no_pop_info_text.text = "你需要一个更高级别的怪物书!\n从入侵地图中获得怪物!";
		player_monster_pop_info_text.text = "没有更多的怪物召唤!";
		//클라우드 세이브
		cloud_save_text_1.text = "将数据保存到\nGoogle Cloud?";
		cloud_save_text_2.text = "您想从Google Cloud\n加载数据吗?";
		cloud_save_text_3.text = "请确保数据已保存!";
		// Check label mirrors the save warning.
		cloud_data_chk_text.text = cloud_save_text_3.text;

		//몬스터옵션변경 팝업
		option_change_text.text = "你想改变你的怪物能力吗?";
		monster_sell_btn_text.text = "出售";
		need_gold_text.text = "消耗黄金";
		monster_pop_change_text_1.text = "更改";
		monster_pop_change_text_2.text = monster_pop_change_text_1.text;
		monster_pop_change_text_3.text = monster_pop_change_text_1.text;
		monster_pop_change_text_4.text = monster_pop_change_text_1.text;
		monster_pop_change_text_5.text = monster_pop_change_text_1.text;
		monster_pop_change_text_6.text = monster_pop_change_text_1.text;
		monster_pop_change_text_7.text = monster_pop_change_text_1.text;
		monster_pop_change_text_8.text = monster_pop_change_text_1.text;
		// Copies the placement caption assigned above into the first registration button.
		monster_pop_regist_btn_text_1.text = main_dispose_text.text;
		monster_pop_regist_btn_text_2.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_3.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_4.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_5.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_6.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_7.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_8.text = monster_pop_regist_btn_text_1.text;
		//소환사 승급
		player_state_left_text.text = "召唤概率\n攻击力\n攻击速度\n致命伤害\n致命概率\n黄金增加(舞台)\n黄金/灵魂转换\n怪物成本降低\n降低技能冷却时间";
		class_up_no_info.text = "50个阶段后玩家的等级增加是可能的!";
		class_up_ok_info.text = "重置所有怪物和技能，然后返回第1阶段！";
		class_up_gem_get_info.text = "珠宝";
		class_up_main_text_only_gem = "珠宝收购";
		class_up_main_text_only_lvup = "玩家升级";
		class_up_main_text_classup = "排名正在上升!";
		//몬스터 도감
		library_text.text = "怪物书";
		library_info_text.text = "消耗黄金，直到你召唤一个选定的怪物!";
		library_pop_sure_text.text = "你想继续召唤吗?";

		//스킬
		skill_set_info_pop_text.text = "공격에 따라 스킬 셋팅이 가능합니다.\n버튼을 눌러 스킬을 장착해주세요!";
		pop_monster_empty_slot_info.text = "你可以将召唤怪物放在这里.";
		pop_skill_chk_text.text = "침략에 사용할 스킬을 장착해주세요.";
		//침략
		invasion_top_text.text = "每分钟获取资源";
		invasion_info_1_text.text = "入侵地图";
		invasion_info_2_text.text = "如果入侵成功，\n每60秒获得一次黄金，怪物灵魂.";
		invasion_pop_text.text = "成功入侵后每分钟获得的资源";
		invasion_end_text.text = "你想回到地图屏幕吗?";

		battle_point_info_text.text = "充电";
		invasion_monster_pop_text.text = "你可以获得新的怪物书!";
		invasion_zone_clear_text.text = "我击败了一个地区的所有城堡!";

		//침략 탑
		invasion_tower_text_1.text = "无限塔";
		invasion_tower_text_2.text = "攻击1分钟并获得奖励.";
		// Chinese floor suffix, stored statically.
		tower_floor_text = "楼";
		//Invasion_player_lv_no_text, pvp_info_1_text, pvp_info_2_text, pvp_win_text, pvp_lose_text, pvp_award_text_1~6, battle_point_info_pvp_text
		invasion_player_lv_no_text.text = "你需要提高你的球员评分!";
		pvp_info_1_text.text = "实时匹配";
		pvp_info_2_text.text = "与随机玩家决斗.\n造成更多伤害的玩家获胜!";
		pvp_win_text.text = "胜利!";
		pvp_lose_text.text = "我输了!";
		pvp_dis_text.text = "另一位玩家离开了游戏!";
		pvp_award_text_1.text = "复活魔法书";
		pvp_award_text_2.text = "宝石";
		pvp_award_text_3.text = pvp_award_text_1.text;
		pvp_award_text_4.text = pvp_award_text_2.text;
		pvp_award_text_5.text = pvp_award_text_1.text;
		pvp_award_text_6.text = pvp_award_text_2.text;
		// Copies the charging caption assigned above for the arena.
		battle_point_info_pvp_text.text = battle_point_info_text.text;

		pvp_player_wait_string = "...等待玩家...";
		pvp_player_find_string = "找到了玩家!";

		//튜토리얼
		tutorial_text_1.text = string.Empty; // 상부 배너
		tutorial_text_2.text = "点击战斗位置按钮以打开怪物插槽.";
		tutorial_text_3.text = "点击怪物插槽将召唤的怪物放入战斗中.";
		tutorial_text_4.text = "슬放置在插槽中的怪物会自动攻击.";
		tutorial_text_5.text = "召唤怪物后，您可以将其转换为\n金币，灵魂，或使用按钮更改能力值.";
		tutorial_text_6.text = "召唤最强壮的怪物并创造自己的组合!";
		tutorial_text_7.text = "再次点击以召唤更强大的怪物.\n检查怪物召唤的成功率!";
		tutorial_btn_1_text.text = main_dispose_text.text;//전투배치
		tutorial_btn_2_text.text = main_option_change_text.text;//옵션변경
		tuto_gold_text.text = "金币";
		//상점
		shop_top_1_text.text = "复活法术书";
		shop_top_2_text.text = "珠宝";
		shop_top_3_text.text = "召唤法术书";
		// Resurrection button caption follows the shop name.
		revive_btn_text.text = shop_top_1_text.text;

		shop_ad_1_text.text = "宝箱";
		shop_ad_1_info_text.text = "获得金子，灵魂，珠宝.\n(阶段越高，增幅越大)";
		shop_ad_2_text.text = "大功率药水";
		shop_ad_2_info_text.text = "怪物伤害10分钟X2\n(除了入侵，竞技场)";

		shop_item_1_text.text = "胜利的旗帜";
		shop_item_1_info_text.text = "获取被占领土的资源X2.";
		shop_item_2_text.text = "灵魂的工作人员";
		shop_item_2_info_text.text = "怪物黄金，灵魂转换获取资源X2.";
		shop_item_3_text.text = "古代召唤书";
		shop_item_3_info_text.text = "一星级怪物不再召唤.";
		shop_item_4_text.text = "魔鬼的契约";
		shop_item_4_info_text.text = "怪物召唤+10%几率增加.";

		shop_set_1_text.text = "初学者集";
		shop_set_1_info_text.text = "解锁所有怪物插槽,\n复活法术书 +50";
		shop_set_2_text.text = "中级集";
		shop_set_2_info_text.text = "复活法术书 +200,\n珠宝 +5000,\n胜利的旗帜,\n灵魂的工作人员";
		shop_set_3_text.text = "高级集";
		shop_set_3_info_text.text = "复活法术书 +500,\n珠宝 +10000,\n古代召唤书,\n魔鬼的契约";

		//부활, 보석, 소환권(이름) 아이템 구매(이름)

		//부활
		revive_pop_text.text = shop_top_1_text.text;
		revive_1_text.text = "买1";
		revive_10_text.text = "买10";
		//보석
		gem_pop_text.text = shop_top_2_text.text;
		gem_pop_info_text.text = "每件商品只能购买一件.";
		//소환권
		ticket_pop_text.text = shop_top_3_text.text;
		ticket_pop_now_text.text = "列出你有";
		ticket_1_text.text = "一般书籍";
		ticket_2_text.text = "高级书籍";
		ticket_info_text.text = "随机召唤怪物书中的怪物.";
		//보너스 보물성자 구매 팝업
		bonus_pop_text.text = shop_ad_1_text.text;

		//상점 구매
		shop_pop_top_text.text = "购买物品";

		state_pop_item_text_1.text = shop_item_1_text.text;//승리의 깃발
		state_pop_item_text_2.text = shop_item_2_text.text;//영혼의 지팡이
		state_pop_item_text_3.text = shop_item_3_text.text;//고대의 소환서
		state_pop_item_text_4.text = shop_item_4_text.text;//악마의 계약서
		class_up_pop_text.text = "你想继续吗?";

		shop_pop_set_1_name_text.text = shop_set_1_text.text;//초급 패키지
		shop_pop_set_2_name_text.text = shop_set_2_text.text;//중급
		shop_pop_set_3_name_text.text = shop_set_3_text.text;//고급
		shop_pop_set_1_1_name_text.text = "解锁所有怪物插槽";
		shop_pop_set_1_2_name_text.text = shop_top_1_text.text + " +50";//부활주문서
		shop_pop_set_2_1_name_text.text = shop_top_2_text.text + " +5000";//보석
		shop_pop_set_2_2_name_text.text = shop_top_1_text.text + " +200";//부활주문서
		shop_pop_set_2_3_name_text.text = shop_item_1_text.text;
		shop_pop_set_2_4_name_text.text = shop_item_2_text.text;
		shop_pop_set_3_1_name_text.text = shop_top_2_text.text + " +10000";
		shop_pop_set_3_2_name_text.text = shop_top_1_text.text + " +500";//부활주문서
		shop_pop_set_3_3_name_text.text = shop_item_3_text.text;
		shop_pop_set_3_4_name_text.text = shop_item_4_text.text;

		// Daily slots reuse the Chinese shop and ticket captions.
		daily_1_text.text = shop_top_1_text.text;
		daily_2_text.text = daily_1_text.text;
		daily_3_text.text = ticket_1_text.text;
		daily_4_text.text = shop_top_2_text.text;
		daily_5_text.text = ticket_2_text.text;
		daily_6_text.text = daily_1_text.text;
		daily_7_text.text = daily_4_text.text;
		daily_8_text.text = daily_3_text.text;
		daily_9_text.text = daily_4_text.text;
		daily_10_text.text = daily_5_text.text;
		// Log line naming the method that ran.
		print ("LANGUAGE_CHINA");
		// Persists "CHINA" so the next launch restores it.
		PlayerPrefs.SetString ("LANGUAGE_STRING", language_string);
	}

	/// <summary>
	/// Traditional Chinese counterpart of the other language methods, same structure and order; it
	/// logs and saves the code at the end.
	/// </summary>
	public void text_taiwan_set()
	{
		// TAIWAN is the spelling every display method compares against.
		language_string = "TAIWAN";
		//가이드
		text_monster_persent_text.text = "下一個成功率";
		// Cache of the caption just written, restored later by monster_name_main_set.
		text_monster_persent_text_string = text_monster_persent_text.text;
		// Cached gate prompt, not shown by this method.
		text_gate_first_text_string = "通過點擊怪物門召喚怪物！";
		daily_info_1_text.text = "每日獎金";
		daily_info_2_text.text = "它將在格林尼治標準時間00:00更新。";
		quit_text.text = "你想結束比賽嗎？";
		option_cloud_text.text = "數據保存";
		option_language_text.text = "語言設定";
		//메뉴
		munu_1_text.text = "怪物";
		munu_2_text.text = "技能";
		munu_3_text.text = "侵略";
		munu_4_text.text = "競技場";
		munu_5_text.text = "神器";
		munu_6_text.text = "商店";
		// Source for the registration and tutorial button copies below.
		main_dispose_text.text = "戰鬥佈局";
		main_option_change_text.text = "變化";
		dps_info_2_text.text = "(每秒平均傷害)";
		pop_invasion_bonus.text = "遊戲登錄獎勵!";
		daily_bonus_time_string = "剩餘時間直到下一次補償 - ";
		slot_unlock_info_text.text = "你想打開怪物插槽嗎?";

		//유물 슬롯
		artifact_slot_no_text.text = "沒有更多的空位!\n出售文物並將其作為空插槽.";
		//몬스터 슬롯
		player_no_pop_info_text.text = "你需要一個更高級別的怪物書!\n從入侵地圖中獲得怪物!";
		player_monster_pop_info_text.text = "沒有更多的怪物召喚!";
		//클라우드 세이브
		cloud_save_text_1.text = "將數據保存到\nGoogle Cloud?";
		cloud_save_text_2.text = "您想從Google Cloud\n加載數據嗎?";
		cloud_save_text_3.text = "請確保數據已保存!";
		// Check label mirrors the save warning.
		cloud_data_chk_text.text = cloud_save_text_3.text;

		//몬스터옵션변경 팝업
		option_change_text.text = "你想改變你的怪物能力嗎?";
		monster_sell_btn_text.text = "出售";
		need_gold_text.text = "消耗黃金";
		monster_pop_change_text_1.text = "更改";
		monster_pop_change_text_2.text = monster_pop_change_text_1.text;
		monster_pop_change_text_3.text = monster_pop_change_text_1.text;
		monster_pop_change_text_4.text = monster_pop_change_text_1.text;
		monster_pop_change_text_5.text = monster_pop_change_text_1.text;
		monster_pop_change_text_6.text = monster_pop_change_text_1.text;
		monster_pop_change_text_7.text = monster_pop_change_text_1.text;
		monster_pop_change_text_8.text = monster_pop_change_text_1.text;
		// First registration button copies the placement caption; the others copy it in turn.
		monster_pop_regist_btn_text_1.text = main_dispose_text.text;
		monster_pop_regist_btn_text_2.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_3.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_4.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_5.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_6.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_7.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_8.text = monster_pop_regist_btn_text_1.text;
		//소환사 승급
		player_state_left_text.text = "召喚概率\n攻擊力\n攻擊速度\n致命傷害\n致命概率\n黃金增加(舞台)\n黃金/靈魂轉換\n怪物成本降低\n降低技能冷卻時間";
		class_up_no_info.text = "50個階段後玩家的等級增加是可能的!";
		class_up_ok_info.text = "重置所有怪物和技能，然後返回第1階段!";
		class_up_gem_get_info.text = "珠寶";
		class_up_main_text_only_gem = "珠寶收購";
		class_up_main_text_only_lvup = "玩家升級";
		class_up_main_text_classup = "排名正在上升!";
		//몬스터 도감
		library_text.text = "怪物書";
		library_info_text.text = "消耗黃金，直到你召喚一個選定的怪物!";
		library_pop_sure_text.text = "你想繼續召喚嗎?";

		//스킬
		skill_set_info_pop_text.text = "공격에 따라 스킬 셋팅이 가능합니다.\n버튼을 눌러 스킬을 장착해주세요!";
		pop_monster_empty_slot_info.text = "你可以將召喚怪物放在這裡.";
		pop_skill_chk_text.text = "침략에 사용할 스킬을 장착해주세요.";
		//침략
		invasion_top_text.text = "每分鐘獲取資源";
		invasion_info_1_text.text = "入侵地圖";
		invasion_info_2_text.text = "如果入侵成功，\n每60秒獲得一次黃金，怪物靈魂.";
		invasion_pop_text.text = "成功入侵後每分鐘獲得的資源";
		invasion_end_text.text = "你想回到地圖屏幕嗎?";

		battle_point_info_text.text = "充電";
		invasion_monster_pop_text.text = "你可以獲得新的怪物書!";
		invasion_zone_clear_text.text = "我擊敗了一個地區的所有城堡!";

		//침략 탑
		invasion_tower_text_1.text = "無限塔";
		invasion_tower_text_2.text = "攻擊1分鐘並獲得獎勵.";
		// Traditional Chinese floor suffix, stored statically.
		tower_floor_text = "樓";
		//Invasion_player_lv_no_text, pvp_info_1_text, pvp_info_2_text, pvp_win_text, pvp_lose_text, pvp_award_text_1~6, battle_point_info_pvp_text
		invasion_player_lv_no_text.text = "你需要提高你的球員評分!";
		pvp_info_1_text.text = "實時匹配";
		pvp_info_2_text.text = "與隨機玩家決鬥.\n造成更多傷害的玩家獲勝!";
		pvp_win_text.text = "勝利!";
		pvp_lose_text.text = "我輸了!";
		pvp_dis_text.text = "另一位玩家離開了遊戲!";
		pvp_award_text_1.text = "復活魔法書";
		pvp_award_text_2.text = "寶石";
		pvp_award_text_3.text = pvp_award_text_1.text;
		pvp_award_text_4.text = pvp_award_text_2.text;
		pvp_award_text_5.text = pvp_award_text_1.text;
		pvp_award_text_6.text = pvp_award_text_2.text;
		// Arena charging caption copied from the invasion caption.
		battle_point_info_pvp_text.text = battle_point_info_text.text;

		pvp_player_wait_string = "...等待玩家...";
		pvp_player_find_string = "找到了玩家!";

		//튜토리얼
		tutorial_text_1.text = string.Empty; // 상부 배너
		tutorial_text_2.text = "點擊戰鬥位置按鈕以打開怪物插槽.";
		tutorial_text_3.text = "點擊怪物插槽將召喚的怪物放入戰鬥中.";
		tutorial_text_4.text = "放置在插槽中的怪物會自動攻擊.";
		tutorial_text_5.text = "召喚怪物後，您可以將其轉換為\n金幣，靈魂，或使用按鈕更改能力值.";
		tutorial_text_6.text = "召喚最強壯的怪物並創造自己的組合!";
		tutorial_text_7.text = "再次點擊以召喚更強大的怪物.\n檢查怪物召喚的成功率!";
		tutorial_btn_1_text.text = main_dispose_text.text;//전투배치
		tutorial_btn_2_text.text = main_option_change_text.text;//옵션변경
		tuto_gold_text.text = "金幣";
		//상점
		shop_top_1_text.text = "復活法術書";
		shop_top_2_text.text = "珠寶";
		shop_top_3_text.text = "召喚法術書";
		// Resurrection button follows the shop caption just assigned.
		revive_btn_text.text = shop_top_1_text.text;

		shop_ad_1_text.text = "寶箱";
		shop_ad_1_info_text.text = "獲得金子，靈魂，珠寶.\n(階段越高，增幅越大)";
		shop_ad_2_text.text = "大功率藥水";
		shop_ad_2_info_text.text = "怪物傷害10分鐘X2\n(除了入侵，競技場)";

		shop_item_1_text.text = "勝利的旗幟";
		shop_item_1_info_text.text = "獲取被佔領土的資源X2.";
		shop_item_2_text.text = "靈魂的工作人員";
		shop_item_2_info_text.text = "怪物黃金，靈魂轉換獲取資源X2.";
		shop_item_3_text.text = "古代召喚書";
		shop_item_3_info_text.text = "一星級怪物不再召喚.";
		shop_item_4_text.text = "魔鬼的契約";
		shop_item_4_info_text.text = "怪物召喚+10%機率增加.";

		shop_set_1_text.text = "初學者集";
		shop_set_1_info_text.text = "解鎖所有怪物插槽,\n復活法術書 +50";
		shop_set_2_text.text = "中級集";
		shop_set_2_info_text.text = "復活法術書 +200,\n珠寶 +5000,\n勝利的旗幟,\n靈魂的工作人員";
		shop_set_3_text.text = "高級集";
		shop_set_3_info_text.text = "復活法術書 +500,\n珠寶 +10000,\n古代召喚書,\n魔鬼的契約";

		//부활, 보석, 소환권(이름) 아이템 구매(이름)

		//부활
		revive_pop_text.text = shop_top_1_text.text;
		revive_1_text.text = "買1";
		revive_10_text.text = "買10";
		//보석
		gem_pop_text.text = shop_top_2_text.text;
		gem_pop_info_text.text = "每件商品只能購買一件.";
		//소환권
		ticket_pop_text.text = shop_top_3_text.text;
		ticket_pop_now_text.text = "列出你有";
		ticket_1_text.text = "一般書籍";
		ticket_2_text.text = "高級書籍";
		ticket_info_text.text = "隨機召喚怪物書中的怪物.";
		//보너스 보물성자 구매 팝업
		bonus_pop_text.text = shop_ad_1_text.text;

		//상점 구매
		shop_pop_top_text.text = "購買物品";

		state_pop_item_text_1.text = shop_item_1_text.text;//승리의 깃발
		state_pop_item_text_2.text = shop_item_2_text.text;//영혼의 지팡이
		state_pop_item_text_3.text = shop_item_3_text.text;//고대의 소환서
		state_pop_item_text_4.text = shop_item_4_text.text;//악마의 계약서
		class_up_pop_text.text = "你想繼續嗎?";

		shop_pop_set_1_name_text.text = shop_set_1_text.text;//초급 패키지
		shop_pop_set_2_name_text.text = shop_set_2_text.text;//중급
		shop_pop_set_3_name_text.text = shop_set_3_text.text;//고급
		shop_pop_set_1_1_name_text.text = "解鎖所有怪物插槽";
		shop_pop_set_1_2_name_text.text = shop_top_1_text.text + " +50";//부활주문서
		shop_pop_set_2_1_name_text.text = shop_top_2_text.text + " +5000";//보석
		shop_pop_set_2_2_name_text.text = shop_top_1_text.text + " +200";//부활주문서
		shop_pop_set_2_3_name_text.text = shop_item_1_text.text;
		shop_pop_set_2_4_name_text.text = shop_item_2_text.text;
		shop_pop_set_3_1_name_text.text = shop_top_2_text.text + " +10000";
		shop_pop_set_3_2_name_text.text = shop_top_1_text.text + " +500";//부활주문서
		shop_pop_set_3_3_name_text.text = shop_item_3_text.text;
		shop_pop_set_3_4_name_text.text = shop_item_4_text.text;

		// Daily slots reuse the shop and ticket captions in the same pattern as the other
		// languages.
		daily_1_text.text = shop_top_1_text.text;
		daily_2_text.text = daily_1_text.text;
		daily_3_text.text = ticket_1_text.text;
		daily_4_text.text = shop_top_2_text.text;
		daily_5_text.text = ticket_2_text.text;
		daily_6_text.text = daily_1_text.text;
		daily_7_text.text = daily_4_text.text;
		daily_8_text.text = daily_3_text.text;
		daily_9_text.text = daily_4_text.text;
		daily_10_text.text = daily_5_text.text;
		// Log line naming the method that ran.
		print ("LANGUAGE_TAIWAN");
		// Persists "TAIWAN" for the next launch.
		PlayerPrefs.SetString ("LANGUAGE_STRING", language_string);
	}

	/// <summary>
	/// Russian counterpart of the other language methods; the code is spelled RUSIA here and in
	/// every comparison, so that spelling must be kept everywhere. It logs and saves the code at
	/// the end.
	/// </summary>
	public void text_rusia_set()
	{
		// Code set first so the display methods pick the RUSIA branches.
		language_string = "RUSIA";
		//가이드
		text_monster_persent_text.text = "Следующий показатель успеха";
		// Cache of the Russian caption, restored after a failure or reset.
		text_monster_persent_text_string = text_monster_persent_text.text;
		// Cached gate prompt, shown later by game_language_set or gold_first.
		text_gate_first_text_string = "Призовите монстров, нажав на монстровские ворота!";
		daily_info_1_text.text = "Дневной бонус";
		daily_info_2_text.text = "Он будет обновлен в 00:00 GMT.";
		quit_text.text = "Вы хотите закончить игру?";
		option_cloud_text.text = "данные облака Google";
		option_language_text.text = "настройка языка";
		//메뉴
		munu_1_text.text = "Mонстр";
		munu_2_text.text = "Умение";
		munu_3_text.text = "нашествие";
		munu_4_text.text = "арена";
		munu_5_text.text = "Артефакт";
		munu_6_text.text = "Магазин";
		// Source for the registration and tutorial button copies below.
		main_dispose_text.text = "принимать";
		main_option_change_text.text = "менять";
		dps_info_2_text.text = "(Средний урон в секунду)";
		pop_invasion_bonus.text = "Награда за доступ к игре!";
		daily_bonus_time_string = "Оставшееся время до следующего бонуса - ";
		slot_unlock_info_text.text = "Хотите открыть слот монстра?";

		//유물 슬롯
		artifact_slot_no_text.text = "Нет больше пустых слотов!\nПродавайте артефакты и делайте из них пустые слоты.";
		//몬스터 슬롯
		player_no_pop_info_text.text = "Вам нужна книга монстров следующего уровня!\nЗарабатывайте монстров от вторжения!";
		player_monster_pop_info_text.text = "Нет больше монстров для призыва!";
		//클라우드 세이브
		cloud_save_text_1.text = "Сохранить данные в\nGoogle Cloud?";
		cloud_save_text_2.text = "Хотите загрузить данные из \nGoogle Cloud?";
		cloud_save_text_3.text = "Пожалуйста, убедитесь,\nчто данные сохранены!";
		// Check label mirrors the save warning.
		cloud_data_chk_text.text = cloud_save_text_3.text;

		//몬스터옵션변경 팝업
		option_change_text.text = "Хотели бы вы изменить свою способность монстра?";
		monster_sell_btn_text.text = "Продажа";
		need_gold_text.text = "потребление";
		monster_pop_change_text_1.text = "Изменить";
		monster_pop_change_text_2.text = monster_pop_change_text_1.text;
		monster_pop_change_text_3.text = monster_pop_change_text_1.text;
		monster_pop_change_text_4.text = monster_pop_change_text_1.text;
		monster_pop_change_text_5.text = monster_pop_change_text_1.text;
		monster_pop_change_text_6.text = monster_pop_change_text_1.text;
		monster_pop_change_text_7.text = monster_pop_change_text_1.text;
		monster_pop_change_text_8.text = monster_pop_change_text_1.text;
		// Copies the placement caption into the first registration button; slots 2 to 8 copy that
		// one.
		monster_pop_regist_btn_text_1.text = main_dispose_text.text;
		monster_pop_regist_btn_text_2.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_3.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_4.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_5.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_6.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_7.text = monster_pop_regist_btn_text_1.text;
		monster_pop_regist_btn_text_8.text = monster_pop_regist_btn_text_1.text;
		//소환사 승급
		player_state_left_text.text = "Вероятность вызова\nСила атаки\nСкорость атаки\nКритический урон\nКритическая Вероятность урон\nувеличение золота(этап)\nконверсии Золото,души\nСнижение стоимости монстров\nУменьшено время умений";
		class_up_no_info.text = "Повышение ранга игрока возможно после 50 этапов!";
		class_up_ok_info.text = "Все монстры и навыки сбрасываются, и вы возвращаетесь к этапу 1!";
		class_up_gem_get_info.text = "Cамоцвет";
		class_up_main_text_only_gem = "Заработай самоцвет";
		class_up_main_text_only_lvup = "Уровень игрока повышен";
		class_up_main_text_classup = "Ранг игрока растет!";
		//몬스터 도감
		library_text.text = "Книга монстров";
		library_info_text.text = "Потребляйте золото, пока не вызовете выбранного монстра!";
		library_pop_sure_text.text = "Призвать монстра?";

		//스킬
		skill_set_info_pop_text.text = "공격에 따라 스킬 셋팅이 가능합니다.\n버튼을 눌러 스킬을 장착해주세요!";
		pop_monster_empty_slot_info.text = "Вы можете разместить призванного монстра здесь.";
		pop_skill_chk_text.text = "침략에 사용할 스킬을 장착해주세요.";
		//침략
		invasion_top_text.text = "Приобретение ресурсов в минуту";
		invasion_info_1_text.text = "Карта вторжения";
		invasion_info_2_text.text = "Если вторжение успешно, Золото\nи Душа Монстра приобретаются каждые 60 секунд.";
		invasion_pop_text.text = "Приобретенные ресурсы за минуту, когда атака успешна.";
		invasion_end_text.text = "Вы хотите вернуться на экран карты?";

		battle_point_info_text.text = "Зарядка";
		invasion_monster_pop_text.text = "Новая книга монстров может быть получена!";
		invasion_zone_clear_text.text = "Вы завершили все атаки в одной области!";

		//침략 탑
		invasion_tower_text_1.text = "Башня Бесконечности";
		invasion_tower_text_2.text = "Атакуйте в течение 1 минуты и получите вознаграждение.";
		// Russian floor suffix, stored statically.
		tower_floor_text = "этаж";
		//Invasion_player_lv_no_text, pvp_info_1_text, pvp_info_2_text, pvp_win_text, pvp_lose_text, pvp_award_text_1~6, battle_point_info_pvp_text
		invasion_player_lv_no_text.text = "Уровень игрока низкий!\nПожалуйста, поднимите звание призывателя!";
		pvp_info_1_text.text = "уэль в реальном времени";
		pvp_info_2_text.text = "Дуэль со случайными игроками.\nИгрок, нанесший больше урона, выигрывает!";
		pvp_win_text.text = "Победа!";
		pvp_lose_text.text = "Я проиграл!";
		pvp_dis_text.text = "Другой игрок покинул игру!";
		pvp_award_text_1.text = "Воскрешение";
		pvp_award_text_2.text = "ромб";
		pvp_award_text_3.text = pvp_award_text_1.text;
		pvp_award_text_4.text = pvp_award_text_2.text;
		pvp_award_text_5.text = pvp_award_text_1.text;
		pvp_award_text_6.text = pvp_award_text_2.text;
		// Arena charging caption copied from the invasion caption.
		battle_point_info_pvp_text.text = battle_point_info_text.text;

		pvp_player_wait_string = "...В ожидании игрока...";
		pvp_player_find_string = "Нашел плеер!";

		//튜토리얼
		tutorial_text_1.text = string.Empty; // 상부 배너
		tutorial_text_2.text = "Нажмите кнопку размещения битвы, чтобы открыть слот монстра.";
		tutorial_text_3.text = "Нажмите на слот монстра, чтобы разместить вызванного монстра в битве.";
		tutorial_text_4.text = "Монстры, помещенные в слот, будут автоматически атаковать.";
		tutorial_text_5.text = "После призыва монстра вы можете конвертировать его в золото, душу или изменить значение способности с помощью кнопки.";
		tutorial_text_6.text = "Призыв сильнейшего монстра и создать свою собственную комбинацию!";
		tutorial_text_7.text = "Нажмите еще раз, чтобы вызвать более мощных монстров.\nПроверьте успешность призыва монстра!";
		tutorial_btn_1_text.text = main_dispose_text.text;//전투배치
		tutorial_btn_2_text.text = main_option_change_text.text;//옵션변경
		tuto_gold_text.text = "золото";
		//상점
		shop_top_1_text.text = "Воскресенские книги.";
		shop_top_2_text.text = "Алмазные";
		shop_top_3_text.text = "Монстр книга";
		// Resurrection button follows the shop caption just assigned.
		revive_btn_text.text = shop_top_1_text.text;

		shop_ad_1_text.text = "Сундук с сокровищами";
		shop_ad_1_info_text.text = "Золото, Душа и Драгоценный камень.\n(Чем выше уровень, тем больше увеличение)";
		shop_ad_2_text.text = "Зелье силы";
		shop_ad_2_info_text.text = "Урон монстра за 10 минут X2\n(Кроме вторжения, арена)";

		shop_item_1_text.text = "Флаг Победы";
		shop_item_1_info_text.text = "Приобретение ресурсов на оккупированных территориях X2.";
		shop_item_2_text.text = "Посох души";
		shop_item_2_info_text.text = "Монстры золотые монеты, соул Х2 ресурсы приобретения конверсии.";
		shop_item_3_text.text = "Книга Древнего";
		shop_item_3_info_text.text = "1 Звездный монстр больше не вызывается.";
		shop_item_4_text.text = "Контракт дьявола";
		shop_item_4_info_text.text = "Призыв монстров + 10% шанс увеличени.";

		shop_set_1_text.text = "Набор для начинающих";
		shop_set_1_info_text.text = "Разблокировать все слоты монстров,\nВоскресенские книги +50";
		shop_set_2_text.text = "Промежуточный набор";
		shop_set_2_info_text.text = "Воскресенские книги +200,\nАлмазные +5000,\nФлаг Победы,\nПосох души";
		shop_set_3_text.text = "Расширенный набор";
		shop_set_3_info_text.text = "Воскресенские книги +500,\nАлмазные +10000,\nКнига Древнего,\nКонтракт дьявола";

		//부활, 보석, 소환권(이름) 아이템 구매(이름)

		//부활
		revive_pop_text.text = shop_top_1_text.text;
		revive_1_text.text = "Купить 1";
		revive_10_text.text = "Купить 10";
		//보석
		gem_pop_text.text = shop_top_2_text.text;
		gem_pop_info_text.text = "Возможна только одна покупка за единицу.";
		//소환권
		ticket_pop_text.text = shop_top_3_text.text;
		ticket_pop_now_text.text = "Списки у вас есть";
		ticket_1_text.text = "Случайная книга";
		ticket_2_text.text = "Продвинутая книга";
		ticket_info_text.text = "Монстр Призывает случайным образом из зарегистрированных монстров в книге.";
		//보너스 보물성자 구매 팝업
		bonus_pop_text.text = shop_ad_1_text.text;

		//상점 구매
		shop_pop_top_text.text = "Покупка предметов";

		state_pop_item_text_1.text = shop_item_1_text.text;//승리의 깃발
		state_pop_item_text_2.text = shop_item_2_text.text;//영혼의 지팡이
		state_pop_item_text_3.text = shop_item_3_text.text;//고대의 소환서
		state_pop_item_text_4.text = shop_item_4_text.text;//악마의 계약서
		class_up_pop_text.text = "Вы хотите продолжить?";

		shop_pop_set_1_name_text.text = shop_set_1_text.text;//초급 패키지
		shop_pop_set_2_name_text.text = shop_set_2_text.text;//중급
		shop_pop_set_3_name_text.text = shop_set_3_text.text;//고급
		shop_pop_set_1_1_name_text.text = "Разблокировать все слоты монстров";
		shop_pop_set_1_2_name_text.text = shop_top_1_text.text + " +50";//부활주문서
		shop_pop_set_2_1_name_text.text = shop_top_2_text.text + " +5000";//보석
		shop_pop_set_2_2_name_text.text = shop_top_1_text.text + " +200";//부활주문서
		shop_pop_set_2_3_name_text.text = shop_item_1_text.text;
		shop_pop_set_2_4_name_text.text = shop_item_2_text.text;
		shop_pop_set_3_1_name_text.text = shop_top_2_text.text + " +10000";
		shop_pop_set_3_2_name_text.text = shop_top_1_text.text + " +500";//부활주문서
		shop_pop_set_3_3_name_text.text = shop_item_3_text.text;
		shop_pop_set_3_4_name_text.text = shop_item_4_text.text;

		// Daily slots reuse the Russian shop and ticket captions.
		daily_1_text.text = shop_top_1_text.text;
		daily_2_text.text = daily_1_text.text;
		daily_3_text.text = ticket_1_text.text;
		daily_4_text.text = shop_top_2_text.text;
		daily_5_text.text = ticket_2_text.text;
		daily_6_text.text = daily_1_text.text;
		daily_7_text.text = daily_4_text.text;
		daily_8_text.text = daily_3_text.text;
		daily_9_text.text = daily_4_text.text;
		daily_10_text.text = daily_5_text.text;
		// Log line naming the method that ran.
		print ("LANGUAGE_RUSIA");
		// Persists "RUSIA", so game_language_set takes the saved branch next time.
		PlayerPrefs.SetString ("LANGUAGE_STRING", language_string);
	}
}
