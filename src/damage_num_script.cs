/*
 * Shows floating damage numbers on a Unity UI: a pool of twelve hit popups, four skill popups for
 * normal play, and four skill popups for each side in pvp. damage_start, damage_start_player_1 and
 * damage_start_player_2 each write the shared position fields, pick the first inactive pool slot
 * and start damage_ani_start on it. damage_ani_start activates that slot, pops its scale up and
 * down, holds it, then hides it. The skill coroutines, all driven by StartCoroutine, fill their
 * own popup's text through the game manager's number conversion, reset its height and run the same
 * pop, and some of them pass the damage to castle_set_castle_script.castle_hp_set. While a popup
 * is active, FixedUpdate eases its local y toward a target on every physics step, so movement and
 * scale animation run on separate clocks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every serialized GameObject and Text below must be assigned in the scene, because Start,
/// FixedUpdate and the spawn methods use them with no null checks and a missing reference throws.
/// Pool slot N always pairs damage_num_N_obj with damage_num_N_text, and each skill popup likewise
/// pairs an _obj with the _text that has the same middle name.
/// </summary>
public class damage_num_script : MonoBehaviour
{
    /// <summary>
    /// Pool slot 1 of 12 for hit numbers. The object's activeSelf flag is the only record of
    /// whether the slot is in use: damage_ani_start sets it when the popup launches and clears it
    /// when the hold ends, and the spawn methods test it to find a free slot.
    /// </summary>
    public GameObject damage_num_1_obj;
    public Text damage_num_1_text;

    public GameObject damage_num_2_obj;
    public Text damage_num_2_text;

    public GameObject damage_num_3_obj;
    public Text damage_num_3_text;

    public GameObject damage_num_4_obj;
    public Text damage_num_4_text;

    /// <summary>
    /// Slots 5 to 12 behave exactly like slot 1. Only the number in their names, and the ran_y_pos
    /// field they pair with, tells them apart.
    /// </summary>
    public GameObject damage_num_5_obj;
    public Text damage_num_5_text;

    public GameObject damage_num_6_obj;
    public Text damage_num_6_text;

    public GameObject damage_num_7_obj;
    public Text damage_num_7_text;

    public GameObject damage_num_8_obj;
    public Text damage_num_8_text;

    public GameObject damage_num_9_obj;
    public Text damage_num_9_text;

    public GameObject damage_num_10_obj;
    public Text damage_num_10_text;

    public GameObject damage_num_11_obj;
    public Text damage_num_11_text;

    /// <summary>
    /// Slot 12 is the last one the spawn methods try. When slots 1 to 12 are all active, a new hit
    /// shows no number at all.
    /// </summary>
    public GameObject damage_num_12_obj;
    public Text damage_num_12_text;

    /// <summary>
    /// Skill popups for normal play. Each is numbered after the canvas_skill_script damage field it
    /// shows: 1 shows skill_1_damage, 2 shows skill_2_damage, 7 shows skill_7_damage and 8 shows
    /// skill_8_damage.
    /// </summary>
    public GameObject damage_num_skill_1_obj;
    public Text damage_num_skill_1_text;

    public GameObject damage_num_skill_2_obj;
    public Text damage_num_skill_2_text;

    /// <summary>
    /// The skill 7 popup is driven by skill_ice_damage_start. It rises toward
    /// game_manager_script.skill_y_end_pos at the same slow rate as skills 1 and 2.
    /// </summary>
    public GameObject damage_num_skill_7_obj;
    public Text damage_num_skill_7_text;

    /// <summary>
    /// The skill 8 popup is the only normal popup that is shown several times per cast, once per
    /// poison tick, and the only one whose movement depends on remem_game_state.
    /// </summary>
    public GameObject damage_num_skill_8_obj;
    public Text damage_num_skill_8_text;

    /// <summary>
    /// p1 popups show pvp_recieve_damage and are filled by the skill_*_pvp_p_2 coroutines. The p1
    /// thunder, fire and ice popups start at skill_pvp_start_pos_y, and all four p1 popups ease
    /// toward skill_pvp_end_pos_y.
    /// </summary>
    public GameObject damage_num_skill_p1_1_obj;
    public Text damage_num_skill_p1_1_text;

    public GameObject damage_num_skill_p1_2_obj;
    public Text damage_num_skill_p1_2_text;

    public GameObject damage_num_skill_p1_7_obj;
    public Text damage_num_skill_p1_7_text;

    /// <summary>
    /// The p1 poison popup starts each tick at game_manager_script.skill_y_start_pos rather than at
    /// the pvp start height, yet it eases toward the pvp end height.
    /// </summary>
    public GameObject damage_num_skill_p1_8_obj;
    public Text damage_num_skill_p1_8_text;

    /// <summary>
    /// p2 popups show canvas_skill_script damage values and are filled by the skill_*_pvp_p_1
    /// coroutines. The numbering is crossed: the p_1 coroutines write the p2 objects and the p_2
    /// coroutines write the p1 objects.
    /// </summary>
    public GameObject damage_num_skill_p2_1_obj;
    public Text damage_num_skill_p2_1_text;

    public GameObject damage_num_skill_p2_2_obj;
    public Text damage_num_skill_p2_2_text;

    public GameObject damage_num_skill_p2_7_obj;
    public Text damage_num_skill_p2_7_text;

    /// <summary>
    /// The p2 poison popup, like the p1 one, starts each tick at
    /// game_manager_script.skill_y_start_pos and eases toward skill_pvp_end_pos_y.
    /// </summary>
    public GameObject damage_num_skill_p2_8_obj;
    public Text damage_num_skill_p2_8_text;

    WaitForSeconds wait_003;

    /// <summary>
    /// Both colors are set in Start: normal hits are yellow (R 1, G 0.9, B 0) and crits are orange
    /// (R 1, G 0.5, B 0). damage_ani_start picks one according to monster_script.cri_chk_bool.
    /// </summary>
    Color hit_nor_color;
    Color hit_cri_color;

    /// <summary>
    /// PvP popups start at local y 0 and ease toward y 80. Both values are set in Start and never
    /// changed.
    /// </summary>
    float skill_pvp_start_pos_y;
    float skill_pvp_end_pos_y;

    /// <summary>
    /// The pop animation grows a popup until its scale passes this value, then shrinks it. Start
    /// sets it to 1.8, so growth from 1.05 in steps of 0.2 ends at about 1.85. It is shared by
    /// every popup.
    /// </summary>
    float damage_num_start_max_size;

    /// <summary>
    /// Takes skill damage through castle_hp_set at the moment a skill popup appears. The poison
    /// tick helpers call it once per tick, and the pvp thunder, fire and ice coroutines never call
    /// it.
    /// </summary>
    public castle_script castle_set_castle_script;

    /// <summary>
    /// Holds the game state captured when a poison coroutine starts. All three poison coroutines
    /// overwrite this one field, and FixedUpdate moves the normal poison popup only while
    /// game_manager_script.game_state still equals it.
    /// </summary>
    string remem_game_state;

    /// <summary>
    /// It is read at the start of every skill_*_pvp_p_2 coroutine, before the first yield, so it
    /// must already hold the value to show when that coroutine is started.
    /// </summary>
    public static long pvp_recieve_damage; //pvp 받은 데미지

    /// <summary>
    /// Position mode for the next damage_ani_start. Mode 1 comes from damage_start and uses a fixed
    /// start height with a random target. Mode 2 comes from damage_start_player_1 and mode 3 from
    /// damage_start_player_2, and both place the popup at effect_manager's hit position. The field
    /// is shared, so callers set it before StartCoroutine. damage_ani_start reads it before its
    /// first yield, so a later spawn cannot change an earlier popup.
    /// </summary>
    int damage_pos_chk;

    /// <summary>
    /// Start height for mode 1: 150 on the map state and 400 in any other state. damage_start
    /// rewrites it on every call.
    /// </summary>
    float damage_num_y_pos;

    /// <summary>
    /// Target height for mode 1, taken from the integer overload of Random.Range, whose upper bound
    /// is exclusive. On the map it is 250 to 299; in other states it is 500 to 549. It is copied
    /// into the slot's own ran_y_pos_N because the next hit overwrites it.
    /// </summary>
    float damage_num_ran_y_pos;

    /// <summary>
    /// Per-slot target heights read by FixedUpdate. ran_y_pos_N belongs to damage_num_N_obj, so
    /// popups launched at different times or in different modes keep their own destinations. A
    /// value stays behind after its slot is hidden until the slot is launched again.
    /// </summary>
    float ran_y_pos_1;
    float ran_y_pos_2;
    float ran_y_pos_3;
    float ran_y_pos_4;
    float ran_y_pos_5;
    float ran_y_pos_6;
    float ran_y_pos_7;
    float ran_y_pos_8;
    float ran_y_pos_9;
    float ran_y_pos_10;
    float ran_y_pos_11;
    float ran_y_pos_12;

    /// <summary>
    /// Best-fit maximum font sizes written to Text.resizeTextMaxSize: max_size (30) for crits and
    /// mins_size (23) otherwise. Both are reassigned at the start of each damage_ani_start.
    /// </summary>
    int max_size;
    int mins_size;

    /// <summary>
    /// Runs once before the first update. It hides the twelve pool slots and the four normal skill
    /// popups, so the first spawn finds every slot free. The p1 and p2 pvp popups keep whatever
    /// active state the scene gives them.
    /// </summary>
    private void Start() {
        damage_num_start_max_size = 1.8f;

        skill_pvp_start_pos_y = 0f;
        skill_pvp_end_pos_y = 80f;

        // A pool slot left active here would stay taken until damage_num_all_hide runs, because
        // damage_ani_start, the only other code that frees a slot, only hides slots it launched
        // itself.
        damage_num_1_obj.SetActive(false);
        damage_num_2_obj.SetActive(false);
        damage_num_3_obj.SetActive(false);
        damage_num_4_obj.SetActive(false);
        damage_num_5_obj.SetActive(false);
        damage_num_6_obj.SetActive(false);
        damage_num_7_obj.SetActive(false);
        damage_num_8_obj.SetActive(false);
        damage_num_9_obj.SetActive(false);
        damage_num_10_obj.SetActive(false);
        damage_num_11_obj.SetActive(false);
        damage_num_12_obj.SetActive(false);

        damage_num_skill_1_obj.SetActive(false);
        damage_num_skill_2_obj.SetActive(false);
        damage_num_skill_7_obj.SetActive(false);
        damage_num_skill_8_obj.SetActive(false);

        wait_003 = new WaitForSeconds(0.03f);

        hit_nor_color = new Color(1, 0.9f, 0, 1);
        hit_cri_color = new Color(1, 0.5f, 0, 1);
    }

    /// <summary>
    /// Eases every active popup's local y toward its target once per physics step, pins local z to
    /// 0 and keeps x where it was placed. Inside FixedUpdate, Time.deltaTime returns the fixed
    /// timestep. With the default 0.02 s, the factor 5 gives t = 0.1, so each step covers a tenth
    /// of the remaining distance. Example: a slot at y 150 with target 275 moves to 162.5, then to
    /// 173.75, and approaches the target without overshooting.
    /// </summary>
    private void FixedUpdate() {
        // Slot 1 eases toward ran_y_pos_1, written when damage_ani_start(1) launched it. The
        // activeSelf check skips hidden slots, so their last positions are left alone until the
        // next launch overwrites them.
        if(damage_num_1_obj.activeSelf) {
            damage_num_1_obj.transform.localPosition = new Vector3(

                damage_num_1_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_1_obj.transform.localPosition.y,
                    ran_y_pos_1,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        // Slot 2 gets the same easing toward ran_y_pos_2. Each slot block must read its own
        // ran_y_pos_N, or popups launched in different modes would drift to the wrong height.
        if (damage_num_2_obj.activeSelf) {
            damage_num_2_obj.transform.localPosition = new Vector3(

                damage_num_2_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_2_obj.transform.localPosition.y,
                    ran_y_pos_2,
                    Time.deltaTime * 5f

                ),
                0f
                ); ;
        }

        if (damage_num_3_obj.activeSelf) {
            damage_num_3_obj.transform.localPosition = new Vector3(
                damage_num_3_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_3_obj.transform.localPosition.y,
                    ran_y_pos_3,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        if (damage_num_4_obj.activeSelf) {
            damage_num_4_obj.transform.localPosition = new Vector3(
                damage_num_4_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_4_obj.transform.localPosition.y,
                    ran_y_pos_4,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        if (damage_num_5_obj.activeSelf) {
            damage_num_5_obj.transform.localPosition = new Vector3(
                damage_num_5_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_5_obj.transform.localPosition.y,
                    ran_y_pos_5,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        // Slot 6 uses the same factor of 5 as every other pool slot, so all hit numbers settle at
        // the same pace whatever their mode.
        if (damage_num_6_obj.activeSelf) {
            damage_num_6_obj.transform.localPosition = new Vector3(
                damage_num_6_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_6_obj.transform.localPosition.y,
                    ran_y_pos_6,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        if (damage_num_7_obj.activeSelf) {
            damage_num_7_obj.transform.localPosition = new Vector3(
                damage_num_7_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_7_obj.transform.localPosition.y,
                    ran_y_pos_7,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        if (damage_num_8_obj.activeSelf) {
            damage_num_8_obj.transform.localPosition = new Vector3(
                damage_num_8_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_8_obj.transform.localPosition.y,
                    ran_y_pos_8,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        if (damage_num_9_obj.activeSelf) {
            damage_num_9_obj.transform.localPosition = new Vector3(
                damage_num_9_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_9_obj.transform.localPosition.y,
                    ran_y_pos_9,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        if (damage_num_10_obj.activeSelf) {
            damage_num_10_obj.transform.localPosition = new Vector3(
                damage_num_10_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_10_obj.transform.localPosition.y,
                    ran_y_pos_10,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        if (damage_num_11_obj.activeSelf) {
            damage_num_11_obj.transform.localPosition = new Vector3(
                damage_num_11_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_11_obj.transform.localPosition.y,
                    ran_y_pos_11,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        // Slot 12 is the last pool block. The skill popups below use slower factors and fixed
        // targets instead of per-slot fields.
        if (damage_num_12_obj.activeSelf) {
            damage_num_12_obj.transform.localPosition = new Vector3(
                damage_num_12_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_12_obj.transform.localPosition.y,
                    ran_y_pos_12,
                    Time.deltaTime * 5f

                ),
                0f
                );
        }

        // Normal skill popups ease toward game_manager_script.skill_y_end_pos with a factor of 1,
        // which is t = 0.02 per step at the default timestep. They close about 2% of the gap each
        // step, far slower than hit numbers.
        if(damage_num_skill_1_obj.activeSelf) {
            damage_num_skill_1_obj.transform.localPosition = new Vector3(
                damage_num_skill_1_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_1_obj.transform.localPosition.y,
                    game_manager_script.skill_y_end_pos,
                    Time.deltaTime * 1f

                    ),
                0f
                );
        } 

        if(damage_num_skill_2_obj.activeSelf) {
            damage_num_skill_2_obj.transform.localPosition = new Vector3(
                damage_num_skill_2_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_2_obj.transform.localPosition.y,
                    game_manager_script.skill_y_end_pos,
                    Time.deltaTime * 1f

                ),
                0f
                );
        }

        if (damage_num_skill_7_obj.activeSelf) {
            damage_num_skill_7_obj.transform.localPosition = new Vector3(
                damage_num_skill_7_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_7_obj.transform.localPosition.y,
                    game_manager_script.skill_y_end_pos,
                    Time.deltaTime * 1f

                ),
                0f
                );
        }

        // The poison popup moves only while the state recorded by the last poison coroutine is
        // unchanged, so after a state change it stays where it is. Its factor of 0.7 gives t =
        // 0.014 at the default timestep, slower than the other skills.
        if (damage_num_skill_8_obj.activeSelf && remem_game_state == game_manager_script.game_state) {
            damage_num_skill_8_obj.transform.localPosition = new Vector3(
                damage_num_skill_8_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_8_obj.transform.localPosition.y,
                    game_manager_script.skill_y_end_pos,
                    Time.deltaTime * 0.7f

                ),
                0f
                );
        }

        // p1 popups ease toward skill_pvp_end_pos_y (80). Starting from y 0, the first step at t =
        // 0.02 reaches y 1.6, and the next reaches about 3.17.
        if(damage_num_skill_p1_1_obj.activeSelf) {
            damage_num_skill_p1_1_obj.transform.localPosition = new Vector3(
                damage_num_skill_p1_1_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_p1_1_obj.transform.localPosition.y,
                    skill_pvp_end_pos_y,
                    Time.deltaTime * 1f

                ),
                0f
                );
        }

        if (damage_num_skill_p1_2_obj.activeSelf) {
            damage_num_skill_p1_2_obj.transform.localPosition = new Vector3(
                damage_num_skill_p1_2_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_p1_2_obj.transform.localPosition.y,
                    skill_pvp_end_pos_y,
                    Time.deltaTime * 1f

                ),
                0f
                );
        }

        if (damage_num_skill_p1_7_obj.activeSelf) {
            damage_num_skill_p1_7_obj.transform.localPosition = new Vector3(
                damage_num_skill_p1_7_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_p1_7_obj.transform.localPosition.y,
                    skill_pvp_end_pos_y,
                    Time.deltaTime * 1f

                ),
                0f
                );
        }

        // The p1 poison popup uses the same 0.7 factor as the normal poison popup but has no
        // game-state gate, so it keeps moving whatever the state.
        if (damage_num_skill_p1_8_obj.activeSelf) {
            damage_num_skill_p1_8_obj.transform.localPosition = new Vector3(
                damage_num_skill_p1_8_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_p1_8_obj.transform.localPosition.y,
                    skill_pvp_end_pos_y,
                    Time.deltaTime * 0.7f

                ),
                0f
                );
        }

        //--------------------------------- 상대! 유저의 스킬 데미지 

        if (damage_num_skill_p2_1_obj.activeSelf) {
            // p2 popups follow the same rule as the p1 ones and ease toward the same end height of
            // 80.
            damage_num_skill_p2_1_obj.transform.localPosition = new Vector3(
                damage_num_skill_p2_1_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_p2_1_obj.transform.localPosition.y,
                    skill_pvp_end_pos_y,
                    Time.deltaTime * 1f

                ),
                0f
                );
        }

        if (damage_num_skill_p2_2_obj.activeSelf) {
            damage_num_skill_p2_2_obj.transform.localPosition = new Vector3(
                damage_num_skill_p2_2_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_p2_2_obj.transform.localPosition.y,
                    skill_pvp_end_pos_y,
                    Time.deltaTime * 1f

                ),
                0f
                );
        }

        if (damage_num_skill_p2_7_obj.activeSelf) {
            damage_num_skill_p2_7_obj.transform.localPosition = new Vector3(
                damage_num_skill_p2_7_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_p2_7_obj.transform.localPosition.y,
                    skill_pvp_end_pos_y,
                    Time.deltaTime * 1f

                ),
                0f
                );
        }
        // The p2 poison popup also has no game-state gate here. Its ticks are limited only by the
        // "pvp" checks in skill_poison_damage_start_pvp_p_1.
        if (damage_num_skill_p2_8_obj.activeSelf) {
            damage_num_skill_p2_8_obj.transform.localPosition = new Vector3(
                damage_num_skill_p2_8_obj.transform.localPosition.x,
                Mathf.Lerp(

                    damage_num_skill_p2_8_obj.transform.localPosition.y,
                    skill_pvp_end_pos_y,
                    Time.deltaTime * 0.7f

                ),
                0f
                );
        }
    }

    /// <summary>
    /// Shows skill_1_damage on the normal thunder popup, applies that damage to the castle, plays
    /// the pop, holds 1.5 s and hides the popup. It must be run with StartCoroutine: a plain call
    /// only builds the iterator and runs none of this body.
    /// </summary>
    public IEnumerator skill_thunder_damage_start() {
        // The text comes back through the static game_manager_script.number_string. The conversion
        // and the read both happen before the first yield, so another coroutine's conversion
        // cannot slip in between them.
        game_manager_script.game_manager_script_singleton.number_string_change(canvas_skill_script.skill_1_damage);
        
        damage_num_skill_1_text.text = game_manager_script.number_string;

        // The height is reset to skill_y_start_pos before activation, so FixedUpdate eases up from
        // the start height rather than from where the last run stopped. x and z are kept.
        damage_num_skill_1_obj.transform.localPosition = new Vector3(
            damage_num_skill_1_obj.transform.localPosition.x,
            game_manager_script.skill_y_start_pos,
            damage_num_skill_1_obj.transform.localPosition.z
            );

        damage_num_skill_1_obj.SetActive(true);
        // Damage is applied when the popup appears, not when its animation ends, so the hit counts
        // even if the popup is hidden early.
        castle_set_castle_script.castle_hp_set(canvas_skill_script.skill_1_damage);

        // Growth always starts from 1.05, whatever scale the previous run ended at.
        damage_num_skill_1_obj.transform.localScale = new Vector3(

           1.05f,
           1.05f,
           1.05f

           );

        // The scale grows by 0.2 per frame until x exceeds 1.8: 1.05, 1.25, 1.45, 1.65, 1.85,
        // which is four frames of growth. Speed depends on frame rate, not on elapsed time.
        while (true) {
            if (damage_num_skill_1_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_1_obj.transform.localScale = new Vector3(

                damage_num_skill_1_obj.transform.localScale.x + 0.2f,
                damage_num_skill_1_obj.transform.localScale.y + 0.2f,
                damage_num_skill_1_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        // The scale then shrinks by 0.12 per frame until x is at most 1. From 1.85 it passes 1.01
        // and stops near 0.89 after eight frames, so the popup rests slightly below unit scale
        // during the hold.
        while (true) {
            if (damage_num_skill_1_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_1_obj.transform.localScale = new Vector3(

               damage_num_skill_1_obj.transform.localScale.x - 0.12f,
               damage_num_skill_1_obj.transform.localScale.y - 0.12f,
               damage_num_skill_1_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }

        // WaitForSeconds counts scaled time, so this hold stretches when Time.timeScale is lowered
        // and never ends while it is 0.
        yield return new WaitForSeconds(1.5f);

        // Nothing prevents a second start while a run is in progress. Both runs then scale the
        // same object, and the first run's hide here ends the popup before the second run's hold
        // is over.
        damage_num_skill_1_obj.SetActive(false);
    }

    /// <summary>
    /// Same sequence as skill_thunder_damage_start, using skill_2_damage and the fire popup:
    /// convert, place at skill_y_start_pos, show, damage the castle, pop, hold 1.5 s, hide.
    /// </summary>
    public IEnumerator skill_fire_damage_start() {
        game_manager_script.game_manager_script_singleton.number_string_change(canvas_skill_script.skill_2_damage);
        
        damage_num_skill_2_text.text = game_manager_script.number_string;

        damage_num_skill_2_obj.transform.localPosition = new Vector3(
           damage_num_skill_2_obj.transform.localPosition.x,
           game_manager_script.skill_y_start_pos,
           damage_num_skill_2_obj.transform.localPosition.z
           );

        damage_num_skill_2_obj.SetActive(true);
        // Castle damage is applied here once per cast, at the same moment the popup appears.
        castle_set_castle_script.castle_hp_set(canvas_skill_script.skill_2_damage);

        damage_num_skill_2_obj.transform.localScale = new Vector3(

           1.05f,
           1.05f,
           1.05f

           );

        // Same four-frame growth to about 1.85, driven by the shared damage_num_start_max_size.
        while (true) {
            if (damage_num_skill_2_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_2_obj.transform.localScale = new Vector3(

                damage_num_skill_2_obj.transform.localScale.x + 0.2f,
                damage_num_skill_2_obj.transform.localScale.y + 0.2f,
                damage_num_skill_2_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_2_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_2_obj.transform.localScale = new Vector3(

               damage_num_skill_2_obj.transform.localScale.x - 0.12f,
               damage_num_skill_2_obj.transform.localScale.y - 0.12f,
               damage_num_skill_2_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }
        // The same 1.5 s hold as the other normal skill popups, counted in scaled time.
        yield return new WaitForSeconds(1.5f);   

        damage_num_skill_2_obj.SetActive(false);
    }

    /// <summary>
    /// Same sequence for skill_7_damage on the ice popup. It shares the thunder and fire rules,
    /// including a single castle_hp_set call per cast.
    /// </summary>
    public IEnumerator skill_ice_damage_start() {
        game_manager_script.game_manager_script_singleton.number_string_change(canvas_skill_script.skill_7_damage);

        damage_num_skill_7_text.text = game_manager_script.number_string;

        damage_num_skill_7_obj.transform.localPosition = new Vector3(
            damage_num_skill_7_obj.transform.localPosition.x,
            game_manager_script.skill_y_start_pos,
            damage_num_skill_7_obj.transform.localPosition.z
            );

        damage_num_skill_7_obj.SetActive(true);
        // The castle call passes the same skill_7_damage value that was converted for the text
        // above.
        castle_set_castle_script.castle_hp_set(canvas_skill_script.skill_7_damage);

        damage_num_skill_7_obj.transform.localScale = new Vector3(

          1.05f,
          1.05f,
          1.05f

          );

        while (true) {
            if (damage_num_skill_7_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_7_obj.transform.localScale = new Vector3(

                damage_num_skill_7_obj.transform.localScale.x + 0.2f,
                damage_num_skill_7_obj.transform.localScale.y + 0.2f,
                damage_num_skill_7_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_7_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_7_obj.transform.localScale = new Vector3(

               damage_num_skill_7_obj.transform.localScale.x - 0.12f,
               damage_num_skill_7_obj.transform.localScale.y - 0.12f,
               damage_num_skill_7_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }

        yield return new WaitForSeconds(1.5f);

        damage_num_skill_7_obj.SetActive(false);
    }

    /// <summary>
    /// One poison tick. It resets the poison popup's height, shows it, applies skill_8_damage to
    /// the castle and runs the pop. It neither waits nor hides; skill_poison_damage_start does
    /// both. The text is not set here, so every tick shows the value the caller wrote once at the
    /// start.
    /// </summary>
    IEnumerator damage_num_skill_8_obj_posion() {
        damage_num_skill_8_obj.transform.localPosition = new Vector3(
            damage_num_skill_8_obj.transform.localPosition.x,
            game_manager_script.skill_y_start_pos,
            damage_num_skill_8_obj.transform.localPosition.z
            );

        damage_num_skill_8_obj.SetActive(true);
        // castle_hp_set runs again on every tick, so the castle receives skill_8_damage once per
        // tick shown.
        castle_set_castle_script.castle_hp_set(canvas_skill_script.skill_8_damage);
        damage_num_skill_8_obj.transform.localScale = new Vector3(

          1.05f,
          1.05f,
          1.05f

          );

        // The pop takes about twelve frames, well inside the caller's 0.9 s at typical frame
        // rates, so it has usually finished before the caller hides the popup.
        while (true) {
            if (damage_num_skill_8_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_8_obj.transform.localScale = new Vector3(

                damage_num_skill_8_obj.transform.localScale.x + 0.2f,
                damage_num_skill_8_obj.transform.localScale.y + 0.2f,
                damage_num_skill_8_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_8_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_8_obj.transform.localScale = new Vector3(

               damage_num_skill_8_obj.transform.localScale.x - 0.12f,
               damage_num_skill_8_obj.transform.localScale.y - 0.12f,
               damage_num_skill_8_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }
    }

    /// <summary>
    /// Runs the normal poison as up to five ticks one second apart. The first four always run; the
    /// fifth runs only if game_manager_script.game_state still equals the state captured at the
    /// start. Each tick shows the popup for 0.9 s, then hides it for 0.1 s. Ticks fall at 0, 1, 2,
    /// 3 and 4 s, giving up to five castle_hp_set calls with skill_8_damage.
    /// </summary>
    public IEnumerator skill_poison_damage_start() {
        // The state is captured before anything else, because both the fifth-tick check and
        // FixedUpdate's movement gate compare against it. Starting any other poison coroutine
        // overwrites it.
        remem_game_state = game_manager_script.game_state;

        // Converted once here; every tick reuses this text.
        game_manager_script.game_manager_script_singleton.number_string_change(canvas_skill_script.skill_8_damage);
        
        damage_num_skill_8_text.text = game_manager_script.number_string;

        StartCoroutine(damage_num_skill_8_obj_posion());

        // The popup is hidden after 0.9 s and then there is a 0.1 s wait, so the next tick's
        // SetActive(true) shows a freshly placed popup instead of one still visible from the
        // previous tick.
        yield return new WaitForSeconds(0.9f);
        damage_num_skill_8_obj.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        // The second tick is not gated, so it runs and damages the castle even if the game state
        // changed during the first second.
        StartCoroutine(damage_num_skill_8_obj_posion());

        yield return new WaitForSeconds(0.9f);
        damage_num_skill_8_obj.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        StartCoroutine(damage_num_skill_8_obj_posion());

        yield return new WaitForSeconds(0.9f);
        damage_num_skill_8_obj.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        StartCoroutine(damage_num_skill_8_obj_posion());

        yield return new WaitForSeconds(0.9f);
        damage_num_skill_8_obj.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        // A changed game state skips only this last tick; the four ticks before it are not
        // checked.
        if (remem_game_state == game_manager_script.game_state) {
            StartCoroutine(damage_num_skill_8_obj_posion());

            yield return new WaitForSeconds(0.9f);
            damage_num_skill_8_obj.SetActive(false);
        }
    }

    /// <summary>
    /// PvP version showing skill_1_damage on the p2 thunder popup. It starts at
    /// skill_pvp_start_pos_y, and unlike skill_thunder_damage_start it makes no castle_hp_set call.
    /// Its pop, 1.5 s hold and hide are the same.
    /// </summary>
    public IEnumerator skill_thunder_damage_start_pvp_p_1() {
        game_manager_script.game_manager_script_singleton.number_string_change(canvas_skill_script.skill_1_damage);
        
        // The value shown comes from canvas_skill_script, not from pvp_recieve_damage, which only
        // the _p_2 coroutines read.
        damage_num_skill_p2_1_text.text = game_manager_script.number_string;

        // Starting at y 0 while FixedUpdate targets 80 gives the same slow rise for every p2
        // popup.
        damage_num_skill_p2_1_obj.transform.localPosition = new Vector3(
            damage_num_skill_p2_1_obj.transform.localPosition.x,
            skill_pvp_start_pos_y,
            damage_num_skill_p2_1_obj.transform.localPosition.z
            );

        damage_num_skill_p2_1_obj.SetActive(true);

        damage_num_skill_p2_1_obj.transform.localScale = new Vector3(

           1.05f,
           1.05f,
           1.05f

           );

        while (true) {
            if (damage_num_skill_p2_1_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_p2_1_obj.transform.localScale = new Vector3(

                damage_num_skill_p2_1_obj.transform.localScale.x + 0.2f,
                damage_num_skill_p2_1_obj.transform.localScale.y + 0.2f,
                damage_num_skill_p2_1_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_p2_1_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_p2_1_obj.transform.localScale = new Vector3(

               damage_num_skill_p2_1_obj.transform.localScale.x - 0.12f,
               damage_num_skill_p2_1_obj.transform.localScale.y - 0.12f,
               damage_num_skill_p2_1_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }

        yield return new WaitForSeconds(1.5f);

        damage_num_skill_p2_1_obj.SetActive(false);
    }

    /// <summary>
    /// Same as skill_thunder_damage_start_pvp_p_1, but with skill_2_damage on the p2 fire popup,
    /// and again with no castle damage.
    /// </summary>
    public IEnumerator skill_fire_damage_start_pvp_p_1() {
        game_manager_script.game_manager_script_singleton.number_string_change(canvas_skill_script.skill_2_damage);
        
        damage_num_skill_p2_2_text.text = game_manager_script.number_string;

        damage_num_skill_p2_2_obj.transform.localPosition = new Vector3(
           damage_num_skill_p2_2_obj.transform.localPosition.x,
           skill_pvp_start_pos_y,
           damage_num_skill_p2_2_obj.transform.localPosition.z
           );

        damage_num_skill_p2_2_obj.SetActive(true);

        damage_num_skill_p2_2_obj.transform.localScale = new Vector3(

           1.05f,
           1.05f,
           1.05f

           );

        while (true) {
            if (damage_num_skill_p2_2_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_p2_2_obj.transform.localScale = new Vector3(

                damage_num_skill_p2_2_obj.transform.localScale.x + 0.2f,
                damage_num_skill_p2_2_obj.transform.localScale.y + 0.2f,
                damage_num_skill_p2_2_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_p2_2_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_p2_2_obj.transform.localScale = new Vector3(

               damage_num_skill_p2_2_obj.transform.localScale.x - 0.12f,
               damage_num_skill_p2_2_obj.transform.localScale.y - 0.12f,
               damage_num_skill_p2_2_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }
        yield return new WaitForSeconds(1.5f);

        damage_num_skill_p2_2_obj.SetActive(false);
    }

    /// <summary>
    /// Same pvp pattern with skill_7_damage on the p2 ice popup: place at y 0, show, pop, hold 1.5
    /// s, hide.
    /// </summary>
    public IEnumerator skill_ice_damage_start_pvp_p_1() {
        game_manager_script.game_manager_script_singleton.number_string_change(canvas_skill_script.skill_7_damage);

        damage_num_skill_p2_7_text.text = game_manager_script.number_string;

        damage_num_skill_p2_7_obj.transform.localPosition = new Vector3(
            damage_num_skill_p2_7_obj.transform.localPosition.x,
            skill_pvp_start_pos_y,
            damage_num_skill_p2_7_obj.transform.localPosition.z
            );

        damage_num_skill_p2_7_obj.SetActive(true);

        damage_num_skill_p2_7_obj.transform.localScale = new Vector3(

          1.05f,
          1.05f,
          1.05f

          );

        while (true) {
            if (damage_num_skill_p2_7_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_p2_7_obj.transform.localScale = new Vector3(

                damage_num_skill_p2_7_obj.transform.localScale.x + 0.2f,
                damage_num_skill_p2_7_obj.transform.localScale.y + 0.2f,
                damage_num_skill_p2_7_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_p2_7_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_p2_7_obj.transform.localScale = new Vector3(

               damage_num_skill_p2_7_obj.transform.localScale.x - 0.12f,
               damage_num_skill_p2_7_obj.transform.localScale.y - 0.12f,
               damage_num_skill_p2_7_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }

        yield return new WaitForSeconds(1.5f);

        damage_num_skill_p2_7_obj.SetActive(false);
    }

    /// <summary>
    /// PvP poison tick on the p2 popup. It places the popup at
    /// game_manager_script.skill_y_start_pos rather than skill_pvp_start_pos_y while FixedUpdate
    /// eases it toward skill_pvp_end_pos_y. Like the normal tick, it calls castle_hp_set with
    /// skill_8_damage every time it runs.
    /// </summary>
    IEnumerator damage_num_skill_p2_8_obj_posion() {
        damage_num_skill_p2_8_obj.transform.localPosition = new Vector3(
            damage_num_skill_p2_8_obj.transform.localPosition.x,
            game_manager_script.skill_y_start_pos,
            damage_num_skill_p2_8_obj.transform.localPosition.z
            );

        damage_num_skill_p2_8_obj.SetActive(true);
        // This is the only castle call on the p_1 pvp path, so each p2 poison tick shown also
        // reaches the castle.
        castle_set_castle_script.castle_hp_set(canvas_skill_script.skill_8_damage);

        damage_num_skill_p2_8_obj.transform.localScale = new Vector3(

          1.05f,
          1.05f,
          1.05f

          );

        while (true) {
            if (damage_num_skill_p2_8_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_p2_8_obj.transform.localScale = new Vector3(

                damage_num_skill_p2_8_obj.transform.localScale.x + 0.2f,
                damage_num_skill_p2_8_obj.transform.localScale.y + 0.2f,
                damage_num_skill_p2_8_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_p2_8_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_p2_8_obj.transform.localScale = new Vector3(

               damage_num_skill_p2_8_obj.transform.localScale.x - 0.12f,
               damage_num_skill_p2_8_obj.transform.localScale.y - 0.12f,
               damage_num_skill_p2_8_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }
    }

    /// <summary>
    /// Up to five ticks one second apart on the p2 poison popup. The first two always run; each of
    /// the last three runs only if game_manager_script.game_state equals "pvp" at that moment.
    /// Skipped ticks cost only their 0.1 s gaps, so if the state leaves "pvp" after two ticks the
    /// coroutine ends at about 2.2 s instead of 5 s.
    /// </summary>
    public IEnumerator skill_poison_damage_start_pvp_p_1() {
        // This coroutine's own checks use the literal "pvp" rather than this field, but writing it
        // still changes the gate FixedUpdate applies to the normal poison popup.
        remem_game_state = game_manager_script.game_state;

        game_manager_script.game_manager_script_singleton.number_string_change(canvas_skill_script.skill_8_damage);
        
        damage_num_skill_p2_8_text.text = game_manager_script.number_string;

        StartCoroutine(damage_num_skill_p2_8_obj_posion());

        yield return new WaitForSeconds(0.9f);
        damage_num_skill_p2_8_obj.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        StartCoroutine(damage_num_skill_p2_8_obj_posion());

        yield return new WaitForSeconds(0.9f);
        damage_num_skill_p2_8_obj.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        // The state is checked again before each of the last three ticks, so leaving pvp mid-run
        // stops the remaining ticks and their castle_hp_set calls.
        if (game_manager_script.game_state == "pvp") {
            StartCoroutine(damage_num_skill_p2_8_obj_posion());

            yield return new WaitForSeconds(0.9f);
            damage_num_skill_p2_8_obj.SetActive(false);
        }

        // This 0.1 s gap runs whether or not the tick above ran, which keeps the later ticks on
        // the one-second grid.
        yield return new WaitForSeconds(0.1f);

        if (game_manager_script.game_state == "pvp") {
            StartCoroutine(damage_num_skill_p2_8_obj_posion());

            yield return new WaitForSeconds(0.9f);
            damage_num_skill_p2_8_obj.SetActive(false);
        }

        yield return new WaitForSeconds(0.1f);        

        if (game_manager_script.game_state == "pvp") {
            StartCoroutine(damage_num_skill_p2_8_obj_posion());

            yield return new WaitForSeconds(0.9f);
            damage_num_skill_p2_8_obj.SetActive(false);
        }
    }
    //--------------------------------
    public IEnumerator skill_thunder_damage_start_pvp_p_2() {
        // Shows pvp_recieve_damage on the p1 thunder popup with the same pop and 1.5 s hold. No
        // castle damage is applied here.
        game_manager_script.game_manager_script_singleton.number_string_change(pvp_recieve_damage);

        damage_num_skill_p1_1_text.text = game_manager_script.number_string;

        // Starts at skill_pvp_start_pos_y; FixedUpdate then eases it toward 80 with a factor of 1.
        damage_num_skill_p1_1_obj.transform.localPosition = new Vector3(

            damage_num_skill_p1_1_obj.transform.localPosition.x,
            skill_pvp_start_pos_y,
            damage_num_skill_p1_1_obj.transform.localPosition.z

            );

        damage_num_skill_p1_1_obj.SetActive(true);

        damage_num_skill_p1_1_obj.transform.localScale = new Vector3(

           1.05f,
           1.05f,
           1.05f

           );

        while (true) {
            if (damage_num_skill_p1_1_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_p1_1_obj.transform.localScale = new Vector3(

                damage_num_skill_p1_1_obj.transform.localScale.x + 0.2f,
                damage_num_skill_p1_1_obj.transform.localScale.y + 0.2f,
                damage_num_skill_p1_1_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_p1_1_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_p1_1_obj.transform.localScale = new Vector3(

               damage_num_skill_p1_1_obj.transform.localScale.x - 0.12f,
               damage_num_skill_p1_1_obj.transform.localScale.y - 0.12f,
               damage_num_skill_p1_1_obj.transform.localScale.z - 0.12f

               );

            yield return null;
        }

        yield return new WaitForSeconds(1.5f);

        damage_num_skill_p1_1_obj.SetActive(false);
    }

    /// <summary>
    /// Same as the p1 thunder coroutine, using the p1 fire popup, also filled from
    /// pvp_recieve_damage.
    /// </summary>
    public IEnumerator skill_fire_damage_start_pvp_p_2() {
        game_manager_script.game_manager_script_singleton.number_string_change(pvp_recieve_damage);

        damage_num_skill_p1_2_text.text = game_manager_script.number_string;

        damage_num_skill_p1_2_obj.transform.localPosition = new Vector3(

           damage_num_skill_p1_2_obj.transform.localPosition.x,
           skill_pvp_start_pos_y,
           damage_num_skill_p1_2_obj.transform.localPosition.z

           );

        damage_num_skill_p1_2_obj.SetActive(true);

        damage_num_skill_p1_2_obj.transform.localScale = new Vector3(

           1.05f,
           1.05f,
           1.05f

           );

        while (true) {
            if (damage_num_skill_p1_2_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_p1_2_obj.transform.localScale = new Vector3(

                damage_num_skill_p1_2_obj.transform.localScale.x + 0.2f,
                damage_num_skill_p1_2_obj.transform.localScale.y + 0.2f,
                damage_num_skill_p1_2_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_p1_2_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_p1_2_obj.transform.localScale = new Vector3(

               damage_num_skill_p1_2_obj.transform.localScale.x - 0.12f,
               damage_num_skill_p1_2_obj.transform.localScale.y - 0.12f,
               damage_num_skill_p1_2_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }
        yield return new WaitForSeconds(1.5f);

        damage_num_skill_p1_2_obj.SetActive(false);
    }

    /// <summary>
    /// Same pattern for the p1 ice popup. All three p_2 thunder, fire and ice coroutines show the
    /// one received-damage value, whichever skill it came from.
    /// </summary>
    public IEnumerator skill_ice_damage_start_pvp_p_2() {
        game_manager_script.game_manager_script_singleton.number_string_change(pvp_recieve_damage);

        damage_num_skill_p1_7_text.text = game_manager_script.number_string;

        damage_num_skill_p1_7_obj.transform.localPosition = new Vector3(
            damage_num_skill_p1_7_obj.transform.localPosition.x,
            skill_pvp_start_pos_y,
            damage_num_skill_p1_7_obj.transform.localPosition.z
            );

        damage_num_skill_p1_7_obj.SetActive(true);

        damage_num_skill_p1_7_obj.transform.localScale = new Vector3(

          1.05f,
          1.05f,
          1.05f

          );

        while (true) {
            if (damage_num_skill_p1_7_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_p1_7_obj.transform.localScale = new Vector3(

                damage_num_skill_p1_7_obj.transform.localScale.x + 0.2f,
                damage_num_skill_p1_7_obj.transform.localScale.y + 0.2f,
                damage_num_skill_p1_7_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_p1_7_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_p1_7_obj.transform.localScale = new Vector3(

               damage_num_skill_p1_7_obj.transform.localScale.x - 0.12f,
               damage_num_skill_p1_7_obj.transform.localScale.y - 0.12f,
               damage_num_skill_p1_7_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }

        yield return new WaitForSeconds(1.5f);

        damage_num_skill_p1_7_obj.SetActive(false);
    }

    /// <summary>
    /// The same tick as damage_num_skill_p2_8_obj_posion, but on the p1 poison popup. It still
    /// passes canvas_skill_script.skill_8_damage to castle_hp_set, while pvp_recieve_damage is only
    /// used for the text.
    /// </summary>
    IEnumerator damage_num_skill_p1_8_obj_poison() {
        damage_num_skill_p1_8_obj.transform.localPosition = new Vector3(
            damage_num_skill_p1_8_obj.transform.localPosition.x,
            game_manager_script.skill_y_start_pos,
            damage_num_skill_p1_8_obj.transform.localPosition.z
            );

        damage_num_skill_p1_8_obj.SetActive(true);
        // Each tick calls castle_hp_set, so up to five calls come from one
        // skill_poison_damage_start_pvp_p_2 run.
        castle_set_castle_script.castle_hp_set(canvas_skill_script.skill_8_damage);
        damage_num_skill_p1_8_obj.transform.localScale = new Vector3(

          1.05f,
          1.05f,
          1.05f

          );

        while (true) {
            if (damage_num_skill_p1_8_obj.transform.localScale.x > damage_num_start_max_size) {
                break;
            }

            damage_num_skill_p1_8_obj.transform.localScale = new Vector3(

                damage_num_skill_p1_8_obj.transform.localScale.x + 0.2f,
                damage_num_skill_p1_8_obj.transform.localScale.y + 0.2f,
                damage_num_skill_p1_8_obj.transform.localScale.z + 0.2f

                );

            yield return null;
        }
        while (true) {
            if (damage_num_skill_p1_8_obj.transform.localScale.x <= 1f) {
                break;
            }

            damage_num_skill_p1_8_obj.transform.localScale = new Vector3(

               damage_num_skill_p1_8_obj.transform.localScale.x - 0.12f,
               damage_num_skill_p1_8_obj.transform.localScale.y - 0.12f,
               damage_num_skill_p1_8_obj.transform.localScale.z - 0.12f

               );


            yield return null;
        }
    }

    /// <summary>
    /// Same two-plus-three tick schedule as skill_poison_damage_start_pvp_p_1, showing
    /// pvp_recieve_damage on the p1 poison popup.
    /// </summary>
    public IEnumerator skill_poison_damage_start_pvp_p_2() {
        remem_game_state = game_manager_script.game_state;

        // Converted once before the first tick; later changes to pvp_recieve_damage do not update
        // ticks already in progress.
        game_manager_script.game_manager_script_singleton.number_string_change(pvp_recieve_damage);
        
        damage_num_skill_p1_8_text.text = game_manager_script.number_string;

        StartCoroutine(damage_num_skill_p1_8_obj_poison());

        yield return new WaitForSeconds(0.9f);
        damage_num_skill_p1_8_obj.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        StartCoroutine(damage_num_skill_p1_8_obj_poison());

        yield return new WaitForSeconds(0.9f);
        damage_num_skill_p1_8_obj.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        // As on the p2 side, the last three ticks each depend on the state still being "pvp" at
        // that moment.
        if (game_manager_script.game_state == "pvp") {
            StartCoroutine(damage_num_skill_p1_8_obj_poison());

            yield return new WaitForSeconds(0.9f);
            damage_num_skill_p1_8_obj.SetActive(false);
        }

        yield return new WaitForSeconds(0.1f);

        if (game_manager_script.game_state == "pvp") {
            StartCoroutine(damage_num_skill_p1_8_obj_poison());

            yield return new WaitForSeconds(0.9f);
            damage_num_skill_p1_8_obj.SetActive(false);
        }

        yield return new WaitForSeconds(0.1f);        

        if (game_manager_script.game_state == "pvp") {
            StartCoroutine(damage_num_skill_p1_8_obj_poison());

            yield return new WaitForSeconds(0.9f);
            damage_num_skill_p1_8_obj.SetActive(false);
        }
    }

    /// <summary>
    /// Spawns a mode-1 hit number showing the given text as is, with no number conversion. It plays
    /// hit effect 1, sets the shared start and target heights for the current game state, then
    /// hands the first free slot to damage_ani_start.
    /// </summary>
    public void damage_start(string damage_num) {
        effect_manager.effect_manager_singlton.hit_play(1);

        damage_pos_chk = 1;

        // On the map state, the hit's x is also re-rolled in [-1, 1], which damage_ani_start
        // scales by 100 to an x of -100 to 100. In other states, x comes from whatever
        // effect_manager.hit_x_pos already holds.
        if (game_manager_script.game_state == "map") {

            // The integer Random.Range excludes its upper bound, so the target is 250 to 299. With
            // a start of 150, the number rises 100 to 149 units.
            damage_num_ran_y_pos = Random.Range(250, 300); ;
            damage_num_y_pos = 150f;

            effect_manager.hit_x_pos = Random.Range(-1f, 1f);
        }
        else {

            // The same spread, placed higher: start at 400, target 500 to 549.
            damage_num_ran_y_pos = Random.Range(500, 550);
            damage_num_y_pos = 400f;
        }

       

        // Slots are tried in order from 1 to 12, and the first inactive one is used.
        // damage_ani_start activates the slot before its first yield, so StartCoroutine returns
        // with the slot already taken, and a second hit in the same frame moves on to the next
        // slot.
        if (!damage_num_1_obj.activeSelf) {
            damage_num_1_text.text = damage_num;

            StartCoroutine(damage_ani_start(1));
        } else if (!damage_num_2_obj.activeSelf) {
            damage_num_2_text.text = damage_num;

            StartCoroutine(damage_ani_start(2));
        } else if (!damage_num_3_obj.activeSelf) {
            damage_num_3_text.text = damage_num;

            StartCoroutine(damage_ani_start(3));
        } else if (!damage_num_4_obj.activeSelf) {
            damage_num_4_text.text = damage_num;

            StartCoroutine(damage_ani_start(4));
        } else if (!damage_num_5_obj.activeSelf) {
            damage_num_5_text.text = damage_num;
    
            StartCoroutine(damage_ani_start(5));
        } else if (!damage_num_6_obj.activeSelf) {
            damage_num_6_text.text = damage_num;

            StartCoroutine(damage_ani_start(6));
        } else if (!damage_num_7_obj.activeSelf) {
            damage_num_7_text.text = damage_num;

            StartCoroutine(damage_ani_start(7));
        } else if (!damage_num_8_obj.activeSelf) {
            damage_num_8_text.text = damage_num;
    
            StartCoroutine(damage_ani_start(8));
        } else if (!damage_num_9_obj.activeSelf) {
            damage_num_9_text.text = damage_num;

            StartCoroutine(damage_ani_start(9));
        } else if (!damage_num_10_obj.activeSelf) {
            damage_num_10_text.text = damage_num;

            StartCoroutine(damage_ani_start(10));
        } else if (!damage_num_11_obj.activeSelf) {
            damage_num_11_text.text = damage_num;

            StartCoroutine(damage_ani_start(11));
        } else if (!damage_num_12_obj.activeSelf) {
            // When all twelve slots are active, none of these branches runs and the hit shows no
            // number, although hit_play has already run.
            damage_num_12_text.text = damage_num;
    
            StartCoroutine(damage_ani_start(12));
        }
    }

    /// <summary>
    /// Mode-2 spawn. No heights are computed here: damage_ani_start places the popup from
    /// effect_manager.hit_x_pos and hit_y_pos as they stand when it launches, so those must hold
    /// this hit's position before the call.
    /// </summary>
    public void damage_start_player_1(string damage_num) {  // 플레이어 피격 (상대방)
        effect_manager.effect_manager_singlton.hit_play(2);
        damage_pos_chk = 2;

        // Uses the same first-free search over slots 1 to 12 as damage_start, so all three spawn
        // methods share one pool.
        if (!damage_num_1_obj.activeSelf) {
            damage_num_1_text.text = damage_num;

            StartCoroutine(damage_ani_start(1));
        }
        else if (!damage_num_2_obj.activeSelf) {
            damage_num_2_text.text = damage_num;

            StartCoroutine(damage_ani_start(2));
        }
        else if (!damage_num_3_obj.activeSelf) {
            damage_num_3_text.text = damage_num;

            StartCoroutine(damage_ani_start(3));
        }
        else if (!damage_num_4_obj.activeSelf) {
            damage_num_4_text.text = damage_num;

            StartCoroutine(damage_ani_start(4));
        }
        else if (!damage_num_5_obj.activeSelf) {
            damage_num_5_text.text = damage_num;

            StartCoroutine(damage_ani_start(5));
        }
        else if (!damage_num_6_obj.activeSelf) {
            damage_num_6_text.text = damage_num;

            StartCoroutine(damage_ani_start(6));
        }
        else if (!damage_num_7_obj.activeSelf) {
            damage_num_7_text.text = damage_num;

            StartCoroutine(damage_ani_start(7));
        }
        else if (!damage_num_8_obj.activeSelf) {
            damage_num_8_text.text = damage_num;

            StartCoroutine(damage_ani_start(8));
        }
        else if (!damage_num_9_obj.activeSelf) {
            damage_num_9_text.text = damage_num;

            StartCoroutine(damage_ani_start(9));
        }
        else if (!damage_num_10_obj.activeSelf) {
            damage_num_10_text.text = damage_num;

            StartCoroutine(damage_ani_start(10));
        }
        else if (!damage_num_11_obj.activeSelf) {
            damage_num_11_text.text = damage_num;

            StartCoroutine(damage_ani_start(11));
        }
        else if (!damage_num_12_obj.activeSelf) {
            damage_num_12_text.text = damage_num;

            StartCoroutine(damage_ani_start(12));
        }
    }

    /// <summary>
    /// Mode-3 spawn for a decimal amount. The amount is converted through number_string_change_gold
    /// and read back from game_manager_script.number_string before any slot is chosen; placement
    /// works as in mode 2.
    /// </summary>
    public void damage_start_player_2(decimal damage_num) { // 코인 생성
        effect_manager.effect_manager_singlton.hit_play(3);
        damage_pos_chk = 3;

        // The converted string is read for whichever slot is chosen below. The read happens in
        // this same call, so no other conversion can overwrite it first.
        game_manager_script.game_manager_script_singleton.number_string_change_gold(damage_num);

        // Same slot order as the other spawn methods. If every slot is active, the amount is
        // converted but never shown.
        if (!damage_num_1_obj.activeSelf) {
            damage_num_1_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(1));
        }
        else if (!damage_num_2_obj.activeSelf) {
            damage_num_2_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(2));
        }
        else if (!damage_num_3_obj.activeSelf) {
            damage_num_3_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(3));
        }
        else if (!damage_num_4_obj.activeSelf) {
            damage_num_4_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(4));
        }
        else if (!damage_num_5_obj.activeSelf) {
            damage_num_5_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(5));
        }
        else if (!damage_num_6_obj.activeSelf) {
            damage_num_6_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(6));
        }
        else if (!damage_num_7_obj.activeSelf) {
            damage_num_7_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(7));
        }
        else if (!damage_num_8_obj.activeSelf) {
            damage_num_8_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(8));
        }
        else if (!damage_num_9_obj.activeSelf) {
            damage_num_9_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(9));
        }
        else if (!damage_num_10_obj.activeSelf) {
            damage_num_10_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(10));
        }
        else if (!damage_num_11_obj.activeSelf) {
            damage_num_11_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(11));
        }
        else if (!damage_num_12_obj.activeSelf) {
            damage_num_12_text.text = game_manager_script.number_string;

            StartCoroutine(damage_ani_start(12));
        }
    }

    /// <summary>
    /// Runs the whole life of pool slot num (1 to 12). It picks the size and color from
    /// monster_script.cri_chk_bool, places and activates the slot according to damage_pos_chk, pops
    /// its scale, holds it for 1 s and hides it. A num outside 1 to 12 matches no block, and the
    /// coroutine ends at once. The twelve blocks differ only in which slot fields they touch.
    /// </summary>
    IEnumerator damage_ani_start(int num) {
        // Assigned again on every launch; changing the crit or normal font size means changing
        // these two numbers.
        max_size = 30;
        mins_size = 23;

        if (num == 1) {

            // The crit flag is read once, here at launch, so a later change to it does not restyle
            // a popup that is already showing.
            if (monster_script.cri_chk_bool) {
                damage_num_1_text.resizeTextMaxSize = max_size;
                damage_num_1_text.color = hit_cri_color;
            } else {
                damage_num_1_text.resizeTextMaxSize = mins_size;
                damage_num_1_text.color = hit_nor_color;
            }

            // Mode 1: the slot's own target takes the shared random height, and the popup starts
            // at the shared start height with x set to effect_manager.hit_x_pos times 100. For
            // example, a hit_x_pos of 0.4 puts it at x 40.
            if (damage_pos_chk == 1) {
                ran_y_pos_1 = damage_num_ran_y_pos;

                // Activation happens inside the mode branches. A damage_pos_chk other than 1, 2 or
                // 3 would leave the slot inactive and free, but the spawn methods here only set
                // those three values.
                damage_num_1_obj.SetActive(true);

                damage_num_1_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       damage_num_y_pos,
                                                                       0);
            }
            // Modes 2 and 3 start at the hit position scaled by 100 and rise 50 units. For
            // example, a hit_y_pos of 1.2 gives a start y of 120 and a target of 170.
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_1 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_1_obj.SetActive(true);

                damage_num_1_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            // Same pop as the skill popups: four frames of growth to about 1.85, then eight frames
            // of shrinking to about 0.89.
            damage_num_1_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if(damage_num_1_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_1_obj.transform.localScale = new Vector3(

                    damage_num_1_obj.transform.localScale.x + 0.2f,
                    damage_num_1_obj.transform.localScale.y + 0.2f,
                    damage_num_1_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_1_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_1_obj.transform.localScale = new Vector3(

                   damage_num_1_obj.transform.localScale.x - 0.12f,
                   damage_num_1_obj.transform.localScale.y - 0.12f,
                   damage_num_1_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            // The hold here is 1 s, against 1.5 s for skill popups. A slot becomes free only at
            // the hide below, so more than twelve hits within about a second drops the extra
            // numbers.
            yield return new WaitForSeconds(1f);

            damage_num_1_obj.SetActive(false);
        }
        // Slot 2 repeats slot 1 with damage_num_2_* and ran_y_pos_2. An edit to one block has to
        // be copied to all twelve.
        if (num == 2) {

            if (monster_script.cri_chk_bool) {
                damage_num_2_text.resizeTextMaxSize = max_size;
                damage_num_2_text.color = hit_cri_color;
            } else {
                damage_num_2_text.resizeTextMaxSize = mins_size;
                damage_num_2_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_2 = damage_num_ran_y_pos;

                damage_num_2_obj.SetActive(true);

                damage_num_2_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_2 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_2_obj.SetActive(true);

                damage_num_2_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            damage_num_2_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_2_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_2_obj.transform.localScale = new Vector3(

                    damage_num_2_obj.transform.localScale.x + 0.2f,
                    damage_num_2_obj.transform.localScale.y + 0.2f,
                    damage_num_2_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_2_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_2_obj.transform.localScale = new Vector3(

                   damage_num_2_obj.transform.localScale.x - 0.12f,
                   damage_num_2_obj.transform.localScale.y - 0.12f,
                   damage_num_2_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            yield return new WaitForSeconds(1f);

            damage_num_2_obj.SetActive(false);
        }
        // Slot 3 follows the same steps. Its ran_y_pos_3 is what FixedUpdate's slot-3 block eases
        // toward.
        if (num == 3) {

            if (monster_script.cri_chk_bool) {
                damage_num_3_text.resizeTextMaxSize = max_size;
                damage_num_3_text.color = hit_cri_color;
            } else {
                damage_num_3_text.resizeTextMaxSize = mins_size;
                damage_num_3_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_3 = damage_num_ran_y_pos;

                damage_num_3_obj.SetActive(true);

                damage_num_3_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                      damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_3 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_3_obj.SetActive(true);

                damage_num_3_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            damage_num_3_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_3_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_3_obj.transform.localScale = new Vector3(

                    damage_num_3_obj.transform.localScale.x + 0.2f,
                    damage_num_3_obj.transform.localScale.y + 0.2f,
                    damage_num_3_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_3_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_3_obj.transform.localScale = new Vector3(

                   damage_num_3_obj.transform.localScale.x - 0.12f,
                   damage_num_3_obj.transform.localScale.y - 0.12f,
                   damage_num_3_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            yield return new WaitForSeconds(1f);

            damage_num_3_obj.SetActive(false);

        }

        // Slot 4: the crit size and color are chosen first, so the popup shows its final style
        // from the first visible frame.
        if (num == 4) {

            if (monster_script.cri_chk_bool) {
                damage_num_4_text.resizeTextMaxSize = max_size;
                damage_num_4_text.color = hit_cri_color;
            } else {
                damage_num_4_text.resizeTextMaxSize = mins_size;
                damage_num_4_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_4 = damage_num_ran_y_pos;

                damage_num_4_obj.SetActive(true);

                damage_num_4_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                      damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_4 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_4_obj.SetActive(true);

                damage_num_4_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            damage_num_4_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_4_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_4_obj.transform.localScale = new Vector3(

                    damage_num_4_obj.transform.localScale.x + 0.2f,
                    damage_num_4_obj.transform.localScale.y + 0.2f,
                    damage_num_4_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_4_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_4_obj.transform.localScale = new Vector3(

                   damage_num_4_obj.transform.localScale.x - 0.12f,
                   damage_num_4_obj.transform.localScale.y - 0.12f,
                   damage_num_4_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            yield return new WaitForSeconds(1f);

            damage_num_4_obj.SetActive(false);

        }
        // Slot 5: as in every block, the text was written by the spawn method before this
        // coroutine began, and it is not touched here.
        if (num == 5) {

            if(monster_script.cri_chk_bool) {
                damage_num_5_text.resizeTextMaxSize = max_size;
                damage_num_5_text.color = hit_cri_color;
            } else {
                damage_num_5_text.resizeTextMaxSize = mins_size;
                damage_num_5_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_5 = damage_num_ran_y_pos;

                damage_num_5_obj.SetActive(true);

                damage_num_5_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_5 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_5_obj.SetActive(true);

                damage_num_5_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            damage_num_5_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_5_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_5_obj.transform.localScale = new Vector3(

                    damage_num_5_obj.transform.localScale.x + 0.2f,
                    damage_num_5_obj.transform.localScale.y + 0.2f,
                    damage_num_5_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_5_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_5_obj.transform.localScale = new Vector3(

                   damage_num_5_obj.transform.localScale.x - 0.12f,
                   damage_num_5_obj.transform.localScale.y - 0.12f,
                   damage_num_5_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            yield return new WaitForSeconds(1f);

            damage_num_5_obj.SetActive(false);
        }
        if (num == 6) {

            if (monster_script.cri_chk_bool) {
                damage_num_6_text.resizeTextMaxSize = max_size;
                damage_num_6_text.color = hit_cri_color;
            } else {
                damage_num_6_text.resizeTextMaxSize = mins_size;
                damage_num_6_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_6 = damage_num_ran_y_pos;

                damage_num_6_obj.SetActive(true);

                damage_num_6_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_6 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_6_obj.SetActive(true);

                damage_num_6_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }
            damage_num_6_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_6_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_6_obj.transform.localScale = new Vector3(

                    damage_num_6_obj.transform.localScale.x + 0.2f,
                    damage_num_6_obj.transform.localScale.y + 0.2f,
                    damage_num_6_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_6_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_6_obj.transform.localScale = new Vector3(

                   damage_num_6_obj.transform.localScale.x - 0.12f,
                   damage_num_6_obj.transform.localScale.y - 0.12f,
                   damage_num_6_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            yield return new WaitForSeconds(1f);

            damage_num_6_obj.SetActive(false);
        }
        // Slot 7 gets the same 1 s hold; its spawn is refused only while it is active.
        if (num == 7) {

            if (monster_script.cri_chk_bool) {
                damage_num_7_text.resizeTextMaxSize = max_size;
                damage_num_7_text.color = hit_cri_color;
            } else {
                damage_num_7_text.resizeTextMaxSize = mins_size;
                damage_num_7_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_7 = damage_num_ran_y_pos;

                damage_num_7_obj.SetActive(true);

                damage_num_7_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_7 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_7_obj.SetActive(true);

                damage_num_7_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            damage_num_7_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_7_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_7_obj.transform.localScale = new Vector3(

                    damage_num_7_obj.transform.localScale.x + 0.2f,
                    damage_num_7_obj.transform.localScale.y + 0.2f,
                    damage_num_7_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_7_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_7_obj.transform.localScale = new Vector3(

                   damage_num_7_obj.transform.localScale.x - 0.12f,
                   damage_num_7_obj.transform.localScale.y - 0.12f,
                   damage_num_7_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            yield return new WaitForSeconds(1f);

            damage_num_7_obj.SetActive(false);
        }
        if (num == 8) {

            if (monster_script.cri_chk_bool) {
                damage_num_8_text.resizeTextMaxSize = max_size;
                damage_num_8_text.color = hit_cri_color;
            } else {
                damage_num_8_text.resizeTextMaxSize = mins_size;
                damage_num_8_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_8 = damage_num_ran_y_pos;

                damage_num_8_obj.SetActive(true);

                damage_num_8_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_8 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_8_obj.SetActive(true);

                damage_num_8_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            damage_num_8_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_8_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_8_obj.transform.localScale = new Vector3(

                    damage_num_8_obj.transform.localScale.x + 0.2f,
                    damage_num_8_obj.transform.localScale.y + 0.2f,
                    damage_num_8_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_8_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_8_obj.transform.localScale = new Vector3(

                   damage_num_8_obj.transform.localScale.x - 0.12f,
                   damage_num_8_obj.transform.localScale.y - 0.12f,
                   damage_num_8_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            yield return new WaitForSeconds(1f);

            damage_num_8_obj.SetActive(false);
        }
        if (num == 9) {

            if (monster_script.cri_chk_bool) {
                damage_num_9_text.resizeTextMaxSize = max_size;
                damage_num_9_text.color = hit_cri_color;
            } else {
                damage_num_9_text.resizeTextMaxSize = mins_size;
                damage_num_9_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_9 = damage_num_ran_y_pos;

                damage_num_9_obj.SetActive(true);

                damage_num_9_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_9 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_9_obj.SetActive(true);

                damage_num_9_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            damage_num_9_obj.transform.localScale = new Vector3(

                 1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_9_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_9_obj.transform.localScale = new Vector3(

                    damage_num_9_obj.transform.localScale.x + 0.2f,
                    damage_num_9_obj.transform.localScale.y + 0.2f,
                    damage_num_9_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_9_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_9_obj.transform.localScale = new Vector3(

                   damage_num_9_obj.transform.localScale.x - 0.12f,
                   damage_num_9_obj.transform.localScale.y - 0.12f,
                   damage_num_9_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            yield return new WaitForSeconds(1f);

            damage_num_9_obj.SetActive(false);
        }
        // Slot 10 follows the same steps. Its ran_y_pos_10 is written only by this block and read
        // only by FixedUpdate.
        if (num == 10) {

            if (monster_script.cri_chk_bool) {
                damage_num_10_text.resizeTextMaxSize = max_size;
                damage_num_10_text.color = hit_cri_color;
            } else {
                damage_num_10_text.resizeTextMaxSize = mins_size;
                damage_num_10_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_10 = damage_num_ran_y_pos;

                damage_num_10_obj.SetActive(true);

                damage_num_10_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_10 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_10_obj.SetActive(true);

                damage_num_10_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            damage_num_10_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_10_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_10_obj.transform.localScale = new Vector3(

                    damage_num_10_obj.transform.localScale.x + 0.2f,
                    damage_num_10_obj.transform.localScale.y + 0.2f,
                    damage_num_10_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_10_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_10_obj.transform.localScale = new Vector3(

                   damage_num_10_obj.transform.localScale.x - 0.12f,
                   damage_num_10_obj.transform.localScale.y - 0.12f,
                   damage_num_10_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            yield return new WaitForSeconds(1f);

            damage_num_10_obj.SetActive(false);
        }
        if (num == 11) {

            if (monster_script.cri_chk_bool) {
                damage_num_11_text.resizeTextMaxSize = max_size;
                damage_num_11_text.color = hit_cri_color;
            } else {
                damage_num_11_text.resizeTextMaxSize = mins_size;
                damage_num_11_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_11 = damage_num_ran_y_pos;

                damage_num_11_obj.SetActive(true);

                damage_num_11_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                      damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_11 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_11_obj.SetActive(true);

                damage_num_11_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            damage_num_11_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_11_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_11_obj.transform.localScale = new Vector3(

                    damage_num_11_obj.transform.localScale.x + 0.2f,
                    damage_num_11_obj.transform.localScale.y + 0.2f,
                    damage_num_11_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_11_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_11_obj.transform.localScale = new Vector3(

                   damage_num_11_obj.transform.localScale.x - 0.12f,
                   damage_num_11_obj.transform.localScale.y - 0.12f,
                   damage_num_11_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            yield return new WaitForSeconds(1f);

            damage_num_11_obj.SetActive(false);
        }
        // Slot 12, the last block. It is reached only when slots 1 to 11 were all busy at spawn
        // time.
        if (num == 12) {

            if (monster_script.cri_chk_bool) {
                damage_num_12_text.resizeTextMaxSize = max_size;
                damage_num_12_text.color = hit_cri_color;
            } else {
                damage_num_12_text.resizeTextMaxSize = mins_size;
                damage_num_12_text.color = hit_nor_color;
            }

            if (damage_pos_chk == 1) {
                ran_y_pos_12 = damage_num_ran_y_pos;

                damage_num_12_obj.SetActive(true);

                damage_num_12_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                      damage_num_y_pos,
                                                                       0);
            }
            if (damage_pos_chk == 2 || damage_pos_chk == 3) {
                ran_y_pos_12 = effect_manager.hit_y_pos * 100f + 50f;

                damage_num_12_obj.SetActive(true);

                damage_num_12_obj.transform.localPosition = new Vector3(effect_manager.hit_x_pos * 100,
                                                                       effect_manager.hit_y_pos * 100,
                                                                       0);
            }

            damage_num_12_obj.transform.localScale = new Vector3(

                1.05f,
                1.05f,
                1.05f

                );

            while (true) {
                if (damage_num_12_obj.transform.localScale.x > damage_num_start_max_size) {
                    break;
                }

                damage_num_12_obj.transform.localScale = new Vector3(

                    damage_num_12_obj.transform.localScale.x + 0.2f,
                    damage_num_12_obj.transform.localScale.y + 0.2f,
                    damage_num_12_obj.transform.localScale.z + 0.2f

                    );

                yield return null;
            }
            while (true) {
                if (damage_num_12_obj.transform.localScale.x <= 1f) {
                    break;
                }

                damage_num_12_obj.transform.localScale = new Vector3(

                   damage_num_12_obj.transform.localScale.x - 0.12f,
                   damage_num_12_obj.transform.localScale.y - 0.12f,
                   damage_num_12_obj.transform.localScale.z - 0.12f

                   );


                yield return null;
            }
            // Once the hold ends, the slot is hidden and free again for the next spawn.
            yield return new WaitForSeconds(1f);

            damage_num_12_obj.SetActive(false);
        }
    }

    /// <summary>
    /// Frees all twelve pool slots at once by deactivating them; skill popups are not touched.
    /// Running damage_ani_start coroutines are not stopped, so each still reaches its own final
    /// SetActive(false) on schedule. If a new hit has reused that slot in the meantime, that call
    /// hides the new popup.
    /// </summary>
    public void damage_num_all_hide() {
        damage_num_1_obj.SetActive(false);
        damage_num_2_obj.SetActive(false);
        damage_num_3_obj.SetActive(false);
        damage_num_4_obj.SetActive(false);
        damage_num_5_obj.SetActive(false);
        damage_num_6_obj.SetActive(false);
        damage_num_7_obj.SetActive(false);
        damage_num_8_obj.SetActive(false);
        damage_num_9_obj.SetActive(false);
        damage_num_10_obj.SetActive(false);
        damage_num_11_obj.SetActive(false);
        damage_num_12_obj.SetActive(false);
    }
}
