/*
 * Turns a tap on an invasion stage or tower button into popup state. The string argument names
 * stage "1" to "152" or tower "a", "b" or "c". The block for the current chk_invasion_map_num (1
 * to 4, 38 stages each) loads that stage's reward amount, stage kind, HP level and monster index
 * into fields shared across the partial class. Each map block then formats the reward label,
 * records the choice in castle_select_string and derives castle_invasion_hp_max with its own
 * formula. A later pass over castle_select_string picks the monster, mana, tower or plain popup
 * layout. invasion_pop opens only for the next uncleared stage, or for a tower whose clear count
 * is reached.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class invasion_script : MonoBehaviour {
    /// <summary>
    /// Nothing is returned; results land in fields such as castle_select_num, select_pop_gold,
    /// csstle_hp_num_int, monster_new_get_number and chk_tower_battle. what is matched only by
    /// string equality, so "01" or " 1" match no stage. An unmatched value leaves the stage fields
    /// as they were, yet the tail of the current map block still runs and copies what into
    /// castle_select_string.
    /// </summary>
    public void castle_click(string what)
    {
        // Zeroed first and on every call, before any gate, so even a tap on a locked or already
        // cleared stage resets this static counter.
        game_manager_script.sleep_chk_count = 0f;
        // Hidden on every tap, whichever stage was chosen and whether or not the popup opens.
        invasion_skill_chk_obj.SetActive(false);

        // Both sounds play before any stage check, so taps that open nothing still give audio
        // feedback.
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();


        //성1
        if (chk_invasion_map_num == 1)
        {
            // Stage 1 is the first gold stage. castle_select_num separates the stage kinds this
            // method sets: 0 on every monster stage, 1 on every mana stage, and 2 to 5 on gold
            // stages. On map 1, stages 1, 3, 5 and 6 use the fixed values 2, 4, 3 and 5. Gold
            // stages from 8 on roll the value at random.
            if (what == "1")
            {
                // On map 1 the field suffix equals the stage number, so stage 1 reads
                // castle_1_1_gold and stage 35 reads castle_1_35_gold.
                select_pop_gold = castle_1_1_gold;
                // The value 2 for stage 1 is fixed rather than rolled, so the first gold stage
                // always stores 2.
                castle_select_num = 2;

                // In every stage branch csstle_hp_num_int equals the stage number. It is the n
                // that the map's HP formula at the end of the block raises to powers, so
                // renumbering a stage changes its enemy HP.
                csstle_hp_num_int = 1;
                

                // Popup gate used by every stage: it opens only when invasion_clear_int equals the
                // stage number minus one, that is, when this is the next stage to clear. With
                // invasion_clear_int at 0 only stage 1 opens. Stage 1 stays shut once the count
                // reaches 1, and stage 3 stays shut until it reaches 2. The method never
                // deactivates invasion_pop, so a failed gate leaves it as it was.
                if (game_manager_script.invasion_clear_int == 0)
                {
                    invasion_pop.SetActive(true);
                }
            }
            else if (what == "2")
            {
                // Monster stage: castle_select_num is 0 and select_pop_gold is not assigned. The
                // gold label formatted at the end of the block therefore shows whatever
                // select_pop_gold held from an earlier tap.
                castle_select_num = 0;

                //적의 체력 설정
                csstle_hp_num_int = 2;

                // monster_new_get_number is the index later used for sprite_img and for
                // monster_name_set. It rises by one from each monster stage to the next, from 4
                // here up to 39 at stage 152, so it must stay inside the sprite array's bounds.
                monster_new_get_number = 4;

                if (game_manager_script.invasion_clear_int == 1)
                {
                    invasion_pop.SetActive(true);
                }

            }

            else if (what == "3")
            {

                // Gold stage with the fixed kind 4; as on stage 1, the reward field is named after
                // the stage number.
                select_pop_gold = castle_1_3_gold;
                castle_select_num = 4;

                csstle_hp_num_int = 3;

                


                if (game_manager_script.invasion_clear_int == 2)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "4")
            {
                // Second monster stage; its index 5 follows stage 2's index 4.
                castle_select_num = 0;

                csstle_hp_num_int = 4;

                monster_new_get_number = 5;

                if (game_manager_script.invasion_clear_int == 3)
                {
                    invasion_pop.SetActive(true);
                }

            }

            else if (what == "5")
            {

                select_pop_gold = castle_1_5_gold;
                // Fixed kind 3 on stage 5. Across stages 1, 3, 5 and 6, each of the four gold
                // kinds appears exactly once.
                castle_select_num = 3;

                csstle_hp_num_int = 5;

                if (game_manager_script.invasion_clear_int == 4)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "6")
            {

                select_pop_gold = castle_1_6_gold;
                // Stage 6 holds the last fixed gold kind; every later gold stage in this method
                // rolls its kind.
                castle_select_num = 5;

                csstle_hp_num_int = 6;

                if (game_manager_script.invasion_clear_int == 5)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "7")
            {
                // Monster stage with index 6. Its stage string also appears in the monster list
                // checked after the map blocks, and that list is what shows the monster panel.
                castle_select_num = 0;

                csstle_hp_num_int = 7;

                monster_new_get_number = 6;

                if (game_manager_script.invasion_clear_int == 6)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "8")
            {

                select_pop_gold = castle_1_8_gold;
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so this
                // yields 2, 3, 4 or 5. The roll happens on every tap, so tapping stage 8 twice can
                // store two different kinds.
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 8;

                if (game_manager_script.invasion_clear_int == 7)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "9")
            {

                select_pop_gold = castle_1_9_gold;
                // Stage 9 rolls independently of stage 8; nothing stops two consecutive gold
                // stages from getting the same kind.
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 9;

                if (game_manager_script.invasion_clear_int == 8)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "10")
            {
                // Monster stage with index 7. On map 1, monster stages are two to four stages
                // apart.
                castle_select_num = 0;

                csstle_hp_num_int = 10;

                monster_new_get_number = 7;

                if (game_manager_script.invasion_clear_int == 9)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "11")
            {

                select_pop_gold = castle_1_11_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 11;

                if (game_manager_script.invasion_clear_int == 10)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "12")
            {

                select_pop_gold = castle_1_12_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 12;

                if (game_manager_script.invasion_clear_int == 11)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "13")
            {

                select_pop_gold = castle_1_13_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 13;

                if (game_manager_script.invasion_clear_int == 12)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "14")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 14;

                monster_new_get_number = 8;

                if (game_manager_script.invasion_clear_int == 13)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "15")
            {

                // First mana stage: select_pop_gold is loaded from castle_1_15_mana, so the same
                // field and the same gold formatting call carry the mana amount, and
                // castle_select_num is fixed at 1. Stage 15 is also listed in the mana check after
                // the map blocks, which swaps in the mana icon.
                select_pop_gold = castle_1_15_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 15;

                if (game_manager_script.invasion_clear_int == 14)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "16")
            {

                select_pop_gold = castle_1_16_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 16;

                if (game_manager_script.invasion_clear_int == 15)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "17")
            {

                select_pop_gold = castle_1_17_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 17;

                if (game_manager_script.invasion_clear_int == 16)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "18")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 18;

                monster_new_get_number = 9;

                if (game_manager_script.invasion_clear_int == 17)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "19")
            {

                select_pop_gold = castle_1_19_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 19;

                if (game_manager_script.invasion_clear_int == 18)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "20")
            {

                // Mana stage with castle_1_20_mana. The mana stages on map 1 are 15, 20, 25, 31
                // and 37.
                select_pop_gold = castle_1_20_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 20;

                if (game_manager_script.invasion_clear_int == 19)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "21")
            {

                select_pop_gold = castle_1_21_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 21;

                if (game_manager_script.invasion_clear_int == 20)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "22")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 22;

                monster_new_get_number = 10;

                if (game_manager_script.invasion_clear_int == 21)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "23")
            {

                select_pop_gold = castle_1_23_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 23;

                if (game_manager_script.invasion_clear_int == 22)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "24")
            {

                select_pop_gold = castle_1_24_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 24;

                if (game_manager_script.invasion_clear_int == 23)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "25")
            {

                // Mana stage 25 reads castle_1_25_mana and, like the other mana stages, fixes the
                // kind at 1 instead of rolling.
                select_pop_gold = castle_1_25_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 25;

                if (game_manager_script.invasion_clear_int == 24)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "26")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 26;

                monster_new_get_number = 11;

                if (game_manager_script.invasion_clear_int == 25)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "27")
            {

                select_pop_gold = castle_1_27_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 27;

                if (game_manager_script.invasion_clear_int == 26)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "28")
            {

                select_pop_gold = castle_1_28_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 28;

                if (game_manager_script.invasion_clear_int == 27)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "29")
            {

                select_pop_gold = castle_1_29_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 29;

                if (game_manager_script.invasion_clear_int == 28)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "30")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 30;

                monster_new_get_number = 12;

                if (game_manager_script.invasion_clear_int == 29)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "31")
            {

                select_pop_gold = castle_1_31_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 31;

                if (game_manager_script.invasion_clear_int == 30)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "32")
            {

                select_pop_gold = castle_1_32_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 32;

                if (game_manager_script.invasion_clear_int == 31)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "33")
            {

                select_pop_gold = castle_1_33_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 33;

                if (game_manager_script.invasion_clear_int == 32)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "34")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 34;

                monster_new_get_number = 13;

                if (game_manager_script.invasion_clear_int == 33)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "35")
            {

                select_pop_gold = castle_1_35_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 35;

                if (game_manager_script.invasion_clear_int == 34)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "36")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 36;

                monster_new_get_number = 14;

                if (game_manager_script.invasion_clear_int == 35)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "37")
            {

                // Stage 37 is map 1's last mana stage; its string is the fifth map 1 entry in the
                // mana list below.
                select_pop_gold = castle_1_37_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 37;

                if (game_manager_script.invasion_clear_int == 36)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "38")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 38;
                // Stage 38 closes map 1 with monster index 15. An invasion_clear_int of 38 is the
                // value that both stage 39's gate and tower "a"'s threshold test for.
                monster_new_get_number = 15;

                if (game_manager_script.invasion_clear_int == 37)
                {
                    invasion_pop.SetActive(true);
                }
            }

            // The label text is read from the static game_manager_script.number_string straight
            // after number_string_change_gold is called on the singleton, so these two lines must
            // stay together and in this order. The decimal cast applies to select_pop_gold, which
            // on a monster stage still holds an earlier value.
            game_manager_script.game_manager_script_singleton.number_string_change_gold((decimal)select_pop_gold);
            invasion_pop_gold_text.text = game_manager_script.number_string;

            // Only the map blocks write castle_select_string. The layout checks below read it
            // rather than what, so if chk_invasion_map_num matches no block, they see the string
            // from an earlier tap.
            castle_select_string = what;
            
            // Map 1 HP is 300 + 60*n*n*(1.3*n) + n^4, where the 1.3m literal makes the middle term
            // decimal. For n = 2: 60*4*2.6 = 624, n^4 = 16, total 940. For n = 38: 86,640 * 49.4 =
            // 4,280,016, plus 2,085,136, plus 300, gives 6,365,452.
            castle_invasion_hp_max = 300 + 60 * csstle_hp_num_int * csstle_hp_num_int * (csstle_hp_num_int * 1.3m) + csstle_hp_num_int * csstle_hp_num_int * csstle_hp_num_int * csstle_hp_num_int;
        }

        //성2
        if (chk_invasion_map_num == 2)
        {
            // Map 2 covers stages 39 to 76, and its reward fields use the local index, stage minus
            // 38. Stage 39 reads castle_2_1_gold and stage 41 reads castle_2_3_gold. Every gold
            // stage here rolls its kind between 2 and 5.
            if (what == "39")
            {
                select_pop_gold = castle_2_1_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 39;

                // Stage 39 opens only at invasion_clear_int 38, so all of map 1 must be cleared
                // first. Unlike stages 77 and 115, this stage has no player level check.
                if (game_manager_script.invasion_clear_int == 38)
                {
                    invasion_pop.SetActive(true);
                }
            }
            else if (what == "40")
            {
                // Stage 40 reads castle_2_2_gold, since 40 - 38 = 2.
                select_pop_gold = castle_2_2_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 40;

                if (game_manager_script.invasion_clear_int == 39)
                {
                    invasion_pop.SetActive(true);
                }
            }
            
            else if (what == "41")
            {
                select_pop_gold = castle_2_3_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 41;

                if (game_manager_script.invasion_clear_int == 40)
                {
                    invasion_pop.SetActive(true);
                }
            }
            else if (what == "42")
            {
                select_pop_gold = castle_2_4_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 42;

                if (game_manager_script.invasion_clear_int == 41)
                {
                    invasion_pop.SetActive(true);
                }
            }


            else if (what == "43")
            {
                // Monster stage 43 (local position 5) continues the monster index at 16, one past
                // stage 38's 15; the index runs across maps rather than restarting per map.
                castle_select_num = 0;

                csstle_hp_num_int = 43;

                monster_new_get_number = 16;

                if (game_manager_script.invasion_clear_int == 42)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "44")
            {

                select_pop_gold = castle_2_6_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 44;

                if (game_manager_script.invasion_clear_int == 43)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "45")
            {

                // Mana stage 45 reads castle_2_7_mana, since 45 - 38 = 7.
                select_pop_gold = castle_2_7_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 45;

                if (game_manager_script.invasion_clear_int == 44)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "46")
            {

                select_pop_gold = castle_2_8_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 46;

                if (game_manager_script.invasion_clear_int == 45)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "47")
            {

                select_pop_gold = castle_2_9_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 47;

                if (game_manager_script.invasion_clear_int == 46)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "48")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 48;

                monster_new_get_number = 17;

                if (game_manager_script.invasion_clear_int == 47)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "49")
            {

                select_pop_gold = castle_2_11_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 49;

                if (game_manager_script.invasion_clear_int == 48)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "50")
            {

                select_pop_gold = castle_2_12_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 50;

                if (game_manager_script.invasion_clear_int == 49)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "51")
            {

                select_pop_gold = castle_2_13_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 51;

                if (game_manager_script.invasion_clear_int == 50)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "52")
            {
                select_pop_gold = castle_2_14_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 52;

                if (game_manager_script.invasion_clear_int == 51)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "53")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 53;

                monster_new_get_number = 18;

                if (game_manager_script.invasion_clear_int == 52)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "54")
            {

                select_pop_gold = castle_2_16_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 54;

                if (game_manager_script.invasion_clear_int == 53)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "55")
            {
                select_pop_gold = castle_2_17_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 55;

                if (game_manager_script.invasion_clear_int == 54)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "56")
            {

                select_pop_gold = castle_2_18_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 56;

                if (game_manager_script.invasion_clear_int == 55)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "57")
            {

                select_pop_gold = castle_2_19_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 57;

                if (game_manager_script.invasion_clear_int == 56)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "58")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 58;

                monster_new_get_number = 19;

                if (game_manager_script.invasion_clear_int == 57)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "59")
            {

                select_pop_gold = castle_2_21_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 59;

                if (game_manager_script.invasion_clear_int == 58)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "60")
            {

                select_pop_gold = castle_2_22_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 60;

                if (game_manager_script.invasion_clear_int == 59)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "61")
            {

                select_pop_gold = castle_2_23_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 61;

                if (game_manager_script.invasion_clear_int == 60)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "62")
            {
                // Mana stage 62 reads castle_2_24_mana (62 - 38 = 24).
                select_pop_gold = castle_2_24_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 62;

                if (game_manager_script.invasion_clear_int == 61)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "63")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 63;

                monster_new_get_number = 20;

                if (game_manager_script.invasion_clear_int == 62)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "64")
            {

                select_pop_gold = castle_2_26_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 64;

                if (game_manager_script.invasion_clear_int == 63)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "65")
            {

                select_pop_gold = castle_2_27_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 65;

                if (game_manager_script.invasion_clear_int == 64)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "66")
            {

                select_pop_gold = castle_2_28_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 66;

                if (game_manager_script.invasion_clear_int == 65)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "67")
            {

                select_pop_gold = castle_2_29_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 67;

                if (game_manager_script.invasion_clear_int == 66)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "68")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 68;

                monster_new_get_number = 21;

                if (game_manager_script.invasion_clear_int == 67)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "69")
            {

                select_pop_gold = castle_2_31_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 69;

                if (game_manager_script.invasion_clear_int == 68)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "70")
            {

                select_pop_gold = castle_2_32_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 70;

                if (game_manager_script.invasion_clear_int == 69)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "71")
            {

                select_pop_gold = castle_2_33_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 71;

                if (game_manager_script.invasion_clear_int == 70)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "72")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 72;

                monster_new_get_number = 22;

                if (game_manager_script.invasion_clear_int == 71)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "73")
            {

                select_pop_gold = castle_2_35_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 73;

                if (game_manager_script.invasion_clear_int == 72)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "74")
            {

                select_pop_gold = castle_2_36_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 74;

                if (game_manager_script.invasion_clear_int == 73)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "75")
            {
                // Stage 75 reads castle_2_37_mana, the last mana stage of map 2.
                select_pop_gold = castle_2_37_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 75;

                if (game_manager_script.invasion_clear_int == 74)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "76")
            {
                // Stage 76 closes map 2 with monster index 23. An invasion_clear_int of 76 is what
                // stage 77 and tower "b" test for.
                castle_select_num = 0;

                csstle_hp_num_int = 76;

                monster_new_get_number = 23;

                if (game_manager_script.invasion_clear_int == 75)
                {
                    invasion_pop.SetActive(true);
                }
            }

            // Same formatting pair as on map 1, kept in the same order.
            game_manager_script.game_manager_script_singleton.number_string_change_gold((decimal)select_pop_gold);
            invasion_pop_gold_text.text = game_manager_script.number_string;

            castle_select_string = what;
            

            // The call sits just before the formula that reads invasion_castle_hp_plus, so
            // whatever it changes is in place when castle_invasion_hp_max is computed. Map 1 does
            // not make this call, and its formula does not use that field.
            invasion_castle_hp_plus_set();
            // Map 2 HP is (520 + 2 * invasion_castle_hp_plus) * n * n * (0.1 * n), with the base
            // cast to decimal before multiplying. For n = 39: 1521 * 3.9 = 5931.9. With
            // invasion_castle_hp_plus at 10 the base is 540, giving 3,203,226.
            castle_invasion_hp_max = (decimal)(520 + (invasion_castle_hp_plus * 2)) * (csstle_hp_num_int * csstle_hp_num_int * (csstle_hp_num_int * 0.1m));
        }

        //성3
        if (chk_invasion_map_num == 3)
        {
            // Map 3 covers stages 77 to 114 with local index stage minus 76, so stage 77 reads
            // castle_3_1_gold and stage 80 reads castle_3_4_gold.
            if (what == "77")
            {
                select_pop_gold = castle_3_1_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 77;

                if (game_manager_script.invasion_clear_int == 76)
                {
                    // Stage 77 adds a level gate on top of the clear check. With
                    // invasion_clear_int at 76, the popup opens at player_lv 150 or more;
                    // otherwise player_lv_no_pop_open(1) is called instead. If the clear count
                    // does not match, neither happens.
                    if (game_manager_script.player_lv >= 150)
                    {
                        invasion_pop.SetActive(true);
                    }
                    else
                    {
                        player_lv_no_pop_open(1);
                    }
                }
            }
            else if (what == "78")
            {
                // From stage 78 on, the map 3 gates check only invasion_clear_int; the level
                // requirement applies to stage 77 alone.
                select_pop_gold = castle_3_2_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 78;

                if (game_manager_script.invasion_clear_int == 77)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "79")
            {
                select_pop_gold = castle_3_3_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 79;

                if (game_manager_script.invasion_clear_int == 78)
                {
                    invasion_pop.SetActive(true);
                }
            }
            else if (what == "80")
            {

                select_pop_gold = castle_3_4_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 80;

                if (game_manager_script.invasion_clear_int == 79)
                {
                    invasion_pop.SetActive(true);
                }
            }


            else if (what == "81")
            {
                // Monster stage 81 continues at index 24. Map 3's monster stages sit at local
                // positions 5, 10, 15, 20, 25, 30, 34 and 38, the same as on map 2.
                castle_select_num = 0;

                csstle_hp_num_int = 81;

                monster_new_get_number = 24;

                if (game_manager_script.invasion_clear_int == 80)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "82")
            {

                select_pop_gold = castle_3_6_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 82;

                if (game_manager_script.invasion_clear_int == 81)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "83")
            {

                // Mana stage 83 reads castle_3_7_mana (83 - 76 = 7). Map 3's mana stages sit at
                // local positions 7, 16, 24, 31 and 37, just as on map 2.
                select_pop_gold = castle_3_7_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 83;

                if (game_manager_script.invasion_clear_int == 82)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "84")
            {

                select_pop_gold = castle_3_8_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 84;

                if (game_manager_script.invasion_clear_int == 83)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "85")
            {

                select_pop_gold = castle_3_9_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 85;

                if (game_manager_script.invasion_clear_int == 84)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "86")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 86;

                monster_new_get_number = 25;

                if (game_manager_script.invasion_clear_int == 85)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "87")
            {

                select_pop_gold = castle_3_11_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 87;

                if (game_manager_script.invasion_clear_int == 86)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "88")
            {

                select_pop_gold = castle_3_12_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 88;

                if (game_manager_script.invasion_clear_int == 87)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "89")
            {

                select_pop_gold = castle_3_13_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 89;

                if (game_manager_script.invasion_clear_int == 88)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "90")
            {
                select_pop_gold = castle_3_14_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 90;

                if (game_manager_script.invasion_clear_int == 89)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "91")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 91;

                monster_new_get_number = 26;

                if (game_manager_script.invasion_clear_int == 90)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "92")
            {

                // Stage 92 reads castle_3_16_mana, local position 16.
                select_pop_gold = castle_3_16_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 92;

                if (game_manager_script.invasion_clear_int == 91)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "93")
            {

                select_pop_gold = castle_3_17_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 93;

                if (game_manager_script.invasion_clear_int == 92)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "94")
            {

                select_pop_gold = castle_3_18_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 94;

                if (game_manager_script.invasion_clear_int == 93)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "95")
            {

                select_pop_gold = castle_3_19_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 95;

                if (game_manager_script.invasion_clear_int == 94)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "96")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 96;

                monster_new_get_number = 27;

                if (game_manager_script.invasion_clear_int == 95)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "97")
            {

                select_pop_gold = castle_3_21_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 97;

                if (game_manager_script.invasion_clear_int == 96)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "98")
            {

                select_pop_gold = castle_3_22_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 98;

                if (game_manager_script.invasion_clear_int == 97)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "99")
            {

                select_pop_gold = castle_3_23_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 99;

                if (game_manager_script.invasion_clear_int == 98)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "100")
            {
                // Stage 100 is a mana stage reading castle_3_24_mana; its string also appears in
                // the mana list below.
                select_pop_gold = castle_3_24_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 100;

                if (game_manager_script.invasion_clear_int == 99)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "101")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 101;

                monster_new_get_number = 28;

                if (game_manager_script.invasion_clear_int == 100)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "102")
            {

                select_pop_gold = castle_3_26_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 102;

                if (game_manager_script.invasion_clear_int == 101)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "103")
            {

                select_pop_gold = castle_3_27_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 103;

                if (game_manager_script.invasion_clear_int == 102)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "104")
            {

                select_pop_gold = castle_3_28_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 104;

                if (game_manager_script.invasion_clear_int == 103)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "105")
            {

                select_pop_gold = castle_3_29_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 105;

                if (game_manager_script.invasion_clear_int == 104)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "106")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 106;

                monster_new_get_number = 29;

                if (game_manager_script.invasion_clear_int == 105)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "107")
            {

                select_pop_gold = castle_3_31_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 107;

                if (game_manager_script.invasion_clear_int == 106)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "108")
            {

                select_pop_gold = castle_3_32_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 108;

                if (game_manager_script.invasion_clear_int == 107)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "109")
            {

                select_pop_gold = castle_3_33_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 109;

                if (game_manager_script.invasion_clear_int == 108)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "110")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 110;

                monster_new_get_number = 30;

                if (game_manager_script.invasion_clear_int == 109)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "111")
            {

                select_pop_gold = castle_3_35_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 111;

                if (game_manager_script.invasion_clear_int == 110)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "112")
            {

                select_pop_gold = castle_3_36_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 112;

                if (game_manager_script.invasion_clear_int == 111)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "113")
            {

                select_pop_gold = castle_3_37_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 113;

                if (game_manager_script.invasion_clear_int == 112)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "114")
            {
                // Stage 114 closes map 3 with monster index 31. An invasion_clear_int of 114 is
                // what stage 115 and tower "c" test for.
                castle_select_num = 0;

                csstle_hp_num_int = 114;

                monster_new_get_number = 31;

                if (game_manager_script.invasion_clear_int == 113)
                {
                    invasion_pop.SetActive(true);
                }
            }

            // Same formatting pair as on the earlier maps.
            game_manager_script.game_manager_script_singleton.number_string_change_gold((decimal)select_pop_gold);
            invasion_pop_gold_text.text = game_manager_script.number_string;

            castle_select_string = what;

            invasion_castle_hp_plus_set();
            // Map 3 HP is (900 + 3 * invasion_castle_hp_plus) * n^3 * (0.018 * n). For n = 77:
            // 77^3 = 456,533 and 77 * 0.018 = 1.386, so the second factor is 632,754.738. With
            // invasion_castle_hp_plus at 0, that gives 569,479,264.2.
            castle_invasion_hp_max = (decimal)(900 + (invasion_castle_hp_plus * 3)) * (csstle_hp_num_int * csstle_hp_num_int * csstle_hp_num_int * (csstle_hp_num_int * 0.018m));
        }

        //성4
        if (chk_invasion_map_num == 4)
        {
            // Map 4 covers stages 115 to 152 with local index stage minus 114, so stage 115 reads
            // castle_4_1_gold and stage 118 reads castle_4_4_gold.
            if (what == "115")
            {
                select_pop_gold = castle_4_1_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 115;

                if (game_manager_script.invasion_clear_int == 114)
                {
                    // Same shape as stage 77's gate, but at player_lv 350; it passes 2 to
                    // player_lv_no_pop_open when the level is short.
                    if (game_manager_script.player_lv >= 350)
                    {
                        invasion_pop.SetActive(true);
                    }
                    else
                    {
                        player_lv_no_pop_open(2);
                    }
                }
            }
            else if (what == "116")
            {
                // As on map 3, only the first stage carries the level check; stage 116 onward
                // tests invasion_clear_int alone.
                select_pop_gold = castle_4_2_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 116;

                if (game_manager_script.invasion_clear_int == 115)
                {
                    invasion_pop.SetActive(true);
                }
            }
            else if (what == "117")
            {
                select_pop_gold = castle_4_3_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 117;

                if (game_manager_script.invasion_clear_int == 116)
                {
                    invasion_pop.SetActive(true);
                }
            }
            else if (what == "118")
            {
                select_pop_gold = castle_4_4_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 118;

                if (game_manager_script.invasion_clear_int == 117)
                {
                    invasion_pop.SetActive(true);
                }
            }


            else if (what == "119")
            {
                // Monster stage 119 continues at index 32. Map 4's monster and mana stages sit at
                // the same local positions as on maps 2 and 3.
                castle_select_num = 0;

                csstle_hp_num_int = 119;

                monster_new_get_number = 32;

                if (game_manager_script.invasion_clear_int == 118)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "120")
            {

                select_pop_gold = castle_4_6_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 120;

                if (game_manager_script.invasion_clear_int == 119)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "121")
            {

                select_pop_gold = castle_4_7_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 121;

                if (game_manager_script.invasion_clear_int == 120)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "122")
            {

                select_pop_gold = castle_4_8_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 122;

                if (game_manager_script.invasion_clear_int == 121)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "123")
            {

                select_pop_gold = castle_4_9_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 123;

                if (game_manager_script.invasion_clear_int == 122)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "124")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 124;

                monster_new_get_number = 33;

                if (game_manager_script.invasion_clear_int == 123)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "125")
            {

                select_pop_gold = castle_4_11_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 125;

                if (game_manager_script.invasion_clear_int == 124)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "126")
            {

                select_pop_gold = castle_4_12_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 126;

                if (game_manager_script.invasion_clear_int == 125)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "127")
            {

                select_pop_gold = castle_4_13_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 127;

                if (game_manager_script.invasion_clear_int == 126)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "128")
            {
                select_pop_gold = castle_4_14_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 128;

                if (game_manager_script.invasion_clear_int == 127)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "129")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 129;

                monster_new_get_number = 34;

                if (game_manager_script.invasion_clear_int == 128)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "130")
            {

                // Stage 130 reads castle_4_16_mana, local position 16.
                select_pop_gold = castle_4_16_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 130;

                if (game_manager_script.invasion_clear_int == 129)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "131")
            {

                select_pop_gold = castle_4_17_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 131;

                if (game_manager_script.invasion_clear_int == 130)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "132")
            {

                select_pop_gold = castle_4_18_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 132;

                if (game_manager_script.invasion_clear_int == 131)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "133")
            {

                select_pop_gold = castle_4_19_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 133;

                if (game_manager_script.invasion_clear_int == 132)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "134")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 134;

                monster_new_get_number = 35;

                if (game_manager_script.invasion_clear_int == 133)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "135")
            {

                select_pop_gold = castle_4_21_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 135;

                if (game_manager_script.invasion_clear_int == 134)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "136")
            {

                select_pop_gold = castle_4_22_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 136;

                if (game_manager_script.invasion_clear_int == 135)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "137")
            {

                select_pop_gold = castle_4_23_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 137;

                if (game_manager_script.invasion_clear_int == 136)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "138")
            {
                // Stage 138 reads castle_4_24_mana, local position 24.
                select_pop_gold = castle_4_24_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 138;

                if (game_manager_script.invasion_clear_int == 137)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "139")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 139;

                monster_new_get_number = 36;

                if (game_manager_script.invasion_clear_int == 138)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "140")
            {

                select_pop_gold = castle_4_26_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 140;

                if (game_manager_script.invasion_clear_int == 139)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "141")
            {

                select_pop_gold = castle_4_27_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 141;

                if (game_manager_script.invasion_clear_int == 140)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "142")
            {

                select_pop_gold = castle_4_28_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 142;

                if (game_manager_script.invasion_clear_int == 141)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "143")
            {

                select_pop_gold = castle_4_29_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 143;

                if (game_manager_script.invasion_clear_int == 142)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "144")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 144;

                monster_new_get_number = 37;

                if (game_manager_script.invasion_clear_int == 143)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "145")
            {

                select_pop_gold = castle_4_31_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 145;

                if (game_manager_script.invasion_clear_int == 144)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "146")
            {

                select_pop_gold = castle_4_32_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 146;

                if (game_manager_script.invasion_clear_int == 145)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "147")
            {

                select_pop_gold = castle_4_33_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 147;

                if (game_manager_script.invasion_clear_int == 146)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "148")
            {
                castle_select_num = 0;

                csstle_hp_num_int = 148;

                monster_new_get_number = 38;

                if (game_manager_script.invasion_clear_int == 147)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "149")
            {

                select_pop_gold = castle_4_35_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 149;

                if (game_manager_script.invasion_clear_int == 148)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "150")
            {

                select_pop_gold = castle_4_36_gold;
                castle_select_num = UnityEngine.Random.Range(2, 6);

                csstle_hp_num_int = 150;

                if (game_manager_script.invasion_clear_int == 149)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "151")
            {

                // Stage 151 is the last mana stage in the method, reading castle_4_37_mana.
                select_pop_gold = castle_4_37_mana;
                castle_select_num = 1;

                csstle_hp_num_int = 151;

                if (game_manager_script.invasion_clear_int == 150)
                {
                    invasion_pop.SetActive(true);
                }
            }

            else if (what == "152")
            {
                // Stage 152, the last stage, uses the highest monster index, 39.
                castle_select_num = 0;

                csstle_hp_num_int = 152;

                monster_new_get_number = 39;

                if (game_manager_script.invasion_clear_int == 151)
                {
                    invasion_pop.SetActive(true);
                }
            }

            game_manager_script.game_manager_script_singleton.number_string_change_gold((decimal)select_pop_gold);
            invasion_pop_gold_text.text = game_manager_script.number_string;

            castle_select_string = what;

            // Map 4 also runs invasion_castle_hp_plus_set first. Its weight in the formula is 8,
            // against 2 on map 2 and 3 on map 3.
            invasion_castle_hp_plus_set();
            // Map 4 HP is (1650 + 8 * invasion_castle_hp_plus) * n^4, with n^4 multiplied out in
            // csstle_hp_num_int's own type before the decimal multiply. For n = 115: n^2 = 13,225
            // and n^4 = 174,900,625, so with invasion_castle_hp_plus at 0 the result is
            // 288,586,031,250.
            castle_invasion_hp_max = (decimal)(1650 + (invasion_castle_hp_plus * 8)) * (csstle_hp_num_int * csstle_hp_num_int * csstle_hp_num_int * csstle_hp_num_int);
        }


        // MonoBehaviour.print writes the value to the Unity console on every tap. When no map
        // block ran, it logs the value left from before.
        print(castle_invasion_hp_max);

        


        // Cleared before the layout choice, so that only the tower branch below can leave it true.
        chk_tower_battle = false;

        // Monster layout: these 36 strings are exactly the stages whose branch sets
        // castle_select_num to 0 and a monster index, 12 on map 1 and 8 on each later map. Adding
        // or moving a monster stage means changing both places; otherwise the panel shows the
        // monster_new_get_number left by another stage.
        if (castle_select_string == "2" || castle_select_string == "4" || castle_select_string == "7" || castle_select_string == "10" || castle_select_string == "14" ||
        castle_select_string == "18" || castle_select_string == "22" || castle_select_string == "26" || castle_select_string == "30" ||
          castle_select_string == "34" || castle_select_string == "36" || castle_select_string == "38" ||
          castle_select_string == "43" || castle_select_string == "48" || castle_select_string == "53" || castle_select_string == "58" || castle_select_string == "63" ||
          castle_select_string == "68" || castle_select_string == "72" || castle_select_string == "76" ||
          castle_select_string == "81" || castle_select_string == "86" || castle_select_string == "91" || castle_select_string == "96" || castle_select_string == "101" ||
          castle_select_string == "106" || castle_select_string == "110" || castle_select_string == "114" ||
          castle_select_string == "119" || castle_select_string == "124" || castle_select_string == "129" || castle_select_string == "134" || castle_select_string == "139" ||
          castle_select_string == "144" || castle_select_string == "148" || castle_select_string == "152")
        {
            // Shows the monster panel and hides the mana icon and the tower panel.
            pop_monster_obj.SetActive(true);
            invasion_pop_mana_icon_obj.SetActive(false);

            tower_pop_obj.SetActive(false);
            // The thumbnail is picked by monster_new_get_number, which the branch above just set,
            // so this must run after the map blocks.
            pop_monster_thum_Image.sprite = monster_thum_sprite_script.sprite_img[monster_new_get_number];

            // monster_name_set is called first, and the label then reads the static
            // text_script.select_monster_name, so these two steps must stay in this order.
            text_script.text_script_singlton.monster_name_set(monster_new_get_number);
            pop_monster_name_text.text = text_script.select_monster_name;
            // Title image index 1 marks monster stages. The plain branch sets index 0, while the
            // mana and tower branches leave the title as it was.
            invasion_top_title_Image.sprite = invasion_top_title_sprite_script.sprite_img[1];
        }
        
        else if (castle_select_string == "15" || castle_select_string == "20" || castle_select_string == "25" || castle_select_string == "31" || castle_select_string == "37" ||
                 castle_select_string == "45" || castle_select_string == "54" || castle_select_string == "62" || castle_select_string == "69" || castle_select_string == "75" ||
                 castle_select_string == "83" || castle_select_string == "92" || castle_select_string == "100" || castle_select_string == "107" || castle_select_string == "113" ||
                 castle_select_string == "121" || castle_select_string == "130" || castle_select_string == "138" || castle_select_string == "145" || castle_select_string == "151")
        {
            // Mana layout: these 20 strings match the branches that set castle_select_num to 1,
            // five per map. Only the icon changes; the amount was already formatted into
            // invasion_pop_gold_text.
            pop_monster_obj.SetActive(false);
            invasion_pop_mana_icon_obj.SetActive(true);
            tower_pop_obj.SetActive(false);
        }

        else if (castle_select_string == "a" || castle_select_string == "b" || castle_select_string == "c")
        {
            // Tower layout. A tower key matches no stage branch, so inside the map block only the
            // tail ran. castle_select_string became the key, and castle_invasion_hp_max was
            // recomputed from the csstle_hp_num_int left by the last stage tap.
            pop_monster_obj.SetActive(false);
            invasion_pop_mana_icon_obj.SetActive(false);
            tower_pop_obj.SetActive(true);

            // Set to true only here, and only when castle_select_string holds a tower key.
            chk_tower_battle = true;
        }



        else
        {
            // Gold stages land here, as does any string left unmatched. The title goes back to
            // index 0 and every optional panel is hidden.
            invasion_pop_mana_icon_obj.SetActive(false);
            invasion_top_title_Image.sprite = invasion_top_title_sprite_script.sprite_img[0];
            pop_monster_obj.SetActive(false);
            tower_pop_obj.SetActive(false);
        }


        // Tower gates test what directly and use >= rather than the exact match used by stage
        // gates. Tower "a" opens once invasion_clear_int reaches 38 and keeps opening after later
        // clears. No player level is checked.
        if (what == "a")
        {
            if (game_manager_script.invasion_clear_int >= 38)
            {
                invasion_pop.SetActive(true);
            }
        }


        // Tower "b" needs 76 cleared stages, the end of map 2.
        if (what == "b")
        {
            if (game_manager_script.invasion_clear_int >= 76)
            {
                invasion_pop.SetActive(true);
            }
        }

        // Tower "c" needs 114 cleared stages, the end of map 3.
        if (what == "c")
        {
            if (game_manager_script.invasion_clear_int >= 114)
            {
                invasion_pop.SetActive(true);
            }
        }
    }
}
