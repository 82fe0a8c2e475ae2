/*
 * Animates one gold pickup. gold_corou launches it from a fixed local point with a random impulse,
 * then freezes it and plays a short hop that returns to its resting height. It then sets a flag
 * that makes FixedUpdate ease it toward effect_manager.gold_col_obj_Vector3 for 0.2 s. After that
 * the coin is hidden, the component disabled, and the game manager singleton's gold_drop_plus is
 * called. A "pvp" game_state hides the coin in FixedUpdate, which ends the coroutine before that
 * call is reached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class gold_script : MonoBehaviour
{
    /// <summary>
    /// The body is Dynamic only while the launch impulse acts, and Static for the freeze and the
    /// scripted hop.
    /// </summary>
    public Rigidbody2D gold_Rigidbody2D;
    /// <summary>
    /// Set by gold_corou for the pull window and read in FixedUpdate.
    /// </summary>
    bool gold_ani_bool;
    float gold_ran_x;
    float gold_ran_y;

    float ran_time;
    // Start is called before the first frame update
    void Start()
    {
    }

    void FixedUpdate()
    {
        if (gold_ani_bool == true)
        {
            // Moves a tenth of deltaTime per unit of the gap each step. At a 0.02 s fixed step
            // that is 20% of the remaining distance, so the motion slows as it nears the target.
            transform.localPosition = Vector3.Lerp(transform.localPosition, effect_manager.gold_col_obj_Vector3,
                Time.deltaTime * 10);
        }

        if (game_manager_script.game_state == "pvp")
        {
            gameObject.SetActive(false);
        }
    }

    public IEnumerator gold_corou()
    {
        // A fresh random delay of 0 to 0.3 s per run spreads out coins started at the same time.
        ran_time = Random.Range(0.0f, 0.3f);
        yield return new WaitForSeconds(ran_time);
        this.gameObject.SetActive(true);

        // These are integer Range calls with an exclusive max: x is in -200..199 and y in
        // 900..969.
        gold_ran_x = Random.Range(-200, 200);
        gold_ran_y = Random.Range(900, 970);

        // The coin is placed at the spawn point before the force is applied, so every run starts
        // from the same spot.
        this.transform.localPosition = new Vector3(0.0f, 6.5f, 0.0f);
        gold_Rigidbody2D.bodyType = RigidbodyType2D.Dynamic;
        gold_Rigidbody2D.AddForce(new Vector2(gold_ran_x, gold_ran_y));
        yield return new WaitForSeconds(0.5f);
        // Freezing after 0.5 s keeps gravity from moving the coin during the hop below.
        gold_Rigidbody2D.bodyType = RigidbodyType2D.Static;
        // Steps of +0.02, +0.02, +0.015, +0.01 and +0.01 are mirrored by equal downward steps. The
        // total rise is 0.075, and the coin ends at its frozen height.
        this.transform.localPosition =
            new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + 0.02f,
                this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition =
            new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + 0.02f,
                this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition =
            new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + 0.015f,
                this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition =
            new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + 0.01f,
                this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition =
            new Vector3(this.transform.localPosition.x, this.transform.localPosition.y + 0.01f,
                this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition =
            new Vector3(this.transform.localPosition.x, this.transform.localPosition.y - 0.01f,
                this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition =
            new Vector3(this.transform.localPosition.x, this.transform.localPosition.y - 0.01f,
                this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition =
            new Vector3(this.transform.localPosition.x, this.transform.localPosition.y - 0.015f,
                this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition =
            new Vector3(this.transform.localPosition.x, this.transform.localPosition.y - 0.02f,
                this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition =
            new Vector3(this.transform.localPosition.x, this.transform.localPosition.y - 0.02f,
                this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        yield return new WaitForSeconds(0.5f);

        // The coin travels toward the target only for 0.2 s, then stops wherever it is.
        gold_ani_bool = true;
        yield return new WaitForSeconds(0.2f);
        gold_ani_bool = false;
        gold_Rigidbody2D.bodyType = RigidbodyType2D.Static;
        this.gameObject.SetActive(false);
        this.enabled = false;
        // This is reached only if the whole sequence ran, so a coin hidden by the pvp check grants
        // nothing.
        game_manager_script.game_manager_script_singleton.gold_drop_plus();
    }
}
