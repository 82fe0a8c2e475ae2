/*
 * Drives the eight-slot monster panel. It turns each occupied slot's skill letter string and level
 * into attack, speed and critical stats, writes them into static fields on game_manager_script,
 * and redraws names, stars, skill icons and upgrade costs. slot_all_chk is the central refresh: it
 * resets the running totals, then for each filled slot it sets set_slot_select, calls
 * monster_set_monster_script.monster_atk_basic_set, calls that slot's slot_N_set, and finally
 * calls the matching monster_N_set. Placing a monster (slot_change), buying a level
 * (slot_upgrade_click) and buying slots 7 and 8 with gems (slot_unlock, then slot_unlock_open)
 * each end by re-running this refresh or the lock check. Many private fields act as hidden
 * arguments between methods, such as set_slot_select, select_what and skill_icon_set_slot_num, so
 * each must be set right before the call that reads it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Almost every public field is a scene object used only for display. Game data lives in static
/// fields of game_manager_script, monster_script, skill_script, shop_script and others, which this
/// class reads and writes directly instead of passing values through parameters.
/// </summary>
public class monster_pop_script : MonoBehaviour
{
    /// <summary>
    /// Thumbnail sprite table indexed by monster number. Slot thumbnails, the slot 0 preview and
    /// both sides of the change popup use sprite_img[monster number], so it needs an entry for
    /// every monster number that can be placed.
    /// </summary>
    public sprite_script monster_thum_sprite_script;

    /// <summary>
    /// Companion component called around each slot computation: monster_atk_basic_set before it and
    /// monster_N_set after it. It also starts the per-slot attack coroutines, resets after a change
    /// and opens tutorial steps.
    /// </summary>
    public monster_script monster_set_monster_script;
    /// <summary>
    /// Root object of the whole panel. monster_pop_open and monster_pop_open_resist activate it,
    /// and monster_pop_close hides it.
    /// </summary>
    public GameObject monster_pop_canvas;

    /// <summary>
    /// Texts of the monster shown in the main view. While game_state is "monster_resist",
    /// monster_pop_bottom_now_set copies them, including the name color, into the slot 0 preview
    /// row.
    /// </summary>
    public Text main_monstter_name_text;
    public Text main_monstter_atk_text;
    public Text main_monstter_skill_text;

    /// <summary>
    /// Star sprite table indexed by skill string length + 1, so strings of 0 to 4 letters use
    /// entries 1 to 5. The same count chooses star_plus in monster_skill_set and the name color in
    /// name_color_set.
    /// </summary>
    public sprite_script slot_monster_star_sprite_script;
    /// <summary>
    /// Slot 0 is the preview row for the monster about to be placed, not a team slot. Only
    /// monster_pop_bottom_now_set fills its widgets, and monster_change_pop_open reads them back
    /// for the right side of the comparison.
    /// </summary>
    public GameObject slot_0_obj;
    public Text slot_0_monster_name_text;
    public Image slot_0_monster_star_Image;
    public Image slot_0_monster_thum_Image;
    public Text slot_0_monster_lv_text;
    public Text slot_0_monster_atk_text;
    public Text slot_0_monster_skill_text;

    /// <summary>
    /// Slots 1 to 8 each have the same widget set. The bg_white image starts transparent (see
    /// monster_pop_open) and is flashed by upgrade_atk_text_ani when a level is bought for that
    /// slot.
    /// </summary>
    public Text slot_1_monster_name_text;
    public Image slot_1_monster_star_Image;
    public Image slot_1_monster_thum_Image;
    public Text slot_1_monster_lv_text;
    public Text slot_1_monster_atk_text;
    public Image slot_1_monster_bg_white_Image;
    public Text slot_1_monster_skill_text;

    public Text slot_2_monster_name_text;
    public Image slot_2_monster_star_Image;
    public Image slot_2_monster_thum_Image;
    public Text slot_2_monster_lv_text;
    public Text slot_2_monster_atk_text;
    public Image slot_2_monster_bg_white_Image;
    public Text slot_2_monster_skill_text;

    public Text slot_3_monster_name_text;
    public Image slot_3_monster_star_Image;
    public Image slot_3_monster_thum_Image;
    public Text slot_3_monster_lv_text;
    public Text slot_3_monster_atk_text;
    public Image slot_3_monster_bg_white_Image;
    public Text slot_3_monster_skill_text;

    public Text slot_4_monster_name_text;
    public Image slot_4_monster_star_Image;
    public Image slot_4_monster_thum_Image;
    public Text slot_4_monster_lv_text;
    public Text slot_4_monster_atk_text;
    public Image slot_4_monster_bg_white_Image;
    public Text slot_4_monster_skill_text;

    public Text slot_5_monster_name_text;
    public Image slot_5_monster_star_Image;
    public Image slot_5_monster_thum_Image;
    public Text slot_5_monster_lv_text;
    public Text slot_5_monster_atk_text;
    public Image slot_5_monster_bg_white_Image;
    public Text slot_5_monster_skill_text;

    public Text slot_6_monster_name_text;
    public Image slot_6_monster_star_Image;
    public Image slot_6_monster_thum_Image;
    public Text slot_6_monster_lv_text;
    public Text slot_6_monster_atk_text;
    public Image slot_6_monster_bg_white_Image;
    public Text slot_6_monster_skill_text;

    public Text slot_7_monster_name_text;
    public Image slot_7_monster_star_Image;
    public Image slot_7_monster_thum_Image;
    public Text slot_7_monster_lv_text;
    public Text slot_7_monster_atk_text;
    public Image slot_7_monster_bg_white_Image;
    public Text slot_7_monster_skill_text;

    public Text slot_8_monster_name_text;
    public Image slot_8_monster_star_Image;
    public Image slot_8_monster_thum_Image;
    public Text slot_8_monster_lv_text;
    public Text slot_8_monster_atk_text;
    public Image slot_8_monster_bg_white_Image;
    public Text slot_8_monster_skill_text;

    /// <summary>
    /// Change buttons are switched on as a group by monster_pop_bottom_now_set and switched off
    /// again by slot_change_ok and monster_pop_open.
    /// </summary>
    public GameObject slot_1_change_btn;
    public GameObject slot_2_change_btn;
    public GameObject slot_3_change_btn;
    public GameObject slot_4_change_btn;
    public GameObject slot_5_change_btn;
    public GameObject slot_6_change_btn;
    public GameObject slot_7_change_btn;
    public GameObject slot_8_change_btn;

    /// <summary>
    /// A slot_N_hide object stays active for each row beyond the count of filled slots.
    /// hit_effet_start also reads these objects' y positions to place the upgrade effect on the
    /// right row.
    /// </summary>
    public GameObject slot_1_hide;
    public GameObject slot_1_set_btn;
    public GameObject slot_2_hide;
    public GameObject slot_2_set_btn;
    public GameObject slot_3_hide;
    public GameObject slot_3_set_btn;
    public GameObject slot_4_hide;
    public GameObject slot_4_set_btn;
    public GameObject slot_5_hide;
    public GameObject slot_5_set_btn;
    public GameObject slot_6_hide;
    public GameObject slot_6_set_btn;
    public GameObject slot_7_hide;
    public GameObject slot_7_set_btn;
    public GameObject slot_8_hide;
    public GameObject slot_8_set_btn;

    /// <summary>
    /// monster_pop_open switches the upgrade buttons on for filled slots, and
    /// monster_pop_open_resist switches all of them off.
    /// </summary>
    public GameObject slot_1_upgrade_btn;
    public GameObject slot_2_upgrade_btn;
    public GameObject slot_3_upgrade_btn;
    public GameObject slot_4_upgrade_btn;
    public GameObject slot_5_upgrade_btn;
    public GameObject slot_6_upgrade_btn;
    public GameObject slot_7_upgrade_btn;
    public GameObject slot_8_upgrade_btn;

    /// <summary>
    /// Cost labels, written by upgrade_cost_set and recolored by monster_up_cost_hide_chk.
    /// </summary>
    public Text slot_1_upgrade_cost_text;
    public Text slot_2_upgrade_cost_text;
    public Text slot_3_upgrade_cost_text;
    public Text slot_4_upgrade_cost_text;
    public Text slot_5_upgrade_cost_text;
    public Text slot_6_upgrade_cost_text;
    public Text slot_7_upgrade_cost_text;
    public Text slot_8_upgrade_cost_text;

    /// <summary>
    /// Waits of 0.02 s and 0.03 s, created once in Start and shared by every coroutine in this
    /// class instead of being allocated on each yield.
    /// </summary>
    WaitForSeconds wait_002;
    WaitForSeconds wait_003;

    /// <summary>
    /// Static label colors set in Start. Until Start runs they hold the default Color, which is
    /// fully transparent black.
    /// </summary>
    public static Color color_orange;
    public static Color color_gray;

    /// <summary>
    /// Cost multiplier per level, fixed at 0.50 in Start. upgrade_cost_set multiplies it by the
    /// slot level, so level 3 gives a factor of 1.5.
    /// </summary>
    float monster_upgrade_method_float;

    /// <summary>
    /// Per-line skill texts that monster_skill_set takes from text_script.skill_bonus_string after
    /// each letter. monster_skill_string is the joined, multi-line result shown on the slot.
    /// </summary>
    string monster_skill_1_string;
    string monster_skill_2_string;
    string monster_skill_3_string;
    string monster_skill_4_string;
    string monster_skill_string;
    /// <summary>
    /// Slot (1 to 8) whose stats monster_skill_set writes and whose level monster_skill_detail_set
    /// reads. Only slot_all_chk sets it, so a slot_N_set call on its own writes stats to whichever
    /// slot was chosen last.
    /// </summary>
    int set_slot_select;
    /// <summary>
    /// Bonus from the most recent skill letter only. The matching _total field holds the running
    /// sum for the slot being computed.
    /// </summary>
    int chk_monster_power;
    int chk_monster_speed;
    int chk_monster_cri_power;
    int chk_monster_cri_rate;
    int chk_monster_lv_power;
    int chk_monster_lv_cri_power;

    /// <summary>
    /// Running sums for the slot being computed. chk_reset seeds the first four from the team-wide
    /// _all values, and monster_skill_detail_set adds each letter's bonus. Of these, only
    /// chk_monster_power_total is public static and so readable from other classes.
    /// </summary>
    public static int chk_monster_power_total;
    int chk_monster_speed_total;
    int chk_monster_cri_power_total;
    int chk_monster_cri_rate_total;
    int chk_monster_lv_power_total;
    int chk_monster_lv_cri_power_total;

    /// <summary>
    /// Team-wide bonuses from the fourth letter of every slot's skill string, summed in chk_reset.
    /// Because chk_reset copies them into the per-slot totals, every occupied slot receives the
    /// fourth-letter bonus of every four-letter monster on the team. The gold bonus has no per-slot
    /// counterpart here.
    /// </summary>
    public static int chk_monster_power_total_all;
    public static int chk_monster_speed_total_all;
    public static int chk_monster_cri_power_total_all;
    public static int chk_monster_cri_rate_total_all;
    public static int chk_monster_gold_bonus_all;

    /// <summary>
    /// Lock covers for slots 5 to 8. slot_lock_chk hides them one by one as
    /// game_manager_script.slot_lock_chk reaches 1, 2, 3 and 4.
    /// </summary>
    public GameObject slot_lock_5, slot_lock_6, slot_lock_7, slot_lock_8;

    /// <summary>
    /// Inputs to name_color_set: the star count (skill length + 1) and the name label to recolor.
    /// Each slot_N_set fills both just before the call.
    /// </summary>
    int select_skill_length;
    Text select_monster_name_text;

    /// <summary>
    /// Percent bonuses from active skills 9 and 6. monster_skill_set refreshes them on every call
    /// and sets them to 0 when the skill is not active.
    /// </summary>
    float skill_9_float_plus;
    string select_skill_all;
    string select_skill_what;

    float skill_6_act_plus;

    /// <summary>
    /// Star multiplier for attack: 1, 1.5, 2, 2.5 or 3 for 1 to 5 stars. A length outside that
    /// range keeps the value left by the previous slot.
    /// </summary>
    decimal star_plus;
    /// <summary>
    /// Level of the slot named by set_slot_select. It scales the e and f letter bonuses in
    /// monster_skill_detail_set.
    /// </summary>
    int slot_select_lv;

    /// <summary>
    /// Overlay that upgrade_atk_text_ani is fading. slot_upgrade_click points it at the bought
    /// slot's bg_white image before starting the fade.
    /// </summary>
    public Image select_monster_bg_white_Image;

    /// <summary>
    /// Gold cost of the next level for each slot. upgrade_cost_set computes it, and
    /// slot_upgrade_click checks and spends it.
    /// </summary>
    decimal slot_1_upgrade_cost;
    decimal slot_2_upgrade_cost;
    decimal slot_3_upgrade_cost;
    decimal slot_4_upgrade_cost;
    decimal slot_5_upgrade_cost;
    decimal slot_6_upgrade_cost;
    decimal slot_7_upgrade_cost;
    decimal slot_8_upgrade_cost;

    /// <summary>
    /// Count of filled slots, rebuilt on every monster_pop_bottom_now_set call.
    /// </summary>
    int slot_active_chk_num;

    /// <summary>
    /// Arrow markers beside slots 1 to 8. An arrow is shown while its slot's detail panel is open,
    /// or while that slot is the left side of the change popup.
    /// </summary>
    public GameObject monster_arrow_1_obj;
    public GameObject monster_arrow_2_obj;
    public GameObject monster_arrow_3_obj;
    public GameObject monster_arrow_4_obj;
    public GameObject monster_arrow_5_obj;
    public GameObject monster_arrow_6_obj;
    public GameObject monster_arrow_7_obj;
    public GameObject monster_arrow_8_obj;

    /// <summary>
    /// Replace-comparison popup. The left side shows the occupied slot being replaced, and the
    /// right side shows the slot 0 preview of the incoming monster.
    /// </summary>
    public GameObject monster_change_pop;

    public Text monster_change_pop_name_left;
    public Text monster_change_pop_atk_left;
    public GameObject monster_change_pop_atk_icon_left;
    public Image monster_change_pop_star_Image_left;
    public sprite_script monster_change_pop_star_sprite_script;

    public Text monster_change_pop_name_right;
    public Text monster_change_pop_atk_right;
    public GameObject monster_change_pop_atk_icon_right;
    public Image monster_change_pop_star_Image_right;

    public Image monster_change_thum_left;
    public Image monster_change_thum_right;
    /// <summary>
    /// Target slot picked by monster_change_pop_open or slot_new_set_click. slot_change reads it to
    /// choose which slot to overwrite and where to play the set effect.
    /// </summary>
    int slot_change_select_num;

    /// <summary>
    /// Gem cost labels for slots 7 and 8. no_gem_ani_corou flashes them red when a purchase cannot
    /// start.
    /// </summary>
    public Text slot_7_unlock_cost_text;
    public Text slot_8_unlock_cost_text;
    /// <summary>
    /// Purchase confirmation popup. slot_unlock opens it, and slot_unlock_open or
    /// slot_unlock_pop_close closes it.
    /// </summary>
    public GameObject slot_unlock_pop;
    public Text slot_lock_cost;
    /// <summary>
    /// Pending purchase: 1 for slot 7, 2 for slot 8. slot_unlock sets it when the popup opens, and
    /// slot_unlock_open reads it.
    /// </summary>
    int slot_unlock_chk_num;
    /// <summary>
    /// Label currently being flashed by no_gem_ani_corou.
    /// </summary>
    Text select_no_gem_text;

    /// <summary>
    /// Skill icon sprite table. Index 0 is used for positions with no letter, 1 to 6 for letters a
    /// to f in the first three positions, and 7 to 11 for letters a to e in the fourth position.
    /// </summary>
    public sprite_script skill_icon_sprite_script;

    /// <summary>
    /// Each icon group N (0 to 8) has four small icons, four detail icons and four value labels.
    /// monster_icon_set fills only the group named by skill_icon_set_slot_num.
    /// </summary>
    public Image skill_icon_1_1;
    public Image skill_icon_1_2;
    public Image skill_icon_1_3;
    public Image skill_icon_1_4;

    public Image skill_icon_detail_1_1;
    public Image skill_icon_detail_1_2;
    public Image skill_icon_detail_1_3;
    public Image skill_icon_detail_1_4;

    public Text skill_num_1_1;
    public Text skill_num_1_2;
    public Text skill_num_1_3;
    public Text skill_num_1_4;

    /// <summary>
    /// Detail panel for slot 1, toggled by slot_detail_click(1). The other skill_detail_N objects
    /// work the same way for their slots.
    /// </summary>
    public GameObject skill_detail_1;

    public Image skill_icon_2_1;
    public Image skill_icon_2_2;
    public Image skill_icon_2_3;
    public Image skill_icon_2_4;

    public Image skill_icon_detail_2_1;
    public Image skill_icon_detail_2_2;
    public Image skill_icon_detail_2_3;
    public Image skill_icon_detail_2_4;

    public Text skill_num_2_1;
    public Text skill_num_2_2;
    public Text skill_num_2_3;
    public Text skill_num_2_4;

    public GameObject skill_detail_2;

    public Image skill_icon_3_1;
    public Image skill_icon_3_2;
    public Image skill_icon_3_3;
    public Image skill_icon_3_4;

    public Image skill_icon_detail_3_1;
    public Image skill_icon_detail_3_2;
    public Image skill_icon_detail_3_3;
    public Image skill_icon_detail_3_4;

    public Text skill_num_3_1;
    public Text skill_num_3_2;
    public Text skill_num_3_3;
    public Text skill_num_3_4;

    public GameObject skill_detail_3;

    public Image skill_icon_4_1;
    public Image skill_icon_4_2;
    public Image skill_icon_4_3;
    public Image skill_icon_4_4;

    public Image skill_icon_detail_4_1;
    public Image skill_icon_detail_4_2;
    public Image skill_icon_detail_4_3;
    public Image skill_icon_detail_4_4;

    public Text skill_num_4_1;
    public Text skill_num_4_2;
    public Text skill_num_4_3;
    public Text skill_num_4_4;

    public GameObject skill_detail_4;


    public Image skill_icon_5_1;
    public Image skill_icon_5_2;
    public Image skill_icon_5_3;
    public Image skill_icon_5_4;

    public Image skill_icon_detail_5_1;
    public Image skill_icon_detail_5_2;
    public Image skill_icon_detail_5_3;
    public Image skill_icon_detail_5_4;

    public Text skill_num_5_1;
    public Text skill_num_5_2;
    public Text skill_num_5_3;
    public Text skill_num_5_4;

    public GameObject skill_detail_5;


    public Image skill_icon_6_1;
    public Image skill_icon_6_2;
    public Image skill_icon_6_3;
    public Image skill_icon_6_4;

    public Image skill_icon_detail_6_1;
    public Image skill_icon_detail_6_2;
    public Image skill_icon_detail_6_3;
    public Image skill_icon_detail_6_4;

    public Text skill_num_6_1;
    public Text skill_num_6_2;
    public Text skill_num_6_3;
    public Text skill_num_6_4;

    public GameObject skill_detail_6;


    public Image skill_icon_7_1;
    public Image skill_icon_7_2;
    public Image skill_icon_7_3;
    public Image skill_icon_7_4;

    public Image skill_icon_detail_7_1;
    public Image skill_icon_detail_7_2;
    public Image skill_icon_detail_7_3;
    public Image skill_icon_detail_7_4;

    public Text skill_num_7_1;
    public Text skill_num_7_2;
    public Text skill_num_7_3;
    public Text skill_num_7_4;

    public GameObject skill_detail_7;


    public Image skill_icon_8_1;
    public Image skill_icon_8_2;
    public Image skill_icon_8_3;
    public Image skill_icon_8_4;

    public Image skill_icon_detail_8_1;
    public Image skill_icon_detail_8_2;
    public Image skill_icon_detail_8_3;
    public Image skill_icon_detail_8_4;

    public Text skill_num_8_1;
    public Text skill_num_8_2;
    public Text skill_num_8_3;
    public Text skill_num_8_4;

    public GameObject skill_detail_8;

    /// <summary>
    /// Group 0 belongs to the slot 0 preview row and is filled from the incoming monster's skill
    /// string.
    /// </summary>
    public Image skill_icon_0_1;
    public Image skill_icon_0_2;
    public Image skill_icon_0_3;
    public Image skill_icon_0_4;

    public Image skill_icon_detail_0_1;
    public Image skill_icon_detail_0_2;
    public Image skill_icon_detail_0_3;
    public Image skill_icon_detail_0_4;

    public Text skill_num_0_1;
    public Text skill_num_0_2;
    public Text skill_num_0_3;
    public Text skill_num_0_4;

    public GameObject skill_detail_0;

    /// <summary>
    /// Hidden argument for monster_icon_set that names the icon group (0 to 8) to write. Callers
    /// set it right before the call.
    /// </summary>
    int skill_icon_set_slot_num;
    /// <summary>
    /// Icon indices and value texts for the four letter positions. monster_icon_set resets them to
    /// 0 and empty at the start of every call.
    /// </summary>
    int skill_icon_1_num;
    int skill_icon_2_num;
    int skill_icon_3_num;
    int skill_icon_4_num;
    /// <summary>
    /// Outputs of what_set and what_set_2 for the letter held in select_what. They are copied into
    /// the position fields right after each call.
    /// </summary>
    int select_skill_icon_num;
    string skill_bonus_1_string;
    string skill_bonus_2_string;
    string skill_bonus_3_string;
    string skill_bonus_4_string;
    string select_skill_bonus_string;
    string select_what;

    /// <summary>
    /// Upgrade hit effect. hit_effet_start moves it to the bought slot's row and plays its four
    /// frames.
    /// </summary>
    public GameObject hit_effect_obj;
    public Image hit_effect_Image;
    public sprite_script hit_effect_sprite_script;
    float hit_effect_y_pos;

    /// <summary>
    /// Sets the cost-label colors, caches the two waits and fixes the upgrade multiplier.
    /// monster_up_cost_hide_chk, every coroutine and upgrade_cost_set read these values, so the
    /// panel needs this to have run first.
    /// </summary>
    void Start()
    {
        color_orange = new Color(1f, 0.85f, 0f, 1f);
        color_gray = new Color(0.5f, 0.4f, 0.3f, 1f);

        wait_002 = new WaitForSeconds(0.02f);
        wait_003 = new WaitForSeconds(0.03f);

        monster_upgrade_method_float = 0.50f;
    }
    /// <summary>
    /// Colors each slot's cost label orange when game_manager_script.gold_total covers
    /// slot_N_upgrade_cost and gray otherwise, using the costs from the last upgrade_cost_set.
    /// Example: 1500 gold against a cost of 1200 gives orange, and against 2000 gives gray. Equal
    /// amounts count as affordable, matching the &gt;= test in slot_upgrade_click.
    /// </summary>
    void monster_up_cost_hide_chk()
    {
        if (game_manager_script.gold_total >= slot_1_upgrade_cost) slot_1_upgrade_cost_text.color = color_orange;
        else slot_1_upgrade_cost_text.color = color_gray;

        if (game_manager_script.gold_total >= slot_2_upgrade_cost) slot_2_upgrade_cost_text.color = color_orange;
        else slot_2_upgrade_cost_text.color = color_gray;

        if (game_manager_script.gold_total >= slot_3_upgrade_cost) slot_3_upgrade_cost_text.color = color_orange;
        else slot_3_upgrade_cost_text.color = color_gray;

        if (game_manager_script.gold_total >= slot_4_upgrade_cost) slot_4_upgrade_cost_text.color = color_orange;
        else slot_4_upgrade_cost_text.color = color_gray;

        if (game_manager_script.gold_total >= slot_5_upgrade_cost) slot_5_upgrade_cost_text.color = color_orange;
        else slot_5_upgrade_cost_text.color = color_gray;

        if (game_manager_script.gold_total >= slot_6_upgrade_cost) slot_6_upgrade_cost_text.color = color_orange;
        else slot_6_upgrade_cost_text.color = color_gray;

        if (game_manager_script.gold_total >= slot_7_upgrade_cost) slot_7_upgrade_cost_text.color = color_orange;
        else slot_7_upgrade_cost_text.color = color_gray;

        if (game_manager_script.gold_total >= slot_8_upgrade_cost) slot_8_upgrade_cost_text.color = color_orange;
        else slot_8_upgrade_cost_text.color = color_gray;
    }

    /// <summary>
    /// Raises the lock level from stage progress, saves any change, and shows or hides the four
    /// lock covers to match.
    /// </summary>
    void slot_lock_chk()
    {
        // All covers are shown first, so each one ends up hidden only when the current lock level
        // reaches its slot.
        slot_lock_5.SetActive(true);
        slot_lock_6.SetActive(true);
        slot_lock_7.SetActive(true);
        slot_lock_8.SetActive(true);

        // Stage 10 moves the level from 0 to 1 and saves it under SLOT_LOCK_CHK. Testing the
        // current level means a higher level already bought with gems is never lowered.
        if (game_manager_script.game_stage >= 10 && game_manager_script.slot_lock_chk == 0)
        {
            game_manager_script.slot_lock_chk = 1;
            PlayerPrefs.SetInt("SLOT_LOCK_CHK", game_manager_script.slot_lock_chk);
        }

        // This runs after the previous step, so one call can move the level from 0 to 2: at stage
        // 30 with level 0, it first becomes 1 and then 2. Levels 3 and 4 come only from
        // slot_unlock_open.
        if (game_manager_script.game_stage >= 25 && game_manager_script.slot_lock_chk == 1)
        {
            game_manager_script.slot_lock_chk = 2;
            PlayerPrefs.SetInt("SLOT_LOCK_CHK", game_manager_script.slot_lock_chk);
        }

        // Level n unlocks slots 5 to 4+n. Example: level 2 hides the covers on slots 5 and 6,
        // while 7 and 8 stay locked.
        if (game_manager_script.slot_lock_chk >= 1) slot_lock_5.SetActive(false);
        if (game_manager_script.slot_lock_chk >= 2) slot_lock_6.SetActive(false);
        if (game_manager_script.slot_lock_chk >= 3) slot_lock_7.SetActive(false);
        if (game_manager_script.slot_lock_chk >= 4) slot_lock_8.SetActive(false);

        // Once any extra slot is unlocked, the slot achievement check on the game manager runs on
        // every call.
        if (game_manager_script.slot_lock_chk != 0)
        {
            game_manager_script.game_manager_script_singleton.achieve_chk_monster_slot();
        }
    }
    /// <summary>
    /// Recomputes all eight slots. For each filled slot it sets set_slot_select and
    /// monster_script.monster_select_num, has the base attack prepared, computes and draws the
    /// slot, and hands the result to monster_set_monster_script. Empty slots (monster number 0) are
    /// skipped and keep whatever values they last had.
    /// </summary>
    public void slot_all_chk()
    {
        // Totals are reset and locks updated first. slot_lock_chk may raise the lock level from
        // the stage before any slot is drawn.
        chk_reset();
        slot_lock_chk();

        // monster_atk_basic_set must come before slot_1_set, because monster_skill_set scales
        // monster_script.monster_atk_basic in place by level. set_slot_select must be set first,
        // because it chooses which slot's stats are written.
        if (game_manager_script.slot_1_monster_num != 0)
        {
            set_slot_select = 1;
            monster_script.monster_select_num = game_manager_script.slot_1_monster_num;
            monster_set_monster_script.monster_atk_basic_set();
            slot_1_set();
            monster_set_monster_script.monster_1_set();

            // Debug log of this slot's running totals after slot_1_set. The same log follows every
            // slot below.
            print("slot_1 = ATK+" + chk_monster_power_total
                        + " SPD+" + chk_monster_speed_total
                        + " CRP+" + chk_monster_cri_power_total
                        + " CRI+" + chk_monster_cri_rate_total
                        + " LVP+" + chk_monster_lv_power_total
                        + " LVC+" + chk_monster_lv_cri_power_total);
        }

        // Same sequence for slot 2. Each computation starts over from chk_reset inside slot_2_set,
        // so slot 1's own letters never carry into slot 2.
        if (game_manager_script.slot_2_monster_num != 0)
        {
            set_slot_select = 2;
            monster_script.monster_select_num = game_manager_script.slot_2_monster_num;
            monster_set_monster_script.monster_atk_basic_set();
            slot_2_set();
            monster_set_monster_script.monster_2_set();

            print("slot_2 = ATK+" + chk_monster_power_total
                        + " SPD+" + chk_monster_speed_total
                        + " CRP+" + chk_monster_cri_power_total
                        + " CRI+" + chk_monster_cri_rate_total
                        + " LVP+" + chk_monster_lv_power_total
                        + " LVC+" + chk_monster_lv_cri_power_total);
        }

        // Slots 3 to 8 repeat the sequence, each with its own number, setter and monster_N_set
        // call.
        if (game_manager_script.slot_3_monster_num != 0)
        {
            set_slot_select = 3;
            monster_script.monster_select_num = game_manager_script.slot_3_monster_num;
            monster_set_monster_script.monster_atk_basic_set();
            slot_3_set();
            monster_set_monster_script.monster_3_set();

            print("slot_3 = ATK+" + chk_monster_power_total
                        + " SPD+" + chk_monster_speed_total
                        + " CRP+" + chk_monster_cri_power_total
                        + " CRI+" + chk_monster_cri_rate_total
                        + " LVP+" + chk_monster_lv_power_total
                        + " LVC+" + chk_monster_lv_cri_power_total);
        }

        if (game_manager_script.slot_4_monster_num != 0)
        {
            set_slot_select = 4;
            monster_script.monster_select_num = game_manager_script.slot_4_monster_num;
            monster_set_monster_script.monster_atk_basic_set();
            slot_4_set();
            monster_set_monster_script.monster_4_set();

            print("slot_4 = ATK+" + chk_monster_power_total
                        + " SPD+" + chk_monster_speed_total
                        + " CRP+" + chk_monster_cri_power_total
                        + " CRI+" + chk_monster_cri_rate_total
                        + " LVP+" + chk_monster_lv_power_total
                        + " LVC+" + chk_monster_lv_cri_power_total);
        }

        if (game_manager_script.slot_5_monster_num != 0)
        {
            set_slot_select = 5;
            monster_script.monster_select_num = game_manager_script.slot_5_monster_num;
            monster_set_monster_script.monster_atk_basic_set();
            slot_5_set();
            monster_set_monster_script.monster_5_set();

            print("slot_5 = ATK+" + chk_monster_power_total
                        + " SPD+" + chk_monster_speed_total
                        + " CRP+" + chk_monster_cri_power_total
                        + " CRI+" + chk_monster_cri_rate_total
                        + " LVP+" + chk_monster_lv_power_total
                        + " LVC+" + chk_monster_lv_cri_power_total);
        }

        if (game_manager_script.slot_6_monster_num != 0)
        {
            set_slot_select = 6;
            monster_script.monster_select_num = game_manager_script.slot_6_monster_num;
            monster_set_monster_script.monster_atk_basic_set();
            slot_6_set();
            monster_set_monster_script.monster_6_set();

            print("slot_6 = ATK+" + chk_monster_power_total
                        + " SPD+" + chk_monster_speed_total
                        + " CRP+" + chk_monster_cri_power_total
                        + " CRI+" + chk_monster_cri_rate_total
                        + " LVP+" + chk_monster_lv_power_total
                        + " LVC+" + chk_monster_lv_cri_power_total);
        }

        if (game_manager_script.slot_7_monster_num != 0)
        {
            set_slot_select = 7;
            monster_script.monster_select_num = game_manager_script.slot_7_monster_num;
            monster_set_monster_script.monster_atk_basic_set();
            slot_7_set();
            monster_set_monster_script.monster_7_set();

            print("slot_7 = ATK+" + chk_monster_power_total
                        + " SPD+" + chk_monster_speed_total
                        + " CRP+" + chk_monster_cri_power_total
                        + " CRI+" + chk_monster_cri_rate_total
                        + " LVP+" + chk_monster_lv_power_total
                        + " LVC+" + chk_monster_lv_cri_power_total);
        }

        if (game_manager_script.slot_8_monster_num != 0)
        {
            set_slot_select = 8;
            monster_script.monster_select_num = game_manager_script.slot_8_monster_num;
            monster_set_monster_script.monster_atk_basic_set();
            slot_8_set();
            monster_set_monster_script.monster_8_set();

            print("slot_8 = ATK+" + chk_monster_power_total
                        + " SPD+" + chk_monster_speed_total
                        + " CRP+" + chk_monster_cri_power_total
                        + " CRI+" + chk_monster_cri_rate_total
                        + " LVP+" + chk_monster_lv_power_total
                        + " LVC+" + chk_monster_lv_cri_power_total);
        }

        // Runs once after all slots are computed.
        monster_set_monster_script.monster_cri_power_set();
    }
    /// <summary>
    /// Puts the monster held in monster_script (monster_num and monster_skill) into slot
    /// slot_change_select_num at level 1, saves the slot to PlayerPrefs, then refreshes stats,
    /// rows, effects and the menu. A slot number outside 1 to 8 writes no slot, but the refresh
    /// steps still run.
    /// </summary>
    public void slot_change()
    {
        // Cleared on every placement, before any slot is written.
        monster_script.monster_win_rate_plus = 0;

        // The attack coroutine starts only when the slot was empty. After the first placement the
        // slot number is non-zero, so later replacements in the same slot do not start another
        // one.
        if (slot_change_select_num == 1)
        {
            if (game_manager_script.slot_1_monster_num == 0) StartCoroutine(monster_set_monster_script.monster_1_atk_start());

            // A newly placed monster always starts at level 1. Number, level and skill string are
            // saved under SLOT_1_* keys.
            game_manager_script.slot_1_monster_lv = 1;
            game_manager_script.slot_1_monster_num = monster_script.monster_num;
            game_manager_script.slot_1_monster_skill_string = monster_script.monster_skill;

            PlayerPrefs.SetString("SLOT_1_MONSTER_SKILL_STRING", game_manager_script.slot_1_monster_skill_string);
            PlayerPrefs.SetInt("SLOT_1_MONSTER_NUM", game_manager_script.slot_1_monster_num);
            PlayerPrefs.SetInt("SLOT_1_MONSTER_LV", game_manager_script.slot_1_monster_lv);

            // Per-slot averages kept in monster_script are zeroed for the new occupant.
            monster_script.slot_1_num_average = 0;
            monster_script.slot_1_atk_average = 0;
        }
        // Slots 2 to 8 follow the same steps with their own fields and SLOT_N_* keys.
        if (slot_change_select_num == 2)
        {
            if (game_manager_script.slot_2_monster_num == 0) StartCoroutine(monster_set_monster_script.monster_2_atk_start());

            game_manager_script.slot_2_monster_lv = 1;
            game_manager_script.slot_2_monster_num = monster_script.monster_num;
            game_manager_script.slot_2_monster_skill_string = monster_script.monster_skill;

            PlayerPrefs.SetString("SLOT_2_MONSTER_SKILL_STRING", game_manager_script.slot_2_monster_skill_string);
            PlayerPrefs.SetInt("SLOT_2_MONSTER_NUM", game_manager_script.slot_2_monster_num);
            PlayerPrefs.SetInt("SLOT_2_MONSTER_LV", game_manager_script.slot_2_monster_lv);

            monster_script.slot_2_num_average = 0;
            monster_script.slot_2_atk_average = 0;
        }
        if (slot_change_select_num == 3)
        {
            if (game_manager_script.slot_3_monster_num == 0) StartCoroutine(monster_set_monster_script.monster_3_atk_start());

            game_manager_script.slot_3_monster_lv = 1;
            game_manager_script.slot_3_monster_num = monster_script.monster_num;
            game_manager_script.slot_3_monster_skill_string = monster_script.monster_skill;

            PlayerPrefs.SetString("SLOT_3_MONSTER_SKILL_STRING", game_manager_script.slot_3_monster_skill_string);
            PlayerPrefs.SetInt("SLOT_3_MONSTER_NUM", game_manager_script.slot_3_monster_num);
            PlayerPrefs.SetInt("SLOT_3_MONSTER_LV", game_manager_script.slot_3_monster_lv);

            monster_script.slot_3_num_average = 0;
            monster_script.slot_3_atk_average = 0;
        }
        if (slot_change_select_num == 4)
        {
            if (game_manager_script.slot_4_monster_num == 0) StartCoroutine(monster_set_monster_script.monster_4_atk_start());

            game_manager_script.slot_4_monster_lv = 1;
            game_manager_script.slot_4_monster_num = monster_script.monster_num;
            game_manager_script.slot_4_monster_skill_string = monster_script.monster_skill;

            PlayerPrefs.SetString("SLOT_4_MONSTER_SKILL_STRING", game_manager_script.slot_4_monster_skill_string);
            PlayerPrefs.SetInt("SLOT_4_MONSTER_NUM", game_manager_script.slot_4_monster_num);
            PlayerPrefs.SetInt("SLOT_4_MONSTER_LV", game_manager_script.slot_4_monster_lv);

            monster_script.slot_4_num_average = 0;
            monster_script.slot_4_atk_average = 0;
        }
        if (slot_change_select_num == 5)
        {
            if (game_manager_script.slot_5_monster_num == 0)
                StartCoroutine(monster_set_monster_script.monster_5_atk_start());

            game_manager_script.slot_5_monster_lv = 1;
            game_manager_script.slot_5_monster_num = monster_script.monster_num;
            game_manager_script.slot_5_monster_skill_string = monster_script.monster_skill;

            PlayerPrefs.SetString("SLOT_5_MONSTER_SKILL_STRING", game_manager_script.slot_5_monster_skill_string);
            PlayerPrefs.SetInt("SLOT_5_MONSTER_NUM", game_manager_script.slot_5_monster_num);
            PlayerPrefs.SetInt("SLOT_5_MONSTER_LV", game_manager_script.slot_5_monster_lv);

            monster_script.slot_5_num_average = 0;
            monster_script.slot_5_atk_average = 0;

        }

        if (slot_change_select_num == 6)
        {
            if (game_manager_script.slot_6_monster_num == 0) StartCoroutine(monster_set_monster_script.monster_6_atk_start());

            game_manager_script.slot_6_monster_lv = 1;
            game_manager_script.slot_6_monster_num = monster_script.monster_num;
            game_manager_script.slot_6_monster_skill_string = monster_script.monster_skill;

            PlayerPrefs.SetString("SLOT_6_MONSTER_SKILL_STRING", game_manager_script.slot_6_monster_skill_string);
            PlayerPrefs.SetInt("SLOT_6_MONSTER_NUM", game_manager_script.slot_6_monster_num);
            PlayerPrefs.SetInt("SLOT_6_MONSTER_LV", game_manager_script.slot_6_monster_lv);

            monster_script.slot_6_num_average = 0;
            monster_script.slot_6_atk_average = 0;
        }

        if (slot_change_select_num == 7)
        {
            if (game_manager_script.slot_7_monster_num == 0) StartCoroutine(monster_set_monster_script.monster_7_atk_start());

            game_manager_script.slot_7_monster_lv = 1;
            game_manager_script.slot_7_monster_num = monster_script.monster_num;
            game_manager_script.slot_7_monster_skill_string = monster_script.monster_skill;

            PlayerPrefs.SetString("SLOT_7_MONSTER_SKILL_STRING", game_manager_script.slot_7_monster_skill_string);
            PlayerPrefs.SetInt("SLOT_7_MONSTER_NUM", game_manager_script.slot_7_monster_num);
            PlayerPrefs.SetInt("SLOT_7_MONSTER_LV", game_manager_script.slot_7_monster_lv);

            monster_script.slot_7_num_average = 0;
            monster_script.slot_7_atk_average = 0;
        }

        if (slot_change_select_num == 8)
        {
            if (game_manager_script.slot_8_monster_num == 0) StartCoroutine(monster_set_monster_script.monster_8_atk_start());

            game_manager_script.slot_8_monster_lv = 1;
            game_manager_script.slot_8_monster_num = monster_script.monster_num;
            game_manager_script.slot_8_monster_skill_string = monster_script.monster_skill;

            PlayerPrefs.SetString("SLOT_8_MONSTER_SKILL_STRING", game_manager_script.slot_8_monster_skill_string);
            PlayerPrefs.SetInt("SLOT_8_MONSTER_NUM", game_manager_script.slot_8_monster_num);
            PlayerPrefs.SetInt("SLOT_8_MONSTER_LV", game_manager_script.slot_8_monster_lv);

            monster_script.slot_8_num_average = 0;
            monster_script.slot_8_atk_average = 0;
        }
        // Order matters. The slot data must be written before slot_all_chk recomputes stats. The
        // rows are then rebuilt from the new filled count, and slot_change_ok finally hides the
        // set and change buttons and the slot 0 preview.
        slot_all_chk();
        monster_pop_bottom_now_set();
        monster_set_monster_script.monster_change_reset();

        slot_change_ok();

        // The set effect plays on the slot just filled. The menu then returns to main and a sound
        // plays.
        effect_manager.effect_manager_singlton.monster_set_effect_start(slot_change_select_num);
        game_manager_script.game_manager_script_singleton.menu_click("main");
        sound_script.sound_singleton.thunder_sound_play();

        // The alert tracks whether newly unlocked slots are filled. The stage 25 check runs after
        // the stage 10 check and its result wins: at stage 30 with slot 5 filled and slot 6 empty,
        // the alert is first hidden and then shown.
        if (game_manager_script.monster_menu_alert_view_bool)
        {
            if (game_manager_script.game_stage >= 10)
            {
                if (game_manager_script.slot_5_monster_num != 0)
                {
                    game_manager_script.game_manager_script_singleton.monster_menu_alert_hide();
                }
                else
                {
                    game_manager_script.game_manager_script_singleton.monster_menu_alert_view();
                }
            }

            if (game_manager_script.game_stage >= 25)
            {
                if (game_manager_script.slot_6_monster_num != 0)
                {
                    game_manager_script.game_manager_script_singleton.monster_menu_alert_hide();
                }
                else
                {
                    game_manager_script.game_manager_script_singleton.monster_menu_alert_view();
                }
            }
        }
    }
    /// <summary>
    /// Clears every total, then adds the fourth-letter bonus of each four-letter slot string to the
    /// team-wide _all statics, and seeds the running totals from them. Example: if slots 1 and 4
    /// both end in "a", chk_monster_power_total_all becomes 60, so each slot's attack percentage
    /// starts at 60 before its own letters are added.
    /// </summary>
    void chk_reset()
    {
        chk_monster_power = 0;
        chk_monster_speed = 0;
        chk_monster_cri_power = 0;
        chk_monster_cri_rate = 0;
        chk_monster_lv_power = 0;
        chk_monster_lv_cri_power = 0;

        // The level-scaled totals (lv_power and lv_cri_power) have no team-wide part and stay at 0
        // here.
        chk_monster_power_total = 0;
        chk_monster_speed_total = 0;
        chk_monster_cri_power_total = 0;
        chk_monster_cri_rate_total = 0;
        chk_monster_lv_power_total = 0;
        chk_monster_lv_cri_power_total = 0;

        chk_monster_power_total_all = 0;
        chk_monster_speed_total_all = 0;
        chk_monster_cri_power_total_all = 0;
        chk_monster_cri_rate_total_all = 0;
        chk_monster_gold_bonus_all = 0;

        // Only strings of exactly four letters have a fourth letter, which Substring(3, 1) reads.
        // All eight slot strings must be non-null, even for empty slots, because Length is read on
        // each of them.
        if (game_manager_script.slot_1_monster_skill_string.Length == 4)
            monster_skill_detail_set_2(game_manager_script.slot_1_monster_skill_string.Substring(3, 1));
        if (game_manager_script.slot_2_monster_skill_string.Length == 4)
            monster_skill_detail_set_2(game_manager_script.slot_2_monster_skill_string.Substring(3, 1));
        if (game_manager_script.slot_3_monster_skill_string.Length == 4)
            monster_skill_detail_set_2(game_manager_script.slot_3_monster_skill_string.Substring(3, 1));
        if (game_manager_script.slot_4_monster_skill_string.Length == 4)
            monster_skill_detail_set_2(game_manager_script.slot_4_monster_skill_string.Substring(3, 1));
        if (game_manager_script.slot_5_monster_skill_string.Length == 4)
            monster_skill_detail_set_2(game_manager_script.slot_5_monster_skill_string.Substring(3, 1));
        if (game_manager_script.slot_6_monster_skill_string.Length == 4)
            monster_skill_detail_set_2(game_manager_script.slot_6_monster_skill_string.Substring(3, 1));
        if (game_manager_script.slot_7_monster_skill_string.Length == 4)
            monster_skill_detail_set_2(game_manager_script.slot_7_monster_skill_string.Substring(3, 1));
        if (game_manager_script.slot_8_monster_skill_string.Length == 4)
            monster_skill_detail_set_2(game_manager_script.slot_8_monster_skill_string.Substring(3, 1));

        // The gold bonus is not copied into any per-slot total; it stays only in
        // chk_monster_gold_bonus_all.
        chk_monster_power_total = chk_monster_power_total_all;
        chk_monster_speed_total = chk_monster_speed_total_all;
        chk_monster_cri_power_total = chk_monster_cri_power_total_all;
        chk_monster_cri_rate_total = chk_monster_cri_rate_total_all;
    }
    /// <summary>
    /// Colors select_monster_name_text by the star count in select_skill_length: 1 white, 2 green,
    /// 3 blue, 4 violet, 5 yellow. Any other value leaves the color unchanged.
    /// </summary>
    void name_color_set()
    {
        if (select_skill_length == 1)
        {
            select_monster_name_text.color = game_manager_script.color_white;
        }
        if (select_skill_length == 2)
        {
            select_monster_name_text.color = game_manager_script.color_green;
        }
        if (select_skill_length == 3)
        {
            select_monster_name_text.color = game_manager_script.color_blue;
        }
        if (select_skill_length == 4)
        {
            select_monster_name_text.color = game_manager_script.color_violet;
        }
        if (select_skill_length == 5)
        {
            select_monster_name_text.color = game_manager_script.color_yellow;
        }

    }
    /// <summary>
    /// Computes and draws slot 1. Stats are written to the slot named by set_slot_select, so
    /// slot_all_chk sets it to 1 first. Text helpers return results through shared statics
    /// (text_script.select_monster_name and game_manager_script.number_string), so each value is
    /// read right after the call that fills it.
    /// </summary>
    public void slot_1_set()
    {
        // Starts from the team-wide totals. The four slot stats are zeroed so that a skipped
        // computation shows 0 instead of a stale number.
        chk_reset();

        game_manager_script.slot_1_monster_power = 0;
        game_manager_script.slot_1_monster_speed = 0;
        game_manager_script.slot_1_monster_cri_power = 0;
        game_manager_script.slot_1_monster_cri_rate = 0;

        // Adds this monster's letter bonuses to the totals and builds monster_skill_string. When
        // set_slot_select is 1, it also writes the slot's power, speed and critical stats.
        monster_skill_set(game_manager_script.slot_1_monster_skill_string);

        text_script.text_script_singlton.monster_name_set(game_manager_script.slot_1_monster_num);

        slot_1_monster_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_1_monster_num];
        slot_1_monster_name_text.text = text_script.select_monster_name;
        slot_1_monster_lv_text.text = "Lv." + game_manager_script.slot_1_monster_lv;
        // The star sprite index is skill length + 1; for example, "abc" uses entry 4.
        slot_1_monster_star_Image.sprite = slot_monster_star_sprite_script.sprite_img[game_manager_script.slot_1_monster_skill_string.Length + 1];

        // Formats the power just computed into game_manager_script.number_string, which the next
        // line reads as the attack label.
        game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_1_monster_power);
        slot_1_monster_atk_text.text = game_manager_script.number_string;
        slot_1_monster_skill_text.text = monster_skill_string;

        // Tells monster_icon_set to fill icon group 1.
        skill_icon_set_slot_num = 1;
        monster_icon_set(game_manager_script.slot_1_monster_skill_string);

        // The shown name and attack text are passed to pvp_script as plain strings.
        pvp_script.slot_1_name_string = slot_1_monster_name_text.text;
        pvp_script.slot_1_atk_string = slot_1_monster_atk_text.text;

        monster_set_monster_script.sleep_slot_thum_set(1);

        // The same star count as the sprite index, used here for the name color.
        select_skill_length = game_manager_script.slot_1_monster_skill_string.Length + 1;
        select_monster_name_text = slot_1_monster_name_text;
        name_color_set();
    }
    /// <summary>
    /// Same steps as slot_1_set for slot 2. Stats are written only when set_slot_select is 2, and
    /// icons go to group 2.
    /// </summary>
    public void slot_2_set()
    {
        chk_reset();

        game_manager_script.slot_2_monster_power = 0;
        game_manager_script.slot_2_monster_speed = 0;
        game_manager_script.slot_2_monster_cri_power = 0;
        game_manager_script.slot_2_monster_cri_rate = 0;

        monster_skill_set(game_manager_script.slot_2_monster_skill_string);

        text_script.text_script_singlton.monster_name_set(game_manager_script.slot_2_monster_num);

        slot_2_monster_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_2_monster_num];
        slot_2_monster_name_text.text = text_script.select_monster_name;
        slot_2_monster_lv_text.text = "Lv." + game_manager_script.slot_2_monster_lv;
        slot_2_monster_star_Image.sprite = slot_monster_star_sprite_script.sprite_img[game_manager_script.slot_2_monster_skill_string.Length + 1];


        game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_2_monster_power);
        slot_2_monster_atk_text.text = game_manager_script.number_string;
        slot_2_monster_skill_text.text = monster_skill_string;

        skill_icon_set_slot_num = 2;
        monster_icon_set(game_manager_script.slot_2_monster_skill_string);

        pvp_script.slot_2_name_string = slot_2_monster_name_text.text;
        pvp_script.slot_2_atk_string = slot_2_monster_atk_text.text;

        monster_set_monster_script.sleep_slot_thum_set(2);

        select_skill_length = game_manager_script.slot_2_monster_skill_string.Length + 1;
        select_monster_name_text = slot_2_monster_name_text;
        name_color_set();
    }

    /// <summary>
    /// Slot 3 version of the same steps. Stats are written only when set_slot_select is 3.
    /// </summary>
    public void slot_3_set()
    {
        chk_reset();

        game_manager_script.slot_3_monster_power = 0;
        game_manager_script.slot_3_monster_speed = 0;
        game_manager_script.slot_3_monster_cri_power = 0;
        game_manager_script.slot_3_monster_cri_rate = 0;

        monster_skill_set(game_manager_script.slot_3_monster_skill_string);

        text_script.text_script_singlton.monster_name_set(game_manager_script.slot_3_monster_num);

        slot_3_monster_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_3_monster_num];
        slot_3_monster_name_text.text = text_script.select_monster_name;
        slot_3_monster_lv_text.text = "Lv." + game_manager_script.slot_3_monster_lv;
        slot_3_monster_star_Image.sprite = slot_monster_star_sprite_script.sprite_img[game_manager_script.slot_3_monster_skill_string.Length + 1];


        game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_3_monster_power);
        slot_3_monster_atk_text.text = game_manager_script.number_string;
        slot_3_monster_skill_text.text = monster_skill_string;

        skill_icon_set_slot_num = 3;
        monster_icon_set(game_manager_script.slot_3_monster_skill_string);

        pvp_script.slot_3_name_string = slot_3_monster_name_text.text;
        pvp_script.slot_3_atk_string = slot_3_monster_atk_text.text;

        monster_set_monster_script.sleep_slot_thum_set(3);

        select_skill_length = game_manager_script.slot_3_monster_skill_string.Length + 1;
        select_monster_name_text = slot_3_monster_name_text;
        name_color_set();
    }

    /// <summary>
    /// Slot 4 version. Stats are written only when set_slot_select is 4.
    /// </summary>
    public void slot_4_set()
    {
        chk_reset();

        game_manager_script.slot_4_monster_power = 0;
        game_manager_script.slot_4_monster_speed = 0;
        game_manager_script.slot_4_monster_cri_power = 0;
        game_manager_script.slot_4_monster_cri_rate = 0;


        monster_skill_set(game_manager_script.slot_4_monster_skill_string);

        text_script.text_script_singlton.monster_name_set(game_manager_script.slot_4_monster_num);

        slot_4_monster_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_4_monster_num];
        slot_4_monster_name_text.text = text_script.select_monster_name;
        slot_4_monster_lv_text.text = "Lv." + game_manager_script.slot_4_monster_lv;
        slot_4_monster_star_Image.sprite = slot_monster_star_sprite_script.sprite_img[game_manager_script.slot_4_monster_skill_string.Length + 1];


        game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_4_monster_power);
        slot_4_monster_atk_text.text = game_manager_script.number_string;
        slot_4_monster_skill_text.text = monster_skill_string;

        skill_icon_set_slot_num = 4;
        monster_icon_set(game_manager_script.slot_4_monster_skill_string);

        pvp_script.slot_4_name_string = slot_4_monster_name_text.text;
        pvp_script.slot_4_atk_string = slot_4_monster_atk_text.text;
        monster_set_monster_script.sleep_slot_thum_set(4);

        select_skill_length = game_manager_script.slot_4_monster_skill_string.Length + 1;
        select_monster_name_text = slot_4_monster_name_text;
        name_color_set();
    }
    /// <summary>
    /// Slot 5 version. Slot 5 is only reachable once slot_lock_chk reaches level 1.
    /// </summary>
    public void slot_5_set()
    {
        chk_reset();

        game_manager_script.slot_5_monster_power = 0;
        game_manager_script.slot_5_monster_speed = 0;
        game_manager_script.slot_5_monster_cri_power = 0;
        game_manager_script.slot_5_monster_cri_rate = 0;



        monster_skill_set(game_manager_script.slot_5_monster_skill_string);

        text_script.text_script_singlton.monster_name_set(game_manager_script.slot_5_monster_num);

        slot_5_monster_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_5_monster_num];
        slot_5_monster_name_text.text = text_script.select_monster_name;
        slot_5_monster_lv_text.text = "Lv." + game_manager_script.slot_5_monster_lv;
        slot_5_monster_star_Image.sprite = slot_monster_star_sprite_script.sprite_img[game_manager_script.slot_5_monster_skill_string.Length + 1];




        game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_5_monster_power);
        slot_5_monster_atk_text.text = game_manager_script.number_string;
        slot_5_monster_skill_text.text = monster_skill_string;

        skill_icon_set_slot_num = 5;
        monster_icon_set(game_manager_script.slot_5_monster_skill_string);

        pvp_script.slot_5_name_string = slot_5_monster_name_text.text;
        pvp_script.slot_5_atk_string = slot_5_monster_atk_text.text;
        monster_set_monster_script.sleep_slot_thum_set(5);

        select_skill_length = game_manager_script.slot_5_monster_skill_string.Length + 1;
        select_monster_name_text = slot_5_monster_name_text;
        name_color_set();
    }
    /// <summary>
    /// Slot 6 version. It needs lock level 2 to be reachable.
    /// </summary>
    public void slot_6_set()
    {
        chk_reset();

        game_manager_script.slot_6_monster_power = 0;
        game_manager_script.slot_6_monster_speed = 0;
        game_manager_script.slot_6_monster_cri_power = 0;
        game_manager_script.slot_6_monster_cri_rate = 0;


        monster_skill_set(game_manager_script.slot_6_monster_skill_string);

        text_script.text_script_singlton.monster_name_set(game_manager_script.slot_6_monster_num);

        slot_6_monster_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_6_monster_num];
        slot_6_monster_name_text.text = text_script.select_monster_name;
        slot_6_monster_lv_text.text = "Lv." + game_manager_script.slot_6_monster_lv;
        slot_6_monster_star_Image.sprite = slot_monster_star_sprite_script.sprite_img[game_manager_script.slot_6_monster_skill_string.Length + 1];


        game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_6_monster_power);
        slot_6_monster_atk_text.text = game_manager_script.number_string;
        slot_6_monster_skill_text.text = monster_skill_string;

        skill_icon_set_slot_num = 6;
        monster_icon_set(game_manager_script.slot_6_monster_skill_string);

        pvp_script.slot_6_name_string = slot_6_monster_name_text.text;
        pvp_script.slot_6_atk_string = slot_6_monster_atk_text.text;

        monster_set_monster_script.sleep_slot_thum_set(6);

        select_skill_length = game_manager_script.slot_6_monster_skill_string.Length + 1;
        select_monster_name_text = slot_6_monster_name_text;
        name_color_set();
    }
    /// <summary>
    /// Slot 7 version. It needs lock level 3, which is bought with gems.
    /// </summary>
    public void slot_7_set()
    {
        chk_reset();

        game_manager_script.slot_7_monster_power = 0;
        game_manager_script.slot_7_monster_speed = 0;
        game_manager_script.slot_7_monster_cri_power = 0;
        game_manager_script.slot_7_monster_cri_rate = 0;

        monster_skill_set(game_manager_script.slot_7_monster_skill_string);

        text_script.text_script_singlton.monster_name_set(game_manager_script.slot_7_monster_num);

        slot_7_monster_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_7_monster_num];
        slot_7_monster_name_text.text = text_script.select_monster_name;
        slot_7_monster_lv_text.text = "Lv." + game_manager_script.slot_7_monster_lv;
        slot_7_monster_star_Image.sprite = slot_monster_star_sprite_script.sprite_img[game_manager_script.slot_7_monster_skill_string.Length + 1];


        game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_7_monster_power);
        slot_7_monster_atk_text.text = game_manager_script.number_string;
        slot_7_monster_skill_text.text = monster_skill_string;

        skill_icon_set_slot_num = 7;
        monster_icon_set(game_manager_script.slot_7_monster_skill_string);

        pvp_script.slot_7_name_string = slot_7_monster_name_text.text;
        pvp_script.slot_7_atk_string = slot_7_monster_atk_text.text;

        monster_set_monster_script.sleep_slot_thum_set(7);

        select_skill_length = game_manager_script.slot_7_monster_skill_string.Length + 1;
        select_monster_name_text = slot_7_monster_name_text;
        name_color_set();
    }
    /// <summary>
    /// Slot 8 version. It needs lock level 4, which is bought with gems after slot 7.
    /// </summary>
    public void slot_8_set()
    {
        chk_reset();

        game_manager_script.slot_8_monster_power = 0;
        game_manager_script.slot_8_monster_speed = 0;
        game_manager_script.slot_8_monster_cri_power = 0;
        game_manager_script.slot_8_monster_cri_rate = 0;

        monster_skill_set(game_manager_script.slot_8_monster_skill_string);

        text_script.text_script_singlton.monster_name_set(game_manager_script.slot_8_monster_num);

        slot_8_monster_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_8_monster_num];
        slot_8_monster_name_text.text = text_script.select_monster_name;
        slot_8_monster_lv_text.text = "Lv." + game_manager_script.slot_8_monster_lv;
        slot_8_monster_star_Image.sprite = slot_monster_star_sprite_script.sprite_img[game_manager_script.slot_8_monster_skill_string.Length + 1];


        game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_8_monster_power);
        slot_8_monster_atk_text.text = game_manager_script.number_string;
        slot_8_monster_skill_text.text = monster_skill_string;

        skill_icon_set_slot_num = 8;
        monster_icon_set(game_manager_script.slot_8_monster_skill_string);

        pvp_script.slot_8_name_string = slot_8_monster_name_text.text;
        pvp_script.slot_8_atk_string = slot_8_monster_atk_text.text;

        monster_set_monster_script.sleep_slot_thum_set(8);

        select_skill_length = game_manager_script.slot_8_monster_skill_string.Length + 1;
        select_monster_name_text = slot_8_monster_name_text;
        name_color_set();
    }

    /// <summary>
    /// Turns a skill string into display text and, for the slot in set_slot_select, into final
    /// stats. Each of the first three letters goes through monster_skill_detail_set, which adds its
    /// bonus and leaves a description in text_script.skill_bonus_string. The fourth letter only
    /// gets its text here, because chk_reset already added its bonus team-wide.
    /// </summary>
    void monster_skill_set(string skill_string)
    {
        // monster_skill_detail_set scales every letter by this string's length, so the string must
        // be stored before any letter is processed.
        select_skill_all = skill_string;

        // A four-letter string gives three slot-only lines plus one team-wide line.
        if (skill_string.Length == 4)
        {
            monster_skill_detail_set(skill_string.Substring(0, 1));
            monster_skill_1_string = text_script.skill_bonus_string;
            monster_skill_detail_set(skill_string.Substring(1, 1));
            monster_skill_2_string = text_script.skill_bonus_string;
            monster_skill_detail_set(skill_string.Substring(2, 1));
            monster_skill_3_string = text_script.skill_bonus_string;
            monster_skill_detail_set_2_name(skill_string.Substring(3, 1));
            monster_skill_4_string = text_script.skill_bonus_string;
            // The fourth line is wrapped in a rich-text color tag so that the team-wide bonus
            // stands apart from the slot's own three lines.
            monster_skill_string = "·" + monster_skill_1_string + "\n·" + monster_skill_2_string + "\n·" + monster_skill_3_string + "\n<color=#FF9900>·" + monster_skill_4_string + "</color>";

        }
        if (skill_string.Length == 3)
        {
            monster_skill_detail_set(skill_string.Substring(0, 1));
            monster_skill_1_string = text_script.skill_bonus_string;
            monster_skill_detail_set(skill_string.Substring(1, 1));
            monster_skill_2_string = text_script.skill_bonus_string;
            monster_skill_detail_set(skill_string.Substring(2, 1));
            monster_skill_3_string = text_script.skill_bonus_string;
            monster_skill_string = "·" + monster_skill_1_string + "\n·" + monster_skill_2_string + "\n·" + monster_skill_3_string;

        }
        if (skill_string.Length == 2)
        {
            monster_skill_detail_set(skill_string.Substring(0, 1));
            monster_skill_1_string = text_script.skill_bonus_string;
            monster_skill_detail_set(skill_string.Substring(1, 1));
            monster_skill_2_string = text_script.skill_bonus_string;
            monster_skill_string = "·" + monster_skill_1_string + "\n·" + monster_skill_2_string;

        }
        if (skill_string.Length == 1)
        {
            monster_skill_detail_set(skill_string.Substring(0, 1));
            monster_skill_1_string = text_script.skill_bonus_string;
            monster_skill_string = "·" + monster_skill_1_string;

        }
        // An empty string gives empty skill text, and the slot gets only the team-wide totals
        // seeded by chk_reset.
        if (skill_string.Length == 0)
        {
            monster_skill_string = string.Empty;
        }


        // Active skill bonuses are read fresh on every call. A slot computed while the skill is
        // active includes the bonus; one computed later without it does not.
        if (skill_script.skill_9_act_bool)
        {
            skill_9_float_plus = canvas_skill_script.skill_9_damage;
        }
        else
        {
            skill_9_float_plus = 0;
        }

        // Any of the three skill 6 flags turns on its attack bonus.
        if (skill_script.skill_6_act_bool || skill_script.skill_6_act_bool_map || skill_script.skill_6_act_bool_pvp)
        {
            skill_6_act_plus = canvas_skill_script.skill_6_act_up;
        }
        else
        {
            skill_6_act_plus = 0;
        }

        // Only the slot named by set_slot_select gets stats; every other branch is skipped.
        if (set_slot_select == 1)
        {
            // Level scaling, written back into monster_script.monster_atk_basic: base + base × (lv
            // − 1) × 0.2 + (lv − 1). Example: base 100 at level 3 gives 100 + 40 + 2 = 142.
            // Because the field is overwritten, it must hold the unscaled base when this runs.
            monster_script.monster_atk_basic = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (game_manager_script.slot_1_monster_lv - 1) * 0.2m
                + (game_manager_script.slot_1_monster_lv - 1);

            // Power is the scaled base times one plus the sum of the percentage sources, each
            // multiplied by 0.010001. Example: base 142, letter total 60, level power 0, player
            // level 5, no artifact or skill bonus gives 142 × (1 + 0.60006 + 0.050005), about
            // 234.3. Each term is computed in float and then converted to decimal.
            game_manager_script.slot_1_monster_power = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (decimal)(chk_monster_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(chk_monster_lv_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(game_manager_script.player_lv * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(artifact_script.artifact_atk_bonus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_9_float_plus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_6_act_plus * 0.010001f);

            // Star multiplier from string length: 0 letters 1×, 1 letter 1.5×, 2 letters 2×, 3
            // letters 2.5×, 4 letters 3×. Continuing the example with two letters: 234.3 × 2 gives
            // about 468.6.
            if (game_manager_script.slot_1_monster_skill_string.Length + 1 == 1) star_plus = 1;
            else if (game_manager_script.slot_1_monster_skill_string.Length + 1 == 2) star_plus = 1.5m;
            else if (game_manager_script.slot_1_monster_skill_string.Length + 1 == 3) star_plus = 2;
            else if (game_manager_script.slot_1_monster_skill_string.Length + 1 == 4) star_plus = 2.5m;
            else if (game_manager_script.slot_1_monster_skill_string.Length + 1 == 5) star_plus = 3;

            game_manager_script.slot_1_monster_power = game_manager_script.slot_1_monster_power * star_plus;
            // The shop multiplier applies last. With x2_int 1, 468.6 stays 468.6; with 2, it
            // becomes about 937.2.
            game_manager_script.slot_1_monster_power = game_manager_script.slot_1_monster_power * shop_script.x2_int;


            // The formatted power is kept as this slot's damage string.
            game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_1_monster_power);
            game_manager_script.monster_1_damage_string = game_manager_script.number_string;


            // Speed is 0.025 per speed point, plus the skill 5 speed when any skill 5 flag is set.
            // Example: b in a two-letter string gives 4 points, so 0.1.
            if (skill_script.skill_5_act_bool || skill_script.skill_5_act_bool_map || skill_script.skill_5_act_bool_pvp)
            {
                game_manager_script.slot_1_monster_speed = (chk_monster_speed_total * 0.025f) + skill_script.skill_5_speed_up_speed;
            }
            else
            {
                game_manager_script.slot_1_monster_speed = chk_monster_speed_total * 0.025f;
            }

            // Critical power is 100 plus both critical-power totals, and critical rate is its
            // total. Example: c in a three-letter string adds 90, giving 190 before level-scaled
            // parts.
            game_manager_script.slot_1_monster_cri_power = 100 + chk_monster_cri_power_total + chk_monster_lv_cri_power_total;
            game_manager_script.slot_1_monster_cri_rate = chk_monster_cri_rate_total;
        }

        // Slots 2 to 8 repeat the same formulas with their own level, string and output fields.
        if (set_slot_select == 2)
        {
            monster_script.monster_atk_basic = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (game_manager_script.slot_2_monster_lv - 1) * 0.2m
                + (game_manager_script.slot_2_monster_lv - 1);

            game_manager_script.slot_2_monster_power = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (decimal)(chk_monster_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(chk_monster_lv_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(game_manager_script.player_lv * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(artifact_script.artifact_atk_bonus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_9_float_plus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_6_act_plus * 0.010001f);

            if (game_manager_script.slot_2_monster_skill_string.Length + 1 == 1) star_plus = 1;
            else if (game_manager_script.slot_2_monster_skill_string.Length + 1 == 2) star_plus = 1.5m;
            else if (game_manager_script.slot_2_monster_skill_string.Length + 1 == 3) star_plus = 2;
            else if (game_manager_script.slot_2_monster_skill_string.Length + 1 == 4) star_plus = 2.5m;
            else if (game_manager_script.slot_2_monster_skill_string.Length + 1 == 5) star_plus = 3;

            game_manager_script.slot_2_monster_power = game_manager_script.slot_2_monster_power * star_plus;
            game_manager_script.slot_2_monster_power = game_manager_script.slot_2_monster_power * shop_script.x2_int;


            game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_2_monster_power);
            game_manager_script.monster_2_damage_string = game_manager_script.number_string;

            if (skill_script.skill_5_act_bool || skill_script.skill_5_act_bool_map || skill_script.skill_5_act_bool_pvp)
            {
                game_manager_script.slot_2_monster_speed = (chk_monster_speed_total * 0.025f) + skill_script.skill_5_speed_up_speed;
            }
            else
            {
                game_manager_script.slot_2_monster_speed = chk_monster_speed_total * 0.025f;
            }


            game_manager_script.slot_2_monster_cri_power = 100 + chk_monster_cri_power_total + chk_monster_lv_cri_power_total;
            game_manager_script.slot_2_monster_cri_rate = chk_monster_cri_rate_total;
        }

        if (set_slot_select == 3)
        {
            monster_script.monster_atk_basic = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (game_manager_script.slot_3_monster_lv - 1) * 0.2m
                + (game_manager_script.slot_3_monster_lv - 1);

            game_manager_script.slot_3_monster_power = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (decimal)(chk_monster_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(chk_monster_lv_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(game_manager_script.player_lv * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(artifact_script.artifact_atk_bonus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_9_float_plus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_6_act_plus * 0.010001f);

            if (game_manager_script.slot_3_monster_skill_string.Length + 1 == 1) star_plus = 1;
            else if (game_manager_script.slot_3_monster_skill_string.Length + 1 == 2) star_plus = 1.5m;
            else if (game_manager_script.slot_3_monster_skill_string.Length + 1 == 3) star_plus = 2;
            else if (game_manager_script.slot_3_monster_skill_string.Length + 1 == 4) star_plus = 2.5m;
            else if (game_manager_script.slot_3_monster_skill_string.Length + 1 == 5) star_plus = 3;

            game_manager_script.slot_3_monster_power = game_manager_script.slot_3_monster_power * star_plus;
            game_manager_script.slot_3_monster_power = game_manager_script.slot_3_monster_power * shop_script.x2_int;


            game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_3_monster_power);
            game_manager_script.monster_3_damage_string = game_manager_script.number_string;

            if (skill_script.skill_5_act_bool || skill_script.skill_5_act_bool_map || skill_script.skill_5_act_bool_pvp)
            {
                game_manager_script.slot_3_monster_speed = (chk_monster_speed_total * 0.025f) + skill_script.skill_5_speed_up_speed;
            }
            else
            {
                game_manager_script.slot_3_monster_speed = chk_monster_speed_total * 0.025f;
            }

            game_manager_script.slot_3_monster_cri_power = 100 + chk_monster_cri_power_total + chk_monster_lv_cri_power_total;
            game_manager_script.slot_3_monster_cri_rate = chk_monster_cri_rate_total;
        }

        if (set_slot_select == 4)
        {
            monster_script.monster_atk_basic = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (game_manager_script.slot_4_monster_lv - 1) * 0.2m
                + (game_manager_script.slot_4_monster_lv - 1);

            game_manager_script.slot_4_monster_power = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (decimal)(chk_monster_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(chk_monster_lv_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(game_manager_script.player_lv * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(artifact_script.artifact_atk_bonus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_9_float_plus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_6_act_plus * 0.010001f);

            if (game_manager_script.slot_4_monster_skill_string.Length + 1 == 1) star_plus = 1;
            else if (game_manager_script.slot_4_monster_skill_string.Length + 1 == 2) star_plus = 1.5m;
            else if (game_manager_script.slot_4_monster_skill_string.Length + 1 == 3) star_plus = 2;
            else if (game_manager_script.slot_4_monster_skill_string.Length + 1 == 4) star_plus = 2.5m;
            else if (game_manager_script.slot_4_monster_skill_string.Length + 1 == 5) star_plus = 3;

            game_manager_script.slot_4_monster_power = game_manager_script.slot_4_monster_power * star_plus;
            game_manager_script.slot_4_monster_power = game_manager_script.slot_4_monster_power * shop_script.x2_int;


            game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_4_monster_power);
            game_manager_script.monster_4_damage_string = game_manager_script.number_string;

            if (skill_script.skill_5_act_bool || skill_script.skill_5_act_bool_map || skill_script.skill_5_act_bool_pvp)
            {
                game_manager_script.slot_4_monster_speed = (chk_monster_speed_total * 0.025f) + skill_script.skill_5_speed_up_speed;
            }
            else
            {
                game_manager_script.slot_4_monster_speed = chk_monster_speed_total * 0.025f;
            }

            game_manager_script.slot_4_monster_cri_power = 100 + chk_monster_cri_power_total + chk_monster_lv_cri_power_total;
            game_manager_script.slot_4_monster_cri_rate = chk_monster_cri_rate_total;
        }

        if (set_slot_select == 5)
        {
            monster_script.monster_atk_basic = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (game_manager_script.slot_5_monster_lv - 1) * 0.2m
                + (game_manager_script.slot_5_monster_lv - 1);

            game_manager_script.slot_5_monster_power = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (decimal)(chk_monster_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(chk_monster_lv_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(game_manager_script.player_lv * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(artifact_script.artifact_atk_bonus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_9_float_plus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_6_act_plus * 0.010001f);

            if (game_manager_script.slot_5_monster_skill_string.Length + 1 == 1) star_plus = 1;
            else if (game_manager_script.slot_5_monster_skill_string.Length + 1 == 2) star_plus = 1.5m;
            else if (game_manager_script.slot_5_monster_skill_string.Length + 1 == 3) star_plus = 2;
            else if (game_manager_script.slot_5_monster_skill_string.Length + 1 == 4) star_plus = 2.5m;
            else if (game_manager_script.slot_5_monster_skill_string.Length + 1 == 5) star_plus = 3;

            game_manager_script.slot_5_monster_power = game_manager_script.slot_5_monster_power * star_plus;
            game_manager_script.slot_5_monster_power = game_manager_script.slot_5_monster_power * shop_script.x2_int;


            game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_5_monster_power);
            game_manager_script.monster_5_damage_string = game_manager_script.number_string;

            if (skill_script.skill_5_act_bool || skill_script.skill_5_act_bool_map || skill_script.skill_5_act_bool_pvp)
            {
                game_manager_script.slot_5_monster_speed = (chk_monster_speed_total * 0.025f) + skill_script.skill_5_speed_up_speed;
            }
            else
            {
                game_manager_script.slot_5_monster_speed = chk_monster_speed_total * 0.025f;
            }

            game_manager_script.slot_5_monster_cri_power = 100 + chk_monster_cri_power_total + chk_monster_lv_cri_power_total;
            game_manager_script.slot_5_monster_cri_rate = chk_monster_cri_rate_total;
        }
        if (set_slot_select == 6)
        {
            monster_script.monster_atk_basic = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (game_manager_script.slot_6_monster_lv - 1) * 0.2m
                + (game_manager_script.slot_6_monster_lv - 1);

            game_manager_script.slot_6_monster_power = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (decimal)(chk_monster_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(chk_monster_lv_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(game_manager_script.player_lv * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(artifact_script.artifact_atk_bonus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_9_float_plus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_6_act_plus * 0.010001f);

            if (game_manager_script.slot_6_monster_skill_string.Length + 1 == 1) star_plus = 1;
            else if (game_manager_script.slot_6_monster_skill_string.Length + 1 == 2) star_plus = 1.5m;
            else if (game_manager_script.slot_6_monster_skill_string.Length + 1 == 3) star_plus = 2;
            else if (game_manager_script.slot_6_monster_skill_string.Length + 1 == 4) star_plus = 2.5m;
            else if (game_manager_script.slot_6_monster_skill_string.Length + 1 == 5) star_plus = 3;

            game_manager_script.slot_6_monster_power = game_manager_script.slot_6_monster_power * star_plus;
            game_manager_script.slot_6_monster_power = game_manager_script.slot_6_monster_power * shop_script.x2_int;


            game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_6_monster_power);
            game_manager_script.monster_6_damage_string = game_manager_script.number_string;

            if (skill_script.skill_5_act_bool || skill_script.skill_5_act_bool_map || skill_script.skill_5_act_bool_pvp)
            {
                game_manager_script.slot_6_monster_speed = (chk_monster_speed_total * 0.025f) + skill_script.skill_5_speed_up_speed;
            }
            else
            {
                game_manager_script.slot_6_monster_speed = chk_monster_speed_total * 0.025f;
            }

            game_manager_script.slot_6_monster_cri_power = 100 + chk_monster_cri_power_total + chk_monster_lv_cri_power_total;
            game_manager_script.slot_6_monster_cri_rate = chk_monster_cri_rate_total;
        }
        if (set_slot_select == 7)
        {
            monster_script.monster_atk_basic = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (game_manager_script.slot_7_monster_lv - 1) * 0.2m
                + (game_manager_script.slot_7_monster_lv - 1);

            game_manager_script.slot_7_monster_power = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (decimal)(chk_monster_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(chk_monster_lv_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(game_manager_script.player_lv * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(artifact_script.artifact_atk_bonus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_9_float_plus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_6_act_plus * 0.010001f);

            if (game_manager_script.slot_7_monster_skill_string.Length + 1 == 1) star_plus = 1;
            else if (game_manager_script.slot_7_monster_skill_string.Length + 1 == 2) star_plus = 1.5m;
            else if (game_manager_script.slot_7_monster_skill_string.Length + 1 == 3) star_plus = 2;
            else if (game_manager_script.slot_7_monster_skill_string.Length + 1 == 4) star_plus = 2.5m;
            else if (game_manager_script.slot_7_monster_skill_string.Length + 1 == 5) star_plus = 3;

            game_manager_script.slot_7_monster_power = game_manager_script.slot_7_monster_power * star_plus;
            game_manager_script.slot_7_monster_power = game_manager_script.slot_7_monster_power * shop_script.x2_int;


            game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_7_monster_power);
            game_manager_script.monster_7_damage_string = game_manager_script.number_string;

            if (skill_script.skill_5_act_bool || skill_script.skill_5_act_bool_map || skill_script.skill_5_act_bool_pvp)
            {
                game_manager_script.slot_7_monster_speed = (chk_monster_speed_total * 0.025f) + skill_script.skill_5_speed_up_speed;
            }
            else
            {
                game_manager_script.slot_7_monster_speed = chk_monster_speed_total * 0.025f;
            }

            game_manager_script.slot_7_monster_cri_power = 100 + chk_monster_cri_power_total + chk_monster_lv_cri_power_total;
            game_manager_script.slot_7_monster_cri_rate = chk_monster_cri_rate_total;
        }
        if (set_slot_select == 8)
        {
            monster_script.monster_atk_basic = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (game_manager_script.slot_8_monster_lv - 1) * 0.2m
                + (game_manager_script.slot_8_monster_lv - 1);

            game_manager_script.slot_8_monster_power = monster_script.monster_atk_basic
                + monster_script.monster_atk_basic * (decimal)(chk_monster_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(chk_monster_lv_power_total * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(game_manager_script.player_lv * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(artifact_script.artifact_atk_bonus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_9_float_plus * 0.010001f)
                + monster_script.monster_atk_basic * (decimal)(skill_6_act_plus * 0.010001f);

            if (game_manager_script.slot_8_monster_skill_string.Length + 1 == 1) star_plus = 1;
            else if (game_manager_script.slot_8_monster_skill_string.Length + 1 == 2) star_plus = 1.5m;
            else if (game_manager_script.slot_8_monster_skill_string.Length + 1 == 3) star_plus = 2;
            else if (game_manager_script.slot_8_monster_skill_string.Length + 1 == 4) star_plus = 2.5m;
            else if (game_manager_script.slot_8_monster_skill_string.Length + 1 == 5) star_plus = 3;

            game_manager_script.slot_8_monster_power = game_manager_script.slot_8_monster_power * star_plus;

            game_manager_script.slot_8_monster_power = game_manager_script.slot_8_monster_power * shop_script.x2_int;


            game_manager_script.game_manager_script_singleton.number_string_change_gold(game_manager_script.slot_8_monster_power);
            game_manager_script.monster_8_damage_string = game_manager_script.number_string;

            if (skill_script.skill_5_act_bool || skill_script.skill_5_act_bool_map || skill_script.skill_5_act_bool_pvp)
            {
                game_manager_script.slot_8_monster_speed = (chk_monster_speed_total * 0.025f) + skill_script.skill_5_speed_up_speed;
            }
            else
            {
                game_manager_script.slot_8_monster_speed = chk_monster_speed_total * 0.025f;
            }

            game_manager_script.slot_8_monster_cri_power = 100 + chk_monster_cri_power_total + chk_monster_lv_cri_power_total;
            game_manager_script.slot_8_monster_cri_rate = chk_monster_cri_rate_total;
        }
    }
    /// <summary>
    /// Adds one letter's bonus to the running totals, then sets text_script.skill_bonus and asks
    /// text_script to describe the letter. Each bonus scales with the length of the whole string,
    /// not with the letter's position. a and c give 30 per letter of length, b and d give 2, and e
    /// and f give 5 per length times the slot level. Unknown letters add nothing.
    /// </summary>
    void monster_skill_detail_set(string what)
    {
        // Level of the slot being computed, needed only by e and f. With set_slot_select outside 1
        // to 8, the previous value stays.
        if (set_slot_select == 1) slot_select_lv = game_manager_script.slot_1_monster_lv;
        if (set_slot_select == 2) slot_select_lv = game_manager_script.slot_2_monster_lv;
        if (set_slot_select == 3) slot_select_lv = game_manager_script.slot_3_monster_lv;
        if (set_slot_select == 4) slot_select_lv = game_manager_script.slot_4_monster_lv;
        if (set_slot_select == 5) slot_select_lv = game_manager_script.slot_5_monster_lv;
        if (set_slot_select == 6) slot_select_lv = game_manager_script.slot_6_monster_lv;
        if (set_slot_select == 7) slot_select_lv = game_manager_script.slot_7_monster_lv;
        if (set_slot_select == 8) slot_select_lv = game_manager_script.slot_8_monster_lv;

        if (what == "a")
        {
            // Example: a in a three-letter string adds 90 to the attack percentage, matching the
            // "90%" that what_set(3) shows.
            chk_monster_power = select_skill_all.Length * 30;
            chk_monster_power_total += chk_monster_power;
            text_script.skill_bonus = chk_monster_power;
            text_script.text_script_singlton.skill_text_set(what);
        }
        if (what == "b")
        {
            chk_monster_speed = select_skill_all.Length * 2;
            chk_monster_speed_total += chk_monster_speed;
            text_script.skill_bonus = chk_monster_speed;
            text_script.text_script_singlton.skill_text_set(what);
        }
        if (what == "c")
        {
            chk_monster_cri_power = select_skill_all.Length * 30;
            chk_monster_cri_power_total += chk_monster_cri_power;
            text_script.skill_bonus = chk_monster_cri_power;
            text_script.text_script_singlton.skill_text_set(what);
        }
        if (what == "d")
        {
            chk_monster_cri_rate = select_skill_all.Length * 2;
            chk_monster_cri_rate_total += chk_monster_cri_rate;
            text_script.skill_bonus = chk_monster_cri_rate;
            text_script.text_script_singlton.skill_text_set(what);
        }
        // Example: e in a three-letter string at level 4 adds 15 × 4 = 60 to the level-power
        // total, while the text bonus shows the unscaled 15.
        if (what == "e")
        {
            chk_monster_lv_power = select_skill_all.Length * 5;
            // Only e and f multiply by the level, so they grow with each bought level while the
            // other letters stay fixed.
            chk_monster_lv_power_total += chk_monster_lv_power * slot_select_lv;
            text_script.skill_bonus = chk_monster_lv_power;
            text_script.text_script_singlton.skill_text_set(what);
        }
        if (what == "f")
        {
            chk_monster_lv_cri_power = select_skill_all.Length * 5;
            chk_monster_lv_cri_power_total += chk_monster_lv_cri_power * slot_select_lv;
            text_script.skill_bonus = chk_monster_lv_cri_power;
            text_script.text_script_singlton.skill_text_set(what);
        }
    }
    /// <summary>
    /// Team-wide bonus of a fourth letter: a adds 30 attack, b 2 speed, c 30 critical power, d 2
    /// critical rate and e 30 gold bonus. Each is added once per slot carrying that letter. It also
    /// asks text_script to describe the letter. Letters other than a to e add nothing.
    /// </summary>
    void monster_skill_detail_set_2(string what)
    {
        if (what == "a")
        {
            chk_monster_power_total_all += 30;
            text_script.text_script_singlton.monster_skill_text_what_2("a");

        }
        if (what == "b")
        {
            chk_monster_speed_total_all += 2;
            text_script.text_script_singlton.monster_skill_text_what_2("b");
        }
        if (what == "c")
        {
            chk_monster_cri_power_total_all += 30;
            text_script.text_script_singlton.monster_skill_text_what_2("c");
        }
        if (what == "d")
        {
            chk_monster_cri_rate_total_all += 2;
            text_script.text_script_singlton.monster_skill_text_what_2("d");
        }
        if (what == "e")
        {
            chk_monster_gold_bonus_all += 30;
            text_script.text_script_singlton.monster_skill_text_what_2("e");
        }
    }

    /// <summary>
    /// Text-only version used by monster_skill_set for the fourth letter, so the bonus that
    /// chk_reset already added is not added again.
    /// </summary>
    void monster_skill_detail_set_2_name(string what)
    {
        if (what == "a")
        {
            text_script.text_script_singlton.monster_skill_text_what_2("a");
        }
        if (what == "b")
        {
            text_script.text_script_singlton.monster_skill_text_what_2("b");
        }
        if (what == "c")
        {
            text_script.text_script_singlton.monster_skill_text_what_2("c");
        }
        if (what == "d")
        {
            text_script.text_script_singlton.monster_skill_text_what_2("d");
        }
        if (what == "e")
        {
            text_script.text_script_singlton.monster_skill_text_what_2("e");
        }
    }
    /// <summary>
    /// Upgrade feedback: plays a sound, closes detail panels 1 to 8, starts the hit effect for slot
    /// num, and fades select_monster_bg_white_Image from alpha 0.4 to 0 in seven 0.02 s steps. The
    /// field is read at every step, so a later click that points it at another slot moves the rest
    /// of the fade there.
    /// </summary>
    IEnumerator upgrade_atk_text_ani(int num)
    {
        sound_script.sound_singleton.upgrade_sound_play();
        skill_detail_1.SetActive(false);
        skill_detail_2.SetActive(false);
        skill_detail_3.SetActive(false);
        skill_detail_4.SetActive(false);
        skill_detail_5.SetActive(false);
        skill_detail_6.SetActive(false);
        skill_detail_7.SetActive(false);
        skill_detail_8.SetActive(false);
        // The hit effect runs as its own coroutine alongside this fade.
        StartCoroutine(hit_effet_start(num));

        select_monster_bg_white_Image.color = new Color(1, 1, 1, 0.4f);
        yield return wait_002;
        select_monster_bg_white_Image.color = new Color(1, 1, 1, 0.37f);
        yield return wait_002;
        select_monster_bg_white_Image.color = new Color(1, 1, 1, 0.33f);
        yield return wait_002;
        select_monster_bg_white_Image.color = new Color(1, 1, 1, 0.28f);
        yield return wait_002;
        select_monster_bg_white_Image.color = new Color(1, 1, 1, 0.22f);
        yield return wait_002;
        select_monster_bg_white_Image.color = new Color(1, 1, 1, 0.15f);
        yield return wait_002;
        select_monster_bg_white_Image.color = new Color(1, 1, 1, 0.08f);
        yield return wait_002;
        select_monster_bg_white_Image.color = new Color(1, 1, 1, 0.00f);
    }

    /// <summary>
    /// Buys one level for slot num when gold_total is at least that slot's last computed cost, then
    /// recomputes every slot and cost. Example: with 3000 gold and a slot 2 cost of 2108.7, gold
    /// drops to 891.3 and the level rises by one. If the check fails, nothing is spent but the
    /// recompute still runs.
    /// </summary>
    public void slot_upgrade_click(int num)
    {
        if (num == 1 && game_manager_script.gold_total >= slot_1_upgrade_cost)
        {

            // Gold is deducted and its display refreshed before the level changes. The cost used
            // is the one from the last upgrade_cost_set.
            game_manager_script.gold_total -= slot_1_upgrade_cost;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.slot_1_monster_lv = game_manager_script.slot_1_monster_lv + 1;
            // The fade target must be assigned before the coroutine starts, because the
            // coroutine's first step runs immediately inside StartCoroutine.
            select_monster_bg_white_Image = slot_1_monster_bg_white_Image;
            StartCoroutine(upgrade_atk_text_ani(1));
        }
        if (num == 2 && game_manager_script.gold_total >= slot_2_upgrade_cost)
        {
            game_manager_script.gold_total -= slot_2_upgrade_cost;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.slot_2_monster_lv = game_manager_script.slot_2_monster_lv + 1;
            select_monster_bg_white_Image = slot_2_monster_bg_white_Image;
            StartCoroutine(upgrade_atk_text_ani(2));
        }
        if (num == 3 && game_manager_script.gold_total >= slot_3_upgrade_cost)
        {
            game_manager_script.gold_total -= slot_3_upgrade_cost;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.slot_3_monster_lv = game_manager_script.slot_3_monster_lv + 1;
            select_monster_bg_white_Image = slot_3_monster_bg_white_Image;
            StartCoroutine(upgrade_atk_text_ani(3));
        }
        if (num == 4 && game_manager_script.gold_total >= slot_4_upgrade_cost)
        {
            game_manager_script.gold_total -= slot_4_upgrade_cost;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.slot_4_monster_lv = game_manager_script.slot_4_monster_lv + 1;
            select_monster_bg_white_Image = slot_4_monster_bg_white_Image;
            StartCoroutine(upgrade_atk_text_ani(4));
        }
        if (num == 5 && game_manager_script.gold_total >= slot_5_upgrade_cost)
        {
            game_manager_script.gold_total -= slot_5_upgrade_cost;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.slot_5_monster_lv = game_manager_script.slot_5_monster_lv + 1;
            select_monster_bg_white_Image = slot_5_monster_bg_white_Image;
            StartCoroutine(upgrade_atk_text_ani(5));
        }
        if (num == 6 && game_manager_script.gold_total >= slot_6_upgrade_cost)
        {
            game_manager_script.gold_total -= slot_6_upgrade_cost;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.slot_6_monster_lv = game_manager_script.slot_6_monster_lv + 1;
            select_monster_bg_white_Image = slot_6_monster_bg_white_Image;
            StartCoroutine(upgrade_atk_text_ani(6));
        }
        if (num == 7 && game_manager_script.gold_total >= slot_7_upgrade_cost)
        {
            game_manager_script.gold_total -= slot_7_upgrade_cost;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.slot_7_monster_lv = game_manager_script.slot_7_monster_lv + 1;
            select_monster_bg_white_Image = slot_7_monster_bg_white_Image;
            StartCoroutine(upgrade_atk_text_ani(7));
        }
        if (num == 8 && game_manager_script.gold_total >= slot_8_upgrade_cost)
        {
            game_manager_script.gold_total -= slot_8_upgrade_cost;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.slot_8_monster_lv = game_manager_script.slot_8_monster_lv + 1;
            select_monster_bg_white_Image = slot_8_monster_bg_white_Image;
            StartCoroutine(upgrade_atk_text_ani(8));
        }

        // Recompute before costs, since the new cost depends on the new power and level.
        slot_all_chk();

        upgrade_cost_set();

    }
    /// <summary>
    /// Cost of the next level per slot: power × (level × 0.5) × (5 − skill length), halved when
    /// shop_script.x2_int is 2. Example: power 468.6 at level 3 with two letters gives 468.6 × 1.5
    /// × 3, about 2108.7. With x2_int 2, monster_skill_set doubles the power and this halves the
    /// cost, so the cost matches the x2_int 1 cost.
    /// </summary>
    void upgrade_cost_set()
    {

        // The level product is a float converted to decimal; with the 0.5 multiplier it is always
        // a whole number or a half.
        slot_1_upgrade_cost = game_manager_script.slot_1_monster_power * (decimal)(game_manager_script.slot_1_monster_lv * monster_upgrade_method_float);
        // The (5 − length) factor makes monsters with fewer letters cost more per level: an empty
        // string pays ×5 and a four-letter one ×1.
        slot_1_upgrade_cost = slot_1_upgrade_cost * (5 - game_manager_script.slot_1_monster_skill_string.Length);
        // Halved only when x2_int is exactly 2; any other value leaves the cost as it is.
        if (shop_script.x2_int == 2) slot_1_upgrade_cost = slot_1_upgrade_cost * 0.5m;
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_1_upgrade_cost);
        slot_1_upgrade_cost_text.text = game_manager_script.number_string;

        slot_2_upgrade_cost = game_manager_script.slot_2_monster_power * (decimal)(game_manager_script.slot_2_monster_lv * monster_upgrade_method_float);
        slot_2_upgrade_cost = slot_2_upgrade_cost * (5 - game_manager_script.slot_2_monster_skill_string.Length);
        if (shop_script.x2_int == 2) slot_2_upgrade_cost = slot_2_upgrade_cost * 0.5m;
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_2_upgrade_cost);
        slot_2_upgrade_cost_text.text = game_manager_script.number_string;

        slot_3_upgrade_cost = game_manager_script.slot_3_monster_power * (decimal)(game_manager_script.slot_3_monster_lv * monster_upgrade_method_float);
        slot_3_upgrade_cost = slot_3_upgrade_cost * (5 - game_manager_script.slot_3_monster_skill_string.Length);
        if (shop_script.x2_int == 2) slot_3_upgrade_cost = slot_3_upgrade_cost * 0.5m;
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_3_upgrade_cost);
        slot_3_upgrade_cost_text.text = game_manager_script.number_string;

        slot_4_upgrade_cost = game_manager_script.slot_4_monster_power * (decimal)(game_manager_script.slot_4_monster_lv * monster_upgrade_method_float);
        slot_4_upgrade_cost = slot_4_upgrade_cost * (5 - game_manager_script.slot_4_monster_skill_string.Length);
        if (shop_script.x2_int == 2) slot_4_upgrade_cost = slot_4_upgrade_cost * 0.5m;
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_4_upgrade_cost);
        slot_4_upgrade_cost_text.text = game_manager_script.number_string;

        slot_5_upgrade_cost = game_manager_script.slot_5_monster_power * (decimal)(game_manager_script.slot_5_monster_lv * monster_upgrade_method_float);
        slot_5_upgrade_cost = slot_5_upgrade_cost * (5 - game_manager_script.slot_5_monster_skill_string.Length);
        if (shop_script.x2_int == 2) slot_5_upgrade_cost = slot_5_upgrade_cost * 0.5m;
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_5_upgrade_cost);
        slot_5_upgrade_cost_text.text = game_manager_script.number_string;

        slot_6_upgrade_cost = game_manager_script.slot_6_monster_power * (decimal)(game_manager_script.slot_6_monster_lv * monster_upgrade_method_float);
        slot_6_upgrade_cost = slot_6_upgrade_cost * (5 - game_manager_script.slot_6_monster_skill_string.Length);
        if (shop_script.x2_int == 2) slot_6_upgrade_cost = slot_6_upgrade_cost * 0.5m;
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_6_upgrade_cost);
        slot_6_upgrade_cost_text.text = game_manager_script.number_string;

        slot_7_upgrade_cost = game_manager_script.slot_7_monster_power * (decimal)(game_manager_script.slot_7_monster_lv * monster_upgrade_method_float);
        slot_7_upgrade_cost = slot_7_upgrade_cost * (5 - game_manager_script.slot_7_monster_skill_string.Length);
        if (shop_script.x2_int == 2) slot_7_upgrade_cost = slot_7_upgrade_cost * 0.5m;
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_7_upgrade_cost);
        slot_7_upgrade_cost_text.text = game_manager_script.number_string;

        slot_8_upgrade_cost = game_manager_script.slot_8_monster_power * (decimal)(game_manager_script.slot_8_monster_lv * monster_upgrade_method_float);
        slot_8_upgrade_cost = slot_8_upgrade_cost * (5 - game_manager_script.slot_8_monster_skill_string.Length);
        if (shop_script.x2_int == 2) slot_8_upgrade_cost = slot_8_upgrade_cost * 0.5m;
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_8_upgrade_cost);
        slot_8_upgrade_cost_text.text = game_manager_script.number_string;

        // Recolors the labels against the new costs.
        monster_up_cost_hide_chk();
    }
    /// <summary>
    /// Hides the slot 0 preview and every set and change button after a placement, so the panel
    /// shows only the resulting team.
    /// </summary>
    void slot_change_ok()
    {
        slot_0_obj.SetActive(false);
        slot_1_set_btn.SetActive(false);
        slot_2_set_btn.SetActive(false);
        slot_3_set_btn.SetActive(false);
        slot_4_set_btn.SetActive(false);
        slot_5_set_btn.SetActive(false);
        slot_6_set_btn.SetActive(false);
        slot_7_set_btn.SetActive(false);
        slot_8_set_btn.SetActive(false);

        slot_1_change_btn.SetActive(false);
        slot_2_change_btn.SetActive(false);
        slot_3_change_btn.SetActive(false);
        slot_4_change_btn.SetActive(false);
        slot_5_change_btn.SetActive(false);
        slot_6_change_btn.SetActive(false);
        slot_7_change_btn.SetActive(false);
        slot_8_change_btn.SetActive(false);
    }
    /// <summary>
    /// Rebuilds the rows from the number of filled slots k: covers on slots 1 to k are cleared, a
    /// set button appears on slot k+1, and all change buttons are switched on. Example: k = 3 shows
    /// slots 1 to 3 and a set button on slot 4; k = 8 shows all eight and no set button. The rows
    /// follow the count, not which slots hold monsters.
    /// </summary>
    void monster_pop_bottom_now_set()
    {
        slot_active_chk_num = 0;

        if (game_manager_script.slot_1_monster_num != 0) slot_active_chk_num++;
        if (game_manager_script.slot_2_monster_num != 0) slot_active_chk_num++;
        if (game_manager_script.slot_3_monster_num != 0) slot_active_chk_num++;
        if (game_manager_script.slot_4_monster_num != 0) slot_active_chk_num++;
        if (game_manager_script.slot_5_monster_num != 0) slot_active_chk_num++;
        if (game_manager_script.slot_6_monster_num != 0) slot_active_chk_num++;
        if (game_manager_script.slot_7_monster_num != 0) slot_active_chk_num++;
        if (game_manager_script.slot_8_monster_num != 0) slot_active_chk_num++;

        // Everything is put into a known state first, then opened up to k.
        slot_1_change_btn.SetActive(true);
        slot_2_change_btn.SetActive(true);
        slot_3_change_btn.SetActive(true);
        slot_4_change_btn.SetActive(true);
        slot_5_change_btn.SetActive(true);
        slot_6_change_btn.SetActive(true);
        slot_7_change_btn.SetActive(true);
        slot_8_change_btn.SetActive(true);

        slot_1_hide.SetActive(true);
        slot_2_hide.SetActive(true);
        slot_3_hide.SetActive(true);
        slot_4_hide.SetActive(true);
        slot_5_hide.SetActive(true);
        slot_6_hide.SetActive(true);
        slot_7_hide.SetActive(true);
        slot_8_hide.SetActive(true);

        slot_1_set_btn.SetActive(false);
        slot_2_set_btn.SetActive(false);
        slot_3_set_btn.SetActive(false);
        slot_4_set_btn.SetActive(false);
        slot_5_set_btn.SetActive(false);
        slot_6_set_btn.SetActive(false);
        slot_7_set_btn.SetActive(false);
        slot_8_set_btn.SetActive(false);

        if (slot_active_chk_num == 0)
        {
            slot_1_set_btn.SetActive(true);
        }
        if (slot_active_chk_num == 1)
        {
            slot_1_hide.SetActive(false);
            slot_2_set_btn.SetActive(true);
        }
        if (slot_active_chk_num == 2)
        {
            slot_1_hide.SetActive(false);
            slot_2_hide.SetActive(false);
            slot_3_set_btn.SetActive(true);
        }
        if (slot_active_chk_num == 3)
        {
            slot_1_hide.SetActive(false);
            slot_2_hide.SetActive(false);
            slot_3_hide.SetActive(false);
            slot_4_set_btn.SetActive(true);
        }
        if (slot_active_chk_num == 4)
        {
            slot_1_hide.SetActive(false);
            slot_2_hide.SetActive(false);
            slot_3_hide.SetActive(false);
            slot_4_hide.SetActive(false);
            slot_5_set_btn.SetActive(true);
        }
        if (slot_active_chk_num == 5)
        {
            slot_1_hide.SetActive(false);
            slot_2_hide.SetActive(false);
            slot_3_hide.SetActive(false);
            slot_4_hide.SetActive(false);
            slot_5_hide.SetActive(false);
            slot_6_set_btn.SetActive(true);
        }
        if (slot_active_chk_num == 6)
        {
            slot_1_hide.SetActive(false);
            slot_2_hide.SetActive(false);
            slot_3_hide.SetActive(false);
            slot_4_hide.SetActive(false);
            slot_5_hide.SetActive(false);
            slot_6_hide.SetActive(false);
            slot_7_set_btn.SetActive(true);
        }
        if (slot_active_chk_num == 7)
        {
            slot_1_hide.SetActive(false);
            slot_2_hide.SetActive(false);
            slot_3_hide.SetActive(false);
            slot_4_hide.SetActive(false);
            slot_5_hide.SetActive(false);
            slot_6_hide.SetActive(false);
            slot_7_hide.SetActive(false);
            slot_8_set_btn.SetActive(true);
        }
        if (slot_active_chk_num == 8)
        {
            slot_1_hide.SetActive(false);
            slot_2_hide.SetActive(false);
            slot_3_hide.SetActive(false);
            slot_4_hide.SetActive(false);
            slot_5_hide.SetActive(false);
            slot_6_hide.SetActive(false);
            slot_7_hide.SetActive(false);
            slot_8_hide.SetActive(false);
        }



        // While a new monster is being placed, slot 0 previews it at Lv. 1 using the main view's
        // texts and monster_script.monster_num and monster_new_star. In any other state, the
        // preview is hidden.
        if (game_manager_script.game_state == "monster_resist")
        {
            slot_0_monster_lv_text.text = "Lv. 1";
            slot_0_monster_thum_Image.sprite = monster_thum_sprite_script.sprite_img[monster_script.monster_num];
            slot_0_monster_star_Image.sprite = slot_monster_star_sprite_script.sprite_img[monster_script.monster_new_star];
            slot_0_monster_skill_text.text = main_monstter_skill_text.text;
            slot_0_monster_name_text.text = main_monstter_name_text.text;
            slot_0_monster_atk_text.text = main_monstter_atk_text.text;
            slot_0_monster_name_text.color = main_monstter_name_text.color;

            // Runs of seven spaces in the copied skill text become line breaks for the narrower
            // row.
            slot_0_monster_skill_text.text = slot_0_monster_skill_text.text.Replace("       ", "\n");


            // Icon group 0 is filled from monster_script.monster_skill, the incoming monster's
            // string.
            skill_icon_set_slot_num = 0;
            monster_icon_set(monster_script.monster_skill);

            slot_0_obj.SetActive(true);
        }
        else
        {
            slot_0_obj.SetActive(false);
        }
    }
    /// <summary>
    /// Opens the panel for upgrading. After monster_pop_bottom_now_set it turns every change and
    /// set button back off, shows upgrade buttons on filled slots, clears the flash overlays and
    /// computes costs. Upgrade buttons are only switched on here; monster_pop_open_resist is where
    /// they are switched off.
    /// </summary>
    public void monster_pop_open()
    {
        // The lock state is refreshed before any row is drawn.
        slot_lock_chk();

        monster_pop_canvas.SetActive(true);
        monster_pop_bottom_now_set();

        slot_1_change_btn.SetActive(false);
        slot_2_change_btn.SetActive(false);
        slot_3_change_btn.SetActive(false);
        slot_4_change_btn.SetActive(false);
        slot_5_change_btn.SetActive(false);
        slot_6_change_btn.SetActive(false);
        slot_7_change_btn.SetActive(false);
        slot_8_change_btn.SetActive(false);

        slot_1_set_btn.SetActive(false);
        slot_2_set_btn.SetActive(false);
        slot_3_set_btn.SetActive(false);
        slot_4_set_btn.SetActive(false);
        slot_5_set_btn.SetActive(false);
        slot_6_set_btn.SetActive(false);
        slot_7_set_btn.SetActive(false);
        slot_8_set_btn.SetActive(false);

        if (game_manager_script.slot_1_monster_num != 0) slot_1_upgrade_btn.SetActive(true);
        if (game_manager_script.slot_2_monster_num != 0) slot_2_upgrade_btn.SetActive(true);
        if (game_manager_script.slot_3_monster_num != 0) slot_3_upgrade_btn.SetActive(true);
        if (game_manager_script.slot_4_monster_num != 0) slot_4_upgrade_btn.SetActive(true);
        if (game_manager_script.slot_5_monster_num != 0) slot_5_upgrade_btn.SetActive(true);
        if (game_manager_script.slot_6_monster_num != 0) slot_6_upgrade_btn.SetActive(true);
        if (game_manager_script.slot_7_monster_num != 0) slot_7_upgrade_btn.SetActive(true);
        if (game_manager_script.slot_8_monster_num != 0) slot_8_upgrade_btn.SetActive(true);

        slot_1_monster_bg_white_Image.color = new Color(1, 1, 1, 0);
        slot_2_monster_bg_white_Image.color = new Color(1, 1, 1, 0);
        slot_3_monster_bg_white_Image.color = new Color(1, 1, 1, 0);
        slot_4_monster_bg_white_Image.color = new Color(1, 1, 1, 0);
        slot_5_monster_bg_white_Image.color = new Color(1, 1, 1, 0);
        slot_6_monster_bg_white_Image.color = new Color(1, 1, 1, 0);
        slot_7_monster_bg_white_Image.color = new Color(1, 1, 1, 0);
        slot_8_monster_bg_white_Image.color = new Color(1, 1, 1, 0);

        // Costs use the slot powers from an earlier slot_all_chk; this call does not recompute
        // them.
        upgrade_cost_set();
    }
    /// <summary>
    /// Opens the panel for placing a monster: detail panels are closed, rows are rebuilt with
    /// change and set buttons, and every upgrade button is hidden.
    /// </summary>
    public void monster_pop_open_resist()
    {
        slot_lock_chk();
        skill_detail_0.SetActive(false);

        skill_detail_1.SetActive(false);
        skill_detail_2.SetActive(false);
        skill_detail_3.SetActive(false);
        skill_detail_4.SetActive(false);
        skill_detail_5.SetActive(false);
        skill_detail_6.SetActive(false);
        skill_detail_7.SetActive(false);
        skill_detail_8.SetActive(false);

        monster_pop_canvas.SetActive(true);
        // On the very first placement (slot 1 empty and player_lv 0), tutorial step 21 opens.
        if(game_manager_script.slot_1_monster_num==0 && game_manager_script.player_lv == 0)
        {
            monster_set_monster_script.tutorial_set_open(21);
        }

        monster_pop_bottom_now_set();


        slot_1_upgrade_btn.SetActive(false);
        slot_2_upgrade_btn.SetActive(false);
        slot_3_upgrade_btn.SetActive(false);
        slot_4_upgrade_btn.SetActive(false);
        slot_5_upgrade_btn.SetActive(false);
        slot_6_upgrade_btn.SetActive(false);
        slot_7_upgrade_btn.SetActive(false);
        slot_8_upgrade_btn.SetActive(false);

    }
    /// <summary>
    /// Closes the panel and the change popup, and resets detail panels and arrows so the next open
    /// starts with all of them hidden.
    /// </summary>
    public void monster_pop_close()
    {
        skill_detail_0.SetActive(false);
        skill_detail_1.SetActive(false);
        skill_detail_2.SetActive(false);
        skill_detail_3.SetActive(false);
        skill_detail_4.SetActive(false);
        skill_detail_5.SetActive(false);
        skill_detail_6.SetActive(false);
        skill_detail_7.SetActive(false);
        skill_detail_8.SetActive(false);

        monster_arrow_1_obj.SetActive(false);
        monster_arrow_2_obj.SetActive(false);
        monster_arrow_3_obj.SetActive(false);
        monster_arrow_4_obj.SetActive(false);
        monster_arrow_5_obj.SetActive(false);
        monster_arrow_6_obj.SetActive(false);
        monster_arrow_7_obj.SetActive(false);
        monster_arrow_8_obj.SetActive(false);

        monster_pop_canvas.SetActive(false);
        monster_change_pop.SetActive(false);
    }
    /// <summary>
    /// Arrows mirror the open detail panels of slots 1 to 8; slot 0 has no arrow.
    /// </summary>
    void monster_arrow_chk()
    {
        monster_arrow_1_obj.SetActive(false);
        monster_arrow_2_obj.SetActive(false);
        monster_arrow_3_obj.SetActive(false);
        monster_arrow_4_obj.SetActive(false);
        monster_arrow_5_obj.SetActive(false);
        monster_arrow_6_obj.SetActive(false);
        monster_arrow_7_obj.SetActive(false);
        monster_arrow_8_obj.SetActive(false);

        if (skill_detail_1.activeSelf) monster_arrow_1_obj.SetActive(true);
        if (skill_detail_2.activeSelf) monster_arrow_2_obj.SetActive(true);
        if (skill_detail_3.activeSelf) monster_arrow_3_obj.SetActive(true);
        if (skill_detail_4.activeSelf) monster_arrow_4_obj.SetActive(true);
        if (skill_detail_5.activeSelf) monster_arrow_5_obj.SetActive(true);
        if (skill_detail_6.activeSelf) monster_arrow_6_obj.SetActive(true);
        if (skill_detail_7.activeSelf) monster_arrow_7_obj.SetActive(true);
        if (skill_detail_8.activeSelf) monster_arrow_8_obj.SetActive(true);
    }

    /// <summary>
    /// Opens the replace-comparison popup for slot num. The left side copies that slot's current
    /// name, color, attack text and star, the right side copies the slot 0 preview, and the slot's
    /// arrow is shown. slot_change_select_num is stored for a later slot_change.
    /// </summary>
    public void monster_change_pop_open(int num)
    {
        sound_script.sound_singleton.pop_open_play();
        monster_change_pop.SetActive(true);
        slot_change_select_num = num;

        if (num == 1)
        {
            monster_change_thum_left.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_1_monster_num];

            monster_change_pop_name_left.text = slot_1_monster_name_text.text;
            monster_change_pop_name_left.color = slot_1_monster_name_text.color;

            monster_change_pop_atk_left.text = slot_1_monster_atk_text.text;
            monster_change_pop_star_Image_left.sprite = monster_change_pop_star_sprite_script.sprite_img[game_manager_script.slot_1_monster_skill_string.Length + 1];
            monster_arrow_1_obj.SetActive(true);
        }
        if (num == 2)
        {
            monster_change_thum_left.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_2_monster_num];

            monster_change_pop_name_left.text = slot_2_monster_name_text.text;
            monster_change_pop_name_left.color = slot_2_monster_name_text.color;

            monster_change_pop_atk_left.text = slot_2_monster_atk_text.text;
            monster_change_pop_star_Image_left.sprite = monster_change_pop_star_sprite_script.sprite_img[game_manager_script.slot_2_monster_skill_string.Length + 1];
            monster_arrow_2_obj.SetActive(true);
        }
        if (num == 3)
        {
            monster_change_thum_left.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_3_monster_num];

            monster_change_pop_name_left.text = slot_3_monster_name_text.text;
            monster_change_pop_name_left.color = slot_3_monster_name_text.color;

            monster_change_pop_atk_left.text = slot_3_monster_atk_text.text;
            monster_change_pop_star_Image_left.sprite = monster_change_pop_star_sprite_script.sprite_img[game_manager_script.slot_3_monster_skill_string.Length + 1];
            monster_arrow_3_obj.SetActive(true);
        }
        if (num == 4)
        {
            monster_change_thum_left.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_4_monster_num];

            monster_change_pop_name_left.text = slot_4_monster_name_text.text;
            monster_change_pop_name_left.color = slot_4_monster_name_text.color;

            monster_change_pop_atk_left.text = slot_4_monster_atk_text.text;
            monster_change_pop_star_Image_left.sprite = monster_change_pop_star_sprite_script.sprite_img[game_manager_script.slot_4_monster_skill_string.Length + 1];
            monster_arrow_4_obj.SetActive(true);
        }
        if (num == 5)
        {
            monster_change_thum_left.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_5_monster_num];

            monster_change_pop_name_left.text = slot_5_monster_name_text.text;
            monster_change_pop_name_left.color = slot_5_monster_name_text.color;

            monster_change_pop_atk_left.text = slot_5_monster_atk_text.text;
            monster_change_pop_star_Image_left.sprite = monster_change_pop_star_sprite_script.sprite_img[game_manager_script.slot_5_monster_skill_string.Length + 1];
            monster_arrow_5_obj.SetActive(true);
        }
        if (num == 6)
        {
            monster_change_thum_left.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_6_monster_num];

            monster_change_pop_name_left.text = slot_6_monster_name_text.text;
            monster_change_pop_name_left.color = slot_6_monster_name_text.color;

            monster_change_pop_atk_left.text = slot_6_monster_atk_text.text;
            monster_change_pop_star_Image_left.sprite = monster_change_pop_star_sprite_script.sprite_img[game_manager_script.slot_6_monster_skill_string.Length + 1];
            monster_arrow_6_obj.SetActive(true);
        }
        if (num == 7)
        {
            monster_change_thum_left.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_7_monster_num];

            monster_change_pop_name_left.text = slot_7_monster_name_text.text;
            monster_change_pop_name_left.color = slot_7_monster_name_text.color;

            monster_change_pop_atk_left.text = slot_7_monster_atk_text.text;
            monster_change_pop_star_Image_left.sprite = monster_change_pop_star_sprite_script.sprite_img[game_manager_script.slot_7_monster_skill_string.Length + 1];
            monster_arrow_7_obj.SetActive(true);
        }
        if (num == 8)
        {
            monster_change_thum_left.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_8_monster_num];

            monster_change_pop_name_left.text = slot_8_monster_name_text.text;
            monster_change_pop_name_left.color = slot_8_monster_name_text.color;

            monster_change_pop_atk_left.text = slot_8_monster_atk_text.text;
            monster_change_pop_star_Image_left.sprite = monster_change_pop_star_sprite_script.sprite_img[game_manager_script.slot_8_monster_skill_string.Length + 1];
            monster_arrow_8_obj.SetActive(true);
        }
        // The right side reads slot 0's widgets, so monster_pop_bottom_now_set must already have
        // filled them in monster_resist state.
        monster_change_thum_right.sprite= slot_0_monster_thum_Image.sprite;
        monster_change_pop_name_right.text = slot_0_monster_name_text.text;
        monster_change_pop_name_right.color = slot_0_monster_name_text.color;

        monster_change_pop_atk_right.text = slot_0_monster_atk_text.text;
        // Star index from the incoming monster's string length + 1.
        monster_change_pop_star_Image_right.sprite = monster_change_pop_star_sprite_script.sprite_img[monster_script.monster_skill.Length + 1];


        // The left attack icon moves 10 units per character of attack text, from −146 for 1
        // character to −186 for 5. Text of any other length leaves the icon where it was.
        if (monster_change_pop_atk_left.text.Length == 5)
        {
            monster_change_pop_atk_icon_left.transform.localPosition = new Vector3(-186, monster_change_pop_atk_icon_left.transform.localPosition.y, monster_change_pop_atk_icon_left.transform.localPosition.z);
        }
        if (monster_change_pop_atk_left.text.Length == 4)
        {
            monster_change_pop_atk_icon_left.transform.localPosition = new Vector3(-176, monster_change_pop_atk_icon_left.transform.localPosition.y, monster_change_pop_atk_icon_left.transform.localPosition.z);
        }
        if (monster_change_pop_atk_left.text.Length == 3)
        {
            monster_change_pop_atk_icon_left.transform.localPosition = new Vector3(-166, monster_change_pop_atk_icon_left.transform.localPosition.y, monster_change_pop_atk_icon_left.transform.localPosition.z);
        }
        if (monster_change_pop_atk_left.text.Length == 2)
        {
            monster_change_pop_atk_icon_left.transform.localPosition = new Vector3(-156, monster_change_pop_atk_icon_left.transform.localPosition.y, monster_change_pop_atk_icon_left.transform.localPosition.z);
        }
        if (monster_change_pop_atk_left.text.Length == 1)
        {
            monster_change_pop_atk_icon_left.transform.localPosition = new Vector3(-146, monster_change_pop_atk_icon_left.transform.localPosition.y, monster_change_pop_atk_icon_left.transform.localPosition.z);
        }


        // The right icon uses the same 10-unit step, from 90 for 1 character to 50 for 5.
        if (monster_change_pop_atk_right.text.Length == 5)
        {
            monster_change_pop_atk_icon_right.transform.localPosition = new Vector3(50, monster_change_pop_atk_icon_right.transform.localPosition.y, monster_change_pop_atk_icon_right.transform.localPosition.z);
        }
        if (monster_change_pop_atk_right.text.Length == 4)
        {
            monster_change_pop_atk_icon_right.transform.localPosition = new Vector3(60, monster_change_pop_atk_icon_right.transform.localPosition.y, monster_change_pop_atk_icon_right.transform.localPosition.z);
        }
        if (monster_change_pop_atk_right.text.Length == 3)
        {
            monster_change_pop_atk_icon_right.transform.localPosition = new Vector3(70, monster_change_pop_atk_icon_right.transform.localPosition.y, monster_change_pop_atk_icon_right.transform.localPosition.z);
        }
        if (monster_change_pop_atk_right.text.Length == 2)
        {
            monster_change_pop_atk_icon_right.transform.localPosition = new Vector3(80, monster_change_pop_atk_icon_right.transform.localPosition.y, monster_change_pop_atk_icon_right.transform.localPosition.z);
        }
        if (monster_change_pop_atk_right.text.Length == 1)
        {
            monster_change_pop_atk_icon_right.transform.localPosition = new Vector3(90, monster_change_pop_atk_icon_right.transform.localPosition.y, monster_change_pop_atk_icon_right.transform.localPosition.z);
        }

    }
    /// <summary>
    /// Closes the popup without changing any slot. The arrows are cleared because the popup may
    /// have shown one.
    /// </summary>
    public void monster_change_pop_close()
    {
        monster_change_pop.SetActive(false);

        monster_arrow_1_obj.SetActive(false);
        monster_arrow_2_obj.SetActive(false);
        monster_arrow_3_obj.SetActive(false);
        monster_arrow_4_obj.SetActive(false);
        monster_arrow_5_obj.SetActive(false);
        monster_arrow_6_obj.SetActive(false);
        monster_arrow_7_obj.SetActive(false);
        monster_arrow_8_obj.SetActive(false);
    }
    /// <summary>
    /// Places the incoming monster straight into slot num. On the very first placement (slot 1
    /// empty and player_lv 0), tutorial step 3 opens first.
    /// </summary>
    public void slot_new_set_click(int num)
    {
        if (game_manager_script.slot_1_monster_num == 0 && game_manager_script.player_lv == 0)
        {
            monster_set_monster_script.tutorial_set_open(3);
        }
        slot_change_select_num = num;
        slot_change();
    }
    /// <summary>
    /// Starts a gem purchase for slot 7 (1000 gems) or slot 8 (2000 gems, allowed only once the
    /// lock level is at least 3). On success the confirm popup opens and slot_unlock_chk_num
    /// records which slot; otherwise a cost label flashes.
    /// </summary>
    public void slot_unlock(int num)
    {
        sound_script.sound_singleton.score_up_sound_play();
        if (num == 7)
        {
            // This gem check only decides whether the popup opens; the gems are spent in
            // slot_unlock_open.
            if (game_manager_script.gem_total >= 1000)
            {
                sound_script.sound_singleton.pop_open_play();
                slot_unlock_pop.SetActive(true);
                slot_lock_cost.text = "1000";
                slot_unlock_chk_num = 1;
            }
            else
            {
                StartCoroutine(no_gem_ani_corou(1));
            }
        }
        if (num == 8)
        {
            // Before slot 7 has been bought, trying slot 8 flashes slot 7's cost label (argument
            // 1).
            if (game_manager_script.slot_lock_chk < 3)
            {
                StartCoroutine(no_gem_ani_corou(1));
            }
            else if (game_manager_script.gem_total >= 2000)
            {
                sound_script.sound_singleton.pop_open_play();
                slot_unlock_pop.SetActive(true);
                slot_unlock_chk_num = 2;
                slot_lock_cost.text = "2000";
            }
            else
            {
                StartCoroutine(no_gem_ani_corou(2));
            }

        }
    }
    /// <summary>
    /// Flashes the slot 7 (num 1) or slot 8 (num 2) cost label red, white, red, white, holding each
    /// color for two 0.03 s waits.
    /// </summary>
    IEnumerator no_gem_ani_corou(int num)
    {
        if (num == 1) select_no_gem_text = slot_7_unlock_cost_text;
        if (num == 2) select_no_gem_text = slot_8_unlock_cost_text;

        select_no_gem_text.color = new Color(1, 0, 0, 1);
        yield return wait_003;
        yield return wait_003;
        select_no_gem_text.color = new Color(1, 1, 1, 1);
        yield return wait_003;
        yield return wait_003;
        select_no_gem_text.color = new Color(1, 0, 0, 1);
        yield return wait_003;
        yield return wait_003;
        select_no_gem_text.color = new Color(1, 1, 1, 1);
    }
    /// <summary>
    /// Confirms the purchase chosen in slot_unlock: deducts the gems, sets lock level 3 for slot 7
    /// or 4 for slot 8, saves SLOT_LOCK_CHK and redraws the covers. The gem amount was checked when
    /// the popup opened and is not checked again here.
    /// </summary>
    public void slot_unlock_open()
    {
        sound_script.sound_singleton.win_sound_play();
        slot_unlock_pop.SetActive(false);
        // The pending number is assigned first; the matching branch below then replaces it with 3
        // or 4.
        game_manager_script.slot_lock_chk = slot_unlock_chk_num;

        if (slot_unlock_chk_num == 1)
        {
            game_manager_script.gem_total -= 1000;
            game_manager_script.slot_lock_chk = 3;
        }
        if (slot_unlock_chk_num == 2)
        {
            game_manager_script.gem_total -= 2000;
            game_manager_script.slot_lock_chk = 4;
        }
        game_manager_script.game_manager_script_singleton.game_gem_set();
        PlayerPrefs.SetInt("SLOT_LOCK_CHK", game_manager_script.slot_lock_chk);
        slot_lock_chk();
    }
    /// <summary>
    /// Cancels the purchase; slot_unlock_chk_num keeps its value until the next slot_unlock call.
    /// </summary>
    public void slot_unlock_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        slot_unlock_pop.SetActive(false);
    }

    /// <summary>
    /// Toggles the detail panel of slot num (0 to 8), then syncs the arrows and plays a sound.
    /// </summary>
    public void slot_detail_click(int num)
    {
        if (num == 0)
        {
            if (!skill_detail_0.activeSelf)
            {
                skill_detail_0.SetActive(true);
            }
            else
            {
                skill_detail_0.SetActive(false);
            }
        }
        if (num == 1)
        {
            if (!skill_detail_1.activeSelf)
            {
                skill_detail_1.SetActive(true);
            }
            else
            {
                skill_detail_1.SetActive(false);
            }
        }
        if (num == 2)
        {
            if (!skill_detail_2.activeSelf)
            {
                skill_detail_2.SetActive(true);
            }
            else
            {
                skill_detail_2.SetActive(false);
            }
        }
        if (num == 3)
        {
            if (!skill_detail_3.activeSelf)
            {
                skill_detail_3.SetActive(true);
            }
            else
            {
                skill_detail_3.SetActive(false);
            }
        }
        if (num == 4)
        {
            if (!skill_detail_4.activeSelf)
            {
                skill_detail_4.SetActive(true);
            }
            else
            {
                skill_detail_4.SetActive(false);
            }
        }
        if (num == 5)
        {
            if (!skill_detail_5.activeSelf)
            {
                skill_detail_5.SetActive(true);
            }
            else
            {
                skill_detail_5.SetActive(false);
            }
        }
        if (num == 6)
        {
            if (!skill_detail_6.activeSelf)
            {
                skill_detail_6.SetActive(true);
            }
            else
            {
                skill_detail_6.SetActive(false);
            }
        }
        if (num == 7)
        {
            if (!skill_detail_7.activeSelf)
            {
                skill_detail_7.SetActive(true);
            }
            else
            {
                skill_detail_7.SetActive(false);
            }
        }
        if (num == 8)
        {
            if (!skill_detail_8.activeSelf)
            {
                skill_detail_8.SetActive(true);
            }
            else
            {
                skill_detail_8.SetActive(false);
            }
        }

        monster_arrow_chk();
        sound_script.sound_singleton.score_up_sound_play();
    }
    /// <summary>
    /// Parses a skill string into up to four icon indices and value texts, and writes them into
    /// icon group skill_icon_set_slot_num. The first three letters use what_set with the string
    /// length, so the text matches the bonus monster_skill_detail_set adds; the fourth uses
    /// what_set_2. Positions without a letter get icon 0 and empty text. Example: "ab" gives icons
    /// 1 and 2 with "60%" and "4%", and icon 0 for positions 3 and 4.
    /// </summary>
    void monster_icon_set(string what)
    {
        // These are reset once per string, not per letter.
        select_skill_icon_num = 0;
        select_skill_bonus_string = string.Empty;

        skill_icon_1_num = 0;
        skill_icon_2_num = 0;
        skill_icon_3_num = 0;
        skill_icon_4_num = 0;

        skill_bonus_1_string = string.Empty;
        skill_bonus_2_string = string.Empty;
        skill_bonus_3_string = string.Empty;
        skill_bonus_4_string = string.Empty;

        // A one-letter string uses the lowest step; for example, "a" shows "30%".
        if (what.Length == 1)
        {
            select_what = what.Substring(0, 1);
            what_set(1);
            skill_icon_1_num = select_skill_icon_num;
            skill_bonus_1_string = select_skill_bonus_string;
        }

        if (what.Length == 2)
        {
            select_what = what.Substring(0, 1);
            what_set(2);
            skill_icon_1_num = select_skill_icon_num;
            skill_bonus_1_string = select_skill_bonus_string;

            select_what = what.Substring(1, 1);
            what_set(2);
            skill_icon_2_num = select_skill_icon_num;
            skill_bonus_2_string = select_skill_bonus_string;
        }

        if (what.Length == 3)
        {
            select_what = what.Substring(0, 1);
            what_set(3);
            skill_icon_1_num = select_skill_icon_num;
            skill_bonus_1_string = select_skill_bonus_string;

            select_what = what.Substring(1, 1);
            what_set(3);
            skill_icon_2_num = select_skill_icon_num;
            skill_bonus_2_string = select_skill_bonus_string;

            select_what = what.Substring(2, 1);
            what_set(3);
            skill_icon_3_num = select_skill_icon_num;
            skill_bonus_3_string = select_skill_bonus_string;
        }
        if (what.Length == 4)
        {
            select_what = what.Substring(0, 1);
            what_set(4);
            skill_icon_1_num = select_skill_icon_num;
            skill_bonus_1_string = select_skill_bonus_string;

            select_what = what.Substring(1, 1);
            what_set(4);
            skill_icon_2_num = select_skill_icon_num;
            skill_bonus_2_string = select_skill_bonus_string;

            select_what = what.Substring(2, 1);
            what_set(4);
            skill_icon_3_num = select_skill_icon_num;
            skill_bonus_3_string = select_skill_bonus_string;

            select_what = what.Substring(3, 1);
            what_set_2();
            skill_icon_4_num = select_skill_icon_num;
            skill_bonus_4_string = select_skill_bonus_string;
        }

        // Only the group named by skill_icon_set_slot_num is written; the other groups keep their
        // sprites and texts.
        if (skill_icon_set_slot_num == 0)
        {
            skill_icon_0_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_0_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_0_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_0_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_icon_detail_0_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_detail_0_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_detail_0_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_detail_0_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_num_0_1.text = skill_bonus_1_string;
            skill_num_0_2.text = skill_bonus_2_string;
            skill_num_0_3.text = skill_bonus_3_string;
            skill_num_0_4.text = skill_bonus_4_string;
        }

        if (skill_icon_set_slot_num == 1)
        {
            skill_icon_1_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_1_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_1_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_1_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_icon_detail_1_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_detail_1_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_detail_1_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_detail_1_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_num_1_1.text = skill_bonus_1_string;
            skill_num_1_2.text = skill_bonus_2_string;
            skill_num_1_3.text = skill_bonus_3_string;
            skill_num_1_4.text = skill_bonus_4_string;
        }

        if (skill_icon_set_slot_num == 2)
        {
            skill_icon_2_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_2_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_2_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_2_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_icon_detail_2_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_detail_2_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_detail_2_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_detail_2_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_num_2_1.text = skill_bonus_1_string;
            skill_num_2_2.text = skill_bonus_2_string;
            skill_num_2_3.text = skill_bonus_3_string;
            skill_num_2_4.text = skill_bonus_4_string;
        }

        if (skill_icon_set_slot_num == 3)
        {
            skill_icon_3_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_3_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_3_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_3_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_icon_detail_3_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_detail_3_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_detail_3_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_detail_3_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_num_3_1.text = skill_bonus_1_string;
            skill_num_3_2.text = skill_bonus_2_string;
            skill_num_3_3.text = skill_bonus_3_string;
            skill_num_3_4.text = skill_bonus_4_string;
        }

        if (skill_icon_set_slot_num == 4)
        {
            skill_icon_4_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_4_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_4_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_4_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_icon_detail_4_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_detail_4_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_detail_4_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_detail_4_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_num_4_1.text = skill_bonus_1_string;
            skill_num_4_2.text = skill_bonus_2_string;
            skill_num_4_3.text = skill_bonus_3_string;
            skill_num_4_4.text = skill_bonus_4_string;
        }


        if (skill_icon_set_slot_num == 5)
        {
            skill_icon_5_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_5_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_5_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_5_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_icon_detail_5_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_detail_5_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_detail_5_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_detail_5_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_num_5_1.text = skill_bonus_1_string;
            skill_num_5_2.text = skill_bonus_2_string;
            skill_num_5_3.text = skill_bonus_3_string;
            skill_num_5_4.text = skill_bonus_4_string;
        }

        if (skill_icon_set_slot_num == 6)
        {
            skill_icon_6_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_6_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_6_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_6_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_icon_detail_6_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_detail_6_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_detail_6_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_detail_6_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_num_6_1.text = skill_bonus_1_string;
            skill_num_6_2.text = skill_bonus_2_string;
            skill_num_6_3.text = skill_bonus_3_string;
            skill_num_6_4.text = skill_bonus_4_string;
        }

        if (skill_icon_set_slot_num == 7)
        {
            skill_icon_7_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_7_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_7_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_7_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_icon_detail_7_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_detail_7_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_detail_7_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_detail_7_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_num_7_1.text = skill_bonus_1_string;
            skill_num_7_2.text = skill_bonus_2_string;
            skill_num_7_3.text = skill_bonus_3_string;
            skill_num_7_4.text = skill_bonus_4_string;
        }

        if (skill_icon_set_slot_num == 8)
        {
            skill_icon_8_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_8_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_8_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_8_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_icon_detail_8_1.sprite = skill_icon_sprite_script.sprite_img[skill_icon_1_num];
            skill_icon_detail_8_2.sprite = skill_icon_sprite_script.sprite_img[skill_icon_2_num];
            skill_icon_detail_8_3.sprite = skill_icon_sprite_script.sprite_img[skill_icon_3_num];
            skill_icon_detail_8_4.sprite = skill_icon_sprite_script.sprite_img[skill_icon_4_num];

            skill_num_8_1.text = skill_bonus_1_string;
            skill_num_8_2.text = skill_bonus_2_string;
            skill_num_8_3.text = skill_bonus_3_string;
            skill_num_8_4.text = skill_bonus_4_string;
        }
    }


    /// <summary>
    /// Maps select_what to icons 1 to 6 and to a value text scaled by num (the string length): a
    /// and c step by 30%, b and d by 2%, e and f by 5%. Example: c with num 3 gives icon 3 and
    /// "90%".
    /// </summary>
    void what_set(int num)
    {
        if (select_what == "a")
        {
            select_skill_icon_num = 1;

            if (num == 1) select_skill_bonus_string = "30%";
            if (num == 2) select_skill_bonus_string = "60%";
            if (num == 3) select_skill_bonus_string = "90%";
            if (num == 4) select_skill_bonus_string = "120%";
        }

        if (select_what == "b")
        {
            select_skill_icon_num = 2;

            if (num == 1) select_skill_bonus_string = "2%";
            if (num == 2) select_skill_bonus_string = "4%";
            if (num == 3) select_skill_bonus_string = "6%";
            if (num == 4) select_skill_bonus_string = "8%";
        }

        if (select_what == "c")
        {
            select_skill_icon_num = 3;

            if (num == 1) select_skill_bonus_string = "30%";
            if (num == 2) select_skill_bonus_string = "60%";
            if (num == 3) select_skill_bonus_string = "90%";
            if (num == 4) select_skill_bonus_string = "120%";
        }

        if (select_what == "d")
        {
            select_skill_icon_num = 4;

            if (num == 1) select_skill_bonus_string = "2%";
            if (num == 2) select_skill_bonus_string = "4%";
            if (num == 3) select_skill_bonus_string = "6%";
            if (num == 4) select_skill_bonus_string = "8%";
        }

        if (select_what == "e")
        {
            select_skill_icon_num = 5;

            if (num == 1) select_skill_bonus_string = "5%";
            if (num == 2) select_skill_bonus_string = "10%";
            if (num == 3) select_skill_bonus_string = "15%";
            if (num == 4) select_skill_bonus_string = "20%";
        }

        if (select_what == "f")
        {
            select_skill_icon_num = 6;

            if (num == 1) select_skill_bonus_string = "5%";
            if (num == 2) select_skill_bonus_string = "10%";
            if (num == 3) select_skill_bonus_string = "15%";
            if (num == 4) select_skill_bonus_string = "20%";
        }
    }
    /// <summary>
    /// Fourth-letter mapping: icons 7 to 11 for a to e, with fixed texts equal to the team-wide
    /// amounts that monster_skill_detail_set_2 adds.
    /// </summary>
    void what_set_2()
    {
        if (select_what == "a")
        {
            select_skill_icon_num = 7;
            select_skill_bonus_string = "30%";
        }

        if (select_what == "b")
        {
            select_skill_icon_num = 8;
            select_skill_bonus_string = "2%";
        }

        if (select_what == "c")
        {
            select_skill_icon_num = 9;
            select_skill_bonus_string = "30%";
        }

        if (select_what == "d")
        {
            select_skill_icon_num = 10;
            select_skill_bonus_string = "2%";
        }

        if (select_what == "e")
        {
            select_skill_icon_num = 11;
            select_skill_bonus_string = "30%";
        }
    }
    /// <summary>
    /// Moves the effect 40 units above the bought row's y (read from slot_N_hide), shows sprite
    /// frames 0 to 3 for 0.03 s each, then hides it by setting alpha to 0. A num outside 1 to 8
    /// reuses the last y.
    /// </summary>
    IEnumerator hit_effet_start(int num)
    {
        if (num == 1)
        {
            hit_effect_y_pos = slot_1_hide.transform.localPosition.y;
        }
        else if (num == 2)
        {
            hit_effect_y_pos = slot_2_hide.transform.localPosition.y;
        }
        else if (num == 3)
        {
            hit_effect_y_pos = slot_3_hide.transform.localPosition.y;
        }
        else if (num == 4)
        {
            hit_effect_y_pos = slot_4_hide.transform.localPosition.y;
        }
        else if (num == 5)
        {
            hit_effect_y_pos = slot_5_hide.transform.localPosition.y;
        }
        else if (num == 6)
        {
            hit_effect_y_pos = slot_6_hide.transform.localPosition.y;
        }
        else if (num == 7)
        {
            hit_effect_y_pos = slot_7_hide.transform.localPosition.y;
        }
        else if (num == 8)
        {
            hit_effect_y_pos = slot_8_hide.transform.localPosition.y;
        }

        hit_effect_obj.transform.localPosition = new Vector3(hit_effect_obj.transform.localPosition.x, hit_effect_y_pos + 40, hit_effect_obj.transform.localPosition.z);
        hit_effect_Image.color = new Color(1, 1, 1, 1f);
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
}
