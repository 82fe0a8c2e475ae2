/*
 * Runs the end of an invasion round. It counts the round timer down, adds damage to the castle or
 * tower, and, once the castle's damage reaches its maximum or time runs out, starts
 * invasion_win_start. That coroutine picks a result popup by number, saves progress to PlayerPrefs
 * and plays the popup's scale animation. Tower raids keep the round running instead: tower_next
 * and tower_down_corou cycle four stacked tower objects and raise the HP each floor until the
 * 60-second timer ends. invasion_start_bool gates damage and stops the timers, and
 * invasion_end_chk keeps the result from starting twice. The same class also drives the battle
 * point display, the zone clear popup and the collectable bonus icon.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class invasion_script : MonoBehaviour
{
    /// <summary>
    /// Values 1 to 4 pay 500, 1000, 2000 or 3000 gems and record that zone number. Any other num
    /// still opens the popup, plays the sounds, refreshes the UI and saves the current
    /// invasion_clear_zone_int, but adds no gems and leaves the gem text as it was.
    /// </summary>
    void invasion_zone_clear_pop_open(int num)
    {
        invasion_zone_clear_pop.SetActive(true);// 팝업 열어줌...

        // 효과
        sound_script.sound_singleton.alarm_sound_play();
        sound_script.sound_singleton.score_up_sound_play();

        if(num == 1)
        {
            invasion_zone_clear_pop_gem_text.text = "500";
            game_manager_script.gem_total = game_manager_script.gem_total + 500;

            game_manager_script.invasion_clear_zone_int = 1;
        }
        if (num == 2)
        {
            game_manager_script.gem_total = game_manager_script.gem_total + 1000;
            invasion_zone_clear_pop_gem_text.text = "1000";

            game_manager_script.invasion_clear_zone_int = 2;
        }
        if (num == 3)
        {
            game_manager_script.gem_total = game_manager_script.gem_total + 2000;
            invasion_zone_clear_pop_gem_text.text = "2000";

            game_manager_script.invasion_clear_zone_int = 3;
        }
        if (num == 4)
        {
            game_manager_script.gem_total = game_manager_script.gem_total + 3000;
            invasion_zone_clear_pop_gem_text.text = "3000";

            game_manager_script.invasion_clear_zone_int = 4;
        }
        // Runs after gem_total has changed, so the on-screen total includes the gems just added.
        game_manager_script.game_manager_script_singleton.game_gem_set();//UI반영

        // 현재레벨 저장
        PlayerPrefs.SetInt("INVASION_CLEAR_ZONE_INT", game_manager_script.invasion_clear_zone_int);
    }
    /// <summary>
    /// Plays the close sounds first and then hides the clear popup; it does not change gems or the
    /// saved zone.
    /// </summary>
    public void invasion_zone_clear_pop_close()
    {
      
        sound_script.sound_singleton.pop_open_play();
        sound_script.sound_singleton.score_up_sound_play();
        invasion_zone_clear_pop.SetActive(false);
    }

    /// <summary>
    /// Shows the points as "n / 5". For example, 3 points shows "3 / 5" with the ad button visible.
    /// Below 5, the refill timer is started only when battle_point_start_bool is false, so calling
    /// this repeatedly does not start a second timer. At 5 or more, the remainder is reset and the
    /// ad button is hidden.
    /// </summary>
    public void battle_point_set()
    {
        battle_point_text.text = game_manager_script.battle_point + " / 5";

        if(game_manager_script.battle_point < 5)
        {
            battle_point_ad_obj.SetActive(true);

            // 다섯개 미만이면 타이머 돌게함 --- 한번만돌기...
            if(game_manager_script.battle_point_start_bool == false)
            {
                game_manager_script.game_manager_script_singleton.battle_point_time_start();
            }
        }
        else
        {
            // 다섯개 인증
            game_manager_script.battle_point_remaider_int = 0;

            battle_point_ad_obj.SetActive(false);
        }
    }

    IEnumerator battle_point_no_ani()
    {
        // StartCoroutine does not wait, so the game manager's own text animation runs alongside
        // the colour flash below.
        StartCoroutine(game_manager_script.game_manager_script_singleton.battle_point_no_text_ani());

        // Flashes red, white, red, white at 0.1-second steps, about 0.3 seconds in all, and always
        // ends on white.
        battle_point_no_text.color = new Color(1f, 0f, 0f, 1f);
        yield return new WaitForSeconds(0.1f);

        battle_point_no_text.color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(0.1f);

        battle_point_no_text.color = new Color(1f, 0f, 0f, 1f);
        yield return new WaitForSeconds(0.1f);

        battle_point_no_text.color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// A normal invasion lasts 30 ticks. Each pass shows the time, checks for the loss, leaves if
    /// the round has stopped, waits one second, and then counts down. invasion_end_chk is cleared
    /// first so that this round may start one result.
    /// </summary>
    IEnumerator invasion_time_start_corou()
    {
        invasion_end_chk = false;

        invastion_time = 30;
        while(true)
        {
            invasion_time_text.text = invastion_time.ToString();

            // On the normal invasion the timer runs out as a loss only while HP has not been fully
            // hit; a castle already destroyed is left to the win path.
            if(invastion_time <= 0 && castle_invasion_hp_now < castle_invasion_hp_max)
            {
                // Stopping the round here also makes the check below break the loop on this same
                // pass.
                invasion_start_bool = false;
                game_manager_script.monster_attack_act_bool = false;
                print("!!!!!!!!!!!!!!!!! LOSE");

                if (invasion_end_chk == false)
                {
                    // Result 2 is the loss popup. invasion_end_chk is set inside
                    // invasion_win_start before its first wait, so a win that starts first blocks
                    // this call.
                    StartCoroutine(invasion_win_start(2));
                }
            }

            // The win path in invasion_castle_hp_set also clears invasion_start_bool, so the timer
            // stops within one second of the castle falling.
            if (invasion_start_bool == false)
            {
                break;
            }
            // The current value is shown and checked before this wait, so the player sees 30 for
            // the first full second.
            yield return new WaitForSeconds(1f);
            // 스킬 7번에 의해 스탑이면 ...
            if (skill_script.skill_7_stop_bool_map == false)
            {
                // While skill 7's stop flag is set, the time stays frozen and the round is
                // lengthened by however many seconds it lasts.
                invastion_time = invastion_time + -1;
            }
            // The clamp keeps the display from showing negative numbers if the value ever drops
            // below zero.
            if (invastion_time < 0)
                invastion_time = 0;
        }
    }

    /// <summary>
    /// The tower raid version runs 60 ticks. Reaching zero always ends the round with result 5,
    /// because a tower can't be won by HP: filling its HP only moves on to the next floor.
    /// </summary>
    IEnumerator invasion_time_start_tower_corou()
    {
        invasion_end_chk = false;
        invastion_time = 60;
        while (true)
        {
            invasion_time_text.text = invastion_time.ToString();

            // Unlike the normal timer, there is no HP condition here, so the end fires even while
            // a floor is half damaged.
            if (invastion_time <= 0)
            {
                invasion_start_bool = false;
                game_manager_script.monster_attack_act_bool = false;
                print("!!!!!!!!!!!!!!!!! TOWER END");

                // 딱한번실행 ....
                if (invasion_end_chk == false)
                {
                    // Result 5 shows the tower popup and pays out by floors reached.
                    StartCoroutine(invasion_win_start(5)); // 탑무덤..
                }
            }

            if (invasion_start_bool == false)
            {
                break;
            }
            yield return new WaitForSeconds(1f);
            // 스킬 7번에 의해 스탑이면 ...
            if (skill_script.skill_7_stop_bool_map == false)
            {
                invastion_time = invastion_time + -1;
            }
            if (invastion_time < 0)
                invastion_time = 0;
        }
    }

    /// <summary>
    /// With num 0, the raid is set up: the four towers are stacked, the floor is reset to 1 and the
    /// HP is set from the map. Any other value advances one floor: the cleared bottom tower moves
    /// to the top and all four slide down.
    /// </summary>
    void tower_next(int num)
    {
        if (num == 0)
        {
            // Stacks the four towers 0.6 apart in y, from 0 to 1.8, each with a slightly smaller
            // z.
            tower_1.transform.localPosition = new Vector3(tower_1.transform.localPosition.x, 0f, -0.0001f);
            tower_2.transform.localPosition = new Vector3(tower_2.transform.localPosition.x, 0.6f, -0.001f);
            tower_3.transform.localPosition = new Vector3(tower_3.transform.localPosition.x, 1.2f, -0.002f);
            tower_4.transform.localPosition = new Vector3(tower_4.transform.localPosition.x, 1.8f, -0.003f);

            // The floor shown is tower_clear_int - 3, so starting at 4 shows floor 1.
            tower_clear_int = 4;

            // 맵에따라 체력 다름...
            if (chk_invasion_map_num == 1)
            {
                // The base HP depends on the map, 1 to 3. Any other map number leaves
                // tower_hp_basic at its previous value.
                tower_hp_basic = 2000000;
            }
            if (chk_invasion_map_num == 2)
            {
                tower_hp_basic = 100000000;
            }
            if (chk_invasion_map_num == 3)
            {
                tower_hp_basic = 1000000000;
            }
            // 체력 다시 초기화
            castle_invasion_hp_now = 0;
            // HP counts damage upward from 0, so the tower is cleared when castle_invasion_hp_now
            // reaches this maximum.
            castle_invasion_hp_max = tower_hp_basic;
            invasion_castle_hp_view();

            tower_flag_text.text = "1".ToString() + text_script.tower_floor_text;
            
        }
        else
        {
            // 체력 0으로...
            invasion_hp_bar.transform.localScale = new Vector3(100f, invasion_hp_bar.transform.localScale.y, invasion_hp_bar.transform.localScale.z);
            //성에이펙트
            effect_manager.effect_manager_singlton.particle_castle_bomb_invasion_ParticleSystem.Play();
            // Both castle explosion particles play on every floor cleared, not only at the end.
            effect_manager.effect_manager_singlton.particle_castle_bomb_ParticleSystem.Play();

            // Example: the first clear raises 4 to 5, and the text shows floor "2".
            tower_clear_int++;
            tower_flag_text.text = (tower_clear_int - 3).ToString() + text_script.tower_floor_text;

            // [현재체력] = [기본체력] + 기본체력 * ( ( 현재체력 - 4 ) * 0.5 )
            castle_invasion_hp_max = tower_hp_basic + tower_hp_basic * ((tower_clear_int - 4) * 0.5m);

            // Damage resets to zero for the new floor, so extra damage from the hit that cleared
            // the floor does not carry over.
            castle_invasion_hp_now = 0;
            invasion_castle_hp_view();

            // 새로운 탑 아이템 고르고 선택한탑을 원위치로 ...

            selcet_tower_int = tower_clear_int % 4;
            // tower_clear_int % 4 picks the tower that was just at the bottom. Clear 5 gives 1
            // (tower_1), clear 6 gives 2, and clear 8 gives 0 (tower_4), so the four towers take
            // turns in order.
            if (selcet_tower_int == 1)
                select_tower_obj = tower_1;
            else if (selcet_tower_int == 2)
                select_tower_obj = tower_2;
            else if (selcet_tower_int == 3)
                select_tower_obj = tower_3;
            else if (selcet_tower_int == 0)
                select_tower_obj = tower_4;

            // Raises the cleared tower by 2.4, four spacings of 0.6, so that after the shared
            // slide it sits on top of the stack. Its z is lowered by 0.004.
            select_tower_obj.transform.localPosition = new Vector3(select_tower_obj.transform.localPosition.x, select_tower_obj.transform.localPosition.y + 2.4f, select_tower_obj.transform.localPosition.z - 0.004f);

            // 다른 탑들을 원위치로 내림...
            StartCoroutine(tower_down_corou());
        }
    }

    /// <summary>
    /// Moves all four towers down by 0.03 per frame until tower_down_pos reaches 0.57, which is
    /// about one 0.6 spacing. While tower_down_ing_bool is true, invasion_castle_hp_set does not
    /// call tower_next, so only one floor advances per slide.
    /// </summary>
    IEnumerator tower_down_corou()
    {
        tower_down_ing_bool = true;
        while (true)
        {
            if (tower_down_pos >= 0.57f)
            {
                // tower_down_pos is reset before finishing, so the next slide starts again from
                // zero.
                tower_down_pos = 0f;

                tower_down_ing_bool = false;
                yield break;
            }

            tower_down_pos = tower_down_pos + 0.03f;
            tower_1.transform.localPosition = new Vector3(tower_1.transform.localPosition.x, tower_1.transform.localPosition.y - 0.03f, tower_1.transform.localPosition.z);
            tower_2.transform.localPosition = new Vector3(tower_2.transform.localPosition.x, tower_2.transform.localPosition.y - 0.03f, tower_2.transform.localPosition.z);
            tower_3.transform.localPosition = new Vector3(tower_3.transform.localPosition.x, tower_3.transform.localPosition.y - 0.03f, tower_3.transform.localPosition.z);
            tower_4.transform.localPosition = new Vector3(tower_4.transform.localPosition.x, tower_4.transform.localPosition.y - 0.03f, tower_4.transform.localPosition.z);

            yield return null;
        }
    }

    /// <summary>
    /// Adds damage only while the round is running, and raises the damage counter toward the
    /// maximum. When the counter reaches the maximum, a tower raid advances a floor, while a normal
    /// invasion stops the round and starts exactly one win result chosen by castle_select_string.
    /// </summary>
    public void invasion_castle_hp_set(decimal damage)
    {
        if (invasion_start_bool == true)
        {
            // The counter only grows, so invasion_castle_hp_view shows the remaining share as 100
            // minus the damaged percent.
            castle_invasion_hp_now = castle_invasion_hp_now + damage;

            invasion_castle_hp_view();

            if (castle_invasion_hp_now >= castle_invasion_hp_max)
            {
                // 카메라쇼후 승리 혹은 쉐이크랑같이 남은 스테이지에 따라결정...
                StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(1));

                // 탑레이드면
                if(chk_tower_battle == true)
                {
                    // In a tower raid, invasion_start_bool stays true, so the 60-second timer
                    // keeps running across floors.
                    invasion_hp_bar.transform.localScale = new Vector3(0f, invasion_hp_bar.transform.localScale.y, invasion_hp_bar.transform.localScale.z);

                    // If a slide is still running, nothing happens here, but the counter stays at
                    // or above the maximum, so the first hit after the slide ends calls
                    // tower_next.
                    if (tower_down_ing_bool == false)
                    {
                        tower_next(1);
                    }
                }
                else
                {
                    // Stopping the round blocks further damage and makes invasion_time_start_corou
                    // leave its loop.
                    invasion_start_bool = false;
                    game_manager_script.monster_attack_act_bool = false;
                    print("!!!!!!!!!!!!!!!!! WIN");

                    // 딱한번실행 ....
                    if (invasion_end_chk == false)
                    {
                        // 체력 0으로...
                        invasion_hp_bar.transform.localScale = new Vector3(0f, invasion_hp_bar.transform.localScale.y, invasion_hp_bar.transform.localScale.z);

                        // 배틀 성 날리기...
                        invasion_battle_castle.color = new Color(1f, 1f, 1f, 0f);
                        // 사운드
                        sound_script.sound_singleton.bomb_play(2);
                        //성에이펙트
                        effect_manager.effect_manager_singlton.particle_castle_bomb_invasion_ParticleSystem.Play();
                        // The castle is hidden by setting its alpha to 0 rather than by
                        // deactivating it.
                        effect_manager.effect_manager_singlton.particle_castle_bomb_ParticleSystem.Play();
                        // 몬스터 획득 구역
                        if (castle_select_string == "2" ||
                            castle_select_string == "4" ||
                            castle_select_string == "7" ||
                            castle_select_string == "10" ||
                            castle_select_string == "14" ||
                            castle_select_string == "18" ||
                            castle_select_string == "22" ||
                            castle_select_string == "26" ||
                            castle_select_string == "30" ||
                            castle_select_string == "34" ||
                            castle_select_string == "36" ||
                            castle_select_string == "38" ||
                            castle_select_string == "43" ||
                            castle_select_string == "48" ||
                            castle_select_string == "53" ||
                            castle_select_string == "58" ||
                            castle_select_string == "63" ||
                            castle_select_string == "68" ||
                            castle_select_string == "72" ||
                            castle_select_string == "76" ||
                            castle_select_string == "81" ||
                            castle_select_string == "86" ||
                            castle_select_string == "91" ||
                            castle_select_string == "96" ||
                            castle_select_string == "101" ||
                            castle_select_string == "106" ||
                            castle_select_string == "110" ||
                            castle_select_string == "114" ||
                            castle_select_string == "119" ||
                            castle_select_string == "124" ||
                            castle_select_string == "129" ||
                            castle_select_string == "134" ||
                            castle_select_string == "139" ||
                            castle_select_string == "144" ||
                            castle_select_string == "148" ||
                            castle_select_string == "152" )
                        {
                            // Castle ids in this list lead to result 3, the monster reward popup.
                            // The match is exact string equality on castle_select_string.
                            StartCoroutine(invasion_win_start(3));
                        }
                        // 마나 보상 구역
                        else if (castle_select_string == "15" ||
                            castle_select_string == "20" ||
                            castle_select_string == "25" ||
                            castle_select_string == "31" ||
                            castle_select_string == "37" ||
                            castle_select_string == "45" ||
                            castle_select_string == "54" ||
                            castle_select_string == "62" ||
                            castle_select_string == "69" ||
                            castle_select_string == "75" ||
                            castle_select_string == "83" ||
                            castle_select_string == "92" ||
                            castle_select_string == "100" ||
                            castle_select_string == "107" ||
                            castle_select_string == "113" ||
                            castle_select_string == "121" ||
                            castle_select_string == "130" ||
                            castle_select_string == "138" ||
                            castle_select_string == "145" ||
                            castle_select_string == "151")
                        {
                            // Ids in this second list lead to result 4, the mana reward, which
                            // uses the same popup as a normal win.
                            StartCoroutine(invasion_win_start(4));
                        }
                        else
                        {
                            // Every other castle id leads to result 1, the ordinary win popup.
                            StartCoroutine(invasion_win_start(1));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The damaged share is now / max * 100, capped at 100; the text shows what remains. Example:
    /// 250,000 damage out of 1,000,000 gives 25, shown as "75%". Once damage goes past the maximum,
    /// the cap keeps the text at "0%".
    /// </summary>
    void invasion_castle_hp_view()
    {
        castle_hp_per = ((float)castle_invasion_hp_now / (float)castle_invasion_hp_max) * 100f;
        if (castle_hp_per > 100f)
        {
            castle_hp_per = 100f;
        }
        invasion_hp_text.text = (100f - Mathf.Round(castle_hp_per)).ToString() + "%";
    }

    /// <summary>
    /// num selects the result: 1 is a normal win, 2 a loss, 3 a monster reward, 4 a mana reward and
    /// 5 the tower end. invasion_end_chk is set before the first wait, so any trigger during the
    /// 2-second delay is ignored. The final two loops scale win_obj for every num.
    /// </summary>
    IEnumerator invasion_win_start(int num)
    {
        // The end countdown starts at 10 and runs alongside this coroutine.
        invasion_end_count = 10;
        StartCoroutine(invasion_end_count_corou());

        // Any previous end popup is closed and the monster thumbnail hidden, so that only result 3
        // turns the thumbnail back on.
        invasion_end_pop_close();
        invasion_win_monster_thum.SetActive(false);

        invasion_end_chk = true; // 이거딱한번만... 

        yield return new WaitForSeconds(2f);

        // 업적
        game_manager_script.game_manager_script_singleton.achieve_chk_invasion(1); // 침략 !

        if (num == 1)
        {
            invasion_win_pop.SetActive(true);
            sound_script.sound_singleton.win_sound_play();
            // 침략 체력수치 저장
            game_manager_script.invasion_clear_int = (int)csstle_hp_num_int;
            PlayerPrefs.SetInt("INVASION_CLEAR_INT", game_manager_script.invasion_clear_int);

            // The popup sits at y 100 here and at y 200 for the monster result, which also shows a
            // thumbnail.
            win_obj.transform.localPosition = new Vector3(0f, 100f, win_obj.transform.localPosition.z);
            text_script.text_script_singlton.invasion_win_info_set(invasion_pop_gold_text.text);
            win_obj_Image.sprite = win_obj_sprite_script.sprite_img[0]; // 스킨
            canvas_celebration.SetActive(true);
            canvas_invasion_lose.SetActive(false); // 보상창...
        }
        else if (num == 2)
        {
            invasion_win_pop.SetActive(true);
            sound_script.sound_singleton.lose_sound_play();
            // The loss popup uses the second skin sprite and the lose canvas instead of the
            // celebration canvas.
            text_script.text_script_singlton.invasion_lose_info_set();
            win_obj_Image.sprite = win_obj_sprite_script.sprite_img[1]; // 스킨
            canvas_celebration.SetActive(false);
            canvas_invasion_lose.SetActive(true);
        }
        else if(num == 3)
        {
            // 몬스터 획득//
            invasion_win_pop.SetActive(true);
            sound_script.sound_singleton.win_sound_play();

            // 몬스터 획득..
            invasion_win_monster_thum.SetActive(true);
            // The reward monster's name and sprite are copied from the pre-battle popup's monster
            // display.
            invasion_win_monster_name_text.text = pop_monster_name_text.text;
            invasion_win_monster_thum_Image.sprite = pop_monster_thum_Image.sprite;

            game_manager_script.invasion_clear_int = (int)csstle_hp_num_int;
            PlayerPrefs.SetInt("INVASION_CLEAR_INT", game_manager_script.invasion_clear_int);

            win_obj.transform.localPosition = new Vector3(0f, 200f, win_obj.transform.localPosition.z);
            text_script.text_script_singlton.invasion_win_info_set_monster();
            win_obj_Image.sprite = win_obj_sprite_script.sprite_img[0]; // 스킨
            canvas_celebration.SetActive(true);
            canvas_invasion_lose.SetActive(false); // 보상창...

            // 마지막몬스터 저장
            game_manager_script.monster_high_num = monster_new_get_number; // 구집에서 볼수있는 몬스터리스트의 최대값....
            PlayerPrefs.SetInt("MONSTER_HIGH_NUM", game_manager_script.monster_high_num);
            // Called after the new maximum has been saved, so the refresh reads the updated
            // monster_high_num.
            monster_set_monster_script.new_monster_get(); // 실제로 몬스터리스트 가져오는 함수...
        }
        else if (num == 4)
        {
            // 마나 보상... 팝업은 똑같이 함... //
            invasion_win_pop.SetActive(true);
            sound_script.sound_singleton.win_sound_play();
            // 침략 체력수치 저장
            game_manager_script.invasion_clear_int = (int)csstle_hp_num_int;
            PlayerPrefs.SetInt("INVASION_CLEAR_INT", game_manager_script.invasion_clear_int);

            win_obj.transform.localPosition = new Vector3(0f, 100f, win_obj.transform.localPosition.z);
            text_script.text_script_singlton.invasion_win_info_set_mana(invasion_pop_gold_text.text);
            win_obj_Image.sprite = win_obj_sprite_script.sprite_img[0]; // 스킨
            canvas_celebration.SetActive(true);
            canvas_invasion_lose.SetActive(false); // 보상창...
        }

        else if (num == 5)
        {
            // The tower result opens its own popup, so win_obj is not moved here, although it is
            // still scaled by the loops below.
            invasion_win_tower_pop.SetActive(true);
            sound_script.sound_singleton.win_sound_play();

            // The result shows the floor text as it stood when time ran out.
            tower_win_flag_text.text = tower_flag_text.text;
            // 높이 지금층
            if (chk_invasion_map_num == 1)
            {
                // Rewards scale with floors reached, tower_clear_int - 3. On map 1, clear 7 is
                // floor 4, which pays 2,000,000 gold and 80 mana. The best floor is saved only
                // when it beats the stored record. A map number outside 1 to 3 leaves the rewards
                // from the previous raid.
                tower_get_gold = (decimal)(tower_clear_int - 3) * 500000;
                tower_get_mana = (tower_clear_int - 3) * 20L;
                if(game_manager_script.tower_a_best_int < (tower_clear_int - 3))
                {
                    game_manager_script.tower_a_best_int = tower_clear_int - 3;
                    PlayerPrefs.SetInt("TOWER_A_BEST_INT", game_manager_script.tower_a_best_int);
                }
            }
            if (chk_invasion_map_num == 2)
            {
                // Map 2 pays 50,000,000 gold and 100 mana per floor.
                tower_get_gold = (decimal)(tower_clear_int - 3) * 50000000;
                tower_get_mana = (tower_clear_int - 3) * 100L;
                if (game_manager_script.tower_b_best_int < (tower_clear_int - 3))
                {
                    game_manager_script.tower_b_best_int = tower_clear_int - 3;
                    PlayerPrefs.SetInt("TOWER_B_BEST_INT", game_manager_script.tower_b_best_int);
                }
            }
            if (chk_invasion_map_num == 3)
            {
                // Map 3 pays 5,000,000,000 gold and 200 mana per floor. The gold product is
                // decimal, since tower_get_gold is assigned through a decimal cast.
                tower_get_gold = (decimal)(tower_clear_int - 3) * 5000000000;
                tower_get_mana = (tower_clear_int - 3) * 200L;
                if (game_manager_script.tower_c_best_int < (tower_clear_int - 3))
                {
                    game_manager_script.tower_c_best_int = tower_clear_int - 3;
                    PlayerPrefs.SetInt("TOWER_C_BEST_INT", game_manager_script.tower_c_best_int);
                }
            }

            // The totals are increased before the display strings are built.
            game_manager_script.gold_total += tower_get_gold;
            game_manager_script.mana_total += tower_get_mana;
            // number_string_change_gold writes its result into game_manager_script.number_string,
            // which is read straight away because the mana call at 510 overwrites the same field.
            game_manager_script.game_manager_script_singleton.number_string_change_gold(tower_get_gold);
            tower_award_gold_text.text = game_manager_script.number_string;

            game_manager_script.game_manager_script_singleton.number_string_change(tower_get_mana);
            tower_award_mana_text.text = game_manager_script.number_string;

            // Refreshes the gold and mana displays after the totals have changed.
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.game_manager_script_singleton.game_mana_set();

            // 등수 애니...
            StartCoroutine(tower_end_ani_corou());

            canvas_celebration.SetActive(true);
            canvas_invasion_lose.SetActive(false); // 보상창...
        }


        // 커졌다 윽아주조금작아짐 // 팝업창의 경우컴,,
        win_obj.transform.localScale = new Vector3(0f, 0f, 0f);
        // Grows win_obj from zero in steps of 0.5 per frame until it reaches 4.5, about nine
        // frames.
        while (true)
        {
            if (win_obj.transform.localScale.x >= 4.5f)
            {
                break;
            }
            win_obj.transform.localScale = new Vector3(win_obj.transform.localScale.x + 0.5f, win_obj.transform.localScale.y + 0.5f, win_obj.transform.localScale.z + 0.5f);
            yield return null;
        }

        while (true)
        {
            // Then shrinks it by 0.002 per frame back to 4, about 250 frames, for a slow settle
            // after the quick pop.
            if (win_obj.transform.localScale.x <= 4f) // 스케일 4
            {
                break;
            }
            win_obj.transform.localScale = new Vector3(win_obj.transform.localScale.x - 0.002f, win_obj.transform.localScale.y - 0.002f, win_obj.transform.localScale.z - 0.002f);
            yield return null;
        }
    }

    /// <summary>
    /// Plays the tower result intro in three stages. The tower drops and shakes, then the flag
    /// drops and shakes, and then the gold and mana rewards slide in from the sides. Each stage is
    /// driven by per-frame steps on localPosition.
    /// </summary>
    IEnumerator tower_end_ani_corou()
    {
        // 타워 팝업 중앙으로...
        end_tower_obj.transform.localPosition = new Vector3(end_tower_obj.transform.localPosition.x, 880f, end_tower_obj.transform.localPosition.z);
        // 깃발
        end_flag_obj.transform.localPosition = new Vector3(end_flag_obj.transform.localPosition.x, 700f, end_flag_obj.transform.localPosition.z);
        //보상
        tower_award_obj_gold.transform.localPosition = new Vector3(-500f, tower_award_obj_gold.transform.localPosition.y, tower_award_obj_gold.transform.localPosition.z);
        tower_award_obj_mana.transform.localPosition = new Vector3(500f, tower_award_obj_mana.transform.localPosition.y, tower_award_obj_mana.transform.localPosition.z);

        while (true)
        {
            // 타워 팝업 내려옴...
            if (end_tower_obj.transform.localPosition.y <= 220f)
            {
                break;
            }
            // Starting at 880 and moving 30 per frame, the tower reaches 220 after 22 frames.
            end_tower_obj.transform.localPosition = new Vector3(end_tower_obj.transform.localPosition.x, end_tower_obj.transform.localPosition.y - 30f, end_tower_obj.transform.localPosition.z);
            yield return null;
        }
        // 소리 + 흔들림...
        sound_script.sound_singleton.bomb_play(1);
        // The shake offsets are -2, +4, -4, +2, which add up to zero, so after 0.15 seconds the
        // tower is back at its starting x.
        end_tower_obj.transform.localPosition = new Vector3(end_tower_obj.transform.localPosition.x - 2, 220f, end_tower_obj.transform.localPosition.z);
        yield return new WaitForSeconds(0.05f);
        end_tower_obj.transform.localPosition = new Vector3(end_tower_obj.transform.localPosition.x + 4, 220f, end_tower_obj.transform.localPosition.z);
        yield return new WaitForSeconds(0.05f);
        end_tower_obj.transform.localPosition = new Vector3(end_tower_obj.transform.localPosition.x - 4, 220f, end_tower_obj.transform.localPosition.z);
        yield return new WaitForSeconds(0.05f);
        end_tower_obj.transform.localPosition = new Vector3(end_tower_obj.transform.localPosition.x + 2, 220f, end_tower_obj.transform.localPosition.z);

        // 깃발이 내려옴...
        while (true)
        {
            if (end_flag_obj.transform.localPosition.y <= 80f) // 정지...
            {
                break;
            }
            // The flag falls from 700 by 20 per frame and reaches 80 after 31 frames.
            end_flag_obj.transform.localPosition = new Vector3(end_flag_obj.transform.localPosition.x, end_flag_obj.transform.localPosition.y - 20, end_flag_obj.transform.localPosition.z);
            yield return null;
        }
        // 소리 + 흔들림
        sound_script.sound_singleton.pop_open_play();
        // Same zero-sum shake as the tower, but pinned at y 80.
        end_flag_obj.transform.localPosition = new Vector3(end_flag_obj.transform.localPosition.x - 2, 80f, end_flag_obj.transform.localPosition.z);
        yield return new WaitForSeconds(0.05f);
        end_flag_obj.transform.localPosition = new Vector3(end_flag_obj.transform.localPosition.x + 4, 80f, end_flag_obj.transform.localPosition.z);
        yield return new WaitForSeconds(0.05f);
        end_flag_obj.transform.localPosition = new Vector3(end_flag_obj.transform.localPosition.x - 4, 80f, end_flag_obj.transform.localPosition.z);
        yield return new WaitForSeconds(0.05f);
        end_flag_obj.transform.localPosition = new Vector3(end_flag_obj.transform.localPosition.x + 2, 80f, end_flag_obj.transform.localPosition.z);

        // 보상줄면서 나타나기...
        sound_script.sound_singleton.alarm_sound_play();
        // Gold moves right and mana moves left by 15 per frame. From -500 and 500 this takes 26
        // frames, ending at -110 and 110. The stop check is on gold only, so both slide the same
        // number of steps.
        while (true)
        {
            if (tower_award_obj_gold.transform.localPosition.x >= -110f) // 점점 x 0으로 다다름...
            {
                break;
            }
            tower_award_obj_gold.transform.localPosition = new Vector3(tower_award_obj_gold.transform.localPosition.x + 15, tower_award_obj_gold.transform.localPosition.y, tower_award_obj_gold.transform.localPosition.z);
            tower_award_obj_mana.transform.localPosition = new Vector3(tower_award_obj_mana.transform.localPosition.x - 15, tower_award_obj_mana.transform.localPosition.y, tower_award_obj_mana.transform.localPosition.z);
            yield return null;
        }
    }

    // 몬스터 무덤 스테이지 전용 ...

    void set_monster_pos(int num)
    {
        // With num 1, the current positions of all eight monsters are saved and then replaced by
        // the fixed layout below. Any other num restores the saved positions, so a call with 1 has
        // to come first to have anything to restore.
        if(num == 1) // 몬스터 무덤 일경우... ...
        {
            // 4:4 ( 2x2x2x2 )
            remem_monster_1_pos = monster_1_obj.transform.localPosition;
            remem_monster_2_pos = monster_2_obj.transform.localPosition;
            remem_monster_3_pos = monster_3_obj.transform.localPosition;
            remem_monster_4_pos = monster_4_obj.transform.localPosition;
            remem_monster_5_pos = monster_5_obj.transform.localPosition;
            remem_monster_6_pos = monster_6_obj.transform.localPosition;
            remem_monster_7_pos = monster_7_obj.transform.localPosition;
            remem_monster_8_pos = monster_8_obj.transform.localPosition;

            // Monsters 5 and 6, then 1 and 2, then 3 and 4 form rows at y 1.2, 2.3 and 3.4.
            // Monsters 7 and 8 sit at y 4.6, directly above 3 and 4.
            monster_1_obj.transform.localPosition = new Vector3(-3.3f, 2.3f, monster_1_obj.transform.localPosition.z);
            monster_2_obj.transform.localPosition = new Vector3(1.3f, 2.3f, monster_2_obj.transform.localPosition.z);
            monster_3_obj.transform.localPosition = new Vector3(-3.8f, 3.4f, monster_7_obj.transform.localPosition.z);
            monster_4_obj.transform.localPosition = new Vector3(1.8f, 3.4f, monster_8_obj.transform.localPosition.z);

            monster_5_obj.transform.localPosition = new Vector3(-2.6f, 1.2f, monster_5_obj.transform.localPosition.z);
            monster_6_obj.transform.localPosition = new Vector3(0.6f, 1.2f, monster_6_obj.transform.localPosition.z);
            monster_7_obj.transform.localPosition = new Vector3(-3.8f, 4.6f, monster_3_obj.transform.localPosition.z + 0.01f);
            monster_8_obj.transform.localPosition = new Vector3(1.8f, 4.6f, monster_4_obj.transform.localPosition.z + 0.01f);
        }
        else
        {
            monster_1_obj.transform.localPosition = remem_monster_1_pos;
            monster_2_obj.transform.localPosition = remem_monster_2_pos;
            monster_3_obj.transform.localPosition = remem_monster_3_pos;
            monster_4_obj.transform.localPosition = remem_monster_4_pos;
            monster_5_obj.transform.localPosition = remem_monster_5_pos;
            monster_6_obj.transform.localPosition = remem_monster_6_pos;
            monster_7_obj.transform.localPosition = remem_monster_7_pos;
            monster_8_obj.transform.localPosition = remem_monster_8_pos;
        }
    }

    // 침략 보상아이콘
    public void invasion_bonus_set(int time) // 침략 보상얼마나줄지...(퍼센트)
    {
        // Nothing is shown unless some gold was collected. When that total is zero or less, the
        // icon and text keep whatever state they had.
        if (invation_total_gold > 0)
        {
            invasion_bottom_icon.SetActive(true);
            invasion_bonus_icon_set.SetActive(true);

            // 보상 텍스트
            invasoin_bonus_text_set.SetActive(true);
            // The text is put back at its start point; invasoin_bonus_text_set_corou later moves
            // it up from there.
            invasoin_bonus_text_set.transform.localPosition = new Vector3(-265f, -150f, 0f);

            // Each unit of time pays 20% of the collected total. For example, 10,000 gold with
            // time 3 gives 6,000. The cast to long drops any fraction.
            invasion_bonus_gold = (long)(invation_total_gold * time * 0.2f); // 1타임에 20%획득... 
            game_manager_script.game_manager_script_singleton.number_string_change_gold(invasion_bonus_gold);
            invasion_bonus_gold_text.text = "+" + game_manager_script.number_string;

            invasion_bonus_mana = (long)(invation_total_mana * time * 0.2f); // 1타임에 20%획득... 
            // Mana is shown as a plain number, while gold goes through the game manager's number
            // formatter.
            invasion_bonus_mana_text.text = "+" + invasion_bonus_mana.ToString();

            // The flag allows only one pulsing coroutine at a time, however often this method is
            // called.
            if (chk_invasion_bonus_icon_ani_bool == false)
            {
                chk_invasion_bonus_icon_ani_bool = true;
                StartCoroutine(invasion_bonus_icon_ani_corou());
            }
        }
    }

    /// <summary>
    /// Pulses the icon's scale between about 1.1 and 1.25 at 0.01 per frame. It reverses direction
    /// at each bound and stops once the icon set is deactivated.
    /// </summary>
    IEnumerator invasion_bonus_icon_ani_corou() // 황금확대 축소...
    {
        icon_scale = 0.01f;
        while (true)
        {
            if (invasion_bonus_icon_set.activeSelf == false)
            {
                yield break;
            }
            if (invasion_ani_icon.transform.localScale.x >= 1.25f)
                icon_scale = -0.01f;
            if(invasion_ani_icon.transform.localScale.x <= 1.1f)
                icon_scale = 0.01f;
            invasion_ani_icon.transform.localScale = new Vector3(invasion_ani_icon.transform.localScale.x + icon_scale, invasion_ani_icon.transform.localScale.y + icon_scale, invasion_ani_icon.transform.localScale.z + icon_scale);
            yield return null;
        }
    }

    public void invasion_bonus_click() // 버튼 누름시....
    {
        // Clearing the flag lets the next invasion_bonus_set start a new pulse. The old pulse ends
        // by itself once the icon set is hidden below.
        chk_invasion_bonus_icon_ani_bool = false;
        // 파티클 ....
        StartCoroutine(invasion_bonus_particle_corou());
        // 텍스트 위로 올라가듯....
        StartCoroutine(invasoin_bonus_text_set_corou());
        // 보상획득
        sound_script.sound_singleton.alarm_sound_play();
        // The gold and mana figures set by invasion_bonus_set are added as they were last
        // calculated.
        game_manager_script.gold_total = game_manager_script.gold_total + invasion_bonus_gold;
        game_manager_script.game_manager_script_singleton.game_gold_set();
        game_manager_script.mana_total = game_manager_script.mana_total + invasion_bonus_mana;
        game_manager_script.game_manager_script_singleton.game_mana_set();

        // Hiding the icon set is also what ends invasion_bonus_icon_ani_corou on its next frame.
        invasion_bonus_icon_set.SetActive(false);
        invasion_bottom_icon.SetActive(false);
    }

    IEnumerator invasion_bonus_particle_corou()
    {
        // Shows the particle canvas for one second, then hides it again.
        invasion_bonus_particle_canvas_obj.SetActive(true);

        yield return new WaitForSeconds(1f);

        invasion_bonus_particle_canvas_obj.SetActive(false);
    }

    /// <summary>
    /// Raises the reward text by 0.6 per frame from y -150. Once it passes -100, after about 84
    /// frames, the text is hidden and the coroutine ends.
    /// </summary>
    IEnumerator invasoin_bonus_text_set_corou()
    {
        invasoin_bonus_text_set.transform.localPosition = new Vector3(-265f, -150f, 0f);
        while (true)
        {
            invasoin_bonus_text_set.transform.localPosition = new Vector3(invasoin_bonus_text_set.transform.localPosition.x, invasoin_bonus_text_set.transform.localPosition.y + 0.6f, 0f);
            yield return null;
            if (invasoin_bonus_text_set.transform.localPosition.y > -100f)
            {
                invasoin_bonus_text_set.SetActive(false);
                yield break;
            }
        }
    }

    public void player_lv_no_pop_close()
    {
        // Closing only hides the popup; the gold and diamond children keep their state until the
        // next open.
        player_lv_no_pop_obj.SetActive(false);
    }
    /// <summary>
    /// num 1 shows the gold notice and num 2 the diamond notice. Any other value opens the popup
    /// and leaves both children as they were.
    /// </summary>
    void player_lv_no_pop_open(int num)
    {
        // 팝업
        player_lv_no_pop_obj.SetActive(true);
        // 골드 다이아 노팝.
        if (num == 1)
        {
            player_lv_no_gold_obj.SetActive(true);
            player_lv_no_dia_obj.SetActive(false);
        }
        if (num == 2)
        {
            player_lv_no_gold_obj.SetActive(false);
            player_lv_no_dia_obj.SetActive(true);
        }
    }
}
