/*
 * Animates one mana drop. A coroutine waits a random moment, shows the drop, launches it with a
 * random physics push for half a second, then freezes it and bobs it up and back by hand. After
 * another 0.5 s, FixedUpdate pulls it toward the collection point for 0.2 s, after which it hides,
 * disables itself and adds one to the shared mana total. In pvp the object is switched off every
 * fixed step, so the drop vanishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mana_script : MonoBehaviour{
    public Rigidbody2D mana_Rigidbody2D;
    /// <summary>
    /// Set by mana_corou only during its 0.2 s fly phase; FixedUpdate moves the drop only while
    /// this is true.
    /// </summary>
    bool mana_ani_bool;

    float ran_x;
    float ran_y;

    float ran_time;

    decimal get_mana;

    private void Start() {
        


    }


    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime is the fixed step. With a 0.02 s step, each call closes
    /// 20% of the remaining gap, about ten calls in the 0.2 s window.
    /// </summary>
    private void FixedUpdate() {
        
        if (mana_ani_bool == true)
        {
            //처음 위치로
            transform.localPosition = Vector3.Lerp(transform.localPosition, effect_manager.mana_col_obj_Vector3
                                                   , Time.deltaTime * 10);
        }
        
        //pvp 접속시 마나 사용 X
        if (game_manager_script.game_state == "pvp")
        {
            // Deactivating the object halts the running mana_corou, so a drop cut off this way
            // never reaches the mana_total increment.
            gameObject.SetActive(false);
        }
    }

    
    public IEnumerator mana_corou() {

        //나타나는 시간 랜덤
        ran_time = Random.Range(0f, 0.3f);
        // Random delay of 0 to 0.3 s, so drops started together appear one after another.
        yield return new WaitForSeconds(ran_time);

        this.gameObject.SetActive(true);

        //실행시 x y 축 랜덤 위치 주기
        ran_x = Random.Range(-200, 200);
        // Integer Range excludes the upper bound: x comes from -200 to 199 and y from 900 to 969,
        // so the push is mostly upward with a sideways spread.
        ran_y = Random.Range(900, 970);
        // Each run starts from the same local point, whatever position the previous run left
        // behind.
        this.transform.localPosition = new Vector3(0f, 6.5f, 0f);

        //속도 랜덤


        mana_Rigidbody2D.bodyType = RigidbodyType2D.Dynamic;

        // A single push is enough; gravity and momentum drive the arc while the body stays
        // Dynamic.
        mana_Rigidbody2D.AddForce(new Vector2(ran_x, ran_y));

        yield return new WaitForSeconds(0.5f);
        // Static stops the body, so the hand-made bob below is not overridden by physics.
        mana_Rigidbody2D.bodyType = RigidbodyType2D.Static;


        // The upward steps total 0.02 + 0.02 + 0.015 + 0.01 + 0.01 = 0.075, and the downward steps
        // after them total the same, so the drop ends where it froze.
        this.transform.localPosition = new Vector3(this.transform.localPosition.x
                                                  , this.transform.localPosition.y
                                                  + 0.02f
                                                  , this.transform.localPosition.z);


        //움직임 시간
        yield return game_manager_script.wait_003;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x
                                          , this.transform.localPosition.y
                                          + 0.02f
                                          , this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x
                                          , this.transform.localPosition.y
                                          + 0.015f
                                          , this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x
                                          , this.transform.localPosition.y
                                          + 0.01f
                                          , this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x
                                          , this.transform.localPosition.y
                                          + 0.01f
                                          , this.transform.localPosition.z);



        // Descending half of the bob, mirroring the rise in reverse order.
        yield return game_manager_script.wait_003;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x
                                          , this.transform.localPosition.y
                                          - 0.01f
                                          , this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x
                                          , this.transform.localPosition.y
                                          - 0.01f
                                          , this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x
                                          , this.transform.localPosition.y
                                          - 0.015f
                                          , this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x
                                          , this.transform.localPosition.y
                                          - 0.02f
                                          , this.transform.localPosition.z);
        yield return game_manager_script.wait_003;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x
                                          , this.transform.localPosition.y
                                          - 0.02f
                                          , this.transform.localPosition.z);
        //움직임 끝


        //멈췄다가 효과 전에 사라지는 시간
        
        //갑자기 사라지는 시간
        yield return new WaitForSeconds(0.5f);
        //마나 화살표 날라가는 연출
        mana_ani_bool = true;
        // The drop flies for only this long; FixedUpdate stops moving it once the flag is cleared.
        yield return new WaitForSeconds(0.2f);
        mana_ani_bool = false;
        mana_Rigidbody2D.bodyType = RigidbodyType2D.Static;
        // No yield follows, so the disable, the count increase and the mana refresh all finish in
        // the same frame as this deactivation.
        this.gameObject.SetActive(false);

        // Also stops FixedUpdate, so the component has to be re-enabled before it can move again.
        this.enabled = false;



        // The drop is counted only after its full animation, and game_mana_set is then called to
        // refresh the mana display.
        game_manager_script.mana_total++;
        game_manager_script.game_manager_script_singleton.game_mana_set();
    }


}
