/*
 * Runs the enemy castle the player attacks: it tracks the castle's health, moves the sub stage (1
 * to 10) and stage counters held in game_manager_script when a castle falls, and builds the next
 * castle's health, sprite and progress markers. Damage comes in through castle_hp_set. On the map
 * it goes to invasion_script, in pvp it is ignored, and otherwise it lowers castle_hp_now; a kill
 * pays rewards through effect_manager, raises the sub stage and calls castle_next. Sub stage 10 is
 * a timed boss fight whose bar FixedUpdate drains, and boss_failed, give_up_btn_click and
 * boss_back_stage all return to sub stage 9. castle_hp_max stays zero until castle_next runs, so
 * castle_first_set has to be called before any damage. Clearing sub stage 10 raises the stage,
 * fades to a new background and rolls a new castle look that is kept in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene component that reaches game_manager_script, skill_script, sound_script and effect_manager
/// through static fields and singletons, so it needs no references to them beyond the Inspector
/// fields below.
/// </summary>
public class castle_script : MonoBehaviour
{
    /// <summary>
    /// Boss timer bar, whose x scale FixedUpdate shrinks from 1 to 0; boss_time_set is the group
    /// holding it and is shown while the timer runs.
    /// </summary>
    public GameObject boss_time_bar_obj;
    public GameObject boss_time_set;
    /// <summary>
    /// Shown when the player may start the boss fight; while it is active, castle_next pins the sub
    /// stage at 9.
    /// </summary>
    public GameObject boss_battle_btn;
    ///Castle Swap모음
    public GameObject castle_1_obj;
    /// <summary>
    /// Six castle looks, each pairing an object with a sprite list indexed by sub stage;
    /// castle_next switches on the one numbered by now_castle_view.
    /// </summary>
    public sprite_script castle_1_sprite_script;
    public SpriteRenderer castle_1_SpriteRenderer;
    public GameObject castle_2_obj;
    public sprite_script castle_2_sprite_script;
    public SpriteRenderer castle_2_SpriteRenderer;
    public GameObject castle_3_obj;
    public sprite_script castle_3_sprite_script;
    public SpriteRenderer castle_3_SpriteRenderer;
    public GameObject castle_4_obj;
    public sprite_script castle_4_sprite_script;
    public SpriteRenderer castle_4_SpriteRenderer;
    public GameObject castle_5_obj;
    public sprite_script castle_5_sprite_script;
    public SpriteRenderer castle_5_SpriteRenderer;
    public GameObject castle_6_obj;
    public sprite_script castle_6_sprite_script;
    public SpriteRenderer castle_6_SpriteRenderer;
 

    ///---Text Word모음--///
    public Text castle_hp_text;
    /// <summary>
    /// Thumbnail sprite list is indexed by ran_bg, the same index used for the main background.
    /// </summary>
    public sprite_script stage_thum_sprite_script;
    public Image stage_thum_Image;
    public Text stage_num_text;
    /// <summary>
    /// Marker that FixedUpdate slides along the progress track, while stage_yellow_line is scaled
    /// to the sub stage and boxes 2 to 10 light up for reached sub stages.
    /// </summary>
    public GameObject stage_sub_point;
    public Text stage_sub_num_text;
    public Image stage_yellow_line;
    public GameObject stage_2_yellow_box;
    public GameObject stage_3_yellow_box;
    public GameObject stage_4_yellow_box;
    public GameObject stage_5_yellow_box;
    public GameObject stage_6_yellow_box;
    public GameObject stage_7_yellow_box;
    public GameObject stage_8_yellow_box;
    public GameObject stage_9_yellow_box;
    public GameObject stage_10_yellow_box;

    ////---적의 체력바---////
    public GameObject castle_hp_bar;
    /// <summary>
    /// Ratio of current to maximum health, used as the health bar's x scale; for example 150 of 200
    /// gives 0.75.
    /// </summary>
    float castle_hp_bar_x_pos;
    /// <summary>
    /// Decimal keeps very large late-stage health values exact; castle_next sets both values and
    /// castle_hp_set lowers the current one.
    /// </summary>
    decimal castle_hp_max;
    decimal castle_hp_now;
    public SpriteRenderer bg_main_SpriteRenderer;
    public sprite_script bg_main_sprite_script;
    /// <summary>
    /// Index of the shown background; ran_bg_remem holds the previous pick so main_bg_change never
    /// repeats it.
    /// </summary>
    int ran_bg;
    int ran_bg_remem;
    /// <summary>
    /// True while the boss timer drains; cleared on fail, give-up, retreat and stage clear.
    /// </summary>
    bool castle_boss_bar_start_bool;
    float castle_boss_bar_x_scale;
    /// <summary>
    /// Target for the yellow line's x scale; FixedUpdate rewrites it from the sub stage every step.
    /// </summary>
    float sub_stage_target_x_pos;

    //--중단 버튼 모음--///
    public GameObject give_up_btn_obj;

    //----돈 떨어지는 거-----//
    int box_random_int;

    ////침략 스크립트 소환/////
    public invasion_script invasion_manager_invasion_script;


    /// <summary>
    /// Rolls used by gold_drop for mana and gem rewards.
    /// </summary>
    int ran_mana;
    int ran_gem;

    public GameObject player_class_up_icon;
    /// <summary>
    /// castle_ran_view is the fresh roll and now_castle_view the look in use, saved under
    /// NOW_CASTLE_VIEW so it survives restarts.
    /// </summary>
    int castle_ran_view;
    int now_castle_view;

    /// <summary>
    /// Restores the background to full brightness, undoing any partial fade left by main_bg_change.
    /// </summary>
    public void bg_a_1()
    {
        bg_main_SpriteRenderer.color = new Color(1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// Runs at the fixed physics rate, so Time.deltaTime here is the fixed step; the boss bar loses
    /// 0.033 per second, so a full bar lasts about 30 seconds (1 / 0.033) of unpaused time.
    /// </summary>
    private void FixedUpdate()
    {
         // The countdown halts while skill_script.skill_7_stop_bool is set, so that skill freezes
         // the boss timer.
         if (castle_boss_bar_start_bool == true && skill_script.skill_7_stop_bool == false)
        {
            castle_boss_bar_x_scale -= Time.deltaTime * 0.033f;
            boss_time_bar_obj.transform.localScale = new Vector3(castle_boss_bar_x_scale, boss_time_bar_obj.transform.localScale.y, boss_time_bar_obj.transform.localScale.z);
            boss_time_set.SetActive(true);
            // Running out of time counts as losing the boss fight.
            if (castle_boss_bar_x_scale <= 0f)
            {
                castle_boss_bar_start_bool = false;
                boss_failed();
                boss_time_set.SetActive(false);
            }
        }
        sub_stage_target_x_pos = game_manager_script.game_sub_stage;
        // Eases the yellow line toward the sub stage value, for example scale 4 at sub stage 4,
        // closing a deltaTime × 5 fraction of the remaining gap each tick.
        stage_yellow_line.transform.localScale = new Vector3(Mathf.Lerp(stage_yellow_line.transform.localScale.x, sub_stage_target_x_pos, Time.deltaTime * 5f)
       , stage_yellow_line.transform.localScale.y, stage_yellow_line.transform.localScale.z);
        // Marker target is -92 + 18 × sub stage, so sub stage 1 sits at -74 and sub stage 10 at
        // 88; the stage-clear snap to -92 starts it just left of sub stage 1.
        stage_sub_point.transform.localPosition = new Vector3(Mathf.Lerp(stage_sub_point.transform.localPosition.x, -92f + 18f * game_manager_script.game_sub_stage, Time.deltaTime * 5f)
       , stage_sub_point.transform.localPosition.y, stage_sub_point.transform.localPosition.z);

    }
    /// <summary>
    /// Abandons the boss: the boss button is shown before castle_next runs and sub stage 9 is set,
    /// so the player keeps meeting sub stage 9 castles until choosing to fight again.
    /// </summary>
    public void give_up_btn_click()
    {
        sound_script.sound_singleton.bomb_play(1);
        give_up_btn_obj.SetActive(false);
        boss_time_set.SetActive(false);
        castle_boss_bar_start_bool = false;
        boss_battle_btn.SetActive(true);
        game_manager_script.game_sub_stage = 9;
        castle_next();
    }
    /// <summary>
    /// Starts the boss fight: the boss button is hidden before castle_next, otherwise castle_next
    /// would reset the sub stage to 9; with sub stage 10, castle_next then raises health by 1.5 and
    /// starts the timer.
    /// </summary>
    public void boss_btn_click()
    {
        sound_script.sound_singleton.bomb_play(1);
        // The same values are set again by castle_next's sub stage 10 branch.
        castle_boss_bar_x_scale = 1f;
        castle_boss_bar_start_bool = true;
        effect_manager.effect_manager_singlton.particle_castle_bomb_small_ParticleSystem.Play();
        boss_battle_btn.SetActive(false);
        game_manager_script.game_sub_stage = 10;
        castle_next();
    }
    /// <summary>
    /// Showing boss_battle_btn first makes castle_next force sub stage 9, so a failed boss sends
    /// the player back to a normal castle with full health.
    /// </summary>
    public void boss_failed()
    {
        boss_battle_btn.SetActive(true);
        boss_time_set.SetActive(false);
        castle_boss_bar_start_bool = false;
        // The explosion effect is skipped in pvp.
        if (game_manager_script.game_state!="pvp")
        {
            effect_manager.effect_manager_singlton.particle_castle_bomb_small_ParticleSystem.Play();
        }
        castle_next();
    }
    /// <summary>
    /// Acts only while the boss button is hidden; unlike boss_failed it leaves the button hidden,
    /// so castle_next does not pin sub stage 9 and the next kill leads into sub stage 10 again.
    /// </summary>
    public void boss_back_stage()
    {
        if (boss_battle_btn.activeSelf == false)
        {
            boss_time_set.SetActive(false);
            castle_boss_bar_start_bool = false;
            game_manager_script.game_sub_stage = 9;
            castle_next();
        }
    }
    /// <summary>
    /// Prepares the first castle of a session; it must run before castle_hp_set, because the
    /// castle_next call here is what sets the health values.
    /// </summary>
    public void castle_first_set()
    {
        castle_boss_bar_start_bool = false;
        boss_battle_btn.SetActive(false);
        boss_time_set.SetActive(false);

        castle_1_obj.SetActive(false);
        castle_2_obj.SetActive(false);
        castle_3_obj.SetActive(false);
        castle_4_obj.SetActive(false);
        castle_5_obj.SetActive(false);
        castle_6_obj.SetActive(false);
        // PlayerPrefs.GetInt returns 0 for a key never saved, so 0 means no look was chosen yet
        // and a new one is rolled.
        now_castle_view = PlayerPrefs.GetInt("NOW_CASTLE_VIEW");
        if (now_castle_view == 0)
        {
            castle_ran_set();
        }
        castle_next();
        // Random.Range with int bounds excludes the upper bound, so this picks background 0 to 4.
        ran_bg = Random.Range(0, 5);
        ran_bg_remem = ran_bg;
        bg_main_SpriteRenderer.sprite = bg_main_sprite_script.sprite_img[ran_bg];
        // Stage 1 always shows background 2, but ran_bg_remem keeps the random roll, so the next
        // change only avoids that roll.
        if (game_manager_script.game_stage == 1)
        {
            ran_bg = 2;
            bg_main_SpriteRenderer.sprite = bg_main_sprite_script.sprite_img[ran_bg];
        }
        stage_thum_change();
    }

    /// <summary>
    /// Applies damage to the current castle (a negative value heals it) and, on a kill, pays
    /// rewards, raises the sub stage and loads the next castle.
    /// </summary>
    public void castle_hp_set(decimal damage)
    {
        // On the map the damage goes to invasion_script instead; in pvp it is dropped.
        if (game_manager_script.game_state  == "map")
        {
            invasion_manager_invasion_script.invasion_castle_hp_set(damage);
        }
        else if (game_manager_script.game_state == "pvp")
        {
            return;
        }
        else
        {
            castle_hp_now += damage * -1;
            // The float ratio drives the bar width and is clamped at 1, so healing above the
            // maximum never widens the bar past full.
            castle_hp_bar_x_pos = (float)castle_hp_now / (float)castle_hp_max;
            if (castle_hp_bar_x_pos > 1f)
            {
                castle_hp_bar_x_pos = 1f;
            }
            castle_hp_bar.transform.localScale = new Vector3(castle_hp_bar_x_pos, castle_hp_bar.transform.localScale.y, castle_hp_bar.transform.localScale.z);

            // On a kill, gold_drop runs before the sub stage goes up, so boss rewards are paid
            // while the sub stage is still 10.
            if (castle_hp_now <= 0)
            {
                sound_script.sound_singleton.bomb_play(1);
                gold_drop();
                // Treasure box chance is 1 in 10 before stage 10 and 1 in 20 from stage 10 on, and
                // a box also needs effect_manager.box_hide_count to be 0.
                if (game_manager_script.game_stage < 10)
                {
                    box_random_int = Random.Range(0, 10);
                }
                else
                {
                    box_random_int = Random.Range(0, 20);
                }
                if (effect_manager.box_hide_count == 0 && box_random_int == 0)
                {
                    effect_manager.effect_manager_singlton.box_drop();
                    effect_manager.effect_manager_singlton.box_count_start();
                }
                effect_manager.effect_manager_singlton.particle_castle_bomb_small_ParticleSystem.Play();
                game_manager_script.game_sub_stage = game_manager_script.game_sub_stage + 1;
                // A sub stage past 10 means the boss fell: the stage rises by one, the progress
                // markers go back to sub stage 1, the background fades to a new one and a new
                // castle look is rolled before castle_next builds it. For example, a kill at stage
                // 7 sub stage 10 gives stage 8 sub stage 1.
                if (game_manager_script.game_sub_stage > 10)
                {
                    castle_boss_bar_start_bool = false;
                    boss_time_set.SetActive(false);
                    boss_battle_btn.SetActive(false);
                    effect_manager.effect_manager_singlton.particle_castle_bomb_ParticleSystem.Play();
                    StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(2));

                    game_manager_script.game_stage += 1;
                    game_manager_script.game_sub_stage = 1;
                    // Set directly so the markers restart from the left instead of easing back
                    // across the whole track.
                    stage_yellow_line.transform.localScale = new Vector3(0f, stage_yellow_line.transform.localScale.y, stage_yellow_line.transform.localScale.z);
                    stage_sub_point.transform.localPosition = new Vector3(-92f, stage_sub_point.transform.localPosition.y, stage_sub_point.transform.localPosition.z);
                    StartCoroutine(main_bg_change());
                    game_manager_script.game_manager_script_singleton.game_stage_best_chk();
                    castle_ran_set();
                    sound_script.sound_singleton.bomb_play(2);
                }
                castle_next();
            }
        }
    }
    /// <summary>
    /// Reward amounts depend on the sub stage at the moment of the kill. Mathf.RoundToInt rounds
    /// halves to even, so sub stage 10 passes 5, sub stage 3 passes 2, sub stage 5 passes 2 and sub
    /// stage 1 passes 0.
    /// </summary>
    void gold_drop() ////돈(골드) 떨구기///
    {
        sound_script.sound_singleton.coin_drop_play();
        if (game_manager_script.game_sub_stage == 10)
        {
            effect_manager.effect_manager_singlton.gold_drop(Mathf.RoundToInt(game_manager_script.game_sub_stage * 0.5f)); //골드
            effect_manager.effect_manager_singlton.gold_drop(2);
            // ran_mana of 0 or 1 gives mana, a 2 in 5 chance in all, with the larger drop on 0; a
            // gem comes from a separate 1 in 5 roll.
            ran_mana = Random.Range(0, 5);
            if (ran_mana == 0)
            {
               effect_manager.effect_manager_singlton.mana_drop(2);
            }
            if (ran_mana == 1)
            {
                effect_manager.effect_manager_singlton.mana_drop(1);
            }
            ran_gem = Random.Range(0, 5);
            if (ran_gem == 1)
            {
                effect_manager.effect_manager_singlton.gem_drop(1);
            }
            // Extra stage bonus: each band of 10 stages above 10 adds one step, so stage 45 passes
            // 5 and stage 101 passes 11; stages 6 to 10 pass 1 and stages 5 and below get nothing.
            if (game_manager_script.game_stage > 100)
            {
                effect_manager.effect_manager_singlton.gold_drop(11);
            }
            else if (game_manager_script.game_stage > 90)
            {
                effect_manager.effect_manager_singlton.gold_drop(10);
            }
            else if (game_manager_script.game_stage > 80)
            {
                effect_manager.effect_manager_singlton.gold_drop(9);
            }
            else if (game_manager_script.game_stage > 70)
            {
                effect_manager.effect_manager_singlton.gold_drop(8);
            }
            else if (game_manager_script.game_stage > 60)
            {
                effect_manager.effect_manager_singlton.gold_drop(7);
            }
            else if (game_manager_script.game_stage > 50)
            {
                effect_manager.effect_manager_singlton.gold_drop(6);
            }
            else if (game_manager_script.game_stage > 40)
            {
                effect_manager.effect_manager_singlton.gold_drop(5);
            }
            else if (game_manager_script.game_stage > 30)
            {
                effect_manager.effect_manager_singlton.gold_drop(4);
            }
            else if (game_manager_script.game_stage > 20)
            {
                effect_manager.effect_manager_singlton.gold_drop(3);
            }
            else if (game_manager_script.game_stage > 10)
            {
                effect_manager.effect_manager_singlton.gold_drop(2);
            }
            else if (game_manager_script.game_stage > 5)
            {
                effect_manager.effect_manager_singlton.gold_drop(1);
            }
        }
        else
        {
            effect_manager.effect_manager_singlton.gold_drop(Mathf.RoundToInt(game_manager_script.game_sub_stage * 0.5f)); //골드
            effect_manager.effect_manager_singlton.gold_drop(2);
            // Ordinary castles have a 1 in 10 mana chance, on roll 1.
            ran_mana = Random.Range(0, 10);
            if (ran_mana == 1)
            {
                effect_manager.effect_manager_singlton.mana_drop(1);
            }
        }
    }
    /// <summary>
    /// Small coin drops with sound, reachable from outside this class.
    /// </summary>
    public void gold_1_drop()
    {
        sound_script.sound_singleton.coin_drop_play();
        effect_manager.effect_manager_singlton.gold_drop(1);
    }
    public void gold_2_drop()
    {
        sound_script.sound_singleton.coin_drop_play();
        effect_manager.effect_manager_singlton.gold_drop(2);
    }
    /// <summary>
    /// Builds the current castle from stage and sub stage: it pins the sub stage to 9 while the
    /// boss button is up, sets health, starts the boss timer on sub stage 10, shows the matching
    /// castle sprite and refreshes the progress boxes and monster alerts.
    /// </summary>
    void castle_next()
    {
        game_manager_script.game_manager_script_singleton.gold_drop_plus_set();
        if (boss_battle_btn.activeSelf == true)
        {
            game_manager_script.game_sub_stage = 9;
        }
        if (game_manager_script.game_stage >= 50)
        {
            player_class_up_icon.SetActive(true);
        }
        else
        {
            player_class_up_icon.SetActive(false);
        }
        stage_num_text.text = "" + game_manager_script.game_stage;

        //체력회복

        if (game_manager_script.game_stage > 1000)
        {
            // Health is (stage × a + sub stage) × stage × (stage × b + sub stage), with a and b
            // growing per stage band, so it rises roughly with the cube of the stage; each bracket
            // is computed as an int and then multiplied as decimal.
            castle_hp_max = (decimal)(game_manager_script.game_stage * 50 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 80 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 900)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 40 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 70 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 800)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 36 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 60 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 700)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 32 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 50 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 600)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 28 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 40 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 500)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 24 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 30 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 450)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 20 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 20 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 400)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 18 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 15 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 350)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 16 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 12 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 300)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 14 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 10 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 250)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 12 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 8 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 200)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 10 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 7 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 150)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 8 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 6 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 100)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 7 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 5 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 70)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 6 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 4 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 50)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 5 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage*3 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 35)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 4 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 2 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 20)
        {
            castle_hp_max = (decimal)(game_manager_script.game_stage * 3 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage * 2 + game_manager_script.game_sub_stage);
        }
        else if (game_manager_script.game_stage > 10)
        {
            // Stage 12, sub stage 1 gives 25 × 12 × 13 = 3900.
            castle_hp_max = (decimal)(game_manager_script.game_stage * 2 + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage + game_manager_script.game_sub_stage);
        }
        else
        {
            // Stages up to 10 use a = b = 1, so stage 5, sub stage 3 gives 8 × 5 × 8 = 320.
            castle_hp_max = (decimal)(game_manager_script.game_stage + game_manager_script.game_sub_stage) * (decimal)game_manager_script.game_stage * (decimal)(game_manager_script.game_stage + game_manager_script.game_sub_stage);
        }

        if (game_manager_script.game_stage == 1)
        {
            // Stage 1 replaces the formula with 10 × sub stage + 2, so sub stage 1 has 12 health
            // and the boss 102, which the 1.5 boss factor turns into 153.
            castle_hp_max = game_manager_script.game_stage * 10 * game_manager_script.game_sub_stage + 2;
        }
        // Sub stage 10 is the boss: 1.5 times health, a full timer for FixedUpdate to drain, and
        // the give-up button.
        if (game_manager_script.game_sub_stage == 10)
        {
            castle_boss_bar_x_scale = 1f;
            castle_hp_max = castle_hp_max * 1.5m;
            castle_boss_bar_start_bool = true;
            boss_time_set.SetActive(true);
            boss_battle_btn.SetActive(false);
            give_up_btn_obj.SetActive(true);
        }
        else
        {
            give_up_btn_obj.SetActive(false);
        }
        // Health refills and the bar resets to full on every call, including after a failed or
        // abandoned boss.
        castle_hp_now = castle_hp_max;
        castle_hp_bar.transform.localScale = new Vector3(1f, castle_hp_bar.transform.localScale.y, castle_hp_bar.transform.localScale.z);
        ///체력회복 적 스테이지 변경 완료//
        if (now_castle_view == 1)
        {
            // Sprite lists are indexed by sub stage, so each needs entries up to index 10; other
            // castle objects are not switched off here, since castle_first_set and castle_ran_set
            // do that.
            castle_1_obj.SetActive(true);
            castle_1_SpriteRenderer.sprite = castle_1_sprite_script.sprite_img[game_manager_script.game_sub_stage];
        }
        else if (now_castle_view == 2)
        {
            castle_2_obj.SetActive(true);
            castle_2_SpriteRenderer.sprite = castle_2_sprite_script.sprite_img[game_manager_script.game_sub_stage];
        }
        else if (now_castle_view == 3)
        {
            castle_3_obj.SetActive(true);
            castle_3_SpriteRenderer.sprite = castle_3_sprite_script.sprite_img[game_manager_script.game_sub_stage];
        }
        else if (now_castle_view == 4)
        {
            castle_4_obj.SetActive(true);
            castle_4_SpriteRenderer.sprite = castle_4_sprite_script.sprite_img[game_manager_script.game_sub_stage];
        }
        else if (now_castle_view == 5)
        {
            castle_5_obj.SetActive(true);
            castle_5_SpriteRenderer.sprite = castle_5_sprite_script.sprite_img[game_manager_script.game_sub_stage];
        }
        else if (now_castle_view == 6)
        {
            castle_6_obj.SetActive(true);
            castle_6_SpriteRenderer.sprite = castle_6_sprite_script.sprite_img[game_manager_script.game_sub_stage];
        }

        stage_yellow_box_chk();
        // Nudges players below level 50 to fill monster slot 5 from stage 10 on and slot 6 from
        // stage 25 on; both checks can show the alert in one call.
        if (game_manager_script.slot_5_monster_num == 0 && game_manager_script.game_stage >= 10 && game_manager_script.player_lv < 50)
        {
            game_manager_script.game_manager_script_singleton.monster_menu_alert_view();
        }
        if (game_manager_script.slot_6_monster_num == 0 && game_manager_script.game_stage >= 25 && game_manager_script.player_lv < 50)
        {
            game_manager_script.game_manager_script_singleton.monster_menu_alert_view();
        }
    }

    /// <summary>
    /// Lights a box for every reached sub stage: all are hidden first, then sub stage 4, for
    /// example, shows boxes 2, 3 and 4; there is no box for sub stage 1.
    /// </summary>
    void stage_yellow_box_chk()
    {
        stage_2_yellow_box.SetActive(false);
        stage_3_yellow_box.SetActive(false);
        stage_4_yellow_box.SetActive(false);
        stage_5_yellow_box.SetActive(false);
        stage_6_yellow_box.SetActive(false);
        stage_7_yellow_box.SetActive(false);
        stage_8_yellow_box.SetActive(false);
        stage_9_yellow_box.SetActive(false);
        stage_10_yellow_box.SetActive(false);
        if (game_manager_script.game_sub_stage >= 10)
        {
            stage_10_yellow_box.SetActive(true);
        }
        if (game_manager_script.game_sub_stage >= 9)
        {
            stage_9_yellow_box.SetActive(true);
        }
        if (game_manager_script.game_sub_stage >= 8)
        {
            stage_8_yellow_box.SetActive(true);
        }
        if (game_manager_script.game_sub_stage >= 7)
        {
            stage_7_yellow_box.SetActive(true);
        }
        if (game_manager_script.game_sub_stage >= 6)
        {
            stage_6_yellow_box.SetActive(true);
        }
        if (game_manager_script.game_sub_stage >= 5)
        {
            stage_5_yellow_box.SetActive(true);
        }
        if (game_manager_script.game_sub_stage >= 4)
        {
            stage_4_yellow_box.SetActive(true);
        }
        if (game_manager_script.game_sub_stage >= 3)
        {
            stage_3_yellow_box.SetActive(true);
        }
        if (game_manager_script.game_sub_stage >= 2)
        {
            stage_2_yellow_box.SetActive(true);
        }
        stage_sub_num_text.text = "" + game_manager_script.game_sub_stage;
        // FixedUpdate also overwrites this value from the sub stage every step.
        sub_stage_target_x_pos = game_manager_script.game_sub_stage;
    }
    /// <summary>
    /// Blocks monster attacks for half a second by clearing
    /// game_manager_script.monster_attack_act_bool, then sets it back.
    /// </summary>
    IEnumerator next_delay()
    {
        game_manager_script.monster_attack_act_bool = false;

        yield return new WaitForSeconds(0.5f);

        game_manager_script.monster_attack_act_bool = true;
        
    }
    /// <summary>
    /// Fades the background toward black by 0.05 per frame, about 20 frames from full brightness,
    /// swaps the sprite while dark, then fades back up at the same rate.
    /// </summary>
    IEnumerator main_bg_change()
    {
        while (true)
        {
            if (bg_main_SpriteRenderer.color.r <= 0f)
            {
                ran_bg = Random.Range(0, 5);
                // A repeated pick moves to the next index, wrapping 4 to 0, so the new background
                // always differs from the last one.
                if (ran_bg == ran_bg_remem)
                {
                    if (ran_bg == 0)
                    {
                        ran_bg = 1;
                    }
                    else if (ran_bg == 1)
                    {
                        ran_bg = 2;
                    }
                    else if (ran_bg == 2)
                    {
                        ran_bg = 3;
                    }
                    else if (ran_bg == 3)
                    {
                        ran_bg = 4;
                    }
                    else if (ran_bg == 4)
                    {
                        ran_bg = 0;
                    }
                }
                ran_bg_remem = ran_bg;
                bg_main_SpriteRenderer.sprite = bg_main_sprite_script.sprite_img[ran_bg];
                // The thumbnail changes at the darkest point, together with the background.
                stage_thum_change();
                break;
            }
            bg_main_SpriteRenderer.color = new Color(bg_main_SpriteRenderer.color.r - 0.05f, bg_main_SpriteRenderer.color.g - 0.05f, bg_main_SpriteRenderer.color.b - 0.05f, 1f);
            yield return null;
        }
        while (true)
        {
            // Uses >= so the loop still ends if the float steps go past 1.
            if (bg_main_SpriteRenderer.color.r >= 1f)
            {
               break;
            }
            bg_main_SpriteRenderer.color = new Color(bg_main_SpriteRenderer.color.r + 0.05f, bg_main_SpriteRenderer.color.g + 0.05f, bg_main_SpriteRenderer.color.b + 0.05f, 1f);
            yield return null;
        }
    }
    void stage_thum_change()
    {
        stage_thum_Image.sprite = stage_thum_sprite_script.sprite_img[ran_bg];
    }
    /// <summary>
    /// Rolls a castle look from 1 to 6 (Random.Range excludes 7), fixed to 5 on stage 1, hides
    /// every castle so the old look disappears, and saves the choice for later sessions.
    /// </summary>
    void castle_ran_set()
    {
        castle_1_obj.SetActive(false);
        castle_2_obj.SetActive(false);
        castle_3_obj.SetActive(false);
        castle_4_obj.SetActive(false);
        castle_5_obj.SetActive(false);
        castle_6_obj.SetActive(false);
        castle_ran_view = Random.Range(1, 7);
        if (game_manager_script.game_stage == 1)
        {
            castle_ran_view = 5;
        }
        now_castle_view = castle_ran_view;
        PlayerPrefs.SetInt("NOW_CASTLE_VIEW", now_castle_view);
    }

}
