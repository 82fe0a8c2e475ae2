/*
 * Runs the monster collection screen. Opening it marks every slot up to monster_high_num as
 * obtained, and the next slot as reached, and refreshes the collected-count text. Tapping a slot
 * opens a popup showing that monster's sprite, name and attack with bonuses applied, and remembers
 * that slot number. The auto button then copies the remembered slot into
 * monster_script.monster_auto_select_num, shows its thumbnail, closes both canvases and starts the
 * auto tab if it is not running. Much of the state is static and shared: game_state,
 * monster_high_num, player_lv and monster_script's select numbers and attack value.
 */
using UnityEngine;
using UnityEngine.UI;
using static game_manager_script;

public class library_script : MonoBehaviour{
    //mask sprit
    public GameObject sprite_mask;



    //몬스터 획득
    public monster_script monster_set_monster_script;


    //몬스터 도감
    public GameObject canvas_library;
    //몬스터 도감 팝업
    public GameObject canvas_library_pop;

    //몬스터 썸네일
    public sprite_script monster_thum_sprite_script;
    //자동 전투 썸네일
    //오른쪽 끝
    public Image monster_thum_1;
    /// <summary>
    /// Slots 1 to 39 are reached only through the if chain in monster_thum_set, which pairs each
    /// slot with the one after it, so a new slot needs a new branch there and a matching sprite_img
    /// entry.
    /// </summary>
    public Image monster_thum_2;
    public Image monster_thum_3;
    public Image monster_thum_4;
    public Image monster_thum_5;
    public Image monster_thum_6;
    public Image monster_thum_7;
    public Image monster_thum_8;
    public Image monster_thum_9;
    public Image monster_thum_10;
    public Image monster_thum_11;
    public Image monster_thum_12;
    public Image monster_thum_13;
    public Image monster_thum_14;
    public Image monster_thum_15;
    public Image monster_thum_16;
    public Image monster_thum_17;
    public Image monster_thum_18;
    public Image monster_thum_19;
    public Image monster_thum_20;
    public Image monster_thum_21;
    public Image monster_thum_22;
    public Image monster_thum_23;
    public Image monster_thum_24;
    public Image monster_thum_25;
    public Image monster_thum_26;
    public Image monster_thum_27;
    public Image monster_thum_28;
    public Image monster_thum_29;
    public Image monster_thum_30;
    public Image monster_thum_31;
    public Image monster_thum_32;
    public Image monster_thum_33;
    public Image monster_thum_34;
    public Image monster_thum_35;
    public Image monster_thum_36;
    public Image monster_thum_37;
    public Image monster_thum_38;
    public Image monster_thum_39;

    //왼쪽 팝
    public Image monster_thum_pop;
    public Text monster_pop_name;
    public Text monster_pop_atk;


    //자동 전투 몬스터 화면 확인
    public GameObject auto_thum_btn;
    public Image auto_thum_btn_Image;
    /// <summary>
    /// Static, and filled by text_script's library_collect_set; monster_thum_set copies it into
    /// collect_text straight after that call.
    /// </summary>
    public static string collect_text_string;
    public Text collect_text;

    /// <summary>
    /// Scratch references that monster_thum_set sets on each call: the slot for the given number
    /// and the slot after it.
    /// </summary>
    Image monster_thum_select;
    Image monster_thum_select_2;
    /// <summary>
    /// Slot number the auto button will use. It is set to the viewed monster when the popup opens
    /// and reset to the running auto monster when the popup closes.
    /// </summary>
    int monster_auto_thum_select_num;

    /// <summary>
    /// Skill 9 damage bonus used in the popup's attack sum, or 0 while that skill is not active.
    /// </summary>
    float skill_9_float_plus;




    //왼쪽 도감 오픈
    public void canvas_library_open() {
        monster_set_monster_script.library_new_icon_hide();
        // Switching the shared game_state to library; closing sets it back to main.
        game_state = "library";
        canvas_library.SetActive(true);
        sprite_mask.SetActive(false);
        //돈 얻음 사운드
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        // Counts from 1 up to and including monster_high_num, so a value of 0 refreshes no slot,
        // and 3 refreshes slots 1 to 3.
        for (int r = 1; r <= monster_high_num; r++) {
            monster_thum_set(r);
        }


    }


    //왼쪽 도감 닫기
    public void canvas_library_close() {
        monster_set_monster_script.canvas_library_new_icon_hide();
        game_state = "main";
        sprite_mask.SetActive(true);
        canvas_library.SetActive(false);
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
    }




    //몬스터 썸네일, 획득 몬스터
    void monster_thum_set(int num) {

        // Maps the number to its slot and the next slot. For example, 5 selects monster_thum_5 and
        // monster_thum_6.
        if (num == 1) {
            monster_thum_select = monster_thum_1;
            monster_thum_select_2 = monster_thum_2;
        } else if (num == 2) {
            monster_thum_select = monster_thum_2;
            monster_thum_select_2 = monster_thum_3;
        } else if (num == 3) {
            monster_thum_select = monster_thum_3;
            monster_thum_select_2 = monster_thum_4;
        } else if (num == 4) {
            monster_thum_select = monster_thum_4;
            monster_thum_select_2 = monster_thum_5;
        } else if (num == 5) {
            monster_thum_select = monster_thum_5;
            monster_thum_select_2 = monster_thum_6;
        } else if (num == 6) {
            monster_thum_select = monster_thum_6;
            monster_thum_select_2 = monster_thum_7;
        } else if (num == 7) {
            monster_thum_select = monster_thum_7;
            monster_thum_select_2 = monster_thum_8;
        } else if (num == 8) {
            monster_thum_select = monster_thum_8;
            monster_thum_select_2 = monster_thum_9;
        } else if (num == 9) {
            monster_thum_select = monster_thum_9;
            monster_thum_select_2 = monster_thum_10;
        } else if (num == 10) {
            monster_thum_select = monster_thum_10;
            monster_thum_select_2 = monster_thum_11;
        } else if (num == 11) {
            monster_thum_select = monster_thum_11;
            monster_thum_select_2 = monster_thum_12;
        } else if (num == 12) {
            monster_thum_select = monster_thum_12;
            monster_thum_select_2 = monster_thum_13;
        } else if (num == 13) {
            monster_thum_select = monster_thum_13;
            monster_thum_select_2 = monster_thum_14;
        } else if (num == 14) {
            monster_thum_select = monster_thum_14;
            monster_thum_select_2 = monster_thum_15;
        } else if (num == 15) {
            monster_thum_select = monster_thum_15;
            monster_thum_select_2 = monster_thum_16;
        } else if (num == 16) {
            monster_thum_select = monster_thum_16;
            monster_thum_select_2 = monster_thum_17;
        } else if (num == 17) {
            monster_thum_select = monster_thum_17;
            monster_thum_select_2 = monster_thum_18;
        } else if (num == 18) {
            monster_thum_select = monster_thum_18;
            monster_thum_select_2 = monster_thum_19;
        } else if (num == 19) {
            monster_thum_select = monster_thum_19;
            monster_thum_select_2 = monster_thum_20;
        } else if (num == 20) {
            monster_thum_select = monster_thum_20;
            monster_thum_select_2 = monster_thum_21;
        } else if (num == 21) {
            monster_thum_select = monster_thum_21;
            monster_thum_select_2 = monster_thum_22;
        } else if (num == 22) {
            monster_thum_select = monster_thum_22;
            monster_thum_select_2 = monster_thum_23;
        } else if (num == 23) {
            monster_thum_select = monster_thum_23;
            monster_thum_select_2 = monster_thum_24;
        } else if (num == 24) {
            monster_thum_select = monster_thum_24;
            monster_thum_select_2 = monster_thum_25;
        } else if (num == 25) {
            monster_thum_select = monster_thum_25;
            monster_thum_select_2 = monster_thum_26;
        } else if (num == 26) {
            monster_thum_select = monster_thum_26;
            monster_thum_select_2 = monster_thum_27;
        } else if (num == 27) {
            monster_thum_select = monster_thum_27;
            monster_thum_select_2 = monster_thum_28;
        } else if (num == 28) {
            monster_thum_select = monster_thum_28;
            monster_thum_select_2 = monster_thum_29;
        } else if (num == 29) {
            monster_thum_select = monster_thum_29;
            monster_thum_select_2 = monster_thum_30;
        } else if (num == 30) {
            monster_thum_select = monster_thum_30;
            monster_thum_select_2 = monster_thum_31;
        } else if (num == 31) {
            monster_thum_select = monster_thum_31;
            monster_thum_select_2 = monster_thum_32;
        } else if (num == 32) {
            monster_thum_select = monster_thum_32;
            monster_thum_select_2 = monster_thum_33;
        } else if (num == 33) {
            monster_thum_select = monster_thum_33;
            monster_thum_select_2 = monster_thum_34;
        } else if (num == 34) {
            monster_thum_select = monster_thum_34;
            monster_thum_select_2 = monster_thum_35;
        } else if (num == 35) {
            monster_thum_select = monster_thum_35;
            monster_thum_select_2 = monster_thum_36;
        } else if (num == 36) {
            monster_thum_select = monster_thum_36;
            monster_thum_select_2 = monster_thum_37;
        } else if (num == 37) {
            monster_thum_select = monster_thum_37;
            monster_thum_select_2 = monster_thum_38;
        } else if (num == 38) {
            monster_thum_select = monster_thum_38;
            monster_thum_select_2 = monster_thum_39;
        } else if (num == 39) {
            // Number 39 has no next slot, so monster_thum_select_2 keeps the slot from the
            // previous call. In the loop from 1 that is monster_thum_39 itself, set when num was
            // 38.
            monster_thum_select = monster_thum_39;
        }
        // Both slots get color_a_1. The next slot is made visible here but keeps its existing
        // sprite, because only the obtained slot's sprite is replaced below.
        monster_thum_select.color = color_a_1;
        monster_thum_select_2.color = color_a_1;
        // sprite_img is indexed by the monster number itself, so entry 1 belongs to monster 1.
        monster_thum_select.sprite = monster_thum_sprite_script.sprite_img[num];

        // Runs once for every slot refreshed; only the last run's text matters, since each one
        // overwrites collect_text.
        text_script.text_script_singlton.library_collect_set();

        collect_text.text = collect_text_string;



    }





    //왼쪽 도감 팝업 오픈
    public void canvas_library_pop_open(int num) {
        //돈 얻음 사운드
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();

        //몬스터가 활성화 되지 않았으면 팝업 실행 X
        if (num <= monster_high_num) {
            // The guard has no lower bound. Any number up to monster_high_num opens the popup;
            // higher numbers only play the sounds.
            canvas_library_pop.SetActive(true);

            monster_thum_pop.sprite = monster_thum_sprite_script.sprite_img[num];

            text_script.text_script_singlton.monster_name_set(num);
            monster_pop_name.text = text_script.select_monster_name;

            // Shared selection that monster_script reads, set before monster_atk_basic_set
            // computes the base attack below.
            monster_script.monster_select_num = num;


            // Stored so monster_auto_btn_click can start auto battle with the monster in this
            // popup.
            monster_auto_thum_select_num = num;


            //몬스터 공격력
            monster_set_monster_script.monster_atk_basic_set();


            //스킬9 데미지 증가
            if (skill_script.skill_9_act_bool == true) {
                skill_9_float_plus = canvas_skill_script.skill_9_damage;

            } else {
                // Zero removes the skill term from the sum below. That sum adds four bonuses to
                // the freshly set base attack, each as its value times 0.010001 of the base. For
                // example, with base 1000, power total 10, player_lv 5, artifact bonus 0 and no
                // skill: 1000 + about 100.01 + about 50.005 = about 1150.015. The sum overwrites
                // monster_atk_basic, so it must run after monster_atk_basic_set; otherwise the
                // bonuses would stack on the previous result.
                skill_9_float_plus = 0;
            }
            //공격력 비율 더하기
            monster_script.monster_atk_basic =
                                                                                monster_script.monster_atk_basic +
                                                  (monster_script.monster_atk_basic * (decimal)(monster_pop_script.chk_monster_power_total_all * 0.010001f)) +
                                                  (monster_script.monster_atk_basic * (decimal)(player_lv * 0.010001f)) +
                                                  (monster_script.monster_atk_basic * (decimal)(artifact_script.artifact_atk_bonus * 0.010001f)) +
                                                  (monster_script.monster_atk_basic * (decimal)(skill_9_float_plus * 0.010001f));



            //몬스터 기본 공격력
            game_manager_script_singleton.number_string_change_gold(monster_script.monster_atk_basic);
            // number_string_change_gold writes its formatted result to the static number_string,
            // which is read here.
            monster_pop_atk.text = number_string;



        }


    }

    //왼쪽 도감 팝업 닫기
    public void canvas_library_pop_close() {
        // Undoes the popup's choice, so a later auto click without a popup keeps the monster
        // already running.
        monster_auto_thum_select_num = monster_script.monster_auto_select_num;

        //돈 얻음 사운드
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        canvas_library_pop.SetActive(false);
    }

    public void monster_auto_btn_click() {

        // The slot chosen in the popup becomes the auto monster; this is the only method here that
        // writes monster_auto_select_num.
        monster_script.monster_auto_select_num = monster_auto_thum_select_num;

        //시작하면 썸네일 활성
        auto_thum_btn.SetActive(true);
        // Uses the same sprite_img index as the library slots, so the auto button shows the chosen
        // monster's image.
        auto_thum_btn_Image.sprite = monster_thum_sprite_script.sprite_img[monster_script.monster_auto_select_num];

        //도감 끄기
        canvas_library_close();
        //팝업 끄기
        canvas_library_pop.SetActive(false);

        // Starts the auto tab only when it is not already running; otherwise only the selected
        // monster changes.
        if (monster_script.monster_auto_tab_bool == false) {
            monster_set_monster_script.monster_auto_tab_start();
        }
    }

    /// <summary>
    /// Lets other scripts show or hide the auto thumbnail button without changing the selection.
    /// </summary>
    public void monster_auto_thum_view() {
        auto_thum_btn.SetActive(true);
    }

    public void monster_auto_thum_hide() {
        auto_thum_btn.SetActive(false);
    }


}
