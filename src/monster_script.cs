/*
 * Runs the monster summoning ladder and the battle attacks of up to eight slotted monsters. A paid
 * tap rolls a success chance that falls as the current monster number rises. On success it rolls a
 * star count and one random letter for each star above one; those letters feed an attack bonus,
 * and monster_change then recomputes the next tap's cost, the gold or mana the player can cash out
 * for, and the shown attack. On failure the number drops to 0 and can be restored with revive
 * scrolls, while a pity counter raises later chances until a gold cash-out clears it. Separately,
 * monster_atk_start_set launches one looping coroutine per occupied slot: attack animation,
 * critical roll, then damage to the castle or the opposing side. Nine endless coroutines started
 * in Start turn damage summed in the "wait_ad" state into per-second figures.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using System.Collections;

public class monster_script : MonoBehaviour {

    /// <summary>
    /// Library panel script; this class shows and hides the auto-summon thumbnail in it when auto
    /// mode starts, ends or fails.
    /// </summary>
    public library_script library_library_script;
    public invasion_script invasion_manager_invasion_script;
    /// <summary>
    /// Opposing-side script; in pvp the slot coroutines call its player_2_act before each attack
    /// and player_2_damage on each hit.
    /// </summary>
    public pvp_script pvp_pop_pvp_script;

    /// <summary>
    /// The main skeleton shows the monster currently held on the summon ladder. The eight numbered
    /// skeletons below are the battle slots: alpha 0 hides one and alpha 1 shows it.
    /// </summary>
    public SkeletonAnimation monster_main_SkeletonAnimation;    // spine 연동 오브젝트
    public SkeletonAnimation monster_1_SkeletonAnimation;       // spine 연동 오브젝트
    public SkeletonAnimation monster_2_SkeletonAnimation;       // spine 연동 오브젝트
    public SkeletonAnimation monster_3_SkeletonAnimation;       // spine 연동 오브젝트
    public SkeletonAnimation monster_4_SkeletonAnimation;       // spine 연동 오브젝트
    public SkeletonAnimation monster_5_SkeletonAnimation;       // spine 연동 오브젝트
    public SkeletonAnimation monster_6_SkeletonAnimation;       // spine 연동 오브젝트
    public SkeletonAnimation monster_7_SkeletonAnimation;       // spine 연동 오브젝트
    public SkeletonAnimation monster_8_SkeletonAnimation;       // spine 연동 오브젝트

    public damage_num_script damage_num_set_damage_num_script;

    public GameObject monster_tab_btn_obj;
    
    /// <summary>
    /// Current position on the summon ladder. It is 0 when nothing is held; each successful tap
    /// adds one, and a failed tap or a cash-out sets it back to 0. Tickets can jump it to any
    /// number up to monster_high_num. It is static so other scripts can read it.
    /// </summary>
    public static int monster_num;
    /// <summary>
    /// The 1 to 99 roll drawn on each paid tap and compared against monster_win_ran.
    /// </summary>
    int monster_ran;
    /// <summary>
    /// Actual success percent for the next paid tap, set by monster_win_ran_chk and capped at 100.
    /// </summary>
    public static int monster_win_ran;      // static 사용
    /// <summary>
    /// Number held just before a failed tap or a cash-out; monster_re_set puts it back into
    /// monster_num.
    /// </summary>
    int remember_monster_failed_num;

    public GameObject monster_gold_btn_obj;
    public GameObject monster_mana_btn_obj;
    public GameObject monster_re_btn_obj;
    public GameObject monster_regist_btn_obj;
    public GameObject monster_atk_icon;
    public GameObject monster_option_re_btn;
    public Image monster_star_Image;
    public sprite_script monster_star_sprite_script;

    /// <summary>
    /// Gold cost of the next paid tap. It is set by monster_change for the held number and by
    /// monster_change_reset for a fresh start from 0.
    /// </summary>
    public static decimal monster_summon_gold;          // static 사용
    /// <summary>
    /// Base mana reward for monsters above 30, before the star and artifact multipliers in
    /// monster_change.
    /// </summary>
    public static float monster_summon_mana;            // static 사용
    /// <summary>
    /// Base gold reward for monsters up to 30. monster_change multiplies it by 2.5 after the table
    /// and then by the star count.
    /// </summary>
    public static decimal monster_summon_change_gold;   // static 사용

    public castle_script castle_set_castle_script;
    
    public Text monster_get_mana_text;
    public Text monster_get_gold_text;

    /// <summary>
    /// Cached yields reused by the coroutines so each wait does not allocate; wait_05 holds 0.25 s.
    /// </summary>
    WaitForSeconds wait_1;
    WaitForSeconds wait_05;

    public GameObject tutorial_set_1;
    public GameObject tutorial_set_2;
    public GameObject tutorial_set_2_1;
    public GameObject tutorial_set_3;
    public GameObject tutorial_set_4;
    public GameObject tutorial_set_5;
    public GameObject tutorial_set_more_tab;

    public GameObject ticket_set_obj;

    /// <summary>
    /// Slot-1 monster number read from PlayerPrefs once in Start, only to decide whether the first
    /// tutorial opens.
    /// </summary>
    int slot_1_monster_num_load;             // 참조형 불가

    /// <summary>
    /// Per-slot delay before the first attack. monster_first_atk_time_start sets these to distinct
    /// multiples of 0.25 s between 0.25 and 2.0.
    /// </summary>
    float monster_1_first_attack_time;
    float monster_2_first_attack_time;
    float monster_3_first_attack_time;
    float monster_4_first_attack_time;
    float monster_5_first_attack_time;
    float monster_6_first_attack_time;
    float monster_7_first_attack_time;
    float monster_8_first_attack_time;

    public Text ticket_star_text;
    public Text ticket_ran_text;
    /// <summary>
    /// The 0 to 99 roll that decides the star count in ticket_star_click.
    /// </summary>
    int ticket_ran_int;
    int max_ran;

    public GameObject player_monster_no_pop;
    public GameObject player_lv_no_pop;
    public sprite_script player_icon_sprite_script;
    public Image player_icon_now;
    public Image player_icon_next;
    public Text player_lv_now;
    public Text player_lv_next;
    public Image monster_no_pop_thum_Image;

    /// <summary>
    /// Brightness of the main skeleton, 0 to 1. A win sets it to 0, and FixedUpdate raises it back
    /// so the new monster fades in from black.
    /// </summary>
    float set_color;
    public GameObject library_new_icon;

    public GameObject monster_high_best_icon;

    public GameObject regist_btn_arrow;

    /// <summary>
    /// Pity counter added to the success chance. A failed tap raises it by one up to 20, and
    /// gold_get_click resets it to 0.
    /// </summary>
    public static int monster_win_rate_plus;     // static_사용
    /// <summary>
    /// Set when a manual tap fails right after auto mode reached its target. A later revive turns
    /// it back into auto_end_chk_bool.
    /// </summary>
    bool auto_end_rescroll_chk_bool;

    /// <summary>
    /// Monster number at which auto mode stops. The loop compares it with monster_num after every
    /// tap.
    /// </summary>
    public static int monster_auto_select_num;  // static_사용
    /// <summary>
    /// True while auto summoning runs. Anything that clears it, such as a gold shortfall or a
    /// popup, ends the loop after its next 0.3 s wait.
    /// </summary>
    public static bool monster_auto_tab_bool;   // static_사용
    /// <summary>
    /// True after auto mode stopped by reaching its target. A later failure or reset uses it to
    /// show the library thumbnail again.
    /// </summary>
    bool auto_end_chk_bool;

    public GameObject sell_btn_set;
    public GameObject arrow_1_obj;
    public GameObject arrow_2_obj;
    public GameObject arrow_3_obj;
    /// <summary>
    /// Arrow being slid by arrow_ani_corou and the local y at which it stops. Each tutorial step
    /// sets both before starting the slide.
    /// </summary>
    GameObject select_arrow_obj;
    float target_y_pos;

    public GameObject canvas_monster_option_pop;
    /// <summary>
    /// Gem price of rerolling the letters, computed when the option popup opens and charged by
    /// monster_option_re.
    /// </summary>
    int option_change_gem_cost;
    public Text option_change_gem_text;
    public Text option_skill_text;
    public Text option_change_pop_skill_text;

    /// <summary>
    /// Raw roll for the star count. Its range depends on stage and level, see
    /// monster_new_state_set.
    /// </summary>
    int monster_new_star_ran;
    /// <summary>
    /// Star count of the held monster, 1 to 5. It indexes the star sprite, sets the number of
    /// letters rolled, and scales the attack bonus, the gem cost and the reward.
    /// </summary>
    public static int monster_new_star; // static_사용

    public Text monster_name_main_text;
    /// <summary>
    /// Working strings for one dice roll: the pool of letters, the drawn index, and the single
    /// letter drawn, which callers append to monster_skill.
    /// </summary>
    string monster_skill_string_all;
    string monster_skill_string_select;
    int monster_skill_string_select_num;

    /// <summary>
    /// Letters rolled for the held monster, one for each star above one, so a 4-star monster holds
    /// three letters. It is empty for 1 star.
    /// </summary>
    public static string monster_skill; // static 사용

    /// <summary>
    /// Number of revive scrolls that monster_re_set will charge; it is recomputed on each
    /// successful tap.
    /// </summary>
    int monster_revive_scroll_int;
    public Text monster_revive_scroll_text;
    
    /// <summary>
    /// Mana multiplier by star (1 to 3 in steps of 0.5), then the final mana and gold the player
    /// can cash out for the held monster.
    /// </summary>
    float mana_change_plus_method;
    long monster_final_mana;
    decimal monster_final_gold;
    public Text mana_plus_text;
    public GameObject mana_plus_text_obj;
    public Text gold_plus_text;
    public GameObject gold_plus_text_obj;

    /// <summary>
    /// Success percent shown to the player. It is computed like monster_win_ran but without the
    /// pity counter and with 8 taken off.
    /// </summary>
    public static int monster_win_ran_next;  // static 사용함

    /// <summary>
    /// Attack of the held monster: the table base for its number, then the result after bonuses,
    /// the x2 factor and the star factor.
    /// </summary>
    public static decimal monster_atk_basic;          // static 사용
    public static decimal monster_atk;              // static 사용

    /// <summary>
    /// Percent attack bonus summed by the dice rolls. Every path that rerolls letters clears it
    /// first.
    /// </summary>
    float monster_atk_bonus;
    /// <summary>
    /// Monster number used by the attack and gem-cost calculations; monster_change copies
    /// monster_num into it.
    /// </summary>
    public static int monster_select_num;   // static 사용
    float skill_9_float_plus;
    decimal star_plus;

    /// <summary>
    /// Parameters for monster_set_skin: which skeleton to dress and which monster number to give
    /// it. Set them right before each call.
    /// </summary>
    SkeletonAnimation select_SkeletonAnimation; // spine 연동 오브젝트
    int select_monster_num;
    /// <summary>
    /// One flag per slot coroutine, true while its attack loop runs, so monster_atk_start_set does
    /// not start a second copy.
    /// </summary>
    bool monster_1_atk_start_bool;
    bool monster_2_atk_start_bool;
    bool monster_3_atk_start_bool;
    bool monster_4_atk_start_bool;
    bool monster_5_atk_start_bool;
    bool monster_6_atk_start_bool;
    bool monster_7_atk_start_bool;
    bool monster_8_atk_start_bool;

    /// <summary>
    /// World position of the next hit effect. The slot coroutines set it right before calling
    /// hit_act_play.
    /// </summary>
    public static float hit_effect_x_pos;   // static 사용
    public static float hit_effect_y_pos;   // static 사용

    /// <summary>
    /// Crit roll drawn from 0 to 99, or 0 to 39 while skill 3 is active, by cri_chk_void.
    /// </summary>
    float cri_ran;
    /// <summary>
    /// Damage of the hit being resolved. A slot coroutine writes it and the hit methods read it,
    /// with no yield in between.
    /// </summary>
    decimal monster_damage;
    /// <summary>
    /// Whether the latest hit was critical. It is static and set before each hit method runs.
    /// </summary>
    public static bool cri_chk_bool;        // static 사용
    float skill_10_float_plus;    
    /// <summary>
    /// Critical damage per slot, cached by monster_cri_power_set. It holds whatever the last call
    /// set, and 0 before any call.
    /// </summary>
    decimal slot_1_cri_power;
    decimal slot_2_cri_power;
    decimal slot_3_cri_power;
    decimal slot_4_cri_power;
    decimal slot_5_cri_power;
    decimal slot_6_cri_power;
    decimal slot_7_cri_power;
    decimal slot_8_cri_power;

    /// <summary>
    /// Per-slot pause after each hit, recomputed every cycle from slot speed and the artifact speed
    /// bonus.
    /// </summary>
    float monster_1_wait_time;
    float monster_2_wait_time;
    float monster_3_wait_time;
    float monster_4_wait_time;
    float monster_5_wait_time;
    float monster_6_wait_time;
    float monster_7_wait_time;
    float monster_8_wait_time;

    public Text wait_monster_name_1;
    public Text wait_monster_atk_1;
    public Image wait_monster_star_1;
    public sprite_script wait_monster_star_sprite_script;

    public Text wait_monster_name_2;
    public Text wait_monster_atk_2;
    public Image wait_monster_star_2;

    public Text wait_monster_name_3;
    public Text wait_monster_atk_3;
    public Image wait_monster_star_3;

    public Text wait_monster_name_4;
    public Text wait_monster_atk_4;
    public Image wait_monster_star_4;

    public Text wait_monster_name_5;
    public Text wait_monster_atk_5;
    public Image wait_monster_star_5;

    public Text wait_monster_name_6;
    public Text wait_monster_atk_6;
    public Image wait_monster_star_6;

    public Text wait_monster_name_7;
    public Text wait_monster_atk_7;
    public Image wait_monster_star_7;

    public Text wait_monster_name_8;
    public Text wait_monster_atk_8;
    public Image wait_monster_star_8;

    /// <summary>
    /// Damage summed per slot while the state is "wait_ad", and the seconds counted for it. The
    /// average coroutines divide the first by the second.
    /// </summary>
    public static decimal slot_1_atk_average;   // static 사용
    public static decimal slot_2_atk_average;   // static 사용
    public static decimal slot_3_atk_average;   // static 사용
    public static decimal slot_4_atk_average;   // static 사용
    public static decimal slot_5_atk_average;   // static 사용
    public static decimal slot_6_atk_average;   // static 사용
    public static decimal slot_7_atk_average;   // static 사용
    public static decimal slot_8_atk_average;   // static 사용
    public static int slot_1_num_average;   // static 사용
    public static int slot_2_num_average;   // static 사용
    public static int slot_3_num_average;   // static 사용
    public static int slot_4_num_average;   // static 사용
    public static int slot_5_num_average;   // static 사용
    public static int slot_6_num_average;   // static 사용
    public static int slot_7_num_average;   // static 사용
    public static int slot_8_num_average;   // static 사용

    public Text slot_1_monster_name_text;
    public Text slot_2_monster_name_text;
    public Text slot_3_monster_name_text;
    public Text slot_4_monster_name_text;
    public Text slot_5_monster_name_text;
    public Text slot_6_monster_name_text;
    public Text slot_7_monster_name_text;
    public Text slot_8_monster_name_text;

    public GameObject sleep_slot_1_obj;
    public GameObject sleep_slot_2_obj;
    public GameObject sleep_slot_3_obj;
    public GameObject sleep_slot_4_obj;
    public GameObject sleep_slot_5_obj;
    public GameObject sleep_slot_6_obj;
    public GameObject sleep_slot_7_obj;
    public GameObject sleep_slot_8_obj;

    public Image wait_monster_1_thum_Image;
    public Image wait_monster_2_thum_Image;
    public Image wait_monster_3_thum_Image;
    public Image wait_monster_4_thum_Image;
    public Image wait_monster_5_thum_Image;
    public Image wait_monster_6_thum_Image;
    public Image wait_monster_7_thum_Image;
    public Image wait_monster_8_thum_Image;
    public sprite_script monster_thum_sprite_script;

    /// <summary>
    /// Working values for name_color_set and the total: the star count derived from a slot's
    /// letters, the text it colours, and the summed per-second damage.
    /// </summary>
    int select_skill_length;
    Text select_monster_name_text;
    public Text dps_all_atk_text;
    decimal dps_all_decimal;
    int dps_all_num;

    public Text monster_high_name_text;

    /// <summary>
    /// One "new" marker per monster number 1 to 39 in the library popup; library_new_icon_set shows
    /// the one for monster_high_num.
    /// </summary>
    public GameObject library_pop_new_icon_1;
    public GameObject library_pop_new_icon_2;
    public GameObject library_pop_new_icon_3;
    public GameObject library_pop_new_icon_4;
    public GameObject library_pop_new_icon_5;
    public GameObject library_pop_new_icon_6;
    public GameObject library_pop_new_icon_7;
    public GameObject library_pop_new_icon_8;
    public GameObject library_pop_new_icon_9;
    public GameObject library_pop_new_icon_10;
    public GameObject library_pop_new_icon_11;
    public GameObject library_pop_new_icon_12;
    public GameObject library_pop_new_icon_13;
    public GameObject library_pop_new_icon_14;
    public GameObject library_pop_new_icon_15;
    public GameObject library_pop_new_icon_16;
    public GameObject library_pop_new_icon_17;
    public GameObject library_pop_new_icon_18;
    public GameObject library_pop_new_icon_19;
    public GameObject library_pop_new_icon_20;
    public GameObject library_pop_new_icon_21;
    public GameObject library_pop_new_icon_22;
    public GameObject library_pop_new_icon_23;
    public GameObject library_pop_new_icon_24;
    public GameObject library_pop_new_icon_25;
    public GameObject library_pop_new_icon_26;
    public GameObject library_pop_new_icon_27;
    public GameObject library_pop_new_icon_28;
    public GameObject library_pop_new_icon_29;
    public GameObject library_pop_new_icon_30;
    public GameObject library_pop_new_icon_31;
    public GameObject library_pop_new_icon_32;
    public GameObject library_pop_new_icon_33;
    public GameObject library_pop_new_icon_34;
    public GameObject library_pop_new_icon_35;
    public GameObject library_pop_new_icon_36;
    public GameObject library_pop_new_icon_37;
    public GameObject library_pop_new_icon_38;
    public GameObject library_pop_new_icon_39;

    /// <summary>
    /// Runs once before the first frame. It hides the retry and attack icons, puts the main
    /// skeleton on its default skin with star sprite 0, and starts nine coroutines that loop for
    /// the life of the component, one per slot plus one for the total. Only a player with no saved
    /// slot-1 monster and level 0 gets the first tutorial.
    /// </summary>
    void Start ()
    {
        wait_1 = new WaitForSeconds(1f);
        wait_05 = new WaitForSeconds(0.25f);

        monster_re_btn_obj.SetActive(false);
        monster_atk_icon.SetActive(false);

        // Setting the default skin and then the setup pose clears attachments left by a previous
        // monster skin. The same pair is used wherever monster_num drops to 0.
        monster_main_SkeletonAnimation.skeleton.SetSkin("default");
        monster_main_SkeletonAnimation.skeleton.SetToSetupPose();

        monster_star_Image.sprite = monster_star_sprite_script.sprite_img[0];

        monster_regist_btn_obj.SetActive(false);
        monster_re_btn_obj.SetActive(false);

        // Each of these loops forever on a 3 s period; this class starts them once here and never
        // stops them.
        StartCoroutine(slot_1_average_chk());
        StartCoroutine(slot_2_average_chk());
        StartCoroutine(slot_3_average_chk());
        StartCoroutine(slot_4_average_chk());
        StartCoroutine(slot_5_average_chk());
        StartCoroutine(slot_6_average_chk());
        StartCoroutine(slot_7_average_chk());
        StartCoroutine(slot_8_average_chk());
        StartCoroutine(slot_all_average_chk());

        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a new install counts as
        // having an empty first slot.
        slot_1_monster_num_load = PlayerPrefs.GetInt("SLOT_1_MONSTER_NUM");
        if (slot_1_monster_num_load == 0 && game_manager_script.player_lv == 0)
        {
            tutorial_set_open(1);
        }
    }

    /// <summary>
    /// Fades the main monster in after a win. set_color rises by 0.03 each physics step from 0 to 1
    /// and is applied as a grey tint with full alpha; with the usual 0.02 s step, about 33 steps
    /// take roughly 0.66 s.
    /// </summary>
    void FixedUpdate()
    {
        // Once within one step of full brightness it snaps to 1, so the tint never goes past
        // white.
        if (set_color >= 0.96f)
        {
            set_color = 1;
        }
        else
        {
            set_color += 0.03f;
        }
        monster_main_SkeletonAnimation.skeleton.SetColor(new Color(set_color, set_color, set_color, 1f));
    }

    /// <summary>
    /// Clears the main summon display back to its idle look: retry button and attack icon hidden,
    /// star sprite back to index 0.
    /// </summary>
    public void main_star_hide()
    {
        monster_re_btn_obj.SetActive(false);
        monster_atk_icon.SetActive(false);
        monster_star_Image.sprite = monster_star_sprite_script.sprite_img[0];
    }

    /// <summary>
    /// Starts battle for the eight slots. The game manager's slot_all_set runs first. Then
    /// first-attack delays are shuffled, every slot skeleton is hidden, and only occupied ones are
    /// shown with a looping idle. The shared attack flag is raised before the coroutines start,
    /// because each coroutine checks it after its first wait and ends if it is false.
    /// </summary>
    public void monster_atk_start_set()
    {
        game_manager_script.game_manager_script_singleton.slot_all_set();

        monster_first_atk_time_start();

        // Alpha 0 hides a skeleton. monster_set_skin treats any alpha other than 1 as hidden and
        // restarts idle when it shows it again.
        monster_1_SkeletonAnimation.skeleton.a = 0;
        monster_2_SkeletonAnimation.skeleton.a = 0;
        monster_3_SkeletonAnimation.skeleton.a = 0;
        monster_4_SkeletonAnimation.skeleton.a = 0;
        monster_5_SkeletonAnimation.skeleton.a = 0;
        monster_6_SkeletonAnimation.skeleton.a = 0;
        monster_7_SkeletonAnimation.skeleton.a = 0;
        monster_8_SkeletonAnimation.skeleton.a = 0;

        if (game_manager_script.slot_1_monster_num != 0)
        {
            monster_1_SkeletonAnimation.skeleton.a = 1;
            monster_1_SkeletonAnimation.state.SetAnimation(0, "idle", true);
        }
        if (game_manager_script.slot_2_monster_num != 0)
        {
            monster_2_SkeletonAnimation.skeleton.a = 1;
            monster_2_SkeletonAnimation.state.SetAnimation(0, "idle", true);
        }
        if (game_manager_script.slot_3_monster_num != 0)
        {
            monster_3_SkeletonAnimation.skeleton.a = 1;
            monster_3_SkeletonAnimation.state.SetAnimation(0, "idle", true);
        }
        if (game_manager_script.slot_4_monster_num != 0)
        {
            monster_4_SkeletonAnimation.skeleton.a = 1;
            monster_4_SkeletonAnimation.state.SetAnimation(0, "idle", true);
        }
        if (game_manager_script.slot_5_monster_num != 0)
        {
            monster_5_SkeletonAnimation.skeleton.a = 1;
            monster_5_SkeletonAnimation.state.SetAnimation(0, "idle", true);
        }
        if (game_manager_script.slot_6_monster_num != 0)
        {
            monster_6_SkeletonAnimation.skeleton.a = 1;
            monster_6_SkeletonAnimation.state.SetAnimation(0, "idle", true);
        }
        if (game_manager_script.slot_7_monster_num != 0)
        {
            monster_7_SkeletonAnimation.skeleton.a = 1;
            monster_7_SkeletonAnimation.state.SetAnimation(0, "idle", true);
        }
        if (game_manager_script.slot_8_monster_num != 0)
        {
            monster_8_SkeletonAnimation.skeleton.a = 1;
            monster_8_SkeletonAnimation.state.SetAnimation(0, "idle", true);
        }

        // Static flag read by every slot coroutine and by both castle hit methods; clearing it
        // elsewhere stops all eight loops within a quarter of their wait.
        game_manager_script.monster_attack_act_bool = true;

        // A slot's coroutine starts only if its flag is false. The coroutine sets the flag before
        // its first yield, and StartCoroutine runs the body up to that yield at once. So calling
        // this method again while a slot is still looping does not start a second loop for it.
        if (game_manager_script.slot_1_monster_num != 0 && !monster_1_atk_start_bool)
        {
            StartCoroutine(monster_1_atk_start());
        }
        if (game_manager_script.slot_2_monster_num != 0 && !monster_2_atk_start_bool)
        {
            StartCoroutine(monster_2_atk_start());
        }
        if (game_manager_script.slot_3_monster_num != 0 && !monster_3_atk_start_bool)
        {
            StartCoroutine(monster_3_atk_start());
        }
        if (game_manager_script.slot_4_monster_num != 0 && !monster_4_atk_start_bool)
        {
            StartCoroutine(monster_4_atk_start());
        }
        if (game_manager_script.slot_5_monster_num != 0 && !monster_5_atk_start_bool)
        {
            StartCoroutine(monster_5_atk_start());
        }
        if (game_manager_script.slot_6_monster_num != 0 && !monster_6_atk_start_bool)
        {
            StartCoroutine(monster_6_atk_start());
        }
        if (game_manager_script.slot_7_monster_num != 0 && !monster_7_atk_start_bool)
        {
            StartCoroutine(monster_7_atk_start());
        }
        if (game_manager_script.slot_8_monster_num != 0 && !monster_8_atk_start_bool)
        {
            StartCoroutine(monster_8_atk_start());
        }
    }

    /// <summary>
    /// Gives each occupied slot a distinct first-attack delay by drawing digits from "12345678"
    /// without replacement and multiplying by 0.25. For example, drawing index 2 gives "3", a 0.75
    /// s delay, and leaves "1245678" for the next slot. Empty slots draw nothing and keep their old
    /// value.
    /// </summary>
    public void monster_first_atk_time_start()
    {
        string sort_num = "12345678";
        int random_num;
        string remember_random_num;

        if (game_manager_script.slot_1_monster_num != 0)
        {
            // Random.Range with int arguments excludes the upper bound, so the index always falls
            // inside the shrinking string.
            random_num = Random.Range(0, sort_num.Length);
            remember_random_num = sort_num.Substring(random_num, 1);
            monster_1_first_attack_time = float.Parse(remember_random_num) * 0.25f;
            // Removing the drawn digit keeps later slots from getting it. The digits are unique,
            // so Replace drops exactly one character, and eight slots can never exhaust eight
            // digits.
            sort_num = sort_num.Replace(remember_random_num, string.Empty);
        }
        if (game_manager_script.slot_2_monster_num != 0)
        {
            random_num = Random.Range(0, sort_num.Length);
            remember_random_num = sort_num.Substring(random_num, 1);
            monster_2_first_attack_time = float.Parse(remember_random_num) * 0.25f;
            sort_num = sort_num.Replace(remember_random_num, string.Empty);
        }
        if (game_manager_script.slot_3_monster_num != 0)
        {
            random_num = Random.Range(0, sort_num.Length);
            remember_random_num = sort_num.Substring(random_num, 1);
            monster_3_first_attack_time = float.Parse(remember_random_num) * 0.25f;
            sort_num = sort_num.Replace(remember_random_num, string.Empty);
        }
        if (game_manager_script.slot_4_monster_num != 0)
        {
            random_num = Random.Range(0, sort_num.Length);
            remember_random_num = sort_num.Substring(random_num, 1);
            monster_4_first_attack_time = float.Parse(remember_random_num) * 0.25f;
            sort_num = sort_num.Replace(remember_random_num, string.Empty);
        }
        if (game_manager_script.slot_5_monster_num != 0)
        {
            random_num = Random.Range(0, sort_num.Length);
            remember_random_num = sort_num.Substring(random_num, 1);
            monster_5_first_attack_time = float.Parse(remember_random_num) * 0.25f;
            sort_num = sort_num.Replace(remember_random_num, string.Empty);
        }
        if (game_manager_script.slot_6_monster_num != 0)
        {
            random_num = Random.Range(0, sort_num.Length);
            remember_random_num = sort_num.Substring(random_num, 1);
            monster_6_first_attack_time = float.Parse(remember_random_num) * 0.25f;
            sort_num = sort_num.Replace(remember_random_num, string.Empty);
        }
        if (game_manager_script.slot_7_monster_num != 0)
        {
            random_num = Random.Range(0, sort_num.Length);
            remember_random_num = sort_num.Substring(random_num, 1);
            monster_7_first_attack_time = float.Parse(remember_random_num) * 0.25f;
            sort_num = sort_num.Replace(remember_random_num, string.Empty);
        }
        if (game_manager_script.slot_8_monster_num != 0)
        {
            random_num = Random.Range(0, sort_num.Length);
            remember_random_num = sort_num.Substring(random_num, 1);
            monster_8_first_attack_time = float.Parse(remember_random_num) * 0.25f;
            sort_num = sort_num.Replace(remember_random_num, string.Empty);
        }
    }

    /// <summary>
    /// Shows the best-monster icon. The ticket panel is shown and refreshed only if at least one
    /// ticket of either kind remains.
    /// </summary>
    public void ticket_chk()
    {
        monster_high_best_icon.SetActive(true);

        if (game_manager_script.ticket_star > 0 || game_manager_script.ticket_ran > 0)
        {
            ticket_set_obj.SetActive(true);
            ticket_number_chk();
        }
        else
        {
            ticket_set_obj.SetActive(false);
        }
    }
    /// <summary>
    /// Refreshes both ticket counts; the panel is forced visible only when no monster is held.
    /// </summary>
    public void ticket_number_chk()
    {
        if (monster_num == 0)
        {
            ticket_set_obj.SetActive(true);
        }
        ticket_star_text.text = string.Empty + game_manager_script.ticket_star;
        ticket_ran_text.text = string.Empty + game_manager_script.ticket_ran;
    }

    /// <summary>
    /// Spends one star ticket for a guaranteed 3 to 5 star monster of a random number, skipping the
    /// paid success roll entirely. With no ticket left, it only clears the attack bonus.
    /// </summary>
    public void ticket_star_click()
    {
        // The dice add to monster_atk_bonus, so it is cleared before any new roll.
        monster_atk_bonus = 0;

        if (game_manager_script.ticket_star > 0)
        {
            game_manager_script.ticket_star += -1;
            game_manager_script.game_manager_script_singleton.ticket_save();
            ticket_set_obj.SetActive(false);
            monster_atk_icon.SetActive(true);
            monster_regist_btn_obj.SetActive(true);
            sound_script.sound_singleton.monster_tab_win_sound_play();

            set_color = 0;

            // Example odds from the 0 to 99 roll: 0 to 4 gives 5 stars (5 in 100), 5 to 24 gives 4
            // stars (20 in 100), and 25 to 99 gives 3 stars (75 in 100).
            ticket_ran_int = Random.Range(0, 100);

            if (ticket_ran_int < 5)
            {
                effect_manager.effect_manager_singlton.particle_win_2_ParticleSystem.Play();
                StartCoroutine(star_4_5_delay());
                // monster_new_star is set before the dice because monster_state_detail_set_dice
                // scales its bonus by it. Five stars roll three normal dice plus one dice_2,
                // giving a four-letter monster_skill.
                monster_new_star = 5;
                monster_state_detail_set_dice();
                monster_skill = monster_skill_string_select;
                monster_state_detail_set_dice();
                monster_skill += monster_skill_string_select;
                monster_state_detail_set_dice();
                monster_skill += monster_skill_string_select;
                monster_state_detail_set_dice_2();   // dice_2는 방어력과 데미지 감소 배율을 다르게 설정하기 위한 개체다.
                monster_skill += monster_skill_string_select;
                monster_name_main_text.color = game_manager_script.color_yellow;
                monster_option_re_btn.SetActive(true);
            }
            else if (ticket_ran_int < 25)
            {
                effect_manager.effect_manager_singlton.particle_win_2_ParticleSystem.Play();
                StartCoroutine(star_4_5_delay());
                monster_new_star = 4;
                monster_state_detail_set_dice();
                monster_skill = monster_skill_string_select;
                monster_state_detail_set_dice();
                monster_skill += monster_skill_string_select;
                monster_state_detail_set_dice();
                monster_skill += monster_skill_string_select;
                monster_name_main_text.color = game_manager_script.color_violet;
                monster_option_re_btn.SetActive(true);
            }
            else
            {
                effect_manager.effect_manager_singlton.particle_win_1_ParticleSystem.Play();
                StartCoroutine(star_1_3_delay());
                monster_new_star = 3;
                monster_state_detail_set_dice();
                monster_skill = monster_skill_string_select;
                monster_state_detail_set_dice();
                monster_skill += monster_skill_string_select;
                monster_name_main_text.color = game_manager_script.color_blue;
                monster_option_re_btn.SetActive(false);
            }

            // The star sprite array is indexed by star count; index 0 is the empty look used when
            // nothing is held.
            monster_star_Image.sprite = monster_star_sprite_script.sprite_img[monster_new_star];

            // The ticket picks any monster from 1 to monster_high_num inclusive instead of
            // climbing one step; the + 1 is there because the int upper bound is exclusive.
            monster_num = Random.Range(1, game_manager_script.monster_high_num + 1);

            // The chance is recomputed for the new number before monster_change refreshes costs,
            // rewards, skin and texts, so the next paid tap uses the right odds.
            monster_win_ran_chk();
            monster_change();
        }
    }

    /// <summary>
    /// Spends one random ticket. The star count comes from the normal weighted roll in
    /// monster_new_state_set, and the monster number is random up to monster_high_num.
    /// </summary>
    public void ticket_ran_click()
    {
        monster_atk_bonus = 0;

        if (game_manager_script.ticket_ran > 0)
        {
            game_manager_script.ticket_ran += -1;
            game_manager_script.game_manager_script_singleton.ticket_save();
            ticket_set_obj.SetActive(false);
            monster_atk_icon.SetActive(true);
            monster_regist_btn_obj.SetActive(true);
            sound_script.sound_singleton.monster_tab_win_sound_play();

            set_color = 0;

            // Runs the same star and letter roll as a paid win, including its level and shop
            // adjustments.
            monster_new_state_set();

            monster_num = Random.Range(1, game_manager_script.monster_high_num + 1);

            monster_win_ran_chk();
            monster_change();
        }
    }

    /// <summary>
    /// Opens the level popup and stops auto mode. Variant 1 shows the thumbnail of the next
    /// monster, and variant 7 swaps to the other popup instead.
    /// </summary>
    void player_lv_no_pop_open(int num)
    {
        player_monster_no_pop.SetActive(false);
        player_lv_no_pop.SetActive(true);
        monster_auto_tab_bool = false;

        if (num == 1)
        {
            // The thumbnail array is indexed by monster number (sleep_slot_thum_set uses it the
            // same way), so monster_high_num + 1 is the monster after the highest reached.
            monster_no_pop_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.monster_high_num + 1];
        }
        else if (num == 7)
        {
            player_lv_no_pop.SetActive(false);
            player_monster_no_pop.SetActive(true);
        }
    }

    public void player_lv_no_pop_close()
    {
        player_monster_no_pop.SetActive(false);
        player_lv_no_pop.SetActive(false);
    }

    /// <summary>
    /// Entry point for a manual paid tap. It clears auto mode, then either refuses at number 39,
    /// rolls when the held number is below the highest reached, or opens the level popup.
    /// </summary>
    public void monster_gate_tab()
    {
        monster_auto_tab_bool = false;

        // At 39 or more no roll is made; popup variant 7 opens instead.
        if (monster_num >= 39)
        {
            player_lv_no_pop_open(7);
        }
        else if (monster_num < game_manager_script.monster_high_num)
        {
            monster_gate_tab_active();
        }
        else
        {
            player_lv_no_pop_open(1);
        }
    }

    public void library_new_icon_hide()
    {
        library_new_icon.SetActive(false);
    }

    /// <summary>
    /// Marks a newly reached highest monster in the library and refreshes the highest-monster name
    /// and its saved value.
    /// </summary>
    public void new_monster_get()
    {
        library_new_icon.SetActive(true);
        library_new_icon_set();
        monster_high_name_set();
    }
    
    /// <summary>
    /// Shows the arrow on the register button while the player is below level 50 and has an open
    /// slot to fill: any of slots 1 to 4 empty, slot 5 empty from stage 10, or slot 6 empty from
    /// stage 25. Otherwise the arrow stays hidden.
    /// </summary>
    void chk_regist_btn_arrow()
    {
        regist_btn_arrow.SetActive(false);

        if(game_manager_script.slot_1_monster_num == 0 || game_manager_script.slot_2_monster_num == 0 || game_manager_script.slot_3_monster_num == 0 || game_manager_script.slot_4_monster_num == 0)
        {
            if(game_manager_script.player_lv < 50)
            {
                regist_btn_arrow.SetActive(true);
            }
        }
        if (game_manager_script.player_lv < 50 && game_manager_script.game_stage >= 10 && game_manager_script.slot_5_monster_num == 0)
        {
            regist_btn_arrow.SetActive(true);
        }
        if (game_manager_script.player_lv < 50 && game_manager_script.game_stage >= 25 && game_manager_script.slot_6_monster_num == 0)
        {
            regist_btn_arrow.SetActive(true);
        }
    }

    /// <summary>
    /// Performs one paid tap, used both by manual taps and by the auto loop. With enough gold it
    /// pays monster_summon_gold and rolls 1 to 99 against monster_win_ran. A win climbs one number
    /// with fresh stars and letters; a loss remembers the number, resets it to 0 and raises the
    /// pity counter. Tutorial checks at the end run in every case.
    /// </summary>
    public void monster_gate_tab_active()
    {
        // Gold is checked first. When short, auto mode stops and both not-enough effects play;
        // nothing else changes except the tutorial checks at the end.
        if (game_manager_script.gold_total >= monster_summon_gold)
        {
            if(!monster_auto_tab_bool)
            {
                // The camera shake plays only for manual taps, so auto mode does not shake on
                // every 0.3 s pass.
                StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(3));
            }

            monster_high_best_icon.SetActive(false);
            game_manager_script.sleep_chk_count = 0;
            
            // The chance is computed for the number held before the increment. From 0 it is 100,
            // and the roll below can never exceed 99, so the first step from 0 always succeeds.
            monster_win_ran_chk();
            game_manager_script.gold_total += -monster_summon_gold;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            // Random.Range(1, 100) yields 1 to 99. With monster_win_ran 90 a tap wins on 1 to 90,
            // which is 90 of the 99 values, and 100 wins on all of them.
            monster_ran = Random.Range(1, 100);
            print("!!!!!!!!" + monster_win_ran + "!!!!!!!!!!!" + monster_ran);
            if (monster_win_ran >= monster_ran)
            {
                ticket_set_obj.SetActive(false);
                monster_atk_icon.SetActive(true);
                monster_regist_btn_obj.SetActive(true);
                if (!monster_auto_tab_bool)
                {
                    sound_script.sound_singleton.monster_tab_win_sound_play();
                }
                chk_regist_btn_arrow();
                // Dropping the tint to 0 makes FixedUpdate fade the new monster in from black.
                set_color = 0;

                // The star roll runs before monster_num is incremented, and monster_change runs
                // after both, so costs, rewards and attack all reflect the new number and stars.
                monster_new_state_set();

                monster_num += 1;

                // The revive cost is fixed here on success for the new number; that is the number
                // remembered and restored if the next tap fails.
                monster_revive_text_set();

                monster_change();


                // Reaching the highest monster again hides the library's "new" marker.
                if (monster_num == game_manager_script.monster_high_num)
                {
                    library_new_icon_hide();
                }

                print(monster_auto_tab_bool);
                print(auto_end_chk_bool);
                // Outside auto mode, and when auto mode has not just ended on target, the
                // library's auto thumbnail is hidden.
                if(!monster_auto_tab_bool && !auto_end_chk_bool)
                {
                    library_library_script.monster_auto_thum_hide();
                }
            }
            else
            {
                // Pity: each miss adds 1 to later chances, capped at 20. For example, three misses
                // in a row add 3 to the next roll. gold_get_click resets it; mana_get_click does
                // not.
                monster_win_rate_plus++;
                if(monster_win_rate_plus > 20)
                {
                    monster_win_rate_plus = 20;
                }

                ticket_chk();
                sound_script.sound_singleton.monster_tab_failed_sound_play();
                monster_re_btn_obj.SetActive(true);
                monster_regist_btn_obj.SetActive(false);
                // The number is saved before the reset so monster_re_set can bring it back for the
                // revive cost set on the last win.
                remember_monster_failed_num = monster_num;
                monster_num = 0;
                effect_manager.effect_manager_singlton.particle_lose_ParticleSystem.Play();
                monster_main_SkeletonAnimation.skeleton.SetSkin("default");
                monster_main_SkeletonAnimation.skeleton.SetToSetupPose();
                StartCoroutine(failed_delay_corou());
                text_script.text_script_singlton.monster_summon_failed();

                // If auto mode had just reached its target and this tap fails, the library
                // thumbnail returns, and auto_end_rescroll_chk_bool records that so a revive can
                // restore the ended state.
                if(auto_end_chk_bool)
                {
                    auto_end_chk_bool = false;
                    auto_end_rescroll_chk_bool = true;
                    library_library_script.monster_auto_thum_view();
                }
            }
        }
        else
        {
            monster_auto_tab_bool = false;
            StartCoroutine(game_manager_script.game_manager_script_singleton.gold_not_enough());        
            StartCoroutine(text_script.text_script_singlton.gold_not_enough());
        }


        // These tutorial checks run after a win, a loss or a gold shortfall alike; the first one
        // also hides the gold cash-out button.
        if (game_manager_script.slot_1_monster_num == 0 && game_manager_script.player_lv == 0)
        {
            tutorial_set_open(2);
            monster_gold_btn_obj.SetActive(false);
        }
        if (monster_num == 1 && game_manager_script.slot_1_monster_num == 1 && game_manager_script.slot_2_monster_num == 0 && game_manager_script.monster_high_num == 3 && !tutorial_set_2.activeSelf)
        {
            tutorial_set_open(15);
        }
    }

    /// <summary>
    /// Starts auto summoning toward monster_auto_select_num. If the target is not above the held
    /// number, the ladder restarts from 0 so there is something to climb.
    /// </summary>
    public void monster_auto_tab_start()
    {
        if (monster_auto_select_num <= monster_num)
        {
            monster_num = 0;
        }
        monster_auto_tab_bool = true;
        sound_script.sound_singleton.monster_tab_win_sound_play();
        StartCoroutine(monster_auto_tab_start_corou());     // 못사면 멈춤
    }

    /// <summary>
    /// Calls one paid tap every 0.3 s until auto mode is switched off or monster_num equals the
    /// target. Failures drop the number to 0 and the loop keeps climbing from there, so it can run
    /// through many failures.
    /// </summary>
    IEnumerator monster_auto_tab_start_corou()
    {
        while (true)
        {
            // Each pass is a full paid tap. A gold shortfall clears monster_auto_tab_bool inside
            // it, and the check below sees that after the wait.
            monster_gate_tab_active();
            yield return new WaitForSeconds(0.3f);

            if (!monster_auto_tab_bool)
            {
                sound_script.sound_singleton.monster_tab_win_sound_play();
                break;
            }
            else if (monster_auto_select_num == monster_num)        // 목표값에 도달했을 경우
            {
                library_library_script.monster_auto_thum_hide();
                sound_script.sound_singleton.monster_tab_win_sound_play();
                monster_auto_tab_bool = false;
                auto_end_chk_bool = true;
                break;
            }
        }
    }

    /// <summary>
    /// Shows one tutorial step and hides the others, playing the two popup sounds first.
    /// sell_btn_set is shown for every step except 2. The "more" tab panel is not part of the reset
    /// and stays as steps 15 and 20 leave it.
    /// </summary>
    public void tutorial_set_open(int num)
    {
        sell_btn_set.SetActive(true);

        tutorial_set_1.SetActive(false);
        tutorial_set_2.SetActive(false);
        tutorial_set_2_1.SetActive(false);
        tutorial_set_3.SetActive(false);
        tutorial_set_4.SetActive(false);
        tutorial_set_5.SetActive(false);

        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        if (num == 1)
        {
            tutorial_set_1.SetActive(true);
            select_arrow_obj = arrow_1_obj;
            // The arrow slides 50 units down from wherever it sits now; arrow_ani_corou stops when
            // it reaches that target.
            target_y_pos = select_arrow_obj.transform.localPosition.y - 50;
            StartCoroutine(arrow_ani_corou());

            // Step 1 also sets battle_point to 5 and saves it under BATTLE_POINT.
            game_manager_script.battle_point = 5;
            PlayerPrefs.SetInt("BATTLE_POINT", game_manager_script.battle_point);
        }
        if (num == 2)
        {
            sell_btn_set.SetActive(false);

            tutorial_set_2.SetActive(true);
            select_arrow_obj = arrow_2_obj;
            target_y_pos = select_arrow_obj.transform.localPosition.y - 50;
            StartCoroutine(arrow_ani_corou());
        }
        if (num == 21)
        {
            tutorial_set_2_1.SetActive(true);
            select_arrow_obj = arrow_3_obj;
            target_y_pos = select_arrow_obj.transform.localPosition.y - 50;
            StartCoroutine(arrow_ani_corou());
        }
        if (num == 3)
        {
            tutorial_set_3.SetActive(true);
        }
        if (num == 4)
        {
            tutorial_set_4.SetActive(true);
        }
        if (num == 5)
        {
            tutorial_set_5.SetActive(true);
        }
        if (num == 10)
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.GetInternetTime());        // 클리어 후 튜토리얼이 시작됨으로 인터넷타임을 갱신뒤 시작한다.
        }
        if (num == 15)
        {
            tutorial_set_more_tab.SetActive(true);
        }
        if (num == 20)
        {
            tutorial_set_more_tab.SetActive(false);
        }
    }

    /// <summary>
    /// Moves select_arrow_obj down 2 units every 0.025 s until it reaches target_y_pos. A 50-unit
    /// slide takes 25 steps, about 0.625 s. It reads the shared fields on every step, so it follows
    /// whatever the latest tutorial step set.
    /// </summary>
    IEnumerator arrow_ani_corou()
    {
        while (true)
        {
            if (select_arrow_obj.transform.localPosition.y <= target_y_pos)
            {
                break;
            }
            else
            {
                select_arrow_obj.transform.localPosition = new Vector3(select_arrow_obj.transform.localPosition.x, select_arrow_obj.transform.localPosition.y - 2, select_arrow_obj.transform.localPosition.z);
                yield return new WaitForSeconds(0.025f);
            }
        }
    }

    /// <summary>
    /// Returns the summon screen to its empty state after a cash-out. Cost goes back to the
    /// starting price, the buttons are hidden, the main skeleton gets its default skin, and a
    /// pending auto-end state brings the library thumbnail back.
    /// </summary>
    public void monster_change_reset()
    {
        ticket_chk();
        // Starting price with the artifact discount. For example, bonus 10 gives 30 × 10 × 0.011 =
        // 3.3, truncated to 3, so the price is 27.
        monster_summon_gold = 30 - (int)(30 * artifact_script.artifact_summon_bonus * 0.011);
        monster_re_btn_obj.SetActive(false);
        monster_regist_btn_obj.SetActive(false);
        monster_option_re_btn.SetActive(false);
        monster_num = 0;
        monster_main_SkeletonAnimation.skeleton.SetSkin("default");
        monster_main_SkeletonAnimation.skeleton.SetToSetupPose();
        StartCoroutine(failed_delay_corou());
        text_script.text_script_singlton.gold_first();
        if (auto_end_chk_bool)
        {
            auto_end_chk_bool = false;
            library_library_script.monster_auto_thum_view();
        }
    }

    /// <summary>
    /// Locks the tap button for 0.5 s after a failure or reset so a quick second tap is not taken
    /// at once.
    /// </summary>
    IEnumerator failed_delay_corou()
    {
        text_script.text_script_singlton.gold_first_failed();
        monster_re_btn_obj.SetActive(true);
        monster_tab_btn_obj.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        monster_tab_btn_obj.SetActive(true);
    }

    /// <summary>
    /// Locks the tap button for 0.5 s after a 4 or 5 star result or a reroll, and for only 0.05 s
    /// after lower stars in the next coroutine.
    /// </summary>
    IEnumerator star_4_5_delay()
    {
        monster_tab_btn_obj.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        monster_tab_btn_obj.SetActive(true);
    }
    IEnumerator star_1_3_delay()
    {
        monster_tab_btn_obj.SetActive(false);
        yield return new WaitForSeconds(0.05f);
        monster_tab_btn_obj.SetActive(true);
    }

    /// <summary>
    /// Opens the reroll popup, copies the current letter text into it, and prices the reroll by
    /// monster number and stars.
    /// </summary>
    public void monster_option_pop_open()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        canvas_monster_option_pop.SetActive(true);
        option_change_pop_skill_text.text = option_skill_text.text;

        // monster_select_num equals monster_num as of the last monster_change. For example,
        // monster 20 at 4 stars costs 20 × 2 × 4 = 160 gems.
        option_change_gem_cost =  monster_select_num * 2 * monster_new_star;
        option_change_gem_text.text = option_change_gem_cost.ToString();
    }


    public void monster_option_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        canvas_monster_option_pop.SetActive(false);
    }

    /// <summary>
    /// Flashes the gem price red twice over 0.3 s, ending white.
    /// </summary>
    public IEnumerator change_gem_not_enough()
    {
        option_change_gem_text.color = new Color(1f, 0f, 0f, 1);    // red
        yield return new WaitForSeconds(0.1f);
        option_change_gem_text.color = new Color(1f, 1f, 1f, 1);
        yield return new WaitForSeconds(0.1f);
        option_change_gem_text.color = new Color(1f, 0f, 0f, 1);    // red
        yield return new WaitForSeconds(0.1f);
        option_change_gem_text.color = new Color(1f, 1f, 1f, 1);
    }

    /// <summary>
    /// Spends gems to reroll the held monster's letters at its current star count, then recomputes
    /// its attack. Without enough gems it only flashes the price.
    /// </summary>
    public void monster_option_re()
    {
        sound_script.sound_singleton.score_up_sound_play();
        if (game_manager_script.gem_total >= option_change_gem_cost)
        {
            StartCoroutine(star_4_5_delay());
            sound_script.sound_singleton.monster_tab_win_sound_play();
            game_manager_script.gem_total -= option_change_gem_cost;
            game_manager_script.game_manager_script_singleton.game_gem_set();
            canvas_monster_option_pop.SetActive(false);

            // The letters' bonuses accumulate, so the old bonus is cleared before rerolling.
            monster_atk_bonus = 0;
            effect_manager.effect_manager_singlton.particle_option_re_ParticleSystem.Play();

            // One die per star above one, with 5 stars also rolling dice_2. A 1-star monster
            // matches no branch and keeps its empty letters.
            if (monster_new_star == 2)
            {
                monster_state_detail_set_dice();
                monster_skill = monster_skill_string_select;
            }
            if (monster_new_star == 3)
            {
                monster_state_detail_set_dice();
                monster_skill = monster_skill_string_select;
                monster_state_detail_set_dice();
                monster_skill += monster_skill_string_select;
            }
            if(monster_new_star == 4)
            {
                monster_state_detail_set_dice();
                monster_skill = monster_skill_string_select;
                monster_state_detail_set_dice();
                monster_skill += monster_skill_string_select;
                monster_state_detail_set_dice();
                monster_skill += monster_skill_string_select;
            }
            if (monster_new_star == 5)
            {
                monster_state_detail_set_dice();
                monster_skill = monster_skill_string_select;
                monster_state_detail_set_dice();
                monster_skill += monster_skill_string_select;
                monster_state_detail_set_dice();
                monster_skill += monster_skill_string_select;
                monster_state_detail_set_dice_2();   // dice_2는 방어력과 데미지 감소 배율을 다르게 설정하기 위한 개체다.
                monster_skill += monster_skill_string_select;
            }
            // monster_change recomputes attack with the new bonus and refreshes the letter text
            // shown.
            monster_change();
        }
        else
        {
            StartCoroutine(change_gem_not_enough());
        }
    }

    /// <summary>
    /// Rolls the star count for a new summon and then its letters, name colour and reroll button.
    /// The roll's range widens with progress, so the fixed top-star windows become rarer. Stage and
    /// level must both be below a threshold to use the narrower range, which means the larger of
    /// the two decides. For example, stage 120 with level 40 uses the 900 range.
    /// </summary>
    void monster_new_state_set()
    {
        monster_atk_bonus = 0;

        if(game_manager_script.game_stage < 50 && game_manager_script.player_lv < 50)
        {
            monster_new_star_ran = Random.Range(0, 700);
        }
        else if (game_manager_script.game_stage < 100 && game_manager_script.player_lv < 100)
        {
            monster_new_star_ran = Random.Range(0, 800);
        }
        else if (game_manager_script.game_stage < 150 && game_manager_script.player_lv < 150)
        {
            monster_new_star_ran = Random.Range(0, 900);
        }
        else
        {
            monster_new_star_ran = Random.Range(0, 1000);
        }

        // Windows on the roll: 0 to 1 gives 5 stars, 2 to 11 gives 4, 12 to 61 gives 3, 62 to 261
        // gives 2, and the rest gives 1. Out of 700 that is 2, 10, 50, 200 and 438 values; out of
        // 1000 the 1-star share grows to 738.
        if (monster_new_star_ran <= 1)
        {
            StartCoroutine(star_4_5_delay());
            effect_manager.effect_manager_singlton.particle_win_2_ParticleSystem.Play();
            monster_new_star = 5;
        }
        else if (monster_new_star_ran > 1 && monster_new_star_ran <= 11)
        {
            StartCoroutine(star_4_5_delay());
            effect_manager.effect_manager_singlton.particle_win_2_ParticleSystem.Play();
            monster_new_star = 4;
        }
        else if(monster_new_star_ran > 11 && monster_new_star_ran <= 61)
        {
            effect_manager.effect_manager_singlton.particle_win_1_ParticleSystem.Play();
            monster_new_star = 3;
            StartCoroutine(star_1_3_delay());
        }
        else if (monster_new_star_ran > 61 && monster_new_star_ran <= 261)
        {
            effect_manager.effect_manager_singlton.particle_win_1_ParticleSystem.Play();
            monster_new_star = 2;
            StartCoroutine(star_1_3_delay());
        }
        else
        {
            effect_manager.effect_manager_singlton.particle_win_1_ParticleSystem.Play();
            monster_new_star = 1;
            StartCoroutine(star_1_3_delay());
        }

        // A "c" anywhere in the shop purchase string lifts a 1-star result to 2 stars.
        if(monster_new_star == 1 && game_manager_script.shop_buy_save_string.Contains("c"))
        {
            monster_new_star = 2;
        }


        monster_option_re_btn.SetActive(false);

        // A player with an empty first slot and level below 10 gets 1 star regardless. This runs
        // after the "c" upgrade, so it overrides it.
        if (game_manager_script.slot_1_monster_num == 0 && game_manager_script.player_lv < 10)
        {
            monster_new_star = 1;
        }

        monster_star_Image.sprite = monster_star_sprite_script.sprite_img[monster_new_star];

        // Each star above one rolls one letter, and the name colour follows the star count from
        // white to yellow. Only 4 and 5 stars show the reroll button.
        if (monster_new_star == 1)
        {
            monster_skill = string.Empty;
            monster_name_main_text.color = game_manager_script.color_white;
        }
        if (monster_new_star == 2)
        {
            monster_state_detail_set_dice();
            monster_skill = monster_skill_string_select;
            monster_name_main_text.color = game_manager_script.color_green;
        }
        if (monster_new_star == 3)
        {
            monster_state_detail_set_dice();
            monster_skill = monster_skill_string_select;
            monster_state_detail_set_dice();
            monster_skill += monster_skill_string_select;
            monster_name_main_text.color = game_manager_script.color_blue;
        }
        if (monster_new_star == 4)
        {
            monster_state_detail_set_dice();
            monster_skill = monster_skill_string_select;
            monster_state_detail_set_dice();
            monster_skill += monster_skill_string_select;
            monster_state_detail_set_dice();
            monster_skill += monster_skill_string_select;
            monster_name_main_text.color = game_manager_script.color_violet;
            monster_option_re_btn.SetActive(true);
        }
        if (monster_new_star == 5)
        {
            monster_state_detail_set_dice();
            monster_skill = monster_skill_string_select;
            monster_state_detail_set_dice();
            monster_skill += monster_skill_string_select;
            monster_state_detail_set_dice();
            monster_skill += monster_skill_string_select;
            monster_state_detail_set_dice_2();   // dice_2는 방어력과 데미지 감소 배율을 다르게 설정하기 위한 개체다.
            monster_skill += monster_skill_string_select;
            monster_name_main_text.color = game_manager_script.color_yellow;
            monster_option_re_btn.SetActive(true);
        }
    }

    /// <summary>
    /// Draws one letter from "abcdef" into monster_skill_string_select. Only "a" and "e" change the
    /// attack bonus, both scaled by stars above one: at 4 stars, "a" adds 90 and "e" adds 15.
    /// monster_new_star must already hold the new star count.
    /// </summary>
    void monster_state_detail_set_dice()
    {
        monster_skill_string_all = "abcdef";
        monster_skill_string_select_num = Random.Range(0, monster_skill_string_all.Length);
        monster_skill_string_select = monster_skill_string_all.Substring(monster_skill_string_select_num, 1);

        if (monster_skill_string_select == "a")
        {
            monster_atk_bonus += (monster_new_star - 1) * 30;
        }
        if (monster_skill_string_select == "e")
        {
            monster_atk_bonus += (monster_new_star - 1) * 5;
        }
    }
    /// <summary>
    /// Fourth die used only at 5 stars. It draws from "abcde", and "a" adds a flat 30 not scaled by
    /// stars.
    /// </summary>
    void monster_state_detail_set_dice_2()
    {
        monster_skill_string_all = "abcde";
        monster_skill_string_select_num = Random.Range(0, monster_skill_string_all.Length);
        monster_skill_string_select = monster_skill_string_all.Substring(monster_skill_string_select_num, 1);

        if (monster_skill_string_select == "a")
        {
            monster_atk_bonus += 30;
        }
    }

    /// <summary>
    /// Revive cost for the held number: two scrolls for each number above 10, with a minimum of 1.
    /// Number 15 costs 10 and number 8 costs 1.
    /// </summary>
    void monster_revive_text_set()
    {
        monster_revive_scroll_int = (monster_num - 10) * 2;
        if(monster_revive_scroll_int <= 0)
        {
            monster_revive_scroll_int = 1;
        }
        monster_revive_scroll_text.text = string.Empty + monster_revive_scroll_int;
    }

    /// <summary>
    /// Spends revive scrolls to restore the number lost on the last failure, keeping the star
    /// count, letters and attack bonus from before, since a failure does not clear them. Without
    /// enough scrolls it only shows the shortage effect.
    /// </summary>
    public void monster_re_set()
    {
        if (game_manager_script.monster_revive_scroll >= monster_revive_scroll_int)
        {
            ticket_set_obj.SetActive(false);
            library_library_script.monster_auto_thum_hide();
            // If the failure came right after auto mode reached its target, the ended-auto state
            // is restored.
            if (auto_end_rescroll_chk_bool)
            {
                auto_end_chk_bool = true;
                auto_end_rescroll_chk_bool = false;
            }
            game_manager_script.monster_revive_scroll += -monster_revive_scroll_int;
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
            if(monster_new_star >= 4)
            {
                effect_manager.effect_manager_singlton.particle_win_2_ParticleSystem.Play();
            }
            else
            {
                effect_manager.effect_manager_singlton.particle_win_1_ParticleSystem.Play();
            }
            
            sound_script.sound_singleton.monster_tab_win_sound_play();
            monster_num = remember_monster_failed_num;

            monster_change();

            text_script.text_script_singlton.monster_name_main_set(monster_num);

            monster_regist_btn_obj.SetActive(true);
            monster_re_btn_obj.SetActive(false);
            // After a revive the reroll button stays hidden even for 4 or 5 stars.
            monster_option_re_btn.SetActive(false);
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.mosnter_revive_scroll_not_enough());
        }
    }

    /// <summary>
    /// Recomputes everything tied to the held number and stars: displayed chance, main skin, next
    /// tap cost, cash-out reward, attack, and the name and letter texts. Numbers up to 30 pay out
    /// gold and higher ones pay out mana.
    /// </summary>
    void monster_change()
    {
        monster_win_ran_text_set();

        // Points monster_set_skin at the main skeleton and the held number.
        select_SkeletonAnimation = monster_main_SkeletonAnimation;
        select_monster_num = monster_num;
        monster_set_skin();

        // Base cost, mana and gold reward per monster number. Numbers 1 to 10 give no mana.
        if (monster_num == 1)
        {
            monster_summon_gold = 56;
            monster_summon_mana = 0;
            monster_summon_change_gold = 4;
        }
        else if (monster_num == 2)
        {
            monster_summon_gold = 105;
            monster_summon_mana = 0;
            monster_summon_change_gold = 24;
        }
        else if (monster_num == 3)
        {
            monster_summon_gold = 196;
            monster_summon_mana = 0;
            monster_summon_change_gold = 115;
        }
        else if (monster_num == 4)
        {
            monster_summon_gold = 367;
            monster_summon_mana = 0;
            monster_summon_change_gold = 245;
        }
        else if (monster_num == 5)
        {
            monster_summon_gold = 686;
            monster_summon_mana = 0;
            monster_summon_change_gold = 505;
        }
        else if (monster_num == 6)
        {
            monster_summon_gold = 1283;
            monster_summon_mana = 0;
            monster_summon_change_gold = 1016;
        }
        else if (monster_num == 7)
        {
            monster_summon_gold = 2399;
            monster_summon_mana = 0;
            monster_summon_change_gold = 2047;
        }
        else if (monster_num == 8)
        {
            monster_summon_gold = 4486;
            monster_summon_mana = 0;
            monster_summon_change_gold = 4180;
        }
        else if (monster_num == 9)
        {
            monster_summon_gold = 8389;
            monster_summon_mana = 0;
            monster_summon_change_gold = 9090;
        }
        else if (monster_num == 10)
        {
            monster_summon_gold = 15687;
            monster_summon_mana = 0;
            monster_summon_change_gold = 18900;
        }
        else if (monster_num == 11)
        {
            monster_summon_gold = 29335;
            monster_summon_mana = 5;
            monster_summon_change_gold = 37700;
        }
        else if (monster_num == 12)
        {
            monster_summon_gold = 54856;
            monster_summon_mana = 6;
            monster_summon_change_gold = 75810;
        }
        else if (monster_num == 13)
        {
            monster_summon_gold = 102580;
            monster_summon_mana = 7;
            monster_summon_change_gold = 141300;
        }
        else if (monster_num == 14)
        {
            monster_summon_gold = 191824;
            monster_summon_mana = 9;
            monster_summon_change_gold = 255140;
        }
        else if (monster_num == 15)
        {
            monster_summon_gold = 358712;
            monster_summon_mana = 10;
            monster_summon_change_gold = 457500;
        }
        else if (monster_num == 16)
        {
            monster_summon_gold = 670791;
            monster_summon_mana = 210;
            monster_summon_change_gold = 815600;
        }
        else if (monster_num == 17)
        {
            monster_summon_gold = 1254378;
            monster_summon_mana = 260;
            monster_summon_change_gold = 1433100;
        }
        else if (monster_num == 18)
        {
            monster_summon_gold = 2345688;
            monster_summon_mana = 310;
            monster_summon_change_gold = 2572200;
        }
        else if (monster_num == 19)
        {
            monster_summon_gold = 4386436;
            monster_summon_mana = 370;
            monster_summon_change_gold = 4519000;
        }
        else if (monster_num == 20)
        {
            monster_summon_gold = 8202635;
            monster_summon_mana = 440;
            monster_summon_change_gold = 7857800;
        }
        else if (monster_num == 21)
        {
            monster_summon_gold = 15338927;
            monster_summon_mana = 530;
            monster_summon_change_gold = 13759000;
        }
        else if (monster_num == 22)
        {
            monster_summon_gold = 28683794;
            monster_summon_mana = 640;
            monster_summon_change_gold = 24178000;
        }
        else if (monster_num == 23)
        {
            monster_summon_gold = 53638695;
            monster_summon_mana = 770;
            monster_summon_change_gold = 42812000;
        }
        else if (monster_num == 24)
        {
            monster_summon_gold = 100304360;
            monster_summon_mana = 920;
            monster_summon_change_gold = 76790000;
        }
        else if (monster_num == 25)
        {
            monster_summon_gold = 187569153;
            monster_summon_mana = 1100;
            monster_summon_change_gold = 139078000;
        }
        else if (monster_num == 26)
        {
            monster_summon_gold = 360754317;
            monster_summon_mana = 1320;
            monster_summon_change_gold = 253980000;
        }
        else if (monster_num == 27)
        {
            monster_summon_gold = 655910572;
            monster_summon_mana = 1590;
            monster_summon_change_gold = 467090000;
        }
        else if (monster_num == 28)
        {
            monster_summon_gold = 1226552770;
            monster_summon_mana = 1910;
            monster_summon_change_gold = 863500000;
        }
        else if (monster_num == 29)
        {
            monster_summon_gold = 2293653681;
            monster_summon_mana = 2290;
            monster_summon_change_gold = 1602470000;
        }
        else if (monster_num == 30)
        {
            monster_summon_gold = 4289132383;
            monster_summon_mana = 2750;
            monster_summon_change_gold = 2981870000;
        }
        else if (monster_num == 31)
        {
            monster_summon_gold = 8020677556;
            monster_summon_mana = 5400;
            monster_summon_change_gold = 5558970000;
        }
        else if (monster_num == 32)
        {
            // From 32 upward only cost and mana are set; the gold reward is used only on the
            // up-to-30 path below.
            monster_summon_gold = 14998667029;
            monster_summon_mana = 6500;        
        }
        else if (monster_num == 33)
        {
            monster_summon_gold = 28047507345;
            monster_summon_mana = 7950;
        }
        else if (monster_num == 34)
        {
            monster_summon_gold = 52448838735;
            monster_summon_mana = 9550;
        }
        else if (monster_num == 35)
        {
            monster_summon_gold = 98079328434;
            monster_summon_mana = 11450;
        }
        else if (monster_num == 36)
        {
            monster_summon_gold = 183408344172;
            monster_summon_mana = 13750;
        }
        else if (monster_num == 37)
        {
            monster_summon_gold = 352973603602;
            monster_summon_mana = 16500;
        }
        else if (monster_num == 38)
        {
            monster_summon_gold = 641360638736;
            monster_summon_mana = 19800;
        }
        else if (monster_num == 39)
        {
            monster_summon_gold = 1199344394436;
            monster_summon_mana = 23750;
        }
        // Final cost is table × 1.5 and gold reward is table × 2.5. For example, number 5 gives a
        // cost of 686 × 1.5 = 1029 and a reward base of 505 × 2.5 = 1262.5.
        monster_summon_change_gold += monster_summon_change_gold * 1.5m;
        monster_summon_gold += monster_summon_gold * 0.5m;

        // Artifact discount of about 1% per point. For example, bonus 10 takes 1029 down by about
        // 10.01%, to roughly 926.
        monster_summon_gold -= monster_summon_gold * (decimal)(artifact_script.artifact_summon_bonus * 0.01001f);

        // Restarts the main monster's idle loop and resets its pose under the new skin.
        monster_main_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        monster_main_SkeletonAnimation.skeleton.SetToSetupPose();
        // Copied here so monster_atk_set and the gem cost use the same number.
        monster_select_num = monster_num;
        monster_atk_set();

        text_script.text_script_singlton.monster_skill_text_set();
        text_script.text_script_singlton.monster_name_main_set(monster_num);

        // Gold payout up to number 30: reward base × stars, plus about 1% per soul artifact point,
        // doubled by a "b" in the shop string. For example, 1262.5 × 3 stars = 3787.5, plus 20
        // points ≈ 4545.8, doubled ≈ 9091.5.
        if (monster_num <= 30)
        {
            monster_mana_btn_obj.SetActive(false);
            monster_gold_btn_obj.SetActive(true);
            monster_final_gold = monster_summon_change_gold * monster_new_star;
            monster_final_gold += monster_final_gold * (decimal)(artifact_script.artifact_soul_bonus * 0.01001f);
            if(game_manager_script.shop_buy_save_string.Contains("b"))
            {
                monster_final_gold *= 2;
            }
            game_manager_script.game_manager_script_singleton.number_string_change_gold(monster_final_gold);
            monster_get_gold_text.text = game_manager_script.number_string;
        }
        else
        {
            monster_mana_btn_obj.SetActive(true);
            monster_gold_btn_obj.SetActive(false);

            // Mana multiplier matches the attack's star factor: 1, 1.5, 2, 2.5 or 3.
            if (monster_new_star == 1)
            {
                mana_change_plus_method = 1f;
            }
            else if (monster_new_star == 2)
            {
                mana_change_plus_method = 1.5f;
            }
            else if (monster_new_star == 3)
            {
                mana_change_plus_method = 2f ;
            }
            else if (monster_new_star == 4)
            {
                mana_change_plus_method = 2.5f;
            }
            else if (monster_new_star == 5)
            {
                mana_change_plus_method = 3;
            }

            // Each step truncates to long. For example, number 31 at 4 stars gives 5400 × 2.5 =
            // 13500; 20 soul points add 2702 for 16202, and "b" doubles that to 32404.
            monster_final_mana = (long)(monster_summon_mana * mana_change_plus_method);
            monster_final_mana += (long)(monster_final_mana * artifact_script.artifact_soul_bonus * 0.01001f);
            if (game_manager_script.shop_buy_save_string.Contains("b"))
            {
                monster_final_mana *= 2;
            }
            monster_get_mana_text.text = monster_final_mana.ToString();
        }
    }

    /// <summary>
    /// Cashes the held monster out for mana and empties the ladder without resetting the pity
    /// counter.
    /// </summary>
    public void mana_get_click()
    {
        // Accepted only while the tap button is active; the star and failure delays switch it off
        // briefly, which blocks a cash-out during those windows.
        if (monster_tab_btn_obj.activeSelf)
        {
            StartCoroutine(mana_plus_ani_start());
            sound_script.sound_singleton.soul_get_sound_play();
            sound_script.sound_singleton.mana_get_sound_play();
            game_manager_script.mana_total += monster_final_mana;
            game_manager_script.game_manager_script_singleton.game_mana_set();
            effect_manager.effect_manager_singlton.particle_aura_ParticleSystem.Play();
            effect_manager.effect_manager_singlton.particle_win_1_ParticleSystem.Play();
            monster_re_btn_obj.SetActive(false);
            monster_regist_btn_obj.SetActive(false);
            // The number is remembered before the reset, as on a failure.
            remember_monster_failed_num = monster_num;
            monster_num = 0;
            monster_main_SkeletonAnimation.skeleton.SetSkin("default");
            monster_main_SkeletonAnimation.skeleton.SetToSetupPose();
            monster_change_reset();
        }
    }

    /// <summary>
    /// Shows "+amount" rising from y 30 by 0.5 per frame until past 55, which takes 51 frames, then
    /// hides it after 0.5 s.
    /// </summary>
    IEnumerator mana_plus_ani_start()
    {
        mana_plus_text_obj.SetActive(true);
        mana_plus_text_obj.transform.localPosition = new Vector3(mana_plus_text_obj.transform.localPosition.x, 30, mana_plus_text_obj.transform.localPosition.z);
        mana_plus_text.text = "+" + monster_final_mana;
        while(true)
        {
            if (mana_plus_text_obj.transform.localPosition.y > 55)
            {
                break;
            }
            mana_plus_text_obj.transform.localPosition = new Vector3(mana_plus_text_obj.transform.localPosition.x, mana_plus_text_obj.transform.localPosition.y + 0.5f, mana_plus_text_obj.transform.localPosition.z);
            yield return null;
        }

        yield return new WaitForSeconds(0.5f);
        mana_plus_text_obj.SetActive(false);
    }

    /// <summary>
    /// Cashes the held monster out for gold, empties the ladder and clears the pity counter.
    /// </summary>
    public void gold_get_click()
    {
        if (monster_tab_btn_obj.activeSelf)
        {
            StartCoroutine(gold_plus_ani_start());
            sound_script.sound_singleton.soul_get_sound_play();
            sound_script.sound_singleton.mana_get_sound_play();
            game_manager_script.gold_total += monster_final_gold;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            effect_manager.effect_manager_singlton.particle_aura_ParticleSystem.Play();
            effect_manager.effect_manager_singlton.particle_win_1_ParticleSystem.Play();
            monster_re_btn_obj.SetActive(false);
            monster_regist_btn_obj.SetActive(false);
            remember_monster_failed_num = monster_num;
            monster_num = 0;
            monster_main_SkeletonAnimation.skeleton.SetSkin("default");
            monster_main_SkeletonAnimation.skeleton.SetToSetupPose();
            monster_change_reset();
            monster_win_rate_plus = 0;
        }
    }

    /// <summary>
    /// Same rising text as mana_plus_ani_start, but the amount is formatted through the game
    /// manager's number formatter.
    /// </summary>
    IEnumerator gold_plus_ani_start()
    {
        gold_plus_text_obj.SetActive(true);
        gold_plus_text_obj.transform.localPosition = new Vector3(gold_plus_text_obj.transform.localPosition.x, 30, gold_plus_text_obj.transform.localPosition.z);
        game_manager_script.game_manager_script_singleton.number_string_change_gold(monster_final_gold);
        gold_plus_text.text = "+" + game_manager_script.number_string;
        while (true)
        {
            if (gold_plus_text_obj.transform.localPosition.y > 55)
            {
                break;
            }
            gold_plus_text_obj.transform.localPosition = new Vector3(gold_plus_text_obj.transform.localPosition.x, gold_plus_text_obj.transform.localPosition.y + 0.5f, gold_plus_text_obj.transform.localPosition.z);
            yield return null;
        }

        yield return new WaitForSeconds(0.5f);
        gold_plus_text_obj.SetActive(false);
    }

    /// <summary>
    /// Computes the actual success percent for a tap from the held number: 100 at 0, then 100 − 2 ×
    /// number (98 at 1, down to 22 at 39). Number 1 gets 100 while slot 2 is empty. A "d" in the
    /// shop string, a level bonus of 1 to 6 and the pity counter are added, and the result is
    /// capped at 100.
    /// </summary>
    void monster_win_ran_chk()
    {
        if (monster_num == 0)
        {
            monster_win_ran = 100;
        }
        else if (monster_num == 1)
        {
            if (game_manager_script.slot_2_monster_num == 0)
            {
                print("!!!!!!!!!!!!!!!");
                monster_win_ran = 100;
            }
            else
            {
                monster_win_ran = 98;
            }
        }
        else if (monster_num == 2)
        {
            monster_win_ran = 96;
        }
        else if (monster_num == 3)
        {
            monster_win_ran = 94;
        }
        else if (monster_num == 4)
        {
            monster_win_ran = 92;
        }
        else if (monster_num == 5)
        {
            monster_win_ran = 90;
        }
        else if (monster_num == 6)
        {
            monster_win_ran = 88;
        }
        else if (monster_num == 7)
        {
            monster_win_ran = 86;
        }
        else if (monster_num == 8)
        {
            monster_win_ran = 84;
        }
        else if (monster_num == 9)
        {
            monster_win_ran = 82;
        }
        else if (monster_num == 10)
        {
            monster_win_ran = 80;
        }
        else if (monster_num == 11)
        {
            monster_win_ran = 78;
        }
        else if (monster_num == 12)
        {
            monster_win_ran = 76;
        }
        else if (monster_num == 13)
        {
            monster_win_ran = 74;
        }
        else if (monster_num == 14)
        {
            monster_win_ran = 72;
        }
        else if (monster_num == 15)
        {
            monster_win_ran = 70;
        }
        else if (monster_num == 16)
        {
            monster_win_ran = 68;
        }
        else if (monster_num == 17)
        {
            monster_win_ran = 66;
        }
        else if (monster_num == 18)
        {
            monster_win_ran = 64;
        }
        else if (monster_num == 19)
        {
            monster_win_ran = 62;
        }
        else if (monster_num == 20)
        {
            monster_win_ran = 60;
        }
        else if (monster_num == 21)
        {
            monster_win_ran = 58;
        }
        else if (monster_num == 22)
        {
            monster_win_ran = 56;
        }
        else if (monster_num == 23)
        {
            monster_win_ran = 54;
        }
        else if (monster_num == 24)
        {
            monster_win_ran = 52;
        }
        else if (monster_num == 25)
        {
            monster_win_ran = 50;
        }
        else if (monster_num == 26)
        {
            monster_win_ran = 48;
        }
        else if (monster_num == 27)
        {
            monster_win_ran = 46;
        }
        else if (monster_num == 28)
        {
            monster_win_ran = 44;
        }
        else if (monster_num == 29)
        {
            monster_win_ran = 42;
        }
        else if (monster_num == 30)
        {
            monster_win_ran = 40;
        }
        else if (monster_num == 31)
        {
            monster_win_ran = 38;
        }
        else if (monster_num == 32)
        {
            monster_win_ran = 36;
        }
        else if (monster_num == 33)
        {
            monster_win_ran = 34;
        }
        else if (monster_num == 34)
        {
            monster_win_ran = 32;
        }
        else if (monster_num == 35)
        {
            monster_win_ran = 30;
        }
        else if (monster_num == 36)
        {
            monster_win_ran = 28;
        }
        else if (monster_num == 37)
        {
            monster_win_ran = 26;
        }
        else if (monster_num == 38)
        {
            monster_win_ran = 24;
        }
        else if (monster_num == 39)
        {
            monster_win_ran = 22;
        }

        if(game_manager_script.shop_buy_save_string.Contains("d"))
        {
            monster_win_ran += 10;
        }

        if (game_manager_script.player_lv >= 500)    // 유저 레벨에 따른 소환 확율 증가
        {
            // Level steps: 50 gives +1, 100 gives +2, 150 gives +3, 250 gives +4, 350 gives +5,
            // and 500 or more gives +6.
            monster_win_ran += 6;
        }
        else if(game_manager_script.player_lv >= 350)
        {
            monster_win_ran += 5;
        }
        else if (game_manager_script.player_lv >= 250)
        {
            monster_win_ran += 4;
        }
        else if (game_manager_script.player_lv >= 150)
        {
            monster_win_ran += 3;
        }
        else if (game_manager_script.player_lv >= 100)
        {
            monster_win_ran += 2;
        }
        else if (game_manager_script.player_lv >= 50)
        {
            monster_win_ran += 1;
        }

        // Pity is added last, so it can push the result into the cap.
        monster_win_ran += monster_win_rate_plus;

        print("!!!!!!!!!!!!!!!!!!" + monster_win_ran);
        print("!!!!!!!!!!!!!!!!" + monster_win_rate_plus);

        // Worked example: number 30 gives 40; "d" makes it 50, level 200 adds 3, and pity 20
        // brings it to 73.
        if (monster_win_ran >= 100)
        {
            monster_win_ran = 100;
        }
    }

    /// <summary>
    /// Displayed chance for the held number: the same table and bonuses as the real chance, minus
    /// 8, without the pity counter, capped at 100. For example, number 10 gives 80 − 8 = 72; "d"
    /// makes 82 and level 160 makes 85.
    /// </summary>
    void monster_win_ran_text_set()
    {
        if (monster_num == 0)
        {
            monster_win_ran_next = 100;
        }
        else if (monster_num == 1)
        {
            if (game_manager_script.slot_2_monster_num == 0)
            {
                monster_win_ran_next = 100;
            }
            else
            {
                monster_win_ran_next = 98;
            }
        }
        else if (monster_num == 2)
        {
            monster_win_ran_next = 96;
        }
        else if (monster_num == 3)
        {
            monster_win_ran_next = 94;
        }
        else if (monster_num == 4)
        {
            monster_win_ran_next = 92;
        }
        else if (monster_num == 5)
        {
            monster_win_ran_next = 90;
        }
        else if (monster_num == 6)
        {
            monster_win_ran_next = 88;
        }
        else if (monster_num == 7)
        {
            monster_win_ran_next = 86;
        }
        else if (monster_num == 8)
        {
            monster_win_ran_next = 84;
        }
        else if (monster_num == 9)
        {
            monster_win_ran_next = 82;
        }
        else if (monster_num == 10)
        {
            monster_win_ran_next = 80;
        }
        else if (monster_num == 11)
        {
            monster_win_ran_next = 78;
        }
        else if (monster_num == 12)
        {
            monster_win_ran_next = 76;
        }
        else if (monster_num == 13)
        {
            monster_win_ran_next = 74;
        }
        else if (monster_num == 14)
        {
            monster_win_ran_next = 72;
        }
        else if (monster_num == 15)
        {
            monster_win_ran_next = 70;
        }
        else if (monster_num == 16)
        {
            monster_win_ran_next = 68;
        }
        else if (monster_num == 17)
        {
            monster_win_ran_next = 66;
        }
        else if (monster_num == 18)
        {
            monster_win_ran_next = 64;
        }
        else if (monster_num == 19)
        {
            monster_win_ran_next = 62;
        }
        else if (monster_num == 20)
        {
            monster_win_ran_next = 60;
        }
        else if (monster_num == 21)
        {
            monster_win_ran_next = 58;
        }
        else if (monster_num == 22)
        {
            monster_win_ran_next = 56;
        }
        else if (monster_num == 23)
        {
            monster_win_ran_next = 54;
        }
        else if (monster_num == 24)
        {
            monster_win_ran_next = 52;
        }
        else if (monster_num == 25)
        {
            monster_win_ran_next = 50;
        }
        else if (monster_num == 26)
        {
            monster_win_ran_next = 48;
        }
        else if (monster_num == 27)
        {
            monster_win_ran_next = 46;
        }
        else if (monster_num == 28)
        {
            monster_win_ran_next = 44;
        }
        else if (monster_num == 29)
        {
            monster_win_ran_next = 42;
        }
        else if (monster_num == 30)
        {
            monster_win_ran_next = 40;
        }
        else if (monster_num == 31)
        {
            monster_win_ran_next = 38;
        }
        else if (monster_num == 32)
        {
            monster_win_ran_next = 36;
        }
        else if (monster_num == 33)
        {
            monster_win_ran_next = 34;
        }
        else if (monster_num == 34)
        {
            monster_win_ran_next = 32;
        }
        else if (monster_num == 35)
        {
            monster_win_ran_next = 30;
        }
        else if (monster_num == 36)
        {
            monster_win_ran_next = 28;
        }
        else if (monster_num == 37)
        {
            monster_win_ran_next = 26;
        }
        else if (monster_num == 38)
        {
            monster_win_ran_next = 24;
        }
        else if (monster_num == 39)
        {
            monster_win_ran_next = 22;
        }

        monster_win_ran_next += -8;     // 실제값과 몬스터 세트 화면에 뜨는 %수가 달라서 맞추려고 한것임..

        if (game_manager_script.shop_buy_save_string.Contains("d"))
        {
            monster_win_ran_next += 10;
        }

        if (game_manager_script.player_lv >= 500)    // 유저 레벨에 따른 소환 확율 증가
        {
            monster_win_ran_next += 6;
        }
        else if (game_manager_script.player_lv >= 350)
        {
            monster_win_ran_next += 5;
        }
        else if (game_manager_script.player_lv >= 250)
        {
            monster_win_ran_next += 4;
        }
        else if (game_manager_script.player_lv >= 150)
        {
            monster_win_ran_next += 3;
        }
        else if (game_manager_script.player_lv >= 100)
        {
            monster_win_ran_next += 2;
        }
        else if (game_manager_script.player_lv >= 50)
        {
            monster_win_ran_next += 1;
        }

        if (monster_win_ran_next >= 100)       // 코인을 제외하고 최대 100%
        {
            monster_win_ran_next = 100;
        }
    }

    /// <summary>
    /// Base attack per monster number, 0 when nothing is held. A number outside 0 to 39 leaves the
    /// previous value in place.
    /// </summary>
    public void monster_atk_basic_set()
    {
        if (monster_select_num == 0)
        {
            monster_atk_basic = 0;
        }

        else if (monster_select_num == 1)
        {
            monster_atk_basic = 5;
        }

        else if (monster_select_num == 2)
        {
            monster_atk_basic = 12;
        }

        else if (monster_select_num == 3)
        {
            monster_atk_basic = 23;
        }
        else if (monster_select_num == 4)
        {
            monster_atk_basic = 41;
        }

        else if (monster_select_num == 5)
        {
            monster_atk_basic = 73;
        }

        else if (monster_select_num == 6)
        {
            monster_atk_basic = 128;
        }
        else if (monster_select_num == 7)
        {
            monster_atk_basic = 220;
        }
        else if (monster_select_num == 8)
        {
            monster_atk_basic = 377;
        }
        else if (monster_select_num == 9)
        {
            monster_atk_basic = 643;
        }

        else if (monster_select_num == 10)
        {
            monster_atk_basic = 1097;
        }

        else if (monster_select_num == 11)
        {
            monster_atk_basic = 1868;
        }
        else if (monster_select_num == 12)
        {
            monster_atk_basic = 3178;
        }
        else if (monster_select_num == 13)
        {
            monster_atk_basic = 5406;
        }
        else if (monster_select_num == 14)
        {
            monster_atk_basic = 9193;
        }
        else if (monster_select_num == 15)
        {
            monster_atk_basic = 15631;
        }
        else if (monster_select_num == 16)
        {
            monster_atk_basic = 26575;
        }
        else if (monster_select_num == 17)
        {
            monster_atk_basic = 45181;
        }
        else if (monster_select_num == 18)
        {
            monster_atk_basic = 76811;
        }
        else if (monster_select_num == 19)
        {
            monster_atk_basic = 130571;
        }
        else if (monster_select_num == 20)
        {
            monster_atk_basic = 221992;
        }
        else if (monster_select_num == 21)
        {
            monster_atk_basic = 377389;
        }
        else if (monster_select_num == 22)
        {
            monster_atk_basic = 941564;
        }
        else if (monster_select_num == 23)
        {
            monster_atk_basic = 1090661;
        }
        else if (monster_select_num == 24)
        {
            monster_atk_basic = 1854127;
        }
        else if (monster_select_num == 25)
        {
            monster_atk_basic = 3152019;
        }
        else if (monster_select_num == 26)
        {
            monster_atk_basic = 5358435;
        }
        else if (monster_select_num == 27)
        {
            monster_atk_basic = 9109343;
        }
        else if (monster_select_num == 28)
        {
            monster_atk_basic = 15485887;
        }
        else if (monster_select_num == 29)
        {
            monster_atk_basic = 26326010;
        }
        else if (monster_select_num == 30)
        {
            monster_atk_basic = 44754220;
        }
        else if (monster_select_num == 31)
        {
            monster_atk_basic = 76082177;
        }
        else if (monster_select_num == 32)
        {
            monster_atk_basic = 129339705;
        }
        else if (monster_select_num == 33)
        {
            monster_atk_basic = 219339705;
        }
        else if (monster_select_num == 34)
        {
            monster_atk_basic = 373791755;
        }
        else if (monster_select_num == 35)
        {
            monster_atk_basic = 635445986;
        }
        else if (monster_select_num == 36)
        {
            monster_atk_basic = 1080258179;
        }
        else if (monster_select_num == 37)
        {
            monster_atk_basic = 1836438907;
        }
        else if (monster_select_num == 38)
        {
            monster_atk_basic = 3121946145;
        }
        else if (monster_select_num == 39)
        {
            monster_atk_basic = 5307308450;
        }
    }

    /// <summary>
    /// Attack of the held monster: base × (1 + about 1% per point of letter bonus, monster power
    /// total, player level, artifact attack and skill 9 damage), then × x2_int and × the star
    /// factor. Skill 9 counts only while its flag is on.
    /// </summary>
    public void monster_atk_set()
    {
        if(skill_script.skill_9_act_bool)
        {
            skill_9_float_plus = canvas_skill_script.skill_9_damage;
        }
        else
        {
            skill_9_float_plus = 0;
        }

        monster_atk_basic_set();

        // Example: base 73 with a letter bonus of 60 and level 20, all else 0, gives 73 + 43.80 +
        // 14.60 ≈ 131.41 before the multipliers.
        monster_atk = monster_atk_basic 
            + (monster_atk_basic * (decimal)(monster_atk_bonus * 0.010001f))
            + (monster_atk_basic * (decimal)(monster_pop_script.chk_monster_power_total_all * 0.010001f)) 
            + (monster_atk_basic * (decimal)(game_manager_script.player_lv * 0.010001f))
            + (monster_atk_basic * (decimal)(artifact_script.artifact_atk_bonus * 0.010001f))
            + (monster_atk_basic * (decimal)(skill_9_float_plus * 0.010001f));

        // Applied before the star factor, so both multiply together.
        monster_atk *= shop_script.x2_int;

        print("monster_atk_basic = " + monster_atk_basic);
        print("monster_atk_bonus = " + monster_atk_bonus);
        print("monster_pop_script.chk_monster_power_total_all = " + monster_pop_script.chk_monster_power_total_all);
        print("game_manager_script.player_lv = " + game_manager_script.player_lv);
        print("artifact_script.artifact_atk_bonus = " + artifact_script.artifact_atk_bonus);
        print("skill_9_float_plus = " + skill_9_float_plus);

        // Star factor 1 to 3 in steps of 0.5. With the example above and 3 stars, 131.41 × 2 ≈
        // 262.81 when x2_int is 1. A star value outside 1 to 5 keeps the previous factor.
        if (monster_new_star == 1)
        {
            star_plus = 1m;
        }
        else if(monster_new_star == 2)
        {
            star_plus = 1.5m;
        }
        else if (monster_new_star == 3)
        {
            star_plus = 2m;
        }
        else if (monster_new_star == 4)
        {
            star_plus = 2.5m;
        }
        else if (monster_new_star == 5)
        {
            star_plus = 3m;
        }
        monster_atk *= star_plus;

        print("monster_atk = " + monster_atk);
    }

    /// <summary>
    /// Each of these eight methods dresses one slot skeleton with the monster saved in that slot.
    /// For example, monster_3_set applies slot 3's number to skeleton 3.
    /// </summary>
    public void monster_1_set()
    {
        select_SkeletonAnimation = monster_1_SkeletonAnimation;
        select_monster_num = game_manager_script.slot_1_monster_num;
        monster_set_skin();
    }
    public void monster_2_set()
    {
        select_SkeletonAnimation = monster_2_SkeletonAnimation;
        select_monster_num = game_manager_script.slot_2_monster_num;
        monster_set_skin();
    }
    public void monster_3_set()
    {
        select_SkeletonAnimation = monster_3_SkeletonAnimation;
        select_monster_num = game_manager_script.slot_3_monster_num;
        monster_set_skin();
    }
    public void monster_4_set()
    {
        select_SkeletonAnimation = monster_4_SkeletonAnimation;
        select_monster_num = game_manager_script.slot_4_monster_num;
        monster_set_skin();
    }
    public void monster_5_set()
    {
        select_SkeletonAnimation = monster_5_SkeletonAnimation;
        select_monster_num = game_manager_script.slot_5_monster_num;
        monster_set_skin();
    }
    public void monster_6_set()
    {
        select_SkeletonAnimation = monster_6_SkeletonAnimation;
        select_monster_num = game_manager_script.slot_6_monster_num;
        monster_set_skin();
    }
    public void monster_7_set()
    {
        select_SkeletonAnimation = monster_7_SkeletonAnimation;
        select_monster_num = game_manager_script.slot_7_monster_num;
        monster_set_skin();
    }
    public void monster_8_set()
    {
        select_SkeletonAnimation = monster_8_SkeletonAnimation;
        select_monster_num = game_manager_script.slot_8_monster_num;
        monster_set_skin();
    }

    /// <summary>
    /// Maps a monster number 1 to 39 to its skin name on select_SkeletonAnimation. Other numbers
    /// leave the skin unchanged. A hidden skeleton is made visible with a fresh idle loop, and the
    /// setup pose is reapplied so the new skin's attachments show.
    /// </summary>
    void monster_set_skin()     // skeletonanimation 을 사용하는 함수
    {
        if (select_monster_num == 1)
        {
            select_SkeletonAnimation.skeleton.SetSkin("slime");
        }
        else if (select_monster_num == 2)
        {
            select_SkeletonAnimation.skeleton.SetSkin("bee");
        }
        else if (select_monster_num == 3)
        {
            select_SkeletonAnimation.skeleton.SetSkin("wolf");
        }
        else if (select_monster_num == 4)
        {
            select_SkeletonAnimation.skeleton.SetSkin("bat");
        }
        else if (select_monster_num == 5)
        {
            select_SkeletonAnimation.skeleton.SetSkin("skelton");
        }
        else if (select_monster_num == 6)
        {
            select_SkeletonAnimation.skeleton.SetSkin("murloc");
        }
        else if (select_monster_num == 7)
        {
            select_SkeletonAnimation.skeleton.SetSkin("goblin");
        }
        else if (select_monster_num == 8)
        {
            select_SkeletonAnimation.skeleton.SetSkin("harpy");
        }
        else if (select_monster_num == 9)
        {
            select_SkeletonAnimation.skeleton.SetSkin("orc");
        }
        else if (select_monster_num == 10)
        {
            select_SkeletonAnimation.skeleton.SetSkin("ent");
        }
        else if (select_monster_num == 11)
        {
            select_SkeletonAnimation.skeleton.SetSkin("crab");
        }
        else if (select_monster_num == 12)
        {
            select_SkeletonAnimation.skeleton.SetSkin("naga");
        }
        else if (select_monster_num == 13)
        {
            select_SkeletonAnimation.skeleton.SetSkin("werwolf");
        }
        else if (select_monster_num == 14)
        {
            select_SkeletonAnimation.skeleton.SetSkin("stonegolem");
        }
        else if (select_monster_num == 15)
        {
            select_SkeletonAnimation.skeleton.SetSkin("troll");
        }
        else if (select_monster_num == 16)
        {
            select_SkeletonAnimation.skeleton.SetSkin("lizardman");
        }
        else if (select_monster_num == 17)
        {
            select_SkeletonAnimation.skeleton.SetSkin("goblinknight");
        }
        else if (select_monster_num == 18)
        {
            select_SkeletonAnimation.skeleton.SetSkin("icegolem");
        }
        else if (select_monster_num == 19)
        {
            select_SkeletonAnimation.skeleton.SetSkin("orcwarrior");
        }

        else if (select_monster_num == 20)
        {
            select_SkeletonAnimation.skeleton.SetSkin("firegolem");
        }
        else if (select_monster_num == 21)
        {
            select_SkeletonAnimation.skeleton.SetSkin("skeletonking");
        }
        else if (select_monster_num == 22)
        {
            select_SkeletonAnimation.skeleton.SetSkin("medusa");
        }
        else if (select_monster_num == 23)
        {
            select_SkeletonAnimation.skeleton.SetSkin("cyclopes");
        }
        else if (select_monster_num == 24)
        {
            select_SkeletonAnimation.skeleton.SetSkin("butcher");
        }
        else if (select_monster_num == 25)
        {
            select_SkeletonAnimation.skeleton.SetSkin("slimeking");
        }
        else if (select_monster_num == 26)
        {
            select_SkeletonAnimation.skeleton.SetSkin("oger");
        }
        else if (select_monster_num == 27)
        {
            select_SkeletonAnimation.skeleton.SetSkin("lich");
        }
        else if (select_monster_num == 28)
        {
            select_SkeletonAnimation.skeleton.SetSkin("bonecollector");
        }
        else if (select_monster_num == 29)
        {
            select_SkeletonAnimation.skeleton.SetSkin("cerberos");
        }

        else if (select_monster_num == 30)
        {
            select_SkeletonAnimation.skeleton.SetSkin("giant");
        }
        else if (select_monster_num == 31)
        {
            select_SkeletonAnimation.skeleton.SetSkin("minotaur");
        }
        else if (select_monster_num == 32)
        {
            select_SkeletonAnimation.skeleton.SetSkin("reaper");
        }
        else if (select_monster_num == 33)
        {
            select_SkeletonAnimation.skeleton.SetSkin("hellgolem");
        }
        else if (select_monster_num == 34)
        {
            select_SkeletonAnimation.skeleton.SetSkin("whitewerwolf");
        }
        else if (select_monster_num == 35)
        {
            select_SkeletonAnimation.skeleton.SetSkin("deathknight");
        }
        else if (select_monster_num == 36)
        {
            select_SkeletonAnimation.skeleton.SetSkin("behemoth");
        }
        else if (select_monster_num == 37)
        {
            select_SkeletonAnimation.skeleton.SetSkin("leviathan");
        }
        else if (select_monster_num == 38)
        {
            select_SkeletonAnimation.skeleton.SetSkin("balrog");
        }
        else if (select_monster_num == 39)
        {
            select_SkeletonAnimation.skeleton.SetSkin("amon");
        }

        // Alpha is 0 only when monster_atk_start_set hid an empty slot, so a slot that just got a
        // monster is shown and starts idling here.
        if (select_SkeletonAnimation.skeleton.a != 1)
        {
            select_SkeletonAnimation.skeleton.a = 1;
            select_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        }
        
        // The pose must be reset after SetSkin, or attachments from the previous skin stay in
        // place.
        select_SkeletonAnimation.skeleton.SetToSetupPose();
    }

    /// <summary>
    /// Applies a normal hit from a slot to the castle while the attack flag is on. It shows that
    /// slot's cached damage text, deducts monster_damage, and drops the base gold except in the
    /// "pvp" and "map" states. Skill 4 adds an extra drop on each hit.
    /// </summary>
    void monster_hit_and_damage(int num)
    {
        if (game_manager_script.monster_attack_act_bool)
        {
            if (skill_script.skill_4_act_bool)     // 쓰레드의 추가 골드획득
            {
                castle_set_castle_script.gold_2_drop();
            }

            if (num == 1)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_1_damage_string);
            }
            else if (num == 2)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_2_damage_string);
            }
            else if (num == 3)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_3_damage_string);
            }
            else if (num == 4)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_4_damage_string);
            }
            else if (num == 5)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_5_damage_string);
            }
            else if (num == 6)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_6_damage_string);
            }
            else if (num == 7)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_7_damage_string);
            }
            else if (num == 8)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_8_damage_string);
            }

            // monster_damage was set by the calling coroutine immediately before this call.
            castle_set_castle_script.castle_hp_set(monster_damage);

            if (game_manager_script.game_state != "pvp" && game_manager_script.game_state != "map")
            {
                castle_set_castle_script.gold_1_drop();
            }
        }
    }

    /// <summary>
    /// Same as monster_hit_and_damage but shows the slot's critical damage text; the amount
    /// deducted is whatever the caller put in monster_damage.
    /// </summary>
    void monster_hit_and_damage_cri(int num)
    {
        if (game_manager_script.monster_attack_act_bool)
        {
            if (skill_script.skill_4_act_bool)     // 쓰레드의 추가 골드획득
            {
                castle_set_castle_script.gold_2_drop();
            }

            if (num == 1)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_1_cri_damage_string);
            }
            else if (num == 2)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_2_cri_damage_string);
            }
            else if (num == 3)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_3_cri_damage_string);
            }
            else if (num == 4)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_4_cri_damage_string);
            }
            else if (num == 5)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_5_cri_damage_string);
            }
            else if (num == 6)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_6_cri_damage_string);
            }
            else if (num == 7)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_7_cri_damage_string);
            }
            else if (num == 8)
            {
                damage_num_set_damage_num_script.damage_start(game_manager_script.monster_8_cri_damage_string);
            }

            castle_set_castle_script.castle_hp_set(monster_damage);

            if (game_manager_script.game_state != "pvp" && game_manager_script.game_state != "map")
            {
                castle_set_castle_script.gold_1_drop();
            }
        }
    }

    /// <summary>
    /// Pvp critical hit: damages the opposing side first, then shows the slot's critical text
    /// through damage_start_player_1. Unlike the castle methods, it does not check the attack flag.
    /// </summary>
    void monster_hit_and_damage_pvp_cri(int num)
    {
        pvp_pop_pvp_script.player_2_damage(monster_damage);
        if (num == 1)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_1_cri_damage_string);
        }
        else if (num == 2)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_2_cri_damage_string);
        }
        else if (num == 3)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_3_cri_damage_string);
        }
        else if (num == 4)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_4_cri_damage_string);
        }
        else if (num == 5)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_5_cri_damage_string);
        }
        else if (num == 6)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_6_cri_damage_string);
        }
        else if (num == 7)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_7_cri_damage_string);
        }
        else if (num == 8)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_8_cri_damage_string);
        }
    }

    /// <summary>
    /// Pvp normal hit: damages the opposing side, then shows the slot's normal damage text.
    /// </summary>
    void monster_hit_and_damage_pvp(int num)
    {
        pvp_pop_pvp_script.player_2_damage(monster_damage);
        if (num == 1)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_1_damage_string);
        }
        else if (num == 2)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_2_damage_string);
        }
        else if (num == 3)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_3_damage_string);
        }
        else if (num == 4)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_4_damage_string);
        }
        else if (num == 5)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_5_damage_string);
        }
        else if (num == 6)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_6_damage_string);
        }
        else if (num == 7)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_7_damage_string);
        }
        else if (num == 8)
        {
            damage_num_set_damage_num_script.damage_start_player_1(game_manager_script.monster_8_damage_string);
        }
    }

    void monster_hit_and_damage_pvp()
    {
        pvp_pop_pvp_script.player_2_damage(monster_damage);
    }

    /// <summary>
    /// Caches each slot's critical damage and its formatted text. The result is slot power × (0.5 +
    /// about 1% per point of slot crit power, skill 10 damage while active, and artifact crit
    /// attack). For example, power 1000 with crit power 50 and artifact 20 gives 500 + 500.05 +
    /// 200.02 ≈ 1200.07. The formatter writes to a shared string, so each result is copied out
    /// right away.
    /// </summary>
    public void monster_cri_power_set()
    {
        if (skill_script.skill_10_act_bool)
        {
            skill_10_float_plus = canvas_skill_script.skill_10_damage;
        }
        else
        {
            skill_10_float_plus = 0;
        }

        slot_1_cri_power = game_manager_script.slot_1_monster_power * 0.5m + game_manager_script.slot_1_monster_power * ((decimal)game_manager_script.slot_1_monster_cri_power * 0.010001m)
            + game_manager_script.slot_1_monster_power * (decimal)(skill_10_float_plus * 0.010001f) + game_manager_script.slot_1_monster_power * (decimal)(artifact_script.artifact_criatk_bonus * 0.010001f);
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_1_cri_power);
        game_manager_script.monster_1_cri_damage_string = game_manager_script.number_string;

        slot_2_cri_power = game_manager_script.slot_2_monster_power * 0.5m + game_manager_script.slot_2_monster_power * ((decimal)game_manager_script.slot_2_monster_cri_power * 0.010001m)
            + game_manager_script.slot_2_monster_power * (decimal)(skill_10_float_plus * 0.010001f) + game_manager_script.slot_2_monster_power * (decimal)(artifact_script.artifact_criatk_bonus * 0.010001f);
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_2_cri_power);
        game_manager_script.monster_2_cri_damage_string = game_manager_script.number_string;

        slot_3_cri_power = game_manager_script.slot_3_monster_power * 0.5m + game_manager_script.slot_3_monster_power * ((decimal)game_manager_script.slot_3_monster_cri_power * 0.010001m)
            + game_manager_script.slot_3_monster_power * (decimal)(skill_10_float_plus * 0.010001f) + game_manager_script.slot_3_monster_power * (decimal)(artifact_script.artifact_criatk_bonus * 0.010001f);
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_3_cri_power);
        game_manager_script.monster_3_cri_damage_string = game_manager_script.number_string;

        slot_4_cri_power = game_manager_script.slot_4_monster_power * 0.5m + game_manager_script.slot_4_monster_power * ((decimal)game_manager_script.slot_4_monster_cri_power * 0.010001m)
            + game_manager_script.slot_4_monster_power * (decimal)(skill_10_float_plus * 0.010001f) + game_manager_script.slot_4_monster_power * (decimal)(artifact_script.artifact_criatk_bonus * 0.010001f);
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_4_cri_power);
        game_manager_script.monster_4_cri_damage_string = game_manager_script.number_string;

        slot_5_cri_power = game_manager_script.slot_5_monster_power * 0.5m + game_manager_script.slot_5_monster_power * ((decimal)game_manager_script.slot_5_monster_cri_power * 0.010001m)
            + game_manager_script.slot_5_monster_power * (decimal)(skill_10_float_plus * 0.010001f) + game_manager_script.slot_5_monster_power * (decimal)(artifact_script.artifact_criatk_bonus * 0.010001f);
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_5_cri_power);
        game_manager_script.monster_5_cri_damage_string = game_manager_script.number_string;

        slot_6_cri_power = game_manager_script.slot_6_monster_power * 0.5m + game_manager_script.slot_6_monster_power * ((decimal)game_manager_script.slot_6_monster_cri_power * 0.010001m)
            + game_manager_script.slot_6_monster_power * (decimal)(skill_10_float_plus * 0.010001f) + game_manager_script.slot_6_monster_power * (decimal)(artifact_script.artifact_criatk_bonus * 0.010001f);
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_6_cri_power);
        game_manager_script.monster_6_cri_damage_string = game_manager_script.number_string;

        slot_7_cri_power = game_manager_script.slot_7_monster_power * 0.5m + game_manager_script.slot_7_monster_power * ((decimal)game_manager_script.slot_7_monster_cri_power * 0.010001m)
            + game_manager_script.slot_7_monster_power * (decimal)(skill_10_float_plus * 0.010001f) + game_manager_script.slot_7_monster_power * (decimal)(artifact_script.artifact_criatk_bonus * 0.010001f);
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_7_cri_power);
        game_manager_script.monster_7_cri_damage_string = game_manager_script.number_string;

        slot_8_cri_power = game_manager_script.slot_8_monster_power * 0.5m + game_manager_script.slot_8_monster_power * ((decimal)game_manager_script.slot_8_monster_cri_power * 0.010001m)
            + game_manager_script.slot_8_monster_power * (decimal)(skill_10_float_plus * 0.010001f) + game_manager_script.slot_8_monster_power * (decimal)(artifact_script.artifact_criatk_bonus * 0.010001f);
        game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_8_cri_power);
        game_manager_script.monster_8_cri_damage_string = game_manager_script.number_string;
    }

    /// <summary>
    /// Draws the crit roll as a whole number: 0 to 99 normally, 0 to 39 while any of the three
    /// skill 3 flags is on. With slot crit rate 10 and no artifact bonus, a hit is critical on 0 to
    /// 15: 16 of 100 values normally, 16 of 40 with the skill.
    /// </summary>
    void cri_chk_void()
    {
        if (skill_script.skill_3_act_bool || skill_script.skill_3_act_bool_map || skill_script.skill_3_act_bool_pvp)
        {
            cri_ran = Random.Range(0, 40);
        }
        else
        {
            cri_ran = Random.Range(0, 100);
        }
    }

    /// <summary>
    /// Attack loop for slot 1. It waits 0.25 s plus its shuffled delay, so occupied slots start 0.5
    /// to 2.25 s after launch in distinct order. Each cycle plays the attack animation, waits 0.25
    /// s, rolls for a crit, applies the hit to the castle or to the pvp opponent, then waits out
    /// the slot's interval. The loop ends, clearing its flag, as soon as the shared attack flag is
    /// found false.
    /// </summary>
    public IEnumerator monster_1_atk_start()
    {
        monster_1_atk_start_bool = true;
        yield return wait_05;
        yield return new WaitForSeconds(monster_1_first_attack_time);      // 몬스터 1번의 첫공격 시간
        // If the slot was emptied during the opening delay, the loop is skipped and the coroutine
        // just clears its flag.
        if (game_manager_script.slot_1_monster_num != 0)
        {
            while (true)
            {
                if (game_manager_script.monster_attack_act_bool)
                {
                    monster_1_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);     // SetAnimation 내부 변수 실행값이 한번만 실행되도록 수정
                    monster_1_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);    // AddAnimation 의 마지막수는 딜레이
                    // In pvp the opposing side is told which slot is attacking before the hit
                    // lands.
                    if(pvp_script.pvp_start_bool)
                    {
                        pvp_pop_pvp_script.player_2_act(1);
                    }

                    // The hit lands 0.25 s after the animation starts; the crit roll and damage
                    // come after this wait, so the pvp flag and stats they read are current at
                    // impact.
                    yield return wait_05;

                    cri_chk_void();

                    if (!pvp_script.pvp_start_bool)
                    {
                        // Threshold is 5 plus slot crit rate plus artifact crit rate. See
                        // cri_chk_void for the odds this gives.
                        if (cri_ran <= 5 + game_manager_script.slot_1_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            // monster_damage is one field shared by all eight coroutines. It is
                            // written and used with no yield between, and Unity runs coroutines
                            // one at a time on the main thread, so another slot cannot overwrite
                            // it mid-hit.
                            monster_damage = slot_1_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_cri(1);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_1_monster_power;
                            monster_hit_and_damage(1);
                        }
                    }

                    if (pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_1_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_1_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_pvp_cri(1);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_1_monster_power;
                            monster_hit_and_damage_pvp(1);
                        }
                    }
                    else if (game_manager_script.game_state != "pvp")
                    {
                        if(game_manager_script.game_state == "wait_ad")
                        {
                            slot_1_atk_average += monster_damage;
                        }

                        // Slot 1 effect position: (−1.8, 2.6) in "map", (−1, 3.7) otherwise.
                        if(game_manager_script.game_state == "map")
                        {
                            hit_effect_x_pos = -1.8f;
                            hit_effect_y_pos = 2.6f;
                        }
                        else
                        {
                            hit_effect_x_pos = -1f;
                            hit_effect_y_pos = 3.7f;
                        }
                        effect_manager.effect_manager_singlton.hit_act_play();
                    }
                    
                }
                else
                {
                    monster_1_atk_start_bool = false;
                    break;
                }
                // Interval shrinks with slot speed and 0.025 per artifact speed point. For
                // example, speed 0.5 with 10 points gives 2.5 − 0.5 − 0.25 = 1.75 s, for a full
                // cycle of 2.0 s.
                monster_1_wait_time = 2.5f - game_manager_script.slot_1_monster_speed - artifact_script.artifact_speed_bonus * 0.025f;
                // The interval is split into four quarters with a flag check after each, so a stop
                // is noticed within a quarter; with 1.75 s that is within 0.4375 s.
                yield return new WaitForSeconds(monster_1_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_1_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_1_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_1_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_1_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_1_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_1_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_1_atk_start_bool = false;
                    break;
                }
            }
        }
        // Reached on every exit path, so monster_atk_start_set can start this slot again later.
        monster_1_atk_start_bool = false;
    }

    /// <summary>
    /// Same loop as monster_1_atk_start for slot 2, with its own delay, stats, cached crit damage,
    /// average sum and effect position.
    /// </summary>
    public IEnumerator monster_2_atk_start()
    {
        monster_2_atk_start_bool = true;
        yield return wait_05;
        yield return new WaitForSeconds(monster_2_first_attack_time);      // 몬스터 2번의 첫공격 시간
        if (game_manager_script.slot_2_monster_num != 0)
        {
            while (true)
            {
                if (game_manager_script.monster_attack_act_bool)
                {

                    monster_2_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);     // SetAnimation 내부 변수 실행값이 한번만 실행되도록 수정
                    monster_2_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);    // AddAnimation 의 마지막수는 딜레이
                    if (pvp_script.pvp_start_bool)
                    {
                        pvp_pop_pvp_script.player_2_act(2);
                    }

                    yield return wait_05;

                    cri_chk_void();

                    if (!pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_2_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_2_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_cri(2);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_2_monster_power;
                            monster_hit_and_damage(2);
                        }
                    }

                    if (pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_2_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_2_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_pvp_cri(2);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_2_monster_power;
                            monster_hit_and_damage_pvp(2);
                        }
                    }
                    else if (game_manager_script.game_state != "pvp")
                    {
                        if (game_manager_script.game_state == "wait_ad")
                        {
                            slot_2_atk_average += monster_damage;
                        }

                        // Slot 2 effect position: (1.8, 2.6) in "map", (1, 3.7) otherwise,
                        // mirroring slot 1.
                        if (game_manager_script.game_state == "map")
                        {
                            hit_effect_x_pos = 1.8f;
                            hit_effect_y_pos = 2.6f;
                        }
                        else
                        {
                            hit_effect_x_pos = 1f;
                            hit_effect_y_pos = 3.7f;
                        }
                        effect_manager.effect_manager_singlton.hit_act_play();
                    }
                }
                else
                {
                    monster_2_atk_start_bool = false;
                    break;
                }
                // Same interval formula as slot 1, using slot 2's speed.
                monster_2_wait_time = 2.5f - game_manager_script.slot_2_monster_speed - artifact_script.artifact_speed_bonus * 0.025f;
                yield return new WaitForSeconds(monster_2_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_2_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_2_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_2_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_2_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_2_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_2_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_2_atk_start_bool = false;
                    break;
                }
            }
        }
        // Cleared on every exit path so the slot can be restarted.
        monster_2_atk_start_bool = false;
    }

    /// <summary>
    /// Same loop as monster_1_atk_start for slot 3.
    /// </summary>
    public IEnumerator monster_3_atk_start()
    {
        monster_3_atk_start_bool = true;
        yield return wait_05;
        yield return new WaitForSeconds(monster_3_first_attack_time);      // 몬스터 3번의 첫공격 시간
        if (game_manager_script.slot_3_monster_num != 0)
        {
            while (true)
            {
                if (game_manager_script.monster_attack_act_bool)
                {
                    monster_3_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);     // SetAnimation 내부 변수 실행값이 한번만 실행되도록 수정
                    monster_3_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);    // AddAnimation 의 마지막수는 딜레이
                    if (pvp_script.pvp_start_bool)
                    {
                        pvp_pop_pvp_script.player_2_act(3);
                    }

                    yield return wait_05;

                    cri_chk_void();

                    if (!pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_3_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_3_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_cri(3);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_3_monster_power;
                            monster_hit_and_damage(3);
                        }
                    }

                    if (pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_3_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_3_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_pvp_cri(3);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_3_monster_power;
                            monster_hit_and_damage_pvp(3);
                        }
                    }
                    else if (game_manager_script.game_state != "pvp")
                    {
                        if (game_manager_script.game_state == "wait_ad")
                        {
                            slot_3_atk_average += monster_damage;
                        }

                        // Slot 3 effect position: (−2.3, 3.7) in "map", (−1.5, 4.5) otherwise.
                        if (game_manager_script.game_state == "map")
                        {
                            hit_effect_x_pos = -2.3f;
                            hit_effect_y_pos = 3.7f;
                        }
                        else
                        {
                            hit_effect_x_pos = -1.5f;
                            hit_effect_y_pos = 4.5f;
                        }
                        effect_manager.effect_manager_singlton.hit_act_play();
                    }
                }
                else
                {
                    monster_3_atk_start_bool = false;
                    break;
                }
                // Same interval formula, using slot 3's speed, checked in four quarters.
                monster_3_wait_time = 2.5f - game_manager_script.slot_3_monster_speed - artifact_script.artifact_speed_bonus * 0.025f;
                yield return new WaitForSeconds(monster_3_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_3_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_3_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_3_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_3_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_3_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_3_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_3_atk_start_bool = false;
                    break;
                }
            }
        }
        monster_3_atk_start_bool = false;
    }

    /// <summary>
    /// Same loop as monster_1_atk_start for slot 4.
    /// </summary>
    public IEnumerator monster_4_atk_start()
    {
        monster_4_atk_start_bool = true;
        yield return wait_05;
        yield return new WaitForSeconds(monster_4_first_attack_time);      // 몬스터 4번의 첫공격 시간
        if (game_manager_script.slot_4_monster_num != 0)
        {
            while (true)
            {
                if (game_manager_script.monster_attack_act_bool)
                {
                    monster_4_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);     // SetAnimation 내부 변수 실행값이 한번만 실행되도록 수정
                    monster_4_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);    // AddAnimation 의 마지막수는 딜레이
                    if (pvp_script.pvp_start_bool)
                    {
                        pvp_pop_pvp_script.player_2_act(4);
                    }

                    yield return wait_05;

                    cri_chk_void();

                    if (!pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_4_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_4_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_cri(4);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_4_monster_power;
                            monster_hit_and_damage(4);
                        }
                    }

                    if (pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_4_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_4_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_pvp_cri(4);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_4_monster_power;
                            monster_hit_and_damage_pvp(4);
                        }
                    }
                    else if (game_manager_script.game_state != "pvp")
                    {
                        if (game_manager_script.game_state == "wait_ad")
                        {
                            slot_4_atk_average += monster_damage;
                        }

                        // Slot 4 effect position: (2.3, 3.7) in "map", (1.5, 4.5) otherwise,
                        // mirroring slot 3.
                        if (game_manager_script.game_state == "map")
                        {
                            hit_effect_x_pos = 2.3f;
                            hit_effect_y_pos = 3.7f;
                        }
                        else
                        {
                            hit_effect_x_pos = 1.5f;
                            hit_effect_y_pos = 4.5f;
                        }
                        effect_manager.effect_manager_singlton.hit_act_play();
                    }
                }
                else
                {
                    monster_4_atk_start_bool = false;
                    break;
                }
                // Same interval formula, using slot 4's speed.
                monster_4_wait_time = 2.5f - game_manager_script.slot_4_monster_speed - artifact_script.artifact_speed_bonus * 0.025f;
                yield return new WaitForSeconds(monster_4_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_4_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_4_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_4_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_4_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_4_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_4_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_4_atk_start_bool = false;
                    break;
                }
            }
        }
        monster_4_atk_start_bool = false;
    }

    /// <summary>
    /// Same loop as monster_1_atk_start for slot 5.
    /// </summary>
    public IEnumerator monster_5_atk_start()
    {
        monster_5_atk_start_bool = true;
        yield return wait_05;
        yield return new WaitForSeconds(monster_5_first_attack_time);      // 몬스터 5번의 첫공격 시간
        if (game_manager_script.slot_5_monster_num != 0)
        {
            while (true)
            {
                if (game_manager_script.monster_attack_act_bool)
                {
                    monster_5_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);     // SetAnimation 내부 변수 실행값이 한번만 실행되도록 수정
                    monster_5_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);    // AddAnimation 의 마지막수는 딜레이
                    if (pvp_script.pvp_start_bool)
                    {
                        pvp_pop_pvp_script.player_2_act(5);
                    }

                    yield return wait_05;

                    cri_chk_void();

                    if (!pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_5_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_5_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_cri(5);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_5_monster_power;
                            monster_hit_and_damage(5);
                        }
                    }

                    if (pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_5_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_5_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_pvp_cri(5);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_5_monster_power;
                            monster_hit_and_damage_pvp(5);
                        }
                    }
                    else if (game_manager_script.game_state != "pvp")
                    {
                        if (game_manager_script.game_state == "wait_ad")
                        {
                            slot_5_atk_average += monster_damage;
                        }

                        // Slot 5 effect position: (−1.1, 1.7) in "map", (−2.1, 3.2) otherwise.
                        if (game_manager_script.game_state == "map")
                        {
                            hit_effect_x_pos = -1.1f;
                            hit_effect_y_pos = 1.7f;
                        }
                        else
                        {
                            hit_effect_x_pos = -2.1f;
                            hit_effect_y_pos = 3.2f;
                        }
                        effect_manager.effect_manager_singlton.hit_act_play();
                    }
                }
                else
                {
                    monster_5_atk_start_bool = false;
                    break;
                }
                // Same interval formula, using slot 5's speed.
                monster_5_wait_time = 2.5f - game_manager_script.slot_5_monster_speed - artifact_script.artifact_speed_bonus * 0.025f;
                yield return new WaitForSeconds(monster_5_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_5_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_5_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_5_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_5_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_5_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_5_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_5_atk_start_bool = false;
                    break;
                }
            }
        }
        monster_5_atk_start_bool = false;
    }

    /// <summary>
    /// Same loop as monster_1_atk_start for slot 6.
    /// </summary>
    public IEnumerator monster_6_atk_start()
    {
        monster_6_atk_start_bool = true;
        yield return wait_05;
        yield return new WaitForSeconds(monster_6_first_attack_time);      // 몬스터 6번의 첫공격 시간
        if (game_manager_script.slot_6_monster_num != 0)
        {
            while (true)
            {
                if (game_manager_script.monster_attack_act_bool)
                {
                    monster_6_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);     // SetAnimation 내부 변수 실행값이 한번만 실행되도록 수정
                    monster_6_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);    // AddAnimation 의 마지막수는 딜레이
                    if (pvp_script.pvp_start_bool)
                    {
                        pvp_pop_pvp_script.player_2_act(6);
                    }

                    yield return wait_05;

                    cri_chk_void();

                    if (!pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_6_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_6_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_cri(6);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_6_monster_power;
                            monster_hit_and_damage(6);
                        }
                    }

                    if (pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_6_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_6_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_pvp_cri(6);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_6_monster_power;
                            monster_hit_and_damage_pvp(6);
                        }
                    }
                    else if (game_manager_script.game_state != "pvp")
                    {

                        if (game_manager_script.game_state == "wait_ad")
                        {
                            slot_6_atk_average += monster_damage;
                        }

                        // Slot 6 effect position: (1.1, 1.7) in "map", (2.1, 3.2) otherwise,
                        // mirroring slot 5.
                        if (game_manager_script.game_state == "map")
                        {
                            hit_effect_x_pos = 1.1f;
                            hit_effect_y_pos = 1.7f;
                        }
                        else
                        {
                            hit_effect_x_pos = 2.1f;
                            hit_effect_y_pos = 3.2f;
                        }
                        effect_manager.effect_manager_singlton.hit_act_play();
                    }
                }
                else
                {
                    monster_6_atk_start_bool = false;
                    break;
                }
                // Same interval formula, using slot 6's speed.
                monster_6_wait_time = 2.5f - game_manager_script.slot_6_monster_speed - artifact_script.artifact_speed_bonus * 0.025f;
                yield return new WaitForSeconds(monster_6_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_6_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_6_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_6_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_6_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_6_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_6_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_6_atk_start_bool = false;
                    break;
                }
            }
        }
        monster_6_atk_start_bool = false;
    }

    /// <summary>
    /// Same loop as monster_1_atk_start for slot 7.
    /// </summary>
    public IEnumerator monster_7_atk_start()
    {
        monster_7_atk_start_bool = true;
        yield return wait_05;
        yield return new WaitForSeconds(monster_7_first_attack_time);      // 몬스터 7번의 첫공격 시간
        if (game_manager_script.slot_7_monster_num != 0)
        {
            while (true)
            {
                if (game_manager_script.monster_attack_act_bool)
                {
                    monster_7_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);     // SetAnimation 내부 변수 실행값이 한번만 실행되도록 수정
                    monster_7_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);    // AddAnimation 의 마지막수는 딜레이
                    if (pvp_script.pvp_start_bool)
                    {
                        pvp_pop_pvp_script.player_2_act(7);
                    }

                    yield return wait_05;

                    cri_chk_void();

                    if (!pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_7_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_7_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_cri(7);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_7_monster_power;
                            monster_hit_and_damage(7);
                        }
                    }

                    if (pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_7_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_7_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_pvp_cri(7);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_7_monster_power;
                            monster_hit_and_damage_pvp(7);
                        }
                    }
                    else if (game_manager_script.game_state != "pvp")
                    {
                        if (game_manager_script.game_state == "wait_ad")
                        {
                            slot_7_atk_average += monster_damage;
                        }

                        // Slot 7 effect position: (−2.3, 4.8) in "map", (−2.3, 4.3) otherwise.
                        if (game_manager_script.game_state == "map")
                        {
                            hit_effect_x_pos = -2.3f;
                            hit_effect_y_pos = 4.8f;
                        }
                        else
                        {
                            hit_effect_x_pos = -2.3f;
                            hit_effect_y_pos = 4.3f;
                        }
                        effect_manager.effect_manager_singlton.hit_act_play();
                    }
                }
                else
                {
                    monster_7_atk_start_bool = false;
                    break;
                }
                // Same interval formula, using slot 7's speed.
                monster_7_wait_time = 2.5f - game_manager_script.slot_7_monster_speed - artifact_script.artifact_speed_bonus * 0.025f;
                yield return new WaitForSeconds(monster_7_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_7_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_7_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_7_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_7_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_7_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_7_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_7_atk_start_bool = false;
                    break;
                }
            }
        }
        monster_7_atk_start_bool = false;
    }

    /// <summary>
    /// Same loop as monster_1_atk_start for slot 8.
    /// </summary>
    public IEnumerator monster_8_atk_start()
    {
        monster_8_atk_start_bool = true;
        yield return wait_05;
        yield return new WaitForSeconds(monster_8_first_attack_time);      // 몬스터 8번의 첫공격 시간
        if (game_manager_script.slot_8_monster_num != 0)
        {
            while (true)
            {
                if (game_manager_script.monster_attack_act_bool)
                {
                    monster_8_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);     // SetAnimation 내부 변수 실행값이 한번만 실행되도록 수정
                    monster_8_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);    // AddAnimation 의 마지막수는 딜레이
                    if (pvp_script.pvp_start_bool)
                    {
                        pvp_pop_pvp_script.player_2_act(8);
                    }

                    yield return wait_05;

                    cri_chk_void();

                    if (!pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_8_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_8_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_cri(8);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_8_monster_power;
                            monster_hit_and_damage(8);
                        }
                    }

                    if (pvp_script.pvp_start_bool)
                    {
                        if (cri_ran <= 5 + game_manager_script.slot_8_monster_cri_rate + artifact_script.artifact_crirate_bonus)
                        {
                            monster_damage = slot_8_cri_power;
                            cri_chk_bool = true;
                            monster_hit_and_damage_pvp_cri(8);
                        }
                        else
                        {
                            cri_chk_bool = false;
                            monster_damage = game_manager_script.slot_8_monster_power;
                            monster_hit_and_damage_pvp(8);
                        }
                    }
                    else if (game_manager_script.game_state != "pvp")
                    {
                        if (game_manager_script.game_state == "wait_ad")
                        {
                            slot_8_atk_average += monster_damage;
                        }

                        // Slot 8 effect position: (2.3, 4.8) in "map", (2.3, 4.3) otherwise,
                        // mirroring slot 7.
                        if (game_manager_script.game_state == "map")
                        {
                            hit_effect_x_pos = 2.3f;
                            hit_effect_y_pos = 4.8f;
                        }
                        else
                        {
                            hit_effect_x_pos = 2.3f;
                            hit_effect_y_pos = 4.3f;
                        }
                        effect_manager.effect_manager_singlton.hit_act_play();
                    }
                }
                else
                {
                    monster_8_atk_start_bool = false;
                    break;
                }
                // Same interval formula, using slot 8's speed.
                monster_8_wait_time = 2.5f - game_manager_script.slot_8_monster_speed - artifact_script.artifact_speed_bonus * 0.025f;
                yield return new WaitForSeconds(monster_8_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_8_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_8_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_8_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_8_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_8_atk_start_bool = false;
                    break;
                }
                yield return new WaitForSeconds(monster_8_wait_time * 0.25f);
                if (!game_manager_script.monster_attack_act_bool)
                {
                    monster_8_atk_start_bool = false;
                    break;
                }
            }
        }
        monster_8_atk_start_bool = false;
    }
    /// <summary>
    /// Colours select_monster_name_text by star count, white for 1 through green, blue and violet
    /// to yellow for 5, matching the main name colours. Any other value leaves the colour as it
    /// was.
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
    /// Hides all eight sleep-slot panels; the average coroutines show them again when the state is
    /// "wait_ad".
    /// </summary>
    public void sleep_slot_all_reset()
    {
        sleep_slot_1_obj.SetActive(false);
        sleep_slot_2_obj.SetActive(false);
        sleep_slot_3_obj.SetActive(false);
        sleep_slot_4_obj.SetActive(false);
        sleep_slot_5_obj.SetActive(false);
        sleep_slot_6_obj.SetActive(false);
        sleep_slot_7_obj.SetActive(false);
        sleep_slot_8_obj.SetActive(false);
    }

    /// <summary>
    /// Fills one sleep-slot panel from its battle slot: name text, thumbnail indexed by monster
    /// number, and star sprite and colour taken from the slot's letter count plus one. Since a
    /// monster gets one letter per star above one, three letters mean 4 stars.
    /// </summary>
    public void sleep_slot_thum_set(int num)
    {
        if(num == 1)
        {
            wait_monster_name_1.text = slot_1_monster_name_text.text;
            wait_monster_1_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_1_monster_num];
            wait_monster_star_1.sprite = wait_monster_star_sprite_script.sprite_img[game_manager_script.slot_1_monster_skill_string.Length + 1];
            select_skill_length = game_manager_script.slot_1_monster_skill_string.Length + 1;
            select_monster_name_text = wait_monster_name_1;
            name_color_set();
        }
        else if (num == 2)
        {
            wait_monster_name_2.text = slot_2_monster_name_text.text;
            wait_monster_2_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_2_monster_num];
            wait_monster_star_2.sprite = wait_monster_star_sprite_script.sprite_img[game_manager_script.slot_2_monster_skill_string.Length + 1];
            select_skill_length = game_manager_script.slot_2_monster_skill_string.Length + 1;
            select_monster_name_text = wait_monster_name_2;
            name_color_set();
        }
        else if (num == 3)
        {
            wait_monster_name_3.text = slot_3_monster_name_text.text;
            wait_monster_3_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_3_monster_num];
            wait_monster_star_3.sprite = wait_monster_star_sprite_script.sprite_img[game_manager_script.slot_3_monster_skill_string.Length + 1];
            select_skill_length = game_manager_script.slot_3_monster_skill_string.Length + 1;
            select_monster_name_text = wait_monster_name_3;
            name_color_set();
        }
        else if (num == 4)
        {
            wait_monster_name_4.text = slot_4_monster_name_text.text;
            wait_monster_4_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_4_monster_num];
            wait_monster_star_4.sprite = wait_monster_star_sprite_script.sprite_img[game_manager_script.slot_4_monster_skill_string.Length + 1];
            select_skill_length = game_manager_script.slot_4_monster_skill_string.Length + 1;
            select_monster_name_text = wait_monster_name_4;
            name_color_set();
        }
        else if (num == 5)
        {
            wait_monster_name_5.text = slot_5_monster_name_text.text;
            wait_monster_5_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_5_monster_num];
            wait_monster_star_5.sprite = wait_monster_star_sprite_script.sprite_img[game_manager_script.slot_5_monster_skill_string.Length + 1];
            select_skill_length = game_manager_script.slot_5_monster_skill_string.Length + 1;
            select_monster_name_text = wait_monster_name_5;
            name_color_set();
        }
        else if (num == 6)
        {
            wait_monster_name_6.text = slot_6_monster_name_text.text;
            wait_monster_6_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_6_monster_num];
            wait_monster_star_6.sprite = wait_monster_star_sprite_script.sprite_img[game_manager_script.slot_6_monster_skill_string.Length + 1];
            select_skill_length = game_manager_script.slot_6_monster_skill_string.Length + 1;
            select_monster_name_text = wait_monster_name_6;
            name_color_set();
        }
        else if (num == 7)
        {
            wait_monster_name_7.text = slot_7_monster_name_text.text;
            wait_monster_7_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_7_monster_num];
            wait_monster_star_7.sprite = wait_monster_star_sprite_script.sprite_img[game_manager_script.slot_7_monster_skill_string.Length + 1];
            select_skill_length = game_manager_script.slot_7_monster_skill_string.Length + 1;
            select_monster_name_text = wait_monster_name_7;
            name_color_set();
        }
        else if (num == 8)
        {
            wait_monster_name_8.text = slot_8_monster_name_text.text;
            wait_monster_8_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_8_monster_num];
            wait_monster_star_8.sprite = wait_monster_star_sprite_script.sprite_img[game_manager_script.slot_8_monster_skill_string.Length + 1];
            select_skill_length = game_manager_script.slot_8_monster_skill_string.Length + 1;
            select_monster_name_text = wait_monster_name_8;
            name_color_set();
        }
    }

    /// <summary>
    /// Every 3 s while the state is "wait_ad" and slot 1 is occupied, shows the panel and the
    /// slot's damage per second: the summed damage divided by the seconds counted. In other states
    /// it only waits.
    /// </summary>
    IEnumerator slot_1_average_chk()
    {
        sleep_slot_1_obj.SetActive(false);

        while (true)
        {
            yield return new WaitForSeconds(3);

            if (game_manager_script.game_state == "wait_ad" && game_manager_script.slot_1_monster_num != 0)
            {
                sleep_slot_1_obj.SetActive(true);
                // Once more than 60 seconds are counted (the tick after the count reaches 63), the
                // sum is divided by 60 and the count restarts at 0 before this tick's 3 are added.
                if (slot_1_num_average > 60)
                {
                    slot_1_atk_average /= 60;
                    slot_1_num_average = 0;
                }
                
                // Adding 3 per 3 s tick makes the count a number of seconds. For example, 4500
                // damage over 9 seconds shows 500. The count is at least 3 before the division.
                slot_1_num_average += 3;

                game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_1_atk_average / slot_1_num_average);
                wait_monster_atk_1.text = game_manager_script.number_string;
            }
        }
    }

    /// <summary>
    /// Same per-second average as slot_1_average_chk, for slot 2.
    /// </summary>
    IEnumerator slot_2_average_chk()
    {
        sleep_slot_2_obj.SetActive(false);

        while (true)
        {
            yield return new WaitForSeconds(3);

            if (game_manager_script.game_state == "wait_ad" && game_manager_script.slot_2_monster_num != 0)
            {
                sleep_slot_2_obj.SetActive(true);
                if (slot_2_num_average > 60)
                {
                    slot_2_atk_average /= 60;
                    slot_2_num_average = 0;
                }

                slot_2_num_average += 3;

                game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_2_atk_average / slot_2_num_average);
                wait_monster_atk_2.text = game_manager_script.number_string;
            }
        }
    }
    /// <summary>
    /// Same per-second average as slot_1_average_chk, for slot 3.
    /// </summary>
    IEnumerator slot_3_average_chk()
    {
        sleep_slot_3_obj.SetActive(false);

        while (true)
        {
            yield return new WaitForSeconds(3);

            if (game_manager_script.game_state == "wait_ad" && game_manager_script.slot_3_monster_num != 0)
            {
                sleep_slot_3_obj.SetActive(true);
                if (slot_3_num_average > 60)
                {
                    slot_3_atk_average /= 60;
                    slot_3_num_average = 0;
                }

                slot_3_num_average += 3;

                game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_3_atk_average / slot_3_num_average);
                wait_monster_atk_3.text = game_manager_script.number_string;
            }
        }
    }

    /// <summary>
    /// Same per-second average as slot_1_average_chk, for slot 4.
    /// </summary>
    IEnumerator slot_4_average_chk()
    {
        sleep_slot_4_obj.SetActive(false);

        while (true)
        {
            yield return new WaitForSeconds(3);

            if (game_manager_script.game_state == "wait_ad" && game_manager_script.slot_4_monster_num != 0)
            {
                sleep_slot_4_obj.SetActive(true);
                if (slot_4_num_average > 60)
                {
                    slot_4_atk_average /= 60;
                    slot_4_num_average = 0;
                }

                slot_4_num_average += 3;

                game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_4_atk_average / slot_4_num_average);
                wait_monster_atk_4.text = game_manager_script.number_string;
            }
        }
    }

    /// <summary>
    /// Same per-second average as slot_1_average_chk, for slot 5.
    /// </summary>
    IEnumerator slot_5_average_chk()
    {
        sleep_slot_5_obj.SetActive(false);

        while (true)
        {
            yield return new WaitForSeconds(3);

            if (game_manager_script.game_state == "wait_ad" && game_manager_script.slot_5_monster_num != 0)
            {
                sleep_slot_5_obj.SetActive(true);
                if (slot_5_num_average > 60)
                {
                    slot_5_atk_average /= 60;
                    slot_5_num_average = 0;
                }

                slot_5_num_average += 3;

                game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_5_atk_average / slot_5_num_average);
                wait_monster_atk_5.text = game_manager_script.number_string;
            }
        }
    }

    /// <summary>
    /// Same per-second average as slot_1_average_chk, for slot 6.
    /// </summary>
    IEnumerator slot_6_average_chk()
    {
        sleep_slot_6_obj.SetActive(false);

        while (true)
        {
            yield return new WaitForSeconds(3);

            if (game_manager_script.game_state == "wait_ad" && game_manager_script.slot_6_monster_num != 0)
            {
                sleep_slot_6_obj.SetActive(true);
                if (slot_6_num_average > 60)
                {
                    slot_6_atk_average /= 60;
                    slot_6_num_average = 0;
                }

                slot_6_num_average += 3;

                game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_6_atk_average / slot_6_num_average);
                wait_monster_atk_6.text = game_manager_script.number_string;
            }
        }
    }

    /// <summary>
    /// Same per-second average as slot_1_average_chk, for slot 7.
    /// </summary>
    IEnumerator slot_7_average_chk()
    {
        sleep_slot_7_obj.SetActive(false);

        while (true)
        {
            yield return new WaitForSeconds(3);

            if (game_manager_script.game_state == "wait_ad" && game_manager_script.slot_7_monster_num != 0)
            {
                sleep_slot_7_obj.SetActive(true);
                if (slot_7_num_average > 60)
                {
                    slot_7_atk_average /= 60;
                    slot_7_num_average = 0;
                }

                slot_7_num_average += 3;

                game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_7_atk_average / slot_7_num_average);
                wait_monster_atk_7.text = game_manager_script.number_string;
            }
        }
    }

    /// <summary>
    /// Same per-second average as slot_1_average_chk, for slot 8.
    /// </summary>
    IEnumerator slot_8_average_chk()
    {
        sleep_slot_8_obj.SetActive(false);

        while (true)
        {
            yield return new WaitForSeconds(3);

            if (game_manager_script.game_state == "wait_ad" && game_manager_script.slot_8_monster_num != 0)
            {
                sleep_slot_8_obj.SetActive(true);
                if (slot_8_num_average > 60)
                {
                    slot_8_atk_average /= 60;
                    slot_8_num_average = 0;
                }

                slot_8_num_average += 3;

                game_manager_script.game_manager_script_singleton.number_string_change_gold(slot_8_atk_average / slot_8_num_average);
                wait_monster_atk_8.text = game_manager_script.number_string;
            }
        }
    }

    /// <summary>
    /// Every 3 s in "wait_ad", sums the per-second figures of the occupied slots into one total,
    /// formatted into dps_all_atk_text. Slot values are read from the static sums and counts that
    /// the per-slot coroutines maintain.
    /// </summary>
    IEnumerator slot_all_average_chk()
    {
        while (true)
        {
            yield return new WaitForSeconds(3);

            if (game_manager_script.game_state == "wait_ad")
            {
                dps_all_decimal = 0;
                if (game_manager_script.slot_1_monster_num != 0)
                {
                    // The total starts from zero each tick, and slot 1 sets it by assignment when
                    // occupied. The slots after it add to it.
                    dps_all_decimal = slot_1_atk_average / slot_1_num_average;
                }

                if (game_manager_script.slot_2_monster_num != 0)
                {
                    dps_all_decimal += slot_2_atk_average / slot_2_num_average;
                }
                if (game_manager_script.slot_3_monster_num != 0)
                {
                    dps_all_decimal += slot_3_atk_average / slot_3_num_average;
                }
                if (game_manager_script.slot_4_monster_num != 0)
                {
                    dps_all_decimal += slot_4_atk_average / slot_4_num_average;
                }
                if (game_manager_script.slot_5_monster_num != 0)
                {
                    dps_all_decimal += slot_5_atk_average / slot_5_num_average;
                }
                if (game_manager_script.slot_6_monster_num != 0)
                {
                    dps_all_decimal += slot_6_atk_average / slot_6_num_average;
                }
                if (game_manager_script.slot_7_monster_num != 0)
                {
                    dps_all_decimal += slot_7_atk_average / slot_7_num_average;
                }
                if (game_manager_script.slot_8_monster_num != 0)
                {
                    dps_all_decimal += slot_8_atk_average / slot_8_num_average;
                }

                if(dps_all_decimal == 0)
                {
                    dps_all_atk_text.text = "Wait...";
                }

                // The formatter writes to the shared number_string, which is read on the next
                // line.
                game_manager_script.game_manager_script_singleton.number_string_change_gold(dps_all_decimal);
                dps_all_atk_text.text = game_manager_script.number_string;
            }
        }
    }

    /// <summary>
    /// Runs the highest-monster achievement check, shows that monster's name, and saves the number
    /// under MONSTER_HIGH_NUM. The name is read from text_script's static field right after
    /// monster_name_set fills it, and it is blanked when the highest number is 0.
    /// </summary>
    public void monster_high_name_set()
    {
        game_manager_script.game_manager_script_singleton.achieve_chk_monster_high();

        text_script.text_script_singlton.monster_name_set(game_manager_script.monster_high_num);
        monster_high_name_text.text = text_script.select_monster_name;
        PlayerPrefs.SetInt("MONSTER_HIGH_NUM", game_manager_script.monster_high_num);

        if (game_manager_script.monster_high_num == 0)
        {
            monster_high_name_text.text = string.Empty;
        }
    }

    /// <summary>
    /// Shows the library "new" marker for the current monster_high_num only; numbers outside 1 to
    /// 39 show none.
    /// </summary>
    void library_new_icon_set()
    {
        if(game_manager_script.monster_high_num == 1)
        {
            library_pop_new_icon_1.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 2)
        {
            library_pop_new_icon_2.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 3)
        {
            library_pop_new_icon_3.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 4)
        {
            library_pop_new_icon_4.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 5)
        {
            library_pop_new_icon_5.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 6)
        {
            library_pop_new_icon_6.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 7)
        {
            library_pop_new_icon_7.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 8)
        {
            library_pop_new_icon_8.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 9)
        {
            library_pop_new_icon_9.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 10)
        {
            library_pop_new_icon_10.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 11)
        {
            library_pop_new_icon_11.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 12)
        {
            library_pop_new_icon_12.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 13)
        {
            library_pop_new_icon_13.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 14)
        {
            library_pop_new_icon_14.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 15)
        {
            library_pop_new_icon_15.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 16)
        {
            library_pop_new_icon_16.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 17)
        {
            library_pop_new_icon_17.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 18)
        {
            library_pop_new_icon_18.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 19)
        {
            library_pop_new_icon_19.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 20)
        {
            library_pop_new_icon_20.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 21)
        {
            library_pop_new_icon_21.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 22)
        {
            library_pop_new_icon_22.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 23)
        {
            library_pop_new_icon_23.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 24)
        {
            library_pop_new_icon_24.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 25)
        {
            library_pop_new_icon_25.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 26)
        {
            library_pop_new_icon_26.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 27)
        {
            library_pop_new_icon_27.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 28)
        {
            library_pop_new_icon_28.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 29)
        {
            library_pop_new_icon_29.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 30)
        {
            library_pop_new_icon_30.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 31)
        {
            library_pop_new_icon_31.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 32)
        {
            library_pop_new_icon_32.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 33)
        {
            library_pop_new_icon_33.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 34)
        {
            library_pop_new_icon_34.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 35)
        {
            library_pop_new_icon_35.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 36)
        {
            library_pop_new_icon_36.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 37)
        {
            library_pop_new_icon_37.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 38)
        {
            library_pop_new_icon_38.SetActive(true);
        }
        else if (game_manager_script.monster_high_num == 39)
        {
            library_pop_new_icon_39.SetActive(true);
        }
    }

    /// <summary>
    /// Hides all 39 library "new" markers at once.
    /// </summary>
    public void canvas_library_new_icon_hide()
    {
        library_pop_new_icon_1.SetActive(false);
        library_pop_new_icon_2.SetActive(false);
        library_pop_new_icon_3.SetActive(false);
        library_pop_new_icon_4.SetActive(false);
        library_pop_new_icon_5.SetActive(false);
        library_pop_new_icon_6.SetActive(false);
        library_pop_new_icon_7.SetActive(false);
        library_pop_new_icon_8.SetActive(false);
        library_pop_new_icon_9.SetActive(false);
        library_pop_new_icon_10.SetActive(false);
        library_pop_new_icon_11.SetActive(false);
        library_pop_new_icon_12.SetActive(false);
        library_pop_new_icon_13.SetActive(false);
        library_pop_new_icon_14.SetActive(false);
        library_pop_new_icon_15.SetActive(false);
        library_pop_new_icon_16.SetActive(false);
        library_pop_new_icon_17.SetActive(false);
        library_pop_new_icon_18.SetActive(false);
        library_pop_new_icon_19.SetActive(false);
        library_pop_new_icon_20.SetActive(false);
        library_pop_new_icon_21.SetActive(false);
        library_pop_new_icon_22.SetActive(false);
        library_pop_new_icon_23.SetActive(false);
        library_pop_new_icon_24.SetActive(false);
        library_pop_new_icon_25.SetActive(false);
        library_pop_new_icon_26.SetActive(false);
        library_pop_new_icon_27.SetActive(false);
        library_pop_new_icon_28.SetActive(false);
        library_pop_new_icon_29.SetActive(false);
        library_pop_new_icon_30.SetActive(false);
        library_pop_new_icon_31.SetActive(false);
        library_pop_new_icon_32.SetActive(false);
        library_pop_new_icon_33.SetActive(false);
        library_pop_new_icon_34.SetActive(false);
        library_pop_new_icon_35.SetActive(false);
        library_pop_new_icon_36.SetActive(false);
        library_pop_new_icon_37.SetActive(false);
        library_pop_new_icon_38.SetActive(false);
        library_pop_new_icon_39.SetActive(false);
    }
}
