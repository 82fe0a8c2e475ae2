/*
 * Runs a bar of eight active skills in three separate game modes (main, map invasion and pvp), and
 * each mode keeps its own ready flags, cooldown counters, radial fill images and countdown texts.
 * skill_pos_main_set, skill_pos_invasion_set and skill_pos_pvp_set read a five-character slot
 * string, move every icon offscreen, place each chosen skill at one of five x positions, and
 * enable only that mode's UI set. skill_click checks game_state and the mode's ready flag, then
 * starts coroutines. An instant skill plays its effects and starts a fill drain plus a
 * whole-second countdown. A buff skill first counts down its active time in 0.1 second steps and
 * only then starts that same cooldown pair. Each cooldown is the base time cut by the artifact
 * bonus percentage, and public static flags such as skill_3_act_bool and skill_7_stop_bool expose
 * buff state to other classes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class skill_script : MonoBehaviour
{
    /// <summary>
    /// Only skill 5 uses this reference: when a skill-5 buff ends, its coroutines wait one second
    /// and then call monster_atk_start_set on it.
    /// </summary>
    public monster_script monster_set_monster_script;
    /// <summary>
    /// Only the pvp branch of skill_click uses this: it passes a keyword for the skill just used
    /// (bolt, fire, cri, speed, power, ice or poison) to skill_pvp_act.
    /// </summary>
    public pvp_script canvas_pvp_pop_pvp_script;
    /// <summary>
    /// The main and map versions of skills 1, 2, 7 and 8 start their damage coroutines on this
    /// object through StartCoroutine, so those coroutines run on this skill_script and stop when it
    /// is disabled.
    /// </summary>
    public damage_num_script damage_num_damage_num_script;

    /// <summary>
    /// Main-mode cooldown overlays. The ani coroutines set fillAmount to 1 on use and lower it by
    /// deltaTime divided by the integer cooldown each frame, so the overlay empties in about that
    /// many seconds.
    /// </summary>
    public Image skill_1_Image;
    public Image skill_2_Image;
    public Image skill_3_Image;
    public Image skill_4_Image;
    public Image skill_5_Image;
    public Image skill_6_Image;
    public Image skill_7_Image;
    public Image skill_8_Image;

    /// <summary>
    /// Map-mode overlays, drained the same way as the main set. skill_pos_invasion_set enables
    /// them, and skill_pos_main_set and skill_pos_pvp_set disable them.
    /// </summary>
    public Image skill_1_Image_map;
    public Image skill_2_Image_map;
    public Image skill_3_Image_map;
    public Image skill_4_Image_map;
    public Image skill_5_Image_map;
    public Image skill_6_Image_map;
    public Image skill_7_Image_map;
    public Image skill_8_Image_map;

    /// <summary>
    /// Pvp-mode overlays. There is no skill 4 entry here, and the pvp branch of skill_click has no
    /// case for 4.
    /// </summary>
    public Image skill_1_Image_pvp;
    public Image skill_2_Image_pvp;
    public Image skill_3_Image_pvp;
    public Image skill_5_Image_pvp;
    public Image skill_6_Image_pvp;
    public Image skill_7_Image_pvp;
    public Image skill_8_Image_pvp;

    /// <summary>
    /// Each skill has a countdown Text showing the remaining whole seconds, a private ready flag
    /// that skill_click requires to be true, and a public static base cooldown in seconds that
    /// Start sets.
    /// </summary>
    public Text skill_1_text;
    /// <summary>
    /// The text coroutine sets this to false on every tick and back to true once its counter
    /// reaches zero. The buff skills also clear it directly when they are cast.
    /// </summary>
    bool skill_1_ready_bool;
    /// <summary>
    /// The skill-1 coroutines for main, map and pvp all compute their effective cooldown from this
    /// base value.
    /// </summary>
    public static int skill_1_cool_time;

    public Text skill_2_text;
    bool skill_2_ready_bool;
    public static int skill_2_cool_time;

    public Text skill_3_text;
    bool skill_3_ready_bool;
    public static int skill_3_cool_time;

    public Text skill_4_text;
    bool skill_4_ready_bool;
    public static int skill_4_cool_time;

    public Text skill_5_text;
    bool skill_5_ready_bool;
    public static int skill_5_cool_time;

    public Text skill_6_text;
    bool skill_6_ready_bool;
    public static int skill_6_cool_time;

    public Text skill_7_text;
    bool skill_7_ready_bool;
    public static int skill_7_cool_time;

    public Text skill_8_text;
    bool skill_8_ready_bool;
    public static int skill_8_cool_time;

    //map

    public Text skill_1_text_map;
    /// <summary>
    /// skill_click's map branch and the _map coroutines read and write this flag. Start sets it to
    /// true, so the skill can be used on first entry.
    /// </summary>
    bool skill_1_ready_bool_map;
    public static int skill_1_cool_time_map;

    public Text skill_2_text_map;
    bool skill_2_ready_bool_map;
    public static int skill_2_cool_time_map;

    public Text skill_3_text_map;
    bool skill_3_ready_bool_map;
    public static int skill_3_cool_time_map;

    public Text skill_4_text_map;
    bool skill_4_ready_bool_map;
    public static int skill_4_cool_time_map;

    public Text skill_5_text_map;
    bool skill_5_ready_bool_map;
    public static int skill_5_cool_time_map;

    public Text skill_6_text_map;
    bool skill_6_ready_bool_map;
    public static int skill_6_cool_time_map;

    public Text skill_7_text_map;
    bool skill_7_ready_bool_map;
    public static int skill_7_cool_time_map;

    public Text skill_8_text_map;
    bool skill_8_ready_bool_map;
    public static int skill_8_cool_time_map;

    //pvp

    public Text skill_1_text_pvp;
    bool skill_1_ready_bool_pvp;
    public static int skill_1_cool_time_pvp;

    public Text skill_2_text_pvp;
    bool skill_2_ready_bool_pvp;
    public static int skill_2_cool_time_pvp;

    public Text skill_3_text_pvp;
    bool skill_3_ready_bool_pvp;
    public static int skill_3_cool_time_pvp;

    public Text skill_5_text_pvp;
    bool skill_5_ready_bool_pvp;
    public static int skill_5_cool_time_pvp;

    public Text skill_6_text_pvp;
    bool skill_6_ready_bool_pvp;
    public static int skill_6_cool_time_pvp;

    public Text skill_7_text_pvp;
    bool skill_7_ready_bool_pvp;
    public static int skill_7_cool_time_pvp;

    public Text skill_8_text_pvp;
    bool skill_8_ready_bool_pvp;
    public static int skill_8_cool_time_pvp;

    /// <summary>
    /// While the buff runs, this Text shows the remaining active time with one decimal. It is
    /// emptied when the buff ends.
    /// </summary>
    public Text skill_3_act_text;  //버프 지속 시전 중 텍스트
    /// <summary>
    /// True only while the main skill-3 buff is active. skill_3_rotation_corou polls it every frame
    /// and hides its ring once it turns false.
    /// </summary>
    public static bool skill_3_act_bool;

    public Text skill_4_act_text;  //버프 지속 시전 중 텍스트
    /// <summary>
    /// Set to true at the start of the main skill-4 buff and to false when its active time runs
    /// out. skill_4_rotation_corou stops as soon as it sees false.
    /// </summary>
    public static bool skill_4_act_bool;

    public Text skill_5_act_text;  //버프 지속 시전 중 텍스트
    /// <summary>
    /// True during the main skill-5 speed buff. The slot monster speeds stay raised for exactly
    /// this period.
    /// </summary>
    public static bool skill_5_act_bool;

    public Text skill_6_act_text;  //버프 지속 시전 중 텍스트
    /// <summary>
    /// True during the main skill-6 buff. It is switched before each of the two slot_all_set calls
    /// in skill_6_text_act_ani, and skill_act_reset also clears it.
    /// </summary>
    public static bool skill_6_act_bool;

    /// <summary>
    /// The three skill_pos set methods make this true when the active slot string contains the
    /// character 9 and false otherwise. No cooldown coroutine here touches it.
    /// </summary>
    public static bool skill_9_act_bool;

    /// <summary>
    /// Set in the same way as skill_9_act_bool, but keyed on the character a, which
    /// select_skill_chk maps to skill_10_obj.
    /// </summary>
    public static bool skill_10_act_bool;

    //map

    public Text skill_3_act_text_map;  //버프 지속 시전 중 텍스트
    public static bool skill_3_act_bool_map;

    public Text skill_4_act_text_map;  //버프 지속 시전 중 텍스트
    public static bool skill_4_act_bool_map;

    public Text skill_5_act_text_map;  //버프 지속 시전 중 텍스트
    public static bool skill_5_act_bool_map;

    public Text skill_6_act_text_map;  //버프 지속 시전 중 텍스트
    public static bool skill_6_act_bool_map;

    //pvp

    public Text skill_3_act_text_pvp;  //버프 지속 시전 중 텍스트
    public static bool skill_3_act_bool_pvp;

    public Text skill_5_act_text_pvp;  //버프 지속 시전 중 텍스트
    public static bool skill_5_act_bool_pvp;

    public Text skill_6_act_text_pvp;  //버프 지속 시전 중 텍스트
    public static bool skill_6_act_bool_pvp;

    /// <summary>
    /// Rings that spin while a buff is active. Start makes skills 3 to 6 transparent, and each
    /// rotation coroutine turns its ring opaque on cast and transparent again when the buff flag
    /// drops. Rings 9 and 10 spin from Start onward.
    /// </summary>
    public Image skill_3_rotation;
    public Image skill_4_rotation;
    public Image skill_5_rotation;
    public Image skill_6_rotation;
    public Image skill_9_rotation;
    public Image skill_10_rotation;

    /// <summary>
    /// These map-mode rings are driven by the _map rotation coroutines and the _act_bool_map flags.
    /// </summary>
    public Image skill_3_rotation_map;
    public Image skill_4_rotation_map;
    public Image skill_5_rotation_map;
    public Image skill_6_rotation_map;

    /// <summary>
    /// These pvp rings are driven by the _pvp rotation coroutines.
    /// </summary>
    public Image skill_3_rotation_pvp;
    public Image skill_5_rotation_pvp;

    public Image skill_6_rotation_pvp;

    /// <summary>
    /// Icon containers for skills 1 to 10. The layout methods move them along local x, and x =
    /// -1000 is the parked, offscreen position.
    /// </summary>
    public GameObject skill_1_obj;
    public GameObject skill_2_obj;
    public GameObject skill_3_obj;
    public GameObject skill_4_obj;
    public GameObject skill_5_obj;
    public GameObject skill_6_obj;
    public GameObject skill_7_obj;
    public GameObject skill_8_obj;
    public GameObject skill_9_obj;
    public GameObject skill_10_obj;
    /// <summary>
    /// Shown in invasion and pvp layouts and hidden in the main layout.
    /// </summary>
    public GameObject skill_gold_lock_obj;

    /// <summary>
    /// Amount added to every slot's monster speed during a skill-5 buff. Start sets it to 1.25, and
    /// because it is public static, other code may change it.
    /// </summary>
    public static float skill_5_speed_up_speed;

    /// <summary>
    /// select_skill_num holds one slot character from the slot string. select_skill_chk turns it
    /// into the matching object in select_skill_obj, which the layout methods then reposition.
    /// </summary>
    string select_skill_num;
    GameObject select_skill_obj;

    /// <summary>
    /// Puts every skill into the ready state, clears all texts, hides the buff rings and starts the
    /// endless spin for rings 9 and 10. The base cooldowns are set only here.
    /// </summary>
    void Start()
    {
        // Example: a slot at speed 1.0 goes to 2.25 during the buff. A slot at 1.5 would reach
        // 2.75 but is clamped to 2.5.
        skill_5_speed_up_speed = 1.25f;

        // Ready flags start true so that the first click in any mode is accepted. Skills without a
        // countdown text showing are the usable ones.
        skill_1_ready_bool = true;
        skill_1_ready_bool_map = true;
        // Base cooldowns in seconds for skills 1 to 8 are 7, 20, 60, 70, 90, 60, 40 and 30. Buff
        // skills start this cooldown only after their active time ends.
        skill_1_cool_time = 7;
        skill_1_text.text = string.Empty;
        skill_1_text_map.text = string.Empty;

        skill_2_ready_bool = true;
        skill_2_ready_bool_map = true;
        skill_2_cool_time = 20;
        skill_2_text.text = string.Empty;
        skill_2_text_map.text = string.Empty;

        skill_3_ready_bool = true;
        skill_3_ready_bool_map = true;
        skill_3_cool_time = 60;
        skill_3_text.text = string.Empty;
        skill_3_text_map.text = string.Empty;

        skill_4_ready_bool = true;
        skill_4_ready_bool_map = true;
        skill_4_cool_time = 70;
        skill_4_text.text = string.Empty;
        skill_4_text_map.text = string.Empty;

        skill_5_ready_bool = true;
        skill_5_ready_bool_map = true;
        skill_5_cool_time = 90;
        skill_5_text.text = string.Empty;
        skill_5_text_map.text = string.Empty;

        skill_6_ready_bool = true;
        skill_6_ready_bool_map = true;
        skill_6_cool_time = 60;
        skill_6_text.text = string.Empty;
        skill_6_text_map.text = string.Empty;

        skill_7_ready_bool = true;
        skill_7_ready_bool_map = true;
        skill_7_cool_time = 40;
        skill_7_text.text = string.Empty;
        skill_7_text_map.text = string.Empty;

        skill_8_ready_bool = true;
        skill_8_ready_bool_map = true;
        skill_8_cool_time = 30;
        skill_8_text.text = string.Empty;
        skill_8_text_map.text = string.Empty;

        // Pvp only needs its flags and texts reset here, since the pvp coroutines take their
        // cooldown from the main cool_time fields.
        skill_1_ready_bool_pvp = true;
        skill_1_text_pvp.text = string.Empty;

        skill_2_ready_bool_pvp = true;
        skill_2_text_pvp.text = string.Empty;

        skill_3_ready_bool_pvp = true;
        skill_3_text_pvp.text = string.Empty;

        skill_5_ready_bool_pvp = true;
        skill_5_text_pvp.text = string.Empty;

        skill_6_ready_bool_pvp = true;
        skill_6_text_pvp.text = string.Empty;

        skill_7_ready_bool_pvp = true;
        skill_7_text_pvp.text = string.Empty;

        skill_8_ready_bool_pvp = true;
        skill_8_text_pvp.text = string.Empty;

        // All buff flags start false, so no rotation coroutine is running and no speed or slot
        // change is in effect at launch.
        skill_3_act_bool = false;
        skill_3_act_text.text = string.Empty;

        skill_4_act_bool = false;
        skill_4_act_text.text = string.Empty;

        skill_5_act_bool = false;
        skill_5_act_text.text = string.Empty;

        skill_6_act_bool = false;
        skill_6_act_text.text = string.Empty;

        skill_3_act_bool_map = false;
        skill_3_act_text_map.text = string.Empty;

        skill_4_act_bool_map = false;
        skill_4_act_text_map.text = string.Empty;

        skill_5_act_bool_map = false;
        skill_5_act_text_map.text = string.Empty;

        skill_6_act_bool_map = false;
        skill_6_act_text_map.text = string.Empty;

        skill_3_act_bool_pvp = false;
        skill_3_act_text_pvp.text = string.Empty;

        skill_5_act_bool_pvp = false;
        skill_5_act_text_pvp.text = string.Empty;

        skill_6_act_bool_pvp = false;
        skill_6_act_text_pvp.text = string.Empty;

        // Only alpha is set to 0, keeping each ring's own RGB. The rotation coroutines later set
        // alpha back to 1 and again to 0.
        skill_3_rotation.color = new Color(skill_3_rotation.color.r, skill_3_rotation.color.g, skill_3_rotation.color.b, 0);
        skill_4_rotation.color = new Color(skill_4_rotation.color.r, skill_4_rotation.color.g, skill_4_rotation.color.b, 0);
        skill_5_rotation.color = new Color(skill_5_rotation.color.r, skill_5_rotation.color.g, skill_5_rotation.color.b, 0);
        skill_6_rotation.color = new Color(skill_6_rotation.color.r, skill_6_rotation.color.g, skill_6_rotation.color.b, 0);

        skill_3_rotation_map.color = new Color(skill_3_rotation_map.color.r, skill_3_rotation_map.color.g, skill_3_rotation_map.color.b, 0);
        skill_4_rotation_map.color = new Color(skill_4_rotation_map.color.r, skill_4_rotation_map.color.g, skill_4_rotation_map.color.b, 0);
        skill_5_rotation_map.color = new Color(skill_5_rotation_map.color.r, skill_5_rotation_map.color.g, skill_5_rotation_map.color.b, 0);
        skill_6_rotation_map.color = new Color(skill_6_rotation_map.color.r, skill_6_rotation_map.color.g, skill_6_rotation_map.color.b, 0);

        skill_3_rotation_pvp.color = new Color(skill_3_rotation_pvp.color.r, skill_3_rotation_pvp.color.g, skill_3_rotation_pvp.color.b, 0);
        skill_5_rotation_pvp.color = new Color(skill_5_rotation_pvp.color.r, skill_5_rotation_pvp.color.g, skill_5_rotation_pvp.color.b, 0);
        skill_6_rotation_pvp.color = new Color(skill_6_rotation_pvp.color.r, skill_6_rotation_pvp.color.g, skill_6_rotation_pvp.color.b, 0);

        // The coroutine runs on this MonoBehaviour, so it keeps going until the object is disabled
        // or destroyed.
        StartCoroutine(skill_9_10_rotate());
    }

    /// <summary>
    /// Each frame, both rings turn by -1.5 degrees around z (clockwise seen from the front). The
    /// speed therefore follows frame rate: at 60 fps that is 90 degrees per second.
    /// </summary>
    IEnumerator skill_9_10_rotate()
    {
        while (true)
        {
            skill_9_rotation.transform.Rotate(0, 0, -1.5f);
            skill_10_rotation.transform.Rotate(0, 0, -1.5f);
            yield return null;
        }
    }

    /// <summary>
    /// Builds the main-mode layout from the saved slot string. It hides all icons, places the
    /// chosen ones, sets the skill 9 and 10 flags, and enables only the main UI set.
    /// </summary>
    public void skill_pos_main_set()
    {
        skill_gold_lock_obj.SetActive(false);

        // PlayerPrefs.GetString returns an empty string when the key is missing. That case is
        // replaced by 00000, so all five slots count as empty. A stored string shorter than five
        // characters would make a later Substring throw.
        game_manager_script.skill_set_main = PlayerPrefs.GetString("SKILL_SET_MAIN");
        if (game_manager_script.skill_set_main == string.Empty)
        {
            game_manager_script.skill_set_main = "00000";
        }

        // Every icon goes offscreen first, so any skill not named in the string stays hidden after
        // the five placements below.
        skill_icon_hide();

        // Each character is one slot, and 0 means empty. The slot x positions are -72, -36, 0, 36
        // and 72. Example: 30a00 places skill 3 at -72 and skill 10 at 0.
        if (game_manager_script.skill_set_main.Substring(0, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_main.Substring(0, 1);
            // A character that select_skill_chk does not recognise leaves select_skill_obj as it
            // was. In that case the object from the previous slot, or from an earlier call, is
            // moved instead.
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(-72f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        // Slot two places its skill at x = -36. A skill named twice ends up at its later slot's
        // position.
        if (game_manager_script.skill_set_main.Substring(1, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_main.Substring(1, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(-36f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        // Slot three is the centre position, x = 0.
        if (game_manager_script.skill_set_main.Substring(2, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_main.Substring(2, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(0, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        // Slot four places its skill at x = 36.
        if (game_manager_script.skill_set_main.Substring(3, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_main.Substring(3, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(36f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        // Slot five is the rightmost position, x = 72.
        if (game_manager_script.skill_set_main.Substring(4, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_main.Substring(4, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(72f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        // The check looks anywhere in the five characters, so the flag is set no matter which slot
        // holds the 9.
        if (game_manager_script.skill_set_main.Contains("9"))
        {
            skill_9_act_bool = true;
        }
        else
        {
            skill_9_act_bool = false;
        }
        // The character a stands for the tenth skill, matching the a case in select_skill_chk.
        if (game_manager_script.skill_set_main.Contains("a"))
        {
            skill_10_act_bool = true;
        }
        else
        {
            skill_10_act_bool = false;
        }


        // Enabled Image and Text components make the main set visible. The map and pvp sets below
        // are disabled, but their coroutines still write to them.
        skill_1_text.enabled = true;
        skill_1_Image.enabled = true;
        skill_2_text.enabled = true;
        skill_2_Image.enabled = true;
        skill_3_text.enabled = true;
        skill_3_Image.enabled = true;
        skill_3_act_text.enabled = true;
        skill_3_rotation.enabled = true;
        skill_4_text.enabled = true;
        skill_4_Image.enabled = true;
        skill_4_act_text.enabled = true;
        skill_4_rotation.enabled = true;
        skill_5_text.enabled = true;
        skill_5_Image.enabled = true;
        skill_5_act_text.enabled = true;
        skill_5_rotation.enabled = true;
        skill_6_text.enabled = true;
        skill_6_Image.enabled = true;
        skill_6_act_text.enabled = true;
        skill_6_rotation.enabled = true;
        skill_7_text.enabled = true;
        skill_7_Image.enabled = true;
        skill_8_text.enabled = true;
        skill_8_Image.enabled = true;

        skill_1_text_map.enabled = false;
        skill_1_Image_map.enabled = false;
        skill_2_text_map.enabled = false;
        skill_2_Image_map.enabled = false;
        skill_3_text_map.enabled = false;
        skill_3_Image_map.enabled = false;
        skill_3_act_text_map.enabled = false;
        skill_3_rotation_map.enabled = false;
        skill_4_text_map.enabled = false;
        skill_4_Image_map.enabled = false;
        skill_4_act_text_map.enabled = false;
        skill_4_rotation_map.enabled = false;
        skill_5_text_map.enabled = false;
        skill_5_Image_map.enabled = false;
        skill_5_act_text_map.enabled = false;
        skill_5_rotation_map.enabled = false;
        skill_6_text_map.enabled = false;
        skill_6_Image_map.enabled = false;
        skill_6_act_text_map.enabled = false;
        skill_6_rotation_map.enabled = false;
        skill_7_text_map.enabled = false;
        skill_7_Image_map.enabled = false;
        skill_8_text_map.enabled = false;
        skill_8_Image_map.enabled = false;

        skill_1_text_pvp.enabled = false;
        skill_1_Image_pvp.enabled = false;
        skill_2_text_pvp.enabled = false;
        skill_2_Image_pvp.enabled = false;
        skill_3_text_pvp.enabled = false;
        skill_3_Image_pvp.enabled = false;
        skill_3_act_text_pvp.enabled = false;
        skill_3_rotation_pvp.enabled = false;
        skill_5_text_pvp.enabled = false;
        skill_5_Image_pvp.enabled = false;
        skill_5_act_text_pvp.enabled = false;
        skill_5_rotation_pvp.enabled = false;
        skill_6_text_pvp.enabled = false;
        skill_6_Image_pvp.enabled = false;
        skill_6_act_text_pvp.enabled = false;
        skill_6_rotation_pvp.enabled = false;
        skill_7_text_pvp.enabled = false;
        skill_7_Image_pvp.enabled = false;
        skill_8_text_pvp.enabled = false;
        skill_8_Image_pvp.enabled = false;
    }

    /// <summary>
    /// Builds the invasion layout from game_manager_script.skill_set_map. Unlike the main setup, it
    /// does not read PlayerPrefs or fall back to 00000, so that string must already hold at least
    /// five characters.
    /// </summary>
    public void skill_pos_invasion_set()
    {
        // Shown here and in the pvp layout, and hidden in the main layout.
        skill_gold_lock_obj.SetActive(true);

        // Same hide-then-place pass as the main layout, so icons left over from the previous mode
        // do not stay visible.
        skill_icon_hide();

        // The slot parsing and x positions match skill_pos_main_set, but the characters come from
        // the map slot string.
        if (game_manager_script.skill_set_map.Substring(0, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_map.Substring(0, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(-72f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        if (game_manager_script.skill_set_map.Substring(1, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_map.Substring(1, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(-36f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        if (game_manager_script.skill_set_map.Substring(2, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_map.Substring(2, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(0, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        if (game_manager_script.skill_set_map.Substring(3, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_map.Substring(3, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(36f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        if (game_manager_script.skill_set_map.Substring(4, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_map.Substring(4, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(72f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        // Skill 9 and 10 flags are taken from the map string whenever this layout is applied.
        if (game_manager_script.skill_set_map.Contains("9"))
        {
            skill_9_act_bool = true;
        }
        else
        {
            skill_9_act_bool = false;
        }
        if (game_manager_script.skill_set_map.Contains("a"))
        {
            skill_10_act_bool = true;
        }
        else
        {
            skill_10_act_bool = false;
        }

        // The main-mode skill visuals are turned off while invasion is shown.
        skill_1_text.enabled = false;
        skill_1_Image.enabled = false;
        skill_2_text.enabled = false;
        skill_2_Image.enabled = false;
        skill_3_text.enabled = false;
        skill_3_Image.enabled = false;
        skill_3_act_text.enabled = false;
        skill_3_rotation.enabled = false;
        skill_4_text.enabled = false;
        skill_4_Image.enabled = false;
        skill_4_act_text.enabled = false;
        skill_4_rotation.enabled = false;
        skill_5_text.enabled = false;
        skill_5_Image.enabled = false;
        skill_5_act_text.enabled = false;
        skill_5_rotation.enabled = false;
        skill_6_text.enabled = false;
        skill_6_Image.enabled = false;
        skill_6_act_text.enabled = false;
        skill_6_rotation.enabled = false;
        skill_7_text.enabled = false;
        skill_7_Image.enabled = false;
        skill_8_text.enabled = false;
        skill_8_Image.enabled = false;

        // The whole map set is enabled: overlays, countdown texts, buff texts and rings.
        skill_1_text_map.enabled = true;
        skill_1_Image_map.enabled = true;
        skill_2_text_map.enabled = true;
        skill_2_Image_map.enabled = true;
        skill_3_text_map.enabled = true;
        skill_3_Image_map.enabled = true;
        skill_3_act_text_map.enabled = true;
        skill_3_rotation_map.enabled = true;
        skill_4_text_map.enabled = true;
        skill_4_Image_map.enabled = true;
        skill_4_act_text_map.enabled = true;
        skill_4_rotation_map.enabled = true;
        skill_5_text_map.enabled = true;
        skill_5_Image_map.enabled = true;
        skill_5_act_text_map.enabled = true;
        skill_5_rotation_map.enabled = true;
        skill_6_text_map.enabled = true;
        skill_6_Image_map.enabled = true;
        skill_6_act_text_map.enabled = true;
        skill_6_rotation_map.enabled = true;
        skill_7_text_map.enabled = true;
        skill_7_Image_map.enabled = true;
        skill_8_text_map.enabled = true;
        skill_8_Image_map.enabled = true;

        // In this layout the pvp texts stay enabled, while the pvp images and rings are disabled.
        skill_1_text_pvp.enabled = true;
        skill_1_Image_pvp.enabled = false;
        skill_2_text_pvp.enabled = true;
        skill_2_Image_pvp.enabled = false;
        skill_3_text_pvp.enabled = true;
        skill_3_Image_pvp.enabled = false;
        skill_3_act_text_pvp.enabled = true;
        skill_3_rotation_pvp.enabled = false;
        skill_5_text_pvp.enabled = true;
        skill_5_Image_pvp.enabled = false;
        skill_5_act_text_pvp.enabled = true;
        skill_5_rotation_pvp.enabled = false;
        skill_6_text_pvp.enabled = true;
        skill_6_Image_pvp.enabled = false;
        skill_6_act_text_pvp.enabled = true;
        skill_6_rotation_pvp.enabled = false;
        skill_7_text_pvp.enabled = true;
        skill_7_Image_pvp.enabled = false;
        skill_8_text_pvp.enabled = true;
        skill_8_Image_pvp.enabled = false;
    }

    /// <summary>
    /// Builds the pvp layout from game_manager_script.skill_set_pvp. Like the invasion layout, it
    /// does no PlayerPrefs read or empty-string fallback.
    /// </summary>
    public void skill_pos_pvp_set()
    {
        skill_gold_lock_obj.SetActive(true);

        skill_icon_hide();

        // The slot parsing and x positions are the same as in the other two layout methods.
        if (game_manager_script.skill_set_pvp.Substring(0, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_pvp.Substring(0, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(-72f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        if (game_manager_script.skill_set_pvp.Substring(1, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_pvp.Substring(1, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(-36f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        if (game_manager_script.skill_set_pvp.Substring(2, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_pvp.Substring(2, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(0, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        if (game_manager_script.skill_set_pvp.Substring(3, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_pvp.Substring(3, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(36f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }

        if (game_manager_script.skill_set_pvp.Substring(4, 1) != "0")
        {
            select_skill_num = game_manager_script.skill_set_pvp.Substring(4, 1);
            select_skill_chk();
            select_skill_obj.transform.localPosition = new Vector3(72f, select_skill_obj.transform.localPosition.y, select_skill_obj.transform.localPosition.z);
        }


        // The skill 9 and 10 flags now follow the pvp slot string.
        if (game_manager_script.skill_set_pvp.Contains("9"))
        {
            skill_9_act_bool = true;
        }
        else
        {
            skill_9_act_bool = false;
        }
        if (game_manager_script.skill_set_pvp.Contains("a"))
        {
            skill_10_act_bool = true;
        }
        else
        {
            skill_10_act_bool = false;
        }

        // All main-mode skill visuals are hidden.
        skill_1_text.enabled = false;
        skill_1_Image.enabled = false;
        skill_2_text.enabled = false;
        skill_2_Image.enabled = false;
        skill_3_text.enabled = false;
        skill_3_Image.enabled = false;
        skill_3_act_text.enabled = false;
        skill_3_rotation.enabled = false;
        skill_4_text.enabled = false;
        skill_4_Image.enabled = false;
        skill_4_act_text.enabled = false;
        skill_4_rotation.enabled = false;
        skill_5_text.enabled = false;
        skill_5_Image.enabled = false;
        skill_5_act_text.enabled = false;
        skill_5_rotation.enabled = false;
        skill_6_text.enabled = false;
        skill_6_Image.enabled = false;
        skill_6_act_text.enabled = false;
        skill_6_rotation.enabled = false;
        skill_7_text.enabled = false;
        skill_7_Image.enabled = false;
        skill_8_text.enabled = false;
        skill_8_Image.enabled = false;

        // The map texts and buff texts stay enabled, but the map overlays and rings are disabled.
        skill_1_text_map.enabled = true;
        skill_1_Image_map.enabled = false;
        skill_2_text_map.enabled = true;
        skill_2_Image_map.enabled = false;
        skill_3_text_map.enabled = true;
        skill_3_Image_map.enabled = false;
        skill_3_act_text_map.enabled = true;
        skill_3_rotation_map.enabled = false;
        skill_4_text_map.enabled = true;
        skill_4_Image_map.enabled = false;
        skill_4_act_text_map.enabled = true;
        skill_4_rotation_map.enabled = false;
        skill_5_text_map.enabled = true;
        skill_5_Image_map.enabled = false;
        skill_5_act_text_map.enabled = true;
        skill_5_rotation_map.enabled = false;
        skill_6_text_map.enabled = true;
        skill_6_Image_map.enabled = false;
        skill_6_act_text_map.enabled = true;
        skill_6_rotation_map.enabled = false;
        skill_7_text_map.enabled = true;
        skill_7_Image_map.enabled = false;
        skill_8_text_map.enabled = true;
        skill_8_Image_map.enabled = false;

        // The whole pvp set is enabled. Skill 4 has no pvp visuals.
        skill_1_text_pvp.enabled = true;
        skill_1_Image_pvp.enabled = true;
        skill_2_text_pvp.enabled = true;
        skill_2_Image_pvp.enabled = true;
        skill_3_text_pvp.enabled = true;
        skill_3_Image_pvp.enabled = true;
        skill_3_act_text_pvp.enabled = true;
        skill_3_rotation_pvp.enabled = true;
        skill_5_text_pvp.enabled = true;
        skill_5_Image_pvp.enabled = true;
        skill_5_act_text_pvp.enabled = true;
        skill_5_rotation_pvp.enabled = true;
        skill_6_text_pvp.enabled = true;
        skill_6_Image_pvp.enabled = true;
        skill_6_act_text_pvp.enabled = true;
        skill_6_rotation_pvp.enabled = true;
        skill_7_text_pvp.enabled = true;
        skill_7_Image_pvp.enabled = true;
        skill_8_text_pvp.enabled = true;
        skill_8_Image_pvp.enabled = true;
    }

    /// <summary>
    /// Parks all ten skill objects at local x = -1000, keeping their y and z. Icons are hidden by
    /// moving them rather than by SetActive, so they stay active.
    /// </summary>
    void skill_icon_hide()
    {
        skill_1_obj.transform.localPosition = new Vector3(-1000f, skill_1_obj.transform.localPosition.y, skill_1_obj.transform.localPosition.z);
        skill_2_obj.transform.localPosition = new Vector3(-1000f, skill_2_obj.transform.localPosition.y, skill_2_obj.transform.localPosition.z);
        skill_3_obj.transform.localPosition = new Vector3(-1000f, skill_3_obj.transform.localPosition.y, skill_3_obj.transform.localPosition.z);
        skill_4_obj.transform.localPosition = new Vector3(-1000f, skill_4_obj.transform.localPosition.y, skill_4_obj.transform.localPosition.z);
        skill_5_obj.transform.localPosition = new Vector3(-1000f, skill_5_obj.transform.localPosition.y, skill_5_obj.transform.localPosition.z);
        skill_6_obj.transform.localPosition = new Vector3(-1000f, skill_6_obj.transform.localPosition.y, skill_6_obj.transform.localPosition.z);
        skill_7_obj.transform.localPosition = new Vector3(-1000f, skill_7_obj.transform.localPosition.y, skill_7_obj.transform.localPosition.z);
        skill_8_obj.transform.localPosition = new Vector3(-1000f, skill_8_obj.transform.localPosition.y, skill_8_obj.transform.localPosition.z);
        skill_9_obj.transform.localPosition = new Vector3(-1000f, skill_9_obj.transform.localPosition.y, skill_9_obj.transform.localPosition.z);
        skill_10_obj.transform.localPosition = new Vector3(-1000f, skill_10_obj.transform.localPosition.y, skill_10_obj.transform.localPosition.z);
    }

    /// <summary>
    /// Maps one slot character to its object: 1 to 9 give skill_1_obj to skill_9_obj, and a gives
    /// skill_10_obj. The checks are separate, but at most one of them can match a given string.
    /// </summary>
    void select_skill_chk()
    {
        if (select_skill_num == "1")
        {
            select_skill_obj = skill_1_obj;
        }
        if (select_skill_num == "2")
        {
            select_skill_obj = skill_2_obj;
        }
        if (select_skill_num == "3")
        {
            select_skill_obj = skill_3_obj;
        }
        if (select_skill_num == "4")
        {
            select_skill_obj = skill_4_obj;
        }
        if (select_skill_num == "5")
        {
            select_skill_obj = skill_5_obj;
        }
        if (select_skill_num == "6")
        {
            select_skill_obj = skill_6_obj;
        }
        if (select_skill_num == "7")
        {
            select_skill_obj = skill_7_obj;
        }
        if (select_skill_num == "8")
        {
            select_skill_obj = skill_8_obj;
        }
        if (select_skill_num == "9")
        {
            select_skill_obj = skill_9_obj;
        }
        if (select_skill_num == "a")
        {
            select_skill_obj = skill_10_obj;
        }
    }

    /// <summary>
    /// Runs the skill numbered num in the current mode, but only if that mode's ready flag is set.
    /// StartCoroutine runs a coroutine up to its first yield before returning, so the ready flag is
    /// already false when this method returns, and a repeat click is ignored.
    /// </summary>
    public void skill_click(int num)
    {
        // The three mode blocks are independent, and game_state decides which one runs. Any other
        // state does nothing.
        if (game_manager_script.game_state == "main")
        {
            // Skills 1, 2, 7 and 8 take effect at once. Skills 3 to 6 go through their text_act
            // coroutines, which run the active phase first.
            if (num == 1 && skill_1_ready_bool == true)
            {
                StartCoroutine(skill_1_ani());
            }
            if (num == 2 && skill_2_ready_bool == true)
            {
                StartCoroutine(skill_2_ani()); //20초에 폭발
            }
            if (num == 3 && skill_3_ready_bool == true)
            {
                StartCoroutine(skill_3_text_act_ani());
            }
            if (num == 4 && skill_4_ready_bool == true)
            {
                StartCoroutine(skill_4_text_act_ani());
            }
            if (num == 5 && skill_5_ready_bool == true)
            {
                StartCoroutine(skill_5_text_act_ani());
            }
            if (num == 6 && skill_6_ready_bool == true)
            {
                StartCoroutine(skill_6_text_act_ani());
            }
            if (num == 7 && skill_7_ready_bool == true)
            {
                StartCoroutine(skill_7_ani());
            }
            if (num == 8 && skill_8_ready_bool == true)
            {
                StartCoroutine(skill_8_ani());
            }
        }

        // Map clicks count only after invasion_start_bool is set. This branch handles numbers 1,
        // 2, 3, 5, 6, 7 and 8.
        if (game_manager_script.game_state == "map" && invasion_script.invasion_start_bool == true)
        {
            if (num == 1 && skill_1_ready_bool_map == true)
            {
                StartCoroutine(skill_1_ani_map());
            }
            if (num == 2 && skill_2_ready_bool_map == true)
            {
                StartCoroutine(skill_2_ani_map()); //20초에 폭발
            }
            if (num == 3 && skill_3_ready_bool_map == true)
            {
                StartCoroutine(skill_3_text_act_ani_map());
            }
            if (num == 5 && skill_5_ready_bool_map == true)
            {
                StartCoroutine(skill_5_text_act_ani_map());
            }
            if (num == 6 && skill_6_ready_bool_map == true)
            {
                StartCoroutine(skill_6_text_act_ani_map());
            }
            if (num == 7 && skill_7_ready_bool_map == true)
            {
                StartCoroutine(skill_7_ani_map());
            }
            if (num == 8 && skill_8_ready_bool_map == true)
            {
                StartCoroutine(skill_8_ani_map());
            }
        }

        // Pvp clicks need pvp_start_bool. Each case also tells the pvp popup script which skill
        // was used, since the pvp coroutines play no particle or damage effects of their own.
        if (game_manager_script.game_state == "pvp" && pvp_script.pvp_start_bool == true)
        {
            if (num == 1 && skill_1_ready_bool_pvp == true)
            {
                StartCoroutine(skill_1_ani_pvp());
                canvas_pvp_pop_pvp_script.skill_pvp_act("bolt");
            }
            if (num == 2 && skill_2_ready_bool_pvp == true)
            {
                StartCoroutine(skill_2_ani_pvp()); //20초에 폭발
                canvas_pvp_pop_pvp_script.skill_pvp_act("fire");
            }
            if (num == 3 && skill_3_ready_bool_pvp == true)
            {
                StartCoroutine(skill_3_text_act_ani_pvp());
                canvas_pvp_pop_pvp_script.skill_pvp_act("cri");
            }
            if (num == 5 && skill_5_ready_bool_pvp == true)
            {
                StartCoroutine(skill_5_text_act_ani_pvp());
                canvas_pvp_pop_pvp_script.skill_pvp_act("speed");
            }
            if (num == 6 && skill_6_ready_bool_pvp == true)
            {
                StartCoroutine(skill_6_text_act_ani_pvp());
                canvas_pvp_pop_pvp_script.skill_pvp_act("power");
            }
            if (num == 7 && skill_7_ready_bool_pvp == true)
            {
                StartCoroutine(skill_7_ani_pvp());
                canvas_pvp_pop_pvp_script.skill_pvp_act("ice");
            }
            if (num == 8 && skill_8_ready_bool_pvp == true)
            {
                StartCoroutine(skill_8_ani_pvp());
                canvas_pvp_pop_pvp_script.skill_pvp_act("poison");
            }
        }
    }

    /// <summary>
    /// Cuts short the main skill-5 cooldown. With fill at 0, the drain loop exits on its next
    /// frame. With the counter at 0, the countdown ends after its current one-second wait and sets
    /// the ready flag. If called during the active phase, zeroing the act counter ends the buff on
    /// the next 0.1 second tick, which then starts the full cooldown.
    /// </summary>
    public void skill_5_speed_reset()
    {
        skill_5_Image.fillAmount = 0;
        skill_5_coll_time_ing = 0;
        skill_5_act_coll_time_ing = 0;
    }

    /// <summary>
    /// Zeroes the fill and counters for every map and pvp skill, so their running coroutines end on
    /// their next check and the ready flags are restored. Buffs still in their active phase end
    /// early and then begin their cooldown. Main mode is untouched except that skill_6_act_bool is
    /// cleared.
    /// </summary>
    public void skill_act_reset()
    {
        skill_1_Image_map.fillAmount = 0;
        skill_1_coll_time_ing_map = 0;
        skill_1_Image_pvp.fillAmount = 0;
        skill_1_coll_time_ing_pvp = 0;
        skill_2_Image_map.fillAmount = 0;
        skill_2_coll_time_ing_map = 0;
        skill_2_Image_pvp.fillAmount = 0;
        skill_2_coll_time_ing_pvp = 0;
        skill_3_Image_map.fillAmount = 0;
        skill_3_coll_time_ing_map = 0;
        skill_3_act_coll_time_ing_map = 0;
        skill_3_Image_pvp.fillAmount = 0;
        skill_3_coll_time_ing_pvp = 0;
        skill_3_act_coll_time_ing_pvp = 0;
        skill_4_Image_map.fillAmount = 0;
        skill_4_coll_time_ing_map = 0;
        skill_4_act_coll_time_ing_map = 0;
        skill_5_Image_map.fillAmount = 0;
        skill_5_coll_time_ing_map = 0;
        skill_5_act_coll_time_ing_map = 0;
        skill_5_Image_pvp.fillAmount = 0;
        skill_5_coll_time_ing_pvp = 0;
        skill_5_act_coll_time_ing_pvp = 0;
        skill_6_Image_map.fillAmount = 0;
        skill_6_coll_time_ing_map = 0;
        skill_6_act_coll_time_ing_map = 0;
        skill_6_act_bool = false;
        skill_6_Image_pvp.fillAmount = 0;
        skill_6_coll_time_ing_pvp = 0;
        skill_6_act_coll_time_ing_pvp = 0;
        skill_7_Image_map.fillAmount = 0;
        skill_7_coll_time_ing_map = 0;
        skill_7_Image_pvp.fillAmount = 0;
        skill_7_coll_time_ing_pvp = 0;
        skill_8_Image_map.fillAmount = 0;
        skill_8_coll_time_ing_map = 0;
        skill_8_Image_pvp.fillAmount = 0;
        skill_8_coll_time_ing_pvp = 0;
    }

    /// <summary>
    /// Effective cooldown for skill 1, shared by the main, map and pvp coroutines. Each start
    /// overwrites it, and running drain loops read it every frame.
    /// </summary>
    float skill_1_coll_time_final;
    /// <summary>
    /// Order matters here: the effective cooldown is computed before the countdown starts, because
    /// skill_1_text_ani reads it at once. Example: base 7 with artifact bonus 10 gives 7 - 0.7 =
    /// 6.3, so the countdown and the drain both use 6 whole seconds.
    /// </summary>
    IEnumerator skill_1_ani()
    {
        skill_1_coll_time_final = skill_1_cool_time - skill_1_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        // This coroutine runs to its first wait right away, clearing skill_1_ready_bool before the
        // effects below play.
        StartCoroutine(skill_1_text_ani()); //텍스트 시간

        skill_1_Image.fillAmount = 1;

        effect_manager.effect_manager_singlton.skill_thunder_ParticleSystem.Play();

        sound_script.sound_singleton.thunder_sound_play();

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(1));

        // The damage coroutine comes from the damage_num script but is owned by this object, so
        // disabling this object stops it too.
        StartCoroutine(damage_num_damage_num_script.skill_thunder_damage_start());

        // Each frame the overlay loses deltaTime divided by the integer cooldown. With a cooldown
        // of 6, it takes about six seconds to go from 1 to 0. The loop ends once fill is 0, which
        // also happens if skill_act_reset or skill_5_speed_reset zero it.
        while (true)
        {
            if (skill_1_Image.fillAmount > 0)
            {
                skill_1_Image.fillAmount -= 1 * Time.deltaTime / (int)skill_1_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the main skill-1 cooldown. It is public to no one, so only this class
    /// changes it.
    /// </summary>
    int skill_1_coll_time_ing;
    /// <summary>
    /// Shows the counter, waits one second, then subtracts one. Example: from 6 it shows 6 down to
    /// 1 and sets ready about six seconds after the cast. An effective cooldown below 1 truncates
    /// to 0 and makes the skill ready immediately.
    /// </summary>
    IEnumerator skill_1_text_ani()
    {
        skill_1_coll_time_ing = (int)skill_1_coll_time_final;
        while (true)
        {
            if (skill_1_coll_time_ing <= 0)
            {
                skill_1_text.text = string.Empty;
                skill_1_ready_bool = true;
                break;
            }
            skill_1_ready_bool = false;
            skill_1_text.text = skill_1_coll_time_ing + string.Empty;
            yield return new WaitForSeconds(1);
            skill_1_coll_time_ing += -1;
        }
    }

    /// <summary>
    /// Map version of skill 1. It does the same as the main one but fills the map overlay, counts
    /// down the map text and clears the map ready flag, while sharing skill_1_coll_time_final.
    /// </summary>
    IEnumerator skill_1_ani_map()
    {
        skill_1_coll_time_final = skill_1_cool_time - skill_1_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_1_text_ani_map()); //텍스트 시간

        skill_1_Image_map.fillAmount = 1;

        effect_manager.effect_manager_singlton.skill_thunder_ParticleSystem.Play();

        sound_script.sound_singleton.thunder_sound_play();

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(1));

        StartCoroutine(damage_num_damage_num_script.skill_thunder_damage_start());

        while (true)
        {
            if (skill_1_Image_map.fillAmount > 0)
            {
                skill_1_Image_map.fillAmount -= 1 * Time.deltaTime / (int)skill_1_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the map skill-1 cooldown. skill_act_reset sets it to 0 to end the
    /// countdown.
    /// </summary>
    int skill_1_coll_time_ing_map;
    /// <summary>
    /// Works like skill_1_text_ani, but drives the map text and skill_1_ready_bool_map.
    /// </summary>
    IEnumerator skill_1_text_ani_map()
    {
        skill_1_coll_time_ing_map = (int)skill_1_coll_time_final;
        while (true)
        {
            if (skill_1_coll_time_ing_map <= 0)
            {
                skill_1_text_map.text = string.Empty;
                skill_1_ready_bool_map = true;
                break;
            }
            skill_1_ready_bool_map = false;
            skill_1_text_map.text = skill_1_coll_time_ing_map + string.Empty;
            yield return new WaitForSeconds(1);
            skill_1_coll_time_ing_map += -1;
        }
    }
    /// <summary>
    /// Pvp skill 1 plays only the thunder sound and camera shake. It has no particle or damage
    /// coroutine, and skill_click sends the bolt keyword to the pvp script separately.
    /// </summary>
    IEnumerator skill_1_ani_pvp()
    {
        skill_1_coll_time_final = skill_1_cool_time - skill_1_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_1_text_ani_pvp()); //텍스트 시간

        skill_1_Image_pvp.fillAmount = 1;

        sound_script.sound_singleton.thunder_sound_play();

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(1));

        while (true)
        {
            if (skill_1_Image_pvp.fillAmount > 0)
            {
                skill_1_Image_pvp.fillAmount -= 1 * Time.deltaTime / (int)skill_1_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the pvp skill-1 cooldown. skill_act_reset can zero it.
    /// </summary>
    int skill_1_coll_time_ing_pvp;
    /// <summary>
    /// Same one-second countdown as the other modes, writing the pvp text and
    /// skill_1_ready_bool_pvp.
    /// </summary>
    IEnumerator skill_1_text_ani_pvp()
    {
        skill_1_coll_time_ing_pvp = (int)skill_1_coll_time_final;
        while (true)
        {
            if (skill_1_coll_time_ing_pvp <= 0)
            {
                skill_1_text_pvp.text = string.Empty;
                skill_1_ready_bool_pvp = true;
                break;
            }
            skill_1_ready_bool_pvp = false;
            skill_1_text_pvp.text = skill_1_coll_time_ing_pvp + string.Empty;
            yield return new WaitForSeconds(1);
            skill_1_coll_time_ing_pvp += -1;
        }
    }


    /// <summary>
    /// Effective cooldown for skill 2, shared across all three modes. Example: base 20 with bonus
    /// 10 gives 18.
    /// </summary>
    float skill_2_coll_time_final;
    /// <summary>
    /// Skill 2 in main mode plays the fire particles, bomb_play(2), a stronger camera shake (2) and
    /// the fire damage coroutine. It then drains the overlay over the integer cooldown.
    /// </summary>
    IEnumerator skill_2_ani()
    {
        skill_2_coll_time_final = skill_2_cool_time - skill_2_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_2_text_ani()); //텍스트 시간

        skill_2_Image.fillAmount = 1;

        effect_manager.effect_manager_singlton.skill_fire_ParticleSystem.Play();

        sound_script.sound_singleton.bomb_play(2);

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(2));

        StartCoroutine(damage_num_damage_num_script.skill_fire_damage_start());

        while (true)
        {
            if (skill_2_Image.fillAmount > 0)
            {
                skill_2_Image.fillAmount -= 1 * Time.deltaTime / (int)skill_2_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the main skill-2 cooldown.
    /// </summary>
    int skill_2_coll_time_ing;
    /// <summary>
    /// Counts down once per second from the integer effective cooldown, holding skill_2_ready_bool
    /// false until it reaches zero.
    /// </summary>
    IEnumerator skill_2_text_ani()
    {
        skill_2_coll_time_ing = (int)skill_2_coll_time_final;
        while (true)
        {
            if (skill_2_coll_time_ing <= 0)
            {
                skill_2_text.text = string.Empty;
                skill_2_ready_bool = true;
                break;
            }
            skill_2_ready_bool = false;
            skill_2_text.text = skill_2_coll_time_ing + string.Empty;
            yield return new WaitForSeconds(1);
            skill_2_coll_time_ing += -1;
        }
    }

    /// <summary>
    /// Map skill 2 has the same effects and damage as main mode, applied to the map overlay and
    /// flags.
    /// </summary>
    IEnumerator skill_2_ani_map()
    {
        skill_2_coll_time_final = skill_2_cool_time - skill_2_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_2_text_ani_map()); //텍스트 시간

        skill_2_Image_map.fillAmount = 1;

        effect_manager.effect_manager_singlton.skill_fire_ParticleSystem.Play();

        sound_script.sound_singleton.bomb_play(2);

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(2));

        StartCoroutine(damage_num_damage_num_script.skill_fire_damage_start());

        while (true)
        {
            if (skill_2_Image_map.fillAmount > 0)
            {
                skill_2_Image_map.fillAmount -= 1 * Time.deltaTime / (int)skill_2_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the map skill-2 cooldown, zeroed by skill_act_reset.
    /// </summary>
    int skill_2_coll_time_ing_map;
    /// <summary>
    /// Map countdown for skill 2, which sets skill_2_ready_bool_map to true at zero.
    /// </summary>
    IEnumerator skill_2_text_ani_map()
    {
        skill_2_coll_time_ing_map = (int)skill_2_coll_time_final;
        while (true)
        {
            if (skill_2_coll_time_ing_map <= 0)
            {
                skill_2_text_map.text = string.Empty;
                skill_2_ready_bool_map = true;
                break;
            }
            skill_2_ready_bool_map = false;
            skill_2_text_map.text = skill_2_coll_time_ing_map + string.Empty;
            yield return new WaitForSeconds(1);
            skill_2_coll_time_ing_map += -1;
        }
    }

    /// <summary>
    /// Pvp skill 2 plays only sound and shake. The fire keyword goes to the pvp script from
    /// skill_click.
    /// </summary>
    IEnumerator skill_2_ani_pvp()
    {
        skill_2_coll_time_final = skill_2_cool_time - skill_2_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_2_text_ani_pvp()); //텍스트 시간

        skill_2_Image_pvp.fillAmount = 1;

        sound_script.sound_singleton.bomb_play(2);

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(2));

        while (true)
        {
            if (skill_2_Image_pvp.fillAmount > 0)
            {
                skill_2_Image_pvp.fillAmount -= 1 * Time.deltaTime / (int)skill_2_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the pvp skill-2 cooldown.
    /// </summary>
    int skill_2_coll_time_ing_pvp;
    /// <summary>
    /// Pvp countdown for skill 2, which restores skill_2_ready_bool_pvp at zero.
    /// </summary>
    IEnumerator skill_2_text_ani_pvp()
    {
        skill_2_coll_time_ing_pvp = (int)skill_2_coll_time_final;
        while (true)
        {
            if (skill_2_coll_time_ing_pvp <= 0)
            {
                skill_2_text_pvp.text = string.Empty;
                skill_2_ready_bool_pvp = true;
                break;
            }
            skill_2_ready_bool_pvp = false;
            skill_2_text_pvp.text = skill_2_coll_time_ing_pvp + string.Empty;
            yield return new WaitForSeconds(1);
            skill_2_coll_time_ing_pvp += -1;
        }
    }


    #region skill_3

    /// <summary>
    /// Effective cooldown for skill 3, computed at cast time but used only after the buff ends.
    /// </summary>
    float skill_3_coll_time_final;
    /// <summary>
    /// Remaining active time in seconds, counted down in steps of 0.1.
    /// </summary>
    float skill_3_act_coll_time_ing;
    /// <summary>
    /// Runs the main skill-3 buff. It sets the ready flag false and the act flag true directly,
    /// then shows the active time with one decimal every 0.1 seconds. When the active time is used
    /// up, it starts the cooldown drain and countdown. Example: an active time of 10, base 60 and
    /// bonus 0 make the skill usable again about 70 seconds after the cast.
    /// </summary>
    IEnumerator skill_3_text_act_ani()
    {
        skill_3_coll_time_final = skill_3_cool_time - skill_3_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        // The active time comes from canvas_skill_script.skill_3_act_time at the moment of
        // casting, so a later change does not affect a buff already running.
        skill_3_act_coll_time_ing = canvas_skill_script.skill_3_act_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_3_ready_bool = false;
        skill_3_act_bool = true;

        effect_manager.effect_manager_singlton.skill_buff_ParticleSystem.Play();

        // The ring coroutine watches skill_3_act_bool, so it has to start after the flag is set to
        // true just above.
        StartCoroutine(skill_3_rotation_corou());

        while (true)
        {
            // Repeated float subtraction of 0.1 is inexact, so the counter may land slightly above
            // zero and run one more tick. Using less-than-or-equal guarantees the loop still ends.
            if (skill_3_act_coll_time_ing <= 0)
            {
                StartCoroutine(skill_3_ani());
                StartCoroutine(skill_3_text_ani());
                // Clearing skill_3_act_bool here is what makes the rotation coroutine hide the
                // ring and exit on its next frame.
                skill_3_act_text.text = string.Empty;
                skill_3_act_bool = false;
                break;
            }
            skill_3_act_text.text = skill_3_act_coll_time_ing.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_3_act_coll_time_ing += -0.1f;
        }
    }

    /// <summary>
    /// Makes the ring opaque and turns it -1.5 degrees each frame while skill_3_act_bool is true.
    /// Once the flag drops, it sets alpha to 0 and exits.
    /// </summary>
    IEnumerator skill_3_rotation_corou()
    {
        skill_3_rotation.color = new Color(skill_3_rotation.color.r, skill_3_rotation.color.g, skill_3_rotation.color.b, 1);

        while (true)
        {
            if (skill_3_act_bool == true)
            {
                skill_3_rotation.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_3_rotation.transform.Rotate(0, 0, 0);
                skill_3_rotation.color = new Color(skill_3_rotation.color.r, skill_3_rotation.color.g, skill_3_rotation.color.b, 0);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Cooldown overlay for skill 3. It starts only after the active phase and empties over the
    /// integer effective cooldown.
    /// </summary>
    IEnumerator skill_3_ani()
    {
        skill_3_Image.fillAmount = 1;

        while (true)
        {
            if (skill_3_Image.fillAmount > 0)
            {
                skill_3_Image.fillAmount -= 1 * Time.deltaTime / (int)skill_3_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the main skill-3 cooldown.
    /// </summary>
    int skill_3_coll_time_ing;
    /// <summary>
    /// Keeps skill_3_ready_bool false, which was already cleared at cast, until the count reaches
    /// zero and then sets it true.
    /// </summary>
    IEnumerator skill_3_text_ani()
    {
        skill_3_coll_time_ing = (int)skill_3_coll_time_final;
        while (true)
        {
            if (skill_3_coll_time_ing <= 0)
            {
                skill_3_text.text = string.Empty;
                skill_3_ready_bool = true;
                break;
            }
            skill_3_ready_bool = false;
            skill_3_text.text = skill_3_coll_time_ing + string.Empty;
            yield return new WaitForSeconds(1);
            skill_3_coll_time_ing += -1;
        }
    }

    /// <summary>
    /// Remaining active time of the map skill-3 buff. skill_act_reset zeroes it.
    /// </summary>
    float skill_3_act_coll_time_ing_map;
    /// <summary>
    /// Map version of the skill-3 buff. It has the same phases but uses the map text, ring and
    /// flags and shares skill_3_coll_time_final.
    /// </summary>
    IEnumerator skill_3_text_act_ani_map()
    {
        skill_3_coll_time_final = skill_3_cool_time - skill_3_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        skill_3_act_coll_time_ing_map = canvas_skill_script.skill_3_act_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_3_ready_bool_map = false;
        skill_3_act_bool_map = true;

        effect_manager.effect_manager_singlton.skill_buff_ParticleSystem.Play();

        StartCoroutine(skill_3_rotation_corou_map());

        while (true)
        {
            if (skill_3_act_coll_time_ing_map <= 0)
            {
                StartCoroutine(skill_3_ani_map());
                StartCoroutine(skill_3_text_ani_map());
                skill_3_act_text_map.text = string.Empty;
                skill_3_act_bool_map = false;
                break;
            }
            skill_3_act_text_map.text = skill_3_act_coll_time_ing_map.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_3_act_coll_time_ing_map += -0.1f;
        }
    }

    /// <summary>
    /// Spins the map ring while skill_3_act_bool_map is true, then makes it transparent and exits.
    /// </summary>
    IEnumerator skill_3_rotation_corou_map()
    {
        skill_3_rotation_map.color = new Color(skill_3_rotation_map.color.r, skill_3_rotation_map.color.g, skill_3_rotation_map.color.b, 1);

        while (true)
        {
            if (skill_3_act_bool_map == true)
            {
                skill_3_rotation_map.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_3_rotation_map.transform.Rotate(0, 0, 0);
                skill_3_rotation_map.color = new Color(skill_3_rotation_map.color.r, skill_3_rotation_map.color.g, skill_3_rotation_map.color.b, 0);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Map overlay drain for skill 3 after its buff has ended.
    /// </summary>
    IEnumerator skill_3_ani_map()
    {
        skill_3_Image_map.fillAmount = 1;

        while (true)
        {
            if (skill_3_Image_map.fillAmount > 0)
            {
                skill_3_Image_map.fillAmount -= 1 * Time.deltaTime / (int)skill_3_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the map skill-3 cooldown.
    /// </summary>
    int skill_3_coll_time_ing_map;
    /// <summary>
    /// Map countdown for skill 3, which sets skill_3_ready_bool_map to true at zero.
    /// </summary>
    IEnumerator skill_3_text_ani_map()
    {
        skill_3_coll_time_ing_map = (int)skill_3_coll_time_final;
        while (true)
        {
            if (skill_3_coll_time_ing_map <= 0)
            {
                skill_3_text_map.text = string.Empty;
                skill_3_ready_bool_map = true;
                break;
            }
            skill_3_ready_bool_map = false;
            skill_3_text_map.text = skill_3_coll_time_ing_map + string.Empty;
            yield return new WaitForSeconds(1);
            skill_3_coll_time_ing_map += -1;
        }
    }

    /// <summary>
    /// Remaining active time of the pvp skill-3 buff.
    /// </summary>
    float skill_3_act_coll_time_ing_pvp;
    /// <summary>
    /// Pvp skill-3 buff. It has no buff particle, and skill_click sends the cri keyword to the pvp
    /// script. Otherwise the phases match main mode.
    /// </summary>
    IEnumerator skill_3_text_act_ani_pvp()
    {
        skill_3_coll_time_final = skill_3_cool_time - skill_3_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        skill_3_act_coll_time_ing_pvp = canvas_skill_script.skill_3_act_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_3_ready_bool_pvp = false;
        skill_3_act_bool_pvp = true;

        StartCoroutine(skill_3_rotation_corou_pvp());

        while (true)
        {
            if (skill_3_act_coll_time_ing_pvp <= 0)
            {
                StartCoroutine(skill_3_ani_pvp());
                StartCoroutine(skill_3_text_ani_pvp());
                skill_3_act_text_pvp.text = string.Empty;
                skill_3_act_bool_pvp = false;
                break;
            }
            skill_3_act_text_pvp.text = skill_3_act_coll_time_ing_pvp.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_3_act_coll_time_ing_pvp += -0.1f;
        }
    }

    /// <summary>
    /// Spins the pvp ring while skill_3_act_bool_pvp is true and hides it afterwards.
    /// </summary>
    IEnumerator skill_3_rotation_corou_pvp()
    {
        skill_3_rotation_pvp.color = new Color(skill_3_rotation_pvp.color.r, skill_3_rotation_pvp.color.g, skill_3_rotation_pvp.color.b, 1);

        while (true)
        {
            if (skill_3_act_bool_pvp == true)
            {
                skill_3_rotation_pvp.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_3_rotation_pvp.transform.Rotate(0, 0, 0);
                skill_3_rotation_pvp.color = new Color(skill_3_rotation_pvp.color.r, skill_3_rotation_pvp.color.g, skill_3_rotation_pvp.color.b, 0);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Pvp overlay drain for skill 3.
    /// </summary>
    IEnumerator skill_3_ani_pvp()
    {
        skill_3_Image_pvp.fillAmount = 1;

        while (true)
        {
            if (skill_3_Image_pvp.fillAmount > 0)
            {
                skill_3_Image_pvp.fillAmount -= 1 * Time.deltaTime / (int)skill_3_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the pvp skill-3 cooldown.
    /// </summary>
    int skill_3_coll_time_ing_pvp;
    /// <summary>
    /// Pvp countdown for skill 3, which sets skill_3_ready_bool_pvp to true at zero.
    /// </summary>
    IEnumerator skill_3_text_ani_pvp()
    {
        skill_3_coll_time_ing_pvp = (int)skill_3_coll_time_final;
        while (true)
        {
            if (skill_3_coll_time_ing_pvp <= 0)
            {
                skill_3_text_pvp.text = string.Empty;
                skill_3_ready_bool_pvp = true;
                break;
            }
            skill_3_ready_bool_pvp = false;
            skill_3_text_pvp.text = skill_3_coll_time_ing_pvp + string.Empty;
            yield return new WaitForSeconds(1);
            skill_3_coll_time_ing_pvp += -1;
        }
    }

    #endregion

    /// <summary>
    /// Effective cooldown and remaining active time for skill 4. Example: base 70 with bonus 20
    /// gives 56 seconds of cooldown after the buff.
    /// </summary>
    float skill_4_coll_time_final;
    float skill_4_act_coll_time_ing;
    /// <summary>
    /// Main skill-4 buff. It reads canvas_skill_script.skill_4_act_time and follows the same two
    /// phases as skill 3: it ticks the active time in 0.1 second steps, then starts the overlay
    /// drain and the whole-second countdown.
    /// </summary>
    IEnumerator skill_4_text_act_ani()
    {
        skill_4_coll_time_final = skill_4_cool_time - skill_4_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        skill_4_act_coll_time_ing = canvas_skill_script.skill_4_act_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_4_ready_bool = false;
        skill_4_act_bool = true;

        effect_manager.effect_manager_singlton.skill_buff_ParticleSystem.Play();

        // The ring's loop keys on skill_4_act_bool, which is set to true just above.
        StartCoroutine(skill_4_rotation_corou());

        while (true)
        {
            if (skill_4_act_coll_time_ing <= 0)
            {
                StartCoroutine(skill_4_ani());
                StartCoroutine(skill_4_text_ani());
                skill_4_act_text.text = string.Empty;
                skill_4_act_bool = false;
                break;
            }
            skill_4_act_text.text = skill_4_act_coll_time_ing.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_4_act_coll_time_ing += -0.1f;
        }
    }

    /// <summary>
    /// Makes the skill-4 ring opaque and spins it until skill_4_act_bool is false, then hides it.
    /// </summary>
    IEnumerator skill_4_rotation_corou()
    {
        skill_4_rotation.color = new Color(skill_4_rotation.color.r, skill_4_rotation.color.g, skill_4_rotation.color.b, 1);

        while (true)
        {
            if (skill_4_act_bool == true)
            {
                skill_4_rotation.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_4_rotation.transform.Rotate(0, 0, 0);
                skill_4_rotation.color = new Color(skill_4_rotation.color.r, skill_4_rotation.color.g, skill_4_rotation.color.b, 0);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Overlay drain for main skill 4 over the integer effective cooldown.
    /// </summary>
    IEnumerator skill_4_ani()
    {
        skill_4_Image.fillAmount = 1;

        while (true)
        {
            if (skill_4_Image.fillAmount > 0)
            {
                skill_4_Image.fillAmount -= 1 * Time.deltaTime / (int)skill_4_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the main skill-4 cooldown.
    /// </summary>
    int skill_4_coll_time_ing;
    /// <summary>
    /// Countdown that sets skill_4_ready_bool to true once the count reaches zero.
    /// </summary>
    IEnumerator skill_4_text_ani()
    {
        skill_4_coll_time_ing = (int)skill_4_coll_time_final;
        while (true)
        {
            if (skill_4_coll_time_ing <= 0)
            {
                skill_4_text.text = string.Empty;
                skill_4_ready_bool = true;
                break;
            }
            skill_4_ready_bool = false;
            skill_4_text.text = skill_4_coll_time_ing + string.Empty;
            yield return new WaitForSeconds(1);
            skill_4_coll_time_ing += -1;
        }
    }

    /// <summary>
    /// Remaining active time for the map version of skill 4. skill_act_reset zeroes it.
    /// </summary>
    float skill_4_act_coll_time_ing_map;
    /// <summary>
    /// Map skill-4 buff, which writes only map-side fields and shares skill_4_coll_time_final with
    /// main mode.
    /// </summary>
    IEnumerator skill_4_text_act_ani_map()
    {
        skill_4_coll_time_final = skill_4_cool_time - skill_4_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        skill_4_act_coll_time_ing_map = canvas_skill_script.skill_4_act_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_4_ready_bool_map = false;
        skill_4_act_bool_map = true;

        effect_manager.effect_manager_singlton.skill_buff_ParticleSystem.Play();

        StartCoroutine(skill_4_rotation_corou_map());

        while (true)
        {
            if (skill_4_act_coll_time_ing_map <= 0)
            {
                StartCoroutine(skill_4_ani_map());
                StartCoroutine(skill_4_text_ani_map());
                skill_4_act_text_map.text = string.Empty;
                skill_4_act_bool_map = false;
                break;
            }
            skill_4_act_text_map.text = skill_4_act_coll_time_ing_map.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_4_act_coll_time_ing_map += -0.1f;
        }
    }

    /// <summary>
    /// Spins the map skill-4 ring until skill_4_act_bool_map drops, then makes it transparent.
    /// </summary>
    IEnumerator skill_4_rotation_corou_map()
    {
        skill_4_rotation_map.color = new Color(skill_4_rotation_map.color.r, skill_4_rotation_map.color.g, skill_4_rotation_map.color.b, 1);

        while (true)
        {
            if (skill_4_act_bool_map == true)
            {
                skill_4_rotation_map.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_4_rotation_map.transform.Rotate(0, 0, 0);
                skill_4_rotation_map.color = new Color(skill_4_rotation_map.color.r, skill_4_rotation_map.color.g, skill_4_rotation_map.color.b, 0);

                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Map overlay drain for skill 4.
    /// </summary>
    IEnumerator skill_4_ani_map()
    {
        skill_4_Image_map.fillAmount = 1;

        while (true)
        {
            if (skill_4_Image_map.fillAmount > 0)
            {
                skill_4_Image_map.fillAmount -= 1 * Time.deltaTime / (int)skill_4_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the map skill-4 cooldown.
    /// </summary>
    int skill_4_coll_time_ing_map;
    /// <summary>
    /// Map countdown for skill 4, which sets skill_4_ready_bool_map to true at zero.
    /// </summary>
    IEnumerator skill_4_text_ani_map()
    {
        skill_4_coll_time_ing_map = (int)skill_4_coll_time_final;
        while (true)
        {
            if (skill_4_coll_time_ing_map <= 0)
            {
                skill_4_text_map.text = string.Empty;
                skill_4_ready_bool_map = true;
                break;
            }
            skill_4_ready_bool_map = false;
            skill_4_text_map.text = skill_4_coll_time_ing_map + string.Empty;
            yield return new WaitForSeconds(1);
            skill_4_coll_time_ing_map += -1;
        }
    }

    #region skill_5

    /// <summary>
    /// Effective cooldown and active time for skill 5. The remem fields keep each slot's monster
    /// speed from before the buff so it can be put back.
    /// </summary>
    float skill_5_coll_time_final;
    float skill_5_act_coll_time_ing;
    float remem_slot_1_spd;
    float remem_slot_2_spd;
    float remem_slot_3_spd;
    float remem_slot_4_spd;
    float remem_slot_5_spd;
    float remem_slot_6_spd;
    float remem_slot_7_spd;
    float remem_slot_8_spd;
    /// <summary>
    /// Main skill-5 buff. It snapshots all eight slot monster speeds, raises each by
    /// skill_5_speed_up_speed with a cap of 2.5, and runs the active countdown. It then starts the
    /// cooldown, writes back the snapshots, clears monster_attack_act_bool, waits one second and
    /// calls monster_atk_start_set.
    /// </summary>
    IEnumerator skill_5_text_act_ani()
    {
        skill_5_coll_time_final = skill_5_cool_time - skill_5_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        skill_5_act_coll_time_ing = canvas_skill_script.skill_5_act_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_5_ready_bool = false;
        skill_5_act_bool = true;

        effect_manager.effect_manager_singlton.skill_buff_ParticleSystem.Play();

        StartCoroutine(skill_5_rotation_corou());

        // The snapshot has to come before the increase below, otherwise the restore would put back
        // the boosted values.
        remem_slot_1_spd = game_manager_script.slot_1_monster_speed;
        remem_slot_2_spd = game_manager_script.slot_2_monster_speed;
        remem_slot_3_spd = game_manager_script.slot_3_monster_speed;
        remem_slot_4_spd = game_manager_script.slot_4_monster_speed;
        remem_slot_5_spd = game_manager_script.slot_5_monster_speed;
        remem_slot_6_spd = game_manager_script.slot_6_monster_speed;
        remem_slot_7_spd = game_manager_script.slot_7_monster_speed;
        remem_slot_8_spd = game_manager_script.slot_8_monster_speed;
        game_manager_script.slot_1_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_2_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_3_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_4_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_5_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_6_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_7_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_8_monster_speed += skill_5_speed_up_speed;
        // Cap per slot. Example: 1.0 + 1.25 = 2.25 is kept, while 1.5 + 1.25 = 2.75 becomes 2.5.
        if (game_manager_script.slot_1_monster_speed > 2.5f) { game_manager_script.slot_1_monster_speed = 2.5f; }
        if (game_manager_script.slot_2_monster_speed > 2.5f) { game_manager_script.slot_2_monster_speed = 2.5f; }
        if (game_manager_script.slot_3_monster_speed > 2.5f) { game_manager_script.slot_3_monster_speed = 2.5f; }
        if (game_manager_script.slot_4_monster_speed > 2.5f) { game_manager_script.slot_4_monster_speed = 2.5f; }
        if (game_manager_script.slot_5_monster_speed > 2.5f) { game_manager_script.slot_5_monster_speed = 2.5f; }
        if (game_manager_script.slot_6_monster_speed > 2.5f) { game_manager_script.slot_6_monster_speed = 2.5f; }
        if (game_manager_script.slot_7_monster_speed > 2.5f) { game_manager_script.slot_7_monster_speed = 2.5f; }
        if (game_manager_script.slot_8_monster_speed > 2.5f) { game_manager_script.slot_8_monster_speed = 2.5f; }

        while (true)
        {
            if (skill_5_act_coll_time_ing <= 0)
            {
                // The cooldown coroutines start before the one-second wait below, so the countdown
                // and the restart of attacks overlap.
                StartCoroutine(skill_5_ani());
                StartCoroutine(skill_5_text_ani());
                skill_5_act_text.text = string.Empty;
                skill_5_act_bool = false;

                // The saved values are written back as they were. Any change another class made to
                // these speeds during the buff is replaced.
                game_manager_script.slot_1_monster_speed = remem_slot_1_spd;
                game_manager_script.slot_2_monster_speed = remem_slot_2_spd;
                game_manager_script.slot_3_monster_speed = remem_slot_3_spd;
                game_manager_script.slot_4_monster_speed = remem_slot_4_spd;
                game_manager_script.slot_5_monster_speed = remem_slot_5_spd;
                game_manager_script.slot_6_monster_speed = remem_slot_6_spd;
                game_manager_script.slot_7_monster_speed = remem_slot_7_spd;
                game_manager_script.slot_8_monster_speed = remem_slot_8_spd;

                // monster_attack_act_bool is cleared first, then one second passes before
                // monster_atk_start_set runs. Only then does the coroutine exit.
                game_manager_script.monster_attack_act_bool = false;
                yield return new WaitForSeconds(1);
                monster_set_monster_script.monster_atk_start_set();
                break;
            }
            skill_5_act_text.text = skill_5_act_coll_time_ing.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_5_act_coll_time_ing += -0.1f;
        }
    }

    /// <summary>
    /// Spins the skill-5 ring while skill_5_act_bool is true, then hides it.
    /// </summary>
    IEnumerator skill_5_rotation_corou()
    {
        skill_5_rotation.color = new Color(skill_5_rotation.color.r, skill_5_rotation.color.g, skill_5_rotation.color.b, 1);

        while (true)
        {
            if (skill_5_act_bool == true)
            {
                skill_5_rotation.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_5_rotation.transform.Rotate(0, 0, 0);
                skill_5_rotation.color = new Color(skill_5_rotation.color.r, skill_5_rotation.color.g, skill_5_rotation.color.b, 0);

                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Overlay drain for main skill 5. skill_5_speed_reset can end it early by zeroing fill.
    /// </summary>
    IEnumerator skill_5_ani()
    {
        skill_5_Image.fillAmount = 1;

        while (true)
        {
            if (skill_5_Image.fillAmount > 0)
            {
                skill_5_Image.fillAmount -= 1 * Time.deltaTime / (int)skill_5_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the main skill-5 cooldown. skill_5_speed_reset sets it to 0.
    /// </summary>
    int skill_5_coll_time_ing;
    /// <summary>
    /// Countdown that sets skill_5_ready_bool to true at zero. The default base is 90 seconds.
    /// </summary>
    IEnumerator skill_5_text_ani()
    {
        skill_5_coll_time_ing = (int)skill_5_coll_time_final;
        while (true)
        {
            if (skill_5_coll_time_ing <= 0)
            {
                skill_5_text.text = string.Empty;
                skill_5_ready_bool = true;
                break;
            }
            skill_5_ready_bool = false;
            skill_5_text.text = skill_5_coll_time_ing + string.Empty;
            yield return new WaitForSeconds(1);
            skill_5_coll_time_ing += -1;
        }
    }

    /// <summary>
    /// These map-only snapshots keep the map buff separate from the main buff's saved speeds.
    /// </summary>
    float skill_5_act_coll_time_ing_map;
    float remem_slot_1_spd_map;
    float remem_slot_2_spd_map;
    float remem_slot_3_spd_map;
    float remem_slot_4_spd_map;
    float remem_slot_5_spd_map;
    float remem_slot_6_spd_map;
    float remem_slot_7_spd_map;
    float remem_slot_8_spd_map;
    /// <summary>
    /// Map skill-5 buff. It changes the same global slot speeds as main mode, but it restarts
    /// attacks only when black_bg_all_start_bool and invasion_end_chk are both false after the
    /// one-second wait.
    /// </summary>
    IEnumerator skill_5_text_act_ani_map()
    {
        skill_5_coll_time_final = skill_5_cool_time - skill_5_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        skill_5_act_coll_time_ing_map = canvas_skill_script.skill_5_act_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_5_ready_bool_map = false;
        skill_5_act_bool_map = true;

        effect_manager.effect_manager_singlton.skill_buff_ParticleSystem.Play();

        StartCoroutine(skill_5_rotation_corou_map());

        // Snapshot of the eight slot speeds taken before they are raised.
        remem_slot_1_spd_map = game_manager_script.slot_1_monster_speed;
        remem_slot_2_spd_map = game_manager_script.slot_2_monster_speed;
        remem_slot_3_spd_map = game_manager_script.slot_3_monster_speed;
        remem_slot_4_spd_map = game_manager_script.slot_4_monster_speed;
        remem_slot_5_spd_map = game_manager_script.slot_5_monster_speed;
        remem_slot_6_spd_map = game_manager_script.slot_6_monster_speed;
        remem_slot_7_spd_map = game_manager_script.slot_7_monster_speed;
        remem_slot_8_spd_map = game_manager_script.slot_8_monster_speed;
        // Each slot gains the shared bonus and is then capped at 2.5.
        game_manager_script.slot_1_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_2_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_3_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_4_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_5_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_6_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_7_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_8_monster_speed += skill_5_speed_up_speed;
        if (game_manager_script.slot_1_monster_speed > 2.5f) { game_manager_script.slot_1_monster_speed = 2.5f; }
        if (game_manager_script.slot_2_monster_speed > 2.5f) { game_manager_script.slot_2_monster_speed = 2.5f; }
        if (game_manager_script.slot_3_monster_speed > 2.5f) { game_manager_script.slot_3_monster_speed = 2.5f; }
        if (game_manager_script.slot_4_monster_speed > 2.5f) { game_manager_script.slot_4_monster_speed = 2.5f; }
        if (game_manager_script.slot_5_monster_speed > 2.5f) { game_manager_script.slot_5_monster_speed = 2.5f; }
        if (game_manager_script.slot_6_monster_speed > 2.5f) { game_manager_script.slot_6_monster_speed = 2.5f; }
        if (game_manager_script.slot_7_monster_speed > 2.5f) { game_manager_script.slot_7_monster_speed = 2.5f; }
        if (game_manager_script.slot_8_monster_speed > 2.5f) { game_manager_script.slot_8_monster_speed = 2.5f; }

        while (true)
        {
            if (skill_5_act_coll_time_ing_map <= 0)
            {
                StartCoroutine(skill_5_ani_map());
                StartCoroutine(skill_5_text_ani_map());
                skill_5_act_text_map.text = string.Empty;
                skill_5_act_bool_map = false;

                // The pre-buff speeds are restored as soon as the active time runs out, before the
                // one-second pause.
                game_manager_script.slot_1_monster_speed = remem_slot_1_spd_map;
                game_manager_script.slot_2_monster_speed = remem_slot_2_spd_map;
                game_manager_script.slot_3_monster_speed = remem_slot_3_spd_map;
                game_manager_script.slot_4_monster_speed = remem_slot_4_spd_map;
                game_manager_script.slot_5_monster_speed = remem_slot_5_spd_map;
                game_manager_script.slot_6_monster_speed = remem_slot_6_spd_map;
                game_manager_script.slot_7_monster_speed = remem_slot_7_spd_map;
                game_manager_script.slot_8_monster_speed = remem_slot_8_spd_map;
                game_manager_script.monster_attack_act_bool = false;

                yield return new WaitForSeconds(1);

                // After the pause, attacks are restarted only if neither flag is set.
                if (game_manager_script.black_bg_all_start_bool == false && invasion_script.invasion_end_chk == false)
                {
                    monster_set_monster_script.monster_atk_start_set();
                }
                break;
            }
            skill_5_act_text_map.text = skill_5_act_coll_time_ing_map.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_5_act_coll_time_ing_map += -0.1f;
        }
    }

    /// <summary>
    /// Spins the map skill-5 ring until skill_5_act_bool_map drops, then makes it transparent.
    /// </summary>
    IEnumerator skill_5_rotation_corou_map()
    {
        skill_5_rotation_map.color = new Color(skill_5_rotation_map.color.r, skill_5_rotation_map.color.g, skill_5_rotation_map.color.b, 1);

        while (true)
        {
            if (skill_5_act_bool_map == true)
            {
                skill_5_rotation_map.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_5_rotation_map.transform.Rotate(0, 0, 0);
                skill_5_rotation_map.color = new Color(skill_5_rotation_map.color.r, skill_5_rotation_map.color.g, skill_5_rotation_map.color.b, 0);

                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Map overlay drain for skill 5.
    /// </summary>
    IEnumerator skill_5_ani_map()
    {
        skill_5_Image_map.fillAmount = 1;

        while (true)
        {
            if (skill_5_Image_map.fillAmount > 0)
            {
                skill_5_Image_map.fillAmount -= 1 * Time.deltaTime / (int)skill_5_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the map skill-5 cooldown, zeroed by skill_act_reset.
    /// </summary>
    int skill_5_coll_time_ing_map;
    /// <summary>
    /// Map countdown for skill 5, which sets skill_5_ready_bool_map to true at zero.
    /// </summary>
    IEnumerator skill_5_text_ani_map()
    {
        skill_5_coll_time_ing_map = (int)skill_5_coll_time_final;
        while (true)
        {
            if (skill_5_coll_time_ing_map <= 0)
            {
                skill_5_text_map.text = string.Empty;
                skill_5_ready_bool_map = true;
                break;
            }
            skill_5_ready_bool_map = false;
            skill_5_text_map.text = skill_5_coll_time_ing_map + string.Empty;
            yield return new WaitForSeconds(1);
            skill_5_coll_time_ing_map += -1;
        }
    }

    /// <summary>
    /// Pvp-only speed snapshots and active time for skill 5.
    /// </summary>
    float skill_5_act_coll_time_ing_pvp;
    float remem_slot_1_spd_pvp;
    float remem_slot_2_spd_pvp;
    float remem_slot_3_spd_pvp;
    float remem_slot_4_spd_pvp;
    float remem_slot_5_spd_pvp;
    float remem_slot_6_spd_pvp;
    float remem_slot_7_spd_pvp;
    float remem_slot_8_spd_pvp;
    /// <summary>
    /// Pvp skill-5 buff. It has the same speed boost, cap and restore as the other modes, with no
    /// buff particle, and skill_click sends the speed keyword to the pvp script.
    /// </summary>
    IEnumerator skill_5_text_act_ani_pvp()
    {
        skill_5_coll_time_final = skill_5_cool_time - skill_5_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        skill_5_act_coll_time_ing_pvp = canvas_skill_script.skill_5_act_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_5_ready_bool_pvp = false;
        skill_5_act_bool_pvp = true;

        StartCoroutine(skill_5_rotation_corou_pvp());

        // The snapshot comes before the boost, so the restore returns each slot to its exact
        // earlier speed.
        remem_slot_1_spd_pvp = game_manager_script.slot_1_monster_speed;
        remem_slot_2_spd_pvp = game_manager_script.slot_2_monster_speed;
        remem_slot_3_spd_pvp = game_manager_script.slot_3_monster_speed;
        remem_slot_4_spd_pvp = game_manager_script.slot_4_monster_speed;
        remem_slot_5_spd_pvp = game_manager_script.slot_5_monster_speed;
        remem_slot_6_spd_pvp = game_manager_script.slot_6_monster_speed;
        remem_slot_7_spd_pvp = game_manager_script.slot_7_monster_speed;
        remem_slot_8_spd_pvp = game_manager_script.slot_8_monster_speed;
        // Raise each slot by the bonus, then clamp at 2.5.
        game_manager_script.slot_1_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_2_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_3_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_4_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_5_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_6_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_7_monster_speed += skill_5_speed_up_speed;
        game_manager_script.slot_8_monster_speed += skill_5_speed_up_speed;
        if (game_manager_script.slot_1_monster_speed > 2.5f) { game_manager_script.slot_1_monster_speed = 2.5f; }
        if (game_manager_script.slot_2_monster_speed > 2.5f) { game_manager_script.slot_2_monster_speed = 2.5f; }
        if (game_manager_script.slot_3_monster_speed > 2.5f) { game_manager_script.slot_3_monster_speed = 2.5f; }
        if (game_manager_script.slot_4_monster_speed > 2.5f) { game_manager_script.slot_4_monster_speed = 2.5f; }
        if (game_manager_script.slot_5_monster_speed > 2.5f) { game_manager_script.slot_5_monster_speed = 2.5f; }
        if (game_manager_script.slot_6_monster_speed > 2.5f) { game_manager_script.slot_6_monster_speed = 2.5f; }
        if (game_manager_script.slot_7_monster_speed > 2.5f) { game_manager_script.slot_7_monster_speed = 2.5f; }
        if (game_manager_script.slot_8_monster_speed > 2.5f) { game_manager_script.slot_8_monster_speed = 2.5f; }

        while (true)
        {
            if (skill_5_act_coll_time_ing_pvp <= 0)
            {
                StartCoroutine(skill_5_ani_pvp());
                StartCoroutine(skill_5_text_ani_pvp());
                skill_5_act_text_pvp.text = string.Empty;
                skill_5_act_bool_pvp = false;

                // Restore the saved speeds and clear monster_attack_act_bool.
                game_manager_script.slot_1_monster_speed = remem_slot_1_spd_pvp;
                game_manager_script.slot_2_monster_speed = remem_slot_2_spd_pvp;
                game_manager_script.slot_3_monster_speed = remem_slot_3_spd_pvp;
                game_manager_script.slot_4_monster_speed = remem_slot_4_spd_pvp;
                game_manager_script.slot_5_monster_speed = remem_slot_5_spd_pvp;
                game_manager_script.slot_6_monster_speed = remem_slot_6_spd_pvp;
                game_manager_script.slot_7_monster_speed = remem_slot_7_spd_pvp;
                game_manager_script.slot_8_monster_speed = remem_slot_8_spd_pvp;
                game_manager_script.monster_attack_act_bool = false;

                yield return new WaitForSeconds(1);

                // The pvp restart checks only black_bg_all_start_bool, unlike the map version,
                // which also checks invasion_end_chk.
                if (game_manager_script.black_bg_all_start_bool == false)
                {
                    monster_set_monster_script.monster_atk_start_set();
                }
                break;
            }
            skill_5_act_text_pvp.text = skill_5_act_coll_time_ing_pvp.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_5_act_coll_time_ing_pvp += -0.1f;
        }
    }

    /// <summary>
    /// Spins the pvp skill-5 ring while the pvp buff flag is true and hides it after.
    /// </summary>
    IEnumerator skill_5_rotation_corou_pvp()
    {
        skill_5_rotation_pvp.color = new Color(skill_5_rotation_pvp.color.r, skill_5_rotation_pvp.color.g, skill_5_rotation_pvp.color.b, 1);

        while (true)
        {
            if (skill_5_act_bool_pvp == true)
            {
                skill_5_rotation_pvp.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_5_rotation_pvp.transform.Rotate(0, 0, 0);
                skill_5_rotation_pvp.color = new Color(skill_5_rotation_pvp.color.r, skill_5_rotation_pvp.color.g, skill_5_rotation_pvp.color.b, 0);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Pvp overlay drain for skill 5.
    /// </summary>
    IEnumerator skill_5_ani_pvp()
    {
        skill_5_Image_pvp.fillAmount = 1;

        while (true)
        {
            if (skill_5_Image_pvp.fillAmount > 0)
            {
                skill_5_Image_pvp.fillAmount -= 1 * Time.deltaTime / (int)skill_5_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the pvp skill-5 cooldown.
    /// </summary>
    int skill_5_coll_time_ing_pvp;
    /// <summary>
    /// Pvp countdown for skill 5, which sets skill_5_ready_bool_pvp to true at zero.
    /// </summary>
    IEnumerator skill_5_text_ani_pvp()
    {
        skill_5_coll_time_ing_pvp = (int)skill_5_coll_time_final;
        while (true)
        {
            if (skill_5_coll_time_ing_pvp <= 0)
            {
                skill_5_text_pvp.text = string.Empty;
                skill_5_ready_bool_pvp = true;
                break;
            }
            skill_5_ready_bool_pvp = false;
            skill_5_text_pvp.text = skill_5_coll_time_ing_pvp + string.Empty;
            yield return new WaitForSeconds(1);
            skill_5_coll_time_ing_pvp += -1;
        }
    }

    #endregion

    #region skill_6

    /// <summary>
    /// Effective cooldown and remaining active time for skill 6. Its active time comes from
    /// canvas_skill_script.skill_6_act_up_time.
    /// </summary>
    float skill_6_coll_time_final;
    float skill_6_act_coll_time_ing;
    /// <summary>
    /// Main skill-6 buff. It calls slot_all_set once when the buff starts and once when it ends,
    /// with the active countdown and then the usual cooldown pair in between.
    /// </summary>
    IEnumerator skill_6_text_act_ani()
    {
        skill_6_coll_time_final = skill_6_cool_time - skill_6_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        skill_6_act_coll_time_ing = canvas_skill_script.skill_6_act_up_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_6_ready_bool = false;
        skill_6_act_bool = true;

        // skill_6_act_bool is already true when this call runs. The second call, after the
        // countdown, runs with the flag already false.
        game_manager_script.game_manager_script_singleton.slot_all_set();

        effect_manager.effect_manager_singlton.skill_buff_ParticleSystem.Play();

        StartCoroutine(skill_6_rotation_corou());

        while (true)
        {
            if (skill_6_act_coll_time_ing <= 0)
            {
                StartCoroutine(skill_6_ani());
                StartCoroutine(skill_6_text_ani());
                skill_6_act_text.text = string.Empty;
                skill_6_act_bool = false;

                // The call comes after the act flag is cleared, so this run of slot_all_set sees
                // the buff as ended.
                game_manager_script.game_manager_script_singleton.slot_all_set();

                break;
            }
            skill_6_act_text.text = skill_6_act_coll_time_ing.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_6_act_coll_time_ing += -0.1f;
        }
    }

    /// <summary>
    /// Spins the skill-6 ring while skill_6_act_bool is true. Because skill_act_reset also clears
    /// that flag, it can hide the ring early as well.
    /// </summary>
    IEnumerator skill_6_rotation_corou()
    {
        skill_6_rotation.color = new Color(skill_6_rotation.color.r, skill_6_rotation.color.g, skill_6_rotation.color.b, 1);

        while (true)
        {
            if (skill_6_act_bool == true)
            {
                skill_6_rotation.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_6_rotation.transform.Rotate(0, 0, 0);
                skill_6_rotation.color = new Color(skill_6_rotation.color.r, skill_6_rotation.color.g, skill_6_rotation.color.b, 0);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Overlay drain for main skill 6 after the buff.
    /// </summary>
    IEnumerator skill_6_ani()
    {
        skill_6_Image.fillAmount = 1;

        while (true)
        {
            if (skill_6_Image.fillAmount > 0)
            {
                skill_6_Image.fillAmount -= 1 * Time.deltaTime / (int)skill_6_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the main skill-6 cooldown.
    /// </summary>
    int skill_6_coll_time_ing;
    /// <summary>
    /// Countdown that sets skill_6_ready_bool to true at zero. Example: base 60 with bonus 25 gives
    /// 45 seconds.
    /// </summary>
    IEnumerator skill_6_text_ani()
    {
        skill_6_coll_time_ing = (int)skill_6_coll_time_final;
        while (true)
        {
            if (skill_6_coll_time_ing <= 0)
            {
                skill_6_text.text = string.Empty;
                skill_6_ready_bool = true;
                break;
            }
            skill_6_ready_bool = false;
            skill_6_text.text = skill_6_coll_time_ing + string.Empty;
            yield return new WaitForSeconds(1);
            skill_6_coll_time_ing += -1;
        }
    }

    /// <summary>
    /// Remaining active time for the map skill-6 buff.
    /// </summary>
    float skill_6_act_coll_time_ing_map;
    /// <summary>
    /// Map skill-6 buff. It switches skill_6_act_bool_map, not the main flag, around its two
    /// slot_all_set calls.
    /// </summary>
    IEnumerator skill_6_text_act_ani_map()
    {
        skill_6_coll_time_final = skill_6_cool_time - skill_6_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        skill_6_act_coll_time_ing_map = canvas_skill_script.skill_6_act_up_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_6_ready_bool_map = false;
        skill_6_act_bool_map = true;

        // skill_6_act_bool_map is already true when this first slot_all_set call runs.
        game_manager_script.game_manager_script_singleton.slot_all_set();

        effect_manager.effect_manager_singlton.skill_buff_ParticleSystem.Play();

        StartCoroutine(skill_6_rotation_corou_map());

        while (true)
        {
            if (skill_6_act_coll_time_ing_map <= 0)
            {
                StartCoroutine(skill_6_ani_map());
                StartCoroutine(skill_6_text_ani_map());
                skill_6_act_text_map.text = string.Empty;
                skill_6_act_bool_map = false;
                // skill_6_act_bool_map is already false when this second call runs, after the
                // countdown.
                game_manager_script.game_manager_script_singleton.slot_all_set();
                break;
            }
            skill_6_act_text_map.text = skill_6_act_coll_time_ing_map.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_6_act_coll_time_ing_map += -0.1f;
        }
    }

    /// <summary>
    /// Spins the map skill-6 ring until skill_6_act_bool_map drops, then hides it.
    /// </summary>
    IEnumerator skill_6_rotation_corou_map()
    {
        skill_6_rotation_map.color = new Color(skill_6_rotation_map.color.r, skill_6_rotation_map.color.g, skill_6_rotation_map.color.b, 1);

        while (true)
        {
            if (skill_6_act_bool_map == true)
            {
                skill_6_rotation_map.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_6_rotation_map.transform.Rotate(0, 0, 0);
                skill_6_rotation_map.color = new Color(skill_6_rotation_map.color.r, skill_6_rotation_map.color.g, skill_6_rotation_map.color.b, 0);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Map overlay drain for skill 6.
    /// </summary>
    IEnumerator skill_6_ani_map()
    {
        skill_6_Image_map.fillAmount = 1;

        while (true)
        {
            if (skill_6_Image_map.fillAmount > 0)
            {
                skill_6_Image_map.fillAmount -= 1 * Time.deltaTime / (int)skill_6_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the map skill-6 cooldown.
    /// </summary>
    int skill_6_coll_time_ing_map;
    /// <summary>
    /// Map countdown for skill 6, which sets skill_6_ready_bool_map to true at zero.
    /// </summary>
    IEnumerator skill_6_text_ani_map()
    {
        skill_6_coll_time_ing_map = (int)skill_6_coll_time_final;
        while (true)
        {
            if (skill_6_coll_time_ing_map <= 0)
            {
                skill_6_text_map.text = string.Empty;
                skill_6_ready_bool_map = true;
                break;
            }
            skill_6_ready_bool_map = false;
            skill_6_text_map.text = skill_6_coll_time_ing_map + string.Empty;
            yield return new WaitForSeconds(1);
            skill_6_coll_time_ing_map += -1;
        }
    }

    /// <summary>
    /// Remaining active time for the pvp skill-6 buff.
    /// </summary>
    float skill_6_act_coll_time_ing_pvp;
    /// <summary>
    /// Pvp skill-6 buff. It uses skill_6_act_bool_pvp and has no buff particle, and skill_click
    /// sends the power keyword.
    /// </summary>
    IEnumerator skill_6_text_act_ani_pvp()
    {
        skill_6_coll_time_final = skill_6_cool_time - skill_6_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);
        skill_6_act_coll_time_ing_pvp = canvas_skill_script.skill_6_act_up_time;

        sound_script.sound_singleton.monster_tab_win_sound_play();

        skill_6_ready_bool_pvp = false;
        skill_6_act_bool_pvp = true;

        // skill_6_act_bool_pvp is set to true before this call.
        game_manager_script.game_manager_script_singleton.slot_all_set();

        StartCoroutine(skill_6_rotation_corou_pvp());

        while (true)
        {
            if (skill_6_act_coll_time_ing_pvp <= 0)
            {
                StartCoroutine(skill_6_ani_pvp());
                StartCoroutine(skill_6_text_ani_pvp());
                skill_6_act_text_pvp.text = string.Empty;
                skill_6_act_bool_pvp = false;
                // skill_6_act_bool_pvp is set to false before this call.
                game_manager_script.game_manager_script_singleton.slot_all_set();
                break;
            }
            skill_6_act_text_pvp.text = skill_6_act_coll_time_ing_pvp.ToString("N1");
            yield return new WaitForSeconds(0.1f);
            skill_6_act_coll_time_ing_pvp += -0.1f;
        }
    }

    /// <summary>
    /// Spins the pvp skill-6 ring while skill_6_act_bool_pvp is true, then hides it.
    /// </summary>
    IEnumerator skill_6_rotation_corou_pvp()
    {
        skill_6_rotation_pvp.color = new Color(skill_6_rotation_pvp.color.r, skill_6_rotation_pvp.color.g, skill_6_rotation_pvp.color.b, 1);

        while (true)
        {
            if (skill_6_act_bool_pvp == true)
            {
                skill_6_rotation_pvp.transform.Rotate(0, 0, -1.5f);
            }
            else
            {
                skill_6_rotation_pvp.transform.Rotate(0, 0, 0);
                skill_6_rotation_pvp.color = new Color(skill_6_rotation_pvp.color.r, skill_6_rotation_pvp.color.g, skill_6_rotation_pvp.color.b, 0);
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Pvp overlay drain for skill 6.
    /// </summary>
    IEnumerator skill_6_ani_pvp()
    {
        skill_6_Image_pvp.fillAmount = 1;

        while (true)
        {
            if (skill_6_Image_pvp.fillAmount > 0)
            {
                skill_6_Image_pvp.fillAmount -= 1 * Time.deltaTime / (int)skill_6_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the pvp skill-6 cooldown.
    /// </summary>
    int skill_6_coll_time_ing_pvp;
    /// <summary>
    /// Pvp countdown for skill 6, which sets skill_6_ready_bool_pvp to true at zero.
    /// </summary>
    IEnumerator skill_6_text_ani_pvp()
    {
        skill_6_coll_time_ing_pvp = (int)skill_6_coll_time_final;
        while (true)
        {
            if (skill_6_coll_time_ing_pvp <= 0)
            {
                skill_6_text_pvp.text = string.Empty;
                skill_6_ready_bool_pvp = true;
                break;
            }
            skill_6_ready_bool_pvp = false;
            skill_6_text_pvp.text = skill_6_coll_time_ing_pvp + string.Empty;
            yield return new WaitForSeconds(1);
            skill_6_coll_time_ing_pvp += -1;
        }
    }

    #endregion 

    /// <summary>
    /// Effective cooldown for skill 7, shared by all three modes. Base 40 with bonus 10 gives 36.
    /// </summary>
    float skill_7_coll_time_final;
    /// <summary>
    /// Main skill 7 starts the ice effect, sound, shake (1) and ice damage, then starts the freeze
    /// coroutine. The overlay drains while the freeze runs on its own timer.
    /// </summary>
    IEnumerator skill_7_ani()
    {
        skill_7_coll_time_final = skill_7_cool_time - skill_7_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_7_text_ani()); //텍스트 시간

        skill_7_Image.fillAmount = 1;

        effect_manager.effect_manager_singlton.ice_effect_start();

        sound_script.sound_singleton.ice_sound_play();

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(1));

        StartCoroutine(damage_num_damage_num_script.skill_ice_damage_start());


        // The freeze runs separately from the cooldown, so its length is set by
        // canvas_skill_script.skill_7_stop_time and not by the drain.
        StartCoroutine(skill_7_stop_start_corou());

        while (true)
        {
            if (skill_7_Image.fillAmount > 0)
            {
                skill_7_Image.fillAmount -= 1 * Time.deltaTime / (int)skill_7_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Public static flag that is true while the main-mode freeze lasts. The two UI references
    /// below are recoloured for the same period.
    /// </summary>
    public static bool skill_7_stop_bool;
    public Image boss_bar_Image;
    public Text boss_time_bar_text;
    /// <summary>
    /// Turns the boss bar black and its text blue, sets skill_7_stop_bool, waits skill_7_stop_time
    /// seconds, then clears the flag and sets the colours to white and red. Casting again during a
    /// freeze makes the first run clear the flag early.
    /// </summary>
    IEnumerator skill_7_stop_start_corou()
    {
        boss_bar_Image.color = new Color(0, 0, 0, 1);
        boss_time_bar_text.color = new Color(0f, 0.3f, 0.7f, 1);
        skill_7_stop_bool = true;
        yield return new WaitForSeconds(canvas_skill_script.skill_7_stop_time);
        skill_7_stop_bool = false;
        boss_bar_Image.color = new Color(1, 1, 1, 1);
        boss_time_bar_text.color = new Color(0.7f, 0, 0, 1);
    }

    /// <summary>
    /// Whole seconds left on the main skill-7 cooldown.
    /// </summary>
    int skill_7_coll_time_ing;
    /// <summary>
    /// Countdown that sets skill_7_ready_bool to true when it reaches zero.
    /// </summary>
    IEnumerator skill_7_text_ani()
    {
        skill_7_coll_time_ing = (int)skill_7_coll_time_final;
        while (true)
        {
            if (skill_7_coll_time_ing <= 0)
            {
                skill_7_text.text = string.Empty;
                skill_7_ready_bool = true;
                break;
            }
            skill_7_ready_bool = false;
            skill_7_text.text = skill_7_coll_time_ing + string.Empty;
            yield return new WaitForSeconds(1);
            skill_7_coll_time_ing += -1;
        }
    }

    /// <summary>
    /// Map skill 7 has the same effects and damage as main mode, but it starts the map freeze,
    /// which recolours the invasion timer instead of the boss bar.
    /// </summary>
    IEnumerator skill_7_ani_map()
    {
        skill_7_coll_time_final = skill_7_cool_time - skill_7_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_7_text_ani_map()); //텍스트 시간

        skill_7_Image_map.fillAmount = 1;

        effect_manager.effect_manager_singlton.ice_effect_start();

        sound_script.sound_singleton.ice_sound_play();

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(1));

        StartCoroutine(damage_num_damage_num_script.skill_ice_damage_start());

        // The map freeze coroutine is independent of the cooldown and lasts skill_7_stop_time
        // seconds.
        StartCoroutine(skill_7_stop_start_corou_map());

        while (true)
        {
            if (skill_7_Image_map.fillAmount > 0)
            {
                skill_7_Image_map.fillAmount -= 1 * Time.deltaTime / (int)skill_7_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }
    /// <summary>
    /// Public static flag that is true during the map-mode freeze.
    /// </summary>
    public static bool skill_7_stop_bool_map;
    public Text invasion_time_text;
    /// <summary>
    /// Tints the invasion timer light blue, sets skill_7_stop_bool_map, waits skill_7_stop_time,
    /// then clears it and sets the text back to light grey.
    /// </summary>
    IEnumerator skill_7_stop_start_corou_map()
    {
        invasion_time_text.color = new Color(0f, 0.7f, 1f, 1);
        skill_7_stop_bool_map = true;
        yield return new WaitForSeconds(canvas_skill_script.skill_7_stop_time);
        skill_7_stop_bool_map = false;
        invasion_time_text.color = new Color(0.85f, 0.85f, 0.85f, 1);
    }

    /// <summary>
    /// Whole seconds left on the map skill-7 cooldown, zeroed by skill_act_reset.
    /// </summary>
    int skill_7_coll_time_ing_map;
    /// <summary>
    /// Map countdown for skill 7, which sets skill_7_ready_bool_map to true at zero.
    /// </summary>
    IEnumerator skill_7_text_ani_map()
    {
        skill_7_coll_time_ing_map = (int)skill_7_coll_time_final;
        while (true)
        {
            if (skill_7_coll_time_ing_map <= 0)
            {
                skill_7_text_map.text = string.Empty;
                skill_7_ready_bool_map = true;
                break;
            }
            skill_7_ready_bool_map = false;
            skill_7_text_map.text = skill_7_coll_time_ing_map + string.Empty;
            yield return new WaitForSeconds(1);
            skill_7_coll_time_ing_map += -1;
        }
    }

    public static bool skill_7_stop_bool_pvp;
    /// <summary>
    /// Pvp skill 7 plays only sound and shake, with no ice effect, damage or freeze coroutine. The
    /// ice keyword goes to the pvp script from skill_click.
    /// </summary>
    IEnumerator skill_7_ani_pvp()
    {
        skill_7_coll_time_final = skill_7_cool_time - skill_7_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_7_text_ani_pvp()); //텍스트 시간

        skill_7_Image_pvp.fillAmount = 1;

        sound_script.sound_singleton.ice_sound_play();

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(1));

        while (true)
        {
            if (skill_7_Image_pvp.fillAmount > 0)
            {
                skill_7_Image_pvp.fillAmount -= 1 * Time.deltaTime / (int)skill_7_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the pvp skill-7 cooldown.
    /// </summary>
    int skill_7_coll_time_ing_pvp;
    /// <summary>
    /// Pvp countdown for skill 7, which sets skill_7_ready_bool_pvp to true at zero.
    /// </summary>
    IEnumerator skill_7_text_ani_pvp()
    {
        skill_7_coll_time_ing_pvp = (int)skill_7_coll_time_final;
        while (true)
        {
            if (skill_7_coll_time_ing_pvp <= 0)
            {
                skill_7_text_pvp.text = string.Empty;
                skill_7_ready_bool_pvp = true;
                break;
            }
            skill_7_ready_bool_pvp = false;
            skill_7_text_pvp.text = skill_7_coll_time_ing_pvp + string.Empty;
            yield return new WaitForSeconds(1);
            skill_7_coll_time_ing_pvp += -1;
        }
    }

    /// <summary>
    /// Effective cooldown for skill 8, shared by all modes. Base 30 with bonus 10 gives 27.
    /// </summary>
    float skill_8_coll_time_final;
    /// <summary>
    /// Main skill 8 plays the poison particles, bomb_play(1), shake (1) and the poison damage
    /// coroutine, then drains the overlay over the integer cooldown.
    /// </summary>
    IEnumerator skill_8_ani()
    {
        skill_8_coll_time_final = skill_8_cool_time - skill_8_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_8_text_ani()); //텍스트 시간

        skill_8_Image.fillAmount = 1;

        effect_manager.effect_manager_singlton.poison_fx.Play();

        sound_script.sound_singleton.bomb_play(1);

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(1));

        StartCoroutine(damage_num_damage_num_script.skill_poison_damage_start());

        while (true)
        {
            if (skill_8_Image.fillAmount > 0)
            {
                skill_8_Image.fillAmount -= 1 * Time.deltaTime / (int)skill_8_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the main skill-8 cooldown.
    /// </summary>
    int skill_8_coll_time_ing;
    /// <summary>
    /// Countdown that sets skill_8_ready_bool to true once it reaches zero.
    /// </summary>
    IEnumerator skill_8_text_ani()
    {
        skill_8_coll_time_ing = (int)skill_8_coll_time_final;
        while (true)
        {
            if (skill_8_coll_time_ing <= 0)
            {
                skill_8_text.text = string.Empty;
                skill_8_ready_bool = true;
                break;
            }
            skill_8_ready_bool = false;
            skill_8_text.text = skill_8_coll_time_ing + string.Empty;
            yield return new WaitForSeconds(1);
            skill_8_coll_time_ing += -1;
        }
    }

    /// <summary>
    /// Map skill 8 has the same effects and damage as main mode, applied to the map overlay and
    /// flags.
    /// </summary>
    IEnumerator skill_8_ani_map()
    {
        skill_8_coll_time_final = skill_8_cool_time - skill_8_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_8_text_ani_map()); //텍스트 시간

        skill_8_Image_map.fillAmount = 1;

        effect_manager.effect_manager_singlton.poison_fx.Play();

        sound_script.sound_singleton.bomb_play(1);

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(1));

        StartCoroutine(damage_num_damage_num_script.skill_poison_damage_start());

        while (true)
        {
            if (skill_8_Image_map.fillAmount > 0)
            {
                skill_8_Image_map.fillAmount -= 1 * Time.deltaTime / (int)skill_8_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the map skill-8 cooldown, zeroed by skill_act_reset.
    /// </summary>
    int skill_8_coll_time_ing_map;
    /// <summary>
    /// Map countdown for skill 8, which sets skill_8_ready_bool_map to true at zero.
    /// </summary>
    IEnumerator skill_8_text_ani_map()
    {
        skill_8_coll_time_ing_map = (int)skill_8_coll_time_final;
        while (true)
        {
            if (skill_8_coll_time_ing_map <= 0)
            {
                skill_8_text_map.text = string.Empty;
                skill_8_ready_bool_map = true;
                break;
            }
            skill_8_ready_bool_map = false;
            skill_8_text_map.text = skill_8_coll_time_ing_map + string.Empty;
            yield return new WaitForSeconds(1);
            skill_8_coll_time_ing_map += -1;
        }
    }

    /// <summary>
    /// Pvp skill 8 plays only sound and shake. The poison keyword goes to the pvp script from
    /// skill_click.
    /// </summary>
    IEnumerator skill_8_ani_pvp()
    {
        skill_8_coll_time_final = skill_8_cool_time - skill_8_cool_time * ((float)artifact_script.artifact_skill_time_bonus * 0.01f);

        StartCoroutine(skill_8_text_ani_pvp()); //텍스트 시간

        skill_8_Image_pvp.fillAmount = 1;

        sound_script.sound_singleton.bomb_play(1);

        StartCoroutine(effect_manager.effect_manager_singlton.camera_shake_corou(1));

        while (true)
        {
            if (skill_8_Image_pvp.fillAmount > 0)
            {
                skill_8_Image_pvp.fillAmount -= 1 * Time.deltaTime / (int)skill_8_coll_time_final;
                yield return null;
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Whole seconds left on the pvp skill-8 cooldown, zeroed by skill_act_reset.
    /// </summary>
    int skill_8_coll_time_ing_pvp;
    /// <summary>
    /// Pvp countdown for skill 8, which shows the remaining seconds and sets skill_8_ready_bool_pvp
    /// to true at zero.
    /// </summary>
    IEnumerator skill_8_text_ani_pvp()
    {
        skill_8_coll_time_ing_pvp = (int)skill_8_coll_time_final;
        while (true)
        {
            if (skill_8_coll_time_ing_pvp <= 0)
            {
                skill_8_text_pvp.text = string.Empty;
                skill_8_ready_bool_pvp = true;
                break;
            }
            skill_8_ready_bool_pvp = false;
            skill_8_text_pvp.text = skill_8_coll_time_ing_pvp + string.Empty;
            yield return new WaitForSeconds(1);
            skill_8_coll_time_ing_pvp += -1;
        }
    }
}
