/*
 * Runs the invasion map screen. Start fills the gold reward of each castle from a square curve and
 * sets the mana rewards, hides the battle visuals, and then starts a coroutine. Every 60 seconds
 * that coroutine pays invation_total_gold and invation_total_mana into game_manager_script, but
 * only when the gold amount is non-zero. While the game is on the map and an invasion is running,
 * FixedUpdate moves the HP bar toward 100 minus castle_hp_per and drains the time bar. The
 * scroll_N_view methods switch among four map panels, and each panel past the first opens once
 * invasion_clear_int reaches 38, 76 or 114. invasion_castle_hp_plus_set maps a castle number from
 * 1 to 152 to an HP increment, and that table repeats every 38 numbers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class invasion_script : MonoBehaviour
{
    /// <summary>
    /// Computes all reward values before the payout coroutine is started at the end, so the first
    /// payout cannot run before they are set.
    /// </summary>
    void Start()
    {
        // RGBA of (1, 0.8, 0, 1): full red, most of green, no blue and fully opaque.
        color_yellow=new Color(1,0.8f,0,1);

        // gold_plus_method is the multiplier for the current map. gold_int_count is a running
        // index that is never reset between the four maps, so each later map continues the same
        // rising curve instead of starting over.
        gold_plus_method = 5; gold_int_count = 1;

        // Each gold reward is 10 plus round(multiplier * count * count). Here count is 1, giving
        // 10 + 5 * 1 = 15. On the next line count 2 gives 10 + 5 * 4 = 30.
        castle_1_1_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_3_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_5_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_6_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_8_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_9_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_11_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_12_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        // Count is 9 here, so this reward is 10 + 5 * 81 = 415.
        gold_int_count++; castle_1_13_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        // The increment on a mana line sets up the count for the gold line that follows, because
        // the mana assignment does not use the count. castle_1_16 therefore gets count 10, giving
        // 10 + 5 * 100 = 510.
        gold_int_count++; castle_1_15_mana = 1;
        castle_1_16_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_17_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_19_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        // Castle numbers that appear in neither a gold nor a mana assignment, such as 1_2 or 1_18,
        // get no value in this method.
        gold_int_count++; castle_1_20_mana = 1;
        castle_1_21_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_23_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_24_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_25_mana = 1;
        castle_1_27_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_28_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_29_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        // Mana rewards are small fixed numbers that step up within and across maps: 1 then 2 on
        // the first map, 2 then 3 on the second, 3 then 4 on the third and 4 then 5 on the fourth.
        gold_int_count++; castle_1_31_mana = 2;
        castle_1_32_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_33_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_1_35_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        // After this line the count stands at 22, and the second map picks it up unchanged.
        gold_int_count++; castle_1_37_mana = 2;

        // Only the multiplier changes here, so castle_2_1 uses count 22: 10 + 7 * 484 = 3398. That
        // is well above the last first-map reward, castle_1_35 at count 21: 10 + 5 * 441 = 2215.
        gold_plus_method = 7;
        castle_2_1_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_2_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_3_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_4_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_6_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_7_mana = 2;
        castle_2_8_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_9_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_11_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_12_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_13_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_14_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_16_mana = 2;
        castle_2_17_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_18_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_19_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_21_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_22_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_23_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_24_mana = 2;
        castle_2_26_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_27_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_28_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_29_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_31_mana = 3;
        castle_2_32_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_33_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_35_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_36_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_2_37_mana = 3;

        // Twenty-five more increments on the second map leave the count at 47, so castle_3_1 is 10
        // + 9 * 2209 = 19891.
        gold_plus_method = 9;
        castle_3_1_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_2_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_3_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_4_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_6_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_7_mana = 3;
        castle_3_8_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_9_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_11_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_12_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_13_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_14_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_16_mana = 3;
        castle_3_17_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_18_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_19_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_21_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_22_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_23_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_24_mana = 3;
        castle_3_26_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_27_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_28_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_29_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_31_mana = 4;
        castle_3_32_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_33_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_35_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_36_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_3_37_mana = 4;

        // The count reaches 72 here, so castle_4_1 is 10 + 11 * 5184 = 57034. The last gold
        // reward, castle_4_36 at count 96, is 10 + 11 * 9216 = 101386.
        gold_plus_method = 11;
        castle_4_1_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_2_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_3_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_4_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_6_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_7_mana = 4;
        castle_4_8_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_9_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_11_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_12_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_13_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_14_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_16_mana = 4;
        castle_4_17_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_18_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_19_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_21_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_22_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_23_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_24_mana = 4;
        castle_4_26_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_27_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_28_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_29_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_31_mana = 5;
        castle_4_32_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_33_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_35_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_36_gold = 10 + (long)Mathf.Round(gold_plus_method * gold_int_count * gold_int_count);
        gold_int_count++; castle_4_37_mana = 5;

        // An alpha of 0 makes the battle castle image fully transparent while keeping a white
        // tint.
        invasion_battle_castle.color = new Color(1, 1, 1, 0);

        tower_battle_set.SetActive(false);
        tower_flag_set.SetActive(false);

        // When false, FixedUpdate drains the time bar at the faster of its two rates.
        chk_tower_battle = false;
        // Started once from Start. It keeps looping only while this behaviour's GameObject stays
        // active, because Unity stops a component's coroutines when its object is deactivated or
        // destroyed.
        StartCoroutine(invasion_get_gold_corou());

    }


    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so both bars move at a rate
    /// that does not depend on frame rate.
    /// </summary>
    private void FixedUpdate()
    {
        // Both bars move only on the map screen while an invasion is running. Otherwise they keep
        // their last scale.
        if (game_manager_script.game_state == "map" && invasion_start_bool)
        {
            // Eases the HP bar's x scale toward 100 minus castle_hp_per with t = deltaTime * 5.
            // With a 0.02 step, t is 0.1, so each step closes a tenth of the gap. Example: a bar
            // at 100 with castle_hp_per 60 has a target of 40 and becomes 94 after one step.
            invasion_hp_bar.transform.localScale = new Vector3(Mathf.Lerp(invasion_hp_bar.transform.localScale.x, 100f - castle_hp_per, Time.deltaTime * 5f), invasion_hp_bar.transform.localScale.y, invasion_hp_bar.transform.localScale.z);

            // While skill_7_stop_bool_map is set, the time bar is frozen but the HP bar still
            // animates.
            if (!skill_script.skill_7_stop_bool_map)
            {
                if (!chk_tower_battle)
                {
                    // Drains about 3.333 units of x scale per second, so a drop of 100 takes about
                    // 30 seconds.
                    invasion_time_bar.transform.localScale = new Vector3(invasion_time_bar.transform.localScale.x - Time.deltaTime * 3.333f, invasion_time_bar.transform.localScale.y, invasion_time_bar.transform.localScale.z);

                }
                else
                {
                    // During a tower battle the drain is halved to about 1.666 per second, so a
                    // drop of 100 takes about 60 seconds.
                    invasion_time_bar.transform.localScale = new Vector3(invasion_time_bar.transform.localScale.x - Time.deltaTime * 1.666f, invasion_time_bar.transform.localScale.y, invasion_time_bar.transform.localScale.z);
                }
            }

            // This clamp runs even while the bar is frozen. It stops the last step from taking the
            // scale below zero, which would flip the bar.
            if (invasion_time_bar.transform.localScale.x < 0)
            {
                invasion_time_bar.transform.localScale = new Vector3(0, invasion_time_bar.transform.localScale.y, invasion_time_bar.transform.localScale.z);

            }

        }

    }


    /// <summary>
    /// The first map has no unlock check, so this view can always be opened.
    /// </summary>
    public void scroll_1_view()
    {
        chk_invasion_map_num = 1;
        scroll_1.SetActive(true);
        scroll_2.SetActive(false);
        scroll_3.SetActive(false);
        scroll_4.SetActive(false);

        // Builds the label by joining the best-floor integer with text_script.tower_floor_text.
        tower_a_best_text.text = game_manager_script.tower_a_best_int + text_script.tower_floor_text;
        // The arrow's x position is 10, 31, 52 or 73 for maps one to four, 21 units apart. Its y
        // and z are left as they were.
        zone_btn_arrow_GameObject.transform.localPosition = new Vector3(10, zone_btn_arrow_GameObject.transform.localPosition.y, zone_btn_arrow_GameObject.transform.localPosition.z);


    }
    public void scroll_2_view()
    {
        // Each map holds 38 castles, so map two opens after 38 clears, map three after 76 and map
        // four after 114. Below the threshold the method changes nothing: the map number, the
        // visible panel and the arrow all stay as they were.
        if (game_manager_script.invasion_clear_int >= 38)
        {
            chk_invasion_map_num = 2;
            scroll_1.SetActive(false);
            scroll_2.SetActive(true);
            scroll_3.SetActive(false);
            scroll_4.SetActive(false);

            tower_b_best_text.text = game_manager_script.tower_b_best_int + text_script.tower_floor_text;
            zone_btn_arrow_GameObject.transform.localPosition = new Vector3(31, zone_btn_arrow_GameObject.transform.localPosition.y, zone_btn_arrow_GameObject.transform.localPosition.z);


        }
    }

    public void scroll_3_view()
    {
        if (game_manager_script.invasion_clear_int >= 76)
        {
            chk_invasion_map_num = 3;
            scroll_1.SetActive(false);
            scroll_2.SetActive(false);
            scroll_3.SetActive(true);
            scroll_4.SetActive(false);

            tower_c_best_text.text = game_manager_script.tower_c_best_int + text_script.tower_floor_text;
            zone_btn_arrow_GameObject.transform.localPosition = new Vector3(52, zone_btn_arrow_GameObject.transform.localPosition.y, zone_btn_arrow_GameObject.transform.localPosition.z);


        }
    }

    /// <summary>
    /// Unlike the other three views, this one does not update any tower best-floor text.
    /// </summary>
    public void scroll_4_view()
    {
        if (game_manager_script.invasion_clear_int >= 114)
        {
            chk_invasion_map_num = 4;
            scroll_1.SetActive(false);
            scroll_2.SetActive(false);
            scroll_3.SetActive(false);
            scroll_4.SetActive(true);
            zone_btn_arrow_GameObject.transform.localPosition = new Vector3(73, zone_btn_arrow_GameObject.transform.localPosition.y, zone_btn_arrow_GameObject.transform.localPosition.z);


        }
    }



    /// <summary>
    /// The loop has no exit. Payouts stop only when Unity stops this coroutine, for example when
    /// the object is deactivated.
    /// </summary>
    public IEnumerator invasion_get_gold_corou()
    {
        while (true)
        {
            // The wait comes before the payout, so the first payment arrives 60 seconds after
            // Start rather than at once.
            yield return new WaitForSeconds(60f);
            // Mana is added only inside this check, so a non-zero invation_total_mana is not paid
            // in any minute where invation_total_gold is 0.
            if (invation_total_gold != 0)
            {
                game_manager_script.gold_total += invation_total_gold;
                game_manager_script.mana_total += invation_total_mana;

                // Refreshes the gold and mana displays after both totals change, so they show the
                // new sums.
                game_manager_script.game_manager_script_singleton.game_gold_set();
                game_manager_script.game_manager_script_singleton.game_mana_set();

                // This assignment happens before the gold coroutine below is started, so that
                // coroutine begins with this payout's mana value already stored.
                game_manager_script.invation_get_mana = invation_total_mana;

                // The enumerator comes from the singleton, but StartCoroutine is called on this
                // behaviour. The coroutine therefore belongs to this object and stops with it. A
                // new one is started on each non-zero payout.
                StartCoroutine(
                        game_manager_script.game_manager_script_singleton.invasion_get_gold_start(invation_total_gold)
                    );

            }


        }
    }

    /// <summary>
    /// Castle numbers n, n + 38, n + 76 and n + 114 share one branch, so each of the four maps uses
    /// the same 38-step table. Example: 40 gives 17, the same as 2, and 152 gives 5632, the same as
    /// 38. Numbers outside 1 to 152, including 0, match no branch and leave invasion_castle_hp_plus
    /// unchanged.
    /// </summary>
    void invasion_castle_hp_plus_set()
    {
        if (csstle_hp_num_int == 1 || csstle_hp_num_int == 39 || csstle_hp_num_int == 77 || csstle_hp_num_int == 115)
        {
            // Smallest increment in the table, used for the first castle of each map.
            invasion_castle_hp_plus = 8;
        }
        else if (csstle_hp_num_int == 2 || csstle_hp_num_int == 40 || csstle_hp_num_int == 78 || csstle_hp_num_int == 116)
        {
            invasion_castle_hp_plus = 17;
        }
        else if (csstle_hp_num_int == 3 || csstle_hp_num_int == 41 || csstle_hp_num_int == 79 || csstle_hp_num_int == 117)
        {
            invasion_castle_hp_plus = 32;
        }
        else if (csstle_hp_num_int == 4 || csstle_hp_num_int == 42 || csstle_hp_num_int == 80 || csstle_hp_num_int == 118)
        {
            invasion_castle_hp_plus = 53;
        }
        else if (csstle_hp_num_int == 5 || csstle_hp_num_int == 43 || csstle_hp_num_int == 81 || csstle_hp_num_int == 119)
        {
            invasion_castle_hp_plus = 80;
        }
        else if (csstle_hp_num_int == 6 || csstle_hp_num_int == 44 || csstle_hp_num_int == 82 || csstle_hp_num_int == 120)
        {
            invasion_castle_hp_plus = 123;
        }
        else if (csstle_hp_num_int == 7 || csstle_hp_num_int == 45 || csstle_hp_num_int == 83 || csstle_hp_num_int == 121)
        {
            invasion_castle_hp_plus = 162;
        }
        else if (csstle_hp_num_int == 8 || csstle_hp_num_int == 46 || csstle_hp_num_int == 84 || csstle_hp_num_int == 122)
        {
            invasion_castle_hp_plus = 207;
        }
        else if (csstle_hp_num_int == 9 || csstle_hp_num_int == 47 || csstle_hp_num_int == 85 || csstle_hp_num_int == 123)
        {
            invasion_castle_hp_plus = 258;
        }
        else if (csstle_hp_num_int == 10 || csstle_hp_num_int == 48 || csstle_hp_num_int == 86 || csstle_hp_num_int == 124)
        {
            invasion_castle_hp_plus = 315;
        }
        else if (csstle_hp_num_int == 11 || csstle_hp_num_int == 49 || csstle_hp_num_int == 87 || csstle_hp_num_int == 125)
        {
            // Steps grow along the table, though not evenly: 258 to 315 is a step of 57, while 315
            // to 403 is a step of 88.
            invasion_castle_hp_plus = 403;
        }
        else if (csstle_hp_num_int == 12 || csstle_hp_num_int == 50 || csstle_hp_num_int == 88 || csstle_hp_num_int == 126)
        {
            invasion_castle_hp_plus = 472;
        }
        else if (csstle_hp_num_int == 13 || csstle_hp_num_int == 51 || csstle_hp_num_int == 89 || csstle_hp_num_int == 127)
        {
            invasion_castle_hp_plus = 547;
        }
        else if (csstle_hp_num_int == 14 || csstle_hp_num_int == 52 || csstle_hp_num_int == 90 || csstle_hp_num_int == 128)
        {
            invasion_castle_hp_plus = 628;
        }
        else if (csstle_hp_num_int == 15 || csstle_hp_num_int == 53 || csstle_hp_num_int == 91 || csstle_hp_num_int == 129)
        {
            invasion_castle_hp_plus = 715;
        }
        else if (csstle_hp_num_int == 16 || csstle_hp_num_int == 54 || csstle_hp_num_int == 92 || csstle_hp_num_int == 130)
        {
            invasion_castle_hp_plus = 868;
        }
        else if (csstle_hp_num_int == 17 || csstle_hp_num_int == 55 || csstle_hp_num_int == 93 || csstle_hp_num_int == 131)
        {
            invasion_castle_hp_plus = 967;
        }
        else if (csstle_hp_num_int == 18 || csstle_hp_num_int == 56 || csstle_hp_num_int == 94 || csstle_hp_num_int == 132)
        {
            invasion_castle_hp_plus = 1072;
        }
        else if (csstle_hp_num_int == 19 || csstle_hp_num_int == 57 || csstle_hp_num_int == 95 || csstle_hp_num_int == 133)
        {
            invasion_castle_hp_plus = 1183;
        }
        else if (csstle_hp_num_int == 20 || csstle_hp_num_int == 58 || csstle_hp_num_int == 96 || csstle_hp_num_int == 134)
        {
            invasion_castle_hp_plus = 1300;
        }
        else if (csstle_hp_num_int == 21 || csstle_hp_num_int == 59 || csstle_hp_num_int == 97 || csstle_hp_num_int == 135)
        {
            invasion_castle_hp_plus = 1523;
        }
        else if (csstle_hp_num_int == 22 || csstle_hp_num_int == 60 || csstle_hp_num_int == 98 || csstle_hp_num_int == 136)
        {
            invasion_castle_hp_plus = 1652;
        }
        else if (csstle_hp_num_int == 23 || csstle_hp_num_int == 61 || csstle_hp_num_int == 99 || csstle_hp_num_int == 137)
        {
            invasion_castle_hp_plus = 1787;
        }
        else if (csstle_hp_num_int == 24 || csstle_hp_num_int == 62 || csstle_hp_num_int == 100 || csstle_hp_num_int == 138)
        {
            invasion_castle_hp_plus = 1928;
        }
        else if (csstle_hp_num_int == 25 || csstle_hp_num_int == 63 || csstle_hp_num_int == 101 || csstle_hp_num_int == 139)
        {
            invasion_castle_hp_plus = 2075;
        }
        else if (csstle_hp_num_int == 26 || csstle_hp_num_int == 64 || csstle_hp_num_int == 102 || csstle_hp_num_int == 140)
        {
            invasion_castle_hp_plus = 2428;
        }
        else if (csstle_hp_num_int == 27 || csstle_hp_num_int == 65 || csstle_hp_num_int == 103 || csstle_hp_num_int == 141)
        {
            invasion_castle_hp_plus = 2587;
        }
        else if (csstle_hp_num_int == 28 || csstle_hp_num_int == 66 || csstle_hp_num_int == 104 || csstle_hp_num_int == 142)
        {
            invasion_castle_hp_plus = 2752;
        }
        else if (csstle_hp_num_int == 29 || csstle_hp_num_int == 67 || csstle_hp_num_int == 105 || csstle_hp_num_int == 143)
        {
            invasion_castle_hp_plus = 2923;
        }
        else if (csstle_hp_num_int == 30 || csstle_hp_num_int == 68 || csstle_hp_num_int == 106 || csstle_hp_num_int == 144)
        {
            invasion_castle_hp_plus = 3100;
        }
        else if (csstle_hp_num_int == 31 || csstle_hp_num_int == 69 || csstle_hp_num_int == 107 || csstle_hp_num_int == 145)
        {
            invasion_castle_hp_plus = 3583;
        }
        else if (csstle_hp_num_int == 32 || csstle_hp_num_int == 70 || csstle_hp_num_int == 108 || csstle_hp_num_int == 146)
        {
            invasion_castle_hp_plus = 3772;
        }
        else if (csstle_hp_num_int == 33 || csstle_hp_num_int == 71 || csstle_hp_num_int == 109 || csstle_hp_num_int == 147)
        {
            invasion_castle_hp_plus = 3967;
        }
        else if (csstle_hp_num_int == 34 || csstle_hp_num_int == 72 || csstle_hp_num_int == 110 || csstle_hp_num_int == 148)
        {
            invasion_castle_hp_plus = 4168;
        }
        else if (csstle_hp_num_int == 35 || csstle_hp_num_int == 73 || csstle_hp_num_int == 111 || csstle_hp_num_int == 149)
        {
            invasion_castle_hp_plus = 4975;
        }
        else if (csstle_hp_num_int == 36 || csstle_hp_num_int == 74 || csstle_hp_num_int == 112 || csstle_hp_num_int == 150)
        {
            invasion_castle_hp_plus = 5188;
        }
        else if (csstle_hp_num_int == 37 || csstle_hp_num_int == 75 || csstle_hp_num_int == 113 || csstle_hp_num_int == 151)
        {
            invasion_castle_hp_plus = 5407;
        }
        else if (csstle_hp_num_int == 38 || csstle_hp_num_int == 76 || csstle_hp_num_int == 114 || csstle_hp_num_int == 152)
        {
            // Largest increment, for the last castle of each map. The branches check equality
            // only, so their order has no effect on the result.
            invasion_castle_hp_plus = 5632;
        }

    }


}
