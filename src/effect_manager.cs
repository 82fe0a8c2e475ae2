/*
 * Plays the game's visual feedback: camera and castle shakes, hit and summon particles, an ice
 * overlay animation, and pickup effects for gold, mana and gems, plus a timed reward box. Other
 * scripts reach it through the static effect_manager_singlton set in Awake. Pickups use fixed
 * pools of scene-assigned scripts where enabled == false means free. Start disables every slot,
 * each *_get_start method claims the first free slot in numbered order and starts its coroutine,
 * and a request that finds no free slot is dropped. Particle pools work the same way using
 * isPlaying, and most timed sequences are paced by the shared 0.03 s wait_003.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every inspector reference below is used directly by Start and the effect methods without null
/// checks, so each one must be assigned in the scene.
/// </summary>
public class effect_manager : MonoBehaviour
{
    /// <summary>
    /// Only camera_shake_corou moves this object, and only along x. It writes absolute x values and
    /// keeps y and z as they are.
    /// </summary>
    public GameObject camera_obj;

    /// <summary>
    /// Set in Awake. If several instances exist, whichever runs Awake last is the one held here.
    /// </summary>
    public static effect_manager effect_manager_singlton;

    public ParticleSystem particle_option_re_ParticleSystem;

    public ParticleSystem particle_win_1_ParticleSystem;
    public ParticleSystem particle_win_2_ParticleSystem;

    public ParticleSystem particle_lose_ParticleSystem;

    public ParticleSystem particle_hit_ParticleSystem;

    public ParticleSystem particle_castle_bomb_ParticleSystem;
    public ParticleSystem particle_castle_bomb_invasion_ParticleSystem;

    public ParticleSystem particle_castle_bomb_small_ParticleSystem;

    public ParticleSystem particle_aura_ParticleSystem;

    /// <summary>
    /// Four-slot pool for hit_play. A slot counts as free while its isPlaying is false.
    /// </summary>
    public ParticleSystem particle_hit_1_ParticleSystem;
    public ParticleSystem particle_hit_2_ParticleSystem;
    public ParticleSystem particle_hit_3_ParticleSystem;
    public ParticleSystem particle_hit_4_ParticleSystem;

    /// <summary>
    /// Moved to one of eight fixed spots by monster_set_effect_start before each play.
    /// </summary>
    public ParticleSystem particle_monster_set_ParticleSystem;

    /// <summary>
    /// Five-slot pool for hit_act_play, picked by the same first-idle rule.
    /// </summary>
    public ParticleSystem hit_act_1_ParticleSystem;
    public ParticleSystem hit_act_2_ParticleSystem;
    public ParticleSystem hit_act_3_ParticleSystem;
    public ParticleSystem hit_act_4_ParticleSystem;
    public ParticleSystem hit_act_5_ParticleSystem;

    public ParticleSystem skill_thunder_ParticleSystem;
    public ParticleSystem skill_fire_ParticleSystem;
    public ParticleSystem skill_buff_ParticleSystem;

    /// <summary>
    /// castle_shake_corou shakes this object outside the map state. In the map state it shakes
    /// castle_invasion_obj and tower_invasion_obj together instead.
    /// </summary>
    public GameObject castle_obj;
    public GameObject castle_invasion_obj;

    public GameObject tower_invasion_obj;

    //얼음배경
    public GameObject ice_1_obj;
    public GameObject ice_2_obj;
    /// <summary>
    /// sprite_img indices 0 to 3 are the frames ice_effect_start_corou steps through, forward and
    /// then back.
    /// </summary>
    public sprite_script ice_sprite_script;
    public SpriteRenderer ice_1_SpriteRenderer;
    public SpriteRenderer ice_2_SpriteRenderer;
    /// <summary>
    /// Played once per ice sequence, after its first frame has been held.
    /// </summary>
    public ParticleSystem ice_fx;
    public ParticleSystem poison_fx;


    public ParticleSystem pvp_left_skill_bolt;
    public ParticleSystem pvp_right_skill_bolt;

    public ParticleSystem pvp_left_skill_fire;
    public ParticleSystem pvp_right_skill_fire;

    public ParticleSystem pvp_left_skill_buff;
    public ParticleSystem pvp_right_skill_buff;

    public ParticleSystem pvp_left_skill_ice;
    public ParticleSystem pvp_right_skill_ice;

    public ParticleSystem pvp_left_skill_poison;
    public ParticleSystem pvp_right_skill_poison;


    /// <summary>
    /// Created once in Start and reused for every 0.03 s step, so shakes and the ice sequence do
    /// not allocate a new wait object per yield. If a coroutine yields it before Start runs, it
    /// yields null, which waits one frame instead.
    /// </summary>
    WaitForSeconds wait_003;

    /// <summary>
    /// Start copies the local positions of the three collector objects into the static vectors
    /// beside them, so the resting spots are readable through the class without an instance.
    /// </summary>
    public GameObject gold_col_obj;
    public static Vector3 gold_col_obj_Vector3;
    public GameObject mana_col_obj;
    public static Vector3 mana_col_obj_Vector3;
    public GameObject gem_col_obj;
    public static Vector3 gem_col_obj_Vector3;

    /// <summary>
    /// Fifty gold slots. gold_get_start scans them from 1 to 50 and takes the first disabled one,
    /// so low-numbered slots are reused first.
    /// </summary>
    public gold_script gold_1_gold_script;
    public gold_script gold_2_gold_script;
    public gold_script gold_3_gold_script;
    public gold_script gold_4_gold_script;
    public gold_script gold_5_gold_script;
    public gold_script gold_6_gold_script;
    public gold_script gold_7_gold_script;
    public gold_script gold_8_gold_script;
    public gold_script gold_9_gold_script;
    public gold_script gold_10_gold_script;
    public gold_script gold_11_gold_script;
    public gold_script gold_12_gold_script;
    public gold_script gold_13_gold_script;
    public gold_script gold_14_gold_script;
    public gold_script gold_15_gold_script;
    public gold_script gold_16_gold_script;
    public gold_script gold_17_gold_script;
    public gold_script gold_18_gold_script;
    public gold_script gold_19_gold_script;
    public gold_script gold_20_gold_script;
    public gold_script gold_21_gold_script;
    public gold_script gold_22_gold_script;
    public gold_script gold_23_gold_script;
    public gold_script gold_24_gold_script;
    public gold_script gold_25_gold_script;
    public gold_script gold_26_gold_script;
    public gold_script gold_27_gold_script;
    public gold_script gold_28_gold_script;
    public gold_script gold_29_gold_script;
    public gold_script gold_30_gold_script;
    public gold_script gold_31_gold_script;
    public gold_script gold_32_gold_script;
    public gold_script gold_33_gold_script;
    public gold_script gold_34_gold_script;
    public gold_script gold_35_gold_script;
    public gold_script gold_36_gold_script;
    public gold_script gold_37_gold_script;
    public gold_script gold_38_gold_script;
    public gold_script gold_39_gold_script;
    public gold_script gold_40_gold_script;
    public gold_script gold_41_gold_script;
    public gold_script gold_42_gold_script;
    public gold_script gold_43_gold_script;
    public gold_script gold_44_gold_script;
    public gold_script gold_45_gold_script;
    public gold_script gold_46_gold_script;
    public gold_script gold_47_gold_script;
    public gold_script gold_48_gold_script;
    public gold_script gold_49_gold_script;
    public gold_script gold_50_gold_script;

    /// <summary>
    /// Ten mana slots, claimed by mana_get_start in the same first-free order.
    /// </summary>
    public mana_script mana_1_mana_script;
    public mana_script mana_2_mana_script;
    public mana_script mana_3_mana_script;
    public mana_script mana_4_mana_script;
    public mana_script mana_5_mana_script;
    public mana_script mana_6_mana_script;
    public mana_script mana_7_mana_script;
    public mana_script mana_8_mana_script;
    public mana_script mana_9_mana_script;
    public mana_script mana_10_mana_script;

    /// <summary>
    /// Five gem slots, claimed by gem_get_start. At most five gem pickups can be active at once.
    /// </summary>
    public gem_script gem_1_gem_script;
    public gem_script gem_2_gem_script;
    public gem_script gem_3_gem_script;
    public gem_script gem_4_gem_script;
    public gem_script gem_5_gem_script;

    /// <summary>
    /// The single box pickup. box_drop enables it, and it is disabled again at the end of
    /// box_hide_corou.
    /// </summary>
    public box_script box_box_script;

    /// <summary>
    /// Guard for camera_shake_corou. While one shake runs, further shake requests do nothing rather
    /// than queueing.
    /// </summary>
    bool camera_shake_ing_bool = false;

    public GameObject regist_btn_obj;


    void Awake()
    {
        // Assigned in Awake so the reference exists before any Start method runs, including Start
        // methods in other scripts that call into this manager.
        effect_manager_singlton = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Disabling every slot marks the whole pool free. The get_start methods treat enabled ==
        // false as available, so a slot left enabled would never be picked until something
        // disabled it.
        gold_1_gold_script.enabled = false;
        gold_2_gold_script.enabled = false;
        gold_3_gold_script.enabled = false;
        gold_4_gold_script.enabled = false;
        gold_5_gold_script.enabled = false;
        gold_6_gold_script.enabled = false;
        gold_7_gold_script.enabled = false;
        gold_8_gold_script.enabled = false;
        gold_9_gold_script.enabled = false;
        gold_10_gold_script.enabled = false;
        gold_11_gold_script.enabled = false;
        gold_12_gold_script.enabled = false;
        gold_13_gold_script.enabled = false;
        gold_14_gold_script.enabled = false;
        gold_15_gold_script.enabled = false;
        gold_16_gold_script.enabled = false;
        gold_17_gold_script.enabled = false;
        gold_18_gold_script.enabled = false;
        gold_19_gold_script.enabled = false;
        gold_20_gold_script.enabled = false;
        gold_21_gold_script.enabled = false;
        gold_22_gold_script.enabled = false;
        gold_23_gold_script.enabled = false;
        gold_24_gold_script.enabled = false;
        gold_25_gold_script.enabled = false;
        gold_26_gold_script.enabled = false;
        gold_27_gold_script.enabled = false;
        gold_28_gold_script.enabled = false;
        gold_29_gold_script.enabled = false;
        gold_30_gold_script.enabled = false;
        gold_31_gold_script.enabled = false;
        gold_32_gold_script.enabled = false;
        gold_33_gold_script.enabled = false;
        gold_34_gold_script.enabled = false;
        gold_35_gold_script.enabled = false;
        gold_36_gold_script.enabled = false;
        gold_37_gold_script.enabled = false;
        gold_38_gold_script.enabled = false;
        gold_39_gold_script.enabled = false;
        gold_40_gold_script.enabled = false;
        gold_41_gold_script.enabled = false;
        gold_42_gold_script.enabled = false;
        gold_43_gold_script.enabled = false;
        gold_44_gold_script.enabled = false;
        gold_45_gold_script.enabled = false;
        gold_46_gold_script.enabled = false;
        gold_47_gold_script.enabled = false;
        gold_48_gold_script.enabled = false;
        gold_49_gold_script.enabled = false;
        gold_50_gold_script.enabled = false;

        mana_1_mana_script.enabled = false;
        mana_2_mana_script.enabled = false;
        mana_3_mana_script.enabled = false;
        mana_4_mana_script.enabled = false;
        mana_5_mana_script.enabled = false;
        mana_6_mana_script.enabled = false;
        mana_7_mana_script.enabled = false;
        mana_8_mana_script.enabled = false;
        mana_9_mana_script.enabled = false;
        mana_10_mana_script.enabled = false;

        gem_1_gem_script.enabled = false;
        gem_2_gem_script.enabled = false;
        gem_3_gem_script.enabled = false;
        gem_4_gem_script.enabled = false;
        gem_5_gem_script.enabled = false;

        box_box_script.enabled = false;

        // Example: yielding wait_003 three times holds for about 0.09 s, which is how long each
        // ice frame is shown.
        wait_003 = new WaitForSeconds(0.03f);

        // The x, y and z components are copied into a new Vector3, which is a value type. Moving
        // the collector objects later therefore does not change these statics.
        gold_col_obj_Vector3 = new Vector3(gold_col_obj.transform.localPosition.x, gold_col_obj.transform.localPosition.y, gold_col_obj.transform.localPosition.z);
        mana_col_obj_Vector3 = new Vector3(mana_col_obj.transform.localPosition.x, mana_col_obj.transform.localPosition.y, mana_col_obj.transform.localPosition.z);
        gem_col_obj_Vector3 = new Vector3(gem_col_obj.transform.localPosition.x, gem_col_obj.transform.localPosition.y, gem_col_obj.transform.localPosition.z);

        // Alpha 0 keeps both ice layers invisible until ice_effect_start_corou makes them visible.
        ice_1_SpriteRenderer.color = new Color(1f, 1f, 1f, 0f);
        ice_2_SpriteRenderer.color = new Color(1f, 1f, 1f, 0f);
    }

    /// <summary>
    /// Plays one of three preset horizontal shakes. Preset 1 swings x through ±0.1, ±0.07, ±0.04
    /// and ±0.02. Preset 2 swings through ±0.15, ±0.12, ±0.08 and ±0.04. Preset 3 swings through
    /// ±0.03, ±0.01 and ±0.005. Each step holds 0.03 s, so presets 1 and 2 last about 0.24 s and
    /// preset 3 about 0.18 s. Any other num does nothing. Because the values are absolute, the
    /// camera ends at x = 0 whatever x it started from.
    /// </summary>
    public IEnumerator camera_shake_corou(int num)
    {
        if (num == 1)
        {
            // Each branch checks the guard itself. A call made while a shake runs ends at once,
            // and the flag is cleared only after the final x = 0 step.
            if (!camera_shake_ing_bool)
            {
                camera_shake_ing_bool = true;

                camera_obj.transform.position = new Vector3(-0.1f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.1f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(-0.07f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.07f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(-0.04f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.04f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(-0.02f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.02f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                // The last step is not followed by a wait, so the reset to x = 0 and the release
                // of the guard happen in the same frame.
                camera_obj.transform.position = new Vector3(0, camera_obj.transform.position.y, camera_obj.transform.position.z);

                camera_shake_ing_bool = false;
            }
        }

        if (num == 2)
        {
            if (!camera_shake_ing_bool)
            {
                camera_shake_ing_bool = true;

                camera_obj.transform.position = new Vector3(-0.15f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.15f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(-0.12f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.12f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(-0.08f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.08f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(-0.04f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.04f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0, camera_obj.transform.position.y, camera_obj.transform.position.z);

                camera_shake_ing_bool = false;
            }
        }


        if (num == 3)
        {
            if (!camera_shake_ing_bool)
            {
                camera_shake_ing_bool = true;

                camera_obj.transform.position = new Vector3(-0.03f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.03f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(-0.01f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.01f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(-0.005f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0.005f, camera_obj.transform.position.y, camera_obj.transform.position.z);
                yield return wait_003;

                camera_obj.transform.position = new Vector3(0, camera_obj.transform.position.y, camera_obj.transform.position.z);

                camera_shake_ing_bool = false;
            }
        }

    }

    //몬스터가 보상을 드랍한다.
    public void gold_drop(int num)
    {
        // num_chk is a field shared across calls, but gold_drop runs from start to finish in one
        // call, so no other gold_drop can interleave with the count.
        num_chk = 0;

        // Calls gold_get_start num times within one frame. For example, num = 3 claims up to three
        // free slots. The count is checked after each call, so a num of 0 or less still makes one
        // call.
        while (true)
        {
            gold_get_start();

            num_chk += 1;

            if (num_chk >= num)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Claims the lowest-numbered disabled gold slot, enables it, and starts its gold_corou on this
    /// manager rather than on the slot. The coroutine therefore belongs to this MonoBehaviour. If
    /// all 50 slots are enabled, the call does nothing and that unit of gold is not shown.
    /// </summary>
    void gold_get_start()
    {
        if (gold_1_gold_script.enabled == false)
        {
            // The slot is enabled before its coroutine starts, which marks it taken. Repeated
            // calls in the same frame from gold_drop therefore land on different slots.
            gold_1_gold_script.enabled = true;

            StartCoroutine(gold_1_gold_script.gold_corou());
        }

        else if (gold_2_gold_script.enabled == false)
        {
            gold_2_gold_script.enabled = true;

            StartCoroutine(gold_2_gold_script.gold_corou());
        }

        else if (gold_3_gold_script.enabled == false)
        {
            gold_3_gold_script.enabled = true;

            StartCoroutine(gold_3_gold_script.gold_corou());
        }

        else if (gold_4_gold_script.enabled == false)
        {
            gold_4_gold_script.enabled = true;

            StartCoroutine(gold_4_gold_script.gold_corou());
        }

        else if (gold_5_gold_script.enabled == false)
        {
            gold_5_gold_script.enabled = true;

            StartCoroutine(gold_5_gold_script.gold_corou());
        }

        else if (gold_6_gold_script.enabled == false)
        {
            gold_6_gold_script.enabled = true;

            StartCoroutine(gold_6_gold_script.gold_corou());
        }

        else if (gold_7_gold_script.enabled == false)
        {
            gold_7_gold_script.enabled = true;

            StartCoroutine(gold_7_gold_script.gold_corou());
        }

        else if (gold_8_gold_script.enabled == false)
        {
            gold_8_gold_script.enabled = true;

            StartCoroutine(gold_8_gold_script.gold_corou());
        }

        else if (gold_9_gold_script.enabled == false)
        {
            gold_9_gold_script.enabled = true;

            StartCoroutine(gold_9_gold_script.gold_corou());
        }

        else if (gold_10_gold_script.enabled == false)
        {
            gold_10_gold_script.enabled = true;

            StartCoroutine(gold_10_gold_script.gold_corou());
        }

        else if (gold_11_gold_script.enabled == false)
        {
            gold_11_gold_script.enabled = true;

            StartCoroutine(gold_11_gold_script.gold_corou());
        }

        else if (gold_12_gold_script.enabled == false)
        {
            gold_12_gold_script.enabled = true;

            StartCoroutine(gold_12_gold_script.gold_corou());
        }

        else if (gold_13_gold_script.enabled == false)
        {
            gold_13_gold_script.enabled = true;

            StartCoroutine(gold_13_gold_script.gold_corou());
        }

        else if (gold_14_gold_script.enabled == false)
        {
            gold_14_gold_script.enabled = true;

            StartCoroutine(gold_14_gold_script.gold_corou());
        }

        else if (gold_15_gold_script.enabled == false)
        {
            gold_15_gold_script.enabled = true;

            StartCoroutine(gold_15_gold_script.gold_corou());
        }

        else if (gold_16_gold_script.enabled == false)
        {
            gold_16_gold_script.enabled = true;

            StartCoroutine(gold_16_gold_script.gold_corou());
        }

        else if (gold_17_gold_script.enabled == false)
        {
            gold_17_gold_script.enabled = true;

            StartCoroutine(gold_17_gold_script.gold_corou());
        }

        else if (gold_18_gold_script.enabled == false)
        {
            gold_18_gold_script.enabled = true;

            StartCoroutine(gold_18_gold_script.gold_corou());
        }
        else if (gold_19_gold_script.enabled == false)
        {
            gold_19_gold_script.enabled = true;

            StartCoroutine(gold_19_gold_script.gold_corou());
        }

        else if (gold_20_gold_script.enabled == false)
        {
            gold_20_gold_script.enabled = true;

            StartCoroutine(gold_20_gold_script.gold_corou());
        }

        else if (gold_21_gold_script.enabled == false)
        {
            gold_21_gold_script.enabled = true;

            StartCoroutine(gold_21_gold_script.gold_corou());
        }

        else if (gold_22_gold_script.enabled == false)
        {
            gold_22_gold_script.enabled = true;

            StartCoroutine(gold_22_gold_script.gold_corou());
        }

        else if (gold_23_gold_script.enabled == false)
        {
            gold_23_gold_script.enabled = true;

            StartCoroutine(gold_23_gold_script.gold_corou());
        }

        else if (gold_24_gold_script.enabled == false)
        {
            gold_24_gold_script.enabled = true;

            StartCoroutine(gold_24_gold_script.gold_corou());
        }

        else if (gold_25_gold_script.enabled == false)
        {
            gold_25_gold_script.enabled = true;

            StartCoroutine(gold_25_gold_script.gold_corou());
        }

        else if (gold_26_gold_script.enabled == false)
        {
            gold_26_gold_script.enabled = true;

            StartCoroutine(gold_26_gold_script.gold_corou());
        }

        else if (gold_27_gold_script.enabled == false)
        {
            gold_27_gold_script.enabled = true;

            StartCoroutine(gold_27_gold_script.gold_corou());
        }

        else if (gold_28_gold_script.enabled == false)
        {
            gold_28_gold_script.enabled = true;

            StartCoroutine(gold_28_gold_script.gold_corou());
        }

        else if (gold_29_gold_script.enabled == false)
        {
            gold_29_gold_script.enabled = true;

            StartCoroutine(gold_29_gold_script.gold_corou());
        }

        else if (gold_30_gold_script.enabled == false)
        {
            gold_30_gold_script.enabled = true;

            StartCoroutine(gold_30_gold_script.gold_corou());
        }

        else if (gold_31_gold_script.enabled == false)
        {
            gold_31_gold_script.enabled = true;

            StartCoroutine(gold_31_gold_script.gold_corou());
        }

        else if (gold_32_gold_script.enabled == false)
        {
            gold_32_gold_script.enabled = true;

            StartCoroutine(gold_32_gold_script.gold_corou());
        }

        else if (gold_33_gold_script.enabled == false)
        {
            gold_33_gold_script.enabled = true;

            StartCoroutine(gold_33_gold_script.gold_corou());
        }

        else if (gold_34_gold_script.enabled == false)
        {
            gold_34_gold_script.enabled = true;

            StartCoroutine(gold_34_gold_script.gold_corou());
        }

        else if (gold_35_gold_script.enabled == false)
        {
            gold_35_gold_script.enabled = true;

            StartCoroutine(gold_35_gold_script.gold_corou());
        }

        else if (gold_36_gold_script.enabled == false)
        {
            gold_36_gold_script.enabled = true;

            StartCoroutine(gold_36_gold_script.gold_corou());
        }

        else if (gold_37_gold_script.enabled == false)
        {
            gold_37_gold_script.enabled = true;

            StartCoroutine(gold_37_gold_script.gold_corou());
        }

        else if (gold_38_gold_script.enabled == false)
        {
            gold_38_gold_script.enabled = true;

            StartCoroutine(gold_38_gold_script.gold_corou());
        }

        else if (gold_39_gold_script.enabled == false)
        {
            gold_39_gold_script.enabled = true;

            StartCoroutine(gold_39_gold_script.gold_corou());
        }

        else if (gold_40_gold_script.enabled == false)
        {
            gold_40_gold_script.enabled = true;

            StartCoroutine(gold_40_gold_script.gold_corou());
        }

        else if (gold_41_gold_script.enabled == false)
        {
            gold_41_gold_script.enabled = true;

            StartCoroutine(gold_41_gold_script.gold_corou());
        }

        else if (gold_42_gold_script.enabled == false)
        {
            gold_42_gold_script.enabled = true;

            StartCoroutine(gold_42_gold_script.gold_corou());
        }

        else if (gold_43_gold_script.enabled == false)
        {
            gold_43_gold_script.enabled = true;

            StartCoroutine(gold_43_gold_script.gold_corou());
        }

        else if (gold_44_gold_script.enabled == false)
        {
            gold_44_gold_script.enabled = true;

            StartCoroutine(gold_44_gold_script.gold_corou());
        }

        else if (gold_45_gold_script.enabled == false)
        {
            gold_45_gold_script.enabled = true;

            StartCoroutine(gold_45_gold_script.gold_corou());
        }

        else if (gold_46_gold_script.enabled == false)
        {
            gold_46_gold_script.enabled = true;

            StartCoroutine(gold_46_gold_script.gold_corou());
        }

        else if (gold_47_gold_script.enabled == false)
        {
            gold_47_gold_script.enabled = true;

            StartCoroutine(gold_47_gold_script.gold_corou());
        }

        else if (gold_48_gold_script.enabled == false)
        {
            gold_48_gold_script.enabled = true;

            StartCoroutine(gold_48_gold_script.gold_corou());
        }

        else if (gold_49_gold_script.enabled == false)
        {
            gold_49_gold_script.enabled = true;

            StartCoroutine(gold_49_gold_script.gold_corou());
        }

        else if (gold_50_gold_script.enabled == false)
        {
            gold_50_gold_script.enabled = true;

            StartCoroutine(gold_50_gold_script.gold_corou());
        }

    }



    /// <summary>
    /// Loop counters for gold_drop, mana_drop and gem_drop. Each is reset to 0 at the start of its
    /// method.
    /// </summary>
    int num_chk;

    //마나
    int num_chk_mana;
    //젬
    int num_chk_gem;

    /// <summary>
    /// Plays the mana sound once per call, whatever num is and even if no slot is free. It then
    /// requests num mana pickups the same way gold_drop does, so a num of 0 or less still makes one
    /// request.
    /// </summary>
    public void mana_drop(int num)
    {
        sound_script.sound_singleton.mana_get_sound_play();

        num_chk_mana = 0;

        while (true)
        {
            mana_get_start();

            num_chk_mana += 1;

            if (num_chk_mana >= num)
            {
                break;
            }
        }
    }

    /// <summary>
    /// First-free claim over the ten mana slots. While all ten are enabled, further requests are
    /// dropped.
    /// </summary>
    void mana_get_start()
    {
        if (mana_1_mana_script.enabled == false)
        {
            mana_1_mana_script.enabled = true;

            StartCoroutine(mana_1_mana_script.mana_corou());
        }

        else if (mana_2_mana_script.enabled == false)
        {
            mana_2_mana_script.enabled = true;

            StartCoroutine(mana_2_mana_script.mana_corou());
        }

        else if (mana_3_mana_script.enabled == false)
        {
            mana_3_mana_script.enabled = true;

            StartCoroutine(mana_3_mana_script.mana_corou());
        }

        else if (mana_4_mana_script.enabled == false)
        {
            mana_4_mana_script.enabled = true;

            StartCoroutine(mana_4_mana_script.mana_corou());
        }

        else if (mana_5_mana_script.enabled == false)
        {
            mana_5_mana_script.enabled = true;

            StartCoroutine(mana_5_mana_script.mana_corou());
        }

        else if (mana_6_mana_script.enabled == false)
        {
            mana_6_mana_script.enabled = true;

            StartCoroutine(mana_6_mana_script.mana_corou());
        }

        else if (mana_7_mana_script.enabled == false)
        {
            mana_7_mana_script.enabled = true;

            StartCoroutine(mana_7_mana_script.mana_corou());
        }

        else if (mana_8_mana_script.enabled == false)
        {
            mana_8_mana_script.enabled = true;

            StartCoroutine(mana_8_mana_script.mana_corou());
        }

        else if (mana_9_mana_script.enabled == false)
        {
            mana_9_mana_script.enabled = true;

            StartCoroutine(mana_9_mana_script.mana_corou());
        }

        else if (mana_10_mana_script.enabled == false)
        {
            mana_10_mana_script.enabled = true;

            StartCoroutine(mana_10_mana_script.mana_corou());
        }

    }


    /// <summary>
    /// Gem version of mana_drop, with its own sound played once per call. The five-slot pool caps
    /// how many gem pickups can be active.
    /// </summary>
    public void gem_drop(int num)
    {
        sound_script.sound_singleton.gem_get_sound_play();

        num_chk_gem = 0;

        while (true)
        {
            gem_get_start();

            num_chk_gem += 1;

            if (num_chk_gem >= num)
            {
                break;
            }
        }
    }

    void gem_get_start()
    {
        if (gem_1_gem_script.enabled == false)
        {
            gem_1_gem_script.enabled = true;

            // gem_script exposes its animation as mana_corou, and that is what every gem slot
            // runs.
            StartCoroutine(gem_1_gem_script.mana_corou());
        }

        else if (gem_2_gem_script.enabled == false)
        {
            gem_2_gem_script.enabled = true;

            StartCoroutine(gem_2_gem_script.mana_corou());
        }

        else if (gem_3_gem_script.enabled == false)
        {
            gem_3_gem_script.enabled = true;

            StartCoroutine(gem_3_gem_script.mana_corou());
        }

        else if (gem_4_gem_script.enabled == false)
        {
            gem_4_gem_script.enabled = true;

            StartCoroutine(gem_4_gem_script.mana_corou());
        }

        else if (gem_5_gem_script.enabled == false)
        {
            gem_5_gem_script.enabled = true;

            StartCoroutine(gem_5_gem_script.mana_corou());
        }

    }

    /// <summary>
    /// The box's click button, the box object and its renderer. The renderer takes sprite_img[1]
    /// when the box is opened, and sprite_img[0] is restored when the box hides.
    /// </summary>
    public GameObject box_btn_obj;
    public GameObject box_obj;
    public SpriteRenderer box_SpriteRenderer;
    public sprite_script box_sprite_script;

    /// <summary>
    /// Shows the click button, plays an alarm, enables the box script and starts its box_corou on
    /// this manager. It does not start the hide countdown; box_count_start does that separately.
    /// </summary>
    public void box_drop()
    {
        box_btn_obj.SetActive(true);

        sound_script.sound_singleton.alarm_sound_play();
        box_box_script.enabled = true;

        StartCoroutine(box_box_script.box_corou());
    }


    /// <summary>
    /// Seconds left before the box hides. It is public and static, so outside code can change it
    /// too. box_open and box_hide_corou both set it to 0.
    /// </summary>
    public static int box_hide_count;

    /// <summary>
    /// Starts a countdown of about 8 s. The value 7 drops by one each second, and the hide begins
    /// once it falls below 0, which happens after the eighth decrement. Calling this again resets
    /// the count and starts a second loop, and both loops then decrement the same static value.
    /// </summary>
    public void box_count_start()
    {
        box_hide_count = 7;
        StartCoroutine(box_hide_count_corou());
    }

    /// <summary>
    /// The count is checked before each wait, so a value already below 0 starts the hide
    /// immediately. If the count is set to 0 from elsewhere during a wait, the next decrement makes
    /// it -1 and the hide starts within a second.
    /// </summary>
    IEnumerator box_hide_count_corou()
    {
        while (true)
        {
            if (box_hide_count < 0)
            {
                StartCoroutine(box_hide_corou());

                break;
            }

            yield return new WaitForSeconds(1f);
            box_hide_count += -1;
        }

    }

    public unityads unityads_unityads;
    public static bool box_open_gold_bool = false;

    /// <summary>
    /// A click does something only in the main, monster and monster_resist states. It then tags the
    /// ad request through the static ad_name and asks unityads_unityads to show a rewarded video.
    /// The box is not opened here.
    /// </summary>
    public void box_click()
    {
        if (game_manager_script.game_state == "main" || game_manager_script.game_state == "monster" || game_manager_script.game_state == "monster_resist")
        {
            unityads.ad_name = "box";
            unityads_unityads.ShowRewardedVideo();
        }

    }

    /// <summary>
    /// Switches the box to sprite 1 and sets box_hide_count to 0, so a running countdown starts the
    /// hide within about a second. It then drops an instant burst of 20 gold, 2 gems and 7 mana
    /// before box_open_corou adds the timed waves.
    /// </summary>
    public void box_open()
    {
        box_SpriteRenderer.sprite = box_sprite_script.sprite_img[1];

        box_hide_count = 0;

        StartCoroutine(box_open_corou());

        gold_drop(20);
        gem_drop(2);
        mana_drop(7);
    }

    /// <summary>
    /// Eight more waves, 0.3 s apart. Counting the burst from box_open, the totals are gold 20 +
    /// 8×5 = 60, gems 2 + 2 + 1 = 5, and mana 7 + 5×2 = 17. The pools hold 50 gold, 5 gem and 10
    /// mana slots, and any request that finds no disabled slot is silently dropped.
    /// </summary>
    IEnumerator box_open_corou()
    {
        yield return new WaitForSeconds(0.3f);

        gold_drop(5);
        gem_drop(2);
        mana_drop(2);

        yield return new WaitForSeconds(0.3f);

        gold_drop(5);
        mana_drop(2);

        yield return new WaitForSeconds(0.3f);

        gold_drop(5);
        mana_drop(2);

        yield return new WaitForSeconds(0.3f);


        // This public static flag is true from the fourth wave until 1 s after the last gold wave.
        // No code in this class reads it.
        box_open_gold_bool = true;

        gold_drop(5);
        gem_drop(1);
        mana_drop(2);

        yield return new WaitForSeconds(0.3f);

        gold_drop(5);
        mana_drop(2);

        yield return new WaitForSeconds(0.3f);

        gold_drop(5);

        yield return new WaitForSeconds(0.3f);

        gold_drop(5);

        yield return new WaitForSeconds(0.3f);

        gold_drop(5);


        yield return new WaitForSeconds(1f);

        box_open_gold_bool = false;
    }

    /// <summary>
    /// Hides the click button at once and waits 1 s. It then lowers the box alpha by 0.02 each
    /// frame, which takes about 50 frames from full opacity. At alpha 0 it deactivates the box and
    /// restores alpha 1, sprite 0, the reset position, a zero countdown and a disabled box script,
    /// so the next box_drop starts from the same state.
    /// </summary>
    IEnumerator box_hide_corou()
    {
        box_btn_obj.SetActive(false);

        yield return new WaitForSeconds(1f);

        while (true)
        {
            // The test is <= 0 rather than == 0 because repeated 0.02 subtractions on a float need
            // not land exactly on 0.
            if (box_SpriteRenderer.color.a <= 0)
            {
                box_obj.SetActive(false);
                box_SpriteRenderer.color = new Color(1f, 1f, 1f, 1f);
                box_SpriteRenderer.sprite = box_sprite_script.sprite_img[0];
                
                box_box_script.enabled = false;

                box_hide_count = 0;

                // Resets x to 0 and y to 6.5 and keeps the current z.
                box_obj.transform.localPosition = new Vector3(0, 6.5f, box_obj.transform.localPosition.z);

                break;
            }

            box_SpriteRenderer.color = new Color(1f, 1f, 1f, box_SpriteRenderer.color.a - 0.02f);


            yield return null;
        }
    }

    /// <summary>
    /// Hides the button and the box at once. Unlike box_hide_corou, it does not fade and does not
    /// restore the sprite, alpha, position, countdown or box_box_script.enabled.
    /// </summary>
    public void box_obj_hide()
    {
        box_btn_obj.SetActive(false);
        box_obj.SetActive(false);
    }



    /// <summary>
    /// Plays the first idle hit_act system at the position held in monster_script's static
    /// hit_effect_x_pos and hit_effect_y_pos, keeping that system's own z. If all five are playing,
    /// the hit is not shown.
    /// </summary>
    public void hit_act_play()
    {
        if (hit_act_1_ParticleSystem.isPlaying == false)
        {
            hit_act_1_ParticleSystem.transform.localPosition = new Vector3(monster_script.hit_effect_x_pos, monster_script.hit_effect_y_pos, hit_act_1_ParticleSystem.transform.localPosition.z);
            hit_act_1_ParticleSystem.Play();
        }

        else if (hit_act_2_ParticleSystem.isPlaying == false)
        {
            hit_act_2_ParticleSystem.transform.localPosition = new Vector3(monster_script.hit_effect_x_pos, monster_script.hit_effect_y_pos, hit_act_2_ParticleSystem.transform.localPosition.z);
            hit_act_2_ParticleSystem.Play();
        }

        else if (hit_act_3_ParticleSystem.isPlaying == false)
        {
            hit_act_3_ParticleSystem.transform.localPosition = new Vector3(monster_script.hit_effect_x_pos, monster_script.hit_effect_y_pos, hit_act_3_ParticleSystem.transform.localPosition.z);
            hit_act_3_ParticleSystem.Play();
        }

        else if (hit_act_4_ParticleSystem.isPlaying == false)
        {
            hit_act_4_ParticleSystem.transform.localPosition = new Vector3(monster_script.hit_effect_x_pos, monster_script.hit_effect_y_pos, hit_act_4_ParticleSystem.transform.localPosition.z);
            hit_act_4_ParticleSystem.Play();
        }

        else if (hit_act_5_ParticleSystem.isPlaying == false)
        {
            hit_act_5_ParticleSystem.transform.localPosition = new Vector3(monster_script.hit_effect_x_pos, monster_script.hit_effect_y_pos, hit_act_5_ParticleSystem.transform.localPosition.z);
            hit_act_5_ParticleSystem.Play();
        }

    }

    /// <summary>
    /// The last hit position chosen by hit_play. Being static, it persists between calls and can be
    /// read through the class.
    /// </summary>
    public static float hit_x_pos;
    public static float hit_y_pos;

    /// <summary>
    /// Starts a castle shake and plays the hit sound on every call, then picks a random spot.
    /// Direction 1 spreads x over -0.8 to 0.8 and y over 4 to 5. Any num other than 1 to 3 skips
    /// the position step and reuses the previous hit_x_pos and hit_y_pos.
    /// </summary>
    public void hit_play(int num) //1.정면, 2.오른쪽, 3.왼쪽
    {
        StartCoroutine(castle_shake_corou());


        sound_script.sound_singleton.hit_sound_play();

        if (num == 1)
        {
            hit_x_pos = Random.Range(-0.8f, 0.8f);
            hit_y_pos = Random.Range(4f, 5f);
        }

        if (num == 2)
        {
            // Side hits fall into two bands. The first roll of y between 0 and 1 acts as a coin
            // flip, and is then replaced by the band's own roll. Example: a roll of 0.3 picks the
            // middle band, y between -0.6 and 0.6. A roll of 0.7 picks the lower band, y between
            // -2.6 and -1.4.
            hit_x_pos = Random.Range(1.2f, 2.2f);
            hit_y_pos = Random.Range(0f, 1f);

            if (hit_y_pos < 0.5f)
            {
                hit_y_pos = Random.Range(-0.6f, 0.6f);
            }

            else
            {
                hit_y_pos = Random.Range(-1.4f, -2.6f);
            }

        }

        if (num == 3)
        {
            // Mirror image of direction 2, with x between -2.2 and -1.2 and the same two y bands.
            hit_x_pos = Random.Range(-1.2f, -2.2f);
            hit_y_pos = Random.Range(0f, 1f);

            if (hit_y_pos < 0.5f)
            {
                hit_y_pos = Random.Range(-0.6f, 0.6f);
            }

            else
            {
                hit_y_pos = Random.Range(-1.4f, -2.6f);
            }
        }


        // Four-slot first-idle pool. When all four systems are playing, the shake and sound still
        // happen but no particle is shown.
        if (particle_hit_1_ParticleSystem.isPlaying == false)
        {
            particle_hit_1_ParticleSystem.transform.localPosition = new Vector3(hit_x_pos, hit_y_pos, particle_hit_1_ParticleSystem.transform.localPosition.z);
            particle_hit_1_ParticleSystem.Play();
        }

        else if (particle_hit_2_ParticleSystem.isPlaying == false)
        {
            particle_hit_2_ParticleSystem.transform.localPosition = new Vector3(hit_x_pos, hit_y_pos, particle_hit_2_ParticleSystem.transform.localPosition.z);
            particle_hit_2_ParticleSystem.Play();
        }

        else if (particle_hit_3_ParticleSystem.isPlaying == false)
        {
            particle_hit_3_ParticleSystem.transform.localPosition = new Vector3(hit_x_pos, hit_y_pos, particle_hit_3_ParticleSystem.transform.localPosition.z);
            particle_hit_3_ParticleSystem.Play();
        }

        else if (particle_hit_4_ParticleSystem.isPlaying == false)
        {
            particle_hit_4_ParticleSystem.transform.localPosition = new Vector3(hit_x_pos, hit_y_pos, particle_hit_4_ParticleSystem.transform.localPosition.z);
            particle_hit_4_ParticleSystem.Play();
        }
    }

    /// <summary>
    /// The offsets -0.02, +0.035, -0.035 and +0.02 sum to zero, so each shake leaves the objects
    /// where it found them after about 0.09 s. The moves are relative, so overlapping shakes from
    /// rapid hits stack but still cancel out. The game state is read once at the start and decides
    /// which objects this shake moves.
    /// </summary>
    IEnumerator castle_shake_corou()
    {
        if (game_manager_script.game_state == "map")
        {
            castle_invasion_obj.transform.localPosition = new Vector3(castle_invasion_obj.transform.localPosition.x - 0.02f, castle_invasion_obj.transform.localPosition.y, castle_invasion_obj.transform.localPosition.z);
            tower_invasion_obj.transform.localPosition = new Vector3(tower_invasion_obj.transform.localPosition.x - 0.02f, tower_invasion_obj.transform.localPosition.y, tower_invasion_obj.transform.localPosition.z);

            yield return wait_003;

            castle_invasion_obj.transform.localPosition = new Vector3(castle_invasion_obj.transform.localPosition.x + 0.035f, castle_invasion_obj.transform.localPosition.y, castle_invasion_obj.transform.localPosition.z);
            tower_invasion_obj.transform.localPosition = new Vector3(tower_invasion_obj.transform.localPosition.x + 0.035f, tower_invasion_obj.transform.localPosition.y, tower_invasion_obj.transform.localPosition.z);

            yield return wait_003;

            castle_invasion_obj.transform.localPosition = new Vector3(castle_invasion_obj.transform.localPosition.x - 0.035f, castle_invasion_obj.transform.localPosition.y, castle_invasion_obj.transform.localPosition.z);
            tower_invasion_obj.transform.localPosition = new Vector3(tower_invasion_obj.transform.localPosition.x - 0.035f, tower_invasion_obj.transform.localPosition.y, tower_invasion_obj.transform.localPosition.z);

            yield return wait_003;

            castle_invasion_obj.transform.localPosition = new Vector3(castle_invasion_obj.transform.localPosition.x + 0.02f, castle_invasion_obj.transform.localPosition.y, castle_invasion_obj.transform.localPosition.z);
            tower_invasion_obj.transform.localPosition = new Vector3(tower_invasion_obj.transform.localPosition.x + 0.02f, tower_invasion_obj.transform.localPosition.y, tower_invasion_obj.transform.localPosition.z);
        }

        else
        {
            
            castle_obj.transform.localPosition = new Vector3(castle_obj.transform.localPosition.x - 0.02f, castle_obj.transform.localPosition.y, castle_obj.transform.localPosition.z);

            yield return wait_003;

            castle_obj.transform.localPosition = new Vector3(castle_obj.transform.localPosition.x + 0.035f, castle_obj.transform.localPosition.y, castle_obj.transform.localPosition.z);

            yield return wait_003;

            castle_obj.transform.localPosition = new Vector3(castle_obj.transform.localPosition.x - 0.035f, castle_obj.transform.localPosition.y, castle_obj.transform.localPosition.z);

            yield return wait_003;

            castle_obj.transform.localPosition = new Vector3(castle_obj.transform.localPosition.x + 0.02f, castle_obj.transform.localPosition.y, castle_obj.transform.localPosition.z);
        }
        
    }

    /// <summary>
    /// Moves the single summon particle system to one of eight fixed spots and plays it together
    /// with the aura, which plays wherever it already sits. Odd and even numbers pair as mirrored
    /// left and right x positions: ±1.5, ±2.1, ±2.55 and ±2.9. Any num outside 1 to 8 plays at the
    /// last position used.
    /// </summary>
    public void monster_set_effect_start(int num)
    {
        if (num == 1)
        {
            particle_monster_set_ParticleSystem.transform.localPosition = new Vector3(-1.5f, 3.2f, -6.5f);
        }

        if (num == 2)
        {
            particle_monster_set_ParticleSystem.transform.localPosition = new Vector3(1.5f, 3.2f, -6.5f);
        }

        if (num == 3)
        {
            particle_monster_set_ParticleSystem.transform.localPosition = new Vector3(-2.1f, 4.2f, -4.7f);
        }

        if (num == 4)
        {
            particle_monster_set_ParticleSystem.transform.localPosition = new Vector3(2.1f, 4.2f, -6.4f);
        }

        if (num == 5)
        {
            particle_monster_set_ParticleSystem.transform.localPosition = new Vector3(-2.55f, 2.8f, -6.55f);
        }

        if (num == 6)
        {
            particle_monster_set_ParticleSystem.transform.localPosition = new Vector3(2.55f, 2.8f, -6.55f);
        }

        if (num == 7)
        {
            particle_monster_set_ParticleSystem.transform.localPosition = new Vector3(-2.9f, 3.7f, -4.8f);
        }

        if (num == 8)
        {
            particle_monster_set_ParticleSystem.transform.localPosition = new Vector3(2.9f, 3.7f, -6.4f);
        }

        particle_monster_set_ParticleSystem.Play();
        particle_aura_ParticleSystem.Play();
    }

    /// <summary>
    /// Stops only the four hit systems and the two castle bomb systems. Stop() with no arguments
    /// halts emission, so particles already alive may still finish. The hit_act, summon, aura,
    /// skill and ice effects are not touched.
    /// </summary>
    public void all_effect_stop()
    {
        particle_hit_1_ParticleSystem.Stop();
        particle_hit_2_ParticleSystem.Stop();
        particle_hit_3_ParticleSystem.Stop();
        particle_hit_4_ParticleSystem.Stop();

        particle_castle_bomb_ParticleSystem.Stop();

        particle_castle_bomb_small_ParticleSystem.Stop();
    }

    /// <summary>
    /// StartCoroutine runs ice_effect_start_corou up to its first yield before returning. The
    /// layers are therefore made visible and then positioned within the same frame. The map state
    /// uses lower heights (4.05 and 2.01) than other states (4.62 and 2.67).
    /// </summary>
    public void ice_effect_start()
    {
        StartCoroutine(ice_effect_start_corou());

        if (game_manager_script.game_state == "map")
        {
            ice_1_obj.transform.localPosition = new Vector3(0, 4.05f, -5f);
            ice_2_obj.transform.localPosition = new Vector3(0, 2.01f, -5f);
        }

        else
        {
            ice_1_obj.transform.localPosition = new Vector3(0, 4.62f, -5f);
            ice_2_obj.transform.localPosition = new Vector3(0, 2.67f, -5f);
        }
    }
   

    /// <summary>
    /// Frames 0 to 3 advance every three 0.03 s waits, about 0.09 s each. Frame 3 holds for 1 s,
    /// then frames 2, 1 and 0 play back at about 0.06 s each before both layers go transparent,
    /// about 1.45 s in total. ice_2 is drawn at alpha 0.2 while ice_1 is opaque. Nothing prevents a
    /// second call from running alongside; both write the same sprites, and the first to finish
    /// hides the layers.
    /// </summary>
    IEnumerator ice_effect_start_corou()
    {
        ice_1_SpriteRenderer.color = new Color(1f, 1f, 1f, 1f);
        ice_2_SpriteRenderer.color = new Color(1f, 1f, 1f, 0.2f);

        ice_1_SpriteRenderer.sprite = ice_sprite_script.sprite_img[0];
        ice_2_SpriteRenderer.sprite = ice_sprite_script.sprite_img[0];
        yield return wait_003;

        yield return wait_003;
        yield return wait_003;
        ice_fx.Play();

        ice_1_SpriteRenderer.sprite = ice_sprite_script.sprite_img[1];
        ice_2_SpriteRenderer.sprite = ice_sprite_script.sprite_img[1];
        yield return wait_003;

        yield return wait_003;
        yield return wait_003;




        ice_1_SpriteRenderer.sprite = ice_sprite_script.sprite_img[2];
        ice_2_SpriteRenderer.sprite = ice_sprite_script.sprite_img[2];
        yield return wait_003;

        yield return wait_003;
        yield return wait_003;






        ice_1_SpriteRenderer.sprite = ice_sprite_script.sprite_img[3];
        ice_2_SpriteRenderer.sprite = ice_sprite_script.sprite_img[3];



        yield return new WaitForSeconds(1f);



        ice_1_SpriteRenderer.sprite = ice_sprite_script.sprite_img[2];
        ice_2_SpriteRenderer.sprite = ice_sprite_script.sprite_img[2];
        yield return wait_003;

        yield return wait_003;





        ice_1_SpriteRenderer.sprite = ice_sprite_script.sprite_img[1];
        ice_2_SpriteRenderer.sprite = ice_sprite_script.sprite_img[1];
        yield return wait_003;

        yield return wait_003;





        ice_1_SpriteRenderer.sprite = ice_sprite_script.sprite_img[0];
        ice_2_SpriteRenderer.sprite = ice_sprite_script.sprite_img[0];
        yield return wait_003;

        yield return wait_003;




        // Returns both layers to the alpha 0 state that Start sets, so they stay hidden until the
        // next ice_effect_start.
        ice_1_SpriteRenderer.color = new Color(1f, 1f, 1f, 0f);
        ice_2_SpriteRenderer.color = new Color(1f, 1f, 1f, 0f);


    }
}
