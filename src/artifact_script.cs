/*
 * Manages a seven-slot artifact inventory that is persisted as one 21-character string, three
 * characters per slot. artifact_all_set parses that string from game_manager_script, rebuilds the
 * static bonus totals through artifact_bonus_set and fills each slot's UI through
 * artifact_slot_set. Rolling, selling and upgrading each edit the per-slot strings, rebuild
 * artifact_save_string, call artifact_all_set and write the string to PlayerPrefs. Rolling runs as
 * a chain: artifact_pop_open checks gems and free slots, artifact_get_btn_click pays and calls
 * artifact_dice_get, and dice_start_corou animates the result before artifact_new_set stores it.
 * Coroutines handle the timed visuals, such as the dice frames, the fades, the gem-shortage flash
 * and the sell-price float.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Each slot record is a letter a to l for the artifact kind, a star digit 1 to 5 and a level digit
/// 0 to 9, with "000" meaning the slot is empty; for example "c31" is a three-star kind c at level
/// digit 1, shown as Lv.2.
/// </summary>
public class artifact_script : MonoBehaviour
{
	/// <summary>
	/// Root object of the artifact screen, toggled by canvas_artifact_open and
	/// canvas_artifact_close.
	/// </summary>
	public GameObject canvas_artifact;
	/// <summary>
	/// Working copies of the seven three-character slot records, cut from
	/// game_manager_script.artifact_save_string by artifact_all_set and edited in place by roll,
	/// sell and upgrade before being joined back.
	/// </summary>
	string artifact_slot_1_string, artifact_slot_2_string, artifact_slot_3_string, artifact_slot_4_string, artifact_slot_5_string;
	string artifact_slot_6_string, artifact_slot_7_string;
	string select_artifact_what; int select_slot_what;

	//유물세팅
	public static float artifact_atk_bonus, artifact_speed_bonus, artifact_criatk_bonus, artifact_crirate_bonus;
	/// <summary>
	/// These statics, together with the four declared just above, are zeroed and re-summed over
	/// every filled slot on each artifact_all_set call, so they always reflect the current slots
	/// rather than accumulating across refreshes.
	/// </summary>
	public static float artifact_gold_bonus, artifact_soul_bonus, artifact_summon_bonus, artifact_skill_time_bonus;
	/// <summary>
	/// Bonus added per level digit for single-stat kinds a to g and l, assigned in Start; for
	/// example kind a gains 20 per level digit.
	/// </summary>
	float artifact_atk_bonus_lv_increase, artifact_speed_bonus_lv_increase, artifact_criatk_bonus_lv_increase, artifact_crirate_bonus_lv_increase;
	float artifact_gold_bonus_lv_increase, artifact_soul_bonus_lv_increase, artifact_summon_bonus_lv_increase, artifact_skill_time_bonus_lv_increase;
    /// <summary>
    /// Smaller per-level steps used by the two-stat kinds h, i, j and k, which raise two totals at
    /// once; for example h adds 10 attack and 0.05 speed per level digit.
    /// </summary>
    float artifact_atk_bonus_lv_increase_2, artifact_speed_bonus_lv_increase_2, artifact_criatk_bonus_lv_increase_2, artifact_crirate_bonus_lv_increase_2;
    float artifact_gold_bonus_lv_increase_2, artifact_soul_bonus_lv_increase_2;

    //유물 슬롯 세팅
    public GameObject artifact_slot_hide_obj_1, artifact_slot_hide_obj_2, artifact_slot_hide_obj_3, artifact_slot_hide_obj_4, artifact_slot_hide_obj_5;
	/// <summary>
	/// Each hide object covers its slot while the slot record is "000"; artifact_all_set shows all
	/// seven and then hides the cover of each filled slot.
	/// </summary>
	public GameObject artifact_slot_hide_obj_6, artifact_slot_hide_obj_7;
	/// <summary>
	/// Star sprites indexed directly by the star digit, so index 1 to 5 is used for filled slots
	/// and for rolled results.
	/// </summary>
	public sprite_script artifact_star_sprite_script;

	/// <summary>
	/// Slot 1 widgets; the upgrade cost is recomputed by artifact_all_set as 300 times the
	/// displayed level, and the same layout repeats for slots 2 to 7 below.
	/// </summary>
	public Image artifact_slot_1_thum_Image; public Text artifact_slot_1_name, artifact_slot_1_lv, artifact_slot_1_info_text;
	public Image artifact_slot_1_star_Image; public Text artifact_slot_1_up_text; int artifact_slot_1_up_cost;
    public Image artifact_slot_1_bg_white_Image;

    public Image artifact_slot_2_thum_Image; public Text artifact_slot_2_name, artifact_slot_2_lv, artifact_slot_2_info_text;
	public Image artifact_slot_2_star_Image; public Text artifact_slot_2_up_text; int artifact_slot_2_up_cost;
    public Image artifact_slot_2_bg_white_Image;

    public Image artifact_slot_3_thum_Image; public Text artifact_slot_3_name, artifact_slot_3_lv, artifact_slot_3_info_text;
	public Image artifact_slot_3_star_Image; public Text artifact_slot_3_up_text; int artifact_slot_3_up_cost;
    public Image artifact_slot_3_bg_white_Image;

    public Image artifact_slot_4_thum_Image; public Text artifact_slot_4_name, artifact_slot_4_lv, artifact_slot_4_info_text;
	public Image artifact_slot_4_star_Image; public Text artifact_slot_4_up_text; int artifact_slot_4_up_cost;
    public Image artifact_slot_4_bg_white_Image;

    public Image artifact_slot_5_thum_Image; public Text artifact_slot_5_name, artifact_slot_5_lv, artifact_slot_5_info_text;
	public Image artifact_slot_5_star_Image; public Text artifact_slot_5_up_text; int artifact_slot_5_up_cost;
    public Image artifact_slot_5_bg_white_Image;

    public Image artifact_slot_6_thum_Image; public Text artifact_slot_6_name, artifact_slot_6_lv, artifact_slot_6_info_text;
	public Image artifact_slot_6_star_Image; public Text artifact_slot_6_up_text; int artifact_slot_6_up_cost;
    public Image artifact_slot_6_bg_white_Image;

    public Image artifact_slot_7_thum_Image; public Text artifact_slot_7_name, artifact_slot_7_lv, artifact_slot_7_info_text;
	public Image artifact_slot_7_star_Image; public Text artifact_slot_7_up_text; int artifact_slot_7_up_cost;
    public Image artifact_slot_7_bg_white_Image;

    /// <summary>
    /// Number of non-"000" slots counted by artifact_all_set; it picks the roll price and blocks
    /// rolling once it reaches 7.
    /// </summary>
    int slot_count_num; public Text slot_count_text;
	/// <summary>
	/// Gem price of the next roll, taken from a fixed table by slot count in artifact_all_set and
	/// checked in artifact_pop_open.
	/// </summary>
	int artifact_get_cost_int; public Text artifact_get_cost_text, artifact_get_cost_pop_text;

	//유물추가
	int artifact_get_cost_first;
	/// <summary>
	/// Cached waits so the frame loops reuse one WaitForSeconds object per interval instead of
	/// creating one at every yield.
	/// </summary>
	WaitForSeconds wait_0025, wait_002, wait_003;
	/// <summary>
	/// Set by canvas_artifact_open so that only the first artifact_all_set after opening the screen
	/// compacts empty slots to the end.
	/// </summary>
	bool chk_first_pop_open_bool;
	/// <summary>
	/// Counts how many of the seven records are "000" during the compaction step, so the same
	/// number of empty records can be appended back.
	/// </summary>
	int artifact_000_chk_int;
	/// <summary>
	/// Kind letter of the record that artifact_bonus_set last handled, passed to the text lookup in
	/// artifact_slot_set.
	/// </summary>
	string artifact_set_text_what_string;
	/// <summary>
	/// Shared display values for one artifact's bonuses; artifact_bonus_set and artifact_dice_get
	/// fill them just before the text lookup that uses them, so each slot overwrites the previous
	/// slot's values.
	/// </summary>
	public static string bonus_text_1, bonus_text_2;
    float artifact_atk_bonus_slot, artifact_speed_bonus_slot, artifact_criatk_bonus_slot, artifact_crirate_bonus_slot;
    float artifact_gold_bonus_slot, artifact_soul_bonus_slot, artifact_summon_bonus_slot, artifact_skill_time_bonus_slot;
    /// <summary>
    /// Level digit of the record being summed, the per-level increments derived from it, and the
    /// icon index 1 to 12 that artifact_slot_set uses for the thumbnail.
    /// </summary>
    int artifact_slot_level; float increase_lv_bonus, increase_lv_bonus_2; int artifact_select_thum_num;
    /// <summary>
    /// Description and name strings read right after each text lookup; they hold the result for
    /// whichever artifact was looked up last.
    /// </summary>
    public static string artifact_slot_text;
    public static string artifact_name;
    /// <summary>
    /// Name Text of the slot currently being filled, set just before artifact_name_color_set so
    /// that method knows which label to recolor.
    /// </summary>
    Text select_artifact_name; string artifact_dice_all_string, artifact_dice_get_string;
    /// <summary>
    /// Roll results: the raw 1 to 999 draw, the star count derived from it, and the icon index of
    /// the rolled kind.
    /// </summary>
    int artifact_dice_get_icon_int, artifact_dice_get_star_num, artifact_dice_get_star_num_final;
    int artifact_dice_get_string_icon_2, artifact_dice_get_star_num_final_icon_2;
    string artifact_get_final_string;
    /// <summary>
    /// True from the moment a roll is paid for until dice_start_corou finishes; exposed as a static
    /// flag.
    /// </summary>
    public static bool artifact_get_start_bool;
    public GameObject artifact_get_pop, artifact_pop_get_btn, artifact_pop_close_btn, artifact_pop_ok_btn;
    public Image artifact_roll_Image; public sprite_script artifact_roll_sprite_script;
    public Image dice_pop_black_bg, artifact_icon_roll_1_Image, artifact_icon_roll_2_Image, artifact_icon_roll_3_Image;
    public GameObject canvas_artfact_dice_particle, artifact_icon_roll_set_obj;
    public sprite_script artifact_icon_sprite_script;
    public sprite_script artifact_icon_star_sprite_script; public Image artifact_icon_star_1_Image, artifact_icon_star_2_Image;
    public Text artifact_roll_name_text, artifact_roll_info_text;
    public GameObject artifact_no_slot_pop_obj;

    //유물 판매
    int roll_count, sell_cost;
    /// <summary>
    /// Sell price label that floats up over the sold slot; target_y_pos and set_y_pos are its end
    /// and start heights chosen per slot.
    /// </summary>
    public Text artifact_sell_ani_cost_text; float target_y_pos, set_y_pos; public GameObject artifact_sell_ani_set;

    //유물 강화
    public GameObject artifact_up_pop_obj; int select_artifact_up_number;
    /// <summary>
    /// Widgets of the upgrade popup, copied from the chosen slot's widgets in artifact_up_click.
    /// </summary>
    public Image up_pop_icon_image, up_pop_start_image;
    public Text up_pop_lv_text, up_pop_name_text, up_pop_info_text, up_pop_gem_text, middle_line_gem_text;
    string select_artifact_up_pop_info_string, select_artifact_up_pop_select_what;
    Image select_skill_bg_white_Image;
    public Image up_pop_bg_white;
    public GameObject hit_effect_obj;
    public Image hit_effect_Image; public sprite_script hit_effect_sprite_script; float hit_effect_y_pos;

    //슬롯 버튼
    public GameObject slot_1_up_btn, slot_1_sell_btn, slot_2_up_btn, slot_2_sell_btn, slot_3_up_btn, slot_3_sell_btn, slot_4_up_btn, slot_4_sell_btn;
    /// <summary>
    /// Per-slot upgrade and sell buttons plus the two mode buttons; slot_sell_click swaps which set
    /// is visible.
    /// </summary>
    public GameObject slot_5_up_btn, slot_5_sell_btn, slot_6_up_btn, slot_6_sell_btn, slot_7_up_btn, slot_7_sell_btn, sell_btn, up_btn;
    public Text slot_1_sell_text, slot_2_sell_text, slot_3_sell_text, slot_4_sell_text;
    public Text slot_5_sell_text, slot_6_sell_text, slot_7_sell_text;

    // Use this for initialization
    void Start()
	{
		// Cached waits used by bg_white_on, hit_effet_start and the dice frame loop respectively.
		wait_002 = new WaitForSeconds(0.02f);
		wait_003 = new WaitForSeconds(0.03f);
		wait_0025 = new WaitForSeconds(0.025f);
		// Per-level increments that artifact_bonus_set multiplies by the level digit; they must be
		// set here before the first artifact_all_set, or every level would add nothing.
		artifact_atk_bonus_lv_increase = 20; artifact_speed_bonus_lv_increase = 0.1f;
		artifact_criatk_bonus_lv_increase = 5; artifact_crirate_bonus_lv_increase = 0.1f;
		artifact_gold_bonus_lv_increase = 10; artifact_soul_bonus_lv_increase = 1;
		artifact_summon_bonus_lv_increase = 0.2f; artifact_skill_time_bonus_lv_increase = 0.2f;
        artifact_atk_bonus_lv_increase_2 = 10; artifact_speed_bonus_lv_increase_2 = 0.05f;
        artifact_criatk_bonus_lv_increase_2 = 3; artifact_crirate_bonus_lv_increase_2 = 0.05f;
        artifact_gold_bonus_lv_increase_2 = 5; artifact_soul_bonus_lv_increase_2 = 0.5f;
        // Assigned here; roll pricing itself comes from the slot-count table in artifact_all_set.
        artifact_get_cost_first = 500;
	}

	/// <summary>
	/// Opening the screen also runs artifact_pop_close to hide any leftover roll popup, then raises
	/// the compaction flag before the refresh so empty slots are packed to the end.
	/// </summary>
	public void canvas_artifact_open()
	{
		canvas_artifact.SetActive(true);
		artifact_pop_close();
		// Must be set before artifact_all_set, which reads and clears it.
		chk_first_pop_open_bool = true;
		artifact_all_set();
	}

	/// <summary>
	/// Only hides the screen; slot data and bonus totals stay as last computed.
	/// </summary>
	public void canvas_artifact_close()
	{
		canvas_artifact.SetActive(false);
	}

	/// <summary>
	/// Rebuilds everything derived from game_manager_script.artifact_save_string: resets the bonus
	/// totals, optionally compacts empty slots, splits the record into seven slots, sums bonuses
	/// and fills UI for each filled slot, then sets the slot count, roll price and upgrade prices.
	/// Callers that edited slot strings must rebuild artifact_save_string first, because this
	/// method reads from it and not from the slot fields.
	/// </summary>
	public void artifact_all_set()
	{
		// Totals start from zero on every refresh so that repeated calls do not add the same
		// artifacts twice.
		artifact_atk_bonus = 0; artifact_speed_bonus = 0; artifact_criatk_bonus = 0; artifact_crirate_bonus = 0;
		artifact_gold_bonus = 0; artifact_soul_bonus = 0; artifact_summon_bonus = 0; artifact_skill_time_bonus = 0;
		// All covers go on first; each filled slot below turns its own cover off, so emptied slots
		// end up hidden.
		artifact_slot_hide_obj_1.SetActive(true); artifact_slot_hide_obj_2.SetActive(true);
		artifact_slot_hide_obj_3.SetActive(true); artifact_slot_hide_obj_4.SetActive(true);
		artifact_slot_hide_obj_5.SetActive(true); artifact_slot_hide_obj_6.SetActive(true);
		artifact_slot_hide_obj_7.SetActive(true);
		// A missing save becomes seven empty records, which keeps the Substring calls below inside
		// the 21 characters.
		if(game_manager_script.artifact_save_string == string.Empty) { game_manager_script.artifact_save_string = "000000000000000000000"; }
		// Compaction runs once per screen opening: count the "000" records, strip them and append
		// the same number back, so filled slots move to the front in their old order.
		if(chk_first_pop_open_bool == true)
		{
			chk_first_pop_open_bool = false;
			artifact_000_chk_int = 0;
			if(game_manager_script.artifact_save_string != string.Empty)
			{
				// Each test looks at one aligned three-character record at offsets 0, 3, ..., 18.
				if(game_manager_script.artifact_save_string.Substring(0, 3) == "000") { artifact_000_chk_int = artifact_000_chk_int + 1; }
				if(game_manager_script.artifact_save_string.Substring(3, 3) == "000") { artifact_000_chk_int = artifact_000_chk_int + 1; }
				if(game_manager_script.artifact_save_string.Substring(6, 3) == "000") { artifact_000_chk_int = artifact_000_chk_int + 1; }
				if(game_manager_script.artifact_save_string.Substring(9, 3) == "000") { artifact_000_chk_int = artifact_000_chk_int + 1; }
				if(game_manager_script.artifact_save_string.Substring(12, 3) == "000") { artifact_000_chk_int = artifact_000_chk_int + 1; }
				if(game_manager_script.artifact_save_string.Substring(15, 3) == "000") { artifact_000_chk_int = artifact_000_chk_int + 1; }
				if(game_manager_script.artifact_save_string.Substring(18, 3) == "000") { artifact_000_chk_int = artifact_000_chk_int + 1; }
				// Example: "000c31" followed by five "000" records counts 6 empties; stripping
				// leaves "c31", and appending 18 zeros restores the 21-character length with c31
				// now in slot 1.
				game_manager_script.artifact_save_string = game_manager_script.artifact_save_string.Replace("000", string.Empty);
				// The padding added matches the count, three zeros per empty record, so the string
				// length goes back to 21.
				if(artifact_000_chk_int == 1) { game_manager_script.artifact_save_string = game_manager_script.artifact_save_string + "000"; }
				if(artifact_000_chk_int == 2) { game_manager_script.artifact_save_string = game_manager_script.artifact_save_string + "000000"; }
				if(artifact_000_chk_int == 3) { game_manager_script.artifact_save_string = game_manager_script.artifact_save_string + "000000000"; }
				if(artifact_000_chk_int == 4) { game_manager_script.artifact_save_string = game_manager_script.artifact_save_string + "000000000000"; }
				if(artifact_000_chk_int == 5) { game_manager_script.artifact_save_string = game_manager_script.artifact_save_string + "000000000000000"; }
				if(artifact_000_chk_int == 6) { game_manager_script.artifact_save_string = game_manager_script.artifact_save_string + "000000000000000000"; }
				if(artifact_000_chk_int == 7) { game_manager_script.artifact_save_string = game_manager_script.artifact_save_string + "000000000000000000000"; }
			}
		}
		// Each slot reads a fixed window of three characters; slot n starts at offset 3 × (n − 1).
		artifact_slot_1_string = game_manager_script.artifact_save_string.Substring(0, 3); artifact_slot_2_string = game_manager_script.artifact_save_string.Substring(3, 3);
		artifact_slot_3_string = game_manager_script.artifact_save_string.Substring(6, 3); artifact_slot_4_string = game_manager_script.artifact_save_string.Substring(9, 3);
		artifact_slot_5_string = game_manager_script.artifact_save_string.Substring(12, 3); artifact_slot_6_string = game_manager_script.artifact_save_string.Substring(15, 3);
		artifact_slot_7_string = game_manager_script.artifact_save_string.Substring(18, 3);
		// Debug output of the seven records.
		print("artifact_slot_1_string = " + artifact_slot_1_string); print("artifact_slot_2_string = " + artifact_slot_2_string);
		print("artifact_slot_3_string = " + artifact_slot_3_string); print("artifact_slot_4_string = " + artifact_slot_4_string);
		print("artifact_slot_5_string = " + artifact_slot_5_string); print("artifact_slot_6_string = " + artifact_slot_6_string);
		print("artifact_slot_7_string = " + artifact_slot_7_string);
		// Recounted from zero so that sells, which empty a slot, lower the count and the roll
		// price.
		slot_count_num = 0;
		// Per filled slot, the bonuses are summed before artifact_slot_set runs, because
		// artifact_slot_set uses the kind letter and icon index that artifact_bonus_set leaves
		// behind.
		if(artifact_slot_1_string != "000")
		{
			artifact_slot_hide_obj_1.SetActive(false);
			artifact_bonus_set(artifact_slot_1_string);
			artifact_slot_set(1);
			slot_count_num = slot_count_num + 1;
			// Level digit 9 displays as level 10, which this code treats as the cap by writing
			// "Max" over the "Lv." text that artifact_slot_set just wrote.
			if((int.Parse(artifact_slot_1_string.Substring(2, 1)) + 1) == 10){ artifact_slot_1_lv.text = "Max"; }
		}
		if(artifact_slot_2_string != "000")
		{
			artifact_slot_hide_obj_2.SetActive(false);
			artifact_bonus_set(artifact_slot_2_string);
			artifact_slot_set(2);
			slot_count_num = slot_count_num + 1;
			if((int.Parse(artifact_slot_2_string.Substring(2, 1)) + 1) == 10){ artifact_slot_2_lv.text = "Max"; }
		}
		if(artifact_slot_3_string != "000")
		{
			artifact_slot_hide_obj_3.SetActive(false);
			artifact_bonus_set(artifact_slot_3_string);
			artifact_slot_set(3);
			slot_count_num = slot_count_num + 1;
			if((int.Parse(artifact_slot_3_string.Substring(2, 1)) + 1) == 10){ artifact_slot_3_lv.text = "Max"; }
		}
		if(artifact_slot_4_string != "000")
		{
			artifact_slot_hide_obj_4.SetActive(false);
			artifact_bonus_set(artifact_slot_4_string);
			artifact_slot_set(4);
			slot_count_num = slot_count_num + 1;
			if((int.Parse(artifact_slot_4_string.Substring(2, 1)) + 1) == 10){ artifact_slot_4_lv.text = "Max"; }
		}
		if(artifact_slot_5_string != "000")
		{
			artifact_slot_hide_obj_5.SetActive(false);
			artifact_bonus_set(artifact_slot_5_string);
			artifact_slot_set(5);
			slot_count_num = slot_count_num + 1;
			if((int.Parse(artifact_slot_5_string.Substring(2, 1)) + 1) == 10){ artifact_slot_5_lv.text = "Max"; }
		}
		if(artifact_slot_6_string != "000")
		{
			artifact_slot_hide_obj_6.SetActive(false);
			artifact_bonus_set(artifact_slot_6_string);
			artifact_slot_set(6);
			slot_count_num = slot_count_num + 1;
			if((int.Parse(artifact_slot_6_string.Substring(2, 1)) + 1) == 10){ artifact_slot_6_lv.text = "Max"; }
		}
		if(artifact_slot_7_string != "000")
		{
			artifact_slot_hide_obj_7.SetActive(false);
			artifact_bonus_set(artifact_slot_7_string);
			artifact_slot_set(7);
			slot_count_num = slot_count_num + 1;
			if((int.Parse(artifact_slot_7_string.Substring(2, 1)) + 1) == 10){ artifact_slot_7_lv.text = "Max"; }
		}
		// Shows filled slots out of seven, for example "3 / 7".
		slot_count_text.text = slot_count_num + " / 7";
		// Roll price grows with the number of filled slots: 0 to 7 filled gives 300, 600, 1000,
		// 1500, 2200, 3000, 4000 and 5500 gems.
		if(slot_count_num == 0) { artifact_get_cost_int = 300; }
		else if(slot_count_num == 1) { artifact_get_cost_int = 600; }
		else if(slot_count_num == 2) { artifact_get_cost_int = 1000; }
		else if(slot_count_num == 3) { artifact_get_cost_int = 1500; }
		else if(slot_count_num == 4) { artifact_get_cost_int = 2200; }
		else if(slot_count_num == 5) { artifact_get_cost_int = 3000; }
		else if(slot_count_num == 6) { artifact_get_cost_int = 4000; }
		else if(slot_count_num == 7) { artifact_get_cost_int = 5500; }
		// With all seven slots filled only the popup price shows "-", since artifact_pop_open
		// refuses to roll and shows the no-slot popup instead.
		if(slot_count_num == 7) { artifact_get_cost_pop_text.text = "-"; }
		else
		{
			artifact_get_cost_text.text = artifact_get_cost_int.ToString();
			artifact_get_cost_pop_text.text = artifact_get_cost_text.text;
		}
		// Upgrade price is 300 × (level digit + 1); for example "a32" costs 900. Empty "000" slots
		// get 300, though their widgets are covered.
		artifact_slot_1_up_cost = 300 * (int.Parse(artifact_slot_1_string.Substring(2, 1)) + 1);
		artifact_slot_2_up_cost = 300 * (int.Parse(artifact_slot_2_string.Substring(2, 1)) + 1);
		artifact_slot_3_up_cost = 300 * (int.Parse(artifact_slot_3_string.Substring(2, 1)) + 1);
		artifact_slot_4_up_cost = 300 * (int.Parse(artifact_slot_4_string.Substring(2, 1)) + 1);
		artifact_slot_5_up_cost = 300 * (int.Parse(artifact_slot_5_string.Substring(2, 1)) + 1);
		artifact_slot_6_up_cost = 300 * (int.Parse(artifact_slot_6_string.Substring(2, 1)) + 1);
		artifact_slot_7_up_cost = 300 * (int.Parse(artifact_slot_7_string.Substring(2, 1)) + 1);
		artifact_slot_1_up_text.text = artifact_slot_1_up_cost.ToString();
		artifact_slot_2_up_text.text = artifact_slot_2_up_cost.ToString();
		artifact_slot_3_up_text.text = artifact_slot_3_up_cost.ToString();
		artifact_slot_4_up_text.text = artifact_slot_4_up_cost.ToString();
		artifact_slot_5_up_text.text = artifact_slot_5_up_cost.ToString();
		artifact_slot_6_up_text.text = artifact_slot_6_up_cost.ToString();
		artifact_slot_7_up_text.text = artifact_slot_7_up_cost.ToString();
		// Capped slots show "Max" instead of a price; artifact_up_set checks this same "Max" text
		// to refuse further upgrades.
		if(artifact_slot_1_lv.text == "Max"){ artifact_slot_1_up_text.text = artifact_slot_1_lv.text; }
		if (artifact_slot_2_lv.text == "Max") { artifact_slot_2_up_text.text = artifact_slot_2_lv.text; }
		if (artifact_slot_3_lv.text == "Max") { artifact_slot_3_up_text.text = artifact_slot_3_lv.text; }
		if (artifact_slot_4_lv.text == "Max") { artifact_slot_4_up_text.text = artifact_slot_4_lv.text; }
		if (artifact_slot_5_lv.text == "Max") { artifact_slot_5_up_text.text = artifact_slot_5_lv.text; }
		if (artifact_slot_6_lv.text == "Max") { artifact_slot_6_up_text.text = artifact_slot_6_lv.text; }
		if (artifact_slot_7_lv.text == "Max") { artifact_slot_7_up_text.text = artifact_slot_7_lv.text; }
        // Once the totals are rebuilt, game_manager_script's singleton is asked to run its
        // slot_all_set.
        game_manager_script.game_manager_script_singleton.slot_all_set();
    }

	/// <summary>
	/// Adds one slot's bonuses to the static totals: base value by star digit plus level digit ×
	/// per-level increment. It also leaves the kind letter, icon index and bonus_text values for
	/// the following artifact_slot_set call.
	/// </summary>
	void artifact_bonus_set(string what)
	{
        // Third character is the level digit 0 to 9.
        artifact_slot_level = int.Parse(what.Substring(2, 1));
		// Only the first character can be a letter, so exactly one of these kind blocks runs for a
		// valid record.
		if(what.Contains("a") == true)
		{
            // Example "a32": increase is 2 × 20 = 40 and the star-3 base is 60, so this slot adds
            // 100 to artifact_atk_bonus.
            increase_lv_bonus = artifact_slot_level * artifact_atk_bonus_lv_increase;
            // The first two characters pick the base; a star digit outside 1 to 5 matches no
            // branch, and the slot value left from an earlier call is kept.
            if (what.Substring(0, 2) == "a1") { artifact_atk_bonus_slot = 20 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "a2") { artifact_atk_bonus_slot = 40 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "a3") { artifact_atk_bonus_slot = 60 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "a4") { artifact_atk_bonus_slot = 80 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "a5") { artifact_atk_bonus_slot = 100 + increase_lv_bonus; }
			// Accumulates into the static total; the per-slot value is then kept as display text.
			artifact_atk_bonus = artifact_atk_bonus + artifact_atk_bonus_slot;
			// ToString of the float sum, so fractional kinds such as b show decimals, for example
			// "2.1".
			bonus_text_1 = artifact_atk_bonus_slot.ToString();
			artifact_set_text_what_string = "a";
            artifact_select_thum_num = 1;
		}
		if(what.Contains("b") == true)
		{
            increase_lv_bonus = artifact_slot_level * artifact_speed_bonus_lv_increase;
            if (what.Substring(0, 2) == "b1") { artifact_speed_bonus_slot = 2 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "b2") { artifact_speed_bonus_slot = 3 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "b3") { artifact_speed_bonus_slot = 4 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "b4") { artifact_speed_bonus_slot = 5  + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "b5") { artifact_speed_bonus_slot = 6 + increase_lv_bonus; }
			artifact_speed_bonus = artifact_speed_bonus + artifact_speed_bonus_slot;
			bonus_text_1 = artifact_speed_bonus_slot.ToString();
			artifact_set_text_what_string = "b";
            artifact_select_thum_num = 2;
        }
        if(what.Contains("c") == true)
		{
            increase_lv_bonus = artifact_slot_level * artifact_criatk_bonus_lv_increase;
            if (what.Substring(0, 2) == "c1") { artifact_criatk_bonus_slot = 20 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "c2") { artifact_criatk_bonus_slot = 40 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "c3") { artifact_criatk_bonus_slot = 60 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "c4") { artifact_criatk_bonus_slot = 80 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "c5") { artifact_criatk_bonus_slot = 100 + increase_lv_bonus; }
            print("artifact_criatk_bonus_slot = " + artifact_criatk_bonus_slot);
			artifact_criatk_bonus = artifact_criatk_bonus + artifact_criatk_bonus_slot;
			bonus_text_1 = artifact_criatk_bonus_slot.ToString();
			artifact_set_text_what_string = "c";
            artifact_select_thum_num = 3;
        }
        if(what.Contains("d") == true)
		{
            increase_lv_bonus = artifact_slot_level * artifact_crirate_bonus_lv_increase;
            if (what.Substring(0, 2) == "d1") { artifact_crirate_bonus_slot = 1 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "d2") { artifact_crirate_bonus_slot = 2 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "d3") { artifact_crirate_bonus_slot = 3 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "d4") { artifact_crirate_bonus_slot = 4 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "d5") { artifact_crirate_bonus_slot = 5 + increase_lv_bonus; }
			artifact_crirate_bonus = artifact_crirate_bonus + artifact_crirate_bonus_slot;
			bonus_text_1 = artifact_crirate_bonus_slot.ToString();
			artifact_set_text_what_string = "d";
            artifact_select_thum_num = 4;
        }
        if(what.Contains("e") == true)
		{
            increase_lv_bonus = artifact_slot_level * artifact_gold_bonus_lv_increase;
            if (what.Substring(0, 2) == "e1") { artifact_gold_bonus_slot = 20 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "e2") { artifact_gold_bonus_slot = 40 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "e3") { artifact_gold_bonus_slot = 60 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "e4") { artifact_gold_bonus_slot = 80 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "e5") { artifact_gold_bonus_slot = 100 + increase_lv_bonus; }
			artifact_gold_bonus = artifact_gold_bonus + artifact_gold_bonus_slot;
			bonus_text_1 = artifact_gold_bonus_slot.ToString();
			artifact_set_text_what_string = "e";
            artifact_select_thum_num = 5;
        }
		if(what.Contains("f") == true)
		{
            increase_lv_bonus = artifact_slot_level * artifact_soul_bonus_lv_increase;
            if (what.Substring(0, 2) == "f1") { artifact_soul_bonus_slot = 10 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "f2") { artifact_soul_bonus_slot = 15 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "f3") { artifact_soul_bonus_slot = 20 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "f4") { artifact_soul_bonus_slot = 25 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "f5") { artifact_soul_bonus_slot = 30 + increase_lv_bonus; }
			artifact_soul_bonus = artifact_soul_bonus + artifact_soul_bonus_slot;
			bonus_text_1 = artifact_soul_bonus_slot.ToString();
			artifact_set_text_what_string = "f";
            artifact_select_thum_num = 6;
        }
        if(what.Contains("g") == true)
		{
            increase_lv_bonus = artifact_slot_level * artifact_summon_bonus_lv_increase;
            if (what.Substring(0, 2) == "g1") { artifact_summon_bonus_slot = 2 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "g2") { artifact_summon_bonus_slot = 3 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "g3") { artifact_summon_bonus_slot = 4 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "g4") { artifact_summon_bonus_slot = 5 + increase_lv_bonus; }
			else if(what.Substring(0, 2) == "g5") { artifact_summon_bonus_slot = 6 + increase_lv_bonus; }
			artifact_summon_bonus = artifact_summon_bonus + artifact_summon_bonus_slot;
			bonus_text_1 = artifact_summon_bonus_slot.ToString();
			artifact_set_text_what_string = "g";
            artifact_select_thum_num = 7;
        }
        // Kinds h to k raise two totals each and fill both bonus_text_1 and bonus_text_2 for the
        // two-value description.
        if (what.Contains("h") == true)
        {
            // Example "h41": attack is 40 + 1 × 10 = 50 and speed is 2 + 1 × 0.05 = 2.05; both are
            // added to their totals.
            increase_lv_bonus = artifact_slot_level * artifact_atk_bonus_lv_increase_2;
            increase_lv_bonus_2 = artifact_slot_level * artifact_speed_bonus_lv_increase_2;
            // In kinds h and i the second stat's base rises only every second star, giving 1, 1,
            // 2, 2, 3.
            if (what.Substring(0, 2) == "h1") { artifact_atk_bonus_slot = 10 + increase_lv_bonus; artifact_speed_bonus_slot = 1 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "h2") { artifact_atk_bonus_slot = 20 + increase_lv_bonus; artifact_speed_bonus_slot = 1 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "h3") { artifact_atk_bonus_slot = 30 + increase_lv_bonus; artifact_speed_bonus_slot = 2 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "h4") { artifact_atk_bonus_slot = 40 + increase_lv_bonus; artifact_speed_bonus_slot = 2 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "h5") { artifact_atk_bonus_slot = 50 + increase_lv_bonus; artifact_speed_bonus_slot = 3 + increase_lv_bonus_2; }
            artifact_atk_bonus = artifact_atk_bonus + artifact_atk_bonus_slot;
            artifact_speed_bonus = artifact_speed_bonus + artifact_speed_bonus_slot;
            bonus_text_1 = artifact_atk_bonus_slot.ToString(); bonus_text_2 = artifact_speed_bonus_slot.ToString();
            artifact_set_text_what_string = "h"; artifact_select_thum_num = 8;
        }
        if (what.Contains("i") == true)
        {
            increase_lv_bonus = artifact_slot_level * artifact_crirate_bonus_lv_increase_2;
            increase_lv_bonus_2 = artifact_slot_level * artifact_criatk_bonus_lv_increase_2;
            if (what.Substring(0, 2) == "i1") { artifact_crirate_bonus_slot = 1 + increase_lv_bonus; artifact_criatk_bonus_slot = 10 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "i2") { artifact_crirate_bonus_slot = 1 + increase_lv_bonus; artifact_criatk_bonus_slot = 20 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "i3") { artifact_crirate_bonus_slot = 2 + increase_lv_bonus; artifact_criatk_bonus_slot = 30 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "i4") { artifact_crirate_bonus_slot = 2 + increase_lv_bonus; artifact_criatk_bonus_slot = 40 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "i5") { artifact_crirate_bonus_slot = 3 + increase_lv_bonus; artifact_criatk_bonus_slot = 50 + increase_lv_bonus_2; }
            artifact_crirate_bonus = artifact_crirate_bonus + artifact_crirate_bonus_slot;
            artifact_criatk_bonus = artifact_criatk_bonus + artifact_criatk_bonus_slot;
            bonus_text_1 = artifact_crirate_bonus_slot.ToString(); bonus_text_2 = artifact_criatk_bonus_slot.ToString();
            artifact_set_text_what_string = "i"; artifact_select_thum_num = 9;
        }
        if (what.Contains("j") == true)
        {
            increase_lv_bonus = artifact_slot_level * artifact_gold_bonus_lv_increase_2;
            increase_lv_bonus_2 = artifact_slot_level * artifact_soul_bonus_lv_increase_2;
            if (what.Substring(0, 2) == "j1") { artifact_gold_bonus_slot = 10 + increase_lv_bonus; artifact_soul_bonus_slot = 5 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "j2") { artifact_gold_bonus_slot = 20 + increase_lv_bonus; artifact_soul_bonus_slot = 7 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "j3") { artifact_gold_bonus_slot = 30 + increase_lv_bonus; artifact_soul_bonus_slot = 9 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "j4") { artifact_gold_bonus_slot = 40 + increase_lv_bonus; artifact_soul_bonus_slot = 12 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "j5") { artifact_gold_bonus_slot = 50 + increase_lv_bonus; artifact_soul_bonus_slot = 15 + increase_lv_bonus_2; }
            artifact_gold_bonus = artifact_gold_bonus + artifact_gold_bonus_slot;
            artifact_soul_bonus = artifact_soul_bonus + artifact_soul_bonus_slot;
            bonus_text_1 = artifact_gold_bonus_slot.ToString(); bonus_text_2 = artifact_soul_bonus_slot.ToString();
            artifact_set_text_what_string = "j"; artifact_select_thum_num = 10;
        }
        if (what.Contains("k") == true)
        {
            increase_lv_bonus = artifact_slot_level * artifact_atk_bonus_lv_increase_2;
            increase_lv_bonus_2 = artifact_slot_level * artifact_criatk_bonus_lv_increase_2;
            if (what.Substring(0, 2) == "k1") { artifact_atk_bonus_slot = 10 + increase_lv_bonus; artifact_criatk_bonus_slot = 10 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "k2") { artifact_atk_bonus_slot = 20 + increase_lv_bonus; artifact_criatk_bonus_slot = 20 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "k3") { artifact_atk_bonus_slot = 30 + increase_lv_bonus; artifact_criatk_bonus_slot = 30 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "k4") { artifact_atk_bonus_slot = 40 + increase_lv_bonus; artifact_criatk_bonus_slot = 40 + increase_lv_bonus_2; }
            else if (what.Substring(0, 2) == "k5") { artifact_atk_bonus_slot = 50 + increase_lv_bonus; artifact_criatk_bonus_slot = 50 + increase_lv_bonus_2; }
            artifact_atk_bonus = artifact_atk_bonus + artifact_atk_bonus_slot;
            artifact_criatk_bonus = artifact_criatk_bonus + artifact_criatk_bonus_slot;
            bonus_text_1 = artifact_atk_bonus_slot.ToString(); bonus_text_2 = artifact_criatk_bonus_slot.ToString();
            artifact_set_text_what_string = "k"; artifact_select_thum_num = 11;
        }
        // Kind l feeds the skill-time total, with bases 2 to 6 by star and 0.2 per level digit.
        if (what.Contains("l") == true)
        {
            increase_lv_bonus = artifact_slot_level * artifact_skill_time_bonus_lv_increase;
            if (what.Substring(0, 2) == "l1") { artifact_skill_time_bonus_slot = 2 + increase_lv_bonus; }
            else if (what.Substring(0, 2) == "l2") { artifact_skill_time_bonus_slot = 3 + increase_lv_bonus; }
            else if (what.Substring(0, 2) == "l3") { artifact_skill_time_bonus_slot = 4 + increase_lv_bonus; }
            else if (what.Substring(0, 2) == "l4") { artifact_skill_time_bonus_slot = 5 + increase_lv_bonus; }
            else if (what.Substring(0, 2) == "l5") { artifact_skill_time_bonus_slot = 6 + increase_lv_bonus; }
            artifact_skill_time_bonus = artifact_skill_time_bonus + artifact_skill_time_bonus_slot;
            bonus_text_1 = artifact_skill_time_bonus_slot.ToString();
            artifact_set_text_what_string = "l"; artifact_select_thum_num = 12;
        }
    }

    /// <summary>
    /// Fills one slot's widgets from its record and from the text lookup. It must follow
    /// artifact_bonus_set for the same record, since it reads artifact_set_text_what_string and
    /// artifact_select_thum_num from that call. Numbers outside 1 to 7 only run the lookup.
    /// </summary>
    public void artifact_slot_set(int num)
	{
        // Runs the text lookup for the kind letter left by artifact_bonus_set; artifact_name and
        // artifact_slot_text are read right after it.
        text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
        if (num == 1)
		{
			artifact_slot_1_name.text = artifact_name;
			artifact_slot_1_lv.text = "Lv." + (int.Parse(artifact_slot_1_string.Substring(2, 1)) + 1);
			// Star sprite index is the star digit itself, so star 3 uses sprite_img[3].
			artifact_slot_1_star_Image.sprite = artifact_star_sprite_script.sprite_img[int.Parse(artifact_slot_1_string.Substring(1, 1))];
			artifact_slot_1_info_text.text = artifact_slot_text;
			// select_artifact_name is set first so that artifact_name_color_set recolors this
			// slot's label.
			select_artifact_name = artifact_slot_1_name; artifact_name_color_set(artifact_slot_1_string.Substring(1, 1));
            // Thumbnail index 1 to 12 follows the kind letter a to l.
            artifact_slot_1_thum_Image.sprite = artifact_icon_sprite_script.sprite_img[artifact_select_thum_num];
        }
		else if (num == 2)
		{
			artifact_slot_2_name.text = artifact_name;
			artifact_slot_2_lv.text = "Lv." + (int.Parse(artifact_slot_2_string.Substring(2, 1)) + 1);
			artifact_slot_2_star_Image.sprite = artifact_star_sprite_script.sprite_img[int.Parse(artifact_slot_2_string.Substring(1, 1))];
			artifact_slot_2_info_text.text = artifact_slot_text;
			select_artifact_name = artifact_slot_2_name; artifact_name_color_set(artifact_slot_2_string.Substring(1, 1));
            artifact_slot_2_thum_Image.sprite = artifact_icon_sprite_script.sprite_img[artifact_select_thum_num];
        }
		else if (num == 3)
		{
			artifact_slot_3_name.text = artifact_name;
			artifact_slot_3_lv.text = "Lv." + (int.Parse(artifact_slot_3_string.Substring(2, 1)) + 1);
			artifact_slot_3_star_Image.sprite = artifact_star_sprite_script.sprite_img[int.Parse(artifact_slot_3_string.Substring(1, 1))];
			artifact_slot_3_info_text.text = artifact_slot_text;
			select_artifact_name = artifact_slot_3_name;
			artifact_name_color_set(artifact_slot_3_string.Substring(1, 1));
            artifact_slot_3_thum_Image.sprite = artifact_icon_sprite_script.sprite_img[artifact_select_thum_num];
        }
        else if (num == 4)
		{
			artifact_slot_4_name.text = artifact_name;
			artifact_slot_4_lv.text = "Lv." + (int.Parse(artifact_slot_4_string.Substring(2, 1)) + 1);
			artifact_slot_4_star_Image.sprite = artifact_star_sprite_script.sprite_img[int.Parse(artifact_slot_4_string.Substring(1, 1))];
			artifact_slot_4_info_text.text = artifact_slot_text;
			select_artifact_name = artifact_slot_4_name;
			artifact_name_color_set(artifact_slot_4_string.Substring(1, 1));
            artifact_slot_4_thum_Image.sprite = artifact_icon_sprite_script.sprite_img[artifact_select_thum_num];
        }
        else if (num == 5)
		{
			artifact_slot_5_name.text = artifact_name;
			artifact_slot_5_lv.text = "Lv." + (int.Parse(artifact_slot_5_string.Substring(2, 1)) + 1);
			artifact_slot_5_star_Image.sprite = artifact_star_sprite_script.sprite_img[int.Parse(artifact_slot_5_string.Substring(1, 1))];
			artifact_slot_5_info_text.text = artifact_slot_text;
			select_artifact_name = artifact_slot_5_name;
			artifact_name_color_set(artifact_slot_5_string.Substring(1, 1));
            artifact_slot_5_thum_Image.sprite = artifact_icon_sprite_script.sprite_img[artifact_select_thum_num];
        }
        else if (num == 6)
		{
			artifact_slot_6_name.text = artifact_name;
			artifact_slot_6_lv.text = "Lv." + (int.Parse(artifact_slot_6_string.Substring(2, 1)) + 1);
			artifact_slot_6_star_Image.sprite = artifact_star_sprite_script.sprite_img[int.Parse(artifact_slot_6_string.Substring(1, 1))];
			artifact_slot_6_info_text.text = artifact_slot_text;
			select_artifact_name = artifact_slot_6_name; artifact_name_color_set(artifact_slot_6_string.Substring(1, 1));
            artifact_slot_6_thum_Image.sprite = artifact_icon_sprite_script.sprite_img[artifact_select_thum_num];
        }
        else if (num == 7)
		{
			artifact_slot_7_name.text = artifact_name;
			artifact_slot_7_lv.text = "Lv." + (int.Parse(artifact_slot_7_string.Substring(2, 1)) + 1);
			artifact_slot_7_star_Image.sprite = artifact_star_sprite_script.sprite_img[int.Parse(artifact_slot_7_string.Substring(1, 1))];
			artifact_slot_7_info_text.text = artifact_slot_text;
			select_artifact_name = artifact_slot_7_name; artifact_name_color_set(artifact_slot_7_string.Substring(1, 1));
            artifact_slot_7_thum_Image.sprite = artifact_icon_sprite_script.sprite_img[artifact_select_thum_num];
        }
    }

    /// <summary>
    /// Maps the star digit to a name color: 1 white, 2 green, 3 blue, 4 violet, 5 yellow. Any other
    /// string leaves the color unchanged.
    /// </summary>
    void artifact_name_color_set(string star_what)
    {
        if (star_what == "1") { select_artifact_name.color = game_manager_script.color_white; }
        if (star_what == "2") { select_artifact_name.color = game_manager_script.color_green; }
        if (star_what == "3") { select_artifact_name.color = game_manager_script.color_blue; }
        if (star_what == "4") { select_artifact_name.color = game_manager_script.color_violet; }
        if (star_what == "5") { select_artifact_name.color = game_manager_script.color_yellow; }
    }

    /// <summary>
    /// Joins the seven records back into the 21-character save string and stores it under the same
    /// PlayerPrefs key that the roll, sell and upgrade paths write.
    /// </summary>
    void artifact_save()
	{
		game_manager_script.artifact_save_string = artifact_slot_1_string + artifact_slot_2_string + artifact_slot_3_string + artifact_slot_4_string
		+ artifact_slot_5_string + artifact_slot_6_string + artifact_slot_7_string;
		PlayerPrefs.SetString("ARTIFACT_SAVE_STRING", game_manager_script.artifact_save_string);
	}

    /// <summary>
    /// Rolls a new artifact: the star count comes from a weighted draw, the kind from a uniform
    /// pick of twelve letters. It prepares the preview bonus_text values and the new record at
    /// level digit 0, such as "b20". The result is only stored later, when dice_start_corou calls
    /// artifact_new_set.
    /// </summary>
    void artifact_dice_get()
    {
        artifact_dice_all_string = "abcdefghijkl";
        // Integer Random.Range excludes its maximum, so the draw is 1 to 999.
        artifact_dice_get_star_num = Random.Range(1, 1000);
        // Random.Range(0, 12) gives 0 to 11, so each of the twelve kinds has a 1 in 12 chance.
        artifact_dice_get_string = artifact_dice_all_string.Substring(Random.Range(0, artifact_dice_all_string.Length), 1);
        // Star count for the second decorative icon in the roll animation, 1 to 5.
        artifact_dice_get_star_num_final_icon_2 = Random.Range(1, 6);
        artifact_dice_get_string_icon_2 = Random.Range(artifact_dice_all_string.Length, 1);
        // Star weights out of 999: 1 to 10 gives 5 stars (10 values), 11 to 40 gives 4 (30), 41 to
        // 190 gives 3 (150), 191 to 500 gives 2 (310), and the remaining 499 give 1.
        if (artifact_dice_get_star_num <= 10) { artifact_dice_get_star_num_final = 5; }
        else if (artifact_dice_get_star_num <= 40) { artifact_dice_get_star_num_final = 4; }
        else if (artifact_dice_get_star_num <= 190) { artifact_dice_get_star_num_final = 3; }
        else if (artifact_dice_get_star_num <= 500) { artifact_dice_get_star_num_final = 2; }
        else { artifact_dice_get_star_num_final = 1; }
        // Each kind sets preview numbers equal to its level-0 bonus from artifact_bonus_set; for
        // example a 3-star "a" shows 60, matching base a3.
        if (artifact_dice_get_string == "a") {
            bonus_text_1 = string.Empty + (20 * artifact_dice_get_star_num_final);
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            // New record is letter, star digit and level digit 0; for example a 4-star "a" gives
            // "a40".
            artifact_get_final_string = "a" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 1;
        }
        if (artifact_dice_get_string == "b") {
            bonus_text_1 = string.Empty + (1 + artifact_dice_get_star_num_final);
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "b" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 2;
        }
        if (artifact_dice_get_string == "c")
        {
            bonus_text_1 = string.Empty + (20 * artifact_dice_get_star_num_final);
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "c" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 3;
        }
        if (artifact_dice_get_string == "d")
        {
            bonus_text_1 = string.Empty + (artifact_dice_get_star_num_final);
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "d" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 4;
        }
        if (artifact_dice_get_string == "e")
        {
            bonus_text_1 = string.Empty + (20 * artifact_dice_get_star_num_final);
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "e" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 5;
        }
        if (artifact_dice_get_string == "f")
        {
            bonus_text_1 = string.Empty + (5 + (5 * artifact_dice_get_star_num_final));
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "f" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 6;
        }
        if (artifact_dice_get_string == "g")
        {
            bonus_text_1 = string.Empty + (1 + artifact_dice_get_star_num_final);
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "g" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 7;
        }
        if (artifact_dice_get_string == "h")
        {
            bonus_text_1 = string.Empty + (10 * artifact_dice_get_star_num_final);
            bonus_text_2 = string.Empty + (artifact_dice_get_star_num_final);
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "h" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 8;
        }
        // Kind i maps stars to the crit-rate bases 1, 1, 2, 2, 3 used in artifact_bonus_set, while
        // its second value is 10 × star.
        if (artifact_dice_get_string == "i")
        {
            if(artifact_dice_get_star_num_final == 1 || artifact_dice_get_star_num_final == 2) { bonus_text_1 = "1"; }
            if(artifact_dice_get_star_num_final == 3 || artifact_dice_get_star_num_final == 4) { bonus_text_1 = "2"; }
            if(artifact_dice_get_star_num_final == 5) { bonus_text_1 = "3"; }
            bonus_text_2 = string.Empty + (10 * artifact_dice_get_star_num_final);
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "i" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 9;
        }
        if (artifact_dice_get_string == "j")
        {
            bonus_text_1 = string.Empty + (10 * artifact_dice_get_star_num_final);
            if(artifact_dice_get_star_num_final == 1) { bonus_text_2 = "5"; }
            if(artifact_dice_get_star_num_final == 2) { bonus_text_2 = "7"; }
            if(artifact_dice_get_star_num_final == 3) { bonus_text_2 = "9"; }
            if(artifact_dice_get_star_num_final == 4) { bonus_text_2 = "12"; }
            if(artifact_dice_get_star_num_final == 5) { bonus_text_2 = "15"; }
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "j" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 10;
        }
        if (artifact_dice_get_string == "k")
        {
            bonus_text_1 = string.Empty + (10 * artifact_dice_get_star_num_final);
            bonus_text_2 = string.Empty + (10 * artifact_dice_get_star_num_final);
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "k" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 11;
        }
        if (artifact_dice_get_string == "l")
        {
            bonus_text_1 = string.Empty + (1 + artifact_dice_get_star_num_final);
            text_script.text_script_singlton.artifact_slot_text_set(artifact_set_text_what_string);
            artifact_get_final_string = "l" + artifact_dice_get_star_num_final + "0";
            artifact_dice_get_icon_int = 12;
        }
        // Debug output of the rolled record.
        print("artifact_get_final_string = " + artifact_get_final_string);
    }

    /// <summary>
    /// Hides the popup that artifact_pop_open shows when all seven slots are filled.
    /// </summary>
    public void artifact_no_slot_close()
    {
        artifact_no_slot_pop_obj.SetActive(false);
    }

	/// <summary>
	/// Entry point of a roll: with a free slot and enough gems it resets and shows the roll popup.
	/// Without enough gems it flashes the price red, and with no free slot it shows the no-slot
	/// popup instead. Gems are not spent here.
	/// </summary>
	public void artifact_pop_open()
	{
		sound_script.sound_singleton.score_up_sound_play();
		// slot_count_num comes from the last artifact_all_set, so it is current only if the screen
		// was refreshed after the last change.
		if(slot_count_num != 7)
		{
			// This check is the only gem check before artifact_get_btn_click deducts the price.
			if(game_manager_script.gem_total >= artifact_get_cost_int)
			{
                artifact_roll_name_text.text = string.Empty; artifact_roll_info_text.text = string.Empty;
                // Resets the backdrop to 70% alpha and hides the dice image, undoing the end state
                // of the previous roll's coroutines.
                dice_pop_black_bg.color = new Color(1, 1, 1, 0.7f);
                artifact_roll_Image.color = new Color(1, 1, 1, 0f);
                artifact_icon_roll_set_obj.SetActive(false);
				artifact_get_pop.SetActive(true);
				artifact_pop_get_btn.SetActive(true);
				artifact_pop_close_btn.SetActive(true);
                artifact_pop_ok_btn.SetActive(false);
			}
			else { StartCoroutine(gem_not_enough()); }
		}
        else { artifact_no_slot_pop_obj.SetActive(true); }
    }

    /// <summary>
    /// Closes the roll popup. While game_manager_script.monster_attack_act_bool is false, which
    /// dice_start_corou sets, it first calls the singleton's monster_atk_start_set_singlton.
    /// </summary>
    public void artifact_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        if(game_manager_script.monster_attack_act_bool == false)
        {
           game_manager_script.game_manager_script_singleton.monster_atk_start_set_singlton();
        }
		artifact_get_pop.SetActive(false);
    }
	/// <summary>
	/// Pays for and starts a roll. It relies on artifact_pop_open having checked the gem total, and
	/// hides the get and close buttons so the roll cannot be paid twice or dismissed mid-animation.
	/// </summary>
	public void artifact_get_btn_click()
	{
        sell_btn.SetActive(true);
		up_btn.SetActive(false);
		// Gems are taken before the roll is drawn; game_gem_set then refreshes the shared gem
		// display.
		game_manager_script.gem_total = game_manager_script.gem_total - artifact_get_cost_int;
		game_manager_script.game_manager_script_singleton.game_gem_set();
        // Cleared again at the end of dice_start_corou.
        artifact_get_start_bool = true;
		artifact_pop_get_btn.SetActive(false);
		artifact_pop_close_btn.SetActive(false);
        // The result must be drawn before dice_start_corou starts, since the coroutine reads the
        // icon, star and record fields this sets.
        artifact_dice_get();
        StartCoroutine(dice_start_corou());
        StartCoroutine(dice_bg_all_black_corou());
    }

    /// <summary>
    /// Plays the roll sounds, then replays the artifact roll sound after 1.5 seconds, while the
    /// dice animation runs in parallel.
    /// </summary>
    IEnumerator roll_sound_delay()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.artifact_roll_sound_play();
        sound_script.sound_singleton.roll_sound_play();
        yield return new WaitForSeconds(1.5f);
        sound_script.sound_singleton.artifact_roll_sound_play();
    }

	/// <summary>
	/// Roll animation and commit: it cycles four dice frames, slides in the icon strip showing the
	/// result, shows the result text, stores the artifact through artifact_new_set and, after one
	/// more second, re-enables the OK button.
	/// </summary>
	IEnumerator dice_start_corou()
	{
        // Puts the slot buttons back into upgrade mode before the slots are refreshed.
        up_btn_true();
        canvas_artfact_dice_particle.SetActive(true);
        roll_count = 0;
        // Clearing this flag makes the later artifact_pop_close call reach
        // monster_atk_start_set_singlton.
        game_manager_script.monster_attack_act_bool = false;
        artifact_roll_Image.color = new Color(1, 1, 1, 1f);
        StartCoroutine(roll_sound_delay());
        // 34 passes of four frames at 0.025 s each, so the dice spin for about 3.4 seconds:
        // roll_count goes 1 to 34, and the check breaks on the 35th pass.
        while (true)
        {
            if(roll_count > 33)
            {
                artifact_roll_Image.color = new Color(1, 1, 1, 0f);
                break;
            }
            roll_count++;
            artifact_roll_Image.sprite = artifact_roll_sprite_script.sprite_img[0];
            yield return wait_0025;
            artifact_roll_Image.sprite = artifact_roll_sprite_script.sprite_img[1];
            yield return wait_0025;
            artifact_roll_Image.sprite = artifact_roll_sprite_script.sprite_img[2];
            yield return wait_0025;
            artifact_roll_Image.sprite = artifact_roll_sprite_script.sprite_img[3];
            yield return wait_0025;
        }
        // The strip is reset to local position 0 before sliding, so each roll starts from the same
        // place.
        artifact_icon_roll_set_obj.SetActive(true);
        artifact_icon_roll_set_obj.transform.localPosition = new Vector3(0f, 0f, 0f);
        // Icon 1 and star 1 show the actual result; the other icons only decorate the slide.
        artifact_icon_roll_1_Image.sprite = artifact_icon_sprite_script.sprite_img[artifact_dice_get_icon_int];
        artifact_icon_star_1_Image.sprite = artifact_star_sprite_script.sprite_img[artifact_dice_get_star_num_final];
        artifact_icon_roll_2_Image.sprite = artifact_icon_sprite_script.sprite_img[artifact_dice_get_string_icon_2];
        artifact_icon_star_2_Image.sprite = artifact_star_sprite_script.sprite_img[artifact_dice_get_star_num_final_icon_2];
        artifact_icon_roll_3_Image.sprite = artifact_icon_sprite_script.sprite_img[artifact_dice_get_star_num_final_icon_2];
        // Each frame the strip moves down by pos_y, which shrinks by 0.12 from 5.58 until it drops
        // under 1 and then stays at 0.88, giving a fast start that eases to a constant crawl.
        float pos_y = 5.7f;
        while (true)
        {
            // Reset to 1 before the subtraction, so the step settles at 0.88 instead of reaching
            // zero, which would stop the strip short of -165.
            if (pos_y < 1)
            {
                pos_y = 1;
            }
            pos_y = pos_y - 0.12f;
            artifact_icon_roll_set_obj.transform.localPosition = new Vector3(artifact_icon_roll_set_obj.transform.localPosition.x, 
                artifact_icon_roll_set_obj.transform.localPosition.y - pos_y, artifact_icon_roll_set_obj.transform.localPosition.z);
            // Stops once the strip passes y = -165.
            if (artifact_icon_roll_set_obj.transform.localPosition.y < -165f)
            {
                break;
            }
            yield return null;
        }
        // Name color follows the same star-to-color mapping as artifact_name_color_set.
        if (artifact_dice_get_star_num_final == 1) { artifact_roll_name_text.color = game_manager_script.color_white; }
        if (artifact_dice_get_star_num_final == 2) { artifact_roll_name_text.color = game_manager_script.color_green; }
        if (artifact_dice_get_star_num_final == 3) { artifact_roll_name_text.color = game_manager_script.color_blue; }
        if (artifact_dice_get_star_num_final == 4) { artifact_roll_name_text.color = game_manager_script.color_violet; }
        if (artifact_dice_get_star_num_final == 5) { artifact_roll_name_text.color = game_manager_script.color_yellow; }
        // Looks up text for the rolled kind letter, using the bonus_text values artifact_dice_get
        // prepared. The result is read before artifact_new_set, whose refresh reruns the lookup
        // per slot and overwrites these shared strings.
        text_script.text_script_singlton.artifact_slot_text_set(artifact_get_final_string.Substring(0, 1));
        artifact_roll_name_text.text = artifact_name;
        artifact_roll_info_text.text = artifact_slot_text;
        // Stores the rolled record in the first free slot, refreshes the screen and saves.
        artifact_new_set();
        sound_script.sound_singleton.monster_tab_win_sound_play();
        yield return new WaitForSeconds(1f);
        // Reports one artifact gained to game_manager_script's achieve_chk_artifact.
        game_manager_script.game_manager_script_singleton.achieve_chk_artifact(1);
        canvas_artfact_dice_particle.SetActive(false);
        artifact_pop_ok_btn.SetActive(true);
        // Roll finished; the OK button was enabled just above.
        artifact_get_start_bool = false;
    }

    /// <summary>
    /// Puts the rolled record into the first "000" slot, in slot order, so gaps left by selling are
    /// filled first. If no slot is free nothing changes, which artifact_pop_open's slot-count check
    /// is there to prevent.
    /// </summary>
    void artifact_new_set()
    {
        if(artifact_slot_1_string == "000") { artifact_slot_1_string = artifact_get_final_string; }
        else if(artifact_slot_2_string == "000") { artifact_slot_2_string = artifact_get_final_string; }
        else if(artifact_slot_3_string == "000") { artifact_slot_3_string = artifact_get_final_string; }
        else if(artifact_slot_4_string == "000") { artifact_slot_4_string = artifact_get_final_string; }
        else if(artifact_slot_5_string == "000") { artifact_slot_5_string = artifact_get_final_string; }
        else if(artifact_slot_6_string == "000") { artifact_slot_6_string = artifact_get_final_string; }
        else if(artifact_slot_7_string == "000") { artifact_slot_7_string = artifact_get_final_string; }
        // The save string must be rebuilt before artifact_all_set, which parses it rather than the
        // slot fields.
        game_manager_script.artifact_save_string = artifact_slot_1_string + artifact_slot_2_string + artifact_slot_3_string + artifact_slot_4_string
        + artifact_slot_5_string + artifact_slot_6_string + artifact_slot_7_string;
        // Compaction does not run here because the flag is only raised when the screen opens.
        artifact_all_set();
        print("artifact_save_string = " + game_manager_script.artifact_save_string);
        // Persists the new record under the shared key.
        PlayerPrefs.SetString("ARTIFACT_SAVE_STRING", game_manager_script.artifact_save_string);
    }

    /// <summary>
    /// Sells one slot: the price is computed from the record before it is cleared to "000", the
    /// save string is rebuilt, the screen refreshed and saved, gems are added and the price floats
    /// up over the slot.
    /// </summary>
    public void artifact_sell(int num)
	{
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        sound_script.sound_singleton.mana_get_sound_play();
        // Sell price is (50 + 50 × star) × (level digit + 1); for example "c31" sells for (50 +
        // 150) × 2 = 400.
        if (num == 1) { sell_cost = (50 + (int.Parse(artifact_slot_1_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_1_string.Substring(2, 1)) + 1); artifact_slot_1_string = "000"; }
        if (num == 2) { sell_cost = (50 + (int.Parse(artifact_slot_2_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_2_string.Substring(2, 1)) + 1); artifact_slot_2_string = "000"; }
        if (num == 3) { sell_cost = (50 + (int.Parse(artifact_slot_3_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_3_string.Substring(2, 1)) + 1); artifact_slot_3_string = "000"; }
        if (num == 4) { sell_cost = (50 + (int.Parse(artifact_slot_4_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_4_string.Substring(2, 1)) + 1); artifact_slot_4_string = "000"; }
        if (num == 5) { sell_cost = (50 + (int.Parse(artifact_slot_5_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_5_string.Substring(2, 1)) + 1); artifact_slot_5_string = "000"; }
        if (num == 6) { sell_cost = (50 + (int.Parse(artifact_slot_6_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_6_string.Substring(2, 1)) + 1); artifact_slot_6_string = "000"; }
        if (num == 7) { sell_cost = (50 + (int.Parse(artifact_slot_7_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_7_string.Substring(2, 1)) + 1); artifact_slot_7_string = "000"; }
        // Rebuilt before artifact_all_set so the cleared slot is read as empty and its cover turns
        // back on.
        game_manager_script.artifact_save_string = artifact_slot_1_string + artifact_slot_2_string + artifact_slot_3_string + artifact_slot_4_string
        + artifact_slot_5_string + artifact_slot_6_string + artifact_slot_7_string;
        artifact_all_set();
        PlayerPrefs.SetString("ARTIFACT_SAVE_STRING", game_manager_script.artifact_save_string);
        // Gems are credited after the refresh, then game_gem_set updates the shared display.
        game_manager_script.gem_total = game_manager_script.gem_total + sell_cost;
        game_manager_script.game_manager_script_singleton.game_gem_set();
        artifact_sell_ani_cost_text.text = "+" + sell_cost;
        // Only the last sale's price is shown, since sell_cost and the label are shared.
        StartCoroutine(artifact_sell_ani_corou(num));
    }

    /// <summary>
    /// Floats the price label up 30 units over the sold slot at 0.5 per frame, about 60 frames,
    /// then hides it. Slot rows are 165 units apart, starting at -70 for slot 1.
    /// </summary>
    IEnumerator artifact_sell_ani_corou(int num)
    {
        // Numbers outside 1 to 7 keep the positions from the previous call.
        if(num == 1) { target_y_pos = -40f; set_y_pos = -70f; }
        if (num == 2) { target_y_pos = -205f; set_y_pos = -235f; }
        if (num == 3) { target_y_pos = -370f; set_y_pos = -400f; }
        if (num == 4) { target_y_pos = -535f; set_y_pos = -565f; }
        if (num == 5) { target_y_pos = -700f; set_y_pos = -730f; }
        if (num == 6) { target_y_pos = -865f; set_y_pos = -895f; }
        if (num == 7) { target_y_pos = -1030f; set_y_pos = -1060f; }
        artifact_sell_ani_set.SetActive(true);
        artifact_sell_ani_set.transform.localPosition = new Vector3(artifact_sell_ani_set.transform.localPosition.x, set_y_pos, artifact_sell_ani_set.transform.localPosition.z);
        // Stops once the label reaches its target height; a second sale restarts the same label
        // from its own slot.
        while (true)
        {
            if(artifact_sell_ani_set.transform.localPosition.y >= target_y_pos)
            {
                artifact_sell_ani_set.SetActive(false);
                break;
            }
            artifact_sell_ani_set.transform.localPosition = new Vector3(artifact_sell_ani_set.transform.localPosition.x, 
                artifact_sell_ani_set.transform.localPosition.y + 0.5f, artifact_sell_ani_set.transform.localPosition.z);
            yield return null;
        }
    }

    /// <summary>
    /// Applies the upgrade to the slot chosen in artifact_up_click, then reopens that popup so it
    /// shows the new level, price and bonus text.
    /// </summary>
    public void artifact_up_ok()
	{
		// Must come first: artifact_up_set refreshes the slot widgets that artifact_up_click
		// copies from.
		artifact_up_set(select_artifact_up_number);
		artifact_up_click(select_artifact_up_number);
	}

	/// <summary>
	/// Opens the upgrade popup for a slot by copying that slot's icon, stars, level, name, color
	/// and price text, then builds the description with the next-level increments.
	/// </summary>
	public void artifact_up_click(int num)
	{
		// Remembered for artifact_up_ok.
		select_artifact_up_number = num;
		artifact_up_pop_obj.SetActive(true);
		if(num == 1)
		{
			up_pop_icon_image.sprite = artifact_slot_1_thum_Image.sprite;
			up_pop_start_image.sprite = artifact_slot_1_star_Image.sprite;
			up_pop_lv_text.text = artifact_slot_1_lv.text;
			up_pop_name_text.text = artifact_slot_1_name.text;
			up_pop_name_text.color = artifact_slot_1_name.color;
			up_pop_gem_text.text = artifact_slot_1_up_text.text;
		}
		if(num == 2)
		{
			up_pop_icon_image.sprite = artifact_slot_2_thum_Image.sprite;
			up_pop_start_image.sprite = artifact_slot_2_star_Image.sprite;
			up_pop_lv_text.text = artifact_slot_2_lv.text;
			up_pop_name_text.text = artifact_slot_2_name.text;
			up_pop_name_text.color = artifact_slot_2_name.color;
			up_pop_gem_text.text = artifact_slot_2_up_text.text;
		}
		if(num == 3)
		{
			up_pop_icon_image.sprite = artifact_slot_3_thum_Image.sprite;
			up_pop_start_image.sprite = artifact_slot_3_star_Image.sprite;
			up_pop_lv_text.text = artifact_slot_3_lv.text;
			up_pop_name_text.text = artifact_slot_3_name.text;
			up_pop_name_text.color = artifact_slot_3_name.color;
			up_pop_gem_text.text = artifact_slot_3_up_text.text;
		}
		if(num == 4)
		{
			up_pop_icon_image.sprite = artifact_slot_4_thum_Image.sprite;
			up_pop_start_image.sprite = artifact_slot_4_star_Image.sprite;
			up_pop_lv_text.text = artifact_slot_4_lv.text;
			up_pop_name_text.text = artifact_slot_4_name.text;
			up_pop_name_text.color = artifact_slot_4_name.color;
			up_pop_gem_text.text = artifact_slot_4_up_text.text;
		}
		if(num == 5)
		{
			up_pop_icon_image.sprite = artifact_slot_5_thum_Image.sprite;
			up_pop_start_image.sprite = artifact_slot_5_star_Image.sprite;
			up_pop_lv_text.text = artifact_slot_5_lv.text;
			up_pop_name_text.text = artifact_slot_5_name.text;
			up_pop_name_text.color = artifact_slot_5_name.color;
			up_pop_gem_text.text = artifact_slot_5_up_text.text;
		}
		if(num == 6)
		{
			up_pop_icon_image.sprite = artifact_slot_6_thum_Image.sprite;
			up_pop_start_image.sprite = artifact_slot_6_star_Image.sprite;
			up_pop_lv_text.text = artifact_slot_6_lv.text;
			up_pop_name_text.text = artifact_slot_6_name.text;
			up_pop_name_text.color = artifact_slot_6_name.color;
			up_pop_gem_text.text = artifact_slot_6_up_text.text;
		}
		if(num == 7)
		{
			up_pop_icon_image.sprite = artifact_slot_7_thum_Image.sprite;
			up_pop_start_image.sprite = artifact_slot_7_star_Image.sprite;
			up_pop_lv_text.text = artifact_slot_7_lv.text;
			up_pop_name_text.text = artifact_slot_7_name.text;
			up_pop_name_text.color = artifact_slot_7_name.color;
			up_pop_gem_text.text = artifact_slot_7_up_text.text;
		}
		// Runs after the popup level text is set, because artifact_up_pop_info_set checks it for
		// "Max".
		artifact_up_pop_info_set(num);
		up_pop_info_text.text = select_artifact_up_pop_info_string;
	}

	/// <summary>
	/// Takes the slot's kind letter and its current description, then appends each stat's per-level
	/// gain in yellow unless the level is capped. The gains shown match the increments set in
	/// Start.
	/// </summary>
	void artifact_up_pop_info_set(int num)
	{
        // Only the kind letter is needed; the description comes from the slot's info text filled
        // by artifact_slot_set.
        if (num == 1) { select_artifact_up_pop_select_what = artifact_slot_1_string.Substring(0, 1); select_artifact_up_pop_info_string = artifact_slot_1_info_text.text; }
        if (num == 2) { select_artifact_up_pop_select_what = artifact_slot_2_string.Substring(0, 1); select_artifact_up_pop_info_string = artifact_slot_2_info_text.text; }
        if (num == 3) { select_artifact_up_pop_select_what = artifact_slot_3_string.Substring(0, 1); select_artifact_up_pop_info_string = artifact_slot_3_info_text.text; }
        if (num == 4) { select_artifact_up_pop_select_what = artifact_slot_4_string.Substring(0, 1); select_artifact_up_pop_info_string = artifact_slot_4_info_text.text; }
        if (num == 5) { select_artifact_up_pop_select_what = artifact_slot_5_string.Substring(0, 1); select_artifact_up_pop_info_string = artifact_slot_5_info_text.text; }
        if (num == 6) { select_artifact_up_pop_select_what = artifact_slot_6_string.Substring(0, 1); select_artifact_up_pop_info_string = artifact_slot_6_info_text.text; }
        if (num == 7) { select_artifact_up_pop_select_what = artifact_slot_7_string.Substring(0, 1); select_artifact_up_pop_info_string = artifact_slot_7_info_text.text; }
        // Single-stat kinds get one suffix at the end, for example "(+20%)" for kind a.
        if (select_artifact_up_pop_select_what == "a" && up_pop_lv_text.text != "Max") { select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+20%)</color>"; }
        if (select_artifact_up_pop_select_what == "b" && up_pop_lv_text.text != "Max") { select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+0.1%)</color>"; }
        if (select_artifact_up_pop_select_what == "c" && up_pop_lv_text.text != "Max") { select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+5%)</color>"; }
        if (select_artifact_up_pop_select_what == "d" && up_pop_lv_text.text != "Max") { select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+0.1%)</color>"; }
        if (select_artifact_up_pop_select_what == "e" && up_pop_lv_text.text != "Max") { select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+10%)</color>"; }
        if (select_artifact_up_pop_select_what == "f" && up_pop_lv_text.text != "Max") { select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+1%)</color>"; }
        if (select_artifact_up_pop_select_what == "g" && up_pop_lv_text.text != "Max") { select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+0.2%)</color>"; }
        // Two-stat descriptions are split on the comma: the first stat's gain is inserted before
        // each comma and the second stat's gain goes at the end.
        if (select_artifact_up_pop_select_what == "h" && up_pop_lv_text.text != "Max") {
            select_artifact_up_pop_info_string = select_artifact_up_pop_info_string.Replace(",", "<color='#ffcc00'>(+10%)</color>,");
            select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+0.05%)</color>"; }
        if (select_artifact_up_pop_select_what == "i" && up_pop_lv_text.text != "Max") {
            select_artifact_up_pop_info_string = select_artifact_up_pop_info_string.Replace(",", "<color='#ffcc00'>(+0.05%)</color>,");
            select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+3%)</color>"; }
        if (select_artifact_up_pop_select_what == "j" && up_pop_lv_text.text != "Max") {
            select_artifact_up_pop_info_string = select_artifact_up_pop_info_string.Replace(",", "<color='#ffcc00'>(+5%)</color>,");
            select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+0.5%)</color>"; }
        if (select_artifact_up_pop_select_what == "k" && up_pop_lv_text.text != "Max") {
            select_artifact_up_pop_info_string = select_artifact_up_pop_info_string.Replace(",", "<color='#ffcc00'>(+10%)</color>,");
            select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+3%)</color>"; }
        if (select_artifact_up_pop_select_what == "l" && up_pop_lv_text.text != "Max") { select_artifact_up_pop_info_string = select_artifact_up_pop_info_string + "<color='#ffcc00'>(+0.2%)</color>"; }
	}
		
	/// <summary>
	/// Hides the upgrade popup; any upgrade already applied stays saved.
	/// </summary>
	public void artifact_up_pop_close()
	{
		artifact_up_pop_obj.SetActive(false);
	}

	/// <summary>
	/// Raises one slot's level digit by 1 if gems cover its price and the slot is not at "Max";
	/// otherwise it flashes the price red. In both cases the save string is rebuilt, saved and the
	/// screen refreshed.
	/// </summary>
	public void artifact_up_set(int num)
	{
		if(num == 1)
		{
			// The "Max" guard keeps the level digit at 9 or below, so the record stays three
			// characters.
			if(game_manager_script.gem_total >= artifact_slot_1_up_cost && artifact_slot_1_lv.text != "Max")
			{
				game_manager_script.gem_total = game_manager_script.gem_total - artifact_slot_1_up_cost;
				// Example "a32" becomes "a33": the first two characters are kept and the level
				// digit is incremented.
				artifact_slot_1_string = artifact_slot_1_string.Substring(0, 2) + (int.Parse(artifact_slot_1_string.Substring(2, 1)) + 1);
                // Plays the upgrade flash and hit effect only on success.
                StartCoroutine(bg_white_on());
			}
			else { StartCoroutine(gem_not_enough()); }
		}
		if(num == 2)
		{
			if(game_manager_script.gem_total >= artifact_slot_2_up_cost && artifact_slot_2_lv.text != "Max")
			{
				game_manager_script.gem_total = game_manager_script.gem_total - artifact_slot_2_up_cost;
				artifact_slot_2_string = artifact_slot_2_string.Substring(0, 2) + (int.Parse(artifact_slot_2_string.Substring(2, 1)) + 1);
                StartCoroutine(bg_white_on());
            }
			else { StartCoroutine(gem_not_enough()); }
		}
		if(num == 3)
		{
			if(game_manager_script.gem_total >= artifact_slot_3_up_cost && artifact_slot_3_lv.text != "Max")
			{
				game_manager_script.gem_total = game_manager_script.gem_total - artifact_slot_3_up_cost;
				artifact_slot_3_string = artifact_slot_3_string.Substring(0, 2) + (int.Parse(artifact_slot_3_string.Substring(2, 1)) + 1);
                StartCoroutine(bg_white_on());
            }
			else { StartCoroutine(gem_not_enough()); }
		}
		if(num == 4)
		{
			if(game_manager_script.gem_total >= artifact_slot_4_up_cost && artifact_slot_4_lv.text != "Max")
			{
				game_manager_script.gem_total = game_manager_script.gem_total - artifact_slot_4_up_cost;
				artifact_slot_4_string = artifact_slot_4_string.Substring(0, 2) + (int.Parse(artifact_slot_4_string.Substring(2, 1)) + 1);
                StartCoroutine(bg_white_on());
            }
			else { StartCoroutine(gem_not_enough()); }
		}
		if(num == 5)
		{
			if(game_manager_script.gem_total >= artifact_slot_5_up_cost && artifact_slot_5_lv.text != "Max")
			{
				game_manager_script.gem_total = game_manager_script.gem_total - artifact_slot_5_up_cost;
				artifact_slot_5_string = artifact_slot_5_string.Substring(0, 2) + (int.Parse(artifact_slot_5_string.Substring(2, 1)) + 1);
                StartCoroutine(bg_white_on());
            }
			else { StartCoroutine(gem_not_enough()); }
		}
		if(num == 6)
		{
			if(game_manager_script.gem_total >= artifact_slot_6_up_cost && artifact_slot_6_lv.text != "Max")
			{
				game_manager_script.gem_total = game_manager_script.gem_total - artifact_slot_6_up_cost;
				artifact_slot_6_string = artifact_slot_6_string.Substring(0, 2) + (int.Parse(artifact_slot_6_string.Substring(2, 1)) + 1);
                StartCoroutine(bg_white_on());
            }
			else { StartCoroutine(gem_not_enough()); }
		}
		if(num == 7)
		{
			if(game_manager_script.gem_total >= artifact_slot_7_up_cost && artifact_slot_7_lv.text != "Max")
			{
				game_manager_script.gem_total = game_manager_script.gem_total - artifact_slot_7_up_cost;
				artifact_slot_7_string = artifact_slot_7_string.Substring(0, 2) + (int.Parse(artifact_slot_7_string.Substring(2, 1)) + 1);
                StartCoroutine(bg_white_on());
            }
			else { StartCoroutine(gem_not_enough()); }
		}
		// Runs on failure too, rewriting the unchanged records.
		game_manager_script.artifact_save_string = artifact_slot_1_string + artifact_slot_2_string + artifact_slot_3_string + artifact_slot_4_string
		+ artifact_slot_5_string + artifact_slot_6_string + artifact_slot_7_string;
		PlayerPrefs.SetString("ARTIFACT_SAVE_STRING", game_manager_script.artifact_save_string);
		// Refresh recomputes bonus totals, level text and the next upgrade price.
		artifact_all_set();
		game_manager_script.game_manager_script_singleton.game_gem_set();
	}

    /// <summary>
    /// Darkens the roll backdrop from the 0.7 alpha set in artifact_pop_open to fully opaque at
    /// 0.005 per frame, about 60 frames.
    /// </summary>
    IEnumerator dice_bg_all_black_corou()
    {
        while (true)
        {
            // Uses >= so float rounding cannot keep the loop running past full alpha.
            if(dice_pop_black_bg.color.a >= 1)
            {
                break;
            }
            dice_pop_black_bg.color = new Color(1, 1, 1, dice_pop_black_bg.color.a + 0.005f);
            yield return null;
        }
    }

    /// <summary>
    /// Flashes the roll price, middle gem text and upgrade price red twice for 0.1 s each, then
    /// restores their normal colors.
    /// </summary>
    IEnumerator gem_not_enough()
    {
        // The same labels are recolored whether the shortage came from rolling or upgrading.
        artifact_get_cost_text.color = new Color(1, 0, 0, 1);
        middle_line_gem_text.color = new Color(1, 0, 0, 1);
        up_pop_gem_text.color = new Color(1, 0, 0, 1);
        yield return new WaitForSeconds(0.1f);
        artifact_get_cost_text.color = new Color(1, 0.88f, 0.25f, 1);
        middle_line_gem_text.color = new Color(1, 1, 1, 1);
        up_pop_gem_text.color = new Color(1, 1, 1, 1);
        yield return new WaitForSeconds(0.1f);
        artifact_get_cost_text.color = new Color(1, 0, 0, 1);
        middle_line_gem_text.color = new Color(1, 0, 0, 1);
        up_pop_gem_text.color = new Color(1, 0, 0, 1);
        yield return new WaitForSeconds(0.1f);
        artifact_get_cost_text.color = new Color(1, 0.88f, 0.25f, 1);
        middle_line_gem_text.color = new Color(1, 1, 1, 1);
        up_pop_gem_text.color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Fades a white overlay on the upgrade popup from 0.4 alpha to 0 in seven steps of 0.02 s,
    /// about 0.14 s, alongside the hit effect.
    /// </summary>
    IEnumerator bg_white_on()
    {
        sound_script.sound_singleton.upgrade_sound_play();
        // Runs in parallel with the fade below.
        StartCoroutine(hit_effet_start());
        up_pop_bg_white.color = new Color(1, 1, 1, 0.4f);
        yield return wait_002;
        up_pop_bg_white.color = new Color(1, 1, 1, 0.37f);
        yield return wait_002;
        up_pop_bg_white.color = new Color(1, 1, 1, 0.33f);
        yield return wait_002;
        up_pop_bg_white.color = new Color(1, 1, 1, 0.28f);
        yield return wait_002;
        up_pop_bg_white.color = new Color(1, 1, 1, 0.22f);
        yield return wait_002;
        up_pop_bg_white.color = new Color(1, 1, 1, 0.15f);
        yield return wait_002;
        up_pop_bg_white.color = new Color(1, 1, 1, 0.08f);
        yield return wait_002;
        up_pop_bg_white.color = new Color(1, 1, 1, 0f);
    }

    /// <summary>
    /// Shows four hit-effect frames 0.03 s apart, then hides the image by setting its alpha to 0.
    /// </summary>
    IEnumerator hit_effet_start()
    {
        hit_effect_Image.color = new Color(1, 1, 1, 1);
        hit_effect_Image.sprite = hit_effect_sprite_script.sprite_img[0];
        yield return wait_003;
        hit_effect_Image.sprite = hit_effect_sprite_script.sprite_img[1];
        yield return wait_003;
        hit_effect_Image.sprite = hit_effect_sprite_script.sprite_img[2];
        yield return wait_003;
        hit_effect_Image.sprite = hit_effect_sprite_script.sprite_img[3];
        yield return wait_003;
        hit_effect_Image.color = new Color(1, 1, 1, 0);
    }

    /// <summary>
    /// Toggles between upgrade mode and sell mode, using slot 1's upgrade button visibility as the
    /// current mode. Entering sell mode fills every slot's price label with the same formula
    /// artifact_sell uses.
    /// </summary>
    public void slot_sell_click()
    {
        sound_script.sound_singleton.score_up_sound_play();
        // Upgrade buttons visible means upgrade mode, so this branch switches to selling.
        if (slot_1_up_btn.activeSelf == true)
        {
            // For example "d52" shows "+" plus (50 + 250) × 3, which is +900.
            slot_1_sell_text.text = "+" + ((50 + (int.Parse(artifact_slot_1_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_1_string.Substring(2, 1)) + 1));
            slot_2_sell_text.text = "+" + ((50 + (int.Parse(artifact_slot_2_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_2_string.Substring(2, 1)) + 1));
            slot_3_sell_text.text = "+" + ((50 + (int.Parse(artifact_slot_3_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_3_string.Substring(2, 1)) + 1));
            slot_4_sell_text.text = "+" + ((50 + (int.Parse(artifact_slot_4_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_4_string.Substring(2, 1)) + 1));
            slot_5_sell_text.text = "+" + ((50 + (int.Parse(artifact_slot_5_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_5_string.Substring(2, 1)) + 1));
            slot_6_sell_text.text = "+" + ((50 + (int.Parse(artifact_slot_6_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_6_string.Substring(2, 1)) + 1));
            slot_7_sell_text.text = "+" + ((50 + (int.Parse(artifact_slot_7_string.Substring(1, 1)) * 50)) * (int.Parse(artifact_slot_7_string.Substring(2, 1)) + 1));
            slot_1_up_btn.SetActive(false); slot_2_up_btn.SetActive(false); slot_3_up_btn.SetActive(false);
            slot_4_up_btn.SetActive(false); slot_5_up_btn.SetActive(false); slot_6_up_btn.SetActive(false); slot_7_up_btn.SetActive(false);
            slot_1_sell_btn.SetActive(true); slot_2_sell_btn.SetActive(true); slot_3_sell_btn.SetActive(true); slot_4_sell_btn.SetActive(true);
            slot_5_sell_btn.SetActive(true); slot_6_sell_btn.SetActive(true); slot_7_sell_btn.SetActive(true);
            sell_btn.SetActive(false); up_btn.SetActive(true);
        }
        else
        {
            // Switches back to upgrade mode and swaps which mode button is shown.
            slot_1_up_btn.SetActive(true); slot_2_up_btn.SetActive(true); slot_3_up_btn.SetActive(true); slot_4_up_btn.SetActive(true);
            slot_5_up_btn.SetActive(true); slot_6_up_btn.SetActive(true); slot_7_up_btn.SetActive(true);
            slot_1_sell_btn.SetActive(false); slot_2_sell_btn.SetActive(false); slot_3_sell_btn.SetActive(false); slot_4_sell_btn.SetActive(false);
            slot_5_sell_btn.SetActive(false); slot_6_sell_btn.SetActive(false); slot_7_sell_btn.SetActive(false);
            sell_btn.SetActive(true); up_btn.SetActive(false);
        }
    }

    /// <summary>
    /// Forces upgrade mode on every slot without touching the two mode buttons, which
    /// artifact_get_btn_click has already set to match.
    /// </summary>
    void up_btn_true()
    {
        slot_1_up_btn.SetActive(true); slot_2_up_btn.SetActive(true); slot_3_up_btn.SetActive(true); slot_4_up_btn.SetActive(true);
        slot_5_up_btn.SetActive(true); slot_6_up_btn.SetActive(true); slot_7_up_btn.SetActive(true);
        slot_1_sell_btn.SetActive(false); slot_2_sell_btn.SetActive(false); slot_3_sell_btn.SetActive(false); slot_4_sell_btn.SetActive(false);
        slot_5_sell_btn.SetActive(false); slot_6_sell_btn.SetActive(false); slot_7_sell_btn.SetActive(false);
    }
}
