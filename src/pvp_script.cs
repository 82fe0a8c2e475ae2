/*
 * Runs a one-on-one real-time monster battle over Google Play Games. It opens the PvP screen,
 * starts a quick match against exactly one opponent, swaps each side's eight-slot roster, runs a
 * 30-second damage race and grants rewards. Each device treats itself as player 1 and the peer as
 * player 2, so every player_2_* or skill_act_* message it sends is read on the other side as the
 * opponent's action. Control flows through the multiplayer listener callbacks and a chain of
 * coroutines, while FixedUpdate slides the roster panels, eases the damage bars and rebroadcasts
 * the roster. The static flags pvp_ready_bool and pvp_start_bool mark the phases: ready runs from
 * connection until the match begins, and start covers the timed match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using Spine.Unity;
using System;
using System.Text;
using System.Globalization;

public class pvp_script : MonoBehaviour, RealTimeMultiplayerListener
{

    /// <summary>
    /// Its monster_atk_start_set is called once, when the match begins at the end of
    /// pvp_ready_corou.
    /// </summary>
    public monster_script monster_set_monster_script;

    /// <summary>
    /// Thumbnail sprite table indexed by monster id; index 0 also serves as the placeholder for
    /// empty or not-yet-received slots.
    /// </summary>
    public sprite_script monster_thum_sprite_script;

    /// <summary>
    /// Local player's eight slot thumbnails, filled from the game manager's slot monster ids in
    /// player_1_area_set.
    /// </summary>
    public Image monster_1_1_thum_Image;
    public Image monster_1_2_thum_Image;
    public Image monster_1_3_thum_Image;
    public Image monster_1_4_thum_Image;
    public Image monster_1_5_thum_Image;
    public Image monster_1_6_thum_Image;
    public Image monster_1_7_thum_Image;
    public Image monster_1_8_thum_Image;

    /// <summary>
    /// Opponent's eight slot thumbnails; reset to sprite 0 before each matchmaking and filled from
    /// the received player_what message.
    /// </summary>
    public Image monster_2_1_thum_Image;
    public Image monster_2_2_thum_Image;
    public Image monster_2_3_thum_Image;
    public Image monster_2_4_thum_Image;
    public Image monster_2_5_thum_Image;
    public Image monster_2_6_thum_Image;
    public Image monster_2_7_thum_Image;
    public Image monster_2_8_thum_Image;

    public monster_pop_script monster_pop_monster_pop_script;

    public GameObject canvas_pvp_pop;

    /// <summary>
    /// Neither castle field is read anywhere in this class.
    /// </summary>
    public castle_script castle_obj_castle_script;
    public GameObject castle_obj;

    /// <summary>
    /// Local player's eight slot skeletons, put back into a looping idle in setup pose whenever the
    /// PvP screen opens.
    /// </summary>
    public SkeletonAnimation monster_1_SkeletonAnimation;
    public SkeletonAnimation monster_2_SkeletonAnimation;
    public SkeletonAnimation monster_3_SkeletonAnimation;
    public SkeletonAnimation monster_4_SkeletonAnimation;
    public SkeletonAnimation monster_5_SkeletonAnimation;
    public SkeletonAnimation monster_6_SkeletonAnimation;
    public SkeletonAnimation monster_7_SkeletonAnimation;
    public SkeletonAnimation monster_8_SkeletonAnimation;

    /// <summary>
    /// Opponent's eight skeletons. Their skeleton alpha doubles as a filled flag: 0 means the slot
    /// has not been filled from a roster message yet, 1 means it has, and the receive handler only
    /// fills slots whose alpha is still 0.
    /// </summary>
    public SkeletonAnimation monster_2_1_SkeletonAnimation;
    public SkeletonAnimation monster_2_2_SkeletonAnimation;
    public SkeletonAnimation monster_2_3_SkeletonAnimation;
    public SkeletonAnimation monster_2_4_SkeletonAnimation;
    public SkeletonAnimation monster_2_5_SkeletonAnimation;
    public SkeletonAnimation monster_2_6_SkeletonAnimation;
    public SkeletonAnimation monster_2_7_SkeletonAnimation;
    public SkeletonAnimation monster_2_8_SkeletonAnimation;

    /// <summary>
    /// Holders for monsters 2, 4, 6 and 8, moved and mirrored with a negative x scale into the PvP
    /// layout when the screen opens, and restored when it closes.
    /// </summary>
    public GameObject monster_2_sekelton_obj;
    public GameObject monster_4_sekelton_obj;
    public GameObject monster_6_sekelton_obj;
    public GameObject monster_8_sekelton_obj;

    public GameObject pvp_bg_obj;

    /// <summary>
    /// Start popup shown from the fifth second of pvp_ready_corou until the room is left.
    /// </summary>
    public GameObject pvp_start_pop_obj;

    public Text player_1_name_text;
    public Text player_2_name_text;
    public Text player_1_name_text_bot;
    public Text player_2_name_text_bot;

    /// <summary>
    /// Neither debug label is written in this class; the labels actually used for damage totals are
    /// test_text_1 and test_text_2.
    /// </summary>
    public Text test_1_text;
    public Text test_2_text;

    public GameObject player_2_monster_set;
    public GameObject btn_x_obj;
    public GameObject pvp_first_set_obj;
    public GameObject monster_set_1;

    /// <summary>
    /// Static flag for the local roster panel: while true, FixedUpdate eases the panel toward x
    /// -400, otherwise back toward x -1200.
    /// </summary>
    public static bool player_1_area_ani_bool;
    /// <summary>
    /// While true, FixedUpdate sends the local roster every physics step and, once the opponent's
    /// first slot is visible, slides the opponent panel in.
    /// </summary>
    bool player_2_area_ani_bool;
    public GameObject player_1_area_obj;
    public GameObject player_2_area_obj;

    public GameObject pvp_start_btn;
    /// <summary>
    /// True only during the timed match; it gates the damage bar easing, the countdown loop and the
    /// LeaveRoom call in pvp_pop_close.
    /// </summary>
    public static bool pvp_start_bool;
    /// <summary>
    /// True from room connection until the match starts; the five-dot waiting coroutine stops as
    /// soon as it sees it set.
    /// </summary>
    public static bool pvp_ready_bool;

    /// <summary>
    /// Per-slot display names for the local roster, shown in the player 1 panel and packed into the
    /// player_what message.
    /// </summary>
    public static string slot_1_name_string;
    public static string slot_2_name_string;
    public static string slot_3_name_string;
    public static string slot_4_name_string;
    public static string slot_5_name_string;
    public static string slot_6_name_string;
    public static string slot_7_name_string;
    public static string slot_8_name_string;

    /// <summary>
    /// Per-slot attack strings, shown and sent the same way as the name strings.
    /// </summary>
    public static string slot_1_atk_string;
    public static string slot_2_atk_string;
    public static string slot_3_atk_string;
    public static string slot_4_atk_string;
    public static string slot_5_atk_string;
    public static string slot_6_atk_string;
    public static string slot_7_atk_string;
    public static string slot_8_atk_string;

    public Text monster_1_1_name_text;
    public Text monster_1_2_name_text;
    public Text monster_1_3_name_text;
    public Text monster_1_4_name_text;
    public Text monster_1_5_name_text;
    public Text monster_1_6_name_text;
    public Text monster_1_7_name_text;
    public Text monster_1_8_name_text;

    public Text monster_1_1_atk_text;
    public Text monster_1_2_atk_text;
    public Text monster_1_3_atk_text;
    public Text monster_1_4_atk_text;
    public Text monster_1_5_atk_text;
    public Text monster_1_6_atk_text;
    public Text monster_1_7_atk_text;
    public Text monster_1_8_atk_text;

    /// <summary>
    /// Star sprite table indexed by skill string length plus one; index 0 is used for empty local
    /// slots.
    /// </summary>
    public sprite_script monster_star_sprite_script;

    public Image monster_1_1_star_Image;
    public Image monster_1_2_star_Image;
    public Image monster_1_3_star_Image;
    public Image monster_1_4_star_Image;
    public Image monster_1_5_star_Image;
    public Image monster_1_6_star_Image;
    public Image monster_1_7_star_Image;
    public Image monster_1_8_star_Image;

    public Text monster_2_1_name_text;
    public Text monster_2_2_name_text;
    public Text monster_2_3_name_text;
    public Text monster_2_4_name_text;
    public Text monster_2_5_name_text;
    public Text monster_2_6_name_text;
    public Text monster_2_7_name_text;
    public Text monster_2_8_name_text;

    public Text monster_2_1_atk_text;
    public Text monster_2_2_atk_text;
    public Text monster_2_3_atk_text;
    public Text monster_2_4_atk_text;
    public Text monster_2_5_atk_text;
    public Text monster_2_6_atk_text;
    public Text monster_2_7_atk_text;
    public Text monster_2_8_atk_text;

    public Image monster_2_1_star_Image;
    public Image monster_2_2_star_Image;
    public Image monster_2_3_star_Image;
    public Image monster_2_4_star_Image;
    public Image monster_2_5_star_Image;
    public Image monster_2_6_star_Image;
    public Image monster_2_7_star_Image;
    public Image monster_2_8_star_Image;

    /// <summary>
    /// Rank icon table; indexes 0 to 6 are picked by the level thresholds 50, 100, 150, 250, 350
    /// and 500.
    /// </summary>
    public sprite_script player_icon_sprite_script;

    public Image player_1_icon;
    public Text player_1_lv_text;
    public Image player_2_icon;
    public Text player_2_lv_text;
    /// <summary>
    /// Opponent level parsed from the player_what message; it only chooses the opponent's icon.
    /// </summary>
    int player_2_lv = 0;

    public Text battle_point_text;
    /// <summary>
    /// The ad object appears whenever battle points are below 5, and battle_start_btn_no replaces
    /// the start button at 0 points.
    /// </summary>
    public GameObject battle_point_ad_obj;
    public GameObject battle_start_btn;
    public GameObject battle_start_btn_no;

    /// <summary>
    /// Target for monster_set_skin; the receive handler sets it together with select_slot_num right
    /// before each call.
    /// </summary>
    SkeletonAnimation select_SkeletonAnimation;
    /// <summary>
    /// Monster id used by monster_set_skin, and the thumbnail index for the slot being filled.
    /// </summary>
    int select_slot_num;

    /// <summary>
    /// Five dots animated by wait_dot_ani during room setup.
    /// </summary>
    public GameObject dot_1;
    public GameObject dot_2;
    public GameObject dot_3;
    public GameObject dot_4;
    public GameObject dot_5;

    /// <summary>
    /// Full-screen waiting layer, shown from room setup until the match begins.
    /// </summary>
    public GameObject pvp_wait_full_bg;
    public GameObject top_x_btn;
    public Text pvp_wait_text;

    public Text test_text_1;
    public Text test_text_2;

    /// <summary>
    /// Running damage totals as decimal: player 1 is this device and player 2 the opponent. All
    /// three are zeroed in pvp_ready_corou before each match.
    /// </summary>
    decimal pvp_total_damage = 0;
    decimal pvp_player_1_total_damage = 0;
    decimal pvp_player_2_total_damage = 0;
    /// <summary>
    /// Last damage amount received from the opponent; pvp_player_2_damage_start_corou reads it
    /// after the handler assigns it.
    /// </summary>
    decimal pvp_player_2_damage_decimal = 0;

    public GameObject player_1_damage_bar;
    public GameObject player_2_damage_bar;
    public Text player_1_damage_percent;
    public Text player_2_damage_percent;
    /// <summary>
    /// Seconds left in the match. It is nonzero only while the countdown runs, and
    /// OnPeersDisconnected uses that to decide whether a disconnect counts as a win.
    /// </summary>
    int pvp_count_int = 0;
    public Text pvp_time_text;
    /// <summary>
    /// Target bar widths as a share of total damage, from 0 to 1; FixedUpdate eases the bars toward
    /// them.
    /// </summary>
    float bar_target_x_player_1 = 0;
    float bar_target_x_player_2 = 0;

    public GameObject win_obj;
    public GameObject lose_obj;
    public GameObject dis_obj;
    /// <summary>
    /// Banner that award_set_ani_corou scales; the win, lose or disconnect-win popup method sets it
    /// just before starting that coroutine.
    /// </summary>
    GameObject select_win_obj;

    /// <summary>
    /// Result popups, enabled only on the first result of a match, while the banners above animate
    /// on every result call.
    /// </summary>
    public GameObject win_pop;
    public GameObject lose_pop;
    public GameObject win_dis_pop;

    public skill_script skill_set_skill_script;

    /// <summary>
    /// Set once rewards are granted and cleared in pvp_ready_corou, so each match pays out at most
    /// once even if several result paths run.
    /// </summary>
    bool pvp_award_chk_bool;
    public GameObject canvas_celebration;

    /// <summary>
    /// Skill damage parsed from a skill_act message. It must be set before skill_pvp_act_receive,
    /// which reads it for the damaging skills.
    /// </summary>
    long receive_skill_damage;

    public damage_num_script damage_num_set_damage_num_script;

    /// <summary>
    /// Inputs for name_color_set: a skill length plus one, from 1 to 5, and the name label to
    /// recolor.
    /// </summary>
    int select_skill_length;
    Text select_monster_name_text;

    /// <summary>
    /// Configures the Play Games client with saved games, makes it the active social platform and
    /// starts sign-in. The sign-in result is ignored here; pvp_start_btn_click authenticates again
    /// before matchmaking.
    /// </summary>
    void Start()
    {
        var config = new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) =>
        {
        });
    }

    /// <summary>
    /// Every ease here uses Lerp with a factor of Time.deltaTime times 5 or 10. At Unity's default
    /// 0.02 s fixed step, a bar covers 10% and a panel 20% of its remaining distance per step, so
    /// motion slows as it nears the target.
    /// </summary>
    void FixedUpdate()
    {

        if (pvp_start_bool == true)
        {
            player_1_damage_bar.transform.localScale = new Vector3(Mathf.Lerp(player_1_damage_bar.transform.localScale.x, bar_target_x_player_1, Time.deltaTime * 5), player_1_damage_bar.transform.localScale.y, player_1_damage_bar.transform.localScale.z);
            // Player 2's bar is eased toward the negative of its target so it grows in the
            // mirrored direction, which is why pvp_ready_corou starts it at -0.5.
            player_2_damage_bar.transform.localScale = new Vector3(Mathf.Lerp(player_2_damage_bar.transform.localScale.x, bar_target_x_player_2 * -1, Time.deltaTime * 5), player_2_damage_bar.transform.localScale.y, player_2_damage_bar.transform.localScale.z);
        }

        if (player_2_area_ani_bool == true)
        {
            // Builds the roster as colon-separated fields: the tag, the level, then for each of
            // the eight slots its monster id, name, attack text and skill string length, 34 fields
            // in all. The receiver reads slot k from fields 4k-2 to 4k+1, so slot 1 uses fields 2
            // to 5 and slot 8 uses 30 to 33. Names and attack strings must be non-empty and free
            // of colons for these positions to line up.
            byte[] messageData = Encoding.Default.GetBytes("player_what:" + game_manager_script.player_lv + ":" + game_manager_script.slot_1_monster_num + ":" + slot_1_name_string + ":" + slot_1_atk_string + ":" + game_manager_script.slot_1_monster_skill_string.Length +
                ":" + game_manager_script.slot_2_monster_num + ":" + slot_2_name_string + ":" + slot_2_atk_string + ":" + game_manager_script.slot_2_monster_skill_string.Length +
                ":" + game_manager_script.slot_3_monster_num + ":" + slot_3_name_string + ":" + slot_3_atk_string + ":" + game_manager_script.slot_3_monster_skill_string.Length +
                ":" + game_manager_script.slot_4_monster_num + ":" + slot_4_name_string + ":" + slot_4_atk_string + ":" + game_manager_script.slot_4_monster_skill_string.Length +
                ":" + game_manager_script.slot_5_monster_num + ":" + slot_5_name_string + ":" + slot_5_atk_string + ":" + game_manager_script.slot_5_monster_skill_string.Length +
                ":" + game_manager_script.slot_6_monster_num + ":" + slot_6_name_string + ":" + slot_6_atk_string + ":" + game_manager_script.slot_6_monster_skill_string.Length +
                ":" + game_manager_script.slot_7_monster_num + ":" + slot_7_name_string + ":" + slot_7_atk_string + ":" + game_manager_script.slot_7_monster_skill_string.Length +
                ":" + game_manager_script.slot_8_monster_num + ":" + slot_8_name_string + ":" + slot_8_atk_string + ":" + game_manager_script.slot_8_monster_skill_string.Length);

            // Sent reliably, and again on every physics step while the flag is set. The receiver
            // only fills slots whose alpha is still 0, so repeated copies leave filled slots
            // alone.
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(true, messageData);
        }



        if (player_1_area_ani_bool == true)
        {
            // -400 is the shown position; -1200 is the hidden one that player_area_reset also
            // snaps to.
            player_1_area_obj.transform.localPosition = new Vector3(Mathf.Lerp(player_1_area_obj.transform.localPosition.x, -400, Time.deltaTime * 10), player_1_area_obj.transform.localPosition.y, player_1_area_obj.transform.localPosition.z);
        }
        else
        {
            player_1_area_obj.transform.localPosition = new Vector3(Mathf.Lerp(player_1_area_obj.transform.localPosition.x, -1200, Time.deltaTime * 10), player_1_area_obj.transform.localPosition.y, player_1_area_obj.transform.localPosition.z);
        }

        // The opponent panel stays hidden until the first opponent slot has been filled and its
        // alpha set to 1. 45 is the shown x and 600 the hidden one, matching the snap in
        // player_area_reset.
        if (player_2_area_ani_bool == true && monster_2_1_SkeletonAnimation.skeleton.a == 1)
        {
            player_2_area_obj.transform.localPosition = new Vector3(Mathf.Lerp(player_2_area_obj.transform.localPosition.x, 45, Time.deltaTime * 10), player_2_area_obj.transform.localPosition.y, player_2_area_obj.transform.localPosition.z);
        }
        else
        {
            player_2_area_obj.transform.localPosition = new Vector3(Mathf.Lerp(player_2_area_obj.transform.localPosition.x, 600, Time.deltaTime * 10), player_2_area_obj.transform.localPosition.y, player_2_area_obj.transform.localPosition.z);
        }
    }

    /// <summary>
    /// Opens the PvP screen. It resets both roster panels and buttons, mirrors the even-numbered
    /// holders into the battle layout, hides all eight opponent skeletons with alpha 0 (which also
    /// marks their slots unfilled) and restarts the local skeletons in looping idle.
    /// </summary>
    public void pvp_pop_open()
    {
        player_area_reset();
        pvp_start_pop_obj.SetActive(false);

        player_2_monster_set.SetActive(true);
        canvas_pvp_pop.SetActive(true);
        pvp_bg_obj.SetActive(true);

        // pvp_pop_close moves these holders back to fixed positions and restores a positive x
        // scale.
        monster_2_sekelton_obj.transform.localPosition = new Vector3(-2.56f, 0, monster_2_sekelton_obj.transform.localPosition.z);
        monster_4_sekelton_obj.transform.localPosition = new Vector3(-3.1f, 0.85f, monster_4_sekelton_obj.transform.localPosition.z);
        monster_6_sekelton_obj.transform.localPosition = new Vector3(-3.73f, -0.48f, monster_6_sekelton_obj.transform.localPosition.z);
        monster_8_sekelton_obj.transform.localPosition = new Vector3(-4, 0.4f, monster_8_sekelton_obj.transform.localPosition.z);

        monster_2_sekelton_obj.transform.localScale = new Vector3(-3, 3, 1);
        monster_4_sekelton_obj.transform.localScale = new Vector3(-3, 3, 1);
        monster_6_sekelton_obj.transform.localScale = new Vector3(-3, 3, 1);
        monster_8_sekelton_obj.transform.localScale = new Vector3(-3, 3, 1);

        monster_2_1_SkeletonAnimation.skeleton.a = 0;
        monster_2_2_SkeletonAnimation.skeleton.a = 0;
        monster_2_3_SkeletonAnimation.skeleton.a = 0;
        monster_2_4_SkeletonAnimation.skeleton.a = 0;
        monster_2_5_SkeletonAnimation.skeleton.a = 0;
        monster_2_6_SkeletonAnimation.skeleton.a = 0;
        monster_2_7_SkeletonAnimation.skeleton.a = 0;
        monster_2_8_SkeletonAnimation.skeleton.a = 0;
        // SetToSetupPose after setting idle puts bones and slots back to their setup values, so no
        // pose left from an earlier attack lingers.
        monster_1_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        monster_1_SkeletonAnimation.skeleton.SetToSetupPose();
        monster_2_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        monster_2_SkeletonAnimation.skeleton.SetToSetupPose();
        monster_3_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        monster_3_SkeletonAnimation.skeleton.SetToSetupPose();
        monster_4_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        monster_4_SkeletonAnimation.skeleton.SetToSetupPose();
        monster_5_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        monster_5_SkeletonAnimation.skeleton.SetToSetupPose();
        monster_6_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        monster_6_SkeletonAnimation.skeleton.SetToSetupPose();
        monster_7_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        monster_7_SkeletonAnimation.skeleton.SetToSetupPose();
        monster_8_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        monster_8_SkeletonAnimation.skeleton.SetToSetupPose();
    }

    /// <summary>
    /// Closes the screen and undoes pvp_pop_open's layout. pvp_ready_bool is cleared so a running
    /// wait_dot_ani stops, and the room is left only while a match is in progress.
    /// </summary>
    public void pvp_pop_close()
    {
        player_area_reset();
        pvp_ready_bool = false;

        monster_2_sekelton_obj.transform.localPosition = new Vector3(0.5f, 2.2f, monster_2_sekelton_obj.transform.localPosition.z);
        monster_4_sekelton_obj.transform.localPosition = new Vector3(1.1f, 3.2f, monster_4_sekelton_obj.transform.localPosition.z);
        monster_6_sekelton_obj.transform.localPosition = new Vector3(1.65f, 1.76f, monster_6_sekelton_obj.transform.localPosition.z);
        monster_8_sekelton_obj.transform.localPosition = new Vector3(1.9f, 2.65f, monster_8_sekelton_obj.transform.localPosition.z);

        monster_2_sekelton_obj.transform.localScale = new Vector3(3, 3, 1);
        monster_4_sekelton_obj.transform.localScale = new Vector3(3, 3, 1);
        monster_6_sekelton_obj.transform.localScale = new Vector3(3, 3, 1);
        monster_8_sekelton_obj.transform.localScale = new Vector3(3, 3, 1);

        player_2_monster_set.SetActive(false);
        pvp_bg_obj.SetActive(false);

        canvas_pvp_pop.SetActive(false);

        if (pvp_start_bool == true)
        {
            // Leaving the room leads to the OnLeftRoom callback, which clears the match flags and
            // hides the opponent skeletons.
            PlayGamesPlatform.Instance.RealTime.LeaveRoom();
        }
    }

    /// <summary>
    /// Returns the screen to its pre-match state: buttons on, both panel flags off, panels snapped
    /// straight to their hidden x positions, layout and skill buttons back to the main arrangement,
    /// and the battle point display refreshed. It runs when the screen opens or closes and after a
    /// room is left.
    /// </summary>
    void player_area_reset()
    {
        btn_x_obj.SetActive(true);
        pvp_start_btn.SetActive(true);
        pvp_first_set_obj.SetActive(true);
        player_1_area_ani_bool = false;
        player_2_area_ani_bool = false;

        player_1_area_obj.transform.localPosition = new Vector3(-1200f, player_1_area_obj.transform.localPosition.y, player_1_area_obj.transform.localPosition.z);
        // 600 is the same hidden x that FixedUpdate eases the opponent panel toward when it is not
        // shown.
        player_2_area_obj.transform.localPosition = new Vector3(600, player_1_area_obj.transform.localPosition.y, player_1_area_obj.transform.localPosition.z);

        monster_set_1.transform.localPosition = new Vector3(1.5f, -0.5f, monster_set_1.transform.localPosition.z);
        pvp_bg_obj.transform.localPosition = new Vector3(0, 3.01f, pvp_bg_obj.transform.localPosition.z);


        // Skill button layout modes used in this class are main, ready, pvp and pvp_end, each
        // switched at the matching phase.
        game_manager_script.game_manager_script_singleton.skill_pos_set_pvp_hide_and_show("main");

        battle_point_set();
    }

    /// <summary>
    /// Shows battle points out of 5 and sets the buttons. Below 5, the ad option shows and the
    /// refill timer starts unless it is already running; at 5 or more, the refill remainder is
    /// cleared and the ad option hides. For example, 0 points shows "0 / 5" with the ad option and
    /// the disabled start button.
    /// </summary>
    public void battle_point_set()
    {
        battle_point_text.text = game_manager_script.battle_point + " / 5";

        if (game_manager_script.battle_point < 5)
        {
            battle_point_ad_obj.SetActive(true);
            if (game_manager_script.battle_point_start_bool == false)
            {
                game_manager_script.game_manager_script_singleton.battle_point_time_start();
            }
        }
        else
        {
            game_manager_script.battle_point_remaider_int = 0;
            battle_point_ad_obj.SetActive(false);
        }

        if (game_manager_script.battle_point == 0)
        {
            battle_start_btn.SetActive(false);
            battle_start_btn_no.SetActive(true);
        }
        else
        {
            battle_start_btn.SetActive(true);
            battle_start_btn_no.SetActive(false);
        }
    }

    /// <summary>
    /// Starts matchmaking, but only when slot 1 holds a monster (id not 0). It fills the local
    /// roster panel, starts the four-dot search animation, then re-runs sign-in and, whatever the
    /// result, requests a quick game with exactly one opponent, variant 0, with this object as the
    /// listener for every room callback.
    /// </summary>
    public void pvp_start_btn_click()
    {
        if (game_manager_script.slot_1_monster_num != 0)
        {
            player_1_area_set();
            pvp_ready_bool = false;

            pvp_start_btn.SetActive(false);

            // Cleared before matchmaking so the bars and the countdown stay idle until
            // pvp_ready_corou sets it again.
            pvp_start_bool = false;

            StartCoroutine(dot_pvp_wait_start_corou());
            Social.localUser.Authenticate((bool success) =>
            {
                PlayGamesPlatform.Instance.RealTime.CreateQuickGame(1, 1, 0, this);
            });
        }
    }

    /// <summary>
    /// Dispatches each incoming message by its first colon-separated field. Opponent attacks play
    /// an animation on the matching opponent slot, damage and damaging skills add to the opponent
    /// total, buffs only play effects, and player_what fills the opponent's level, icon and roster.
    /// Unknown tags match no branch and are ignored.
    /// </summary>
    public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data)
    {
        // Decoded with the same Encoding.Default used by every send in this class, so names pass
        // through correctly only when both devices share that encoding.
        string message = Encoding.Default.GetString(data);
        // Empty pieces are dropped, so an empty field removes a position instead of leaving a
        // blank one; a message with no text at all returns here.
        string[] message_split = message.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
        if (message_split.Length == 0)
        {
            return;
        }
        // The second field is the slot number 1 to 8, and any other value matches no branch. The
        // attack plays once, and idle is queued to loop after it.
        if (message_split[0] == "player_2_act" && message_split.Length > 1)
        {
            if (message_split[1] == "1")
            {
                monster_2_1_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);
                monster_2_1_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);
            }
            if (message_split[1] == "2")
            {
                monster_2_2_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);
                monster_2_2_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);
            }
            if (message_split[1] == "3")
            {
                monster_2_3_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);
                monster_2_3_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);
            }
            if (message_split[1] == "4")
            {
                monster_2_4_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);
                monster_2_4_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);
            }
            if (message_split[1] == "5")
            {
                monster_2_5_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);
                monster_2_5_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);
            }
            if (message_split[1] == "6")
            {
                monster_2_6_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);
                monster_2_6_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);
            }
            if (message_split[1] == "7")
            {
                monster_2_7_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);
                monster_2_7_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);
            }
            if (message_split[1] == "8")
            {
                monster_2_8_SkeletonAnimation.AnimationState.SetAnimation(0, "attack", false);
                monster_2_8_SkeletonAnimation.AnimationState.AddAnimation(0, "idle", true, 0);
            }
        }
        if (message_split[0] == "player_2_damage" && message_split.Length > 1)
        {
            decimal parsed_damage;
            // Parsed with the invariant culture to match the sender's
            // ToString(CultureInfo.InvariantCulture); a value that fails to parse drops the whole
            // message.
            if (!decimal.TryParse(message_split[1], NumberStyles.Float, CultureInfo.InvariantCulture, out parsed_damage))
            {
                return;
            }
            pvp_player_2_damage_decimal = parsed_damage;
            pvp_player_2_total_damage = pvp_player_2_total_damage + pvp_player_2_damage_decimal;
            // The coroutine reads pvp_player_2_damage_decimal, so the field is assigned before it
            // starts.
            StartCoroutine(pvp_player_2_damage_start_corou());
        }
        if (message_split[0] == "skill_act_1" && message_split.Length > 1)
        {
            // Damage is parsed as a float in the current culture and truncated to long; for
            // example "1234.9" becomes 1234.
            receive_skill_damage = (long)Convert.ToSingle(message_split[1]);
            skill_pvp_act_receive("bolt");
        }
        if (message_split[0] == "skill_act_2" && message_split.Length > 1)
        {
            receive_skill_damage = (long)Convert.ToSingle(message_split[1]);
            skill_pvp_act_receive("fire");
        }
        // Buff skills carry no value and only trigger an effect and a sound on this side.
        if (message_split[0] == "skill_act_3")
        {
            skill_pvp_act_receive("cri");
        }
        if (message_split[0] == "skill_act_5")
        {
            skill_pvp_act_receive("speed");
        }
        if (message_split[0] == "skill_act_6")
        {
            skill_pvp_act_receive("power");
        }
        if (message_split[0] == "skill_act_7" && message_split.Length > 1)
        {
            receive_skill_damage = (long)Convert.ToSingle(message_split[1]);
            skill_pvp_act_receive("ice");
        }
        if (message_split[0] == "skill_act_8" && message_split.Length > 1)
        {
            receive_skill_damage = (long)Convert.ToSingle(message_split[1]);
            skill_pvp_act_receive("poison");
        }
        // Roster message. Field 1 is the level, shown as sent, except that 0 displays as 1. The
        // icon tier follows the thresholds; for example, level 120 fails the 150 check, passes the
        // 100 check and picks icon 2.
        if (message_split[0] == "player_what" && message_split.Length > 1)
        {
            player_2_lv_text.text = message_split[1];
            player_2_lv = (int)Convert.ToSingle(message_split[1]);
            if (player_2_lv == 0)
            {
                player_2_lv_text.text = "1";
            }
            if (player_2_lv >= 500)
            {
                player_2_icon.sprite = player_icon_sprite_script.sprite_img[6];
            }
            else if (player_2_lv >= 350)
            {
                player_2_icon.sprite = player_icon_sprite_script.sprite_img[5];
            }
            else if (player_2_lv >= 250)
            {
                player_2_icon.sprite = player_icon_sprite_script.sprite_img[4];
            }
            else if (player_2_lv >= 150)
            {
                player_2_icon.sprite = player_icon_sprite_script.sprite_img[3];
            }
            else if (player_2_lv >= 100)
            {
                player_2_icon.sprite = player_icon_sprite_script.sprite_img[2];
            }
            else if (player_2_lv >= 50)
            {
                player_2_icon.sprite = player_icon_sprite_script.sprite_img[1];
            }
            else
            {
                player_2_icon.sprite = player_icon_sprite_script.sprite_img[0];
            }

            // Slot 1 occupies fields 2 to 5 (id, name, attack, skill length), so at least 6 fields
            // are needed. Id "0" marks an empty slot, and alpha 1 means an earlier copy of this
            // message already filled it.
            if (message_split.Length > 5 && message_split[2] != "0" && monster_2_1_SkeletonAnimation.skeleton.a == 0)
            {
                select_slot_num = (int)Convert.ToSingle(message_split[2]);
                // The star and color index is skill length plus one; for example, a length of 2
                // gives 3, a blue name. Both indexes are range-checked against their sprite tables
                // first. A failed check returns from the whole method, leaving this slot and every
                // later slot of this message unfilled.
                select_skill_length = ((int)Convert.ToSingle(message_split[5])) + 1;
                if (!sprite_index_valid(monster_thum_sprite_script, select_slot_num) || !sprite_index_valid(monster_star_sprite_script, select_skill_length))
                {
                    return;
                }
                select_SkeletonAnimation = monster_2_1_SkeletonAnimation;
                // monster_set_skin picks the skin from select_slot_num and shows the skeleton in
                // idle. Setting alpha again below marks the slot filled even when the id has no
                // matching skin.
                monster_set_skin();
                monster_2_1_SkeletonAnimation.skeleton.a = 1;
                monster_2_1_thum_Image.sprite = monster_thum_sprite_script.sprite_img[select_slot_num];
                monster_2_1_name_text.text = message_split[3];
                monster_2_1_atk_text.text = message_split[4];
                // Same index as select_skill_length, already validated above.
                monster_2_1_star_Image.sprite = monster_star_sprite_script.sprite_img[((int)Convert.ToSingle(message_split[5])) + 1];

                // name_color_set reads select_skill_length and select_monster_name_text, so both
                // are set right before it.
                select_skill_length = ((int)Convert.ToSingle(message_split[5])) + 1;
                select_monster_name_text = monster_2_1_name_text;
                name_color_set();
            }

            // Each later slot repeats the pattern shifted by four fields: slot 2 uses fields 6 to
            // 9 and needs more than 9 fields.
            if (message_split.Length > 9 && message_split[6] != "0" && monster_2_2_SkeletonAnimation.skeleton.a == 0)
            {
                select_slot_num = (int)Convert.ToSingle(message_split[6]);
                select_skill_length = ((int)Convert.ToSingle(message_split[9])) + 1;
                if (!sprite_index_valid(monster_thum_sprite_script, select_slot_num) || !sprite_index_valid(monster_star_sprite_script, select_skill_length))
                {
                    return;
                }
                select_SkeletonAnimation = monster_2_2_SkeletonAnimation;
                monster_set_skin();
                monster_2_2_SkeletonAnimation.skeleton.a = 1;
                monster_2_2_thum_Image.sprite = monster_thum_sprite_script.sprite_img[select_slot_num];
                monster_2_2_name_text.text = message_split[7];
                monster_2_2_atk_text.text = message_split[8];
                monster_2_2_star_Image.sprite = monster_star_sprite_script.sprite_img[((int)Convert.ToSingle(message_split[9])) + 1];

                select_skill_length = ((int)Convert.ToSingle(message_split[9])) + 1;
                select_monster_name_text = monster_2_2_name_text;
                name_color_set();
            }
            // Slot 3 uses fields 10 to 13.
            if (message_split.Length > 13 && message_split[10] != "0" && monster_2_3_SkeletonAnimation.skeleton.a == 0)
            {
                select_slot_num = (int)Convert.ToSingle(message_split[10]);
                select_skill_length = ((int)Convert.ToSingle(message_split[13])) + 1;
                if (!sprite_index_valid(monster_thum_sprite_script, select_slot_num) || !sprite_index_valid(monster_star_sprite_script, select_skill_length))
                {
                    return;
                }
                select_SkeletonAnimation = monster_2_3_SkeletonAnimation;
                monster_set_skin();
                monster_2_3_SkeletonAnimation.skeleton.a = 1;
                monster_2_3_thum_Image.sprite = monster_thum_sprite_script.sprite_img[select_slot_num];
                monster_2_3_name_text.text = message_split[11];
                monster_2_3_atk_text.text = message_split[12];
                monster_2_3_star_Image.sprite = monster_star_sprite_script.sprite_img[((int)Convert.ToSingle(message_split[13])) + 1];
                select_skill_length = ((int)Convert.ToSingle(message_split[13])) + 1;
                select_monster_name_text = monster_2_3_name_text;
                name_color_set();
            }
            // Slot 4 uses fields 14 to 17.
            if (message_split.Length > 17 && message_split[14] != "0" && monster_2_4_SkeletonAnimation.skeleton.a == 0)
            {
                select_slot_num = (int)Convert.ToSingle(message_split[14]);
                select_skill_length = ((int)Convert.ToSingle(message_split[17])) + 1;
                if (!sprite_index_valid(monster_thum_sprite_script, select_slot_num) || !sprite_index_valid(monster_star_sprite_script, select_skill_length))
                {
                    return;
                }
                select_SkeletonAnimation = monster_2_4_SkeletonAnimation;
                monster_set_skin();
                monster_2_4_SkeletonAnimation.skeleton.a = 1;
                monster_2_4_thum_Image.sprite = monster_thum_sprite_script.sprite_img[select_slot_num];
                monster_2_4_name_text.text = message_split[15];
                monster_2_4_atk_text.text = message_split[16];
                monster_2_4_star_Image.sprite = monster_star_sprite_script.sprite_img[((int)Convert.ToSingle(message_split[17])) + 1];
                select_skill_length = ((int)Convert.ToSingle(message_split[17])) + 1;
                select_monster_name_text = monster_2_4_name_text;
                name_color_set();
            }
            // Slot 5 uses fields 18 to 21.
            if (message_split.Length > 21 && message_split[18] != "0" && monster_2_5_SkeletonAnimation.skeleton.a == 0)
            {
                select_slot_num = (int)Convert.ToSingle(message_split[18]);
                select_skill_length = ((int)Convert.ToSingle(message_split[21])) + 1;
                if (!sprite_index_valid(monster_thum_sprite_script, select_slot_num) || !sprite_index_valid(monster_star_sprite_script, select_skill_length))
                {
                    return;
                }
                select_SkeletonAnimation = monster_2_5_SkeletonAnimation;
                monster_set_skin();
                monster_2_5_SkeletonAnimation.skeleton.a = 1;
                monster_2_5_thum_Image.sprite = monster_thum_sprite_script.sprite_img[select_slot_num];
                monster_2_5_name_text.text = message_split[19];
                monster_2_5_atk_text.text = message_split[20];
                monster_2_5_star_Image.sprite = monster_star_sprite_script.sprite_img[((int)Convert.ToSingle(message_split[21])) + 1];
                select_skill_length = ((int)Convert.ToSingle(message_split[21])) + 1;
                select_monster_name_text = monster_2_5_name_text;
                name_color_set();
            }
            // Slot 6 uses fields 22 to 25.
            if (message_split.Length > 25 && message_split[22] != "0" && monster_2_6_SkeletonAnimation.skeleton.a == 0)
            {
                select_slot_num = (int)Convert.ToSingle(message_split[22]);
                select_skill_length = ((int)Convert.ToSingle(message_split[25])) + 1;
                if (!sprite_index_valid(monster_thum_sprite_script, select_slot_num) || !sprite_index_valid(monster_star_sprite_script, select_skill_length))
                {
                    return;
                }
                select_SkeletonAnimation = monster_2_6_SkeletonAnimation;
                monster_set_skin();
                monster_2_6_SkeletonAnimation.skeleton.a = 1;
                monster_2_6_thum_Image.sprite = monster_thum_sprite_script.sprite_img[select_slot_num];
                monster_2_6_name_text.text = message_split[23];
                monster_2_6_atk_text.text = message_split[24];
                monster_2_6_star_Image.sprite = monster_star_sprite_script.sprite_img[((int)Convert.ToSingle(message_split[25])) + 1];
                select_skill_length = ((int)Convert.ToSingle(message_split[25])) + 1;
                select_monster_name_text = monster_2_6_name_text;
                name_color_set();
            }
            // Slot 7 uses fields 26 to 29.
            if (message_split.Length > 29 && message_split[26] != "0" && monster_2_7_SkeletonAnimation.skeleton.a == 0)
            {
                select_slot_num = (int)Convert.ToSingle(message_split[26]);
                select_skill_length = ((int)Convert.ToSingle(message_split[29])) + 1;
                if (!sprite_index_valid(monster_thum_sprite_script, select_slot_num) || !sprite_index_valid(monster_star_sprite_script, select_skill_length))
                {
                    return;
                }
                select_SkeletonAnimation = monster_2_7_SkeletonAnimation;
                monster_set_skin();
                monster_2_7_SkeletonAnimation.skeleton.a = 1;
                monster_2_7_thum_Image.sprite = monster_thum_sprite_script.sprite_img[select_slot_num];
                monster_2_7_name_text.text = message_split[27];
                monster_2_7_atk_text.text = message_split[28];
                monster_2_7_star_Image.sprite = monster_star_sprite_script.sprite_img[((int)Convert.ToSingle(message_split[29])) + 1];
                select_skill_length = ((int)Convert.ToSingle(message_split[29])) + 1;
                select_monster_name_text = monster_2_7_name_text;
                name_color_set();
            }
            // Slot 8 uses fields 30 to 33, the last fields of a full roster message.
            if (message_split.Length > 33 && message_split[30] != "0" && monster_2_8_SkeletonAnimation.skeleton.a == 0)
            {
                select_slot_num = (int)Convert.ToSingle(message_split[30]);
                select_skill_length = ((int)Convert.ToSingle(message_split[33])) + 1;
                if (!sprite_index_valid(monster_thum_sprite_script, select_slot_num) || !sprite_index_valid(monster_star_sprite_script, select_skill_length))
                {
                    return;
                }
                select_SkeletonAnimation = monster_2_8_SkeletonAnimation;
                monster_set_skin();
                monster_2_8_SkeletonAnimation.skeleton.a = 1;
                monster_2_8_thum_Image.sprite = monster_thum_sprite_script.sprite_img[select_slot_num];
                monster_2_8_name_text.text = message_split[31];
                monster_2_8_atk_text.text = message_split[32];
                monster_2_8_star_Image.sprite = monster_star_sprite_script.sprite_img[((int)Convert.ToSingle(message_split[33])) + 1];
                select_skill_length = ((int)Convert.ToSingle(message_split[33])) + 1;
                select_monster_name_text = monster_2_8_name_text;
                name_color_set();
            }
        }
    }

    /// <summary>
    /// True when index lies between 0 and the table length minus 1; negative values parsed from a
    /// message are rejected as well.
    /// </summary>
    private bool sprite_index_valid(sprite_script sprites, int index)
    {
        return index >= 0 && index < sprites.sprite_img.Length;
    }

    /// <summary>
    /// Maps select_slot_num 1 to 39 to a named skin on select_SkeletonAnimation; for example, 3
    /// sets "wolf". Any other id keeps the current skin. The skeleton is then made visible, started
    /// in idle if it was hidden, and reset to setup pose.
    /// </summary>
    void monster_set_skin()
    {
        if (select_slot_num == 1)
        {
            select_SkeletonAnimation.skeleton.SetSkin("slime");
        }
        else if (select_slot_num == 2)
        {
            select_SkeletonAnimation.skeleton.SetSkin("bee");
        }
        else if (select_slot_num == 3)
        {
            select_SkeletonAnimation.skeleton.SetSkin("wolf");
        }
        else if (select_slot_num == 4)
        {
            select_SkeletonAnimation.skeleton.SetSkin("bat");
        }
        else if (select_slot_num == 5)
        {
            select_SkeletonAnimation.skeleton.SetSkin("skelton");
        }
        else if (select_slot_num == 6)
        {
            select_SkeletonAnimation.skeleton.SetSkin("murloc");
        }
        else if (select_slot_num == 7)
        {
            select_SkeletonAnimation.skeleton.SetSkin("goblin");
        }
        else if (select_slot_num == 8)
        {
            select_SkeletonAnimation.skeleton.SetSkin("harpy");
        }
        else if (select_slot_num == 9)
        {
            select_SkeletonAnimation.skeleton.SetSkin("orc");
        }
        else if (select_slot_num == 10)
        {
            select_SkeletonAnimation.skeleton.SetSkin("ent");
        }
        else if (select_slot_num == 11)
        {
            select_SkeletonAnimation.skeleton.SetSkin("crab");
        }
        else if (select_slot_num == 12)
        {
            select_SkeletonAnimation.skeleton.SetSkin("naga");
        }
        else if (select_slot_num == 13)
        {
            select_SkeletonAnimation.skeleton.SetSkin("werwolf");
        }
        else if (select_slot_num == 14)
        {
            select_SkeletonAnimation.skeleton.SetSkin("stonegolem");
        }
        else if (select_slot_num == 15)
        {
            select_SkeletonAnimation.skeleton.SetSkin("troll");
        }
        else if (select_slot_num == 16)
        {
            select_SkeletonAnimation.skeleton.SetSkin("lizardman");
        }
        else if (select_slot_num == 17)
        {
            select_SkeletonAnimation.skeleton.SetSkin("goblinknight");
        }
        else if (select_slot_num == 18)
        {
            select_SkeletonAnimation.skeleton.SetSkin("icegolem");
        }
        else if (select_slot_num == 19)
        {
            select_SkeletonAnimation.skeleton.SetSkin("orcwarrior");
        }
        else if (select_slot_num == 20)
        {
            select_SkeletonAnimation.skeleton.SetSkin("firegolem");
        }
        else if (select_slot_num == 21)
        {
            select_SkeletonAnimation.skeleton.SetSkin("skeletonking");
        }
        else if (select_slot_num == 22)
        {
            select_SkeletonAnimation.skeleton.SetSkin("medusa");
        }
        else if (select_slot_num == 23)
        {
            select_SkeletonAnimation.skeleton.SetSkin("cyclopes");
        }
        else if (select_slot_num == 24)
        {
            select_SkeletonAnimation.skeleton.SetSkin("butcher");
        }
        else if (select_slot_num == 25)
        {
            select_SkeletonAnimation.skeleton.SetSkin("slimeking");
        }
        else if (select_slot_num == 26)
        {
            select_SkeletonAnimation.skeleton.SetSkin("oger");
        }
        else if (select_slot_num == 27)
        {
            select_SkeletonAnimation.skeleton.SetSkin("lich");
        }
        else if (select_slot_num == 28)
        {
            select_SkeletonAnimation.skeleton.SetSkin("bonecollector");
        }
        else if (select_slot_num == 29)
        {
            select_SkeletonAnimation.skeleton.SetSkin("cerberos");
        }
        else if (select_slot_num == 30)
        {
            select_SkeletonAnimation.skeleton.SetSkin("giant");
        }
        else if (select_slot_num == 31)
        {
            select_SkeletonAnimation.skeleton.SetSkin("minotaur");
        }
        else if (select_slot_num == 32)
        {
            select_SkeletonAnimation.skeleton.SetSkin("reaper");
        }
        else if (select_slot_num == 33)
        {
            select_SkeletonAnimation.skeleton.SetSkin("hellgolem");
        }
        else if (select_slot_num == 34)
        {
            select_SkeletonAnimation.skeleton.SetSkin("whitewerwolf");
        }
        else if (select_slot_num == 35)
        {
            select_SkeletonAnimation.skeleton.SetSkin("deathknight");
        }
        else if (select_slot_num == 36)
        {
            select_SkeletonAnimation.skeleton.SetSkin("behemoth");
        }
        else if (select_slot_num == 37)
        {
            select_SkeletonAnimation.skeleton.SetSkin("leviathan");
        }
        else if (select_slot_num == 38)
        {
            select_SkeletonAnimation.skeleton.SetSkin("balrog");
        }
        else if (select_slot_num == 39)
        {
            select_SkeletonAnimation.skeleton.SetSkin("amon");
        }

        // Only a hidden skeleton gets idle restarted, so a skeleton that is already visible keeps
        // its current animation.
        if (select_SkeletonAnimation.skeleton.a != 1)
        {
            select_SkeletonAnimation.skeleton.a = 1;
            select_SkeletonAnimation.AnimationState.SetAnimation(0, "idle", true);
        }
        select_SkeletonAnimation.skeleton.SetToSetupPose();

    }

    /// <summary>
    /// Listener callback during room setup. It stops the four-dot search animation, shows the
    /// waiting layer, slides in the local panel, switches the skill buttons to the ready layout and
    /// starts a wait_dot_ani coroutine on each call. It also shows the local display name, falling
    /// back to the social user name when GetSelf returns null.
    /// </summary>
    public void OnRoomSetupProgress(float progress)
    {

        top_x_btn.SetActive(true);
        dot_pvp_act_bool = false;
        pvp_wait_full_bg.SetActive(true);
        player_1_area_ani_bool = true;
        game_manager_script.game_manager_script_singleton.skill_pos_set_pvp_hide_and_show("ready");
        StartCoroutine(wait_dot_ani());
        pvp_wait_text.text = text_script.pvp_player_wait_string;
        Participant self = PlayGamesPlatform.Instance.RealTime.GetSelf();
        player_1_name_text.text = self != null ? self.DisplayName : Social.localUser.userName;
    }

    /// <summary>
    /// On success, it finds the opponent by comparing the two connected participants' display names
    /// with the local name set during setup; if neither matches, the opponent label keeps its
    /// previous text. It then copies both names to the lower labels and starts the match sequence.
    /// On failure, it leaves the room.
    /// </summary>
    public void OnRoomConnected(bool success)
    {
        if (success)
        {

            // The quick game allows a single opponent, so this code reads exactly two
            // participants, at index 0 and 1.
            List<Participant> participants = PlayGamesPlatform.Instance.RealTime.GetConnectedParticipants();
            if (participants[0].DisplayName == player_1_name_text.text) {
                player_2_name_text.text = participants[1].DisplayName;
            }
            else if(participants[1].DisplayName == player_1_name_text.text)
            {
                player_2_name_text.text = participants[0].DisplayName;
            }
            player_1_name_text_bot.text = player_1_name_text.text;
            player_2_name_text_bot.text = player_2_name_text.text;

            StartCoroutine(pvp_ready_corou());
        }
        else
        {
            PlayGamesPlatform.Instance.RealTime.LeaveRoom();
        }

    }

    /// <summary>
    /// Cycles five dots: one, two, three, four and five lit, then none, at 0.3 s per step, a 1.8 s
    /// loop. pvp_ready_bool is checked before the first step and after every wait; once it is set,
    /// all dots are hidden and the coroutine ends.
    /// </summary>
    IEnumerator wait_dot_ani()
    {
        while (true)
        {
            if (pvp_ready_bool == true)
            {
                dot_hide();
                break;
            }
            dot_1.SetActive(true);
            dot_2.SetActive(false);
            dot_3.SetActive(false);
            dot_4.SetActive(false);
            dot_5.SetActive(false);
            yield return new WaitForSeconds(0.3f);
            if (pvp_ready_bool == true)
            {
                dot_hide();
                break;
            }
            dot_1.SetActive(true);
            dot_2.SetActive(true);
            dot_3.SetActive(false);
            dot_4.SetActive(false);
            dot_5.SetActive(false);
            yield return new WaitForSeconds(0.3f);
            if (pvp_ready_bool == true)
            {
                dot_hide();
                break;
            }
            dot_1.SetActive(true);
            dot_2.SetActive(true);
            dot_3.SetActive(true);
            dot_4.SetActive(false);
            dot_5.SetActive(false);
            yield return new WaitForSeconds(0.3f);
            if (pvp_ready_bool == true)
            {
                dot_hide();
                break;
            }
            dot_1.SetActive(true);
            dot_2.SetActive(true);
            dot_3.SetActive(true);
            dot_4.SetActive(true);
            dot_5.SetActive(false);
            yield return new WaitForSeconds(0.3f);
            if (pvp_ready_bool == true)
            {
                dot_hide();
                break;
            }
            dot_1.SetActive(true);
            dot_2.SetActive(true);
            dot_3.SetActive(true);
            dot_4.SetActive(true);
            dot_5.SetActive(true);
            yield return new WaitForSeconds(0.3f);
            if (pvp_ready_bool == true)
            {
                dot_hide();
                break;
            }
            dot_1.SetActive(false);
            dot_2.SetActive(false);
            dot_3.SetActive(false);
            dot_4.SetActive(false);
            dot_5.SetActive(false);
            yield return new WaitForSeconds(0.3f);
            if (pvp_ready_bool == true)
            {
                dot_hide();
                break;
            }
        }
    }

    /// <summary>
    /// Turns all five waiting dots off when wait_dot_ani ends.
    /// </summary>
    void dot_hide()
    {
        dot_1.SetActive(false);
        dot_2.SetActive(false);
        dot_3.SetActive(false);
        dot_4.SetActive(false);
        dot_5.SetActive(false);
    }

    /// <summary>
    /// Runs the fixed sequence from connection to match start, about 6 seconds. At 0 s the layout
    /// moves and pvp_ready_bool stops the dots; at 1 s the roster exchange begins; at 2 s a box
    /// effect hides; at 5 s both panels slide out, the match state resets and the start popup
    /// shows; at 6 s the match begins.
    /// </summary>
    IEnumerator pvp_ready_corou()
    {
        pvp_bg_obj.transform.localPosition = new Vector3(0, 1.03f, pvp_bg_obj.transform.localPosition.z);
        monster_set_1.transform.localPosition = new Vector3(1.5f, -2.5f, monster_set_1.transform.localPosition.z);
        pvp_ready_bool = true;
        top_x_btn.SetActive(false);
        pvp_first_set_obj.SetActive(false);
        pvp_wait_text.text = text_script.pvp_player_find_string;
        yield return new WaitForSeconds(1);
        // Turns on the roster broadcast in FixedUpdate for the next 4 seconds, and clears the
        // reward guard for the new match.
        player_2_area_ani_bool = true;
        pvp_award_chk_bool = false;
        yield return new WaitForSeconds(1);
        effect_manager.effect_manager_singlton.box_obj_hide();
        yield return new WaitForSeconds(3);
        // Stops the broadcast; opponent slots not filled by now stay empty for this match.
        player_1_area_ani_bool = false;
        player_2_area_ani_bool = false;

        pvp_start_pop_obj.SetActive(true);
        btn_x_obj.SetActive(false);

        pvp_total_damage = 0;
        pvp_player_1_total_damage = 0;
        pvp_player_2_total_damage = 0;
        player_1_damage_percent.text = "50%";
        player_2_damage_percent.text = "50%";
        // The percent labels start as "0"; the first damage update rewrites them as percentages.
        player_1_damage_percent.text = "0";
        player_2_damage_percent.text = "0";
        // The bars start at an even split of 0.5 each, with player 2's scale at -0.5 to match
        // FixedUpdate's negated target.
        bar_target_x_player_1 = 0.5f;
        bar_target_x_player_2 = 0.5f;
        player_1_damage_bar.transform.localScale = new Vector3(0.5f, player_1_damage_bar.transform.localScale.y, player_1_damage_bar.transform.localScale.z);
        player_2_damage_bar.transform.localScale = new Vector3(-0.5f, player_2_damage_bar.transform.localScale.y, player_2_damage_bar.transform.localScale.z);
        pvp_time_text.text = "30";

        game_manager_script.game_manager_script_singleton.skill_pos_set_pvp_hide_and_show("pvp");
        yield return new WaitForSeconds(1);

        pvp_wait_full_bg.SetActive(false);
        pvp_ready_bool = false;
        // The bars start easing and the countdown loop runs only from here, after their targets
        // and totals were reset above.
        pvp_start_bool = true;

        monster_set_monster_script.monster_atk_start_set();

        StartCoroutine(pvp_count_start_corou());
        // The battle point is spent only once a match actually starts, not when matchmaking begins
        // or is cancelled.
        game_manager_script.game_manager_script_singleton.battle_point_minus();
    }

    /// <summary>
    /// Listener callback after leaving a room. It closes the start popup, clears both phase flags
    /// so the countdown and bars stop, resets the panels, and hides the opponent skeletons so the
    /// next roster message fills every slot again.
    /// </summary>
    public void OnLeftRoom()
    {
        pvp_start_pop_obj.SetActive(false);
        pvp_start_bool = false;
        pvp_ready_bool = false;
        player_area_reset();
        monster_2_1_SkeletonAnimation.skeleton.a = 0;
        monster_2_2_SkeletonAnimation.skeleton.a = 0;
        monster_2_3_SkeletonAnimation.skeleton.a = 0;
        monster_2_4_SkeletonAnimation.skeleton.a = 0;
        monster_2_5_SkeletonAnimation.skeleton.a = 0;
        monster_2_6_SkeletonAnimation.skeleton.a = 0;
        monster_2_7_SkeletonAnimation.skeleton.a = 0;
        monster_2_8_SkeletonAnimation.skeleton.a = 0;
    }

    /// <summary>
    /// Part of the listener interface; nothing is done here.
    /// </summary>
    public void OnParticipantLeft(Participant participant)
    {
    }

    /// <summary>
    /// Part of the listener interface; nothing is done here.
    /// </summary>
    public void OnPeersConnected(string[] participantIds)
    {

    }

    /// <summary>
    /// A disconnect while the countdown is running (pvp_count_int not 0) ends the match as a
    /// disconnect win with the full win rewards. In every case, the room is then left.
    /// </summary>
    public void OnPeersDisconnected(string[] participantIds)
    {
        if (participantIds[0] != player_1_name_text.text || participantIds[1] != player_1_name_text.text)
        {
            if (pvp_count_int != 0)
            {
                game_manager_script.game_manager_script_singleton.skill_pos_set_pvp_hide_and_show("pvp_end");
                win_dis_pop_open();
            }
        }
        PlayGamesPlatform.Instance.RealTime.LeaveRoom();
    }

    /// <summary>
    /// Shows 30 down to 1, one number per second. After the second that follows "1", it waits 1.5 s
    /// more, decides the result and shows 0, about 31.5 s in all. pvp_start_bool is checked only at
    /// the top of each pass, and once the count reaches 0 the result is decided without checking
    /// it.
    /// </summary>
    IEnumerator pvp_count_start_corou()
    {
        pvp_count_int = 30;
        while (true)
        {
            if (pvp_start_bool == false)
            {
                break;
            }
            pvp_time_text.text = pvp_count_int + "";
            // The count drops right after being shown, so a label reading 30 means 29 remain after
            // this pass.
            pvp_count_int += -1;
            yield return new WaitForSeconds(1);

            if (pvp_count_int == 0)
            {
                yield return new WaitForSeconds(1.5f);
                win_lose_chk();

                pvp_time_text.text = pvp_count_int + "";
                break;
            }

        }
    }

    /// <summary>
    /// Cancels the wait: clears pvp_ready_bool so the dots stop, then leaves the room.
    /// </summary>
    public void wait_x_btn_click()
    {
        pvp_ready_bool = false;
        PlayGamesPlatform.Instance.RealTime.LeaveRoom();
    }

    /// <summary>
    /// Ties go to the local player because of the &gt;= test; for example, 500 against 500, or 0
    /// against 0 with no damage dealt, opens the win popup.
    /// </summary>
    void win_lose_chk()
    {
        game_manager_script.game_manager_script_singleton.skill_pos_set_pvp_hide_and_show("pvp_end");
        if (pvp_player_1_total_damage >= pvp_player_2_total_damage)
        {
            win_pop_open();
        }
        else
        {
            lose_pop_open();
        }
    }

    /// <summary>
    /// Every call plays the win sound and banner animation, shows the celebration, resets skills,
    /// checks the PvP achievement and stops monster attacks. The popup and the reward come only on
    /// the first result of the match: 20 gems, 3 revive scrolls and one win saved under the
    /// PlayerPrefs key PVP_WIN.
    /// </summary>
    void win_pop_open()
    {
        sound_script.sound_singleton.win_sound_play();
        select_win_obj = win_obj;
        StartCoroutine(award_set_ani_corou());

        canvas_celebration.SetActive(true);
        skill_set_skill_script.skill_act_reset();
        game_manager_script.game_manager_script_singleton.achieve_chk_pvp(1);
        game_manager_script.monster_attack_act_bool = false;
        if (pvp_award_chk_bool == false)
        {
            win_pop.SetActive(true);
            pvp_award_chk_bool = true;

            game_manager_script.gem_total = game_manager_script.gem_total + 20;
            game_manager_script.game_manager_script_singleton.game_gem_set();
            game_manager_script.monster_revive_scroll = game_manager_script.monster_revive_scroll + 3;
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
            game_manager_script.pvp_win++;
            PlayerPrefs.SetInt("PVP_WIN", game_manager_script.pvp_win);
        }
    }

    /// <summary>
    /// Gives the same rewards as a normal win, shown on the disconnect-win popup, but without the
    /// achievement check.
    /// </summary>
    void win_dis_pop_open()
    {
        sound_script.sound_singleton.win_sound_play();
        select_win_obj = dis_obj;
        StartCoroutine(award_set_ani_corou());

        canvas_celebration.SetActive(true);
        skill_set_skill_script.skill_act_reset();
        game_manager_script.monster_attack_act_bool = false;
        if (pvp_award_chk_bool == false)
        {
            win_dis_pop.SetActive(true);
            pvp_award_chk_bool = true;

            game_manager_script.gem_total = game_manager_script.gem_total + 20;
            game_manager_script.game_manager_script_singleton.game_gem_set();
            game_manager_script.monster_revive_scroll = game_manager_script.monster_revive_scroll + 3;
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
            game_manager_script.pvp_win++;
            PlayerPrefs.SetInt("PVP_WIN", game_manager_script.pvp_win);
        }
    }

    /// <summary>
    /// Loss path with no celebration canvas; the first call per match grants 10 gems and one revive
    /// scroll and leaves the win count unchanged.
    /// </summary>
    void lose_pop_open()
    {
        sound_script.sound_singleton.lose_sound_play();
        select_win_obj = lose_obj;
        StartCoroutine(award_set_ani_corou());
        skill_set_skill_script.skill_act_reset();
        game_manager_script.monster_attack_act_bool = false;
        if (pvp_award_chk_bool == false)
        {
            lose_pop.SetActive(true);
            pvp_award_chk_bool = true;

            game_manager_script.gem_total = game_manager_script.gem_total + 10;
            game_manager_script.game_manager_script_singleton.game_gem_set();
            game_manager_script.monster_revive_scroll++;
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
        }
    }

    /// <summary>
    /// Closes every result popup and the celebration, then leaves the room, after which OnLeftRoom
    /// returns the screen to its pre-match state.
    /// </summary>
    public void win_lose_pop_close()
    {
        canvas_celebration.SetActive(false);
        skill_set_skill_script.skill_act_reset();
        win_pop.SetActive(false);
        lose_pop.SetActive(false);
        win_dis_pop.SetActive(false);
        PlayGamesPlatform.Instance.RealTime.LeaveRoom();
    }

    /// <summary>
    /// Pops the selected banner from scale 0 up by 0.5 per frame until it reaches 4.5, which takes
    /// 9 frames, then shrinks it by 0.002 per frame down to 4, about 250 frames. Both loops are
    /// frame-based, so the duration depends on frame rate.
    /// </summary>
    IEnumerator award_set_ani_corou()
    {
        select_win_obj.transform.localScale = new Vector3(0, 0, 0);
        while (true)
        {
            if (select_win_obj.transform.localScale.x >= 4.5F)
            {
                break;
            }
            select_win_obj.transform.localScale = new Vector3(select_win_obj.transform.localScale.x + 0.5f, select_win_obj.transform.localScale.y + 0.5f, select_win_obj.transform.localScale.z + 0.5f);

            yield return null;
        }
        while (true)
        {
            if (select_win_obj.transform.localScale.x <= 4f)
            {
                break;
            }
            select_win_obj.transform.localScale = new Vector3(select_win_obj.transform.localScale.x - 0.002f, select_win_obj.transform.localScale.y - 0.002f, select_win_obj.transform.localScale.z - 0.002f);

            yield return null;
        }
    }

    /// <summary>
    /// Tells the peer that local slot num attacked; for example, num 3 sends "player_2_act:3",
    /// which plays the attack on the receiver's opponent slot 3. It is sent unreliably, so a lost
    /// message only skips an animation.
    /// </summary>
    public void player_2_act(int num)
    {
        string message = "player_2_act:" + num + "";

        byte[] messageData = Encoding.Default.GetBytes(message);
        PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, messageData);
    }

    /// <summary>
    /// Sends local damage with invariant formatting, which the receiver parses the same way, then
    /// adds it to this side's player 1 total and refreshes the bars. The local total is updated
    /// whatever happens to the unreliable send.
    /// </summary>
    public void player_2_damage(decimal damage)
    {
        string message = "player_2_damage:" + damage.ToString(CultureInfo.InvariantCulture);

        byte[] messageData = Encoding.Default.GetBytes(message);
        PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, messageData);

        pvp_player_1_total_damage = pvp_player_1_total_damage + damage;
        pvp_vs_damage_set();
    }

    /// <summary>
    /// Shows the received damage number first, then refreshes the percentages and bars 0.1 s later.
    /// </summary>
    IEnumerator pvp_player_2_damage_start_corou()
    {
        damage_num_set_damage_num_script.damage_start_player_2(pvp_player_2_damage_decimal);
        yield return new WaitForSeconds(0.1f);
        pvp_vs_damage_set();
    }

    /// <summary>
    /// Plays a local skill and mirrors it to the peer. Damaging skills (bolt 1, fire 2, ice 7,
    /// poison 8) send their damage from canvas_skill_script and add it to the player 1 total. Buffs
    /// (cri 3, speed 5, power 6) send only their tag. An unknown name does nothing.
    /// </summary>
    public void skill_pvp_act(string skill_name)
    {
        if (skill_name == "bolt")
        {
            effect_manager.effect_manager_singlton.pvp_right_skill_bolt.Play();
            StartCoroutine(damage_num_set_damage_num_script.skill_thunder_damage_start_pvp_p_1());

            // The damage is appended with default string formatting, and the receiver reads it
            // with Convert.ToSingle and truncates it to long.
            string message = "skill_act_1" + ":" + canvas_skill_script.skill_1_damage;

            byte[] messageData = Encoding.Default.GetBytes(message);
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, messageData);
            pvp_player_1_total_damage = pvp_player_1_total_damage + (decimal)canvas_skill_script.skill_1_damage;
            pvp_vs_damage_set();
        }
        if (skill_name == "fire")
        {
            effect_manager.effect_manager_singlton.pvp_right_skill_fire.Play();
            StartCoroutine(damage_num_set_damage_num_script.skill_fire_damage_start_pvp_p_1());

            string message = "skill_act_2" + ":" + canvas_skill_script.skill_2_damage;

            byte[] messageData = Encoding.Default.GetBytes(message);
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, messageData);
            pvp_player_1_total_damage = pvp_player_1_total_damage + (decimal)canvas_skill_script.skill_2_damage;
            pvp_vs_damage_set();
        }
        if (skill_name == "cri")
        {
            effect_manager.effect_manager_singlton.pvp_left_skill_buff.Play();

            string message = "skill_act_3";

            byte[] messageData = Encoding.Default.GetBytes(message);
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, messageData);
        }
        if (skill_name == "speed")
        {
            effect_manager.effect_manager_singlton.pvp_left_skill_buff.Play();
            string message = "skill_act_5";

            byte[] messageData = Encoding.Default.GetBytes(message);
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, messageData);
        }
        if (skill_name == "power")
        {
            effect_manager.effect_manager_singlton.pvp_left_skill_buff.Play();
            string message = "skill_act_6";

            byte[] messageData = Encoding.Default.GetBytes(message);
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, messageData);
        }
        if (skill_name == "ice")
        {
            effect_manager.effect_manager_singlton.pvp_right_skill_ice.Play();
            StartCoroutine(damage_num_set_damage_num_script.skill_ice_damage_start_pvp_p_1());

            string message = "skill_act_7" + ":" + canvas_skill_script.skill_7_damage;

            byte[] messageData = Encoding.Default.GetBytes(message);
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, messageData);
            pvp_player_1_total_damage = pvp_player_1_total_damage + (decimal)canvas_skill_script.skill_7_damage;
            pvp_vs_damage_set();
        }
        if (skill_name == "poison")
        {
            effect_manager.effect_manager_singlton.pvp_right_skill_poison.Play();
            StartCoroutine(damage_num_set_damage_num_script.skill_poison_damage_start_pvp_p_1());

            string message = "skill_act_8" + ":" + canvas_skill_script.skill_8_damage;

            byte[] messageData = Encoding.Default.GetBytes(message);
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, messageData);
            pvp_player_1_total_damage = pvp_player_1_total_damage + (decimal)canvas_skill_script.skill_8_damage;
            pvp_vs_damage_set();
        }
    }

    /// <summary>
    /// Handles the opponent's side of skill_pvp_act. Damaging skills add receive_skill_damage to
    /// the player 2 total, refresh the bars and store the same value in
    /// damage_num_script.pvp_recieve_damage before starting the matching number coroutine. Buffs
    /// only play the effect and a sound.
    /// </summary>
    public void skill_pvp_act_receive(string skill_name)
    {
        if (skill_name == "bolt")
        {
            sound_script.sound_singleton.thunder_sound_play();
            effect_manager.effect_manager_singlton.pvp_left_skill_bolt.Play();
            pvp_player_2_total_damage = pvp_player_2_total_damage + receive_skill_damage;
            pvp_vs_damage_set();

            // The value goes into the static field before the coroutine starts, since the
            // coroutine call takes no argument.
            damage_num_script.pvp_recieve_damage = receive_skill_damage;
            StartCoroutine(damage_num_set_damage_num_script.skill_thunder_damage_start_pvp_p_2());
        }
        if (skill_name == "fire")
        {
            sound_script.sound_singleton.bomb_play(2);

            effect_manager.effect_manager_singlton.pvp_left_skill_fire.Play();
            pvp_player_2_total_damage = pvp_player_2_total_damage + receive_skill_damage;
            pvp_vs_damage_set();

            damage_num_script.pvp_recieve_damage = receive_skill_damage;
            StartCoroutine(damage_num_set_damage_num_script.skill_fire_damage_start_pvp_p_2());
        }
        if (skill_name == "cri")
        {
            effect_manager.effect_manager_singlton.pvp_right_skill_buff.Play();
            sound_script.sound_singleton.monster_tab_win_sound_play();
        }
        if (skill_name == "speed")
        {
            effect_manager.effect_manager_singlton.pvp_right_skill_buff.Play();
            sound_script.sound_singleton.monster_tab_win_sound_play();
        }
        if (skill_name == "power")
        {
            effect_manager.effect_manager_singlton.pvp_right_skill_buff.Play();
            sound_script.sound_singleton.monster_tab_win_sound_play();
        }
        if (skill_name == "ice")
        {
            sound_script.sound_singleton.ice_sound_play();
            effect_manager.effect_manager_singlton.pvp_left_skill_ice.Play();
            pvp_player_2_total_damage = pvp_player_2_total_damage + receive_skill_damage;
            pvp_vs_damage_set();

            damage_num_script.pvp_recieve_damage = receive_skill_damage;
            StartCoroutine(damage_num_set_damage_num_script.skill_ice_damage_start_pvp_p_2());
        }
        if (skill_name == "poison")
        {
            sound_script.sound_singleton.bomb_play(1);

            effect_manager.effect_manager_singlton.pvp_left_skill_poison.Play();
            pvp_player_2_total_damage = pvp_player_2_total_damage + receive_skill_damage;
            pvp_vs_damage_set();

            damage_num_script.pvp_recieve_damage = receive_skill_damage;
            StartCoroutine(damage_num_set_damage_num_script.skill_poison_damage_start_pvp_p_2());
        }
    }

    /// <summary>
    /// Recomputes the damage display from both totals: formatted totals, rounded percentages, and
    /// bar targets as shares of the sum. For example, 300 and 100 give a total of 400, labels "75%"
    /// and "25%", and targets 0.75 and 0.25.
    /// </summary>
    void pvp_vs_damage_set()
    {
        // number_string_change_gold writes into the static number_string, so each result is copied
        // to its label before the next call overwrites it.
        game_manager_script.game_manager_script_singleton.number_string_change_gold(pvp_player_1_total_damage);
        test_text_1.text = game_manager_script.number_string;
        game_manager_script.game_manager_script_singleton.number_string_change_gold(pvp_player_2_total_damage);
        test_text_2.text = game_manager_script.number_string;
        pvp_total_damage = pvp_player_1_total_damage + pvp_player_2_total_damage;
        player_1_damage_percent.text = Mathf.Round((float)pvp_player_1_total_damage / (float)pvp_total_damage * 100) + "%";
        player_2_damage_percent.text = Mathf.Round((float)pvp_player_2_total_damage / (float)pvp_total_damage * 100) + "%";

        bar_target_x_player_1 = (float)pvp_player_1_total_damage / (float)pvp_total_damage;
        bar_target_x_player_2 = (float)pvp_player_2_total_damage / (float)pvp_total_damage;

    }

    /// <summary>
    /// Colors a name by select_skill_length: 1 white, 2 green, 3 blue, 4 violet, 5 yellow; any
    /// other value leaves the color unchanged.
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
    /// Fills the local roster panel before matchmaking, and clears the opponent thumbnails to
    /// sprite 0 so the previous opponent's roster is gone. The level label and icon tier use the
    /// same thresholds as the received player_what message.
    /// </summary>
    void player_1_area_set()
    {
        monster_2_1_thum_Image.sprite = monster_thum_sprite_script.sprite_img[0];
        monster_2_2_thum_Image.sprite = monster_thum_sprite_script.sprite_img[0];
        monster_2_3_thum_Image.sprite = monster_thum_sprite_script.sprite_img[0];
        monster_2_4_thum_Image.sprite = monster_thum_sprite_script.sprite_img[0];
        monster_2_5_thum_Image.sprite = monster_thum_sprite_script.sprite_img[0];
        monster_2_6_thum_Image.sprite = monster_thum_sprite_script.sprite_img[0];
        monster_2_7_thum_Image.sprite = monster_thum_sprite_script.sprite_img[0];
        monster_2_8_thum_Image.sprite = monster_thum_sprite_script.sprite_img[0];

        player_1_lv_text.text = game_manager_script.player_lv.ToString();
        if (game_manager_script.player_lv == 0)
        {
            player_1_lv_text.text = "1";
        }
        if (game_manager_script.player_lv >= 500)
        {
            player_1_icon.sprite = player_icon_sprite_script.sprite_img[6];
        }
        else if (game_manager_script.player_lv >= 350)
        {
            player_1_icon.sprite = player_icon_sprite_script.sprite_img[5];
        }
        else if (game_manager_script.player_lv >= 250)
        {
            player_1_icon.sprite = player_icon_sprite_script.sprite_img[4];
        }
        else if (game_manager_script.player_lv >= 150)
        {
            player_1_icon.sprite = player_icon_sprite_script.sprite_img[3];
        }
        else if (game_manager_script.player_lv >= 100)
        {
            player_1_icon.sprite = player_icon_sprite_script.sprite_img[2];
        }
        else if (game_manager_script.player_lv >= 50)
        {
            player_1_icon.sprite = player_icon_sprite_script.sprite_img[1];
        }
        else
        {
            player_1_icon.sprite = player_icon_sprite_script.sprite_img[0];
        }

        monster_1_1_name_text.text = slot_1_name_string;
        monster_1_2_name_text.text = slot_2_name_string;
        monster_1_3_name_text.text = slot_3_name_string;
        monster_1_4_name_text.text = slot_4_name_string;
        monster_1_5_name_text.text = slot_5_name_string;
        monster_1_6_name_text.text = slot_6_name_string;
        monster_1_7_name_text.text = slot_7_name_string;
        monster_1_8_name_text.text = slot_8_name_string;

        monster_1_1_atk_text.text = slot_1_atk_string;
        monster_1_2_atk_text.text = slot_2_atk_string;
        monster_1_3_atk_text.text = slot_3_atk_string;
        monster_1_4_atk_text.text = slot_4_atk_string;
        monster_1_5_atk_text.text = slot_5_atk_string;
        monster_1_6_atk_text.text = slot_6_atk_string;
        monster_1_7_atk_text.text = slot_7_atk_string;
        monster_1_8_atk_text.text = slot_8_atk_string;


        // The star index is skill string length plus one, the same value sent to the peer; the
        // name colors below use it too.
        monster_1_1_star_Image.sprite = monster_star_sprite_script.sprite_img[game_manager_script.slot_1_monster_skill_string.Length + 1];
        monster_1_2_star_Image.sprite = monster_star_sprite_script.sprite_img[game_manager_script.slot_2_monster_skill_string.Length + 1];
        monster_1_3_star_Image.sprite = monster_star_sprite_script.sprite_img[game_manager_script.slot_3_monster_skill_string.Length + 1];
        monster_1_4_star_Image.sprite = monster_star_sprite_script.sprite_img[game_manager_script.slot_4_monster_skill_string.Length + 1];
        monster_1_5_star_Image.sprite = monster_star_sprite_script.sprite_img[game_manager_script.slot_5_monster_skill_string.Length + 1];
        monster_1_6_star_Image.sprite = monster_star_sprite_script.sprite_img[game_manager_script.slot_6_monster_skill_string.Length + 1];
        monster_1_7_star_Image.sprite = monster_star_sprite_script.sprite_img[game_manager_script.slot_7_monster_skill_string.Length + 1];
        monster_1_8_star_Image.sprite = monster_star_sprite_script.sprite_img[game_manager_script.slot_8_monster_skill_string.Length + 1];

        select_skill_length = game_manager_script.slot_1_monster_skill_string.Length + 1;
        select_monster_name_text = monster_1_1_name_text;
        name_color_set();

        select_skill_length = game_manager_script.slot_2_monster_skill_string.Length + 1;
        select_monster_name_text = monster_1_2_name_text;
        name_color_set();

        select_skill_length = game_manager_script.slot_3_monster_skill_string.Length + 1;
        select_monster_name_text = monster_1_3_name_text;
        name_color_set();

        select_skill_length = game_manager_script.slot_4_monster_skill_string.Length + 1;
        select_monster_name_text = monster_1_4_name_text;
        name_color_set();

        select_skill_length = game_manager_script.slot_5_monster_skill_string.Length + 1;
        select_monster_name_text = monster_1_5_name_text;
        name_color_set();

        select_skill_length = game_manager_script.slot_6_monster_skill_string.Length + 1;
        select_monster_name_text = monster_1_6_name_text;
        name_color_set();

        select_skill_length = game_manager_script.slot_7_monster_skill_string.Length + 1;
        select_monster_name_text = monster_1_7_name_text;
        name_color_set();

        select_skill_length = game_manager_script.slot_8_monster_skill_string.Length + 1;
        select_monster_name_text = monster_1_8_name_text;
        name_color_set();


        // Thumbnails are indexed directly by monster id, so id 0 yields the placeholder sprite 0.
        monster_1_1_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_1_monster_num];
        monster_1_2_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_2_monster_num];
        monster_1_3_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_3_monster_num];
        monster_1_4_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_4_monster_num];
        monster_1_5_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_5_monster_num];
        monster_1_6_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_6_monster_num];
        monster_1_7_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_7_monster_num];
        monster_1_8_thum_Image.sprite = monster_thum_sprite_script.sprite_img[game_manager_script.slot_8_monster_num];

        // Empty slots (id 0) get their name and attack cleared and their star set to sprite 0,
        // overriding what was assigned above.
        if (game_manager_script.slot_1_monster_num == 0)
        {
            monster_1_1_name_text.text = string.Empty;
            monster_1_1_atk_text.text = string.Empty;
            monster_1_1_star_Image.sprite = monster_star_sprite_script.sprite_img[0];
        }
        if (game_manager_script.slot_2_monster_num == 0)
        {
            monster_1_2_name_text.text = string.Empty;
            monster_1_2_atk_text.text = string.Empty;
            monster_1_2_star_Image.sprite = monster_star_sprite_script.sprite_img[0];
        }
        if (game_manager_script.slot_3_monster_num == 0)
        {
            monster_1_3_name_text.text = string.Empty;
            monster_1_3_atk_text.text = string.Empty;
            monster_1_3_star_Image.sprite = monster_star_sprite_script.sprite_img[0];
        }
        if (game_manager_script.slot_4_monster_num == 0)
        {
            monster_1_4_name_text.text = string.Empty;
            monster_1_4_atk_text.text = string.Empty;
            monster_1_4_star_Image.sprite = monster_star_sprite_script.sprite_img[0];
        }
        if (game_manager_script.slot_5_monster_num == 0)
        {
            monster_1_5_name_text.text = string.Empty;
            monster_1_5_atk_text.text = string.Empty;
            monster_1_5_star_Image.sprite = monster_star_sprite_script.sprite_img[0];
        }
        if (game_manager_script.slot_6_monster_num == 0)
        {
            monster_1_6_name_text.text = string.Empty;
            monster_1_6_atk_text.text = string.Empty;
            monster_1_6_star_Image.sprite = monster_star_sprite_script.sprite_img[0];
        }
        if (game_manager_script.slot_7_monster_num == 0)
        {
            monster_1_7_name_text.text = string.Empty;
            monster_1_7_atk_text.text = string.Empty;
            monster_1_7_star_Image.sprite = monster_star_sprite_script.sprite_img[0];
        }
        if (game_manager_script.slot_8_monster_num == 0)
        {
            monster_1_8_name_text.text = string.Empty;
            monster_1_8_atk_text.text = string.Empty;
            monster_1_8_star_Image.sprite = monster_star_sprite_script.sprite_img[0];
        }
    }

    /// <summary>
    /// Four-dot animation shown while matchmaking runs, before room setup begins.
    /// </summary>
    public GameObject dot_pvp_wait_1;
    public GameObject dot_pvp_wait_2;
    public GameObject dot_pvp_wait_3;
    public GameObject dot_pvp_wait_4;

    /// <summary>
    /// Keeps dot_pvp_wait_start_corou looping while true; OnRoomSetupProgress clears it.
    /// </summary>
    bool dot_pvp_act_bool;

    /// <summary>
    /// Starts from all four dots off, then lights one more every 0.5 s, a 2.5 s loop. The flag is
    /// checked after each of the first four waits, and the loop exits at the first check after the
    /// flag is cleared.
    /// </summary>
    IEnumerator dot_pvp_wait_start_corou()
    {
        dot_pvp_act_bool = true;
        while (true)
        {
            dot_pvp_wait_1.SetActive(false);
            dot_pvp_wait_2.SetActive(false);
            dot_pvp_wait_3.SetActive(false);
            dot_pvp_wait_4.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            if (dot_pvp_act_bool == false)
            {
                break;
            }
            dot_pvp_wait_1.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            if (dot_pvp_act_bool == false)
            {
                break;
            }
            dot_pvp_wait_2.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            if (dot_pvp_act_bool == false)
            {
                break;
            }
            dot_pvp_wait_3.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            if (dot_pvp_act_bool == false)
            {
                break;
            }
            dot_pvp_wait_4.SetActive(true);
            yield return new WaitForSeconds(0.5f);
        }
    }



}
