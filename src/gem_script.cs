/*
 * Animates one gem pickup in three stages: a coroutine pops it from a fixed local spawn point with
 * a random physics impulse, freezes it and bobs it up and back down. It then sets a flag that
 * makes FixedUpdate pull the gem toward effect_manager.gem_col_obj_Vector3. At the end the gem is
 * hidden, this component is disabled, game_manager_script.gem_total is incremented and
 * game_gem_set is called. FixedUpdate also hides the gem whenever game_state is "pvp", and
 * deactivating the object stops the coroutine wherever it is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class gem_script : MonoBehaviour
{
    /// <summary>
    /// The body is Dynamic only during the launch, and Static the rest of the time so the scripted
    /// moves are not undone by physics.
    /// </summary>
    public Rigidbody2D gem_Rigidbody2D;
    /// <summary>
    /// True only during the 0.2 s pull window in mana_corou; FixedUpdate reads it.
    /// </summary>
    bool gem_ani_bool;
    float ran_x;
    float ran_y;
    float ran_time;
    decimal get_mana;

    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {
        if (gem_ani_bool == true)
        {
            // Each physics step covers a fixed fraction of the remaining gap, so the gem eases in.
            // With a 0.02 s fixed step the factor is 0.2, leaving 80% of the distance after each
            // step.
            transform.localPosition = Vector3.Lerp(transform.localPosition, effect_manager.gem_col_obj_Vector3,
                Time.deltaTime * 10);
        }

        if (game_manager_script.game_state == "pvp")
        {
            gameObject.SetActive(false);
        }
    }

    public IEnumerator mana_corou()
    {
        // The delay is drawn anew on each call, so gems started together appear at different
        // moments.
        ran_time = Random.Range(0.0f, 0.3f);
        yield return new WaitForSeconds(ran_time);
        this.gameObject.SetActive(true);

        // These use the integer Range overload, so x falls in -200..199 and y in 900..969: a
        // mostly upward push with a small sideways spread.
        ran_x = Random.Range(-200, 200);
        ran_y = Random.Range(900, 970);

        // The position is reset before the impulse, so a reused gem always launches from the same
        // point.
        this.transform.localPosition = new Vector3(0.0f, 6.5f, 0.0f);
        gem_Rigidbody2D.bodyType = RigidbodyType2D.Dynamic;
        gem_Rigidbody2D.AddForce(new Vector2(ran_x, ran_y));
        yield return new WaitForSeconds(0.5f);
        // Switching to Static stops the fall where the launch left it.
        gem_Rigidbody2D.bodyType = RigidbodyType2D.Static;
        // The ten steps go up 0.02, 0.02, 0.015, 0.01 and 0.01, then down by the same amounts, a
        // net change of zero. The result is a small hop that ends where it began.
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

        // The pull lasts only 0.2 s, so the gem may be hidden before it reaches the target.
        gem_ani_bool = true;
        yield return new WaitForSeconds(0.2f);
        gem_ani_bool = false;
        gem_Rigidbody2D.bodyType = RigidbodyType2D.Static;
        this.gameObject.SetActive(false);
        this.enabled = false;
        // The count happens only after the full sequence, so a gem hidden early by the pvp check
        // adds nothing.
        game_manager_script.gem_total++;
        game_manager_script.game_manager_script_singleton.game_gem_set();
    }
}
