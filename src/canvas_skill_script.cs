/*
 * Runs the skill screen: buying ten skills with gold, raising their levels one or ten at a time,
 * and placing up to five of them into loadout slots for three modes. Purchases, levels and
 * loadouts are kept in static fields of game_manager_script, and the handlers that change the
 * purchase string, levels and loadouts save them to PlayerPrefs. A loadout is a five-character
 * string in which "0" marks an empty slot, "1" to "9" mark skills 1 to 9 and "a" marks skill 10.
 * skill_pop_first_set seeds the prices and calls skill_damage_set, which derives the static skill
 * stats and next-upgrade prices that the upgrade handlers and skill_up_cost_hide_chk read. Placing
 * or removing a skill copies the edited loadout to all three modes and re-lays out the icons, and
 * purchases and upgrades play a white flash and sprite burst on the touched row.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every widget for the ten skills is a separately numbered field, so a change to one skill's
/// handling has to be repeated in each numbered branch below. Numbers 1 to 10 match the
/// skill_N_level fields on game_manager_script and the characters "1" to "9" and "a" used in the
/// purchase and loadout strings.
/// </summary>
public class canvas_skill_script : MonoBehaviour
{
    /// <summary>
    /// Tab chosen in skill_set_type: 1 for the stage loadout, 2 for the map loadout, 3 for the pvp
    /// loadout.
    /// </summary>
    int select_skill_type;
    /// <summary>
    /// Sprite source for the three tab buttons; skill_set_type uses indexes 0 to 2 for the selected
    /// look of each tab and 3 to 5 for the unselected look.
    /// </summary>
    public sprite_script skill_type_btn_sprite_script;
    public Image skill_type_stage_btn;
    public Image skill_type_invasion_btn;
    public Image skill_type_pvp_btn;

    /// <summary>
    /// Icon objects that show where each skill sits; x = -1000 parks an icon off to the side, and
    /// select_skill_icon_pos_set moves it to one of five slot columns while keeping its y and z.
    /// </summary>
    public GameObject skill_icon_1;
    public GameObject skill_icon_2;
    public GameObject skill_icon_3;
    public GameObject skill_icon_4;
    public GameObject skill_icon_5;
    public GameObject skill_icon_6;
    public GameObject skill_icon_7;
    public GameObject skill_icon_8;
    public GameObject skill_icon_9;
    public GameObject skill_icon_10;

    /// <summary>
    /// Per-skill upgrade buttons; skill_plus_btn_click hides all of them while a slot is selected
    /// and skill_plus_btn_reset shows them again.
    /// </summary>
    public GameObject skill_slot_1_upgrade_btn;
    public GameObject skill_slot_2_upgrade_btn;
    public GameObject skill_slot_3_upgrade_btn;
    public GameObject skill_slot_4_upgrade_btn;
    public GameObject skill_slot_5_upgrade_btn;
    public GameObject skill_slot_6_upgrade_btn;
    public GameObject skill_slot_7_upgrade_btn;
    public GameObject skill_slot_8_upgrade_btn;
    public GameObject skill_slot_9_upgrade_btn;
    public GameObject skill_slot_10_upgrade_btn;

    /// <summary>
    /// One-time purchase prices, assigned in skill_pop_first_set and charged by buy_skill.
    /// </summary>
    long skill_1_cost;
    long skill_2_cost;
    long skill_3_cost;
    long skill_4_cost;
    long skill_5_cost;
    long skill_6_cost;
    long skill_7_cost;
    long skill_8_cost;
    long skill_9_cost;
    long skill_10_cost;

    /// <summary>
    /// Base price of one upgrade step. The step from level L costs base + base * L * L, an
    /// expression shared by skill_damage_set, skill_upgrade_click and skill_10_btn_show.
    /// </summary>
    long skill_1_up_cost;
    long skill_2_up_cost;
    long skill_3_up_cost;
    long skill_4_up_cost;
    long skill_5_up_cost;
    long skill_6_up_cost;
    long skill_7_up_cost;
    long skill_8_up_cost;
    long skill_9_up_cost;
    long skill_10_up_cost;

    /// <summary>
    /// Labels showing the purchase prices as raw digits.
    /// </summary>
    public Text skill_1_buy_cost;
    public Text skill_2_buy_cost;
    public Text skill_3_buy_cost;
    public Text skill_4_buy_cost;
    public Text skill_5_buy_cost;
    public Text skill_6_buy_cost;
    public Text skill_7_buy_cost;
    public Text skill_8_buy_cost;
    public Text skill_9_buy_cost;
    public Text skill_10_buy_cost;

    /// <summary>
    /// Buy buttons, hidden once the skill's character is present in skill_buy_string.
    /// </summary>
    public GameObject skill_1_buy_btn;
    public GameObject skill_2_buy_btn;
    public GameObject skill_3_buy_btn;
    public GameObject skill_4_buy_btn;
    public GameObject skill_5_buy_btn;
    public GameObject skill_6_buy_btn;
    public GameObject skill_7_buy_btn;
    public GameObject skill_8_buy_btn;
    public GameObject skill_9_buy_btn;
    public GameObject skill_10_buy_btn;

    /// <summary>
    /// Tints for the five loadout slots: white when idle, orange (1, 0.5, 0) on the slot selected
    /// for filling.
    /// </summary>
    public Image skill_1_plus_icon_Image;
    public Image skill_2_plus_icon_Image;
    public Image skill_3_plus_icon_Image;
    public Image skill_4_plus_icon_Image;
    public Image skill_5_plus_icon_Image;

    /// <summary>
    /// Overlay picked by bg_white_on. It is shared by every running flash, so a second flash
    /// started before the first finishes takes over and the first coroutine keeps writing alpha
    /// into the newly chosen image.
    /// </summary>
    Image select_skill_bg_white_Image;

    /// <summary>
    /// White overlays on each skill's row, faded from alpha 0.4 to 0 by bg_white_on after a
    /// purchase or upgrade.
    /// </summary>
    public Image skill_1_bg_white_Image;
    public Image skill_2_bg_white_Image;
    public Image skill_3_bg_white_Image;
    public Image skill_4_bg_white_Image;
    public Image skill_5_bg_white_Image;
    public Image skill_6_bg_white_Image;
    public Image skill_7_bg_white_Image;
    public Image skill_8_bg_white_Image;
    public Image skill_9_bg_white_Image;
    public Image skill_10_bg_white_Image;

    /// <summary>
    /// Shown on the map and pvp tabs and hidden on the stage tab by skill_set_type.
    /// </summary>
    public GameObject gold_no_btn;

    /// <summary>
    /// Yield instructions cached in Start so the flash and burst coroutines reuse one object per
    /// delay instead of allocating a wait at every step.
    /// </summary>
    WaitForSeconds wait_025;
    WaitForSeconds wait_002;
    WaitForSeconds wait_003;


    /// <summary>
    /// Names the loadout being edited, "main", "map" or "pvp", as set by skill_set_type. Being
    /// static, it is shared by every instance and visible to other scripts; the slot handlers
    /// branch on it to decide which string they edit first.
    /// </summary>
    public static string now_set_skill_string;

    /// <summary>
    /// Level caps assigned in skill_damage_set. A single upgrade needs level &lt; cap, the
    /// ten-level button needs level + 11 &lt;= cap, and a level at or above the cap shows "Max".
    /// </summary>
    int skill_1_max_level;
    int skill_2_max_level;
    int skill_3_max_level;
    int skill_4_max_level;
    int skill_5_max_level;
    int skill_6_max_level;
    int skill_7_max_level;
    int skill_8_max_level;
    int skill_9_max_level;
    int skill_10_max_level;

    /// <summary>
    /// Pointer hint, parked at y = -1000 when idle and slid down from y = -350 by
    /// skill_arrow_start.
    /// </summary>
    public GameObject skill_arrow;
    /// <summary>
    /// Backdrop shown while the pointer hint runs and hidden whenever the pointer is parked.
    /// </summary>
    public GameObject black_bg_arrow;

    /// <summary>
    /// Slot selected for filling: 0 for none, otherwise the 1 to 5 passed to skill_plus_btn_click.
    /// skill_slot_plus_click uses this value minus one as the character index it overwrites.
    /// </summary>
    int select_plus_icon_num_chk;
    /// <summary>
    /// Notice panel opened by skill_slot_plus_click when exactly one of the three loadouts holds a
    /// skill, and closed by skill_set_info_obj_close.
    /// </summary>
    public GameObject skill_set_info_obj;


    /// <summary>
    /// Scratch pair for the layout pass: the one-character slot code being placed and the icon
    /// object that code maps to.
    /// </summary>
    string select_icon_obj_string;
    GameObject select_icon_obj_what;

    /// <summary>
    /// Sprite source for the number badge on each icon: index 0 is the unplaced look, indexes 1 to
    /// 5 match the slot the icon sits in.
    /// </summary>
    public sprite_script number_left_icon_sprite_script;

    /// <summary>
    /// Badges on the ten icons; select_skill_icon_pos_set gives a badge its slot number and
    /// skill_number_reset returns all of them to sprite 0.
    /// </summary>
    public Image skill_number_left_icon_1;
    public Image skill_number_left_icon_2;
    public Image skill_number_left_icon_3;
    public Image skill_number_left_icon_4;
    public Image skill_number_left_icon_5;
    public Image skill_number_left_icon_6;
    public Image skill_number_left_icon_7;
    public Image skill_number_left_icon_8;
    public Image skill_number_left_icon_9;
    public Image skill_number_left_icon_10;


    /// <summary>
    /// Sprite source for skill_pvp_fake_set: index 0 for an empty slot and indexes 1 to 10 for
    /// skills 1 to 10.
    /// </summary>
    public sprite_script skill_fake_icon_sprite_script;

    /// <summary>
    /// Five plain images that mirror the pvp loadout, filled by skill_pvp_fake_set without moving
    /// any icon.
    /// </summary>
    public Image skill_fake_icon_1;
    public Image skill_fake_icon_2;
    public Image skill_fake_icon_3;
    public Image skill_fake_icon_4;
    public Image skill_fake_icon_5;

    /// <summary>
    /// Skill stats derived from the current levels by skill_damage_set. They are static so other
    /// scripts can read them, and they keep their old values until skill_damage_set runs again
    /// after a level change.
    /// </summary>
    public static long skill_1_damage;
    public static long skill_2_damage;
    public static float skill_3_act_time;
    public static float skill_4_act_time;
    public static float skill_5_act_time;
    public static float skill_6_act_up;
    public static float skill_6_act_up_time;
    public static long skill_7_damage;
    public static float skill_7_stop_time;
    public static long skill_8_damage;
    public static long skill_9_damage;
    public static long skill_10_damage;

    /// <summary>
    /// Labels showing the next single-upgrade price, or "Max" once the cap is reached.
    /// </summary>
    public Text skill_1_upgrade_cost_text;
    public Text skill_2_upgrade_cost_text;
    public Text skill_3_upgrade_cost_text;
    public Text skill_4_upgrade_cost_text;
    public Text skill_5_upgrade_cost_text;
    public Text skill_6_upgrade_cost_text;
    public Text skill_7_upgrade_cost_text;
    public Text skill_8_upgrade_cost_text;
    public Text skill_9_upgrade_cost_text;
    public Text skill_10_upgrade_cost_text;

    /// <summary>
    /// Price of the next single upgrade for each skill, computed in skill_damage_set and compared
    /// against gold in skill_up_cost_hide_chk to pick the label color.
    /// </summary>
    long skill_1_up_cost_final;
    long skill_2_up_cost_final;
    long skill_3_up_cost_final;
    long skill_4_up_cost_final;
    long skill_5_up_cost_final;
    long skill_6_up_cost_final;
    long skill_7_up_cost_final;
    long skill_8_up_cost_final;
    long skill_9_up_cost_final;
    long skill_10_up_cost_final;

    /// <summary>
    /// Total price of ten consecutive upgrades, filled in by skill_10_btn_show and charged by
    /// skill_upgrade_10_click.
    /// </summary>
    long skill_1_up_cost_final_10;
    long skill_2_up_cost_final_10;
    long skill_3_up_cost_final_10;
    long skill_4_up_cost_final_10;
    long skill_5_up_cost_final_10;
    long skill_6_up_cost_final_10;
    long skill_7_up_cost_final_10;
    long skill_8_up_cost_final_10;
    long skill_9_up_cost_final_10;
    long skill_10_up_cost_final_10;

    /// <summary>
    /// Ten-level upgrade buttons, hidden by skill_pop_first_set and shown by skill_10_btn_show only
    /// when the sum is affordable and the cap allows it. skill_upgrade_10_click treats a button's
    /// active state as permission to charge.
    /// </summary>
    public GameObject skill_1_upgrade_10_btn_obj;
    public GameObject skill_2_upgrade_10_btn_obj;
    public GameObject skill_3_upgrade_10_btn_obj;
    public GameObject skill_4_upgrade_10_btn_obj;
    public GameObject skill_5_upgrade_10_btn_obj;
    public GameObject skill_6_upgrade_10_btn_obj;
    public GameObject skill_7_upgrade_10_btn_obj;
    public GameObject skill_8_upgrade_10_btn_obj;
    public GameObject skill_9_upgrade_10_btn_obj;
    public GameObject skill_10_upgrade_10_btn_obj;

    /// <summary>
    /// Labels for the ten-level price; skill_10_btn_show writes one only when it also shows the
    /// button.
    /// </summary>
    public Text skill_1_upgrade_cost_text_10;
    public Text skill_2_upgrade_cost_text_10;
    public Text skill_3_upgrade_cost_text_10;
    public Text skill_4_upgrade_cost_text_10;
    public Text skill_5_upgrade_cost_text_10;
    public Text skill_6_upgrade_cost_text_10;
    public Text skill_7_upgrade_cost_text_10;
    public Text skill_8_upgrade_cost_text_10;
    public Text skill_9_upgrade_cost_text_10;
    public Text skill_10_upgrade_cost_text_10;

    /// <summary>
    /// Successful single upgrades per skill since skill_pop_first_set zeroed them. Once a count
    /// reaches 5, skill_10_btn_show starts evaluating that skill's ten-level button; below 5 it
    /// leaves the button as it was.
    /// </summary>
    int skill_1_up_10_btn_chk_int;
    int skill_2_up_10_btn_chk_int;
    int skill_3_up_10_btn_chk_int;
    int skill_4_up_10_btn_chk_int;
    int skill_5_up_10_btn_chk_int;
    int skill_6_up_10_btn_chk_int;
    int skill_7_up_10_btn_chk_int;
    int skill_8_up_10_btn_chk_int;
    int skill_9_up_10_btn_chk_int;
    int skill_10_up_10_btn_chk_int;

    /// <summary>
    /// Scratch price for one single upgrade, recomputed in skill_upgrade_click before each
    /// affordability check.
    /// </summary>
    long upgrade_cost;


    /// <summary>
    /// Sprite burst drawn over an upgraded row; hit_effect_y_pos holds the row's y as chosen in
    /// hit_effet_start.
    /// </summary>
    public GameObject hit_effect_obj;
    public Image hit_effect_Image;
    public sprite_script hit_effect_sprite_script;
    float hit_effect_y_pos;

    /// <summary>
    /// Runs once before the first frame: sets the buy buttons from the saved purchase string, then
    /// caches the waits. A flash started before this point would yield an unassigned wait, which
    /// Unity treats as a one-frame pause.
    /// </summary>
    void Start()
    {
        skill_buy_btn_set();
        wait_025 = new WaitForSeconds(0.025f);
        wait_002 = new WaitForSeconds(0.02f);
        wait_003 = new WaitForSeconds(0.03f);
    }

    /// <summary>
    /// Colors each single-upgrade price orange when gold_total covers it and gray otherwise. It
    /// compares against the *_up_cost_final fields, so it reflects levels as of the last
    /// skill_damage_set call, and it colors a label reading "Max" the same way. Example: skill 1 at
    /// level 1 costs 100 + 100 * 1 * 1 = 200, so with 150 gold its label turns gray.
    /// </summary>
    void skill_up_cost_hide_chk()
    {
        // Greater-or-equal, so gold exactly equal to the price counts as affordable.
        if (game_manager_script.gold_total >= skill_1_up_cost_final)
        {
            skill_1_upgrade_cost_text.color = monster_pop_script.color_orange;
        }
        else
        {
            skill_1_upgrade_cost_text.color = monster_pop_script.color_gray;
        }

        if (game_manager_script.gold_total >= skill_2_up_cost_final)
        {
            skill_2_upgrade_cost_text.color = monster_pop_script.color_orange;
        }
        else
        {
            skill_2_upgrade_cost_text.color = monster_pop_script.color_gray;
        }

        if (game_manager_script.gold_total >= skill_3_up_cost_final)
        {
            skill_3_upgrade_cost_text.color = monster_pop_script.color_orange;
        }
        else
        {
            skill_3_upgrade_cost_text.color = monster_pop_script.color_gray;
        }

        if (game_manager_script.gold_total >= skill_4_up_cost_final)
        {
            skill_4_upgrade_cost_text.color = monster_pop_script.color_orange;
        }
        else
        {
            skill_4_upgrade_cost_text.color = monster_pop_script.color_gray;
        }

        if (game_manager_script.gold_total >= skill_5_up_cost_final)
        {
            skill_5_upgrade_cost_text.color = monster_pop_script.color_orange;
        }
        else
        {
            skill_5_upgrade_cost_text.color = monster_pop_script.color_gray;
        }

        if (game_manager_script.gold_total >= skill_6_up_cost_final)
        {
            skill_6_upgrade_cost_text.color = monster_pop_script.color_orange;
        }
        else
        {
            skill_6_upgrade_cost_text.color = monster_pop_script.color_gray;
        }

        if (game_manager_script.gold_total >= skill_7_up_cost_final)
        {
            skill_7_upgrade_cost_text.color = monster_pop_script.color_orange;
        }
        else
        {
            skill_7_upgrade_cost_text.color = monster_pop_script.color_gray;
        }

        if (game_manager_script.gold_total >= skill_8_up_cost_final)
        {
            skill_8_upgrade_cost_text.color = monster_pop_script.color_orange;
        }
        else
        {
            skill_8_upgrade_cost_text.color = monster_pop_script.color_gray;
        }

        if (game_manager_script.gold_total >= skill_9_up_cost_final)
        {
            skill_9_upgrade_cost_text.color = monster_pop_script.color_orange;
        }
        else
        {
            skill_9_upgrade_cost_text.color = monster_pop_script.color_gray;
        }

        if (game_manager_script.gold_total >= skill_10_up_cost_final)
        {
            skill_10_upgrade_cost_text.color = monster_pop_script.color_orange;
        }
        else
        {
            skill_10_upgrade_cost_text.color = monster_pop_script.color_gray;
        }
    }

    /// <summary>
    /// Prepares the screen each time it is opened. Order matters: the base upgrade prices must be
    /// assigned before skill_damage_set multiplies them into the final prices, and
    /// skill_up_cost_hide_chk must run after that so it colors against fresh prices.
    /// </summary>
    public void skill_pop_first_set()
    {
        // Zeroing the counters means each skill needs five single upgrades during this visit
        // before its ten-level button can appear.
        skill_1_up_10_btn_chk_int = 0;
        skill_2_up_10_btn_chk_int = 0;
        skill_3_up_10_btn_chk_int = 0;
        skill_4_up_10_btn_chk_int = 0;
        skill_5_up_10_btn_chk_int = 0;
        skill_6_up_10_btn_chk_int = 0;
        skill_7_up_10_btn_chk_int = 0;
        skill_8_up_10_btn_chk_int = 0;
        skill_9_up_10_btn_chk_int = 0;
        skill_10_up_10_btn_chk_int = 0;

        // Hidden up front because skill_10_btn_show does not touch a button whose counter is below
        // 5.
        skill_1_upgrade_10_btn_obj.SetActive(false);
        skill_2_upgrade_10_btn_obj.SetActive(false);
        skill_3_upgrade_10_btn_obj.SetActive(false);
        skill_4_upgrade_10_btn_obj.SetActive(false);
        skill_5_upgrade_10_btn_obj.SetActive(false);
        skill_6_upgrade_10_btn_obj.SetActive(false);
        skill_7_upgrade_10_btn_obj.SetActive(false);
        skill_8_upgrade_10_btn_obj.SetActive(false);
        skill_9_upgrade_10_btn_obj.SetActive(false);
        skill_10_upgrade_10_btn_obj.SetActive(false);


        // Purchase prices; unlike the upgrade prices they are shown as raw digits rather than
        // through number_string_change.
        skill_1_cost = 500;
        skill_2_cost = 3000;
        skill_3_cost = 70000;
        skill_4_cost = 40000;
        skill_5_cost = 80000;
        skill_6_cost = 70000;
        skill_7_cost = 10000;
        skill_8_cost = 8000;
        skill_9_cost = 90000;
        skill_10_cost = 90000;

        skill_1_buy_cost.text = skill_1_cost + "";
        skill_2_buy_cost.text = skill_2_cost + "";
        skill_3_buy_cost.text = skill_3_cost + "";
        skill_4_buy_cost.text = skill_4_cost + "";
        skill_5_buy_cost.text = skill_5_cost + "";
        skill_6_buy_cost.text = skill_6_cost + "";
        skill_7_buy_cost.text = skill_7_cost + "";
        skill_8_buy_cost.text = skill_8_cost + "";
        skill_9_buy_cost.text = skill_9_cost + "";
        skill_10_buy_cost.text = skill_10_cost + "";

        // Base upgrade prices. For skill 3, base 15000, the step from level 1 costs 15000 + 15000
        // * 1 = 30000 and the step from level 10 costs 15000 + 15000 * 100 = 1515000.
        skill_1_up_cost = 100;
        skill_2_up_cost = 500;
        skill_3_up_cost = 15000;
        skill_4_up_cost = 4000;
        skill_5_up_cost = 25000;
        skill_6_up_cost = 15000;
        skill_7_up_cost = 1500;
        skill_8_up_cost = 1200;
        skill_9_up_cost = 35000;
        skill_10_up_cost = 35000;


        // Start with no slot selected: all upgrade buttons visible and all five slot tints white.
        skill_slot_1_upgrade_btn.SetActive(true);
        skill_slot_2_upgrade_btn.SetActive(true);
        skill_slot_3_upgrade_btn.SetActive(true);
        skill_slot_4_upgrade_btn.SetActive(true);
        skill_slot_5_upgrade_btn.SetActive(true);
        skill_slot_6_upgrade_btn.SetActive(true);
        skill_slot_7_upgrade_btn.SetActive(true);
        skill_slot_8_upgrade_btn.SetActive(true);
        skill_slot_9_upgrade_btn.SetActive(true);
        skill_slot_10_upgrade_btn.SetActive(true);

        // Opaque white is the idle tint that skill_plus_btn_click compares nothing against; it
        // only resets to it.
        skill_1_plus_icon_Image.color = new Color(1, 1, 1, 1);
        skill_2_plus_icon_Image.color = new Color(1, 1, 1, 1);
        skill_3_plus_icon_Image.color = new Color(1, 1, 1, 1);
        skill_4_plus_icon_Image.color = new Color(1, 1, 1, 1);
        skill_5_plus_icon_Image.color = new Color(1, 1, 1, 1);

        // Needs the base prices assigned above; with them still zero every final price would come
        // out zero.
        skill_damage_set();

        // Opens on the stage tab, which also clears slot selection, re-syncs buy buttons and lays
        // out the stage loadout.
        skill_set_type(1);
        skill_up_cost_hide_chk();
    }

    /// <summary>
    /// Selects or deselects a loadout slot for filling. A tap on the already selected slot clears
    /// the selection, but only while skill_set_map is not "00000". A tap on any other slot selects
    /// it, hides every upgrade button and tints just that slot orange. In both cases the pointer
    /// hint is parked first.
    /// </summary>
    public void skill_plus_btn_click(int num)
    {
        // y = -1000 moves the pointer out of view; x = -215 matches the column skill_arrow_start
        // slides it in.
        skill_arrow.transform.localPosition = new Vector3(-215, -1000, 0);
        // Hiding the backdrop together with the pointer ends a running hint as soon as a slot is
        // tapped.
        black_bg_arrow.SetActive(false);

        if (select_plus_icon_num_chk == num)
        {
            // With an empty map loadout a repeat tap keeps the slot selected instead of clearing
            // it.
            if(game_manager_script.skill_set_map!="00000")
            {
                skill_plus_btn_reset();
            }
        }
        else
        {
            // Stored so skill_slot_plus_click knows which character to overwrite and so a second
            // tap on the same slot is recognized.
            select_plus_icon_num_chk = num;

            // The upgrade buttons stay hidden until skill_plus_btn_reset shows them again, after a
            // placement, a repeat tap or a tab switch.
            skill_slot_1_upgrade_btn.SetActive(false);
            skill_slot_2_upgrade_btn.SetActive(false);
            skill_slot_3_upgrade_btn.SetActive(false);
            skill_slot_4_upgrade_btn.SetActive(false);
            skill_slot_5_upgrade_btn.SetActive(false);
            skill_slot_6_upgrade_btn.SetActive(false);
            skill_slot_7_upgrade_btn.SetActive(false);
            skill_slot_8_upgrade_btn.SetActive(false);
            skill_slot_9_upgrade_btn.SetActive(false);
            skill_slot_10_upgrade_btn.SetActive(false);

            // All five tints are reset first so a slot selected earlier does not stay orange when
            // another is chosen.
            skill_1_plus_icon_Image.color = new Color(1, 1, 1, 1);
            skill_2_plus_icon_Image.color = new Color(1, 1, 1, 1);
            skill_3_plus_icon_Image.color = new Color(1, 1, 1, 1);
            skill_4_plus_icon_Image.color = new Color(1, 1, 1, 1);
            skill_5_plus_icon_Image.color = new Color(1, 1, 1, 1);

            // A num outside 1 to 5 is still stored as the selection but tints no slot.
            if (num == 1)
            {
                skill_1_plus_icon_Image.color = new Color(1, .5f, 0, 1);
            }

            if (num == 2)
            {
                skill_2_plus_icon_Image.color = new Color(1, .5f, 0, 1);
            }

            if (num == 3)
            {
                skill_3_plus_icon_Image.color = new Color(1, .5f, 0, 1);
            }

            if (num == 4)
            {
                skill_4_plus_icon_Image.color = new Color(1, .5f, 0, 1);
            }

            if (num == 5)
            {
                skill_5_plus_icon_Image.color = new Color(1, .5f, 0, 1);
            }
        }
    }

    /// <summary>
    /// Closes the notice panel that skill_slot_plus_click opens.
    /// </summary>
    public void skill_set_info_obj_close()
    {
        skill_set_info_obj.SetActive(false);
    }

    /// <summary>
    /// Returns to the no-selection state: selection 0, all ten upgrade buttons shown and all slot
    /// tints white. skill_slot_plus_click, skill_set_type and the repeat-tap path of
    /// skill_plus_btn_click use it.
    /// </summary>
    void skill_plus_btn_reset()
    {
        select_plus_icon_num_chk = 0;

        skill_slot_1_upgrade_btn.SetActive(true);
        skill_slot_2_upgrade_btn.SetActive(true);
        skill_slot_3_upgrade_btn.SetActive(true);
        skill_slot_4_upgrade_btn.SetActive(true);
        skill_slot_5_upgrade_btn.SetActive(true);
        skill_slot_6_upgrade_btn.SetActive(true);
        skill_slot_7_upgrade_btn.SetActive(true);
        skill_slot_8_upgrade_btn.SetActive(true);
        skill_slot_9_upgrade_btn.SetActive(true);
        skill_slot_10_upgrade_btn.SetActive(true);

        skill_1_plus_icon_Image.color = new Color(1, 1, 1, 1);
        skill_2_plus_icon_Image.color = new Color(1, 1, 1, 1);
        skill_3_plus_icon_Image.color = new Color(1, 1, 1, 1);
        skill_4_plus_icon_Image.color = new Color(1, 1, 1, 1);
        skill_5_plus_icon_Image.color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Puts skill num into the selected slot of the current tab's loadout, then copies that loadout
    /// to all three modes, saves each and re-lays them out. It needs select_plus_icon_num_chk
    /// between 1 and 5 as set by skill_plus_btn_click; with 0 the Remove index is -1, which
    /// String.Remove rejects with ArgumentOutOfRangeException.
    /// </summary>
    public void skill_slot_plus_click(int num)
    {
        // The sound plays before the branch, even when now_set_skill_string matches none of the
        // three modes and nothing is edited.
        sound_script.sound_singleton.upgrade_sound_play();

        if (now_set_skill_string == "main")
        {
            if (num == 1)
            {
                // Three steps per skill: clear its character from every slot so it appears at most
                // once, drop the character at the selected index, and insert the skill's character
                // there. Example: "30500" with slot 2 and skill 3 becomes "00500", then "0500",
                // then "03500", so the skill moves from slot 1 to slot 2.
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("1", "0");
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Insert(select_plus_icon_num_chk - 1, "1");
            }

            if (num == 2)
            {
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("2", "0");
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Insert(select_plus_icon_num_chk - 1, "2");
            }

            if (num == 3)
            {
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("3", "0");
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Insert(select_plus_icon_num_chk - 1, "3");
            }

            if (num == 4)
            {
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("4", "0");
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Insert(select_plus_icon_num_chk - 1, "4");
            }

            if (num == 5)
            {
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("5", "0");
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Insert(select_plus_icon_num_chk - 1, "5");
            }

            if (num == 6)
            {
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("6", "0");
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Insert(select_plus_icon_num_chk - 1, "6");
            }

            if (num == 7)
            {
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("7", "0");
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Insert(select_plus_icon_num_chk - 1, "7");
            }

            if (num == 8)
            {
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("8", "0");
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Insert(select_plus_icon_num_chk - 1, "8");
            }

            if (num == 9)
            {
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("9", "0");
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Insert(select_plus_icon_num_chk - 1, "9");
            }

            if (num == 10)
            {
                // Skill 10 is stored as "a" so every slot stays exactly one character wide.
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("a", "0");
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Insert(select_plus_icon_num_chk - 1, "a");
            }




            // The edited stage loadout becomes the map and pvp loadout as well; the first
            // assignment leaves the value unchanged.
            game_manager_script.skill_set_main = game_manager_script.skill_set_main;
            game_manager_script.skill_set_map = game_manager_script.skill_set_main;
            game_manager_script.skill_set_pvp = game_manager_script.skill_set_main;


            // Each mode is saved and then laid out. All three layout passes move the same icon
            // objects, so the pvp pass runs last and sets the final positions; since the three
            // strings are equal here the passes agree.
            PlayerPrefs.SetString("SKILL_SET_MAIN", game_manager_script.skill_set_main);

            skill_stage_set();

            PlayerPrefs.SetString("SKILL_SET_MAP", game_manager_script.skill_set_main);

            skill_map_set();

            PlayerPrefs.SetString("SKILL_SET_PVP", game_manager_script.skill_set_main);

            skill_pvp_set();
        }

        // Same placement applied first to the map loadout, which then becomes the stage and pvp
        // loadout too.
        if (now_set_skill_string == "map")
        {
            if (num == 1)
            {
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("1", "0");
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Insert(select_plus_icon_num_chk - 1, "1");
            }

            if (num == 2)
            {
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("2", "0");
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Insert(select_plus_icon_num_chk - 1, "2");
            }

            if (num == 3)
            {
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("3", "0");
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Insert(select_plus_icon_num_chk - 1, "3");
            }

            if (num == 4)
            {
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("4", "0");
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Insert(select_plus_icon_num_chk - 1, "4");
            }

            if (num == 5)
            {
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("5", "0");
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Insert(select_plus_icon_num_chk - 1, "5");
            }

            if (num == 6)
            {
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("6", "0");
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Insert(select_plus_icon_num_chk - 1, "6");
            }

            if (num == 7)
            {
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("7", "0");
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Insert(select_plus_icon_num_chk - 1, "7");
            }

            if (num == 8)
            {
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("8", "0");
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Insert(select_plus_icon_num_chk - 1, "8");
            }

            if (num == 9)
            {
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("9", "0");
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Insert(select_plus_icon_num_chk - 1, "9");
            }

            if (num == 10)
            {
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("a", "0");
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Insert(select_plus_icon_num_chk - 1, "a");
            }


            // The map string is copied outward so all three modes end up identical.
            game_manager_script.skill_set_main = game_manager_script.skill_set_map;
            game_manager_script.skill_set_map = game_manager_script.skill_set_map;
            game_manager_script.skill_set_pvp = game_manager_script.skill_set_map;

            PlayerPrefs.SetString("SKILL_SET_MAIN", game_manager_script.skill_set_map);

            skill_stage_set();

            PlayerPrefs.SetString("SKILL_SET_MAP", game_manager_script.skill_set_map);

            skill_map_set();

            PlayerPrefs.SetString("SKILL_SET_PVP", game_manager_script.skill_set_map);

            skill_pvp_set();
        }

        // Same placement applied first to the pvp loadout.
        if (now_set_skill_string == "pvp")
        {
            if (num == 1)
            {
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("1", "0");
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Insert(select_plus_icon_num_chk - 1, "1");
            }

            if (num == 2)
            {
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("2", "0");
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Insert(select_plus_icon_num_chk - 1, "2");
            }

            if (num == 3)
            {
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("3", "0");
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Insert(select_plus_icon_num_chk - 1, "3");
            }

            if (num == 4)
            {
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("4", "0");
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Insert(select_plus_icon_num_chk - 1, "4");
            }

            if (num == 5)
            {
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("5", "0");
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Insert(select_plus_icon_num_chk - 1, "5");
            }

            if (num == 6)
            {
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("6", "0");
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Insert(select_plus_icon_num_chk - 1, "6");
            }

            if (num == 7)
            {
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("7", "0");
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Insert(select_plus_icon_num_chk - 1, "7");
            }

            if (num == 8)
            {
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("8", "0");
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Insert(select_plus_icon_num_chk - 1, "8");
            }

            if (num == 9)
            {
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("9", "0");
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Insert(select_plus_icon_num_chk - 1, "9");
            }

            if (num == 10)
            {
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("a", "0");
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Remove(select_plus_icon_num_chk - 1, 1);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Insert(select_plus_icon_num_chk - 1, "a");
            }


            // The pvp string is copied outward so all three modes end up identical.
            game_manager_script.skill_set_main = game_manager_script.skill_set_pvp;
            game_manager_script.skill_set_map = game_manager_script.skill_set_pvp;
            game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp;

            PlayerPrefs.SetString("SKILL_SET_MAIN", game_manager_script.skill_set_pvp);

            skill_stage_set();

            PlayerPrefs.SetString("SKILL_SET_MAP", game_manager_script.skill_set_pvp);

            skill_map_set();

            PlayerPrefs.SetString("SKILL_SET_PVP", game_manager_script.skill_set_pvp);

            skill_pvp_set();
        }

        // Clears the selection after each placement so the upgrade buttons return and the slot
        // tint goes back to white.
        skill_plus_btn_reset();

        // The notice panel opens when exactly one of the three loadouts holds any skill; the three
        // checks cover each mode being that one.
        if (game_manager_script.skill_set_main != "00000" && game_manager_script.skill_set_map == "00000" && game_manager_script.skill_set_pvp == "00000")
        {
            skill_set_info_obj.SetActive(true);
        }
        if (game_manager_script.skill_set_main == "00000" && game_manager_script.skill_set_map != "00000" && game_manager_script.skill_set_pvp == "00000")
        {
            skill_set_info_obj.SetActive(true);
        }
        if (game_manager_script.skill_set_main == "00000" && game_manager_script.skill_set_map == "00000" && game_manager_script.skill_set_pvp != "00000")
        {
            skill_set_info_obj.SetActive(true);
        }
    }

    /// <summary>
    /// Buys skill num when gold_total covers its price: sets its level to 1, appends its character
    /// to skill_buy_string, takes the gold, hides its buy button and refreshes the gold display.
    /// Without enough gold nothing changes for that skill, but the tail still runs: the pointer is
    /// parked, the hint may start, the purchase string is saved and the prices are recolored.
    /// </summary>
    public void buy_skill(int num)
    {
        if (num == 1)
        {
            // Affordability is the only test made here; a second purchase of the same skill is
            // kept from the UI by its buy button being hidden, both below and in
            // skill_buy_btn_set.
            if (game_manager_script.gold_total >= skill_1_cost)
            {
                // The flash reads only num, so starting it before the level is set makes no
                // difference to what it draws.
                StartCoroutine(bg_white_on(1));

                game_manager_script.skill_1_level = 1;

                // Characters are appended in purchase order, so buying skill 3 and then skill 1
                // gives "31"; skill_buy_btn_set only tests whether a character is present.
                game_manager_script.skill_buy_string += "1";

                game_manager_script.gold_total -= skill_1_cost;

                // Hidden immediately so this button cannot be used for the same skill again.
                skill_1_buy_btn.SetActive(false);

                // Refreshes the gold shown elsewhere after the deduction.
                game_manager_script.game_manager_script_singleton.game_gold_set();
            }

        }

        if (num == 2)
        {
            if (game_manager_script.gold_total >= skill_2_cost)
            {
                StartCoroutine(bg_white_on(2));

                game_manager_script.skill_2_level = 1;

                game_manager_script.skill_buy_string += "2";

                game_manager_script.gold_total -= skill_2_cost;

                skill_2_buy_btn.SetActive(false);

                game_manager_script.game_manager_script_singleton.game_gold_set();
            }

        }

        if (num == 3)
        {
            if (game_manager_script.gold_total >= skill_3_cost)
            {
                StartCoroutine(bg_white_on(3));

                game_manager_script.skill_3_level = 1;

                game_manager_script.skill_buy_string += "3";

                game_manager_script.gold_total -= skill_3_cost;

                skill_3_buy_btn.SetActive(false);

                game_manager_script.game_manager_script_singleton.game_gold_set();
            }

        }

        if (num == 4)
        {
            if (game_manager_script.gold_total >= skill_4_cost)
            {
                StartCoroutine(bg_white_on(4));

                game_manager_script.skill_4_level = 1;

                game_manager_script.skill_buy_string += "4";

                game_manager_script.gold_total -= skill_4_cost;

                skill_4_buy_btn.SetActive(false);

                game_manager_script.game_manager_script_singleton.game_gold_set();
            }

        }

        if (num == 5)
        {
            if (game_manager_script.gold_total >= skill_5_cost)
            {
                StartCoroutine(bg_white_on(5));

                game_manager_script.skill_5_level = 1;

                game_manager_script.skill_buy_string += "5";

                game_manager_script.gold_total -= skill_5_cost;

                skill_5_buy_btn.SetActive(false);

                game_manager_script.game_manager_script_singleton.game_gold_set();
            }
        }


        if (num == 6)
        {
            if (game_manager_script.gold_total >= skill_6_cost)
            {
                StartCoroutine(bg_white_on(6));

                game_manager_script.skill_6_level = 1;

                game_manager_script.skill_buy_string += "6";

                game_manager_script.gold_total -= skill_6_cost;

                skill_6_buy_btn.SetActive(false);

                game_manager_script.game_manager_script_singleton.game_gold_set();
            }
        }

        if (num == 7)
        {
            if (game_manager_script.gold_total >= skill_7_cost)
            {
                StartCoroutine(bg_white_on(7));

                game_manager_script.skill_7_level = 1;

                game_manager_script.skill_buy_string += "7";

                game_manager_script.gold_total -= skill_7_cost;

                skill_7_buy_btn.SetActive(false);

                game_manager_script.game_manager_script_singleton.game_gold_set();
            }
        }


        if (num == 8)
        {
            if (game_manager_script.gold_total >= skill_8_cost)
            {
                StartCoroutine(bg_white_on(8));

                game_manager_script.skill_8_level = 1;

                game_manager_script.skill_buy_string += "8";

                game_manager_script.gold_total -= skill_8_cost;

                skill_8_buy_btn.SetActive(false);

                game_manager_script.game_manager_script_singleton.game_gold_set();
            }
        }


        if (num == 9)
        {
            if (game_manager_script.gold_total >= skill_9_cost)
            {
                StartCoroutine(bg_white_on(9));

                game_manager_script.skill_9_level = 1;

                game_manager_script.skill_buy_string += "9";

                game_manager_script.gold_total -= skill_9_cost;

                skill_9_buy_btn.SetActive(false);

                game_manager_script.game_manager_script_singleton.game_gold_set();
            }
        }


        if (num == 10)
        {
            if (game_manager_script.gold_total >= skill_10_cost)
            {
                StartCoroutine(bg_white_on(10));

                game_manager_script.skill_10_level = 1;

                // Skill 10 is recorded as "a", the same code the loadout strings use.
                game_manager_script.skill_buy_string += "a";

                game_manager_script.gold_total -= skill_10_cost;

                skill_10_buy_btn.SetActive(false);

                game_manager_script.game_manager_script_singleton.game_gold_set();
            }
        }

        // The pointer is parked on every call before the check below decides whether to restart
        // it.
        skill_arrow.transform.localPosition = new Vector3(-215, -1000, 0);
        black_bg_arrow.SetActive(false);

        // The hint runs for a player who owns at least one skill but has not placed any in the
        // stage, map or pvp loadout.
        if (game_manager_script.skill_buy_string != string.Empty && game_manager_script.skill_set_main == "00000" && game_manager_script.skill_set_map == "00000" && game_manager_script.skill_set_pvp == "00000")
        {
            StartCoroutine(skill_arrow_start());
        }
        

        // Saved on every call, whether or not a purchase happened.
        PlayerPrefs.SetString("SKILL_BUY_STRING", game_manager_script.skill_buy_string);

        // Recolors against the *_up_cost_final values as skill_damage_set last left them, using
        // the gold remaining after any purchase.
        skill_up_cost_hide_chk();
    }

    /// <summary>
    /// Shows the backdrop and slides the pointer down one unit per frame from y = -350 until it
    /// passes -400, then leaves it there. The body runs 51 times, from -350 down to -401, so the
    /// slide takes 51 frames and its speed depends on frame rate.
    /// </summary>
    IEnumerator skill_arrow_start()
    {
        black_bg_arrow.SetActive(true);

        // Each call resets the pointer to -350. If a previous slide is still running, both loops
        // lower it every frame, so it falls two units per frame until both see y below -400.
        skill_arrow.transform.localPosition = new Vector3(-215, -350 , 0);

        for (; ; )
        {
            // Checked before moving, so the last step lands on -401 and the following frame ends
            // the loop.
            if (skill_arrow.transform.localPosition.y < -400)
            {
                break;
            }

            skill_arrow.transform.localPosition = new Vector3(-215, skill_arrow.transform.localPosition.y - (1), 0);

            yield return null;
        }

        
    }

    /// <summary>
    /// Shows or hides each buy button from whether skill_buy_string contains that skill's
    /// character, "1" to "9" or "a". An empty string shows all ten. Start and skill_set_type call
    /// it, so each tab switch re-syncs the buttons with the saved purchases.
    /// </summary>
    void skill_buy_btn_set()
    {
        // Contains tests for one character, so order and repeats in the purchase string do not
        // affect the result.
        if (game_manager_script.skill_buy_string.Contains("1"))
        {
            skill_1_buy_btn.SetActive(false);
        }
        else
        {
            skill_1_buy_btn.SetActive(true);
        }

        if (game_manager_script.skill_buy_string.Contains("2"))
        {
            skill_2_buy_btn.SetActive(false);
        }
        else
        {
            skill_2_buy_btn.SetActive(true);
        }

        if (game_manager_script.skill_buy_string.Contains("3"))
        {
            skill_3_buy_btn.SetActive(false);
        }
        else
        {
            skill_3_buy_btn.SetActive(true);
        }

        if (game_manager_script.skill_buy_string.Contains("4"))
        {
            skill_4_buy_btn.SetActive(false);
        }
        else
        {
            skill_4_buy_btn.SetActive(true);
        }

        if (game_manager_script.skill_buy_string.Contains("5"))
        {
            skill_5_buy_btn.SetActive(false);
        }
        else
        {
            skill_5_buy_btn.SetActive(true);
        }


        if (game_manager_script.skill_buy_string.Contains("6"))
        {
            skill_6_buy_btn.SetActive(false);
        }
        else
        {
            skill_6_buy_btn.SetActive(true);
        }

        if (game_manager_script.skill_buy_string.Contains("7"))
        {
            skill_7_buy_btn.SetActive(false);
        }
        else
        {
            skill_7_buy_btn.SetActive(true);
        }

        if (game_manager_script.skill_buy_string.Contains("8"))
        {
            skill_8_buy_btn.SetActive(false);
        }
        else
        {
            skill_8_buy_btn.SetActive(true);
        }

        if (game_manager_script.skill_buy_string.Contains("9"))
        {
            skill_9_buy_btn.SetActive(false);
        }
        else
        {
            skill_9_buy_btn.SetActive(true);
        }

        if (game_manager_script.skill_buy_string.Contains("a"))
        {
            skill_10_buy_btn.SetActive(false);
        }
        else
        {
            skill_10_buy_btn.SetActive(true);
        }
    }


    /// <summary>
    /// Plays the upgrade sound, starts the row's hit burst and fades the row's white overlay from
    /// alpha 0.4 to 0 in eight steps with seven 0.02 s waits between them, roughly 0.14 s or longer
    /// since each wait ends on a frame. num must be 1 to 10; any other value keeps the previously
    /// chosen overlay, which is unassigned before the first valid call.
    /// </summary>
    IEnumerator bg_white_on(int num)
    {
        sound_script.sound_singleton.upgrade_sound_play();

        // Exactly one of these branches matches for num 1 to 10, assigning that row's overlay to
        // the shared field.
        if (num == 1)
        {
            select_skill_bg_white_Image = skill_1_bg_white_Image;
        }

        if (num == 2)
        {
            select_skill_bg_white_Image = skill_2_bg_white_Image;
        }

        if (num == 3)
        {
            select_skill_bg_white_Image = skill_3_bg_white_Image;
        }

        if (num == 4)
        {
            select_skill_bg_white_Image = skill_4_bg_white_Image;
        }

        if (num == 5)
        {
            select_skill_bg_white_Image = skill_5_bg_white_Image;
        }

        if (num == 6)
        {
            select_skill_bg_white_Image = skill_6_bg_white_Image;
        }

        if (num == 7)
        {
            select_skill_bg_white_Image = skill_7_bg_white_Image;
        }

        if (num == 8)
        {
            select_skill_bg_white_Image = skill_8_bg_white_Image;
        }

        if (num == 9)
        {
            select_skill_bg_white_Image = skill_9_bg_white_Image;
        }

        if (num == 10)
        {
            select_skill_bg_white_Image = skill_10_bg_white_Image;
        }

        // Started before the fade so the burst and the fade run side by side.
        StartCoroutine(hit_effet_start(num));

        // The steps grow from 0.03 to 0.08 as the fade proceeds and the last one sets alpha 0, so
        // the overlay does not remain visible.
        select_skill_bg_white_Image.color = new Color(1, 1, 1, 0.4f);

        yield return wait_002;

        select_skill_bg_white_Image.color = new Color(1, 1, 1, 0.37f);

        yield return wait_002;

        select_skill_bg_white_Image.color = new Color(1, 1, 1, 0.33f);

        yield return wait_002;

        select_skill_bg_white_Image.color = new Color(1, 1, 1, 0.28f);

        yield return wait_002;

        select_skill_bg_white_Image.color = new Color(1, 1, 1, 0.22f);

        yield return wait_002;

        select_skill_bg_white_Image.color = new Color(1, 1, 1, 0.15f);

        yield return wait_002;

        select_skill_bg_white_Image.color = new Color(1, 1, 1, 0.08f);

        yield return wait_002;

        select_skill_bg_white_Image.color = new Color(1, 1, 1, 0f);
    }



    /// <summary>
    /// Entry from a slot outside the skill menu: opens the menu on the tab that matches game_state,
    /// then selects slot num. The map and pvp tabs open only before an invasion or pvp match has
    /// started; otherwise the menu is not opened but the slot is still selected.
    /// </summary>
    public void skill_plus_click(int num)
    {
        if (game_manager_script.game_state == "main")
        {
            game_manager_script.game_manager_script_singleton.menu_click("skill");
            // skill_set_type clears the selection to 0, so the skill_plus_btn_click call at the
            // end takes its select branch for any num from 1 to 5 once a tab has been opened.
            skill_set_type(1);
        }

        // While an invasion is running this branch is skipped and the menu stays closed.
        if (game_manager_script.game_state == "map" && invasion_script.invasion_start_bool == false)
        {
            game_manager_script.game_manager_script_singleton.menu_click("skill");
            skill_set_type(2);
        }

        // Same rule for pvp: no menu once the match has started.
        if (game_manager_script.game_state == "pvp" && pvp_script.pvp_start_bool == false)
        {
            game_manager_script.game_manager_script_singleton.menu_click("skill");
            skill_set_type(3);
        }

        skill_plus_btn_click(num);
    }

    /// <summary>
    /// Switches the editor to tab num, 1 stage, 2 map or 3 pvp. It refreshes text, clears slot
    /// selection, re-syncs buy buttons and parks all ten icons before laying out the chosen
    /// loadout, so icons of skills not in that loadout stay parked. For any other num all tabs look
    /// unselected, no loadout is laid out and now_set_skill_string keeps its old value.
    /// </summary>
    public void skill_set_type(int num)
    {
        text_script.text_script_singlton.skill_text_set();

        skill_plus_btn_reset();

        skill_buy_btn_set();

        skill_icon_hide();


        select_skill_type = num;

        // All three tabs get their unselected sprites first; the branch below swaps in the
        // selected sprite for one.
        skill_type_stage_btn.sprite = skill_type_btn_sprite_script.sprite_img[3];
         skill_type_invasion_btn.sprite = skill_type_btn_sprite_script.sprite_img[4];
         skill_type_pvp_btn.sprite = skill_type_btn_sprite_script.sprite_img[5];

        if (num == 1)
        {
            // Hidden on the stage tab and shown on the other two.
            gold_no_btn.SetActive(false);

            now_set_skill_string = "main";
             skill_type_stage_btn.sprite = skill_type_btn_sprite_script.sprite_img[0];
            skill_stage_set();
        }

        if (num == 2)
        {
            gold_no_btn.SetActive(true);

            now_set_skill_string = "map";
             skill_type_invasion_btn.sprite = skill_type_btn_sprite_script.sprite_img[1];
            skill_map_set();
        }

        if (num == 3)
        {
            gold_no_btn.SetActive(true);

            now_set_skill_string = "pvp";
             skill_type_pvp_btn.sprite = skill_type_btn_sprite_script.sprite_img[2];
            skill_pvp_set();
        }
    }

    /// <summary>
    /// Removes skill num from the current tab's loadout: parks its icon at x = -1000 and turns its
    /// character into "0", leaving the other slots where they are. The result becomes all three
    /// loadouts, saved and re-laid out as in skill_slot_plus_click. Example: "31500" with num 1
    /// becomes "30500".
    /// </summary>
    public void skill_icon_minus_click(int num)
    {
        // Plays the score-up sound rather than the upgrade sound used when placing a skill.
        sound_script.sound_singleton.score_up_sound_play();

        if (now_set_skill_string == "main")
        {
            if (num == 1)
            {
                // Only x changes; y and z are kept, so the icon stays on its own row.
                skill_icon_1.transform.localPosition = new Vector3(-1000, skill_icon_1.transform.localPosition.y, skill_icon_1.transform.localPosition.z);
                // Replace clears every occurrence, so the skill leaves whichever slot held it; if
                // it is not in the loadout the string is unchanged.
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("1", "0");
            }

            if (num == 2)
            {
                skill_icon_2.transform.localPosition = new Vector3(-1000, skill_icon_2.transform.localPosition.y, skill_icon_2.transform.localPosition.z);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("2", "0");
            }

            if (num == 3)
            {
                skill_icon_3.transform.localPosition = new Vector3(-1000, skill_icon_3.transform.localPosition.y, skill_icon_3.transform.localPosition.z);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("3", "0");
            }

            if (num == 4)
            {
                skill_icon_4.transform.localPosition = new Vector3(-1000, skill_icon_4.transform.localPosition.y, skill_icon_4.transform.localPosition.z);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("4", "0");
            }

            if (num == 5)
            {
                skill_icon_5.transform.localPosition = new Vector3(-1000, skill_icon_5.transform.localPosition.y, skill_icon_5.transform.localPosition.z);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("5", "0");
            }


            if (num == 6)
            {
                skill_icon_6.transform.localPosition = new Vector3(-1000, skill_icon_6.transform.localPosition.y, skill_icon_6.transform.localPosition.z);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("6", "0");
            }

            if (num == 7)
            {
                skill_icon_7.transform.localPosition = new Vector3(-1000, skill_icon_7.transform.localPosition.y, skill_icon_7.transform.localPosition.z);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("7", "0");
            }

            if (num == 8)
            {
                skill_icon_8.transform.localPosition = new Vector3(-1000, skill_icon_8.transform.localPosition.y, skill_icon_8.transform.localPosition.z);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("8", "0");
            }

            if (num == 9)
            {
                skill_icon_9.transform.localPosition = new Vector3(-1000, skill_icon_9.transform.localPosition.y, skill_icon_9.transform.localPosition.z);
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("9", "0");
            }

            if (num == 10)
            {
                skill_icon_10.transform.localPosition = new Vector3(-1000, skill_icon_10.transform.localPosition.y, skill_icon_10.transform.localPosition.z);
                // Skill 10 is looked up as "a".
                game_manager_script.skill_set_main = game_manager_script.skill_set_main.Replace("a", "0");
            }

            // Same copy-to-all-modes and save step as in skill_slot_plus_click; the first
            // assignment leaves the value unchanged.
            game_manager_script.skill_set_main = game_manager_script.skill_set_main;
            game_manager_script.skill_set_map = game_manager_script.skill_set_main;
            game_manager_script.skill_set_pvp = game_manager_script.skill_set_main;

            PlayerPrefs.SetString("SKILL_SET_MAIN", game_manager_script.skill_set_main);

            skill_stage_set();

            PlayerPrefs.SetString("SKILL_SET_MAP", game_manager_script.skill_set_main);

            skill_map_set();

            PlayerPrefs.SetString("SKILL_SET_PVP", game_manager_script.skill_set_main);

            skill_pvp_set();
        }

        // Same removal applied first to the map loadout.
        if (now_set_skill_string == "map")
        {
            if (num == 1)
            {
                skill_icon_1.transform.localPosition = new Vector3(-1000, skill_icon_1.transform.localPosition.y, skill_icon_1.transform.localPosition.z);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("1", "0");
            }

            if (num == 2)
            {
                skill_icon_2.transform.localPosition = new Vector3(-1000, skill_icon_2.transform.localPosition.y, skill_icon_2.transform.localPosition.z);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("2", "0");
            }

            if (num == 3)
            {
                skill_icon_3.transform.localPosition = new Vector3(-1000, skill_icon_3.transform.localPosition.y, skill_icon_3.transform.localPosition.z);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("3", "0");
            }

            if (num == 4)
            {
                skill_icon_4.transform.localPosition = new Vector3(-1000, skill_icon_4.transform.localPosition.y, skill_icon_4.transform.localPosition.z);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("4", "0");
            }

            if (num == 5)
            {
                skill_icon_5.transform.localPosition = new Vector3(-1000, skill_icon_5.transform.localPosition.y, skill_icon_5.transform.localPosition.z);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("5", "0");
            }


            if (num == 6)
            {
                skill_icon_6.transform.localPosition = new Vector3(-1000, skill_icon_6.transform.localPosition.y, skill_icon_6.transform.localPosition.z);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("6", "0");
            }

            if (num == 7)
            {
                skill_icon_7.transform.localPosition = new Vector3(-1000, skill_icon_7.transform.localPosition.y, skill_icon_7.transform.localPosition.z);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("7", "0");
            }

            if (num == 8)
            {
                skill_icon_8.transform.localPosition = new Vector3(-1000, skill_icon_8.transform.localPosition.y, skill_icon_8.transform.localPosition.z);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("8", "0");
            }

            if (num == 9)
            {
                skill_icon_9.transform.localPosition = new Vector3(-1000, skill_icon_9.transform.localPosition.y, skill_icon_9.transform.localPosition.z);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("9", "0");
            }

            if (num == 10)
            {
                skill_icon_10.transform.localPosition = new Vector3(-1000, skill_icon_10.transform.localPosition.y, skill_icon_10.transform.localPosition.z);
                game_manager_script.skill_set_map = game_manager_script.skill_set_map.Replace("a", "0");
            }


            // The map string is copied outward so all three modes end up identical.
            game_manager_script.skill_set_main = game_manager_script.skill_set_map;
            game_manager_script.skill_set_map = game_manager_script.skill_set_map;
            game_manager_script.skill_set_pvp = game_manager_script.skill_set_map;

            PlayerPrefs.SetString("SKILL_SET_MAIN", game_manager_script.skill_set_map);


            skill_stage_set();

            PlayerPrefs.SetString("SKILL_SET_MAP", game_manager_script.skill_set_map);

            skill_map_set();

            PlayerPrefs.SetString("SKILL_SET_PVP", game_manager_script.skill_set_map);

            skill_pvp_set();
        }

        // Same removal applied first to the pvp loadout.
        if (now_set_skill_string == "pvp")
        {
            if (num == 1)
            {
                skill_icon_1.transform.localPosition = new Vector3(-1000, skill_icon_1.transform.localPosition.y, skill_icon_1.transform.localPosition.z);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("1", "0");
            }

            if (num == 2)
            {
                skill_icon_2.transform.localPosition = new Vector3(-1000, skill_icon_2.transform.localPosition.y, skill_icon_2.transform.localPosition.z);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("2", "0");
            }

            if (num == 3)
            {
                skill_icon_3.transform.localPosition = new Vector3(-1000, skill_icon_3.transform.localPosition.y, skill_icon_3.transform.localPosition.z);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("3", "0");
            }

            if (num == 4)
            {
                skill_icon_4.transform.localPosition = new Vector3(-1000, skill_icon_4.transform.localPosition.y, skill_icon_4.transform.localPosition.z);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("4", "0");
            }

            if (num == 5)
            {
                skill_icon_5.transform.localPosition = new Vector3(-1000, skill_icon_5.transform.localPosition.y, skill_icon_5.transform.localPosition.z);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("5", "0");
            }


            if (num == 6)
            {
                skill_icon_6.transform.localPosition = new Vector3(-1000, skill_icon_6.transform.localPosition.y, skill_icon_6.transform.localPosition.z);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("6", "0");
            }

            if (num == 7)
            {
                skill_icon_7.transform.localPosition = new Vector3(-1000, skill_icon_7.transform.localPosition.y, skill_icon_7.transform.localPosition.z);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("7", "0");
            }

            if (num == 8)
            {
                skill_icon_8.transform.localPosition = new Vector3(-1000, skill_icon_8.transform.localPosition.y, skill_icon_8.transform.localPosition.z);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("8", "0");
            }

            if (num == 9)
            {
                skill_icon_9.transform.localPosition = new Vector3(-1000, skill_icon_9.transform.localPosition.y, skill_icon_9.transform.localPosition.z);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("9", "0");
            }

            if (num == 10)
            {
                skill_icon_10.transform.localPosition = new Vector3(-1000, skill_icon_10.transform.localPosition.y, skill_icon_10.transform.localPosition.z);
                game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp.Replace("a", "0");
            }

            // The pvp string is copied outward so all three modes end up identical.
            game_manager_script.skill_set_main = game_manager_script.skill_set_pvp;
            game_manager_script.skill_set_map = game_manager_script.skill_set_pvp;
            game_manager_script.skill_set_pvp = game_manager_script.skill_set_pvp;

            PlayerPrefs.SetString("SKILL_SET_MAIN", game_manager_script.skill_set_pvp);

            skill_stage_set();

            PlayerPrefs.SetString("SKILL_SET_MAP", game_manager_script.skill_set_pvp);

            skill_map_set();

            PlayerPrefs.SetString("SKILL_SET_PVP", game_manager_script.skill_set_pvp);

            skill_pvp_set();
        }
    }

    /// <summary>
    /// Places the icon for the code in select_icon_obj_string into slot column num and sets that
    /// icon's badge to sprite num. Columns are 108 units apart, from x = -216 for slot 1 to x = 216
    /// for slot 5, with y and z kept. A "0" code leaves everything untouched, which is how empty
    /// slots are skipped.
    /// </summary>
    void select_skill_icon_pos_set(int num)
    {
        // For a code that is none of "1" to "9" or "a", select_icon_obj_what keeps its previous
        // value, so the move below applies to whichever icon was matched last.
        if (select_icon_obj_string != "0")
        {
            if (select_icon_obj_string == "1")
            {
                select_icon_obj_what = skill_icon_1;
                skill_number_left_icon_1.sprite = number_left_icon_sprite_script.sprite_img[num];
            }
            if (select_icon_obj_string == "2")
            {
                select_icon_obj_what = skill_icon_2;
                skill_number_left_icon_2.sprite = number_left_icon_sprite_script.sprite_img[num];
            }
            if (select_icon_obj_string == "3")
            {
                select_icon_obj_what = skill_icon_3;
                skill_number_left_icon_3.sprite = number_left_icon_sprite_script.sprite_img[num];
            }
            if (select_icon_obj_string == "4")
            {
                select_icon_obj_what = skill_icon_4;
                skill_number_left_icon_4.sprite = number_left_icon_sprite_script.sprite_img[num];
            }
            if (select_icon_obj_string == "5")
            {
                select_icon_obj_what = skill_icon_5;
                skill_number_left_icon_5.sprite = number_left_icon_sprite_script.sprite_img[num];
            }
            if (select_icon_obj_string == "6")
            {
                select_icon_obj_what = skill_icon_6;
                skill_number_left_icon_6.sprite = number_left_icon_sprite_script.sprite_img[num];
            }
            if (select_icon_obj_string == "7")
            {
                select_icon_obj_what = skill_icon_7;
                skill_number_left_icon_7.sprite = number_left_icon_sprite_script.sprite_img[num];
            }
            if (select_icon_obj_string == "8")
            {
                select_icon_obj_what = skill_icon_8;
                skill_number_left_icon_8.sprite = number_left_icon_sprite_script.sprite_img[num];
            }
            if (select_icon_obj_string == "9")
            {
                select_icon_obj_what = skill_icon_9;
                skill_number_left_icon_9.sprite = number_left_icon_sprite_script.sprite_img[num];
            }
            if (select_icon_obj_string == "a")
            {
                select_icon_obj_what = skill_icon_10;
                skill_number_left_icon_10.sprite = number_left_icon_sprite_script.sprite_img[num];
            }

            // Example: code "3" with num 2 puts skill 3's icon at x = -108 with badge sprite 2.
            if (num == 1)
            {
                select_icon_obj_what.transform.localPosition = new Vector3(-216, select_icon_obj_what.transform.localPosition.y, select_icon_obj_what.transform.localPosition.z);
            }
            if (num == 2)
            {
                select_icon_obj_what.transform.localPosition = new Vector3(-108, select_icon_obj_what.transform.localPosition.y, select_icon_obj_what.transform.localPosition.z);
            }
            if (num == 3)
            {
                select_icon_obj_what.transform.localPosition = new Vector3(0, select_icon_obj_what.transform.localPosition.y, select_icon_obj_what.transform.localPosition.z);
            }
            if (num == 4)
            {
                select_icon_obj_what.transform.localPosition = new Vector3(108, select_icon_obj_what.transform.localPosition.y, select_icon_obj_what.transform.localPosition.z);
            }
            if (num == 5)
            {
                select_icon_obj_what.transform.localPosition = new Vector3(216, select_icon_obj_what.transform.localPosition.y, select_icon_obj_what.transform.localPosition.z);
            }
        }
    }

    /// <summary>
    /// Returns every badge to sprite 0 before a layout pass, so an icon that is no longer placed
    /// loses its old slot number.
    /// </summary>
    void skill_number_reset()
    {
        skill_number_left_icon_1.sprite = number_left_icon_sprite_script.sprite_img[0];
        skill_number_left_icon_2.sprite = number_left_icon_sprite_script.sprite_img[0];
        skill_number_left_icon_3.sprite = number_left_icon_sprite_script.sprite_img[0];
        skill_number_left_icon_4.sprite = number_left_icon_sprite_script.sprite_img[0];
        skill_number_left_icon_5.sprite = number_left_icon_sprite_script.sprite_img[0];
        skill_number_left_icon_6.sprite = number_left_icon_sprite_script.sprite_img[0];
        skill_number_left_icon_7.sprite = number_left_icon_sprite_script.sprite_img[0];
        skill_number_left_icon_8.sprite = number_left_icon_sprite_script.sprite_img[0];
        skill_number_left_icon_9.sprite = number_left_icon_sprite_script.sprite_img[0];
        skill_number_left_icon_10.sprite = number_left_icon_sprite_script.sprite_img[0];
    }

    /// <summary>
    /// Lays out the stage loadout: resets badges, then reads skill_set_main one character at a
    /// time, indexes 0 to 4 for slots 1 to 5. The string needs at least five characters or
    /// Substring throws. It ends by calling skill_9_act_chk on the game manager after the icons are
    /// placed.
    /// </summary>
    void skill_stage_set()
    {
        skill_number_reset();

        // The character index is always one less than the slot number passed to
        // select_skill_icon_pos_set.
        select_icon_obj_string = game_manager_script.skill_set_main.Substring(0, 1);
        select_skill_icon_pos_set(1);

        select_icon_obj_string = game_manager_script.skill_set_main.Substring(1, 1);
        select_skill_icon_pos_set(2);

        select_icon_obj_string = game_manager_script.skill_set_main.Substring(2, 1);
        select_skill_icon_pos_set(3);

        select_icon_obj_string = game_manager_script.skill_set_main.Substring(3, 1);
        select_skill_icon_pos_set(4);

        select_icon_obj_string = game_manager_script.skill_set_main.Substring(4, 1);
        select_skill_icon_pos_set(5);

        // Runs after every layout pass, so it is called three times in a row when
        // skill_slot_plus_click or skill_icon_minus_click re-lays out all modes.
        game_manager_script.game_manager_script_singleton.skill_9_act_chk();
    }

    /// <summary>
    /// Same layout pass for skill_set_map, with the same five-character requirement.
    /// </summary>
    void skill_map_set()
    {
        skill_number_reset();

        select_icon_obj_string = game_manager_script.skill_set_map.Substring(0, 1);
        select_skill_icon_pos_set(1);

        select_icon_obj_string = game_manager_script.skill_set_map.Substring(1, 1);
        select_skill_icon_pos_set(2);

        select_icon_obj_string = game_manager_script.skill_set_map.Substring(2, 1);
        select_skill_icon_pos_set(3);

        select_icon_obj_string = game_manager_script.skill_set_map.Substring(3, 1);
        select_skill_icon_pos_set(4);

        select_icon_obj_string = game_manager_script.skill_set_map.Substring(4, 1);
        select_skill_icon_pos_set(5);

        game_manager_script.game_manager_script_singleton.skill_9_act_chk();
    }

    /// <summary>
    /// Same layout pass for skill_set_pvp, with the same five-character requirement.
    /// </summary>
    void skill_pvp_set()
    {
        skill_number_reset();

        select_icon_obj_string = game_manager_script.skill_set_pvp.Substring(0, 1);
        select_skill_icon_pos_set(1);

        select_icon_obj_string = game_manager_script.skill_set_pvp.Substring(1, 1);
        select_skill_icon_pos_set(2);

        select_icon_obj_string = game_manager_script.skill_set_pvp.Substring(2, 1);
        select_skill_icon_pos_set(3);

        select_icon_obj_string = game_manager_script.skill_set_pvp.Substring(3, 1);
        select_skill_icon_pos_set(4);

        select_icon_obj_string = game_manager_script.skill_set_pvp.Substring(4, 1);
        select_skill_icon_pos_set(5);

        game_manager_script.game_manager_script_singleton.skill_9_act_chk();
    }

    /// <summary>
    /// Fills five separate images from the pvp loadout without moving any icons: "a" maps to sprite
    /// 10, "0" to sprite 0 and a digit to its own value, so "a03" shows sprites 10, 0 and 3 in the
    /// first three slots. Any character that is not a digit or "a" makes int.Parse throw
    /// FormatException.
    /// </summary>
    public void skill_pvp_fake_set()
    {
        if (game_manager_script.skill_set_pvp.Substring(0, 1) == "a")
        {
            skill_fake_icon_1.sprite = skill_fake_icon_sprite_script.sprite_img[10];
        }
        else if (game_manager_script.skill_set_pvp.Substring(0, 1) == "0")
        {
            skill_fake_icon_1.sprite = skill_fake_icon_sprite_script.sprite_img[0];
        }
        else
        {
            // Digits 1 to 9 select sprites 1 to 9 directly, matching the skill numbers.
            skill_fake_icon_1.sprite = skill_fake_icon_sprite_script.sprite_img[int.Parse(game_manager_script.skill_set_pvp.Substring(0, 1))];
        }

        if (game_manager_script.skill_set_pvp.Substring(1, 1) == "a")
        {
            skill_fake_icon_2.sprite = skill_fake_icon_sprite_script.sprite_img[10];
        }
        else if (game_manager_script.skill_set_pvp.Substring(1, 1) == "0")
        {
            skill_fake_icon_2.sprite = skill_fake_icon_sprite_script.sprite_img[0];
        }
        else
        {
            skill_fake_icon_2.sprite = skill_fake_icon_sprite_script.sprite_img[int.Parse(game_manager_script.skill_set_pvp.Substring(1, 1))];
        }

        if (game_manager_script.skill_set_pvp.Substring(2, 1) == "a")
        {
            skill_fake_icon_3.sprite = skill_fake_icon_sprite_script.sprite_img[10];
        }
        else if (game_manager_script.skill_set_pvp.Substring(2, 1) == "0")
        {
            skill_fake_icon_3.sprite = skill_fake_icon_sprite_script.sprite_img[0];
        }
        else
        {
            skill_fake_icon_3.sprite = skill_fake_icon_sprite_script.sprite_img[int.Parse(game_manager_script.skill_set_pvp.Substring(2, 1))];
        }

        if (game_manager_script.skill_set_pvp.Substring(3, 1) == "a")
        {
            skill_fake_icon_4.sprite = skill_fake_icon_sprite_script.sprite_img[10];
        }
        else if (game_manager_script.skill_set_pvp.Substring(3, 1) == "0")
        {
            skill_fake_icon_4.sprite = skill_fake_icon_sprite_script.sprite_img[0];
        }
        else
        {
            skill_fake_icon_4.sprite = skill_fake_icon_sprite_script.sprite_img[int.Parse(game_manager_script.skill_set_pvp.Substring(3, 1))];
        }

        if (game_manager_script.skill_set_pvp.Substring(4, 1) == "a")
        {
            skill_fake_icon_5.sprite = skill_fake_icon_sprite_script.sprite_img[10];
        }
        else if (game_manager_script.skill_set_pvp.Substring(4, 1) == "0")
        {
            skill_fake_icon_5.sprite = skill_fake_icon_sprite_script.sprite_img[0];
        }
        else
        {
            skill_fake_icon_5.sprite = skill_fake_icon_sprite_script.sprite_img[int.Parse(game_manager_script.skill_set_pvp.Substring(4, 1))];
        }
    }

    /// <summary>
    /// Derives every skill stat and next-upgrade price from the levels in game_manager_script and
    /// writes the price labels. It reads the base prices set in skill_pop_first_set; while those
    /// are still zero, every final price comes out zero. The upgrade handlers call it right after
    /// changing a level so the static stats stay current.
    /// </summary>
    public void skill_damage_set()
    {
        // Caps compared by skill_upgrade_click (level < cap), skill_10_btn_show (level + 11 <=
        // cap) and the "Max" labels below.
        skill_1_max_level = 999;
        skill_2_max_level = 999;
        skill_3_max_level = 200;
        skill_4_max_level = 200;
        skill_5_max_level = 200;
        skill_6_max_level = 200;
        skill_7_max_level = 500;
        skill_8_max_level = 999;
        skill_9_max_level = 300;
        skill_10_max_level = 300;



        // Damage grows with the cube of the level: base + round(L * L * (L * 0.5) * factor * 0.1).
        // Skill 1 at level 10 gives 100 * 5 * 3.8 = 1900, so 48 + 1900 = 1948; at level 0 it is
        // just 48. L * L is integer math, the rest is float, rounded before the cast to long.
        skill_1_damage = 48 + (long)Mathf.Round(game_manager_script.skill_1_level * game_manager_script.skill_1_level * (game_manager_script.skill_1_level * 0.5f) * 38 * 0.1f);

        // Same curve with factor 355: level 2 gives 4 * 1 * 35.5 = 142, so 382 + 142 = 524.
        skill_2_damage = 382 + (long)Mathf.Round(game_manager_script.skill_2_level * game_manager_script.skill_2_level * (game_manager_script.skill_2_level * 0.5f) * 355 * 0.1f);

        // Durations grow linearly from level 1: 8 at level 1 and 8 + 199 * 0.03 = 13.97 at the cap
        // of 200. At level 0 the term goes negative, giving 7.97.
        skill_3_act_time = 8 + (game_manager_script.skill_3_level - 1) * (0.03f);

        // 10 at level 1 and 10 + 199 * 0.1 = 29.9 at the cap of 200.
        skill_4_act_time = 10 + (game_manager_script.skill_4_level - 1) * (0.1f);

        // 7 at level 1 and 7 + 199 * 0.03 = 12.97 at the cap of 200.
        skill_5_act_time = 7 + (game_manager_script.skill_5_level - 1) * (0.03f);

        // Integer step of 2 per level: 50 at level 1 and 448 at the cap of 200.
        skill_6_act_up = 50 + (game_manager_script.skill_6_level - 1) * (2);

        // 8 at level 1 and 13.97 at the cap of 200, same slope as skill 3.
        skill_6_act_up_time = 8 + (game_manager_script.skill_6_level - 1) * (0.03f);

        // Same cubic curve with factor 150: level 2 gives 4 * 1 * 15 = 60, so 152 + 60 = 212.
        skill_7_damage = 152 + (long)Mathf.Round(game_manager_script.skill_7_level * game_manager_script.skill_7_level * (game_manager_script.skill_7_level * 0.5f) * 150 * 0.1f);

        // 3 at level 1 and 3 + 499 * 0.01 = 7.99 at the cap of 500.
        skill_7_stop_time = 3 + (game_manager_script.skill_7_level - 1) * (0.01f);

        // Same cubic curve with factor 120: level 2 gives 4 * 1 * 12 = 48, so 124 + 48 = 172.
        skill_8_damage = 124 + (long)Mathf.Round(game_manager_script.skill_8_level * game_manager_script.skill_8_level * (game_manager_script.skill_8_level * 0.5f) * 120 * 0.1f);

        // Skills 9 and 10 gain one per level: 20 at level 1 and 319 at the cap of 300.
        skill_9_damage = 20 + (game_manager_script.skill_9_level - 1);

        skill_10_damage = 20 + (game_manager_script.skill_10_level - 1);




        // Price of the step from the current level L: base + base * L * L in long arithmetic.
        // Skill 1 (base 100) costs 200 at level 1 and 10100 at level 10; at level 0 it costs the
        // base alone. skill_upgrade_click recomputes the same expression when it charges.
        skill_1_up_cost_final = skill_1_up_cost + skill_1_up_cost * game_manager_script.skill_1_level * game_manager_script.skill_1_level;

        skill_2_up_cost_final = skill_2_up_cost + skill_2_up_cost * game_manager_script.skill_2_level * game_manager_script.skill_2_level;

        skill_3_up_cost_final = skill_3_up_cost + skill_3_up_cost * game_manager_script.skill_3_level * game_manager_script.skill_3_level;

        skill_4_up_cost_final = skill_4_up_cost + skill_4_up_cost * game_manager_script.skill_4_level * game_manager_script.skill_4_level;

        skill_5_up_cost_final = skill_5_up_cost + skill_5_up_cost * game_manager_script.skill_5_level * game_manager_script.skill_5_level;

        skill_6_up_cost_final = skill_6_up_cost + skill_6_up_cost * game_manager_script.skill_6_level * game_manager_script.skill_6_level;

        skill_7_up_cost_final = skill_7_up_cost + skill_7_up_cost * game_manager_script.skill_7_level * game_manager_script.skill_7_level;

        skill_8_up_cost_final = skill_8_up_cost + skill_8_up_cost * game_manager_script.skill_8_level * game_manager_script.skill_8_level;

        skill_9_up_cost_final = skill_9_up_cost + skill_9_up_cost * game_manager_script.skill_9_level * game_manager_script.skill_9_level;

        skill_10_up_cost_final = skill_10_up_cost + skill_10_up_cost * game_manager_script.skill_10_level * game_manager_script.skill_10_level;


        // number_string_change leaves its formatted text in the static
        // game_manager_script.number_string, so each label has to copy it right after its own
        // call, before the next call overwrites it.
        game_manager_script.game_manager_script_singleton.number_string_change(skill_1_up_cost_final);
        skill_1_upgrade_cost_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(skill_2_up_cost_final);
        skill_2_upgrade_cost_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(skill_3_up_cost_final);
        skill_3_upgrade_cost_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(skill_4_up_cost_final);
        skill_4_upgrade_cost_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(skill_5_up_cost_final);
        skill_5_upgrade_cost_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(skill_6_up_cost_final);
        skill_6_upgrade_cost_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(skill_7_up_cost_final);
        skill_7_upgrade_cost_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(skill_8_up_cost_final);
        skill_8_upgrade_cost_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(skill_9_up_cost_final);
        skill_9_upgrade_cost_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(skill_10_up_cost_final);
        skill_10_upgrade_cost_text.text = game_manager_script.number_string;

        // Applied after the price text so a capped skill shows "Max" instead of a price; the price
        // field is still computed and still drives the label color.
        if (game_manager_script.skill_1_level >= skill_1_max_level)
        {
            skill_1_upgrade_cost_text.text = "Max";
        }
        if (game_manager_script.skill_2_level >= skill_2_max_level)
        {
            skill_2_upgrade_cost_text.text = "Max";
        }
        if (game_manager_script.skill_3_level >= skill_3_max_level)
        {
            skill_3_upgrade_cost_text.text = "Max";
        }
        if (game_manager_script.skill_4_level >= skill_4_max_level)
        {
            skill_4_upgrade_cost_text.text = "Max";
        }
        if (game_manager_script.skill_5_level >= skill_5_max_level)
        {
            skill_5_upgrade_cost_text.text = "Max";
        }
        if (game_manager_script.skill_6_level >= skill_6_max_level)
        {
            skill_6_upgrade_cost_text.text = "Max";
        }
        if (game_manager_script.skill_7_level >= skill_7_max_level)
        {
            skill_7_upgrade_cost_text.text = "Max";
        }
        if (game_manager_script.skill_8_level >= skill_8_max_level)
        {
            skill_8_upgrade_cost_text.text = "Max";
        }
        if (game_manager_script.skill_9_level >= skill_9_max_level)
        {
            skill_9_upgrade_cost_text.text = "Max";
        }
        if (game_manager_script.skill_10_level >= skill_10_max_level)
        {
            skill_10_upgrade_cost_text.text = "Max";
        }
    }

    /// <summary>
    /// Handles the ten-level button for skill num: it re-evaluates that button first and, if it is
    /// still shown, charges the ten-step sum and adds 10 levels. Afterwards every skill's ten-level
    /// button is re-evaluated, because the lower gold may no longer cover the others. The
    /// single-upgrade counters are not changed by this path.
    /// </summary>
    public void skill_upgrade_10_click(int num)
    {
        skill_10_btn_show(num);

        if (num == 1 && skill_1_upgrade_10_btn_obj.activeSelf)
        {
            // Charges skill_1_up_cost_final_10 as last computed by skill_10_btn_show. It proceeds
            // only while the button, re-evaluated just above, shows that sum as affordable for
            // the current level.
            game_manager_script.skill_1_level += 10;

            StartCoroutine(bg_white_on(1));

            // Stats and the next single price are recomputed for the new level before the info
            // text is refreshed and the level is saved.
            skill_damage_set();
            text_script.text_script_singlton.skill_1_info_set();

            PlayerPrefs.SetInt("SKILL_1_LEVEL", game_manager_script.skill_1_level);
            game_manager_script.gold_total -= skill_1_up_cost_final_10;

            // Refreshes the displayed gold after the deduction.
            game_manager_script.game_manager_script_singleton.game_gold_set();
        }

        if (num == 2 && skill_2_upgrade_10_btn_obj.activeSelf)
        {
            game_manager_script.skill_2_level += 10;

            StartCoroutine(bg_white_on(2));

            skill_damage_set();
            text_script.text_script_singlton.skill_2_info_set();

            PlayerPrefs.SetInt("SKILL_2_LEVEL", game_manager_script.skill_2_level);
            game_manager_script.gold_total -= skill_2_up_cost_final_10;

            game_manager_script.game_manager_script_singleton.game_gold_set();
        }

        if (num == 3 && skill_3_upgrade_10_btn_obj.activeSelf)
        {
            game_manager_script.skill_3_level += 10;

            StartCoroutine(bg_white_on(3));

            skill_damage_set();
            text_script.text_script_singlton.skill_3_info_set();

            PlayerPrefs.SetInt("SKILL_3_LEVEL", game_manager_script.skill_3_level);
            game_manager_script.gold_total -= skill_3_up_cost_final_10;

            game_manager_script.game_manager_script_singleton.game_gold_set();
        }

        if (num == 4 && skill_4_upgrade_10_btn_obj.activeSelf)
        {
            game_manager_script.skill_4_level += 10;

            StartCoroutine(bg_white_on(4));

            skill_damage_set();
            text_script.text_script_singlton.skill_4_info_set();

            PlayerPrefs.SetInt("SKILL_4_LEVEL", game_manager_script.skill_4_level);
            game_manager_script.gold_total -= skill_4_up_cost_final_10;

            game_manager_script.game_manager_script_singleton.game_gold_set();
        }

        if (num == 5 && skill_5_upgrade_10_btn_obj.activeSelf)
        {
            game_manager_script.skill_5_level += 10;

            StartCoroutine(bg_white_on(5));

            skill_damage_set();
            text_script.text_script_singlton.skill_5_info_set();

            PlayerPrefs.SetInt("SKILL_5_LEVEL", game_manager_script.skill_5_level);
            game_manager_script.gold_total -= skill_5_up_cost_final_10;

            game_manager_script.game_manager_script_singleton.game_gold_set();
        }

        if (num == 6 && skill_6_upgrade_10_btn_obj.activeSelf)
        {
            game_manager_script.skill_6_level += 10;

            StartCoroutine(bg_white_on(6));

            skill_damage_set();
            text_script.text_script_singlton.skill_6_info_set();

            PlayerPrefs.SetInt("SKILL_6_LEVEL", game_manager_script.skill_6_level);
            game_manager_script.gold_total -= skill_6_up_cost_final_10;

            game_manager_script.game_manager_script_singleton.game_gold_set();
        }

        if (num == 7 && skill_7_upgrade_10_btn_obj.activeSelf)
        {
            game_manager_script.skill_7_level += 10;

            StartCoroutine(bg_white_on(7));

            skill_damage_set();
            text_script.text_script_singlton.skill_7_info_set();

            PlayerPrefs.SetInt("SKILL_7_LEVEL", game_manager_script.skill_7_level);
            game_manager_script.gold_total -= skill_7_up_cost_final_10;

            game_manager_script.game_manager_script_singleton.game_gold_set();
        }

        if (num == 8 && skill_8_upgrade_10_btn_obj.activeSelf)
        {
            game_manager_script.skill_8_level += 10;

            StartCoroutine(bg_white_on(8));

            skill_damage_set();
            text_script.text_script_singlton.skill_8_info_set();

            PlayerPrefs.SetInt("SKILL_8_LEVEL", game_manager_script.skill_8_level);
            game_manager_script.gold_total -= skill_8_up_cost_final_10;

            game_manager_script.game_manager_script_singleton.game_gold_set();
        }

        if (num == 9 && skill_9_upgrade_10_btn_obj.activeSelf)
        {
            game_manager_script.skill_9_level += 10;

            StartCoroutine(bg_white_on(9));

            skill_damage_set();
            text_script.text_script_singlton.skill_9_info_set();

            PlayerPrefs.SetInt("SKILL_9_LEVEL", game_manager_script.skill_9_level);
            game_manager_script.gold_total -= skill_9_up_cost_final_10;

            game_manager_script.game_manager_script_singleton.game_gold_set();
            // Skills 9 and 10 also call slot_all_set on the game manager after a level change.
            game_manager_script.game_manager_script_singleton.slot_all_set();
        }

        if (num == 10 && skill_10_upgrade_10_btn_obj.activeSelf)
        {
            game_manager_script.skill_10_level += 10;

            StartCoroutine(bg_white_on(10));

            skill_damage_set();
            text_script.text_script_singlton.skill_10_info_set();

            PlayerPrefs.SetInt("SKILL_10_LEVEL", game_manager_script.skill_10_level);
            game_manager_script.gold_total -= skill_10_up_cost_final_10;

            game_manager_script.game_manager_script_singleton.game_gold_set();
            // Same extra slot refresh as for skill 9.
            game_manager_script.game_manager_script_singleton.slot_all_set();
        }

        // Every button is re-evaluated against the reduced gold; a skill with fewer than five
        // counted upgrades is skipped inside skill_10_btn_show.
        skill_10_btn_show(1);
        skill_10_btn_show(2);
        skill_10_btn_show(3);
        skill_10_btn_show(4);
        skill_10_btn_show(5);
        skill_10_btn_show(6);
        skill_10_btn_show(7);
        skill_10_btn_show(8);
        skill_10_btn_show(9);
        skill_10_btn_show(10);
    }

    /// <summary>
    /// Computes the cost of ten single upgrades from the current level L, the sum of base + base *
    /// k * k for k = L to L + 9, and shows the ten-level button with that price only when gold
    /// covers it and L + 11 stays within the cap. For a skill with fewer than five counted upgrades
    /// it does nothing, leaving the button and the stored sum as they were.
    /// </summary>
    void skill_10_btn_show(int num)
    {
        if (num == 1)
        {
            if (skill_1_up_10_btn_chk_int >= 5)
            {
                // Example for skill 1, base 100, at level 5: ten steps cost 10 * 100 plus 100 *
                // (25 + 36 + ... + 196) = 1000 + 98500 = 99500.
                skill_1_up_cost_final_10 = skill_1_up_cost + skill_1_up_cost * game_manager_script.skill_1_level * game_manager_script.skill_1_level;

                skill_1_up_cost_final_10 += skill_1_up_cost + skill_1_up_cost * (game_manager_script.skill_1_level + 1) * (game_manager_script.skill_1_level + 1);
                skill_1_up_cost_final_10 += skill_1_up_cost + skill_1_up_cost * (game_manager_script.skill_1_level + 2) * (game_manager_script.skill_1_level + 2);
                skill_1_up_cost_final_10 += skill_1_up_cost + skill_1_up_cost * (game_manager_script.skill_1_level + 3) * (game_manager_script.skill_1_level + 3);
                skill_1_up_cost_final_10 += skill_1_up_cost + skill_1_up_cost * (game_manager_script.skill_1_level + 4) * (game_manager_script.skill_1_level + 4);
                skill_1_up_cost_final_10 += skill_1_up_cost + skill_1_up_cost * (game_manager_script.skill_1_level + 5) * (game_manager_script.skill_1_level + 5);
                skill_1_up_cost_final_10 += skill_1_up_cost + skill_1_up_cost * (game_manager_script.skill_1_level + 6) * (game_manager_script.skill_1_level + 6);
                skill_1_up_cost_final_10 += skill_1_up_cost + skill_1_up_cost * (game_manager_script.skill_1_level + 7) * (game_manager_script.skill_1_level + 7);
                skill_1_up_cost_final_10 += skill_1_up_cost + skill_1_up_cost * (game_manager_script.skill_1_level + 8) * (game_manager_script.skill_1_level + 8);
                skill_1_up_cost_final_10 += skill_1_up_cost + skill_1_up_cost * (game_manager_script.skill_1_level + 9) * (game_manager_script.skill_1_level + 9);



                // The cap test allows the button only while L <= cap - 11, for example L <= 988
                // with cap 999, so after adding 10 the level is still below the cap and single
                // upgrades remain possible.
                if (game_manager_script.gold_total >= skill_1_up_cost_final_10 && game_manager_script.skill_1_level + 11 <= skill_1_max_level)
                {
                    game_manager_script.game_manager_script_singleton.number_string_change(skill_1_up_cost_final_10);
                    skill_1_upgrade_cost_text_10.text = game_manager_script.number_string;

                    skill_1_upgrade_10_btn_obj.SetActive(true);
                }
                else
                {
                    skill_1_upgrade_10_btn_obj.SetActive(false);
                }
            }
        }

        // Same ten-step sum for skill 2, base 500.
        if (num == 2)
        {
            if (skill_2_up_10_btn_chk_int >= 5)
            {
                skill_2_up_cost_final_10 = skill_2_up_cost + skill_2_up_cost * game_manager_script.skill_2_level * game_manager_script.skill_2_level;

                skill_2_up_cost_final_10 += skill_2_up_cost + skill_2_up_cost * (game_manager_script.skill_2_level + 1) * (game_manager_script.skill_2_level + 1);
                skill_2_up_cost_final_10 += skill_2_up_cost + skill_2_up_cost * (game_manager_script.skill_2_level + 2) * (game_manager_script.skill_2_level + 2);
                skill_2_up_cost_final_10 += skill_2_up_cost + skill_2_up_cost * (game_manager_script.skill_2_level + 3) * (game_manager_script.skill_2_level + 3);
                skill_2_up_cost_final_10 += skill_2_up_cost + skill_2_up_cost * (game_manager_script.skill_2_level + 4) * (game_manager_script.skill_2_level + 4);
                skill_2_up_cost_final_10 += skill_2_up_cost + skill_2_up_cost * (game_manager_script.skill_2_level + 5) * (game_manager_script.skill_2_level + 5);
                skill_2_up_cost_final_10 += skill_2_up_cost + skill_2_up_cost * (game_manager_script.skill_2_level + 6) * (game_manager_script.skill_2_level + 6);
                skill_2_up_cost_final_10 += skill_2_up_cost + skill_2_up_cost * (game_manager_script.skill_2_level + 7) * (game_manager_script.skill_2_level + 7);
                skill_2_up_cost_final_10 += skill_2_up_cost + skill_2_up_cost * (game_manager_script.skill_2_level + 8) * (game_manager_script.skill_2_level + 8);
                skill_2_up_cost_final_10 += skill_2_up_cost + skill_2_up_cost * (game_manager_script.skill_2_level + 9) * (game_manager_script.skill_2_level + 9);



                if (game_manager_script.gold_total >= skill_2_up_cost_final_10 && game_manager_script.skill_2_level + 11 <= skill_2_max_level)
                {
                    game_manager_script.game_manager_script_singleton.number_string_change(skill_2_up_cost_final_10);
                    skill_2_upgrade_cost_text_10.text = game_manager_script.number_string;

                    skill_2_upgrade_10_btn_obj.SetActive(true);
                }
                else
                {
                    skill_2_upgrade_10_btn_obj.SetActive(false);
                }
            }
        }


        if (num == 3)
        {
            if (skill_3_up_10_btn_chk_int >= 5)
            {
                skill_3_up_cost_final_10 = skill_3_up_cost + skill_3_up_cost * game_manager_script.skill_3_level * game_manager_script.skill_3_level;

                skill_3_up_cost_final_10 += skill_3_up_cost + skill_3_up_cost * (game_manager_script.skill_3_level + 1) * (game_manager_script.skill_3_level + 1);
                skill_3_up_cost_final_10 += skill_3_up_cost + skill_3_up_cost * (game_manager_script.skill_3_level + 2) * (game_manager_script.skill_3_level + 2);
                skill_3_up_cost_final_10 += skill_3_up_cost + skill_3_up_cost * (game_manager_script.skill_3_level + 3) * (game_manager_script.skill_3_level + 3);
                skill_3_up_cost_final_10 += skill_3_up_cost + skill_3_up_cost * (game_manager_script.skill_3_level + 4) * (game_manager_script.skill_3_level + 4);
                skill_3_up_cost_final_10 += skill_3_up_cost + skill_3_up_cost * (game_manager_script.skill_3_level + 5) * (game_manager_script.skill_3_level + 5);
                skill_3_up_cost_final_10 += skill_3_up_cost + skill_3_up_cost * (game_manager_script.skill_3_level + 6) * (game_manager_script.skill_3_level + 6);
                skill_3_up_cost_final_10 += skill_3_up_cost + skill_3_up_cost * (game_manager_script.skill_3_level + 7) * (game_manager_script.skill_3_level + 7);
                skill_3_up_cost_final_10 += skill_3_up_cost + skill_3_up_cost * (game_manager_script.skill_3_level + 8) * (game_manager_script.skill_3_level + 8);
                skill_3_up_cost_final_10 += skill_3_up_cost + skill_3_up_cost * (game_manager_script.skill_3_level + 9) * (game_manager_script.skill_3_level + 9);

                // With cap 200, the button for skill 3 is allowed up to level 189.
                if (game_manager_script.gold_total >= skill_3_up_cost_final_10 && game_manager_script.skill_3_level + 11 <= skill_3_max_level)
                {
                    game_manager_script.game_manager_script_singleton.number_string_change(skill_3_up_cost_final_10);
                    skill_3_upgrade_cost_text_10.text = game_manager_script.number_string;

                    skill_3_upgrade_10_btn_obj.SetActive(true);
                }
                else
                {
                    skill_3_upgrade_10_btn_obj.SetActive(false);
                }
            }
        }

        if (num == 4)
        {
            if (skill_4_up_10_btn_chk_int >= 5)
            {
                skill_4_up_cost_final_10 = skill_4_up_cost + skill_4_up_cost * game_manager_script.skill_4_level * game_manager_script.skill_4_level;

                skill_4_up_cost_final_10 += skill_4_up_cost + skill_4_up_cost * (game_manager_script.skill_4_level + 1) * (game_manager_script.skill_4_level + 1);
                skill_4_up_cost_final_10 += skill_4_up_cost + skill_4_up_cost * (game_manager_script.skill_4_level + 2) * (game_manager_script.skill_4_level + 2);
                skill_4_up_cost_final_10 += skill_4_up_cost + skill_4_up_cost * (game_manager_script.skill_4_level + 3) * (game_manager_script.skill_4_level + 3);
                skill_4_up_cost_final_10 += skill_4_up_cost + skill_4_up_cost * (game_manager_script.skill_4_level + 4) * (game_manager_script.skill_4_level + 4);
                skill_4_up_cost_final_10 += skill_4_up_cost + skill_4_up_cost * (game_manager_script.skill_4_level + 5) * (game_manager_script.skill_4_level + 5);
                skill_4_up_cost_final_10 += skill_4_up_cost + skill_4_up_cost * (game_manager_script.skill_4_level + 6) * (game_manager_script.skill_4_level + 6);
                skill_4_up_cost_final_10 += skill_4_up_cost + skill_4_up_cost * (game_manager_script.skill_4_level + 7) * (game_manager_script.skill_4_level + 7);
                skill_4_up_cost_final_10 += skill_4_up_cost + skill_4_up_cost * (game_manager_script.skill_4_level + 8) * (game_manager_script.skill_4_level + 8);
                skill_4_up_cost_final_10 += skill_4_up_cost + skill_4_up_cost * (game_manager_script.skill_4_level + 9) * (game_manager_script.skill_4_level + 9);



                if (game_manager_script.gold_total >= skill_4_up_cost_final_10 && game_manager_script.skill_4_level + 11 <= skill_4_max_level)
                {
                    game_manager_script.game_manager_script_singleton.number_string_change(skill_4_up_cost_final_10);
                    skill_4_upgrade_cost_text_10.text = game_manager_script.number_string;

                    skill_4_upgrade_10_btn_obj.SetActive(true);
                }
                else
                {
                    skill_4_upgrade_10_btn_obj.SetActive(false);
                }
            }
        }

        if (num == 5)
        {
            if (skill_5_up_10_btn_chk_int >= 5)
            {
                skill_5_up_cost_final_10 = skill_5_up_cost + skill_5_up_cost * game_manager_script.skill_5_level * game_manager_script.skill_5_level;

                skill_5_up_cost_final_10 += skill_5_up_cost + skill_5_up_cost * (game_manager_script.skill_5_level + 1) * (game_manager_script.skill_5_level + 1);
                skill_5_up_cost_final_10 += skill_5_up_cost + skill_5_up_cost * (game_manager_script.skill_5_level + 2) * (game_manager_script.skill_5_level + 2);
                skill_5_up_cost_final_10 += skill_5_up_cost + skill_5_up_cost * (game_manager_script.skill_5_level + 3) * (game_manager_script.skill_5_level + 3);
                skill_5_up_cost_final_10 += skill_5_up_cost + skill_5_up_cost * (game_manager_script.skill_5_level + 4) * (game_manager_script.skill_5_level + 4);
                skill_5_up_cost_final_10 += skill_5_up_cost + skill_5_up_cost * (game_manager_script.skill_5_level + 5) * (game_manager_script.skill_5_level + 5);
                skill_5_up_cost_final_10 += skill_5_up_cost + skill_5_up_cost * (game_manager_script.skill_5_level + 6) * (game_manager_script.skill_5_level + 6);
                skill_5_up_cost_final_10 += skill_5_up_cost + skill_5_up_cost * (game_manager_script.skill_5_level + 7) * (game_manager_script.skill_5_level + 7);
                skill_5_up_cost_final_10 += skill_5_up_cost + skill_5_up_cost * (game_manager_script.skill_5_level + 8) * (game_manager_script.skill_5_level + 8);
                skill_5_up_cost_final_10 += skill_5_up_cost + skill_5_up_cost * (game_manager_script.skill_5_level + 9) * (game_manager_script.skill_5_level + 9);



                if (game_manager_script.gold_total >= skill_5_up_cost_final_10 && game_manager_script.skill_5_level + 11 <= skill_5_max_level)
                {
                    game_manager_script.game_manager_script_singleton.number_string_change(skill_5_up_cost_final_10);
                    skill_5_upgrade_cost_text_10.text = game_manager_script.number_string;

                    skill_5_upgrade_10_btn_obj.SetActive(true);
                }
                else
                {
                    skill_5_upgrade_10_btn_obj.SetActive(false);
                }
            }
        }

        if (num == 6)
        {
            if (skill_6_up_10_btn_chk_int >= 5)
            {
                skill_6_up_cost_final_10 = skill_6_up_cost + skill_6_up_cost * game_manager_script.skill_6_level * game_manager_script.skill_6_level;

                skill_6_up_cost_final_10 += skill_6_up_cost + skill_6_up_cost * (game_manager_script.skill_6_level + 1) * (game_manager_script.skill_6_level + 1);
                skill_6_up_cost_final_10 += skill_6_up_cost + skill_6_up_cost * (game_manager_script.skill_6_level + 2) * (game_manager_script.skill_6_level + 2);
                skill_6_up_cost_final_10 += skill_6_up_cost + skill_6_up_cost * (game_manager_script.skill_6_level + 3) * (game_manager_script.skill_6_level + 3);
                skill_6_up_cost_final_10 += skill_6_up_cost + skill_6_up_cost * (game_manager_script.skill_6_level + 4) * (game_manager_script.skill_6_level + 4);
                skill_6_up_cost_final_10 += skill_6_up_cost + skill_6_up_cost * (game_manager_script.skill_6_level + 5) * (game_manager_script.skill_6_level + 5);
                skill_6_up_cost_final_10 += skill_6_up_cost + skill_6_up_cost * (game_manager_script.skill_6_level + 6) * (game_manager_script.skill_6_level + 6);
                skill_6_up_cost_final_10 += skill_6_up_cost + skill_6_up_cost * (game_manager_script.skill_6_level + 7) * (game_manager_script.skill_6_level + 7);
                skill_6_up_cost_final_10 += skill_6_up_cost + skill_6_up_cost * (game_manager_script.skill_6_level + 8) * (game_manager_script.skill_6_level + 8);
                skill_6_up_cost_final_10 += skill_6_up_cost + skill_6_up_cost * (game_manager_script.skill_6_level + 9) * (game_manager_script.skill_6_level + 9);



                if (game_manager_script.gold_total >= skill_6_up_cost_final_10 && game_manager_script.skill_6_level + 11 <= skill_6_max_level)
                {
                    game_manager_script.game_manager_script_singleton.number_string_change(skill_6_up_cost_final_10);
                    skill_6_upgrade_cost_text_10.text = game_manager_script.number_string;

                    skill_6_upgrade_10_btn_obj.SetActive(true);
                }
                else
                {
                    skill_6_upgrade_10_btn_obj.SetActive(false);
                }
            }
        }

        // With cap 500, the button for skill 7 is allowed up to level 489.
        if (num == 7)
        {
            if (skill_7_up_10_btn_chk_int >= 5)
            {
                skill_7_up_cost_final_10 = skill_7_up_cost + skill_7_up_cost * game_manager_script.skill_7_level * game_manager_script.skill_7_level;

                skill_7_up_cost_final_10 += skill_7_up_cost + skill_7_up_cost * (game_manager_script.skill_7_level + 1) * (game_manager_script.skill_7_level + 1);
                skill_7_up_cost_final_10 += skill_7_up_cost + skill_7_up_cost * (game_manager_script.skill_7_level + 2) * (game_manager_script.skill_7_level + 2);
                skill_7_up_cost_final_10 += skill_7_up_cost + skill_7_up_cost * (game_manager_script.skill_7_level + 3) * (game_manager_script.skill_7_level + 3);
                skill_7_up_cost_final_10 += skill_7_up_cost + skill_7_up_cost * (game_manager_script.skill_7_level + 4) * (game_manager_script.skill_7_level + 4);
                skill_7_up_cost_final_10 += skill_7_up_cost + skill_7_up_cost * (game_manager_script.skill_7_level + 5) * (game_manager_script.skill_7_level + 5);
                skill_7_up_cost_final_10 += skill_7_up_cost + skill_7_up_cost * (game_manager_script.skill_7_level + 6) * (game_manager_script.skill_7_level + 6);
                skill_7_up_cost_final_10 += skill_7_up_cost + skill_7_up_cost * (game_manager_script.skill_7_level + 7) * (game_manager_script.skill_7_level + 7);
                skill_7_up_cost_final_10 += skill_7_up_cost + skill_7_up_cost * (game_manager_script.skill_7_level + 8) * (game_manager_script.skill_7_level + 8);
                skill_7_up_cost_final_10 += skill_7_up_cost + skill_7_up_cost * (game_manager_script.skill_7_level + 9) * (game_manager_script.skill_7_level + 9);



                if (game_manager_script.gold_total >= skill_7_up_cost_final_10 && game_manager_script.skill_7_level + 11 <= skill_7_max_level)
                {
                    game_manager_script.game_manager_script_singleton.number_string_change(skill_7_up_cost_final_10);
                    skill_7_upgrade_cost_text_10.text = game_manager_script.number_string;

                    skill_7_upgrade_10_btn_obj.SetActive(true);
                }
                else
                {
                    skill_7_upgrade_10_btn_obj.SetActive(false);
                }
            }
        }

        if (num == 8)
        {
            if (skill_8_up_10_btn_chk_int >= 5)
            {
                skill_8_up_cost_final_10 = skill_8_up_cost + skill_8_up_cost * game_manager_script.skill_8_level * game_manager_script.skill_8_level;

                skill_8_up_cost_final_10 += skill_8_up_cost + skill_8_up_cost * (game_manager_script.skill_8_level + 1) * (game_manager_script.skill_8_level + 1);
                skill_8_up_cost_final_10 += skill_8_up_cost + skill_8_up_cost * (game_manager_script.skill_8_level + 2) * (game_manager_script.skill_8_level + 2);
                skill_8_up_cost_final_10 += skill_8_up_cost + skill_8_up_cost * (game_manager_script.skill_8_level + 3) * (game_manager_script.skill_8_level + 3);
                skill_8_up_cost_final_10 += skill_8_up_cost + skill_8_up_cost * (game_manager_script.skill_8_level + 4) * (game_manager_script.skill_8_level + 4);
                skill_8_up_cost_final_10 += skill_8_up_cost + skill_8_up_cost * (game_manager_script.skill_8_level + 5) * (game_manager_script.skill_8_level + 5);
                skill_8_up_cost_final_10 += skill_8_up_cost + skill_8_up_cost * (game_manager_script.skill_8_level + 6) * (game_manager_script.skill_8_level + 6);
                skill_8_up_cost_final_10 += skill_8_up_cost + skill_8_up_cost * (game_manager_script.skill_8_level + 7) * (game_manager_script.skill_8_level + 7);
                skill_8_up_cost_final_10 += skill_8_up_cost + skill_8_up_cost * (game_manager_script.skill_8_level + 8) * (game_manager_script.skill_8_level + 8);
                skill_8_up_cost_final_10 += skill_8_up_cost + skill_8_up_cost * (game_manager_script.skill_8_level + 9) * (game_manager_script.skill_8_level + 9);



                if (game_manager_script.gold_total >= skill_8_up_cost_final_10 && game_manager_script.skill_8_level + 11 <= skill_8_max_level)
                {
                    game_manager_script.game_manager_script_singleton.number_string_change(skill_8_up_cost_final_10);
                    skill_8_upgrade_cost_text_10.text = game_manager_script.number_string;

                    skill_8_upgrade_10_btn_obj.SetActive(true);
                }
                else
                {
                    skill_8_upgrade_10_btn_obj.SetActive(false);
                }
            }
        }

        if (num == 9)
        {
            if (skill_9_up_10_btn_chk_int >= 5)
            {
                skill_9_up_cost_final_10 = skill_9_up_cost + skill_9_up_cost * game_manager_script.skill_9_level * game_manager_script.skill_9_level;

                skill_9_up_cost_final_10 += skill_9_up_cost + skill_9_up_cost * (game_manager_script.skill_9_level + 1) * (game_manager_script.skill_9_level + 1);
                skill_9_up_cost_final_10 += skill_9_up_cost + skill_9_up_cost * (game_manager_script.skill_9_level + 2) * (game_manager_script.skill_9_level + 2);
                skill_9_up_cost_final_10 += skill_9_up_cost + skill_9_up_cost * (game_manager_script.skill_9_level + 3) * (game_manager_script.skill_9_level + 3);
                skill_9_up_cost_final_10 += skill_9_up_cost + skill_9_up_cost * (game_manager_script.skill_9_level + 4) * (game_manager_script.skill_9_level + 4);
                skill_9_up_cost_final_10 += skill_9_up_cost + skill_9_up_cost * (game_manager_script.skill_9_level + 5) * (game_manager_script.skill_9_level + 5);
                skill_9_up_cost_final_10 += skill_9_up_cost + skill_9_up_cost * (game_manager_script.skill_9_level + 6) * (game_manager_script.skill_9_level + 6);
                skill_9_up_cost_final_10 += skill_9_up_cost + skill_9_up_cost * (game_manager_script.skill_9_level + 7) * (game_manager_script.skill_9_level + 7);
                skill_9_up_cost_final_10 += skill_9_up_cost + skill_9_up_cost * (game_manager_script.skill_9_level + 8) * (game_manager_script.skill_9_level + 8);
                skill_9_up_cost_final_10 += skill_9_up_cost + skill_9_up_cost * (game_manager_script.skill_9_level + 9) * (game_manager_script.skill_9_level + 9);



                if (game_manager_script.gold_total >= skill_9_up_cost_final_10 && game_manager_script.skill_9_level + 11 <= skill_9_max_level)
                {
                    game_manager_script.game_manager_script_singleton.number_string_change(skill_9_up_cost_final_10);
                    skill_9_upgrade_cost_text_10.text = game_manager_script.number_string;

                    skill_9_upgrade_10_btn_obj.SetActive(true);
                }
                else
                {
                    skill_9_upgrade_10_btn_obj.SetActive(false);
                }
            }
        }

        // With cap 300, the button for skill 10 is allowed up to level 289.
        if (num == 10)
        {
            if (skill_10_up_10_btn_chk_int >= 5)
            {
                skill_10_up_cost_final_10 = skill_10_up_cost + skill_10_up_cost * game_manager_script.skill_10_level * game_manager_script.skill_10_level;

                skill_10_up_cost_final_10 += skill_10_up_cost + skill_10_up_cost * (game_manager_script.skill_10_level + 1) * (game_manager_script.skill_10_level + 1);
                skill_10_up_cost_final_10 += skill_10_up_cost + skill_10_up_cost * (game_manager_script.skill_10_level + 2) * (game_manager_script.skill_10_level + 2);
                skill_10_up_cost_final_10 += skill_10_up_cost + skill_10_up_cost * (game_manager_script.skill_10_level + 3) * (game_manager_script.skill_10_level + 3);
                skill_10_up_cost_final_10 += skill_10_up_cost + skill_10_up_cost * (game_manager_script.skill_10_level + 4) * (game_manager_script.skill_10_level + 4);
                skill_10_up_cost_final_10 += skill_10_up_cost + skill_10_up_cost * (game_manager_script.skill_10_level + 5) * (game_manager_script.skill_10_level + 5);
                skill_10_up_cost_final_10 += skill_10_up_cost + skill_10_up_cost * (game_manager_script.skill_10_level + 6) * (game_manager_script.skill_10_level + 6);
                skill_10_up_cost_final_10 += skill_10_up_cost + skill_10_up_cost * (game_manager_script.skill_10_level + 7) * (game_manager_script.skill_10_level + 7);
                skill_10_up_cost_final_10 += skill_10_up_cost + skill_10_up_cost * (game_manager_script.skill_10_level + 8) * (game_manager_script.skill_10_level + 8);
                skill_10_up_cost_final_10 += skill_10_up_cost + skill_10_up_cost * (game_manager_script.skill_10_level + 9) * (game_manager_script.skill_10_level + 9);


                if (game_manager_script.gold_total >= skill_10_up_cost_final_10 && game_manager_script.skill_10_level + 11 <= skill_10_max_level)
                {
                    game_manager_script.game_manager_script_singleton.number_string_change(skill_10_up_cost_final_10);
                    skill_10_upgrade_cost_text_10.text = game_manager_script.number_string;

                    skill_10_upgrade_10_btn_obj.SetActive(true);
                }
                else
                {
                    skill_10_upgrade_10_btn_obj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Raises skill num by one level when gold covers the step price and the level is below its
    /// cap. The price comes from the level before the increment and the same amount is taken after
    /// the stats, info text and save are updated. Each success adds one to the skill's counter;
    /// from the fifth success on, the ten-level button is evaluated after every further single
    /// upgrade.
    /// </summary>
    public void skill_upgrade_click(int num)
    {
        if (num == 1)
        {
            // Example: skill 1 at level 3 costs 100 + 100 * 9 = 1000; with 1200 gold it rises to
            // level 4 and 200 gold remains.
            upgrade_cost = skill_1_up_cost + skill_1_up_cost * game_manager_script.skill_1_level * game_manager_script.skill_1_level;

            if (game_manager_script.gold_total >= upgrade_cost && game_manager_script.skill_1_level < skill_1_max_level)
            {
                game_manager_script.skill_1_level++;

                StartCoroutine(bg_white_on(1));

                skill_damage_set();
                text_script.text_script_singlton.skill_1_info_set();

                PlayerPrefs.SetInt("SKILL_1_LEVEL", game_manager_script.skill_1_level);
                // The level change and the deduction happen in the same call, so no frame sees one
                // without the other.
                game_manager_script.gold_total -= upgrade_cost;

                game_manager_script.game_manager_script_singleton.game_gold_set();

                // Only successful upgrades count; a tap without enough gold leaves the counter
                // unchanged.
                skill_1_up_10_btn_chk_int++;
                if (skill_1_up_10_btn_chk_int >= 5)
                {
                    skill_10_btn_show(1);
                }
            }
        }

        if (num == 2)
        {
            upgrade_cost = skill_2_up_cost + skill_2_up_cost * game_manager_script.skill_2_level * game_manager_script.skill_2_level;

            if (game_manager_script.gold_total >= upgrade_cost && game_manager_script.skill_2_level < skill_2_max_level)
            {
                game_manager_script.skill_2_level++;

                StartCoroutine(bg_white_on(2));

                skill_damage_set();
                text_script.text_script_singlton.skill_2_info_set();

                PlayerPrefs.SetInt("SKILL_2_LEVEL", game_manager_script.skill_2_level);
                game_manager_script.gold_total -= upgrade_cost;

                game_manager_script.game_manager_script_singleton.game_gold_set();


                skill_2_up_10_btn_chk_int++;
                if (skill_2_up_10_btn_chk_int >= 5)
                {
                    skill_10_btn_show(2);
                }
            }
        }

        if (num == 3)
        {
            upgrade_cost = skill_3_up_cost + skill_3_up_cost * game_manager_script.skill_3_level * game_manager_script.skill_3_level;

            if (game_manager_script.gold_total >= upgrade_cost && game_manager_script.skill_3_level < skill_3_max_level)
            {
                game_manager_script.skill_3_level++;

                StartCoroutine(bg_white_on(3));

                skill_damage_set();
                text_script.text_script_singlton.skill_3_info_set();

                PlayerPrefs.SetInt("SKILL_3_LEVEL", game_manager_script.skill_3_level);
                game_manager_script.gold_total -= upgrade_cost;

                game_manager_script.game_manager_script_singleton.game_gold_set();


                skill_3_up_10_btn_chk_int++;
                if (skill_3_up_10_btn_chk_int >= 5)
                {
                    skill_10_btn_show(3);
                }
            }
        }

        if (num == 4)
        {

            upgrade_cost = skill_4_up_cost + skill_4_up_cost * game_manager_script.skill_4_level * game_manager_script.skill_4_level;

            if (game_manager_script.gold_total >= upgrade_cost && game_manager_script.skill_4_level < skill_4_max_level)
            {
                game_manager_script.skill_4_level++;

                StartCoroutine(bg_white_on(4));

                skill_damage_set();
                text_script.text_script_singlton.skill_4_info_set();

                PlayerPrefs.SetInt("SKILL_4_LEVEL", game_manager_script.skill_4_level);
                game_manager_script.gold_total -= upgrade_cost;

                game_manager_script.game_manager_script_singleton.game_gold_set();


                skill_4_up_10_btn_chk_int++;
                if (skill_4_up_10_btn_chk_int >= 5)
                {
                    skill_10_btn_show(4);
                }
            }
        }

        if (num == 5)
        {
            upgrade_cost = skill_5_up_cost + skill_5_up_cost * game_manager_script.skill_5_level * game_manager_script.skill_5_level;

            if (game_manager_script.gold_total >= upgrade_cost && game_manager_script.skill_5_level < skill_5_max_level)
            {
                game_manager_script.skill_5_level++;

                StartCoroutine(bg_white_on(5));

                skill_damage_set();
                text_script.text_script_singlton.skill_5_info_set();

                PlayerPrefs.SetInt("SKILL_5_LEVEL", game_manager_script.skill_5_level);
                game_manager_script.gold_total -= upgrade_cost;

                game_manager_script.game_manager_script_singleton.game_gold_set();



                skill_5_up_10_btn_chk_int++;
                if (skill_5_up_10_btn_chk_int >= 5)
                {
                    skill_10_btn_show(5);
                }
            }
        }

        if (num == 6)
        {
            upgrade_cost = skill_6_up_cost + skill_6_up_cost * game_manager_script.skill_6_level * game_manager_script.skill_6_level;

            if (game_manager_script.gold_total >= upgrade_cost && game_manager_script.skill_6_level < skill_6_max_level)
            {
                game_manager_script.skill_6_level++;

                StartCoroutine(bg_white_on(6));

                skill_damage_set();
                text_script.text_script_singlton.skill_6_info_set();

                PlayerPrefs.SetInt("SKILL_6_LEVEL", game_manager_script.skill_6_level);
                game_manager_script.gold_total -= upgrade_cost;

                game_manager_script.game_manager_script_singleton.game_gold_set();



                skill_6_up_10_btn_chk_int++;
                if (skill_6_up_10_btn_chk_int >= 5)
                {
                    skill_10_btn_show(6);
                }
            }
        }

        if (num == 7)
        {
            upgrade_cost = skill_7_up_cost + skill_7_up_cost * game_manager_script.skill_7_level * game_manager_script.skill_7_level;

            if (game_manager_script.gold_total >= upgrade_cost && game_manager_script.skill_7_level < skill_7_max_level)
            {
                game_manager_script.skill_7_level++;

                StartCoroutine(bg_white_on(7));

                skill_damage_set();
                text_script.text_script_singlton.skill_7_info_set();

                PlayerPrefs.SetInt("SKILL_7_LEVEL", game_manager_script.skill_7_level);
                game_manager_script.gold_total -= upgrade_cost;

                game_manager_script.game_manager_script_singleton.game_gold_set();

                skill_7_up_10_btn_chk_int++;
                if (skill_7_up_10_btn_chk_int >= 5)
                {
                    skill_10_btn_show(7);
                }
            }
        }

        if (num == 8)
        {
            upgrade_cost = skill_8_up_cost + skill_8_up_cost * game_manager_script.skill_8_level * game_manager_script.skill_8_level;

            if (game_manager_script.gold_total >= upgrade_cost && game_manager_script.skill_8_level < skill_8_max_level)
            {
                game_manager_script.skill_8_level++;

                StartCoroutine(bg_white_on(8));

                skill_damage_set();
                text_script.text_script_singlton.skill_8_info_set();

                PlayerPrefs.SetInt("SKILL_8_LEVEL", game_manager_script.skill_8_level);
                game_manager_script.gold_total -= upgrade_cost;

                game_manager_script.game_manager_script_singleton.game_gold_set();


                skill_8_up_10_btn_chk_int++;
                if (skill_8_up_10_btn_chk_int >= 5)
                {
                    skill_10_btn_show(8);
                }
            }
        }

        if (num == 9)
        {
            upgrade_cost = skill_9_up_cost + skill_9_up_cost * game_manager_script.skill_9_level * game_manager_script.skill_9_level;

            if (game_manager_script.gold_total >= upgrade_cost && game_manager_script.skill_9_level < skill_9_max_level)
            {
                game_manager_script.skill_9_level++;

                StartCoroutine(bg_white_on(9));

                skill_damage_set();
                text_script.text_script_singlton.skill_9_info_set();

                PlayerPrefs.SetInt("SKILL_9_LEVEL", game_manager_script.skill_9_level);
                game_manager_script.gold_total -= upgrade_cost;

                game_manager_script.game_manager_script_singleton.game_gold_set();
                // Skills 9 and 10 also refresh slots through slot_all_set after a level change.
                game_manager_script.game_manager_script_singleton.slot_all_set();

                skill_9_up_10_btn_chk_int++;
                if (skill_9_up_10_btn_chk_int >= 5)
                {
                    skill_10_btn_show(9);
                }
            }
        }

        if (num == 10)
        {
            upgrade_cost = skill_10_up_cost + skill_10_up_cost * game_manager_script.skill_10_level * game_manager_script.skill_10_level;

            if (game_manager_script.gold_total >= upgrade_cost && game_manager_script.skill_10_level < skill_10_max_level)
            {
                game_manager_script.skill_10_level++;

                StartCoroutine(bg_white_on(10));

                skill_damage_set();
                text_script.text_script_singlton.skill_10_info_set();

                PlayerPrefs.SetInt("SKILL_10_LEVEL", game_manager_script.skill_10_level);
                game_manager_script.gold_total -= upgrade_cost;

                game_manager_script.game_manager_script_singleton.game_gold_set();
                game_manager_script.game_manager_script_singleton.slot_all_set();

                skill_10_up_10_btn_chk_int++;
                if (skill_10_up_10_btn_chk_int >= 5)
                {
                    skill_10_btn_show(10);
                }
            }
        }

        // Recolors all single prices against the current gold, whether or not an upgrade happened.
        skill_up_cost_hide_chk();
    }

    /// <summary>
    /// Parks all ten icons at x = -1000, keeping y and z, so the next layout pass shows only the
    /// skills in the chosen loadout.
    /// </summary>
    void skill_icon_hide()
    {
        skill_icon_1.transform.localPosition = new Vector3(-1000, skill_icon_1.transform.localPosition.y, skill_icon_1.transform.localPosition.z);
        skill_icon_2.transform.localPosition = new Vector3(-1000, skill_icon_2.transform.localPosition.y, skill_icon_2.transform.localPosition.z);
        skill_icon_3.transform.localPosition = new Vector3(-1000, skill_icon_3.transform.localPosition.y, skill_icon_3.transform.localPosition.z);
        skill_icon_4.transform.localPosition = new Vector3(-1000, skill_icon_4.transform.localPosition.y, skill_icon_4.transform.localPosition.z);
        skill_icon_5.transform.localPosition = new Vector3(-1000, skill_icon_5.transform.localPosition.y, skill_icon_5.transform.localPosition.z);

        skill_icon_6.transform.localPosition = new Vector3(-1000, skill_icon_6.transform.localPosition.y, skill_icon_6.transform.localPosition.z);
        skill_icon_7.transform.localPosition = new Vector3(-1000, skill_icon_7.transform.localPosition.y, skill_icon_7.transform.localPosition.z);
        skill_icon_8.transform.localPosition = new Vector3(-1000, skill_icon_8.transform.localPosition.y, skill_icon_8.transform.localPosition.z);
        skill_icon_9.transform.localPosition = new Vector3(-1000, skill_icon_9.transform.localPosition.y, skill_icon_9.transform.localPosition.z);
        skill_icon_10.transform.localPosition = new Vector3(-1000, skill_icon_10.transform.localPosition.y, skill_icon_10.transform.localPosition.z);
    }

    /// <summary>
    /// Moves the burst to the row of skill num and plays four sprite frames 0.03 s apart before
    /// making it transparent. Rows sit 163 units apart from y = 33 downward, in the order 1, 2, 8,
    /// 7, 4, 3, 6, 5, 9, 10 rather than by skill number. For any other num the y from the previous
    /// call is reused.
    /// </summary>
    IEnumerator hit_effet_start(int num)
    {
        if (num == 1)
        {
            hit_effect_y_pos = 33;
        }
        if (num == 2)
        {
            hit_effect_y_pos = -130;
        }
        if (num == 8)
        {
            hit_effect_y_pos = -293;
        }
        if (num == 7)
        {
            hit_effect_y_pos = -456;
        }
        if (num == 4)
        {
            hit_effect_y_pos = -619;
        }
        if (num == 3)
        {
            hit_effect_y_pos = -782;
        }
        if (num == 6)
        {
            hit_effect_y_pos = -945;
        }
        if (num == 5)
        {
            hit_effect_y_pos = -1108;
        }
        if (num == 9)
        {
            hit_effect_y_pos = -1271;
        }
        if (num == 10)
        {
            hit_effect_y_pos = -1434;
        }

        // Only y changes; the burst keeps its x and z, so all rows share one column.
        hit_effect_obj.transform.localPosition = new Vector3(hit_effect_obj.transform.localPosition.x, hit_effect_y_pos, hit_effect_obj.transform.localPosition.z);



        // Opaque while animating. A burst started while another is running moves the same object,
        // so the later call sets the row and both coroutines keep swapping its frames.
        hit_effect_Image.color = new Color(1, 1, 1, 1);

        hit_effect_Image.sprite = hit_effect_sprite_script.sprite_img[0];

        yield return wait_003;

        hit_effect_Image.sprite = hit_effect_sprite_script.sprite_img[1];

        yield return wait_003;

        hit_effect_Image.sprite = hit_effect_sprite_script.sprite_img[2];

        yield return wait_003;

        hit_effect_Image.sprite = hit_effect_sprite_script.sprite_img[3];

        yield return wait_003;

        // Alpha 0 hides the burst after the last frame without deactivating the object.
        hit_effect_Image.color = new Color(1, 1, 1, 0);
    }
}
