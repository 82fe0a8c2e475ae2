/*
 * Acts as the game's central controller and keeps most player progress in static fields:
 * currencies, eight monster slots, skill levels, stages, tickets and daily-reward state. Start
 * registers the singleton, measures the time away since the saved close time, loads everything
 * from PlayerPrefs through load_game and starts the background coroutines. The state is written
 * back by save_game on pause, on focus loss, on quit, after a class-up and by an hourly auto-save
 * while the ad screen is up. Update counts idle time to raise that ad screen and routes the Escape
 * key by the game_state string, which menu_click sets while it rearranges the panels for each
 * screen. Other methods format big numbers with unit suffixes, run a five-point battle-point
 * refill timer, grant a ten-day login reward cycle from a fetched time string, and run the
 * class-up reset that trades stage progress for player level and rewards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using System;

public class game_manager_script : MonoBehaviour
{
    public shop_script shop_manager_shop_script;
    public artifact_script artifact_manager_artifact_script;
    public GameObject invasion_end_pop_obj;
    public GameObject effect_set_obj;
    public GameObject castle_obj;
    public Image canvas_all_black_bg;

    public static int player_lv;
    public static int pvp_win;

    /// <summary>
    /// Assigned in Start, so it is null until this component's Start has run; game_stage_best_chk
    /// and gold_drop_plus also call through it.
    /// </summary>
    public static game_manager_script game_manager_script_singleton;
    public monster_script monster_set_monster_script;
    public monster_pop_script monster_pop_monster_pop_script;
    public admob_script admob_admob_script;
    public skill_script skill_set_skill_script;
    public castle_script castle_set_castle_script;
    public canvas_skill_script cavas_skill_canvas_skill_script;
    public option_script canvas_option_option_script;

    // 잠   자     는    확인
    public static float sleep_chk_count;
    /// <summary>
    /// sleep_chk_count holds the seconds since the last touch or click, and Update only advances it
    /// outside pvp and invasion. sleep_chk_bool latches once the idle ad screen has been raised, so
    /// the screen is raised once per idle spell rather than every frame.
    /// </summary>
    public static bool sleep_chk_bool;

    // 제화/재화
    public Text gold_total_text;
    public Text mana_total_text;
    public Text monster_revive_scroll_total_text;
    public Text gem_total_text;
    /// <summary>
    /// Gold is a decimal and mana is a long, but PlayerPrefs stores neither type, so save_game
    /// writes both through ToString and load_game parses the strings back.
    /// </summary>
    public static decimal gold_total;
    public static long mana_total;
    public static int monster_revive_scroll;
    public static int gem_total;
    /// <summary>
    /// These strings are staging buffers for that string round trip through PlayerPrefs.
    /// </summary>
    public static string gold_total_save_string;
    public static string mana_total_save_string;

    // 배틀포인트 (입력)
    public static int battle_point;

    // 1페이지 몬스터 슬롯 (입력)
    public GameObject middle_line_obj;
    public static int slot_lock_chk;
    /// <summary>
    /// A slot number of 0 means the slot is empty. slot_1_monster_num being 0 serves across this
    /// class as the "no monster yet" test: it blocks the idle ad, Escape handling, the startup time
    /// fetch and the offline bonuses, and on a fresh install it selects the 1000 starting gold.
    /// </summary>
    public static int slot_1_monster_num;
    public static int slot_2_monster_num;
    public static int slot_3_monster_num;
    public static int slot_4_monster_num;
    public static int slot_5_monster_num;
    public static int slot_6_monster_num;
    public static int slot_7_monster_num;
    public static int slot_8_monster_num;

    /// <summary>
    /// Each level is persisted per slot and set back to 1 for every slot by the class-up reset.
    /// </summary>
    public static int slot_1_monster_lv;
    public static int slot_2_monster_lv;
    public static int slot_3_monster_lv;
    public static int slot_4_monster_lv;
    public static int slot_5_monster_lv;
    public static int slot_6_monster_lv;
    public static int slot_7_monster_lv;
    public static int slot_8_monster_lv;

    /// <summary>
    /// Besides being persisted, the length of each string is counted as a star total in the
    /// class-up gold, mana and gem formulas, so an empty string adds zero stars.
    /// </summary>
    public static string slot_1_monster_skill_string;
    public static string slot_2_monster_skill_string;
    public static string slot_3_monster_skill_string;
    public static string slot_4_monster_skill_string;
    public static string slot_5_monster_skill_string;
    public static string slot_6_monster_skill_string;
    public static string slot_7_monster_skill_string;
    public static string slot_8_monster_skill_string;

    /// <summary>
    /// Power, speed and crit values are neither loaded nor written by save_game in this class.
    /// </summary>
    public static decimal slot_1_monster_power;
    public static decimal slot_2_monster_power;
    public static decimal slot_3_monster_power;
    public static decimal slot_4_monster_power;
    public static decimal slot_5_monster_power;
    public static decimal slot_6_monster_power;
    public static decimal slot_7_monster_power;
    public static decimal slot_8_monster_power;

    public static float slot_1_monster_speed;
    public static float slot_2_monster_speed;
    public static float slot_3_monster_speed;
    public static float slot_4_monster_speed;
    public static float slot_5_monster_speed;
    public static float slot_6_monster_speed;
    public static float slot_7_monster_speed;
    public static float slot_8_monster_speed;

    public static int slot_1_monster_cri_rate;
    public static int slot_2_monster_cri_rate;
    public static int slot_3_monster_cri_rate;
    public static int slot_4_monster_cri_rate;
    public static int slot_5_monster_cri_rate;
    public static int slot_6_monster_cri_rate;
    public static int slot_7_monster_cri_rate;
    public static int slot_8_monster_cri_rate;

    public static int slot_1_monster_cri_power;
    public static int slot_2_monster_cri_power;
    public static int slot_3_monster_cri_power;
    public static int slot_4_monster_cri_power;
    public static int slot_5_monster_cri_power;
    public static int slot_6_monster_cri_power;
    public static int slot_7_monster_cri_power;
    public static int slot_8_monster_cri_power;

    public static int all_power_plus;
    public static int all_cri_plus;

    /// <summary>
    /// Stored 0 (a missing key) is raised to 3 on load; achieve_chk_monster_high reports milestones
    /// at 10, 15, 20, 25 and 30.
    /// </summary>
    public static int monster_high_num;
    int tutorial_chk_int;

    // 모험
    public static int invasion_clear_zone_int;
    /// <summary>
    /// Best results for the three tower modes, read in load_game and written back in save_game.
    /// </summary>
    public static int tower_a_best_int;
    public static int tower_b_best_int;
    public static int tower_c_best_int;

    // 스킬 (입력)
    public static string skill_buy_string;
    /// <summary>
    /// Each skill layout string defaults to "00000" when the saved value is empty, so the first
    /// launch gets a fixed five-character layout.
    /// </summary>
    public static string skill_set_main;
    public static string skill_set_map;
    public static string skill_set_pvp;
    /// <summary>
    /// All ten levels are floored at 1 on load and set back to 1 by the class-up reset.
    /// </summary>
    public static int skill_1_level;
    public static int skill_2_level;
    public static int skill_3_level;
    public static int skill_4_level;
    public static int skill_5_level;
    public static int skill_6_level;
    public static int skill_7_level;
    public static int skill_8_level;
    public static int skill_9_level;
    public static int skill_10_level;

    // 스테이지 (입력)
    public static int invasion_clear_int;
    /// <summary>
    /// Only ever raised, in game_stage_best_chk, and written to PlayerPrefs at once.
    /// </summary>
    public static int game_stage_best;
    /// <summary>
    /// game_stage starts at 1. A game_sub_stage of 10 is handled as the boss step: menu_click calls
    /// boss_back_stage and gold_drop_plus_set doubles the stage-based bonus.
    /// </summary>
    public static int game_stage;
    public static int game_sub_stage;
    /// <summary>
    /// Screen key that the Escape router and menu_click compare against: "main", "monster",
    /// "monster_resist", "skill", "artifact", "map", "pvp", "shop", "quit", "option", "state",
    /// "daily_pop", "wait_ad" and "library".
    /// </summary>
    public static string game_state;

    // 고효율 티켓
    public static int ticket_star;
    /// <summary>
    /// Both ticket counts are raised by daily rewards and persisted through ticket_save.
    /// </summary>
    public static int ticket_ran;

    // 몬스터 공격
    public static bool monster_attack_act_bool;

    public static int cloud_lock_chk;

    /// <summary>
    /// These are cached yield objects created once in Start. wait_fire is the 0.07 s frame time of
    /// the gate fire loop; wait_003 paces the 0.03 s currency flashes.
    /// </summary>
    public static WaitForSeconds wait_003;
    public static WaitForSeconds wait_fire;

    public GameObject canvas_quit_pop;
    public GameObject canvas_option_pop;

    public GameObject boss_battle_btn;

    /// <summary>
    /// These colours stay at default (all zero) until Start fills them in, so any method that uses
    /// them must run after Start.
    /// </summary>
    public static Color color_white;
    public static Color color_green;
    public static Color color_blue;
    public static Color color_violet;
    public static Color color_yellow;
    public static Color color_gray;
    public static Color color_red;
    /// <summary>
    /// White with alpha 0 and alpha 1, for fully hiding or fully showing a tinted element.
    /// </summary>
    public static Color color_a_0;
    public static Color color_a_1;

    // 유물 저장 스트링
    public static string artifact_save_string;

    // 몬스터 데미지 텍스트
    public static string monster_1_damage_string;
    public static string monster_2_damage_string;
    public static string monster_3_damage_string;
    public static string monster_4_damage_string;
    public static string monster_5_damage_string;
    public static string monster_6_damage_string;
    public static string monster_7_damage_string;
    public static string monster_8_damage_string;

    public static string monster_1_cri_damage_string;
    public static string monster_2_cri_damage_string;
    public static string monster_3_cri_damage_string;
    public static string monster_4_cri_damage_string;
    public static string monster_5_cri_damage_string;
    public static string monster_6_cri_damage_string;
    public static string monster_7_cri_damage_string;
    public static string monster_8_cri_damage_string;

    /// <summary>
    /// item_chk and player_state_pop_open look for the letters a to d here; "d" also adds 10 to the
    /// shown summon rate.
    /// </summary>
    public static string shop_buy_save_string;

    // 캐릭터 업그레이드 관련
    public Text player_lv_text;
    public GameObject gate_fire_1_obj;
    public GameObject gate_fire_2_obj;
    public sprite_script gate_fire_sprite_script;
    public SpriteRenderer gate_fire_1_SpriteRenderer;
    public SpriteRenderer gate_fire_2_SpriteRenderer;
    public SpriteRenderer gate_Image;
    public sprite_script gate_sprite_script;
    public Image player_icon_SpriteRenderer;
    public sprite_script player_icon_sprite_script;
    /// <summary>
    /// Set the first time the fire loop starts and never cleared, so later calls to player_lv_set
    /// do not stack a second endless loop.
    /// </summary>
    bool gate_ani_chk;

    // 배틀포인트
    public Text invasion_battle_point_text;
    public Text pvp_battle_point_text;
    /// <summary>
    /// Equals 1 while a refill is counting and is persisted, so load_game can resume the timer
    /// after a restart.
    /// </summary>
    int battle_point_time_ing_chk;
    /// <summary>
    /// Seconds counted by the running refill loop; save_game rewrites it from the displayed
    /// remaining time.
    /// </summary>
    int battle_point_time_progress;
    int battle_point_time_m;
    int battle_point_time_s;
    string battle_point_time_m_string;
    string battle_point_time_s_string;
    public Text battle_point_time_text;
    public Text battle_point_time_text_pvp;
    /// <summary>
    /// True while battle_point_time_go_corou is running.
    /// </summary>
    public static bool battle_point_start_bool;
    /// <summary>
    /// Seconds left over past the last whole 300-second period, carried into the next refill so
    /// partial time is not lost.
    /// </summary>
    public static int battle_point_remaider_int;

    // 일일보상
    bool pop_delay_bool;
    public GameObject canvas_daily_pop;
    public Text net_time_text;
    /// <summary>
    /// First 11 characters of the fetched time string; a change against daily_string_save marks a
    /// new reward day.
    /// </summary>
    string daily_string;
    public static string daily_string_save;
    /// <summary>
    /// Reward day index from 1 to 10; reaching 11 wraps it back to 1, and 0 means nothing has been
    /// claimed yet.
    /// </summary>
    public static int daily_bonus_int;
    public GameObject daily_frame_now_obj;
    public GameObject canvas_bg_black;
    public GameObject daily_old_frame_1;
    public GameObject daily_old_frame_2;
    public GameObject daily_old_frame_3;
    public GameObject daily_old_frame_4;
    public GameObject daily_old_frame_5;
    public GameObject daily_old_frame_6;
    public GameObject daily_old_frame_7;
    public GameObject daily_old_frame_8;
    public GameObject daily_old_frame_9;
    public GameObject daily_old_frame_10;
    public Text day_1_text;
    public Text day_2_text;
    public Text day_3_text;
    public Text day_4_text;
    public Text day_5_text;
    public Text day_6_text;
    public Text day_7_text;
    public Text day_8_text;
    public Text day_9_text;
    public Text day_10_text;
    public Text day_1_info_text;
    public Text day_2_info_text;
    public Text day_3_info_text;
    public Text day_4_info_text;
    public Text day_5_info_text;
    public Text day_6_info_text;
    public Text day_7_info_text;
    public Text day_8_info_text;
    public Text day_9_info_text;
    public Text day_10_info_text;
    /// <summary>
    /// Hours and minutes left until the server day turns over, as shown in the daily popup.
    /// </summary>
    public static string time_left_final;
    /// <summary>
    /// Point at the frame and texts of the day just claimed; null until GetInternetTime grants a
    /// reward, and daily_frame_ani_corou needs them set.
    /// </summary>
    GameObject select_old_frame_obj;
    Text select_old_day_text;
    Text select_old_bonus_text;

    // 몬스터
    public GameObject monster_set_obj;
    public GameObject monster_pop_scroll_view;
    public RectTransform monster_pop_RectTransform;
    public RectTransform monster_pop_contents_RectTransform;
    public GameObject x_btn_obj;

    public GameObject canvas_pvp_pop;
    public pvp_script canvas_pvp_pop_pvp_script;
    public GameObject canvas_bottom_text;
    public GameObject castle_hp_obj;
    public damage_num_script canvas_damage_num_damage_num_script;
    public castle_script castle_castle_script;
    public GameObject sprite_mask;

    public GameObject stage_num_set_obj;

    // 스킬
    public GameObject skill_set_obj;

    public GameObject canvas_map;
    public GameObject canvas_skill;

    public invasion_script invasion_manager_invasion_script;

    public static float skill_y_start_pos;
    public static float skill_y_end_pos;

    public GameObject skill_set_pvp_fake;


    // 버튼모음
    public GameObject btn_hide_1_obj;
    public GameObject btn_hide_2_obj;
    public GameObject btn_hide_3_obj;
    public GameObject btn_hide_4_obj;
    public GameObject btn_hide_5_obj;
    public GameObject btn_hide_6_obj;

    // 스트링 변환
    public static string number_string;

    // 몬스터 부활 횟수 텍스트
    public Text revive_btn_text;
    public Text revive_scroll_total_num_btn_text;

    // 답방
    int comback_hour;
    int comback_minute;
    int comback_second;

    /// <summary>
    /// Whole seconds spent away, added to the refill total; battle_point_time_start sets it back to
    /// 0 so one absence is credited to one refill only.
    /// </summary>
    public static int comback_second_battle_point;
    public static int comback_second_bonus;
    public static int comback_second_x2;

    /// <summary>
    /// Text of DateTime.Now written by save_game and parsed by game_comeback_chk; empty on a first
    /// launch.
    /// </summary>
    string game_close_time;
    /// <summary>
    /// Set when the app pauses or loses focus and cleared by the first resume handler that runs the
    /// comeback check, so pause and focus events together run the check once.
    /// </summary>
    bool comeback_chk_wait_bool;

    public GameObject login_bonus_pop;
    public Text login_bonus_gold_text;
    public Text login_bonus_mana_text;
    /// <summary>
    /// Minutes away capped at 1440, so a bonus never pays for more than one day.
    /// </summary>
    int comback_minute_bonus;

    public library_script library_manager_library_script;
    public GameObject show_ad_canvas;

    public GameObject invasion_get_gold_obj;
    public Text invation_get_gold_text;
    /// <summary>
    /// When above 0, the mana part of the invasion reward is appended to the slide-in gold text.
    /// </summary>
    public static long invation_get_mana;

    /// <summary>
    /// True while black_bg_all_start is fading the screen out and back in.
    /// </summary>
    public static bool black_bg_all_start_bool;

    public Image player_state_pop_icon;

    public Image class_up_bg_black;
    public GameObject class_up_bg_black_obj;
    public GameObject class_up_particle_canvas;
    public Text class_up_atk_text;
    public Text class_up_gold_text;
    public Text class_up_mana_text;
    public Text class_up_gem_text;
    public GameObject class_up_atk_set;
    public GameObject class_up_gold_set;
    public GameObject class_up_mana_set;
    public GameObject class_up_gem_set;
    /// <summary>
    /// Reward totals of one class-up. Each is computed in class_up_award_set_corou or
    /// gem_award_final_set and then added to the currencies in player_class_up_set.
    /// </summary>
    int atk_award_final;
    decimal gold_award_final;
    long mana_award_final;
    public GameObject class_up_pop_GameObject;
    public GameObject monster_pop_contents;
    /// <summary>
    /// Total length of all eight skill strings, used as a multiplier in the gold and mana awards.
    /// </summary>
    int slot_star_total;
    int monster_num_total_plus;
    /// <summary>
    /// True during the class-up animation; Update ignores Escape on the state popup while it is
    /// set.
    /// </summary>
    bool class_up_start_bool;
    public GameObject class_up_ok_btn;
    /// <summary>
    /// Computed by gem_award_final_set and then used as the base of the gold and mana awards.
    /// </summary>
    int gem_award_final;
    /// <summary>
    /// Per-slot sum of monster number plus star count plus one, which feeds the gem award.
    /// </summary>
    int slot_monter_plus;

    public GameObject state_pop_item_set;
    public GameObject state_pop_item_1;
    public GameObject state_pop_item_2;
    public GameObject state_pop_item_3;
    public GameObject state_pop_item_4;

    public GameObject player_state_pop_obj;
    public Text player_state_right_text;
    public Text player_state_lv_text;
    string player_lv_bonus_string;

    public GameObject revive_set_obj;
    public GameObject revive_set_no_obj;
    public Image class_up_now_Image;
    public Text class_up_now_lv_text;
    public Image class_up_next_Image;
    public Text class_up_next_lv_text;
    public Text class_up_get_gem_text;
    public Text class_up_main_text;
    public GameObject state_left_text_GameObject;
    public GameObject state_right_text_GameObject;
    /// <summary>
    /// Summon bonus shown on the state popup: 0 to 6 by player-level tier, plus 10 with shop item
    /// "d".
    /// </summary>
    int player_summon_rate_plus;

    // 스킬 더해주기
    long skill_9_plus_int;
    /// <summary>
    /// Bonuses from skills 9 and 10, added to the attack and crit-power lines only while those
    /// skills are active.
    /// </summary>
    long skill_10_plus_int;

    // unity ads
    public unityads unityADS_unityads;

    // 잡몹 골드
    decimal get_gold;
    /// <summary>
    /// Gold for one drop, cached by gold_drop_plus_set; gold_drop_plus keeps using the value from
    /// the last call.
    /// </summary>
    decimal get_gold_final;

    // 보스 골드 (레이드)
    int boss_gold_int;

    // 전체 몬스터 공속 수정
    int all_act_speed_modify_count;
    /// <summary>
    /// Count of seconds spent on the ad screen, used by all_act_speed_modify to trigger an
    /// auto-save every 3600 seconds.
    /// </summary>
    int auto_save_count;

    /// <summary>
    /// Mirrors whether the monster menu alert icon is showing.
    /// </summary>
    public static bool monster_menu_alert_view_bool;
    public GameObject monster_menu_alert_icon;


    /// <summary>
    /// Steps run in a set order. The singleton comes first for scripts that call through it. The
    /// comeback check is started before load_game but waits 0.5 s, so it then reads the loaded
    /// slots and stage. The wait caches are built before load_game, because player_lv_set inside it
    /// may start the gate fire loop that yields wait_fire.
    /// </summary>
    void Start()
    {
        // Any other instance that calls game_manager_script_singleton gets this component from
        // here on.
        game_manager_script_singleton = this;

        // Keeps the device screen from dimming or locking while the idle game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // 광고
        shop_script.x2_int = 1;

        // 게임 종료 시간 체크해서 돌아왔는지
        game_close_time = PlayerPrefs.GetString("SAVE_GAME_CLOSE_TIME");
        // On a first install no close time was saved, so no offline time is credited.
        if (game_close_time != string.Empty)
        {
            game_comeback_chk();
        }
        // black 화면 꺼주기
        StartCoroutine(black_bg_first_start_corou());

        // 알파 색상마스터
        color_a_0 = new Color(1, 1, 1, 0);
        color_a_1 = new Color(1, 1, 1, 1);

        // 색상마스터
        color_gray = new Color(0.3f, 0.3f, 0.3f, 1);
        color_white = new Color(1, 1, 1, 1);
        color_green = new Color(0, 0.85f, 0.2f, 1);
        color_blue = new Color(0.0f, 0.8f, 1, 1);
        color_violet = new Color(1.0f, 0.0f, 1, 1);
        color_yellow = new Color(1f, 0.7f, 0, 1);
        color_red = new Color(1f, 0, 0, 1);

        // 스킬 y축 위치
        skill_y_start_pos = 450;
        // Default skill bar range; menu_click puts these values back on each screen change and
        // uses 150 to 270 for the map.
        skill_y_end_pos = 520;

        middle_line_obj.SetActive(true);

        sleep_chk_count = 0;
        sleep_chk_bool = false;

        // 캐시
        wait_003 = new WaitForSeconds(0.03f);
        // Cached so every animation frame yields the same object instead of allocating a new wait.
        wait_fire = new WaitForSeconds(0.07f);

        // 게임 불러오기
        load_game();

        // 인터넷 시간
        if (slot_1_monster_num != 0)
        {
            // A new player with no monster skips the time fetch and thus the daily reward until a
            // monster exists.
            StartCoroutine(GetInternetTime());
        }

        // 재방문 몬스터 공격
        monster_set_monster_script.monster_atk_start_set();

        // Watchdog loop that runs for the object's whole lifetime; see all_act_speed_modify.
        StartCoroutine(all_act_speed_modify());
    }

    /// <summary>
    /// Runs each frame in two parts: the idle counter, then the Escape router.
    /// </summary>
    void Update()
    {
        // 잠수 확인
        if (sleep_chk_count > 120 && sleep_chk_bool == false && slot_1_monster_num != 0)
        {
            // Idle for more than 120 s with a monster owned, so the ad screen is raised once.
            // Until a touch resets the counter, neither branch runs, and the counter stays above
            // 120 without raising the screen again.
            sleep_chk_bool = true;
            admob_pop_show();
        }
        else if (sleep_chk_count < 120 && game_state != "pvp" && invasion_script.invasion_start_bool == false )
        {
            // Advances only while not in pvp and not in a running invasion, so fights never
            // trigger the idle ad; the latch is cleared while below 120.
            sleep_chk_count = sleep_chk_count + Time.deltaTime;
            sleep_chk_bool = false;
        }

        // Any touch or left click restarts the idle timer.
        if (Input.touchCount > 0 || Input.GetMouseButtonDown(0))
        {
            sleep_chk_count = 0;
        }

        // 뒤로가기 처리
        if (Input.GetKey(KeyCode.Escape) && pop_delay_bool == false && pvp_script.player_1_area_ani_bool == false
            && pvp_script.pvp_start_bool == false && pvp_script.pvp_ready_bool == false
            && artifact_script.artifact_get_start_bool == false && slot_1_monster_num != 0)
        {
            // GetKey stays true while the key is held, so the 0.2 s gate from pop_delay_corou
            // turns a held Escape into one action per 0.2 s instead of one per frame.
            StartCoroutine(pop_delay_corou());

            // On the main screen Escape opens the quit popup through menu_click("quit").
            if (game_state == "main")
            {
                menu_click("quit");
            }
            else if (game_state == "state")
            {
                // The state popup cannot be closed while the class-up animation is running.
                if (class_up_start_bool == false)
                {
                    player_state_pop_close();
                }
            }
            else if (game_state == "wait_ad")
            {
                // Escape on the ad screen ends it in the same way the close button does.
                ad_canvas_hide();
            }
            else if (game_state == "daily_pop")
            {
                daily_pop_close();
            }
            else if (game_state == "library")
            {
                library_manager_library_script.canvas_library_close();
            }
            else if (game_state == "pvp" && pvp_script.pvp_start_bool)
            {
                // pvp 경기 중일때는 옵션을 키지 않는다
            }
            else if (game_state == "map" && invasion_script.invasion_start_bool)
            {
                // In a running invasion Escape toggles the end-invasion popup instead of leaving
                // the map.
                if (invasion_end_pop_obj.activeSelf == false)
                {
                    invasion_manager_invasion_script.invasion_end_pop_open();
                }
                else
                {
                    invasion_manager_invasion_script.invasion_end_pop_close();

                }
            }
            else if (game_state == "map" && invasion_script.invasion_start_bool == false )
            {
                // On the map with no invasion running, Escape goes back to main only while no
                // invasion is ending.
                if (invasion_script.invasion_end_chk == false)
                {
                    menu_click("main");
                }
            }
            else
            {
                // Every other state, including pvp before a match has started, the monster, skill,
                // shop, quit and option screens, returns to main.
                menu_click("main");
            }
        }
    }

    /// <summary>
    /// Picks one of seven tiers from thresholds at 50, 100, 150, 250, 350 and 500 and sets sprite
    /// index 0 to 6 on both the gate and the player icon. It reports the achievement of every tier
    /// at or below the current one, so a player who jumps several tiers still receives all lower
    /// ones. For example, level 260 gets index 4 and reports 250, 150, 100 and 50. Only tiers 350
    /// and above start the fire loop.
    /// </summary>
    public void player_lv_set()
    {
        if (player_lv == 0)
        {
            player_lv_text.text = "1";
        }
        else
        {
            player_lv_text.text = player_lv + "";
        }

        // 게이트 이미지
        if (player_lv >= 500)
        {
            // The fire loop starts here; the two fire sprites are lifted to y 1 at this tier and
            // to 0.6 at the 350 tier.
            StartCoroutine(gate_fire_ani_corou());
            gate_fire_1_obj.transform.localPosition = new Vector3(gate_fire_1_obj.transform.localPosition.x, 1, gate_fire_1_obj.transform.localPosition.z);
            gate_fire_2_obj.transform.localPosition = new Vector3(gate_fire_2_obj.transform.localPosition.x, 1, gate_fire_2_obj.transform.localPosition.z);
            gate_Image.sprite = gate_sprite_script.sprite_img[6];
            player_icon_SpriteRenderer.sprite = player_icon_sprite_script.sprite_img[6];

            // Reported through Unity's Social API with 100 percent progress and an empty callback,
            // so the result of the report is ignored.
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_500", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_350", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_250", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_150", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_100", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_50", 100.0, (bool success) => { });
        }
        else if (player_lv >= 350)
        {
            StartCoroutine(gate_fire_ani_corou());
            gate_fire_1_obj.transform.localPosition = new Vector3(gate_fire_1_obj.transform.localPosition.x, 0.6f, gate_fire_1_obj.transform.localPosition.z);
            gate_fire_2_obj.transform.localPosition = new Vector3(gate_fire_2_obj.transform.localPosition.x, 0.6f, gate_fire_2_obj.transform.localPosition.z);
            gate_Image.sprite = gate_sprite_script.sprite_img[5];
            player_icon_SpriteRenderer.sprite = player_icon_sprite_script.sprite_img[5];

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_350", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_250", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_150", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_100", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_50", 100.0, (bool success) => { });
        }
        else if (player_lv >= 250)
        {
            gate_Image.sprite = gate_sprite_script.sprite_img[4];
            player_icon_SpriteRenderer.sprite = player_icon_sprite_script.sprite_img[4];

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_250", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_150", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_100", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_50", 100.0, (bool success) => { });
        }
        else if (player_lv >= 150)
        {
            gate_Image.sprite = gate_sprite_script.sprite_img[3];
            player_icon_SpriteRenderer.sprite = player_icon_sprite_script.sprite_img[3];

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_150", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_100", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_50", 100.0, (bool success) => { });
        }
        else if (player_lv >= 100)
        {
            gate_Image.sprite = gate_sprite_script.sprite_img[2];
            player_icon_SpriteRenderer.sprite = player_icon_sprite_script.sprite_img[2];

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_100", 100.0, (bool success) => { });

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_50", 100.0, (bool success) => { });
        }
        else if (player_lv >= 50)
        {
            gate_Image.sprite = gate_sprite_script.sprite_img[1];
            player_icon_SpriteRenderer.sprite = player_icon_sprite_script.sprite_img[1];

            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PLAYER_LV_50", 100.0, (bool success) => { });
        }
        else
        {
            gate_Image.sprite = gate_sprite_script.sprite_img[0];
            player_icon_SpriteRenderer.sprite = player_icon_sprite_script.sprite_img[0];
        }


    }

    /// <summary>
    /// Makes both fire sprites opaque, then loops for as long as the object lives through eight
    /// frames at 0.07 s each, about 0.56 s per cycle. The gate_ani_chk guard makes later calls
    /// return without starting another loop.
    /// </summary>
    IEnumerator gate_fire_ani_corou()
    {
        if (gate_ani_chk == false)
        {
            gate_ani_chk = true;
            gate_fire_1_SpriteRenderer.color = new Color(1, 1, 1, 1);
            gate_fire_2_SpriteRenderer.color = new Color(1, 1, 1, 1);

            while (true)
            {
                gate_fire_1_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[0];
                gate_fire_2_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[0];

                yield return wait_fire;

                gate_fire_1_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[1];
                gate_fire_2_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[1];

                yield return wait_fire;

                gate_fire_1_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[2];
                gate_fire_2_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[2];

                yield return wait_fire;

                gate_fire_1_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[3];
                gate_fire_2_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[3];

                yield return wait_fire;

                gate_fire_1_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[4];
                gate_fire_2_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[4];

                yield return wait_fire;

                gate_fire_1_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[5];
                gate_fire_2_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[5];

                yield return wait_fire;

                gate_fire_1_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[6];
                gate_fire_2_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[6];

                yield return wait_fire;

                gate_fire_1_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[7];
                gate_fire_2_SpriteRenderer.sprite = gate_fire_sprite_script.sprite_img[7];

                yield return wait_fire;
            }

        }
    }

    /// <summary>
    /// Stages 5 and 15 trigger the slot achievement check. A new best is written to PlayerPrefs at
    /// once rather than waiting for save_game.
    /// </summary>
    public void game_stage_best_chk()
    {
        if (game_stage == 5 || game_stage == 15)
        {
            game_manager_script_singleton.achieve_chk_monster_slot();
        }

        if (game_stage > game_stage_best)
        {
            game_stage_best = game_stage;
            PlayerPrefs.SetInt("GAME_STAGE_BEST", game_stage_best);
        }
    }

    /// <summary>
    /// Reads every saved value first and then refreshes the UI and the other managers that depend
    /// on them. PlayerPrefs returns 0 or an empty string for missing keys, so the zero checks turn
    /// a fresh install into stage 1 and sub-stage 1, top monster 3, skill levels 1 and "00000"
    /// skill layouts.
    /// </summary>
    public void load_game()
    {
        // The language is set first, before any of the text refreshes at the end of this method.
        text_script.text_script_singlton.game_language_set();

        player_lv = PlayerPrefs.GetInt("PLAYER_LV");

        game_stage_best = PlayerPrefs.GetInt("GAME_STAGE_BEST");
        game_stage = PlayerPrefs.GetInt("GAME_STAGE");
        game_sub_stage = PlayerPrefs.GetInt("GAME_SUB_STAGE");
        // Both stage counters start at 1, so 0 can only mean "never saved".
        if(game_stage == 0)
        {
            game_stage = 1;
        }
        if (game_sub_stage == 0)
        {
            game_sub_stage = 1;
        }

        monster_high_num = PlayerPrefs.GetInt("MONSTER_HIGH_NUM");
        if (monster_high_num == 0)
        {
            monster_high_num = 3;
        }

        pvp_win = PlayerPrefs.GetInt("PVP_WIN");
        slot_lock_chk = PlayerPrefs.GetInt("SLOT_LOCK_CHK");
        slot_1_monster_skill_string = PlayerPrefs.GetString("SLOT_1_MONSTER_SKILL_STRING");
        slot_2_monster_skill_string = PlayerPrefs.GetString("SLOT_2_MONSTER_SKILL_STRING");
        slot_3_monster_skill_string = PlayerPrefs.GetString("SLOT_3_MONSTER_SKILL_STRING");
        slot_4_monster_skill_string = PlayerPrefs.GetString("SLOT_4_MONSTER_SKILL_STRING");
        slot_5_monster_skill_string = PlayerPrefs.GetString("SLOT_5_MONSTER_SKILL_STRING");
        slot_6_monster_skill_string = PlayerPrefs.GetString("SLOT_6_MONSTER_SKILL_STRING");
        slot_7_monster_skill_string = PlayerPrefs.GetString("SLOT_7_MONSTER_SKILL_STRING");
        slot_8_monster_skill_string = PlayerPrefs.GetString("SLOT_8_MONSTER_SKILL_STRING");

        slot_1_monster_num = PlayerPrefs.GetInt("SLOT_1_MONSTER_NUM");
        slot_2_monster_num = PlayerPrefs.GetInt("SLOT_2_MONSTER_NUM");
        slot_3_monster_num = PlayerPrefs.GetInt("SLOT_3_MONSTER_NUM");
        slot_4_monster_num = PlayerPrefs.GetInt("SLOT_4_MONSTER_NUM");
        slot_5_monster_num = PlayerPrefs.GetInt("SLOT_5_MONSTER_NUM");
        slot_6_monster_num = PlayerPrefs.GetInt("SLOT_6_MONSTER_NUM");
        slot_7_monster_num = PlayerPrefs.GetInt("SLOT_7_MONSTER_NUM");
        slot_8_monster_num = PlayerPrefs.GetInt("SLOT_8_MONSTER_NUM");

        slot_1_monster_lv = PlayerPrefs.GetInt("SLOT_1_MONSTER_LV");
        slot_2_monster_lv = PlayerPrefs.GetInt("SLOT_2_MONSTER_LV");
        slot_3_monster_lv = PlayerPrefs.GetInt("SLOT_3_MONSTER_LV");
        slot_4_monster_lv = PlayerPrefs.GetInt("SLOT_4_MONSTER_LV");
        slot_5_monster_lv = PlayerPrefs.GetInt("SLOT_5_MONSTER_LV");
        slot_6_monster_lv = PlayerPrefs.GetInt("SLOT_6_MONSTER_LV");
        slot_7_monster_lv = PlayerPrefs.GetInt("SLOT_7_MONSTER_LV");
        slot_8_monster_lv = PlayerPrefs.GetInt("SLOT_8_MONSTER_LV");

        skill_buy_string = PlayerPrefs.GetString("SKILL_BUY_STRING");
        skill_set_main = PlayerPrefs.GetString("SKILL_SET_MAIN");
        if(skill_set_main == string.Empty)
        {
            skill_set_main = "00000";
        }
        // The main skill layout is placed as soon as its string is loaded, before the map and pvp
        // strings are read.
        skill_set_skill_script.skill_pos_main_set();

        skill_set_map = PlayerPrefs.GetString("SKILL_SET_MAP");
        if (skill_set_map == string.Empty)
        {
            skill_set_map = "00000";
        }
        skill_set_pvp = PlayerPrefs.GetString("SKILL_SET_PVP");
        if (skill_set_pvp == string.Empty)
        {
            skill_set_pvp = "00000";
        }

        skill_1_level = PlayerPrefs.GetInt("SKILL_1_LEVEL");
        skill_2_level = PlayerPrefs.GetInt("SKILL_2_LEVEL");
        skill_3_level = PlayerPrefs.GetInt("SKILL_3_LEVEL");
        skill_4_level = PlayerPrefs.GetInt("SKILL_4_LEVEL");
        skill_5_level = PlayerPrefs.GetInt("SKILL_5_LEVEL");
        skill_6_level = PlayerPrefs.GetInt("SKILL_6_LEVEL");
        skill_7_level = PlayerPrefs.GetInt("SKILL_7_LEVEL");
        skill_8_level = PlayerPrefs.GetInt("SKILL_8_LEVEL");
        skill_9_level = PlayerPrefs.GetInt("SKILL_9_LEVEL");
        skill_10_level = PlayerPrefs.GetInt("SKILL_10_LEVEL");

        // Each skill level is floored at 1; 0 only occurs when the key was never written.
        if (skill_1_level == 0)
        {
            skill_1_level = 1;
        }
        if (skill_2_level == 0)
        {
            skill_2_level = 1;
        }
        if (skill_3_level == 0)
        {
            skill_3_level = 1;
        }
        if (skill_4_level == 0)
        {
            skill_4_level = 1;
        }
        if (skill_5_level == 0)
        {
            skill_5_level = 1;
        }
        if (skill_6_level == 0)
        {
            skill_6_level = 1;
        }
        if (skill_7_level == 0)
        {
            skill_7_level = 1;
        }
        if (skill_8_level == 0)
        {
            skill_8_level = 1;
        }
        if (skill_9_level == 0)
        {
            skill_9_level = 1;
        }
        if (skill_10_level == 0)
        {
            skill_10_level = 1;
        }

        invasion_clear_int = PlayerPrefs.GetInt("INVASION_CLEAR_INT");
        invasion_clear_zone_int = PlayerPrefs.GetInt("INVASION_CLEAR_ZONE_INT");

        tower_a_best_int = PlayerPrefs.GetInt("TOWER_A_BEST_INT");
        tower_b_best_int = PlayerPrefs.GetInt("TOWER_B_BEST_INT");
        tower_c_best_int = PlayerPrefs.GetInt("TOWER_C_BEST_INT");

        // 갯수 읽기
        if (slot_1_monster_num == 0 && player_lv == 0)
        {
            // A fresh player (no monster and level 0) starts with 1000 gold and no mana or gems.
            // Someone who has done a class-up has an empty slot 1 but a level above 0, so they go
            // to the parse branch instead.
            gold_total = 1000;

            mana_total = 0;
            gem_total = 0;
        }
        else
        {
            gold_total_save_string = PlayerPrefs.GetString("GOLD_TOTAL");
            mana_total_save_string = PlayerPrefs.GetString("MANA_TOTAL");
            gem_total = PlayerPrefs.GetInt("GEM_TOTAL");

            // Requires that save_game has already written GOLD_TOTAL and MANA_TOTAL in a form
            // these parsers accept.
            gold_total = decimal.Parse(gold_total_save_string);
            mana_total = long.Parse(mana_total_save_string);
        }

        artifact_save_string = PlayerPrefs.GetString("ARTIFACT_SAVE_STRING");

        ticket_star = PlayerPrefs.GetInt("TICKET_STAR");
        ticket_ran = PlayerPrefs.GetInt("TICKET_RAN");

        monster_revive_scroll = PlayerPrefs.GetInt("MONSTER_REVIVE_SCROLL");

        battle_point = PlayerPrefs.GetInt("BATTLE_POINT");
        // With no monster in slot 1, battle points start at the 5-point cap whatever was saved.
        if (slot_1_monster_num == 0)
        {
            battle_point = 5;
        }
        battle_point_start_bool = false;
        battle_point_time_ing_chk = PlayerPrefs.GetInt("BATTLE_POINT_TIME_ING_CHK");
        // A refill that was counting when the game was saved resumes from its stored progress;
        // offline seconds from game_comeback_chk are added on top.
        if (battle_point_time_ing_chk == 1)
        {
            battle_point_time_progress = PlayerPrefs.GetInt("BATTLE_POINT_TIME_PROGRESS");

            StartCoroutine(battle_point_time_go_corou());
        }

        shop_buy_save_string = PlayerPrefs.GetString("SHOP_BUY_SAVE_STRING");
        // The shop rebuilds its items from the purchase string that was just read.
        shop_manager_shop_script.shop_item_set();


        cloud_lock_chk = PlayerPrefs.GetInt("CLOUD_LOCK_CHK");

        // From here the UI and the dependent managers are refreshed from the loaded values.
        x_btn_obj.SetActive(false);
        player_lv_set();
        game_gold_set();
        game_mana_set();
        game_gem_set();
        monster_revive_scroll_set();
        artifact_manager_artifact_script.artifact_all_set();
        cavas_skill_canvas_skill_script.skill_damage_set();
        monster_pop_monster_pop_script.slot_all_chk();
        castle_set_castle_script.castle_first_set();

        monster_set_monster_script.monster_high_name_set();


        invasion_manager_invasion_script.set_invasion();

        text_script.text_script_singlton.gold_first_failed();

        monster_set_monster_script.ticket_chk();

        // Loading always lands on the main screen state.
        game_state = "main";
    }

    /// <summary>
    /// Writes the persistent state. Gold and mana go through strings, and the close time is saved
    /// so game_comeback_chk can measure the next absence. Slot power, speed and crit values, the
    /// tickets' partner fields and other runtime values are not written here.
    /// </summary>
    public void save_game()
    {
        PlayerPrefs.SetInt("PLAYER_LV", player_lv);
        PlayerPrefs.SetInt("MONSTER_HIGH_NUM", monster_high_num);

        // The save strings are rebuilt from the live values first, so they match what is stored.
        gold_total_save_string = gold_total.ToString();
        mana_total_save_string = mana_total.ToString();

        PlayerPrefs.SetString("GOLD_TOTAL", gold_total_save_string);
        PlayerPrefs.SetString("MANA_TOTAL", mana_total_save_string);
        PlayerPrefs.SetInt("GEM_TOTAL", gem_total);
        PlayerPrefs.SetInt("GAME_STAGE", game_stage);
        PlayerPrefs.SetInt("GAME_SUB_STAGE", game_sub_stage);

        // Local time as text; game_comeback_chk parses it back with DateTime.TryParse and
        // subtracts it from DateTime.Now.
        PlayerPrefs.SetString("SAVE_GAME_CLOSE_TIME", DateTime.Now.ToString());

        shop_manager_shop_script.save_wait_time();

        // Turns the displayed remaining time back into seconds elapsed. For example, a timer
        // showing 3:20 gives 300 - (180 + 20) = 100. Because the display already includes offline
        // and carried seconds, the saved progress holds the whole elapsed total.
        battle_point_time_progress = 300 - (battle_point_time_m * 60 + battle_point_time_s);
        PlayerPrefs.SetInt("BATTLE_POINT_TIME_PROGRESS", battle_point_time_progress);

        PlayerPrefs.SetInt("PVP_WIN", pvp_win);


        PlayerPrefs.SetInt("SLOT_LOCK_CHK", slot_lock_chk);

        PlayerPrefs.SetString("SLOT_1_MONSTER_SKILL_STRING", slot_1_monster_skill_string);
        PlayerPrefs.SetInt("SLOT_1_MONSTER_NUM", slot_1_monster_num);
        PlayerPrefs.SetInt("SLOT_1_MONSTER_LV", slot_1_monster_lv);

        PlayerPrefs.SetString("SLOT_2_MONSTER_SKILL_STRING", slot_2_monster_skill_string);
        PlayerPrefs.SetInt("SLOT_2_MONSTER_NUM", slot_2_monster_num);
        PlayerPrefs.SetInt("SLOT_2_MONSTER_LV", slot_2_monster_lv);

        PlayerPrefs.SetString("SLOT_3_MONSTER_SKILL_STRING", slot_3_monster_skill_string);
        PlayerPrefs.SetInt("SLOT_3_MONSTER_NUM", slot_3_monster_num);
        PlayerPrefs.SetInt("SLOT_3_MONSTER_LV", slot_3_monster_lv);

        PlayerPrefs.SetString("SLOT_4_MONSTER_SKILL_STRING", slot_4_monster_skill_string);
        PlayerPrefs.SetInt("SLOT_4_MONSTER_NUM", slot_4_monster_num);
        PlayerPrefs.SetInt("SLOT_4_MONSTER_LV", slot_4_monster_lv);

        PlayerPrefs.SetString("SLOT_5_MONSTER_SKILL_STRING", slot_5_monster_skill_string);
        PlayerPrefs.SetInt("SLOT_5_MONSTER_NUM", slot_5_monster_num);
        PlayerPrefs.SetInt("SLOT_5_MONSTER_LV", slot_5_monster_lv);

        PlayerPrefs.SetString("SLOT_6_MONSTER_SKILL_STRING", slot_6_monster_skill_string);
        PlayerPrefs.SetInt("SLOT_6_MONSTER_NUM", slot_6_monster_num);
        PlayerPrefs.SetInt("SLOT_6_MONSTER_LV", slot_6_monster_lv);

        PlayerPrefs.SetString("SLOT_7_MONSTER_SKILL_STRING", slot_7_monster_skill_string);
        PlayerPrefs.SetInt("SLOT_7_MONSTER_NUM", slot_7_monster_num);
        PlayerPrefs.SetInt("SLOT_7_MONSTER_LV", slot_7_monster_lv);

        PlayerPrefs.SetString("SLOT_8_MONSTER_SKILL_STRING", slot_8_monster_skill_string);
        PlayerPrefs.SetInt("SLOT_8_MONSTER_NUM", slot_8_monster_num);
        PlayerPrefs.SetInt("SLOT_8_MONSTER_LV", slot_8_monster_lv);

        PlayerPrefs.SetString("SKILL_SET_MAIN", skill_set_main);
        PlayerPrefs.SetString("SKILL_SET_MAP", skill_set_map);
        PlayerPrefs.SetString("SKILL_SET_PVP", skill_set_pvp);
        PlayerPrefs.SetString("SKILL_BUY_STRING", skill_buy_string);

        PlayerPrefs.SetInt("INVASION_CLEAR_INT", invasion_clear_int);
        PlayerPrefs.SetInt("INVASION_CLEAR_ZONE_INT", invasion_clear_zone_int);

        // 모험탑
        PlayerPrefs.SetInt("TOWER_A_BEST_INT", tower_a_best_int);
        PlayerPrefs.SetInt("TOWER_B_BEST_INT", tower_b_best_int);
        PlayerPrefs.SetInt("TOWER_C_BEST_INT", tower_c_best_int);

        PlayerPrefs.SetInt("SKILL_1_LEVEL", skill_1_level);
        PlayerPrefs.SetInt("SKILL_2_LEVEL", skill_2_level);
        PlayerPrefs.SetInt("SKILL_3_LEVEL", skill_3_level);
        PlayerPrefs.SetInt("SKILL_4_LEVEL", skill_4_level);
        PlayerPrefs.SetInt("SKILL_5_LEVEL", skill_5_level);
        PlayerPrefs.SetInt("SKILL_6_LEVEL", skill_6_level);
        PlayerPrefs.SetInt("SKILL_7_LEVEL", skill_7_level);
        PlayerPrefs.SetInt("SKILL_8_LEVEL", skill_8_level);
        PlayerPrefs.SetInt("SKILL_9_LEVEL", skill_9_level);
        PlayerPrefs.SetInt("SKILL_10_LEVEL", skill_10_level);

        PlayerPrefs.SetString("ARTIFACT_SAVE_STRING", artifact_save_string);

        PlayerPrefs.SetInt("TICKET_STAR", ticket_star);
        PlayerPrefs.SetInt("TICKET_RAN", ticket_ran);

        PlayerPrefs.SetInt("MONSTER_REVIVE_SCROLL", monster_revive_scroll);
        PlayerPrefs.SetInt("BATTLE_POINT", battle_point);

        PlayerPrefs.SetInt("CLOUD_LOCK_CHK", cloud_lock_chk);

        PlayerPrefs.SetString("LANGUAGE_STRING", text_script.language_string);

        // Daily reward state is written here as well as at the end of GetInternetTime.
        PlayerPrefs.SetString("DAILY_STRING_SAVE", daily_string_save);
        PlayerPrefs.SetInt("DAILY_BONUS_INT", daily_bonus_int);
    }

    /// <summary>
    /// The new count goes straight to PlayerPrefs instead of waiting for save_game.
    /// </summary>
    public void battle_point_minus()
    {
        battle_point = battle_point - 1;
        PlayerPrefs.SetInt("BATTLE_POINT", battle_point);
    }

    /// <summary>
    /// Adds one point with a ceiling of 5, persists it, and refreshes both the invasion and the pvp
    /// displays of the count.
    /// </summary>
    public void battle_point_plus()
    {
        sound_script.sound_singleton.alarm_sound_play();

        battle_point = battle_point + 1;

        // This ceiling also limits any extra points that battle_point_time_go_corou added just
        // before calling here, so the count never ends above 5.
        if (battle_point >= 5)
        {
            battle_point = 5;
        }
        PlayerPrefs.SetInt("BATTLE_POINT", battle_point);

        invasion_manager_invasion_script.battle_point_set();
        canvas_pvp_pop_pvp_script.battle_point_set();
    }

    /// <summary>
    /// Begins a fresh 300-second refill. It clears the offline seconds and progress and persists
    /// the running flag, so a restart resumes the refill.
    /// </summary>
    public void battle_point_time_start()
    {
        // Offline seconds from an earlier absence must not count toward this new refill.
        comback_second_battle_point = 0;

        battle_point_time_progress = 0;
        battle_point_time_ing_chk = 1;
        PlayerPrefs.SetInt("BATTLE_POINT_TIME_ING_CHK", battle_point_time_ing_chk);
        StartCoroutine(battle_point_time_go_corou());

    }
    /// <summary>
    /// Counts once per second until a refill completes, updates the m:ss text on both the invasion
    /// and pvp timers, and ends the loop after one grant.
    /// </summary>
    IEnumerator battle_point_time_go_corou()
    {
        battle_point_start_bool = true;
        print("!!!!!!!!! start battle poine time");

        while (true)
        {
            // The refill ends once the seconds counted here plus the offline seconds and the
            // remainder carried from the last refill reach one 300-second period, or once the
            // player already holds 5 points. For example, progress 40 plus 280 offline seconds
            // gives 320, so the refill completes.
            if ((battle_point_time_progress + comback_second_battle_point + battle_point_remaider_int) >= 300 || battle_point >= 5)
            {
                // The carry is cleared before the branch chain below computes a new one.
                battle_point_remaider_int = 0;
                print("!!!!! battle_point_up!!!!");

                battle_point_time_ing_chk = 0;
                PlayerPrefs.SetInt("BATTLE_POINT_TIME_ING_CHK", battle_point_time_ing_chk);

                battle_point_start_bool = false;

                // Grants extra whole periods from progress plus offline seconds, on top of the
                // single point from battle_point_plus. Above 600 it adds 1 more, above 900 2,
                // above 1200 3, and above 1500 4 with no carry. Each branch except the one above
                // 1500 keeps the seconds past its threshold. For example, progress 0 plus 1000 s
                // away falls in the 900 branch: 2 points and a carry of 100, then
                // battle_point_plus adds 1, and the total is capped at 5.
                if (battle_point_time_progress + comback_second_battle_point > 1500)
                {
                    battle_point = battle_point + 4;
                }
                else if (battle_point_time_progress + comback_second_battle_point > 1200)
                {
                    battle_point_remaider_int = (battle_point_time_progress + comback_second_battle_point) - 1200;
                    battle_point = battle_point + 3;
                }
                else if (battle_point_time_progress + comback_second_battle_point > 900)
                {
                    battle_point_remaider_int = (battle_point_time_progress + comback_second_battle_point) - 900;
                    battle_point = battle_point + 2;
                }
                else if (battle_point_time_progress + comback_second_battle_point > 600)
                {
                    battle_point = battle_point + 1;
                    battle_point_remaider_int = (battle_point_time_progress + comback_second_battle_point) - 600;
                }
                else if (battle_point_time_progress + comback_second_battle_point > 300)
                {

                    // Between 300 and 600 seconds only the overflow is carried; the single point
                    // comes from battle_point_plus.
                    battle_point_remaider_int = (battle_point_time_progress + comback_second_battle_point) - 300;
                }



                // Grants the base point, applies the cap and refreshes the displays before the
                // loop ends.
                battle_point_plus();
                break;
            }

            // One tick stands for one second of refill.
            battle_point_time_progress = battle_point_time_progress + 1;


            // Minutes and seconds remaining use the same total as the finish check. For example,
            // progress 40 plus a carry of 20 leaves 240 s, shown as 4:00.
            battle_point_time_m = ((300 - (battle_point_time_progress + comback_second_battle_point + battle_point_remaider_int)) / 60);

            battle_point_time_s = ((300 - (battle_point_time_progress + comback_second_battle_point + battle_point_remaider_int)) % 60);

            battle_point_time_m_string = battle_point_time_m.ToString();

            // Seconds below 10 are zero-padded so the timer reads 4:05 and not 4:5.
            if (battle_point_time_s < 10)
            {
                battle_point_time_s_string = "0" + battle_point_time_s.ToString();
            }
            else
            {
                battle_point_time_s_string = battle_point_time_s.ToString();
            }
            battle_point_time_text.text = battle_point_time_m_string + ":" + battle_point_time_s_string;
            battle_point_time_text_pvp.text = battle_point_time_text.text;

            // Because WaitForSeconds uses scaled time, a raised Time.timeScale from speed_2_click
            // makes each tick shorter in real time.
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Flashes both battle-point timers red twice over 0.3 s and leaves them white.
    /// </summary>
    public IEnumerator battle_point_no_text_ani()
    {
        battle_point_time_text.color = new Color(1, 0, 0, 1);
        battle_point_time_text_pvp.color = new Color(1, 0, 0, 1);

        yield return new WaitForSeconds(0.1f);

        battle_point_time_text.color = new Color(1, 1, 1, 1);
        battle_point_time_text_pvp.color = new Color(1, 1, 1, 1);

        yield return new WaitForSeconds(0.1f);

        battle_point_time_text.color = new Color(1, 0, 0, 1);
        battle_point_time_text_pvp.color = new Color(1, 0, 0, 1);

        yield return new WaitForSeconds(0.1f);

        battle_point_time_text.color = new Color(1, 1, 1, 1);
        battle_point_time_text_pvp.color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Opens a 0.2 s window during which Update ignores Escape.
    /// </summary>
    IEnumerator pop_delay_corou()
    {
        pop_delay_bool = true;
        yield return new WaitForSeconds(0.2f);
        pop_delay_bool = false;
    }

    /// <summary>
    /// Blinks the current-day frame on a 1 s cycle while dimming and restoring today's texts. When
    /// a cycle ends with the daily popup closed, it shows today's claimed frame, grays the texts
    /// and stops. It needs select_old_frame_obj and the two select texts, which GetInternetTime
    /// assigns.
    /// </summary>
    IEnumerator daily_frame_ani_corou()
    {
        while (true)
        {
            daily_frame_now_obj.SetActive(true);
            select_old_frame_obj.SetActive(false);
            select_old_day_text.color = color_gray;
            select_old_bonus_text.color = color_gray;
            yield return new WaitForSeconds(0.5f);

            daily_frame_now_obj.SetActive(false);
            select_old_day_text.color = color_white;
            select_old_bonus_text.color = color_white;
            yield return new WaitForSeconds(0.5f);

            // The close is only checked at the end of a full blink cycle, so the loop stops up to
            // a second after the popup closes.
            if (canvas_daily_pop.activeSelf == false)
            {
                select_old_frame_obj.SetActive(true);
                select_old_day_text.color = color_gray;
                select_old_bonus_text.color = color_gray;
                break;
            }
        }

    }

    /// <summary>
    /// Moves the current-day highlight far off screen, so only a newly granted reward shows a
    /// highlight, then redraws the claimed frames and fetches the time again, which may grant
    /// today's reward.
    /// </summary>
    public void daily_btn_click()
    {
        // y 11000 lies outside the popup; GetInternetTime moves the highlight onto a real day cell
        // when it grants a reward.
        daily_frame_now_obj.transform.localPosition = new Vector3(-220, 11000, daily_frame_now_obj.transform.localPosition.z);
        daily_old_frame_set();

        StartCoroutine(GetInternetTime());
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        canvas_daily_pop.SetActive(true);

        canvas_bg_black.SetActive(true);
        game_state = "daily_pop";
    }

    /// <summary>
    /// Same as daily_btn_click but without sounds, frame redraw or the black backdrop.
    /// </summary>
    public void daily_pop_open()
    {
        StartCoroutine(GetInternetTime());
        canvas_daily_pop.SetActive(true);
        game_state = "daily_pop";
    }

    /// <summary>
    /// The black backdrop is shared with the login bonus popup, so it stays on while that popup is
    /// still open.
    /// </summary>
    public void daily_pop_close()
    {
        game_state = "main";
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        canvas_daily_pop.SetActive(false);

        if(login_bonus_pop.activeSelf == false)
        {
            canvas_bg_black.SetActive(false);
        }
        
    }

    /// <summary>
    /// Reloads the saved reward state, fetches a time string, and reads its hour and minute at
    /// fixed character positions 12 and 15 and the day key from its first 11 characters. A new key
    /// grants that day's reward. For example, hour "14" and minute "30" display as 9 hours and 29
    /// minutes left. The state is persisted at the end.
    /// </summary>
    public IEnumerator GetInternetTime()
    {

        // Reloading from PlayerPrefs keeps repeated calls (at startup and from the daily button)
        // working on the same saved day.
        daily_string_save = PlayerPrefs.GetString("DAILY_STRING_SAVE");
        daily_bonus_int = PlayerPrefs.GetInt("DAILY_BONUS_INT");


        // The legacy WWW class is used; yielding on it waits until the download finishes, and its
        // text is then parsed.
        WWW www = new WWW("www.timeserver.example/time.php");
        yield return www;
        string netTime = www.text;
        print(netTime);
        // Hours and minutes left until 23:59 of the server's day.
        int hours = 23 - int.Parse(netTime.Substring(12, 2));
        print(hours);
        int minute = 59 - int.Parse(netTime.Substring(15, 2));
        print(minute);

        time_left_final = hours + "hour : " + minute + "min ";

        net_time_text.text = text_script.daily_bonus_time_string + time_left_final;

        // Taking only the first 11 characters makes the key change once per day and not with the
        // time of day.
        daily_string = netTime.Substring(0, 11);

        print(netTime);


        // 출석체크
        yield return new WaitForSeconds(0.5f);

        print("!!!!!!!!!!!!!!!!!" + daily_string);
        print("!!!!!!!!!!!!!!!!!" + daily_string_save);

        // A reward is granted only when the day key differs from the saved one and the fetched
        // text is not empty; the saved key is updated at once.
        if (daily_string != daily_string_save && netTime != string.Empty)
        {
            print("!!!!!!!!!!!!!!!!!" + daily_string);
            print("!!!!!!!!!!!!!!!!!" + daily_string_save);

            daily_string_save = daily_string;

            daily_bonus_int = daily_bonus_int + 1;
            canvas_daily_pop.SetActive(true);
            canvas_bg_black.SetActive(true);

            // Ten-day cycle: after day 10 the counter wraps to day 1.
            if (daily_bonus_int == 11)
            {
                daily_bonus_int = 1;
            }


            // Day rewards: 1 gives 10 revive scrolls, 2 gives 20 scrolls, 3 gives 10 ran tickets,
            // 4 gives 700 gems, 5 gives 5 star tickets, 6 gives 50 scrolls, 7 gives 1000 gems, 8
            // gives 20 ran tickets, 9 gives 1500 gems and 10 gives 10 star tickets. The highlight
            // is placed on a two-row grid: days 1 to 5 at y 110 and days 6 to 10 at y -113, with x
            // running from -220 to 220 in steps of 110.
            if (daily_bonus_int == 1)
            {
                daily_frame_now_obj.transform.localPosition = new Vector3(-220, 110, daily_frame_now_obj.transform.localPosition.z);
                monster_revive_scroll = monster_revive_scroll + 10;
                monster_revive_scroll_set();

                select_old_frame_obj = daily_old_frame_1;
                select_old_day_text = day_1_text;
                select_old_bonus_text = day_1_info_text;
            }
            else if (daily_bonus_int == 2)
            {
                daily_frame_now_obj.transform.localPosition = new Vector3(-110, 110, daily_frame_now_obj.transform.localPosition.z);
                monster_revive_scroll = monster_revive_scroll + 20;
                monster_revive_scroll_set();

                select_old_frame_obj = daily_old_frame_2;
                select_old_day_text = day_2_text;
                select_old_bonus_text = day_2_info_text;
            }
            else if (daily_bonus_int == 3)
            {
                daily_frame_now_obj.transform.localPosition = new Vector3(0, 110, daily_frame_now_obj.transform.localPosition.z);
                ticket_ran = ticket_ran + 10;
                ticket_save();

                select_old_frame_obj = daily_old_frame_3;
                select_old_day_text = day_3_text;
                select_old_bonus_text = day_3_info_text;
            }
            else if (daily_bonus_int == 4)
            {
                daily_frame_now_obj.transform.localPosition = new Vector3(110, 110, daily_frame_now_obj.transform.localPosition.z);
                gem_total = gem_total + 700;
                game_gem_set();

                select_old_frame_obj = daily_old_frame_4;
                select_old_day_text = day_4_text;
                select_old_bonus_text = day_4_info_text;
            }
            else if (daily_bonus_int == 5)
            {
                daily_frame_now_obj.transform.localPosition = new Vector3(220, 110, daily_frame_now_obj.transform.localPosition.z);
                ticket_star = ticket_star + 5;
                ticket_save();

                select_old_frame_obj = daily_old_frame_5;
                select_old_day_text = day_5_text;
                select_old_bonus_text = day_5_info_text;
            }
            else if (daily_bonus_int == 6)
            {
                daily_frame_now_obj.transform.localPosition = new Vector3(-220, -113, daily_frame_now_obj.transform.localPosition.z);
                monster_revive_scroll = monster_revive_scroll + 50;
                monster_revive_scroll_set();

                select_old_frame_obj = daily_old_frame_6;
                select_old_day_text = day_6_text;
                select_old_bonus_text = day_6_info_text;
            }
            else if (daily_bonus_int == 7)
            {
                daily_frame_now_obj.transform.localPosition = new Vector3(-110, -113, daily_frame_now_obj.transform.localPosition.z);
                gem_total = gem_total + 1000;
                game_gem_set();

                select_old_frame_obj = daily_old_frame_7;
                select_old_day_text = day_7_text;
                select_old_bonus_text = day_7_info_text;
            }
            else if (daily_bonus_int == 8)
            {
                daily_frame_now_obj.transform.localPosition = new Vector3(0, -113, daily_frame_now_obj.transform.localPosition.z);
                ticket_ran = ticket_ran + 20;
                ticket_save();

                select_old_frame_obj = daily_old_frame_8;
                select_old_day_text = day_8_text;
                select_old_bonus_text = day_8_info_text;
            }
            else if (daily_bonus_int == 9)
            {
                daily_frame_now_obj.transform.localPosition = new Vector3(110, -113, daily_frame_now_obj.transform.localPosition.z);
                gem_total = gem_total + 1500;
                game_gem_set();

                select_old_frame_obj = daily_old_frame_9;
                select_old_day_text = day_9_text;
                select_old_bonus_text = day_9_info_text;
            }
            else if (daily_bonus_int == 10)
            {
                daily_frame_now_obj.transform.localPosition = new Vector3(220, -113, daily_frame_now_obj.transform.localPosition.z);
                ticket_star = ticket_star + 10;
                ticket_save();

                select_old_frame_obj = daily_old_frame_10;
                select_old_day_text = day_10_text;
                select_old_bonus_text = day_10_info_text;
            }

            // Order matters here: daily_old_frame_set re-activates today's claimed frame, so that
            // frame must be hidden afterwards for the blinking highlight to show in its place.
            StartCoroutine(daily_frame_ani_corou());
            daily_old_frame_set();
            select_old_frame_obj.SetActive(false);

            // 혹시나 해서
            monster_set_monster_script.ticket_chk();
        }
        // Written on every call, including when no new day was found.
        PlayerPrefs.SetString("DAILY_STRING_SAVE", daily_string_save);
        PlayerPrefs.SetInt("DAILY_BONUS_INT", daily_bonus_int);
    }

    /// <summary>
    /// Hides all ten claimed frames, then shows and grays every day up to daily_bonus_int. At 0
    /// none is shown; at 4 days 1 to 4 appear claimed.
    /// </summary>
    void daily_old_frame_set()
    {
        daily_old_frame_1.SetActive(false);
        daily_old_frame_2.SetActive(false);
        daily_old_frame_3.SetActive(false);
        daily_old_frame_4.SetActive(false);
        daily_old_frame_5.SetActive(false);
        daily_old_frame_6.SetActive(false);
        daily_old_frame_7.SetActive(false);
        daily_old_frame_8.SetActive(false);
        daily_old_frame_9.SetActive(false);
        daily_old_frame_10.SetActive(false);

        // The checks are cumulative, so reaching day N marks every earlier day as well.
        if (daily_bonus_int >= 1)
        {
            daily_old_frame_1.SetActive(true);
            day_1_text.color = color_gray;
            day_1_info_text.color = color_gray;
        }

        if (daily_bonus_int >= 2)
        {
            daily_old_frame_2.SetActive(true);
            day_2_text.color = color_gray;
            day_2_info_text.color = color_gray;
        }

        if (daily_bonus_int >= 3)
        {
            daily_old_frame_3.SetActive(true);
            day_3_text.color = color_gray;
            day_3_info_text.color = color_gray;
        }

        if (daily_bonus_int >= 4)
        {
            daily_old_frame_4.SetActive(true);
            day_4_text.color = color_gray;
            day_4_info_text.color = color_gray;
        }

        if (daily_bonus_int >= 5)
        {
            daily_old_frame_5.SetActive(true);
            day_5_text.color = color_gray;
            day_5_info_text.color = color_gray;
        }

        if (daily_bonus_int >= 6)
        {
            daily_old_frame_6.SetActive(true);
            day_6_text.color = color_gray;
            day_6_info_text.color = color_gray;
        }

        if (daily_bonus_int >= 7)
        {
            daily_old_frame_7.SetActive(true);
            day_7_text.color = color_gray;
            day_7_info_text.color = color_gray;
        }

        if (daily_bonus_int >= 8)
        {
            daily_old_frame_8.SetActive(true);
            day_8_text.color = color_gray;
            day_8_info_text.color = color_gray;
        }

        if (daily_bonus_int >= 9)
        {
            daily_old_frame_9.SetActive(true);
            day_9_text.color = color_gray;
            day_9_info_text.color = color_gray;
        }

        if (daily_bonus_int >= 10)
        {
            daily_old_frame_10.SetActive(true);
            day_10_text.color = color_gray;
            day_10_info_text.color = color_gray;
        }
    }

    /// <summary>
    /// Re-lays out the main skill bar and recomputes every slot, so a change in skill 9's state is
    /// reflected in the slot values.
    /// </summary>
    public void skill_9_act_chk()
    {
        skill_set_skill_script.skill_pos_main_set();

        slot_all_set();
    }

    /// <summary>
    /// Switches screens in two phases. It first resets everything to a neutral layout and closes
    /// every panel. It then assigns the requested state and applies that screen's layout. Panels
    /// are hidden by parking them far off screen (x 10000 or y -10000) as well as by SetActive. A
    /// state that matches no block below gets only the neutral reset.
    /// </summary>
    public void menu_click(string what)
    {
        // The cached gold per drop is refreshed on every screen change.
        gold_drop_plus_set();

        // The default skill range is restored here; the map block below replaces it.
        skill_y_start_pos = 450;
        skill_y_end_pos = 520;

        // x 300 is the visible boss button spot; the map and pvp blocks move it to 10000.
        boss_battle_btn.transform.localPosition = new Vector3(300, boss_battle_btn.transform.localPosition.y, boss_battle_btn.transform.localPosition.z);

        effect_set_obj.transform.localPosition = new Vector3(0, 0, effect_set_obj.transform.localPosition.z);

        castle_obj.SetActive(true);

        // Every panel is closed first, so only the target screen reopens below.
        invasion_manager_invasion_script.invasion_pop_close();

        artifact_manager_artifact_script.canvas_artifact_close();

        canvas_skill.SetActive(false);
        canvas_map.SetActive(false);

        sprite_mask.SetActive(true);

        shop_manager_shop_script.canvas_shop_close();

        canvas_option_pop.SetActive(false);
        canvas_quit_pop.SetActive(false);

        // Leaving a running pvp match clears its damage numbers, drops the match flag and leaves
        // the room.
        if (pvp_script.pvp_start_bool)
        {

            // 데미지 넘버 싹 없앰
            canvas_damage_num_damage_num_script.damage_num_all_hide();

            pvp_script.pvp_start_bool = false;
            canvas_pvp_pop_pvp_script.OnLeftRoom();
        }
        // game_state still holds the previous screen here, so the pvp popup is closed only when
        // leaving pvp; the new state is assigned after this.
        if (game_state == "pvp")
        {
            canvas_pvp_pop_pvp_script.pvp_pop_close();
        }

        stage_num_set_obj.SetActive(true);

        sound_script.sound_singleton.pop_open_play();
        // From here on the checks compare against the requested screen.
        game_state = what;

        // 잠수 체크 초기화
        sleep_chk_count = 0;
        // Main-screen positions for the monster group and the skill bar; the screens below move
        // them again.
        monster_set_obj.transform.localPosition = new Vector3(1, 1, monster_set_obj.transform.localPosition.z);
        skill_set_skill_script.skill_pos_main_set();
        skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -930, skill_set_obj.transform.localPosition.z);
        x_btn_obj.SetActive(true);

        player_state_pop_obj.SetActive(false);

        monster_pop_monster_pop_script.monster_pop_close();

        // 몬스터 캐릭터 움직임 멈춤 확인
        if (monster_attack_act_bool == false)
        {
            // Restarts idle monster attacks if something stopped them. The map and pvp blocks
            // below set the flag back to false after this call.
            monster_set_monster_script.monster_atk_start_set();
        }

        canvas_daily_pop.SetActive(false);

        canvas_bottom_text.SetActive(true);
        castle_hp_obj.SetActive(true);

        // Main shows no bottom tab highlight and no close button, and it reapplies its positions
        // after a short delay through ui_pos_main_set.
        if (game_state == "main")
        {

            castle_castle_script.bg_a_1();

            btn_hide_all();
            middle_line_obj.transform.localPosition = new Vector3(0, 175, 0);
            x_btn_obj.SetActive(false);

            // Runs 0.03 s later, so positions changed by other code in the same frame are
            // overwritten with the main layout.
            StartCoroutine(ui_pos_main_set());
        }
        // The monster list uses a scroll view 685 high with content 1330 high, offset to y -180.
        if (game_state == "monster")
        {
            sprite_mask.SetActive(false);
            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -10000, skill_set_obj.transform.localPosition.z);

            btn_hide_all();
            btn_hide_1_obj.SetActive(true);
            middle_line_obj.transform.localPosition = new Vector3(0, 175, 0);

            cavas_skill_canvas_skill_script.skill_pop_first_set();
            monster_pop_monster_pop_script.monster_pop_open();


            monster_pop_scroll_view.transform.localPosition = new Vector3(monster_pop_scroll_view.transform.localPosition.x, -180, monster_pop_scroll_view.transform.localPosition.z);
            monster_pop_RectTransform.sizeDelta = new Vector2(monster_pop_RectTransform.sizeDelta.x, 685);
            monster_pop_contents_RectTransform.sizeDelta = new Vector2(monster_pop_contents_RectTransform.sizeDelta.x, 1330);


        }
        // The register variant uses a taller view (755 and 1365 high) and shows no tab highlight.
        if (game_state == "monster_resist")
        {
            monster_script.monster_auto_tab_bool = false;

            sprite_mask.SetActive(false);
            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -10000, skill_set_obj.transform.localPosition.z);

            btn_hide_all();
            middle_line_obj.transform.localPosition = new Vector3(0, 250, 0);

            monster_pop_monster_pop_script.monster_pop_open_resist();

            monster_pop_scroll_view.transform.localPosition = new Vector3(monster_pop_scroll_view.transform.localPosition.x, -140, monster_pop_scroll_view.transform.localPosition.z);
            monster_pop_RectTransform.sizeDelta = new Vector2(monster_pop_RectTransform.sizeDelta.x, 755);
            monster_pop_contents_RectTransform.sizeDelta = new Vector2(monster_pop_contents_RectTransform.sizeDelta.x, 1365);
        }
        // Opens the skill canvas with the main skill set selected for editing.
        if (game_state == "skill")
        {
            cavas_skill_canvas_skill_script.skill_pop_first_set();

            canvas_skill_script.now_set_skill_string = "main";

            canvas_skill.SetActive(true);
            sprite_mask.SetActive(false);
            middle_line_obj.transform.localPosition = new Vector3(0, 300, 0);
            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -10000, skill_set_obj.transform.localPosition.z);

            btn_hide_all();
            btn_hide_2_obj.SetActive(true);
        }
        // Opens the artifact canvas and highlights tab 5.
        if(game_state == "artifact")
        {
            artifact_manager_artifact_script.canvas_artifact_open();

            sprite_mask.SetActive(false);
            middle_line_obj.transform.localPosition = new Vector3(0, 300, 0);
            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -10000, skill_set_obj.transform.localPosition.z);

            btn_hide_all();
            btn_hide_5_obj.SetActive(true);
        }
        // The map screen lowers the skill range to 150 to 270, hides the boss button, stage
        // number, castle and castle HP, and stops idle attacks. It then places the invasion layout
        // and refreshes the invasion panel.
        if (game_state == "map")
        {
            monster_set_monster_script.player_lv_no_pop_close();

            skill_y_start_pos = 150;
            skill_y_end_pos = 270;

            boss_battle_btn.transform.localPosition = new Vector3(10000, boss_battle_btn.transform.localPosition.y, boss_battle_btn.transform.localPosition.z);
            effect_set_obj.transform.localPosition = new Vector3(0, -2.5f, effect_set_obj.transform.localPosition.z);

            sprite_mask.SetActive(false);
            btn_hide_all();
            btn_hide_3_obj.SetActive(true);
            // Sub-stage 10 is the boss step, and the castle is sent back from the boss stage
            // before the map opens.
            if (game_sub_stage == 10)
            {
                castle_castle_script.boss_back_stage();
            }

            // Idle attacks stay stopped while the map is shown.
            monster_attack_act_bool = false;

            stage_num_set_obj.SetActive(false);

            canvas_damage_num_damage_num_script.damage_num_all_hide();

            middle_line_obj.transform.localPosition = new Vector3(0, -300, 100);
            monster_set_obj.transform.localPosition = new Vector3(1, -2.7f, monster_set_obj.transform.localPosition.z);

            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -770, skill_set_obj.transform.localPosition.z);

            canvas_bottom_text.SetActive(false);
            castle_hp_obj.SetActive(false);

            skill_set_skill_script.skill_pos_invasion_set();

            invasion_manager_invasion_script.set_invasion();
            
            canvas_map.SetActive(true);
            castle_obj.SetActive(false);
        }
        // The pvp screen opens the pvp popup, hides main-screen elements, stops idle attacks and
        // switches the skill bar to its pvp layout and fake display.
        if (game_state == "pvp")
        {
            monster_script.monster_auto_tab_bool = false;

            // 스킬
            canvas_pvp_pop_pvp_script.pvp_pop_open();

            boss_battle_btn.transform.localPosition = new Vector3(10000, boss_battle_btn.transform.localPosition.y, boss_battle_btn.transform.localPosition.z);

            btn_hide_all();
            btn_hide_4_obj.SetActive(true);

            if (game_sub_stage == 10)
            {
                castle_castle_script.boss_back_stage();
            }

            stage_num_set_obj.SetActive(false);

            // 데미지 넘버 싹 없앰
            canvas_damage_num_damage_num_script.damage_num_all_hide();

            middle_line_obj.transform.localPosition = new Vector3(0, -10000, 100);
            monster_set_obj.transform.localPosition = new Vector3(1.5f, -0.5f, monster_set_obj.transform.localPosition.z);

            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -770, skill_set_obj.transform.localPosition.z);

            canvas_bottom_text.SetActive(false);



            monster_attack_act_bool = false;

            castle_hp_obj.SetActive(false);

            skill_set_skill_script.skill_pos_pvp_set();

            castle_obj.SetActive(false);

            cavas_skill_canvas_skill_script.skill_pvp_fake_set();

        }
        // Opens the shop canvas with the middle line and skill bar moved out of the way.
        if (game_state == "shop")
        {
            sprite_mask.SetActive(false);
            shop_manager_shop_script.canvas_shop_open();
            middle_line_obj.transform.localPosition = new Vector3(0, 600, 100);
            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -1500, skill_set_obj.transform.localPosition.z);

            btn_hide_all();
            btn_hide_6_obj.SetActive(true);
        }
        // Quit and option only open a popup over the neutral screen set up above.
        if (game_state == "quit")
        {
            canvas_quit_pop.SetActive(true);
        }
        if (game_state == "option")
        {
            canvas_option_option_script.first_language_btn_set();
            canvas_option_pop.SetActive(true);
        }
    }

    /// <summary>
    /// Swaps between the real skill bar and the fake pvp bar by their y positions. "main" and "pvp"
    /// park the fake bar at -1000 and place the real bar at -770 or -997. "pvp_end" and "ready"
    /// hide the real bar at -10000 and show the fake bar at -105 or 0. Any other argument does
    /// nothing.
    /// </summary>
    public void skill_pos_set_pvp_hide_and_show(string what)
    {
        if (what == "main")
        {
            skill_set_pvp_fake.transform.localPosition = new Vector3(skill_set_pvp_fake.transform.localPosition.x, -1000, skill_set_pvp_fake.transform.localPosition.z);
            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -770, skill_set_obj.transform.localPosition.z);
        }
        else if (what == "pvp")
        {
            skill_set_pvp_fake.transform.localPosition = new Vector3(skill_set_pvp_fake.transform.localPosition.x, -1000, skill_set_pvp_fake.transform.localPosition.z);
            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -997, skill_set_obj.transform.localPosition.z);
        }
        else if (what == "pvp_end")
        {
            skill_set_pvp_fake.transform.localPosition = new Vector3(skill_set_pvp_fake.transform.localPosition.x, -105, skill_set_pvp_fake.transform.localPosition.z);
            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -10000, skill_set_obj.transform.localPosition.z);
        }
        else if (what == "ready")
        {
            skill_set_pvp_fake.transform.localPosition = new Vector3(skill_set_pvp_fake.transform.localPosition.x, 0, skill_set_pvp_fake.transform.localPosition.z);
            skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -10000, skill_set_obj.transform.localPosition.z);
        }
    }
    /// <summary>
    /// Invasion layout: hides the middle line and puts the skill bar at y -885; the resume handlers
    /// reuse it.
    /// </summary>
    public void skill_pos_set_invasion()
    {
        middle_line_obj.transform.localPosition = new Vector3(0, -10000, 100);
        skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -885, skill_set_obj.transform.localPosition.z);
    }

    /// <summary>
    /// Saves before quitting, so the close time and currencies are stored for the comeback check.
    /// </summary>
    public void game_quit()
    {
        save_game();
        print("GAME_QUIT!!!!!");
        Application.Quit();
    }

    /// <summary>
    /// Stops every running effect as well as clearing all six tab highlights.
    /// </summary>
    void btn_hide_all()
    {

        effect_manager.effect_manager_singlton.all_effect_stop();
        btn_hide_1_obj.SetActive(false);
        btn_hide_2_obj.SetActive(false);
        btn_hide_3_obj.SetActive(false);
        btn_hide_4_obj.SetActive(false);
        btn_hide_5_obj.SetActive(false);
        btn_hide_6_obj.SetActive(false);
    }

    /// <summary>
    /// Formats a long into at most four significant digits plus a unit letter, with a new unit
    /// every three powers of ten. It writes the result to the static number_string, which callers
    /// read right after the call. Digits are cut off, not rounded. Examples: 12345678 becomes
    /// "12.34M", 123456789 becomes "123.4M" and 1234567890 becomes "1234M". Values from 10 to 99999
    /// keep all their digits, and anything below 1 becomes "0".
    /// </summary>
    public void number_string_change(long number)
    {

        number_string = number.ToString();
        // Highest unit first, so the first matching threshold picks both the letter and the digit
        // pattern; long tops out in this branch, at "9223P".
        if (number >= 1000000000000000000)
        {
            number_string = number_string.Substring(0, 4) + "P";
        }
        else if (number >= 100000000000000000)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "P";
        }
        else if (number >= 10000000000000000)
        {

            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "P";
        }
        else if (number >= 1000000000000000)
        {
            number_string = number_string.Substring(0, 4) + "T";
        }
        else if (number >= 100000000000000)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "T";
        }
        else if (number >= 10000000000000)
        {

            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "T";
        }
        else if (number >= 1000000000000)
        {
            number_string = number_string.Substring(0, 4) + "G";
        }
        else if (number >= 100000000000)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "G";
        }
        else if (number >= 10000000000)
        {

            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "G";
        }
        else if (number >= 1000000000)
        {
            number_string = number_string.Substring(0, 4) + "M";
        }
        else if (number >= 100000000)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "M";
        }
        else if (number >= 10000000)
        {

            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "M";
        }
        else if (number >= 1000000)
        {
            number_string = number_string.Substring(0, 4) + "K";
        }
        else if (number >= 100000)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "K";
        }
        else if (number >= 10000)
        {
            // 10000 to 99999 show all five digits; the K unit starts at 100000 as "100.0K".
            number_string = number_string.Substring(0, 5);
        }
        else if (number >= 1000)
        {
            number_string = number_string.Substring(0, 4);
        }
        else if (number >= 100)
        {
            number_string = number_string.Substring(0, 3);
        }
        else if (number >= 10)
        {
            number_string = number_string.Substring(0, 2);
        }
        else if (number >= 1)
        {
            number_string = number_string.Substring(0, 1);
        }
        else
        {
            // Zero and negative values both display as "0".
            number_string = "0";
        }
    }

    /// <summary>
    /// Same cut-off scheme as number_string_change with three larger units (E, A, B) for decimal
    /// gold. Fractional gold works because no branch reads more characters than the integer part
    /// has digits: 12345.67 takes five characters and shows "12345".
    /// </summary>
    public void number_string_change_gold(decimal number)
    {
        number_string = number.ToString();

        // Units run P, E, A and B going up; the two P-to-K ranges below match the long version.
        if (number >= 1000000000000000000000000000m)
        {
            number_string = number_string.Substring(0, 4) + "B";
        }
        else if (number >= 100000000000000000000000000m)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "B";
        }
        else if (number >= 10000000000000000000000000m)
        {

            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "B";
        }
        else if (number >= 1000000000000000000000000m)
        {
            number_string = number_string.Substring(0, 4) + "A";
        }
        else if (number >= 100000000000000000000000m)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "A";
        }
        else if (number >= 10000000000000000000000m)
        {

            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "A";
        }
        else if (number >= 1000000000000000000000m)
        {
            number_string = number_string.Substring(0, 4) + "E";
        }
        else if (number >= 100000000000000000000m)
        {
            number_string = number_string.Substring(0, 3) + "."+ number_string.Substring(3, 1) + "E";
        }
        else if (number >= 10000000000000000000m)
        {
            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "E";
        }

        else if (number >= 1000000000000000000)
        {
            number_string = number_string.Substring(0, 4) + "P";
        }
        else if (number >= 100000000000000000)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "P";
        }
        else if (number >= 10000000000000000)
        {

            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "P";
        }
        else if (number >= 1000000000000000)
        {
            number_string = number_string.Substring(0, 4) + "T";

        }
        else if (number >= 100000000000000)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "T";
        }
        else if (number >= 10000000000000)
        {

            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "T";
        }
        else if (number >= 1000000000000)
        {
            number_string = number_string.Substring(0, 4) + "G";
        }
        else if (number >= 100000000000)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "G";
        }
        else if (number >= 10000000000)
        {

            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "G";
        }
        else if (number >= 1000000000)
        {
            number_string = number_string.Substring(0, 4) + "M";
        }
        else if (number >= 100000000)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "M";
        }
        else if (number >= 10000000)
        {

            number_string = number_string.Substring(0, 2) + "." + number_string.Substring(2, 2) + "M";
        }
        else if (number >= 1000000)
        {
            number_string = number_string.Substring(0, 4) + "K";
        }
        else if (number >= 100000)
        {

            number_string = number_string.Substring(0, 3) + "." + number_string.Substring(3, 1) + "K";
        }
        else if (number >= 10000)
        {
            number_string = number_string.Substring(0, 5);
        }
        else if (number >= 1000)
        {
            number_string = number_string.Substring(0, 4);
        }
        else if (number >= 100)
        {
            number_string = number_string.Substring(0, 3);
        }
        else if (number >= 10)
        {
            number_string = number_string.Substring(0, 2);
        }
        else if (number >= 1)
        {
            number_string = number_string.Substring(0, 1);
        }
        else
        {
            number_string = "0";
        }

    }

    /// <summary>
    /// Clamps negative gold to 0 and refreshes the display. Unlike the mana and gem setters, it
    /// does not persist; game_gold_save or save_game does that.
    /// </summary>
    public void game_gold_set()
    {
        if (gold_total < 0)
        {
            gold_total = 0;
        }
        number_string_change_gold(gold_total);
        gold_total_text.text = number_string;
    }
    /// <summary>
    /// Writes the current gold to PlayerPrefs through the same string round trip that load_game
    /// parses.
    /// </summary>
    public void game_gold_save()
    {
        gold_total_save_string = gold_total.ToString();
        PlayerPrefs.SetString("GOLD_TOTAL", gold_total_save_string);
    }

    public void gold_ani_start()
    {
        StartCoroutine(gold_ani_start_corou());
    }

    /// <summary>
    /// Dims the gold text to 80 percent alpha for one 0.03 s wait, as a pickup pulse.
    /// </summary>
    IEnumerator gold_ani_start_corou()
    {
        gold_total_text.color = new Color(1, 1, 1, 0.8f);
        yield return wait_003;
        gold_total_text.color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Two red flashes with the cached 0.03 s waits, about 0.18 s in all, ending white; the mana
    /// and gem versions below behave the same.
    /// </summary>
    public IEnumerator gold_no_ani_start()
    {
        gold_total_text.color = color_red;
        yield return wait_003;
        yield return wait_003;
        gold_total_text.color = color_white;
        yield return wait_003;


        yield return wait_003;
        gold_total_text.color = color_red;
        yield return wait_003;
        yield return wait_003;
        gold_total_text.color = color_white;
    }

    /// <summary>
    /// Clamps, formats and, unlike game_gold_set, persists mana to PlayerPrefs on every call.
    /// </summary>
    public void game_mana_set()
    {
        if (mana_total < 0)
        {
            mana_total = 0;
        }
        number_string_change(mana_total);
        mana_total_text.text = number_string;
        mana_total_save_string = mana_total.ToString();
        PlayerPrefs.SetString("MANA_TOTAL", mana_total_save_string);
    }
    public IEnumerator mana_no_ani_start()
    {
        mana_total_text.color = color_red;
        yield return wait_003;
        yield return wait_003;
        mana_total_text.color = color_white;
        yield return wait_003;

        yield return wait_003;
        mana_total_text.color = color_red;
        yield return wait_003;
        yield return wait_003;
        mana_total_text.color = color_white;
    }

    /// <summary>
    /// Clamps, formats and persists gems on every call, so daily and class-up gem grants are stored
    /// at once.
    /// </summary>
    public void game_gem_set()
    {
        if (gem_total < 0)
        {
            gem_total = 0;
        }
        number_string_change(gem_total);
        gem_total_text.text = number_string;

        PlayerPrefs.SetInt("GEM_TOTAL", gem_total);
    }
    public IEnumerator gem_no_ani_start()
    {
        gem_total_text.color = color_red;
        yield return wait_003;
        yield return wait_003;
        gem_total_text.color = color_white;
        yield return wait_003;

        yield return wait_003;
        gem_total_text.color = color_red;
        yield return wait_003;
        yield return wait_003;
        gem_total_text.color = color_white;
    }

    /// <summary>
    /// Clamps, formats, mirrors the count onto the revive button text and persists it.
    /// </summary>
    public void monster_revive_scroll_set()
    {
        if (monster_revive_scroll < 0)
        {
            monster_revive_scroll = 0;
        }
        number_string_change(monster_revive_scroll);
        monster_revive_scroll_total_text.text = number_string;
        revive_scroll_total_num_btn_text.text = monster_revive_scroll_total_text.text;
        PlayerPrefs.SetInt("MONSTER_REVIVE_SCROLL", monster_revive_scroll);

    }

    /// <summary>
    /// Saves both ticket counts together, whichever one changed.
    /// </summary>
    public void ticket_save()
    {
        PlayerPrefs.SetInt("TICKET_RAN", ticket_ran);
        PlayerPrefs.SetInt("TICKET_STAR", ticket_star);
    }

    /// <summary>
    /// Flashes the scroll total and the revive button red twice over 0.3 s.
    /// </summary>
    public IEnumerator mosnter_revive_scroll_not_enough()
    {
        monster_revive_scroll_total_text.color = new Color(1, 0, 0, 1);
        revive_btn_text.color = new Color(1, 0, 0, 1);

        yield return new WaitForSeconds(0.1f);

        monster_revive_scroll_total_text.color = new Color(1, 1, 1, 1);
        revive_btn_text.color = new Color(1, 1, 1, 1);

        yield return new WaitForSeconds(0.1f);

        monster_revive_scroll_total_text.color = new Color(1, 0, 0, 1);
        revive_btn_text.color = new Color(1, 0, 0, 1);

        yield return new WaitForSeconds(0.1f);

        monster_revive_scroll_total_text.color = new Color(1, 1, 1, 1);
        revive_btn_text.color = new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Same two red flashes on the gold total, using fresh 0.1 s waits.
    /// </summary>
    public IEnumerator gold_not_enough()
    {
        gold_total_text.color = new Color(1, 0, 0, 1);

        yield return new WaitForSeconds(0.1f);

        gold_total_text.color = new Color(1, 1, 1, 1);

        yield return new WaitForSeconds(0.1f);

        gold_total_text.color = new Color(1, 0, 0, 1);

        yield return new WaitForSeconds(0.1f);

        gold_total_text.color = new Color(1, 1, 1, 1);
    }


    /// <summary>
    /// Measures the time since the saved close time and stores it as whole hours, minutes and
    /// seconds (each truncated separately). For example, 2 h 5 min 30 s gives hour 2, minute 125
    /// and second 7530. A close time that cannot be parsed counts as now, which gives zero time
    /// away.
    /// </summary>
    void game_comeback_chk()
    {
        // The old carry is cleared, so the next refill counts only its own progress plus this
        // absence.
        battle_point_remaider_int = 0;

        DateTime _endTime;
        if (!DateTime.TryParse(game_close_time, out _endTime))
        {
            _endTime = DateTime.Now;
        }
        TimeSpan _term = DateTime.Now - _endTime;
        comback_hour = (int)_term.TotalHours;
        comback_minute = (int)_term.TotalMinutes;
        comback_second = (int)_term.TotalSeconds;
        comback_second_bonus = (int)_term.TotalSeconds;
        comback_second_x2 = (int)_term.TotalSeconds;
        // The same elapsed seconds feed three separate counters, and the battle-point refill reads
        // this one.
        comback_second_battle_point = (int)_term.TotalSeconds;
        print("comback_minute = " + comback_minute + " ||| Hour = " + comback_hour + " ||| Second = " + comback_second);

        // The bonuses are checked after a delay; see invastion_bonus_chk_corou.
        StartCoroutine(invastion_bonus_chk_corou());
    }

    /// <summary>
    /// The 0.5 s wait lets Start finish load_game when this runs at launch, so slot 1 and
    /// game_stage are loaded before they are read here and in login_bonus_pop_open_chk.
    /// </summary>
    IEnumerator invastion_bonus_chk_corou()
    {
        yield return new WaitForSeconds(0.5f);

        // An absence of more than 5 minutes, with a monster owned, grants the invasion bonus for
        // the minutes away, capped at one day.
        if (comback_minute > 5 && slot_1_monster_num != 0)
        {

            if (comback_minute > 1440)
            {
                comback_minute_bonus = 1440;
            }
            else
            {
                comback_minute_bonus = comback_minute;
            }
            invasion_manager_invasion_script.invasion_bonus_set(comback_minute_bonus);
        }
        // The login bonus is checked every time, whether or not the invasion bonus applied.
        login_bonus_pop_open_chk();
    }

    /// <summary>
    /// An absence of more than 60 minutes with a monster owned pays gold of capped minutes × stage
    /// × 10 and opens the login bonus popup. For example, 200 minutes at stage 30 pays 200 × 300 =
    /// 60000 gold.
    /// </summary>
    void login_bonus_pop_open_chk()
    {
        if (comback_minute > 60 & slot_1_monster_num != 0)
        {
            if (comback_minute >= 1440)
            {
                comback_minute_bonus = 1440;
            }
            else
            {
                comback_minute_bonus = comback_minute;
            }
            canvas_bg_black.SetActive(true);
            login_bonus_pop.SetActive(true);
            sound_script.sound_singleton.score_up_sound_play();

            sound_script.sound_singleton.pop_open_play();

            // The minutes are cast to long before multiplying, so the gold product is computed in
            // long arithmetic.
            gold_total = gold_total + ((long)comback_minute_bonus * (game_stage * 10));
            game_gold_set();

            // The shown amount repeats the same product computed in int.
            number_string_change(comback_minute_bonus * (game_stage * 10));
            login_bonus_gold_text.text = number_string;
        }

    }

    /// <summary>
    /// Closes the login bonus popup together with the shared black backdrop.
    /// </summary>
    public void invasion_bonus_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();

        sound_script.sound_singleton.pop_open_play();
        login_bonus_pop.SetActive(false);
        canvas_bg_black.SetActive(false);
    }

    /// <summary>
    /// Reapplies the main-screen positions of the monster group and the skill bar 0.03 s later,
    /// after other code has had a chance to move them in the same frame.
    /// </summary>
    IEnumerator ui_pos_main_set() // ui 올바른 위치로 가도록 (엉킨 ui 풀기)
    {
        yield return new WaitForSeconds(0.03f);

        monster_set_obj.transform.localPosition = new Vector3(1, 1, monster_set_obj.transform.localPosition.z);

        skill_set_obj.transform.localPosition = new Vector3(skill_set_obj.transform.localPosition.x, -930, skill_set_obj.transform.localPosition.z);

    }

    /// <summary>
    /// Leaving the app saves, flags a pending comeback check, and forces pvp back to main.
    /// Returning re-lays out the current screen and, if flagged, measures the time away from the
    /// close time that save_game just wrote. OnApplicationFocus does the same, and the shared flag
    /// makes whichever resume handler runs first do the check.
    /// </summary>
    void OnApplicationPause(bool pausestatus)
    {
        if (pausestatus)
        {
            save_game();
            comeback_chk_wait_bool = true;

            // A pvp match is abandoned on leaving the app, whether or not it had started.
            if (pvp_script.pvp_start_bool || game_state == "pvp")
            {
                menu_click("main");
                StartCoroutine(ui_pos_main_set());
            }
        }
        else
        {
            if (game_state == "main")
            {
                StartCoroutine(ui_pos_main_set());
            }

            // An invasion keeps running across a pause, so its layout is reapplied on return.
            if (invasion_script.invasion_start_bool)
            {
                monster_set_obj.transform.localPosition = new Vector3(1, -2.7f, monster_set_obj.transform.localPosition.z);
                skill_pos_set_invasion();

            }

            if (comeback_chk_wait_bool)
            {
                comeback_chk_wait_bool = false;
                // The value comes from save_game's write on the way out, so the measured gap
                // covers only this absence.
                game_close_time = PlayerPrefs.GetString("SAVE_GAME_CLOSE_TIME");
                game_comeback_chk();
            }
        }
    }



    /// <summary>
    /// Focus loss and regain mirror OnApplicationPause step by step.
    /// </summary>
    void OnApplicationFocus(bool focusStatus)
    {
        if (!focusStatus)
        {
            save_game();
            comeback_chk_wait_bool = true;

            if (pvp_script.pvp_start_bool || game_state == "pvp")
            {
                menu_click("main");
                StartCoroutine(ui_pos_main_set());
            }

        }
        else
        {
            if (game_state == "main")
            {
                StartCoroutine(ui_pos_main_set());
            }

            if (invasion_script.invasion_start_bool)
            {
                monster_set_obj.transform.localPosition = new Vector3(1, -2.7f, monster_set_obj.transform.localPosition.z);
                skill_pos_set_invasion();
            }

            if (comeback_chk_wait_bool)
            {
                comeback_chk_wait_bool = false;
                game_close_time = PlayerPrefs.GetString("SAVE_GAME_CLOSE_TIME");
                game_comeback_chk();
            }
        }
    }

    /// <summary>
    /// A final save so the close time and currencies are stored on exit.
    /// </summary>
    void OnApplicationQuit()
    {
        save_game();
    }

    /// <summary>
    /// Wipes every PlayerPrefs key and loads the "load" scene asynchronously. Static fields keep
    /// their values across a scene load, so they change only when load_game runs again.
    /// </summary>
    public void reset()
    {
        PlayerPrefs.DeleteAll();

        SceneManager.LoadSceneAsync("load");
    }



    // 광고시간
    void admob_pop_show()
    {
        // Reached from Update after 120 s idle or from dps_btn_click.
        print("!!!SHOW_AD");

        // 앱 광고 띄우는 라인
        admob_show();
        // menu_click and daily_pop_close both set game_state, so "wait_ad" is assigned last to
        // stick.
        menu_click("main");
        show_ad_canvas.SetActive(true);

        library_manager_library_script.canvas_library_close();
        canvas_option_pop.SetActive(false);
        daily_pop_close();

        game_state = "wait_ad";
    }
    // 광고 활성화

    public void admob_show()
    {
        admob_admob_script.admob_show();
    }

    /// <summary>
    /// Hides the AdMob view through the admob script; ad_canvas_hide uses it.
    /// </summary>
    public void admob_hide()
    {
        admob_admob_script.admob_hide();
    }

    // 광고시간 끝
    public void ad_canvas_hide()
    {
        // Ends the ad screen: hides the canvas and the ad, restarts the idle timer and returns to
        // main.
        sound_script.sound_singleton.score_up_sound_play();

        sound_script.sound_singleton.pop_open_play();
        show_ad_canvas.SetActive(false);
        admob_hide();
        sleep_chk_count = 0;
        game_state = "main";
    }

    /// <summary>
    /// Setting the idle counter to 600 makes the next Update see more than 120 s and raise the ad
    /// screen, if a monster exists and the latch is clear.
    /// </summary>
    public void dps_btn_click()
    {
        sleep_chk_count = 600;
    }

    // 2배속
    public void speed_2_click()
    {
        // Cycles the time scale 1, 1.5, 2 and back to 1. Any other current value is left as it is.
        // Scaled waits such as the battle-point ticks speed up with it.
        if (Time.timeScale == 1)
        {
            Time.timeScale = 1.5f;
        }
        else if (Time.timeScale == 1.5f)
        {
            Time.timeScale = 2;
        }
        else if (Time.timeScale == 2)
        {
            Time.timeScale = 1;
        }
    }

    // 모험보상팝업
    public IEnumerator invasion_get_gold_start(long gold)
    {
        // Uses Unity rich text to add the mana amount in a coloured tag when the invasion also
        // paid mana.
        number_string_change(gold);
        if (invation_get_mana > 0)
        {
            invation_get_gold_text.text = "+" + number_string + "      <color='#00CCFF'>+" + invation_get_mana + "</color>";
        }
        else
        {
            invation_get_gold_text.text = "+" + number_string;
        }

        // Slides the panel in 10 units per frame from x -650 until it passes -324 (33 frames,
        // stopping at -320), holds it 2 s, then slides it back out past -650.
        invasion_get_gold_obj.transform.localPosition = new Vector3(-650, invasion_get_gold_obj.transform.localPosition.y, invasion_get_gold_obj.transform.localPosition.z);

        while (true)
        {
            if (invasion_get_gold_obj.transform.localPosition.x > -324)
            {
                break;
            }

            invasion_get_gold_obj.transform.localPosition = new Vector3(invasion_get_gold_obj.transform.localPosition.x + 10, invasion_get_gold_obj.transform.localPosition.y, invasion_get_gold_obj.transform.localPosition.z);

            yield return null;
        }

        yield return new WaitForSeconds(2);

        while (true)
        {
            if (invasion_get_gold_obj.transform.localPosition.x < -650)
            {
                break;
            }

            invasion_get_gold_obj.transform.localPosition = new Vector3(invasion_get_gold_obj.transform.localPosition.x - 10, invasion_get_gold_obj.transform.localPosition.y, invasion_get_gold_obj.transform.localPosition.z);

            yield return null;
        }

    }

    /// <summary>
    /// Fades a black overlay in by 0.03 alpha per frame (about 34 frames), holds it 0.5 s and fades
    /// it out. The static flag is true for the whole sequence.
    /// </summary>
    public IEnumerator black_bg_all_start()
    {
        black_bg_all_start_bool = true;

        while (true)
        {
            if (canvas_all_black_bg.color.a >= 1)
            {
                break;
            }

            canvas_all_black_bg.color = new Color(0, 0, 0, canvas_all_black_bg.color.a + 0.03f);

            yield return null;
        }

        yield return new WaitForSeconds(0.5f);

        while (true)
        {
            if (canvas_all_black_bg.color.a <= 0)
            {
                break;
            }

            canvas_all_black_bg.color = new Color(0, 0, 0, canvas_all_black_bg.color.a - 0.03f);

            yield return null;
        }

        black_bg_all_start_bool = false;
    }

    /// <summary>
    /// Grants 1000000 gold and 10000 gems; the gold is shown but left for the next save, while the
    /// gems are persisted at once.
    /// </summary>
    public void test_gold_up()
    {
        gold_total = gold_total + 1000000;
        game_gold_set();

        gem_total = gem_total + 10000;
        game_gem_set();
        
    }

    /// <summary>
    /// Public entry point so other scripts can restart monster attacks through the singleton.
    /// </summary>
    public void monster_atk_start_set_singlton()
    {
        monster_set_monster_script.monster_atk_start_set();
    }

    /// <summary>
    /// Idle attacks stop while the class-up popup is open; closing it restarts them.
    /// </summary>
    public void class_up_pop_open()
    {
        monster_attack_act_bool = false;
        class_up_pop_GameObject.SetActive(true);
    }

    public void class_up_pop_close()
    {
        monster_set_monster_script.monster_atk_start_set();
        class_up_pop_GameObject.SetActive(false);
    }

    /// <summary>
    /// Closes the confirm popup, which restarts attacks, then runs the class-up animation, which
    /// stops them again.
    /// </summary>
    public void player_class_up_btn_click()
    {
        class_up_pop_close();
        StartCoroutine(player_class_up_ani_corou());
    }

    /// <summary>
    /// Computes the award numbers before player_class_up_set changes the level. StartCoroutine runs
    /// this synchronously up to its first yield, so the gold and mana totals are set by the time
    /// that method adds them. After 1 s it lowers the four award rows to y -780 and raises them one
    /// by one every 0.5 s.
    /// </summary>
    IEnumerator class_up_award_set_corou()
    {
        // The attack award is the stage minus the old player level, floored at 0; a level-0 player
        // is shown +50% instead.
        atk_award_final = game_stage - player_lv;
        if (atk_award_final <= 0)
        {
            atk_award_final = 0;
        }
        class_up_atk_text.text = "+" + atk_award_final + "%";

        if (player_lv == 0)
        {
            class_up_atk_text.text = "+50%";
        }



        // Same slot-number sum as in gold_drop_plus_set.
        monster_num_total_plus = slot_1_monster_num + slot_2_monster_num + slot_3_monster_num + slot_4_monster_num + slot_5_monster_num + slot_6_monster_num + slot_7_monster_num + slot_8_monster_num + slot_1_monster_num;

        slot_star_total = slot_1_monster_skill_string.Length + slot_2_monster_skill_string.Length + slot_3_monster_skill_string.Length + slot_4_monster_skill_string.Length
            + slot_5_monster_skill_string.Length + slot_6_monster_skill_string.Length + slot_7_monster_skill_string.Length + slot_8_monster_skill_string.Length;

        // Gold equals gems × monster sum × stars, and mana equals gems + monster sum × stars.
        // gem_award_final comes from gem_award_final_set in player_state_pop_open. For example,
        // 100 gems, a sum of 40 and 12 stars give 48000 gold and 580 mana.
        gold_award_final = gem_award_final * monster_num_total_plus * slot_star_total;
        number_string_change_gold(gold_award_final);
        class_up_gold_text.text = "+" + number_string;

        mana_award_final = gem_award_final + (monster_num_total_plus * slot_star_total);
        class_up_mana_text.text = "+" + mana_award_final;

        class_up_gem_text.text = "+" + gem_award_final;

        yield return new WaitForSeconds(1);

        // All four rows start at y -780 so they can rise into view.
        class_up_atk_set.transform.localPosition = new Vector3(0, -780, class_up_atk_set.transform.localPosition.z);
        class_up_gold_set.transform.localPosition = new Vector3(0, -780, class_up_gold_set.transform.localPosition.z);
        class_up_mana_set.transform.localPosition = new Vector3(0, -780, class_up_mana_set.transform.localPosition.z);
        class_up_gem_set.transform.localPosition = new Vector3(0, -780, class_up_gem_set.transform.localPosition.z);

        StartCoroutine(class_up_atk_set_up_ani());
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(class_up_gold_set_up_ani());
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(class_up_mana_set_up_ani());
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(class_up_gem_set_up_ani());
        
    }

    /// <summary>
    /// Raises the row 40 units per frame from -780 and plays a chime once it reaches y 0 or above;
    /// that takes 20 frames and stops at y 20. The gold, mana and gem versions below do the same.
    /// </summary>
    IEnumerator class_up_atk_set_up_ani()
    {
        while (true)
        {
            if (class_up_atk_set.transform.localPosition.y >= 0)
            {
                sound_script.sound_singleton.alarm_sound_play();
                break;
            }
            class_up_atk_set.transform.localPosition = new Vector3(0, class_up_atk_set.transform.localPosition.y + 40, class_up_atk_set.transform.localPosition.z);
            
            yield return null;
        }
        
    }

    IEnumerator class_up_gold_set_up_ani()
    {
        while (true)
        {
            if (class_up_gold_set.transform.localPosition.y >= 0)
            {
                sound_script.sound_singleton.alarm_sound_play();
                break;
            }
            class_up_gold_set.transform.localPosition = new Vector3(0, class_up_gold_set.transform.localPosition.y + 40, class_up_gold_set.transform.localPosition.z);
            
            yield return null;
        }
        
    }
    IEnumerator class_up_mana_set_up_ani()
    {
        while (true)
        {
            if (class_up_mana_set.transform.localPosition.y >= 0)
            {
                sound_script.sound_singleton.alarm_sound_play();
                break;
            }
            class_up_mana_set.transform.localPosition = new Vector3(0, class_up_mana_set.transform.localPosition.y + 40, class_up_mana_set.transform.localPosition.z);
            
            yield return null;
        }
        
    }

    IEnumerator class_up_gem_set_up_ani()
    {
        while (true)
        {
            if (class_up_gem_set.transform.localPosition.y >= 0)
            {
                sound_script.sound_singleton.alarm_sound_play();
                break;
            }
            class_up_gem_set.transform.localPosition = new Vector3(0, class_up_gem_set.transform.localPosition.y + 40, class_up_gem_set.transform.localPosition.z);
            
            yield return null;
        }
    }
   

    /// <summary>
    /// Lowers all four rows together by 40 per frame until the attack row reaches -780 or below;
    /// the other rows move in step because they all started from the same height.
    /// </summary>
    IEnumerator class_up_award_set_hide_corou()
    {
        while (true)
        {
            if (class_up_atk_set.transform.localPosition.y <= -780)
            {
                break;
            }
            class_up_atk_set.transform.localPosition = new Vector3(0, class_up_atk_set.transform.localPosition.y - 40, class_up_atk_set.transform.localPosition.z);
            class_up_gold_set.transform.localPosition = new Vector3(0, class_up_gold_set.transform.localPosition.y - 40, class_up_gold_set.transform.localPosition.z);
            class_up_mana_set.transform.localPosition = new Vector3(0, class_up_mana_set.transform.localPosition.y - 40, class_up_mana_set.transform.localPosition.z);
            class_up_gem_set.transform.localPosition = new Vector3(0, class_up_gem_set.transform.localPosition.y - 40, class_up_gem_set.transform.localPosition.z);
            yield return null;
        }
    }

    /// <summary>
    /// Runs the class-up sequence. It fades in the black cover by 0.02 alpha per frame (about 50
    /// frames), waits 1 s, collects pending gold, applies the class-up, and after 4 more seconds
    /// shows the OK button. class_up_start_bool keeps Escape from closing the state popup during
    /// this sequence.
    /// </summary>
    IEnumerator player_class_up_ani_corou()
    {
        class_up_start_bool = true;

        class_up_particle_canvas.SetActive(true);
        
        sound_script.sound_singleton.artifact_roll_sound_play();

        monster_attack_act_bool = false;
        class_up_bg_black_obj.SetActive(true);

        while (true)
        {
            if (class_up_bg_black.color.a >= 1)
            {
                break;
            }

            class_up_bg_black.color = new Color(0, 0, 0, class_up_bg_black.color.a + 0.02f);
            yield return null;
        }

        yield return new WaitForSeconds(1);

        // Pending gold is collected before the reset below empties the slots and stage.
        monster_set_monster_script.gold_get_click();
        sound_script.sound_singleton.monster_tab_win_sound_play();

        player_class_up_set();

        // The OK button appears only after the award rows have finished rising.
        yield return new WaitForSeconds(4);

        class_up_ok_btn.SetActive(true);

        class_up_start_bool = false;
    }

    public void class_up_end_ok_click()
    {
        StartCoroutine(class_up_end_corou());
    }
    /// <summary>
    /// Hides the OK button, drops the award rows, and 1 s later fades the cover out by 0.02 per
    /// frame before disabling it and the particles.
    /// </summary>
    IEnumerator class_up_end_corou()
    {
        class_up_ok_btn.SetActive(false);
        StartCoroutine(class_up_award_set_hide_corou());
        yield return new WaitForSeconds(1);

        while (true)
        {
            if (class_up_bg_black.color.a <= 0)
            {
                break;
            }

            class_up_bg_black.color = new Color(0, 0, 0, class_up_bg_black.color.a - 0.02f);
            yield return null;
        }



        class_up_particle_canvas.SetActive(false);
        class_up_bg_black_obj.SetActive(false);


        
    }

    /// <summary>
    /// Gem award = stage × 2 + 2 × the slot sum − 2 × player level, floored at the stage value.
    /// Each slot adds its monster number plus its star count plus 1, so even an empty slot adds 1.
    /// For example, stage 120 with eight slots of monster 5 and 2 stars gives a slot sum of 64, so
    /// 240 + 128 = 368; at level 100 that becomes 168, which stays above the floor of 120.
    /// </summary>
    void gem_award_final_set()
    {
        slot_monter_plus = 0;

        slot_monter_plus = slot_1_monster_num + (slot_1_monster_skill_string.Length + 1) + (slot_2_monster_num + (slot_2_monster_skill_string.Length + 1))
         + (slot_3_monster_num + (slot_3_monster_skill_string.Length + 1)) + (slot_4_monster_num + (slot_4_monster_skill_string.Length + 1))
         + (slot_5_monster_num + (slot_5_monster_skill_string.Length + 1)) + (slot_6_monster_num + (slot_6_monster_skill_string.Length + 1))
         + (slot_7_monster_num + (slot_7_monster_skill_string.Length + 1)) + (slot_8_monster_num + (slot_8_monster_skill_string.Length + 1));


        // 보상 계산
        gem_award_final = game_stage * 2 + (slot_monter_plus*2);

        // The higher the current level, the fewer gems a class-up pays, down to the floor below.
        gem_award_final = gem_award_final - (player_lv * 2);

        if(gem_award_final <= game_stage)
        {
            gem_award_final = game_stage;
        }
    }

    /// <summary>
    /// Adds the award totals already computed by class_up_award_set_corou, raises the level to the
    /// reached stage if it is not already higher, and then resets the run. It sends the stage back
    /// to 1-1, empties every slot, sets slot and skill levels to 1 and clears the star strings. It
    /// then refreshes every dependent system, reopens the state popup and saves.
    /// </summary>
    void player_class_up_set()
    {
        // 보상 추가
        StartCoroutine(class_up_award_set_corou());

        // Gold is added and shown here; the save_game call at the end of this method persists it.
        gold_total = gold_total + gold_award_final;
        game_gold_set();
        mana_total = mana_total + mana_award_final;
        game_mana_set();
        gem_total = gem_total + gem_award_final;

        game_gem_set();

        // 초기화
        if (player_lv <= game_stage)
        {
            // The player level never drops: when it is already above the stage, this branch is
            // skipped.
            player_lv = game_stage;
            StartCoroutine(player_lv_ani_start());
            PlayerPrefs.SetInt("PLAYER_LV", player_lv);
        }

        // Stage and slots are reset only after the awards, which depend on them, have been
        // computed.
        game_stage = 1;
        game_sub_stage = 1;
        slot_1_monster_num = 0;
        slot_2_monster_num = 0;
        slot_3_monster_num = 0;
        slot_4_monster_num = 0;
        slot_5_monster_num = 0;
        slot_6_monster_num = 0;
        slot_7_monster_num = 0;
        slot_8_monster_num = 0;
        monster_set_monster_script.sleep_slot_all_reset();

        slot_1_monster_lv = 1;
        slot_2_monster_lv = 1;
        slot_3_monster_lv = 1;
        slot_4_monster_lv = 1;
        slot_5_monster_lv = 1;
        slot_6_monster_lv = 1;
        slot_7_monster_lv = 1;
        slot_8_monster_lv = 1;

        slot_1_monster_skill_string = string.Empty;
        slot_2_monster_skill_string = string.Empty;
        slot_3_monster_skill_string = string.Empty;
        slot_4_monster_skill_string = string.Empty;
        slot_5_monster_skill_string = string.Empty;
        slot_6_monster_skill_string = string.Empty;
        slot_7_monster_skill_string = string.Empty;
        slot_8_monster_skill_string = string.Empty;

        skill_1_level = 1;
        skill_2_level = 1;
        skill_3_level = 1;
        skill_4_level = 1;
        skill_5_level = 1;
        skill_6_level = 1;
        skill_7_level = 1;
        skill_8_level = 1;
        skill_9_level = 1;
        skill_10_level = 1;

        player_lv_set();

        monster_set_monster_script.monster_atk_start_set();

        monster_pop_monster_pop_script.slot_all_chk();
        cavas_skill_canvas_skill_script.skill_damage_set();
        castle_set_castle_script.castle_first_set();

        // Reopened at stage 1, where the class-up section stays hidden because it needs stage 50.
        player_state_pop_open();

        // Saves the reset state at once.
        save_game();

        monster_pop_contents.transform.localPosition = new Vector3(0, 0, 0);


    }

    /// <summary>
    /// Blinks the level text yellow and white three times over 2.5 s after a level gain.
    /// </summary>
    IEnumerator player_lv_ani_start()
    {
        player_state_lv_text.color = color_yellow;
        yield return new WaitForSeconds(0.5f);
        player_state_lv_text.color = color_white;
        yield return new WaitForSeconds(0.5f);
        player_state_lv_text.color = color_yellow;
        yield return new WaitForSeconds(0.5f);
        player_state_lv_text.color = color_white;
        yield return new WaitForSeconds(0.5f);
        player_state_lv_text.color = color_yellow;
        yield return new WaitForSeconds(0.5f);
        player_state_lv_text.color = color_white;
    }

    /// <summary>
    /// Hides the item row, then shows one icon for each letter a to d found in the shop purchase
    /// string; the row container is shown if any icon is.
    /// </summary>
    void item_chk()
    {
        state_pop_item_set.SetActive(false);
        state_pop_item_1.SetActive(false);
        state_pop_item_2.SetActive(false);
        state_pop_item_3.SetActive(false);
        state_pop_item_4.SetActive(false);

        if (shop_buy_save_string.Contains("a"))
        {
            state_pop_item_set.SetActive(true);
            state_pop_item_1.SetActive(true);
        }

        if (shop_buy_save_string.Contains("b"))
        {
            state_pop_item_set.SetActive(true);
            state_pop_item_2.SetActive(true);
        }

        if (shop_buy_save_string.Contains("c"))
        {
            state_pop_item_set.SetActive(true);
            state_pop_item_3.SetActive(true);
        }

        if (shop_buy_save_string.Contains("d"))
        {
            state_pop_item_set.SetActive(true);
            state_pop_item_4.SetActive(true);
        }

    }

    /// <summary>
    /// Builds the state popup. It positions the columns for the language, shows purchased items,
    /// and computes the summon bonus by level tier. It then writes nine lines of totals from
    /// artifacts, monsters and active skills 9 and 10. From stage 50 upward it also fills the
    /// class-up preview with the current and next level, icon and gem award.
    /// </summary>
    public void player_state_pop_open()
    {
        // For the "RUSIA" language setting both text columns are shifted right.
        if (text_script.language_string == "RUSIA")
        {
            state_left_text_GameObject.transform.localPosition = new Vector3(0, state_left_text_GameObject.transform.localPosition.y, state_left_text_GameObject.transform.localPosition.z);
            state_right_text_GameObject.transform.localPosition = new Vector3(260, state_right_text_GameObject.transform.localPosition.y, state_right_text_GameObject.transform.localPosition.z);
        }
        else
        {
            state_left_text_GameObject.transform.localPosition = new Vector3(-80, state_left_text_GameObject.transform.localPosition.y, state_left_text_GameObject.transform.localPosition.z);
            state_right_text_GameObject.transform.localPosition = new Vector3(180, state_right_text_GameObject.transform.localPosition.y, state_right_text_GameObject.transform.localPosition.z);
        }


        item_chk();

        player_summon_rate_plus = 0;

        // Same level tiers as the gate sprites: 50, 100, 150, 250, 350 and 500 give +1 to +6.
        if (player_lv >= 500)
        {
            player_summon_rate_plus = 6;
        }
        else if (player_lv >= 350)
        {
            player_summon_rate_plus = 5;
        }
        else if (player_lv >= 250)
        {
            player_summon_rate_plus = 4;
        }
        else if (player_lv >= 150)
        {
            player_summon_rate_plus = 3;
        }
        else if (player_lv >= 100)
        {
            player_summon_rate_plus = 2;
        }
        else if (player_lv >= 50)
        {
            player_summon_rate_plus = 1;
        }
        else
        {
            player_summon_rate_plus = 0;
        }

        if (shop_buy_save_string.Contains("d"))
        {
            player_summon_rate_plus = player_summon_rate_plus + 10;
        }

        player_state_lv_text.text = player_lv_text.text;
        player_state_pop_icon.sprite = player_icon_SpriteRenderer.sprite;

        sound_script.sound_singleton.pop_open_play();
        sound_script.sound_singleton.score_up_sound_play();
        game_state = "state";
        player_state_pop_obj.SetActive(true);

        if (skill_script.skill_9_act_bool)
        {
            skill_9_plus_int = canvas_skill_script.skill_9_damage;
        }
        else
        {
            skill_9_plus_int = 0;
        }

        if (skill_script.skill_10_act_bool)
        {
            skill_10_plus_int = canvas_skill_script.skill_10_damage;
        }
        else
        {
            skill_10_plus_int = 0;
        }

        player_lv_bonus_string = "" + (player_lv + artifact_script.artifact_atk_bonus + monster_pop_script.chk_monster_power_total_all + skill_9_plus_int);

        // Line order of the right column: summon, attack, speed, crit power, crit rate, gold,
        // soul, summon bonus and skill time.
        player_state_right_text.text = "+" + player_summon_rate_plus + "%" + "\n+"
        + player_lv_bonus_string + "%" + "\n+"
        + (artifact_script.artifact_speed_bonus + monster_pop_script.chk_monster_speed_total_all) + "%" + "\n+"
        + (artifact_script.artifact_criatk_bonus + monster_pop_script.chk_monster_cri_power_total_all + skill_10_plus_int) + "%" + "\n+"
        + (artifact_script.artifact_crirate_bonus + monster_pop_script.chk_monster_cri_rate_total_all) + "%" + "\n+"
        + (artifact_script.artifact_gold_bonus + monster_pop_script.chk_monster_gold_bonus_all) + "%" + "\n+"
        + artifact_script.artifact_soul_bonus + "%" + "\n+"
        + artifact_script.artifact_summon_bonus + "%" + "\n+"
        + artifact_script.artifact_skill_time_bonus + "%";

        revive_set_obj.SetActive(false);
        revive_set_no_obj.SetActive(true);

        // The gem award is computed here, before any class-up button, and class_up_award_set_corou
        // later reads it.
        gem_award_final_set();

        // Class-up is offered only from stage 50.
        if (game_stage >= 50)
        {
            
            revive_set_obj.SetActive(true);
            revive_set_no_obj.SetActive(false);

            class_up_now_Image.sprite = player_state_pop_icon.sprite;
            class_up_now_lv_text.text = player_lv + "";

            class_up_get_gem_text.text = "+" + gem_award_final;

            // The next level shown is the larger of the current level and the stage.
            if (player_lv > game_stage)
            {
                class_up_next_lv_text.text = player_lv + "";
            }
            else
            {
                class_up_next_lv_text.text = game_stage + "";
            }

            // The next icon uses the same tier thresholds applied to the stage instead of the
            // level.
            if (game_stage >= 500)
            {
                class_up_next_Image.sprite = player_icon_sprite_script.sprite_img[6];
            }
            else if (game_stage >= 350)
            {
                class_up_next_Image.sprite = player_icon_sprite_script.sprite_img[5];
            }
            else if (game_stage >= 250)
            {
                class_up_next_Image.sprite = player_icon_sprite_script.sprite_img[4];
            }
            else if (game_stage >= 150)
            {
                class_up_next_Image.sprite = player_icon_sprite_script.sprite_img[3];
            }
            else if (game_stage >= 100)
            {
                class_up_next_Image.sprite = player_icon_sprite_script.sprite_img[2];
            }
            else if (game_stage >= 50)
            {
                class_up_next_Image.sprite = player_icon_sprite_script.sprite_img[1];
            }
            else
            {
                class_up_next_Image.sprite = player_icon_sprite_script.sprite_img[0];
            }

            // Below the stage, the text says level up only, or class up when the tier icon changes
            // (compared by sprite reference). At or above it, only gems are gained, and the next
            // icon stays as the current one.
            if (player_lv < game_stage)
            {
                class_up_main_text.text = text_script.class_up_main_text_only_lvup;
                if (class_up_now_Image.sprite != class_up_next_Image.sprite)
                {
                    class_up_main_text.text = text_script.class_up_main_text_classup;
                }
            }
            else
            {
                class_up_next_Image.sprite = player_state_pop_icon.sprite;
                class_up_main_text.text = text_script.class_up_main_text_only_gem;
            }
        }
    }

    public void player_state_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();

        sound_script.sound_singleton.pop_open_play();
        game_state = "main";
        player_state_pop_obj.SetActive(false);
    }

    // 유물
    public void achieve_chk_artifact(int num)
    {
        // Reported only for a logged-in player and only when the count passed in is exactly 1;
        // achieve_chk_pvp and achieve_chk_invasion follow the same rule.
        if (option_script.google_login == 1 && num == 1)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ARTIFACT", 100.0, (bool success) => { });
        }
    }

    // pvp 카드
    public void achieve_chk_pvp(int num)
    {
        if (option_script.google_login == 1 && num == 1)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PVP", 100.0, (bool success) => { });
        }
    }

    // 모험 카드
    public void achieve_chk_invasion(int num)
    {
        if (option_script.google_login == 1 && num == 1)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_INVASION", 100.0, (bool success) => { });
        }
    }

    // 몬스터 슬롯 업
    public void achieve_chk_monster_slot()
    {
        // Reports one achievement for each of slots 5 to 8 that holds a monster;
        // game_stage_best_chk calls it at stages 5 and 15.
        if (option_script.google_login == 1)
        {
            if (slot_5_monster_num != 0)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SLOT_5", 100.0, (bool success) => { });
            }

            if (slot_6_monster_num != 0)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SLOT_6", 100.0, (bool success) => { });
            }

            if (slot_7_monster_num != 0)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SLOT_7", 100.0, (bool success) => { });
            }

            if (slot_8_monster_num != 0)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SLOT_8", 100.0, (bool success) => { });
            }
        }
    }

    // 최고 몬스터 달성
    public void achieve_chk_monster_high()
    {
        // The thresholds are cumulative, so a top monster of 22 reports 10, 15 and 20.
        if (option_script.google_login == 1)
        {
            if (monster_high_num >= 10)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MONSTER_HIGH_10", 100.0, (bool success) => { });
            }

            if (monster_high_num >= 15)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MONSTER_HIGH_15", 100.0, (bool success) => { });
            }

            if (monster_high_num >= 20)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MONSTER_HIGH_20", 100.0, (bool success) => { });
            }

            if (monster_high_num >= 25)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MONSTER_HIGH_25", 100.0, (bool success) => { });
            }

            if (monster_high_num >= 30)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MONSTER_HIGH_30", 100.0, (bool success) => { });
            }
        }
    }

    void achieve_chk() // 업적달성 체크
    {
        if (skill_buy_string != string.Empty)
        {
            
        }
    }

    // 광고관련
    public void ad_btn_click(string what)
    {
        // Stores the reward name in unityads.ad_name before the rewarded video is shown.
        unityads.ad_name = what;

        unityADS_unityads.ShowRewardedVideo();
    }

    /// <summary>
    /// Caches the gold for one drop: stage × 2 plus the stage-hundreds count × boss factor, then
    /// the monster and artifact bonus percentages, each weighted by 0.010001. For example, stage
    /// 250 at the boss step gives 500 + 2 × 2 = 504; with 50% and 20% bonuses that becomes about
    /// 504 + 252.03 + 100.81 = 856.84.
    /// </summary>
    public void gold_drop_plus_set()
    {
        monster_num_total_plus = slot_1_monster_num + slot_2_monster_num + slot_3_monster_num + slot_4_monster_num + slot_5_monster_num + slot_6_monster_num + slot_7_monster_num + slot_8_monster_num + slot_1_monster_num;
        // Sub-stage 10 doubles the stage-hundreds part.
        if (game_sub_stage == 10)
        {
            boss_gold_int = 2;
        }
        else
        {
            boss_gold_int = 1;
        }
        // (int)(game_stage * 0.01f) adds 1 per full 100 stages, so below stage 100 it adds
        // nothing.
        get_gold = (game_stage * 2) + ((int)(game_stage * 0.01f) * boss_gold_int);
        get_gold_final = get_gold + get_gold * (decimal)(monster_pop_script.chk_monster_gold_bonus_all * 0.010001f) + get_gold * (decimal)(artifact_script.artifact_gold_bonus * 0.010001f);
    }

    /// <summary>
    /// Adds one drop of the cached gold; while a box-open effect is active the drop is multiplied
    /// by 30 + 5 × the slot-number sum, so 100 gold with a sum of 20 pays 13000.
    /// </summary>
    public void gold_drop_plus()
    {
        if (effect_manager.box_open_gold_bool)
        {
            gold_total = gold_total + get_gold_final * (30 + (monster_num_total_plus * 5));
        }
        else
        {
            gold_total = gold_total + get_gold_final;
        }
        game_manager_script_singleton.game_gold_set();
    }

    /// <summary>
    /// Starts fully black and fades out by 0.03 alpha per frame, which hides the scene while Start
    /// sets it up.
    /// </summary>
    IEnumerator black_bg_first_start_corou()
    {
        canvas_all_black_bg.color = new Color(0, 0, 0, 1);

        while (true)
        {
            if (canvas_all_black_bg.color.a <= 0)
            {
                break;
            }

            canvas_all_black_bg.color = new Color(0, 0, 0, canvas_all_black_bg.color.a - 0.03f);

            yield return null;
        }
    }

    public void slot_all_set()
    {
        monster_pop_monster_pop_script.slot_all_chk();
    }

    /// <summary>
    /// Same slot recheck as slot_all_set, run after a 0.3 s delay.
    /// </summary>
    IEnumerator slot_all_set_delay()
    {
        yield return new WaitForSeconds(0.3f);
        monster_pop_monster_pop_script.slot_all_chk();
    }

    /// <summary>
    /// Runs once per second for the object's lifetime. Time spent on the ad screen advances two
    /// counters; any other state resets both, so only one continuous stretch counts. Every 3600 s
    /// it saves the game. Every 600 s it stops monster attacks, waits 1 s and restarts them if
    /// nothing else has.
    /// </summary>
    IEnumerator all_act_speed_modify()
    {
        all_act_speed_modify_count = 0;
        auto_save_count = 0;
        while (true)
        {
            // While on the ad screen the idle time keeps counting; leaving the ad screen sets both
            // counts back to 0.
            if (game_state == "wait_ad")
            {
                all_act_speed_modify_count = all_act_speed_modify_count + 1;
                auto_save_count = auto_save_count + 1;
            }
            else
            {
                all_act_speed_modify_count = 0;
                auto_save_count = 0;
            }

            // An hour of uninterrupted ad screen triggers a save.
            if(auto_save_count >= 3600)
            {
                auto_save_count = 0;
                save_game();
            }

            // The one-second pause between the stop and the restart check adds to the loop's own
            // one-second wait.
            if (all_act_speed_modify_count >= 600)
            {
                
                print("!!!!!!!!!!!!!!!!!!! all_act_speed_modify");
                monster_attack_act_bool = false;
                yield return new WaitForSeconds(1);
                all_act_speed_modify_count = 0;
                if (monster_attack_act_bool == false)
                {
                    monster_atk_start_set_singlton();
                }

                
            }

            yield return new WaitForSeconds(1);
        }
    }

    // 몬스터 버튼 경고
    public void monster_menu_alert_view()
    {
        // Shows the alert icon on the monster menu and records that it is visible.
        monster_menu_alert_view_bool = true;
        monster_menu_alert_icon.SetActive(true);
    }

    /// <summary>
    /// Hides the alert icon and clears the flag.
    /// </summary>
    public void monster_menu_alert_hide()
    {
        monster_menu_alert_view_bool = false;
        monster_menu_alert_icon.SetActive(false);
    }

}
