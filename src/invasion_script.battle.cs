/*
 * Runs the start and end of an invasion battle. A battle click spends a battle point and starts a
 * coroutine that fades the screen. The coroutine then swaps the map view for the battle layout
 * over two one-second waits and starts either the tower timer or the castle timer. Ending goes
 * through invasion_end, which is called directly or by a countdown coroutine; it clears the
 * running flags, then a fade coroutine tears the battle layout down and returns to the map menu.
 * Both paths share the static game_manager_script fields and invasion_start_bool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class invasion_script : MonoBehaviour
{
    /// <summary>
    /// Starts a battle only when at least one battle point is left and no full-screen fade is
    /// running. With points left but a fade in progress, the click does nothing. With zero or fewer
    /// points, only the no-point animation plays.
    /// </summary>
    public void invasion_battle_click()
    {
        // Resets sleep_chk_count before any check, so it is cleared on every click, even when no
        // battle starts.
        game_manager_script.sleep_chk_count = 0;

        if(game_manager_script.battle_point > 0)
        {
            if(game_manager_script.black_bg_all_start_bool == false)
            {
                sound_script.sound_singleton.bomb_play(2);
                // The current castle HP is zeroed here, before the coroutine's first wait and
                // before invasion_castle_hp_view draws it.
                castle_invasion_hp_now = 0;
                StartCoroutine(invasion_start_corou());
            }
        }
        else
        {
            StartCoroutine(battle_point_no_ani());
        }
    }

    /// <summary>
    /// Shows the Spine monster and picks its skin from castle_select_string. Only the listed values
    /// change the skin; any other value keeps whatever skin was set before.
    /// </summary>
    void monster_invasion_view()
    {
        monster_invasion_spine.SetActive(true);

        if(castle_select_string == "2")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("bat");
        }
        else if(castle_select_string == "4")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("skelton");
        }
        else if(castle_select_string == "7")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("murloc");
        }
        else if(castle_select_string == "10")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("goblin");
        }
        else if(castle_select_string == "14")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("harpy");
        }
        else if(castle_select_string == "18")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("orc");
        }
        else if(castle_select_string == "22")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("ent");
        }
        else if(castle_select_string == "26")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("crab");
        }
        else if(castle_select_string == "30")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("naga");
        }
        else if(castle_select_string == "34")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("werwolf");
        }
        else if(castle_select_string == "36")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("stonegolem");
        }
        else if(castle_select_string == "38")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("troll");
        }
        else if(castle_select_string == "43")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("lizardman");
        }
        else if(castle_select_string == "48")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("goblinknight");
        }
        else if(castle_select_string == "53")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("icegolem");
        }
        else if(castle_select_string == "58")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("orcwarrior");
        }
        else if(castle_select_string == "63")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("firegolem");
        }
        else if(castle_select_string == "68")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("skeletonking");
        }
        else if(castle_select_string == "72")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("medusa");
        }
        else if(castle_select_string == "76")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("cyclopes");
        }
        else if(castle_select_string == "81")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("butcher");
        }
        else if(castle_select_string == "86")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("slimeking");
        }
        else if(castle_select_string == "91")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("oger");
        }
        else if(castle_select_string == "96")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("lich");
        }
        else if(castle_select_string == "101")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("bonecollector");
        }
        else if(castle_select_string == "106")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("cerberos");
        }
        else if(castle_select_string == "110")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("giant");
        }
        else if(castle_select_string == "114")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("minotaur");
        }
        else if(castle_select_string == "119")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("reaper");
        }
        else if(castle_select_string == "124")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("hellgolem");
        }
        else if(castle_select_string == "129")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("whitewerwolf");
        }
        else if(castle_select_string == "134")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("deathknight");
        }
        else if(castle_select_string == "139")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("behemoth");
        }
        else if(castle_select_string == "144")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("leviathan");
        }
        else if(castle_select_string == "148")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("balrog");
        }
        else if(castle_select_string == "152")
        {
            monster_invasion_SkeletonAnimation.skeleton.SetSkin("amon");
        }

        // Loops the idle animation on track 0. SetToSetupPose then resets bones and slots so the
        // new skin's attachments show at once.
        monster_invasion_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        monster_invasion_SkeletonAnimation.skeleton.SetToSetupPose();
    }

    /// <summary>
    /// Two one-second waits split the start. The first runs alongside the fade while the point is
    /// spent and the bars are reset. The second comes after the battle layout is built and before
    /// the ad, monster attacks and timer begin.
    /// </summary>
    IEnumerator invasion_start_corou()
    {
        // Turns automatic monster tapping off when the battle begins.
        monster_script.monster_auto_tab_bool = false;

        StartCoroutine(game_manager_script.game_manager_script_singleton.black_bg_all_start());
        effect_manager.effect_manager_singlton.box_obj_hide();
        // The battle point is spent before the first wait, at the same moment the fade starts.
        game_manager_script.game_manager_script_singleton.battle_point_minus();
        skill_set_skill_script.skill_5_speed_reset();
        // An x scale of 100 is the full width for both the HP bar and the time bar.
        invasion_hp_bar.transform.localScale = new Vector3(100, invasion_hp_bar.transform.localScale.y, invasion_hp_bar.transform.localScale.z); // HP바 상태
        invasion_time_bar.transform.localScale = new Vector3(100, invasion_time_bar.transform.localScale.y, invasion_time_bar.transform.localScale.z); // Time바 상태

        yield return new WaitForSeconds(1);
        game_manager_script.game_manager_script_singleton.slot_all_set();
        set_monster_pos(1);
        invasion_bg.SetActive(true);
        scroll_1.SetActive(false);
        scroll_2.SetActive(false);
        scroll_3.SetActive(false);
        scroll_4.SetActive(false);
        invasion_pop.SetActive(false);
        invasion_first_set.SetActive(false);
        invasion_battle_set.SetActive(true);
        game_manager_script.game_manager_script_singleton.skill_pos_set_invasion();

        // Tower battles get a 60 time label and start at tower index 0. Castle battles get 30 and
        // show the castle sprite at full opacity, indexed by castle_select_num into sprite_img.
        if(chk_tower_battle == true)
        {
            invasion_time_text.text = "60";
            tower_battle_set.SetActive(true);
            tower_flag_set.SetActive(true);
            tower_next(0);
        }
        else
        {
            invasion_time_text.text = "30";
            invasion_battle_castle.color = new Color(1, 1, 1, 1);
            invasion_battle_castle.sprite = invasion_battle_castle_sprite_script.sprite_img[castle_select_num];
        }

        invasion_end_pop_obj.SetActive(false);
        // An x of -25000 moves the bonus icon and text far off screen during battle;
        // invasion_end_corou puts them back at -265 and -275.
        invasion_bonus_icon_set.transform.localPosition = new Vector3(-25000, -150, 0);
        invasoin_bonus_text_set.transform.localPosition = new Vector3(-25000, -150, 0);

        // Only castle_select_num 0 shows the Spine monster; invasion_end_corou hides it again.
        if(castle_select_num == 0)
        {
            monster_invasion_view();
        }

        invasion_castle_hp_view();
        
        yield return new WaitForSeconds(1);
        game_manager_script.game_manager_script_singleton.admob_show();
        // The flag turns true only after the second wait, alongside monster attacks, so it reads
        // false for the whole two-second setup.
        invasion_start_bool = true;
        monster_set_monster_script.monster_atk_start_set();

        // The timer coroutine matches the mode chosen above: the tower timer for tower battles,
        // the plain one otherwise.
        if(chk_tower_battle == true)
        {
            StartCoroutine(invasion_time_start_tower_corou());
        }
        else
        {
            StartCoroutine(invasion_time_start_corou());
        }
    }

    /// <summary>
    /// Plays two sounds and shows the end popup; invasion_end_pop_close hides it with only one
    /// sound.
    /// </summary>
    public void invasion_end_pop_open()
    {        
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        invasion_end_pop_obj.SetActive(true);
    }

    public void invasion_end_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        invasion_end_pop_obj.SetActive(false);
    }

    /// <summary>
    /// Clears the battle flags at once, then leaves the timed teardown to invasion_end_corou.
    /// </summary>
    public void invasion_end()
    {
        invasion_end_chk = true;
        // Zeroing the count makes a running invasion_end_count_corou break on its next check
        // instead of calling invasion_end a second time.
        invasion_end_count = 0;
        sound_script.sound_singleton.pop_open_play();
        game_manager_script.sleep_chk_count = 0;
        invasion_start_bool = false;
        game_manager_script.monster_attack_act_bool = false;
        StartCoroutine(invasion_end_corou());
    }

    /// <summary>
    /// Counts down one step per second and calls invasion_end when the count reaches 1. Starting at
    /// 3, it drops to 2 and waits, drops to 1 and waits, then ends, so the end comes after count
    /// minus one seconds. A count of 0 or less exits without ending.
    /// </summary>
    IEnumerator invasion_end_count_corou()
    {
        while(true)
        {
            if(invasion_end_count <= 0)
            {
                break;
            }
            else if(invasion_end_count == 1)
            {
                invasion_end();
                break;
            }

            invasion_end_count -= 1;
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Mirrors the start: it resets skills, hides the ad and starts the fade. After one second it
    /// hides every battle object and hands control back to the map menu.
    /// </summary>
    IEnumerator invasion_end_corou()
    {
        skill_set_skill_script.skill_act_reset();
        game_manager_script.game_manager_script_singleton.admob_hide();
        StartCoroutine(game_manager_script.game_manager_script_singleton.black_bg_all_start());
        yield return new WaitForSeconds(1);
        monster_invasion_spine.SetActive(false);
        invasion_win_pop.SetActive(false);
        invasion_win_tower_pop.SetActive(false);
        canvas_celebration.SetActive(false);
        canvas_invasion_lose.SetActive(false);
        // Skills are reset again after the wait, as well as at the top of the coroutine.
        skill_set_skill_script.skill_act_reset();
        set_monster_pos(2);
        tower_flag_set.SetActive(false);
        tower_battle_set.SetActive(false);
        // Alpha 0 hides the castle image; the start path sets it back to 1 only for castle
        // battles.
        invasion_battle_castle.color = new Color(1, 1, 1, 0);
        invasion_end_pop_obj.SetActive(false);
        // Switches back to the map menu once every battle object has been hidden.
        game_manager_script.game_manager_script_singleton.menu_click("map");
        // Restores the bonus icon and text to their map positions, undoing the -25000 offset from
        // the start.
        invasion_bonus_icon_set.transform.localPosition = new Vector3(-265, -150, 0);
        invasoin_bonus_text_set.transform.localPosition = new Vector3(-275, -150, 0);
    }

    /// <summary>
    /// Hides the invasion popup with a sound; invasion_start_corou hides the same popup directly,
    /// without sound.
    /// </summary>
    public void invasion_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        invasion_pop.SetActive(false);
    }
}
