/*
 * Runs the in-game shop. It opens and closes the shop popups, sends real-money buttons to the
 * purchase manager, applies purchase rewards, and spends gems, mana or gold on one-time items,
 * revive scrolls and dice tickets. It also drives two ad-triggered timers: a bonus payout and a
 * power x2 boost. Ownership of one-time items and gem packs is kept as single characters in one
 * PlayerPrefs string; purchase handlers append to it and save it, then shop_item_set or
 * gem_pop_btn_set re-reads it to hide what is owned. Currency totals are static fields of
 * game_manager_script, and every purchase changes them and then calls that manager's refresh or
 * save methods. Start sets the timer lengths before it restores any saved timer, because the timer
 * coroutines compare their progress against those lengths.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class shop_script : MonoBehaviour
{
    //인앱퍼체이스
    public iap_script iap_manager_iap_script;

    //상점창
    public GameObject canvas_shop;
    /// <summary>
    /// Cover objects that are shown over each of the three bundle offers once that bundle can no
    /// longer be bought. Each one is toggled opposite to the matching shop_set_N_btn.
    /// </summary>
    public GameObject set_1_hide_obj;
    public GameObject set_2_hide_obj;
    public GameObject set_3_hide_obj;

    /// <summary>
    /// Owned markers for single items 3 to 6, which are stored as 'a' to 'd' in the save string.
    /// shop_item_set only ever activates them.
    /// </summary>
    public GameObject shop_3_get_obj;
    public GameObject shop_4_get_obj;
    public GameObject shop_5_get_obj;
    public GameObject shop_6_get_obj;

    public GameObject shop_set_1_btn;
    public GameObject shop_set_2_btn;
    public GameObject shop_set_3_btn;

    public GameObject shop_set_1_pop;
    public GameObject shop_set_2_pop;
    public GameObject shop_set_3_pop;

    //전설영웅 팝업
    public sprite_script shop_buy_pop_thum_sprite_script;
    public Image shop_buy_pop_thum_Image;
    public GameObject shop_buy_pop;
    public Text buy_pop_gem_text;
    /// <summary>
    /// Item number 3 to 6 chosen in shop_buy_gem_btn_click. It is kept until shop_buy_gem_ok
    /// decides which price to charge and which letter to record.
    /// </summary>
    private int select_shop_buy_num;

    //보석상점창
    public GameObject shop_gem_pop;

    /// <summary>
    /// Gem pack buttons 1 to 6. Each is hidden for good once its digit is in the save string, so
    /// every pack can be bought once.
    /// </summary>
    public GameObject gem_1_btn;
    public GameObject gem_2_btn;
    public GameObject gem_3_btn;
    public GameObject gem_4_btn;
    public GameObject gem_5_btn;
    public GameObject gem_6_btn;

    //주문서상점창
    public GameObject shop_revive_pop;
    public Text revive_buy_text;
    /// <summary>
    /// Group holding the 100-scroll gold purchase. It is visible only while gold_total is at least
    /// 30000000, the price of that purchase.
    /// </summary>
    public GameObject revive_buy_100_set;

    /// <summary>
    /// Floating "+1" and "+10" labels that rise after a scroll purchase. The "+10" object is also
    /// used for the 100-scroll purchase.
    /// </summary>
    public GameObject plus_1_obj;
    public GameObject plus_10_obj;

    //주사위상점창
    public monster_script monster_set_monster_script;
    public GameObject shop_ticket_pop;

    public Text ticket_num_1_text;
    public Text ticket_num_2_text;

    /// <summary>
    /// Ten-ticket buttons. They are shown only when mana covers their price: 10000 for normal
    /// tickets and 50000 for star tickets.
    /// </summary>
    public GameObject ticket_normal_10_btn_set;
    public GameObject ticket_star_10_btn_set;

    public GameObject ticket_plus_l_obj;
    public GameObject ticket_plus_r_obj;

    public Text ticket_plus_l_text;
    public Text ticket_plus_r_text;

    //보너스
    private int bonus_time_m;
    private int bonus_time_s;
    private string bonus_time_m_string;
    private string bonus_time_s_string;
    /// <summary>
    /// 1 while the bonus cooldown is running, 0 once it has finished. It is mirrored in PlayerPrefs
    /// under BONUS_TIME_ING_CHK.
    /// </summary>
    private int bonus_time_ing_chk;
    /// <summary>
    /// Seconds elapsed in the bonus cooldown. The comeback offset from game_manager_script is added
    /// to it whenever the cooldown is compared or shown.
    /// </summary>
    private int bonus_time_progress;
    private int bonus_time_total;

    public GameObject bonus_pop_obj;
    public Text bonus_gold_text;
    public Text bonus_mana_text;
    public Text bonus_gem_text;
    
    /// <summary>
    /// Rewards computed by bonus_time_go, kept in fields so they can be both displayed and added to
    /// the totals.
    /// </summary>
    private long bonus_gold;
    private long bonus_mana;
    private int bonus_gem;

    public GameObject shop_bonus_btn;
    public Text shop_bonus_time_text;

    //광고 추가요소
    private int monster_num_total_plus;

    //x2
    public static int x2_int;
    /// <summary>
    /// Seconds since the boost started. Only x2_wait_time_go_corou increments it, and the
    /// active-phase coroutine reads the same counter.
    /// </summary>
    private int x2_time_progress;
    private int x2_act_time_total;
    private int x2_wait_time_total;
    private int x2_time_m;
    private int x2_time_s;
    private string x2_time_m_string;
    private string x2_time_s_string;
    /// <summary>
    /// 1 from the moment the boost starts until the full 1800-second cooldown ends. It is saved
    /// under the key X2_INT, even though it is not the multiplier itself.
    /// </summary>
    private int x2_time_wait_chk;

    private int x2_wait_time_m;
    private int x2_wait_time_s;
    private string x2_wait_time_m_string;
    private string x2_wait_time_s_string;

    public GameObject top_x2_obj;
    public GameObject shop_ad_atk_btn_obj;

    public Text top_x2_text;
    public Text shop_x2_text;

    void Start()
    {
        // Timer lengths must be set first. Otherwise the coroutines that wait_time_chk may start
        // would compare progress against totals of 0 and finish at once.
        time_first_set();
        wait_time_chk();
    }

    //상점창
    public void canvas_shop_open()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        // Ownership state is refreshed before the shop becomes visible. The sub-popups are then
        // closed so the shop always opens on its main page.
        shop_item_set();
        canvas_shop.SetActive(true);
        shop_gem_pop.SetActive(false);
        shop_revive_pop.SetActive(false);
        shop_ticket_pop.SetActive(false);
    }
    public void canvas_shop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        canvas_shop.SetActive(false);
    }

    /// <summary>
    /// Rebuilds item and bundle visibility from the saved purchase string. 'a' to 'd' are items 3
    /// to 6; 'e', 'f' and 'g' mark bundles 1, 2 and 3. The string is re-read from PlayerPrefs on
    /// each call, so callers must save before calling it.
    /// </summary>
    public void shop_item_set()
    {
        game_manager_script.shop_buy_save_string = PlayerPrefs.GetString("SHOP_BUY_SAVE_STRING");
        if (game_manager_script.shop_buy_save_string.Contains("a"))
        {
            shop_3_get_obj.SetActive(true);
        }
        if (game_manager_script.shop_buy_save_string.Contains("b"))
        {
            shop_4_get_obj.SetActive(true);
        }
        if (game_manager_script.shop_buy_save_string.Contains("c"))
        {
            shop_5_get_obj.SetActive(true);
        }
        if (game_manager_script.shop_buy_save_string.Contains("d"))
        {
            shop_6_get_obj.SetActive(true);
        }

        // Bundle 1 is hidden once it has been bought ('e') or once slot_lock_chk is 3 or more.
        // Buying it sets slot_lock_chk to 4.
        if (game_manager_script.slot_lock_chk >= 3 || game_manager_script.shop_buy_save_string.Contains("e"))
        {
            shop_set_1_btn.SetActive(false);
            set_1_hide_obj.SetActive(true);
        }
        else
        {
            shop_set_1_btn.SetActive(true);
            set_1_hide_obj.SetActive(false);
        }

        // Bundle 2 contains items 3 and 4. Owning either one, or the bundle itself, hides the
        // offer so those items cannot be bought twice through it.
        if (game_manager_script.shop_buy_save_string.Contains("a") || game_manager_script.shop_buy_save_string.Contains("b") || game_manager_script.shop_buy_save_string.Contains("f"))
        {
            shop_set_2_btn.SetActive(false);
            set_2_hide_obj.SetActive(true);
        }
        else
        {
            shop_set_2_btn.SetActive(true);
            set_2_hide_obj.SetActive(false);
        }

        // Bundle 3 contains items 5 and 6. It is hidden on 'c', 'd' or 'g' in the same way.
        if (game_manager_script.shop_buy_save_string.Contains("c") || game_manager_script.shop_buy_save_string.Contains("d") || game_manager_script.shop_buy_save_string.Contains("g"))
        {
            shop_set_3_btn.SetActive(false);
            set_3_hide_obj.SetActive(true);
        }
        else
        {
            shop_set_3_btn.SetActive(true);
            set_3_hide_obj.SetActive(false);
        }
    }

    /// <summary>
    /// Opens one of the three bundle detail popups. Any number other than 1 to 3 only plays the
    /// sounds.
    /// </summary>
    public void shop_set_pop_open(int num)
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        if (num == 1)
        {
            shop_set_1_pop.SetActive(true);
        }
        if (num == 2)
        {
            shop_set_2_pop.SetActive(true);
        }
        if (num == 3)
        {
            shop_set_3_pop.SetActive(true);
        }
    }

    /// <summary>
    /// Starts a real-money bundle purchase through the IAP manager. Rewards are not granted here;
    /// they are granted in shop_buy_money_ok with 11 to 13.
    /// </summary>
    public void shop_set_item_money_click(int num)
    {
        sound_script.sound_singleton.score_up_sound_play();
        if (num == 1)
        {
            iap_manager_iap_script.buy_set_1();
        }
        if (num == 2)
        {
            iap_manager_iap_script.buy_set_2();
        }
        if (num == 3)
        {
            iap_manager_iap_script.buy_set_3();
        }
    }

    public void shop_set_pop_close()
    {
        sound_script.sound_singleton.pop_open_play();
        shop_set_1_pop.SetActive(false);
        shop_set_2_pop.SetActive(false);
        shop_set_3_pop.SetActive(false);
    }

    /// <summary>
    /// Handles a gem-priced item click (num 3 to 6). It shows the item thumbnail and, if gems
    /// suffice, opens the confirm popup with the price. Otherwise it plays the manager's
    /// not-enough-gems animation. Prices: 3 costs 2200, 4 costs 5500, 5 costs 12000, 6 costs 16500.
    /// </summary>
    public void shop_buy_gem_btn_click(int num)
    {
        select_shop_buy_num = num;
        // Sprite index is num minus 3, so items 3 to 6 use sprites 0 to 3. Any other num would
        // index outside that range before the price checks run.
        shop_buy_pop_thum_Image.sprite = shop_buy_pop_thum_sprite_script.sprite_img[select_shop_buy_num - 3];

        if (select_shop_buy_num == 3)
        {
            if (game_manager_script.gem_total >= 2200)
            {
                text_script.text_script_singlton.shop_pop_text_set(3);
                shop_buy_pop_open();
                buy_pop_gem_text.text = "2200";
            }
            else
            {
                StartCoroutine(game_manager_script.game_manager_script_singleton.gem_no_ani_start());
            }
        }

        if (select_shop_buy_num == 4)
        {
            if (game_manager_script.gem_total >= 5500)
            {
                text_script.text_script_singlton.shop_pop_text_set(4);
                shop_buy_pop_open();
                buy_pop_gem_text.text = "5500";
            }
            else
            {
                StartCoroutine(game_manager_script.game_manager_script_singleton.gem_no_ani_start());
            }
        }

        if (select_shop_buy_num == 5)
        {
            if (game_manager_script.gem_total >= 12000)
            {
                text_script.text_script_singlton.shop_pop_text_set(5);
                shop_buy_pop_open();
                buy_pop_gem_text.text = "12000";
            }
            else
            {
                StartCoroutine(game_manager_script.game_manager_script_singleton.gem_no_ani_start());
            }
        }

        if (select_shop_buy_num == 6)
        {
            if (game_manager_script.gem_total >= 16500)
            {
                text_script.text_script_singlton.shop_pop_text_set(6);
                shop_buy_pop_open();
                buy_pop_gem_text.text = "16500";
            }
            else
            {
                StartCoroutine(game_manager_script.game_manager_script_singleton.gem_no_ani_start());
            }
        }
    }

    /// <summary>
    /// Starts a real-money purchase of single item 3 to 6 through the IAP manager. The grant
    /// happens later, in shop_buy_money_ok.
    /// </summary>
    public void shop_item_money_click(int num)
    {
        sound_script.sound_singleton.score_up_sound_play();
        if (num == 3)
        {
            iap_manager_iap_script.buy_FLAGOFVICTORY();
        }
        if (num == 4)
        {
            iap_manager_iap_script.buy_STAFFOFTHESOUL();
        }
        if (num == 5)
        {
            iap_manager_iap_script.buy_ANCIENT_SPELLBOOK();
        }
        if (num == 6)
        {
            iap_manager_iap_script.buy_DEVIL_CONTRACT();
        }
    }

    /// <summary>
    /// Grants a money purchase. Nums 3 to 6 are single items; 11 to 13 are bundles 1 to 3. Each
    /// grant runs only if its marker letter is absent, so a repeated call for the same num gives
    /// nothing more.
    /// </summary>
    public void shop_buy_money_ok(int num)
    {
        // Reloads the saved string first, so the letters are appended to the persisted value.
        game_manager_script.shop_buy_save_string = PlayerPrefs.GetString("SHOP_BUY_SAVE_STRING");
        if (num == 3 && !game_manager_script.shop_buy_save_string.Contains("a"))
        {
            game_manager_script.shop_buy_save_string += "a";
        }
        if (num == 4 && !game_manager_script.shop_buy_save_string.Contains("b"))
        {
            game_manager_script.shop_buy_save_string += "b";
        }
        if (num == 5 && !game_manager_script.shop_buy_save_string.Contains("c"))
        {
            game_manager_script.shop_buy_save_string += "c";
        }
        if (num == 6 && !game_manager_script.shop_buy_save_string.Contains("d"))
        {
            game_manager_script.shop_buy_save_string += "d";
        }
        // Bundle 1 unlocks slots by setting slot_lock_chk to 4, saves that value at once, and adds
        // 50 revive scrolls.
        if (num == 11 && !game_manager_script.shop_buy_save_string.Contains("e"))
        {
            game_manager_script.shop_buy_save_string += "e";
            game_manager_script.slot_lock_chk = 4;
            PlayerPrefs.SetInt("SLOT_LOCK_CHK", game_manager_script.slot_lock_chk);

            game_manager_script.monster_revive_scroll += 50;
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
        }
        if (num == 12 && !game_manager_script.shop_buy_save_string.Contains("f"))
        {
            // Bundle 2 appends "abf", marking items 3 and 4 as owned along with the bundle. It
            // also grants 200 scrolls and 5000 gems. For example, "" becomes "abf", and "a"
            // becomes "aabf", which still passes every Contains check.
            game_manager_script.shop_buy_save_string += "abf";

            game_manager_script.monster_revive_scroll += 200;
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();

            game_manager_script.gem_total += 5000;
            game_manager_script.game_manager_script_singleton.game_gem_set();
        }
        if (num == 13 && !game_manager_script.shop_buy_save_string.Contains("g"))
        {
            // Bundle 3 appends "cdg", granting items 5 and 6, plus 500 scrolls and 10000 gems.
            game_manager_script.shop_buy_save_string += "cdg";

            game_manager_script.monster_revive_scroll += 500;
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();

            game_manager_script.gem_total += 10000;
            game_manager_script.game_manager_script_singleton.game_gem_set();
        }
        sound_script.sound_singleton.alarm_sound_play();
        // The string is saved before shop_item_set, because shop_item_set re-reads it from
        // PlayerPrefs and would otherwise show the old ownership.
        PlayerPrefs.SetString("SHOP_BUY_SAVE_STRING", game_manager_script.shop_buy_save_string);
        shop_buy_pop.SetActive(false);
        shop_set_pop_close();
        shop_item_set();
    }

    /// <summary>
    /// Confirms the gem purchase chosen in shop_buy_gem_btn_click. It deducts that item's price and
    /// appends its letter. The gem check was done when the popup opened; this method does not check
    /// again.
    /// </summary>
    public void shop_buy_gem_ok()
    {
        if (select_shop_buy_num == 3)
        {
            game_manager_script.gem_total += -2200;
            game_manager_script.shop_buy_save_string += "a";
        }
        if (select_shop_buy_num == 4)
        {
            game_manager_script.gem_total += -5500;
            game_manager_script.shop_buy_save_string += "b";
        }
        if (select_shop_buy_num == 5)
        {
            game_manager_script.gem_total += -12000;
            game_manager_script.shop_buy_save_string += "c";
        }
        if (select_shop_buy_num == 6)
        {
            game_manager_script.gem_total += -16500;
            game_manager_script.shop_buy_save_string += "d";
        }

        sound_script.sound_singleton.alarm_sound_play();
        game_manager_script.game_manager_script_singleton.game_gem_set();
        // Same order as in shop_buy_money_ok: persist the string, then let shop_item_set reload
        // it.
        PlayerPrefs.SetString("SHOP_BUY_SAVE_STRING", game_manager_script.shop_buy_save_string);
        shop_buy_pop.SetActive(false);
        shop_item_set();
    }

    private void shop_buy_pop_open()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        shop_buy_pop.SetActive(true);
    }
    public void shop_buy_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        shop_buy_pop.SetActive(false);
    }

    //보석상점창
    public void shop_gem_pop_open()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        shop_gem_pop.SetActive(true);
        gem_pop_btn_set();
    }
    public void shop_gem_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        shop_gem_pop.SetActive(false);
    }

    /// <summary>
    /// Hides every gem pack button whose digit is in the in-memory purchase string. It never
    /// re-shows a button.
    /// </summary>
    private void gem_pop_btn_set()
    {
        if (game_manager_script.shop_buy_save_string.Contains("1"))
        {
            gem_1_btn.SetActive(false);
        }
        if (game_manager_script.shop_buy_save_string.Contains("2"))
        {
            gem_2_btn.SetActive(false);
        }
        if (game_manager_script.shop_buy_save_string.Contains("3"))
        {
            gem_3_btn.SetActive(false);
        }
        if (game_manager_script.shop_buy_save_string.Contains("4"))
        {
            gem_4_btn.SetActive(false);
        }
        if (game_manager_script.shop_buy_save_string.Contains("5"))
        {
            gem_5_btn.SetActive(false);
        }
        if (game_manager_script.shop_buy_save_string.Contains("6"))
        {
            gem_6_btn.SetActive(false);
        }
    }

    /// <summary>
    /// Starts a real-money gem pack purchase (1 to 6) through the IAP manager. The gems are added
    /// in gem_buy_ok.
    /// </summary>
    public void gem_buy_click(int num)
    {
        sound_script.sound_singleton.score_up_sound_play();
        if (num == 1)
        {
            iap_manager_iap_script.buy_gem_1000();
        }
        if (num == 2)
        {
            iap_manager_iap_script.buy_gem_3000();
        }
        if (num == 3)
        {
            iap_manager_iap_script.buy_gem_5000();
        }
        if (num == 4)
        {
            iap_manager_iap_script.buy_gem_12000();
        }
        if (num == 5)
        {
            iap_manager_iap_script.buy_gem_24000();
        }
        if (num == 6)
        {
            iap_manager_iap_script.buy_gem_52000();
        }
    }

    /// <summary>
    /// Grants gem pack num once, guarded by its digit. Amounts: pack 1 gives 1000, 2 gives 3300, 3
    /// gives 5500, 4 gives 12000, 5 gives 24000, 6 gives 52000. An unknown num still refreshes and
    /// saves, but grants nothing.
    /// </summary>
    public void gem_buy_ok(int num)
    {
        game_manager_script.shop_buy_save_string = PlayerPrefs.GetString("SHOP_BUY_SAVE_STRING");
        sound_script.sound_singleton.alarm_sound_play();
        if (num == 1 && !game_manager_script.shop_buy_save_string.Contains("1"))
        {
            game_manager_script.shop_buy_save_string += "1";
            game_manager_script.gem_total += 1000;
        }
        if (num == 2 && !game_manager_script.shop_buy_save_string.Contains("2"))
        {
            game_manager_script.shop_buy_save_string += "2";
            game_manager_script.gem_total += 3300;
        }
        if (num == 3 && !game_manager_script.shop_buy_save_string.Contains("3"))
        {
            game_manager_script.shop_buy_save_string += "3";
            game_manager_script.gem_total += 5500;
        }
        if (num == 4 && !game_manager_script.shop_buy_save_string.Contains("4"))
        {
            game_manager_script.shop_buy_save_string += "4";
            game_manager_script.gem_total += 12000;
        }
        if (num == 5 && !game_manager_script.shop_buy_save_string.Contains("5"))
        {
            game_manager_script.shop_buy_save_string += "5";
            game_manager_script.gem_total += 24000;
        }
        if (num == 6 && !game_manager_script.shop_buy_save_string.Contains("6"))
        {
            game_manager_script.shop_buy_save_string += "6";
            game_manager_script.gem_total += 52000;
        }

        game_manager_script.game_manager_script_singleton.game_gem_set();
        PlayerPrefs.SetString("SHOP_BUY_SAVE_STRING", game_manager_script.shop_buy_save_string);
        gem_pop_btn_set();
    }

    //주문서상점창
    private void revive_buy_100_set_view_chk()
    {
        if (game_manager_script.gold_total >= 30000000)
        {
            revive_buy_100_set.SetActive(true);
        }
        else
        {
            revive_buy_100_set.SetActive(false);
        }
    }

    /// <summary>
    /// The 100-scroll option is rechecked against current gold each time the popup opens.
    /// </summary>
    public void shop_revive_pop_open()
    {
        revive_buy_100_set_view_chk();
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        shop_revive_pop.SetActive(true);
    }
    public void shop_revive_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        shop_revive_pop.SetActive(false);
    }

    /// <summary>
    /// Scroll prices: 1 scroll costs 5 gems, 50 mana or 300000 gold; 10 scrolls cost 50 gems, 500
    /// mana or 3000000 gold; 100 scrolls cost 30000000 gold. Each buyer plays the gain animation,
    /// deducts the cost, adds the scrolls and refreshes the displays. If funds fall short, it
    /// starts the matching not-enough coroutine instead.
    /// </summary>
    public void revive_buy_1_gem_click()
    {
        sound_script.sound_singleton.score_up_sound_play();

        if (game_manager_script.gem_total >= 5)
        {
            revive_plus_1_ani_start();
            game_manager_script.gem_total += -5;
            game_manager_script.monster_revive_scroll += 1;
            game_manager_script.game_manager_script_singleton.game_gem_set();
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.gem_no_ani_start());
        }
    }
    public void revive_buy_1_mana_click()
    {
        sound_script.sound_singleton.score_up_sound_play();

        if (game_manager_script.mana_total >= 50)
        {
            revive_plus_1_ani_start();
            game_manager_script.mana_total += -50;
            game_manager_script.monster_revive_scroll += 1;
            game_manager_script.game_manager_script_singleton.game_mana_set();
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.mana_no_ani_start());
        }
    }
    public void revive_buy_1_gold_click()
    {
        sound_script.sound_singleton.score_up_sound_play();

        if (game_manager_script.gold_total >= 300000)
        {
            revive_plus_1_ani_start();
            game_manager_script.gold_total += -300000;
            game_manager_script.monster_revive_scroll += 1;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            // Gold buys also call game_gold_save right away; the gem and mana buys here only
            // refresh the display.
            game_manager_script.game_manager_script_singleton.game_gold_save();
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.gold_no_ani_start());
        }
    }
    public void revive_buy_10_gem_click()
    {
        sound_script.sound_singleton.score_up_sound_play();
        if (game_manager_script.gem_total >= 50)
        {
            revive_plus_10_ani_start();
            game_manager_script.gem_total += -50;
            game_manager_script.monster_revive_scroll += 10;
            game_manager_script.game_manager_script_singleton.game_gem_set();
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.gem_no_ani_start());
        }
       
    }
    public void revive_buy_10_mana_click()
    {
        sound_script.sound_singleton.score_up_sound_play();
        if (game_manager_script.mana_total >= 500)
        {
            revive_plus_10_ani_start();
            game_manager_script.mana_total += -500;
            game_manager_script.monster_revive_scroll += 10;
            game_manager_script.game_manager_script_singleton.game_mana_set();
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.mana_no_ani_start());
        }        
    }
    public void revive_buy_10_gold_click()
    {
        sound_script.sound_singleton.score_up_sound_play();
        if (game_manager_script.gold_total >= 3000000)
        {
            revive_buy_text.text = "+10";
            revive_plus_10_ani_start();
            game_manager_script.gold_total += -3000000;
            game_manager_script.monster_revive_scroll += 10;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.game_manager_script_singleton.game_gold_save();
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.gold_no_ani_start());
        }
        // Spending gold can drop it below 30000000, so the 100-scroll option is re-evaluated after
        // the purchase.
        revive_buy_100_set_view_chk();
    }

    public void revive_buy_100_gold_click()
    {
        sound_script.sound_singleton.score_up_sound_play();
        if (game_manager_script.gold_total >= 30000000) 
        {
            revive_buy_text.text = "+100";
            // The 100-scroll purchase uses the "+10" floater, with its text changed to "+100" just
            // above.
            revive_plus_10_ani_start();
            game_manager_script.gold_total += -30000000;
            game_manager_script.monster_revive_scroll += 100;
            game_manager_script.game_manager_script_singleton.game_gold_set();
            game_manager_script.game_manager_script_singleton.game_gold_save();
            game_manager_script.game_manager_script_singleton.monster_revive_scroll_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.gold_no_ani_start());
        }
        revive_buy_100_set_view_chk();
    }

    /// <summary>
    /// Restarts the "+1" floater at y 630. If it is already rising, only its position is reset, so
    /// one coroutine keeps running instead of two moving it.
    /// </summary>
    private void revive_plus_1_ani_start()
    {
        sound_script.sound_singleton.mana_get_sound_play();
        plus_1_obj.transform.localPosition = new Vector3(plus_1_obj.transform.localPosition.x, 630, plus_1_obj.transform.localPosition.z);

        if (!plus_1_obj.activeSelf)
        {
            plus_1_obj.SetActive(true);
            StartCoroutine(revive_plus_1_ani_corou());
        }
    }

    /// <summary>
    /// Moves the floater up 1 unit per frame and hides it once y passes 660. Starting from 630,
    /// that takes 31 frames.
    /// </summary>
    IEnumerator revive_plus_1_ani_corou()
    {
        while (true)
        {
            if (plus_1_obj.transform.localPosition.y > 660)
            {
                plus_1_obj.SetActive(false);
                break;
            }
            plus_1_obj.transform.localPosition = new Vector3(plus_1_obj.transform.localPosition.x, (plus_1_obj.transform.localPosition.y + 1), plus_1_obj.transform.localPosition.z);
            yield return null;
        }
    }

    private void revive_plus_10_ani_start()
    {
        sound_script.sound_singleton.mana_get_sound_play();
        plus_10_obj.transform.localPosition = new Vector3(plus_10_obj.transform.localPosition.x, 630, plus_10_obj.transform.localPosition.z);

        if (!plus_10_obj.activeSelf)
        {
            plus_10_obj.SetActive(true);
            StartCoroutine(revive_plus_10_ani_corou());
        }
    }

    IEnumerator revive_plus_10_ani_corou()
    {
        while (true)
        {
            if (plus_10_obj.transform.localPosition.y > 660)
            {
                plus_10_obj.SetActive(false);
                break;
            }
            plus_10_obj.transform.localPosition = new Vector3(plus_10_obj.transform.localPosition.x, (plus_10_obj.transform.localPosition.y + 1), plus_10_obj.transform.localPosition.z);
            yield return null;
        }
    }

    //주사위상점창
    private void ticket_total_set()
    {
        monster_set_monster_script.ticket_number_chk();
        game_manager_script.game_manager_script_singleton.game_gem_set();
        game_manager_script.game_manager_script_singleton.game_mana_set();

        // Adding string.Empty turns the ticket count into its text.
        ticket_num_1_text.text = game_manager_script.ticket_ran + string.Empty;
        ticket_num_2_text.text = game_manager_script.ticket_star + string.Empty;

        if (game_manager_script.mana_total >= 10000)
        {
            ticket_normal_10_btn_set.SetActive(true);
        }
        else
        {
            ticket_normal_10_btn_set.SetActive(false);
        }

        if (game_manager_script.mana_total >= 50000)
        {
            ticket_star_10_btn_set.SetActive(true);
        }
        else
        {
            ticket_star_10_btn_set.SetActive(false);
        }
    }

    public void shop_tickete_pop_open()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        ticket_total_set();
        shop_ticket_pop.SetActive(true);
    }

    public void shop_ticket_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        shop_ticket_pop.SetActive(false);
    }


    /// <summary>
    /// Ticket prices: a normal ticket costs 100 gems or 1000 mana, and ten cost 10000 mana. A star
    /// ticket costs 500 gems or 5000 mana, and ten cost 50000 mana. Each successful buy saves the
    /// tickets through the manager and then rebuilds the popup.
    /// </summary>
    public void ticket_nomal_gem_click()
    {
        sound_script.sound_singleton.score_up_sound_play();

        if (game_manager_script.gem_total >= 100)
        {
            ticket_plus_l_text.text = "+1";
            ticket_plus_l_ani_start();
            game_manager_script.gem_total += -100;
            game_manager_script.ticket_ran += 1;
            game_manager_script.game_manager_script_singleton.ticket_save();
            ticket_total_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.gem_no_ani_start());
        }        
    }
    public void ticket_nomal_mana_click()
    {
        sound_script.sound_singleton.score_up_sound_play();

        if (game_manager_script.mana_total >= 1000)
        {
            ticket_plus_l_text.text = "+1";
            ticket_plus_l_ani_start();
            game_manager_script.mana_total += -1000;
            game_manager_script.ticket_ran += 1;
            game_manager_script.game_manager_script_singleton.ticket_save();
            ticket_total_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.mana_no_ani_start());
        }
    }
    public void ticket_45_gem_click()
    {
        sound_script.sound_singleton.score_up_sound_play();

        if (game_manager_script.gem_total >= 500)
        {
            ticket_plus_r_text.text = "+1";
            ticket_plus_r_ani_start();
            game_manager_script.gem_total += -500;
            game_manager_script.ticket_star += 1;
            game_manager_script.game_manager_script_singleton.ticket_save();
            ticket_total_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.gem_no_ani_start());
        }
    }
    public void ticket_45_mana_click()
    {
        sound_script.sound_singleton.score_up_sound_play();

        if (game_manager_script.mana_total >= 5000)
        {
            ticket_plus_r_text.text = "+1";
            ticket_plus_r_ani_start();
            game_manager_script.mana_total += -5000;
            game_manager_script.ticket_star += 1;
            game_manager_script.game_manager_script_singleton.ticket_save();
            ticket_total_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.mana_no_ani_start());
        }
    }

    public void ticket_nomal_mana_click_10()
    {
        sound_script.sound_singleton.score_up_sound_play();

        if (game_manager_script.mana_total >= 10000)
        {
            ticket_plus_l_text.text = "+10";
            ticket_plus_l_ani_start();
            game_manager_script.mana_total += -10000;
            game_manager_script.ticket_ran += 10;
            game_manager_script.game_manager_script_singleton.ticket_save();
            ticket_total_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.mana_no_ani_start());
        }
    }

    public void ticket_45_mana_click_10()
    {
        sound_script.sound_singleton.score_up_sound_play();

        if (game_manager_script.mana_total >= 50000)
        {
            ticket_plus_r_text.text = "+10";
            ticket_plus_r_ani_start();
            game_manager_script.mana_total += -50000;
            game_manager_script.ticket_star += 10;
            game_manager_script.game_manager_script_singleton.ticket_save();
            ticket_total_set();
        }
        else
        {
            StartCoroutine(game_manager_script.game_manager_script_singleton.mana_no_ani_start());
        }
    }

    /// <summary>
    /// Same restart pattern as the scroll floaters, but the ticket floaters rise from 600 to just
    /// past 630.
    /// </summary>
    private void ticket_plus_l_ani_start()
    {
        sound_script.sound_singleton.alarm_sound_play();
        ticket_plus_l_obj.transform.localPosition = new Vector3(ticket_plus_l_obj.transform.localPosition.x, 600, ticket_plus_l_obj.transform.localPosition.z);

        if (!ticket_plus_l_obj.activeSelf)
        {
            ticket_plus_l_obj.SetActive(true);
            StartCoroutine(ticket_plus_l_ani_corou());
        }
    }

    IEnumerator ticket_plus_l_ani_corou()
    {
        while (true)
        {
            if (ticket_plus_l_obj.transform.localPosition.y > 630)
            {
                ticket_plus_l_obj.SetActive(false);
                break;
            }
            ticket_plus_l_obj.transform.localPosition = new Vector3(ticket_plus_l_obj.transform.localPosition.x, (ticket_plus_l_obj.transform.localPosition.y + 1), ticket_plus_l_obj.transform.localPosition.z);
            yield return null;
        }
    }

    private void ticket_plus_r_ani_start()
    {
        sound_script.sound_singleton.alarm_sound_play();
        ticket_plus_r_obj.transform.localPosition = new Vector3(ticket_plus_r_obj.transform.localPosition.x, 600, ticket_plus_r_obj.transform.localPosition.z);

        if (!ticket_plus_r_obj.activeSelf)
        {
            ticket_plus_r_obj.SetActive(true);
            StartCoroutine(ticket_plus_r_ani_corou());
        }
    }

    IEnumerator ticket_plus_r_ani_corou()
    {
        while (true)
        {
            if (ticket_plus_r_obj.transform.localPosition.y > 630)
            {
                ticket_plus_r_obj.SetActive(false);
                break;
            }
            ticket_plus_r_obj.transform.localPosition = new Vector3(ticket_plus_r_obj.transform.localPosition.x, (ticket_plus_r_obj.transform.localPosition.y + 1), ticket_plus_r_obj.transform.localPosition.z);
            yield return null;
        }
    }

    //보너스
    private void time_first_set()
    {
        // Lengths in seconds: the bonus cooldown is 600 (10 minutes), the x2 boost lasts 600, and
        // the x2 ad cooldown is 1800 (30 minutes), counted from the moment the boost starts.
        bonus_time_total = 600;

        x2_act_time_total = 600;
        x2_wait_time_total = 1800;
    }

    /// <summary>
    /// Saves timer progress by turning the last shown remaining time back into elapsed seconds.
    /// Example: a bonus display of 7:30 saves 600 - 450 = 150. Because the remaining time already
    /// subtracts the comeback offset, the saved value includes it. If a timer never ticked, its
    /// minutes and seconds are 0 and the saved progress equals the full length.
    /// </summary>
    public void save_wait_time()
    {
        x2_time_progress = (x2_wait_time_total - ((x2_wait_time_m * 60) + x2_wait_time_s));
        PlayerPrefs.SetInt("X2_TIME_PROGRESS", x2_time_progress);

        bonus_time_progress = (bonus_time_total - ((bonus_time_m * 60) + bonus_time_s));
        PlayerPrefs.SetInt("BONUS_TIME_PROGRESS", bonus_time_progress);
    }

    /// <summary>
    /// Restores timers at startup. A saved X2_INT of 1 means the boost cooldown was still running.
    /// It resumes from the saved progress with the multiplier at 2 and restarts both x2 coroutines;
    /// if that progress is already 600 or more, the active phase ends on its first check. Any other
    /// value leaves the multiplier at 1.
    /// </summary>
    private void wait_time_chk()
    {
        x2_time_wait_chk = PlayerPrefs.GetInt("X2_INT");
        if (x2_time_wait_chk == 1)
        {
            x2_int = 2;
            x2_time_progress = PlayerPrefs.GetInt("X2_TIME_PROGRESS");
            StartCoroutine(x2_time_go_corou());
            StartCoroutine(x2_wait_time_go_corou());
        }
        else
        {
            x2_time_wait_chk = 0;
            x2_int = 1;
        }

        bonus_time_ing_chk = PlayerPrefs.GetInt("BONUS_TIME_ING_CHK");
        if (bonus_time_ing_chk == 1)
        {
            bonus_time_progress = PlayerPrefs.GetInt("BONUS_TIME_PROGRESS");
            StartCoroutine(bonus_time_go_corou());
        }
    }

    public void bonus_pop_close()
    {
        sound_script.sound_singleton.score_up_sound_play();
        sound_script.sound_singleton.pop_open_play();
        bonus_pop_obj.SetActive(false);
    }

    /// <summary>
    /// Routes through the manager's ad flow with the tag "bonus". bonus_time_go grants the reward
    /// and starts the cooldown.
    /// </summary>
    public void shop_bonus_click()
    {
        game_manager_script.game_manager_script_singleton.ad_btn_click("bonus");
    }

    /// <summary>
    /// Grants the bonus reward and starts its 600-second cooldown. Example: stage 10, sub-stage 3
    /// and a monster sum of 20 give gold 10 × (30 + 100) × 60 = 78000, mana 10 × 5 + 3 = 53, and
    /// gems 10 + (int)(10 × 0.1f) = 11.
    /// </summary>
    public void bonus_time_go()
    {
        sound_script.sound_singleton.alarm_sound_play();
        bonus_pop_obj.SetActive(true);

        monster_num_total_plus = game_manager_script.slot_1_monster_num + game_manager_script.slot_2_monster_num + game_manager_script.slot_3_monster_num +
            game_manager_script.slot_4_monster_num + game_manager_script.slot_5_monster_num + game_manager_script.slot_6_monster_num +
            game_manager_script.slot_7_monster_num + game_manager_script.slot_8_monster_num + game_manager_script.slot_1_monster_num;

        bonus_gold = game_manager_script.game_stage * (30 + (monster_num_total_plus * 5)) * 60;
        bonus_mana = (game_manager_script.game_stage * 5) + game_manager_script.game_sub_stage;
        bonus_gem = game_manager_script.game_stage + (int)(game_manager_script.game_stage * 0.1f);

        // number_string is a shared static that each formatter call overwrites, so each result is
        // copied into its text field before the next call.
        game_manager_script.game_manager_script_singleton.number_string_change_gold(bonus_gold);
        bonus_gold_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(bonus_mana);
        bonus_mana_text.text = game_manager_script.number_string;

        game_manager_script.game_manager_script_singleton.number_string_change(bonus_gem);
        bonus_gem_text.text = game_manager_script.number_string;

        game_manager_script.gold_total += bonus_gold;
        game_manager_script.mana_total += bonus_mana;
        game_manager_script.gem_total += bonus_gem;

        game_manager_script.game_manager_script_singleton.game_gold_set();
        game_manager_script.game_manager_script_singleton.game_mana_set();
        game_manager_script.game_manager_script_singleton.game_gem_set();

        // Clears the comeback offset and progress, so the countdown starts from the full 600
        // seconds.
        game_manager_script.comback_second_bonus = 0;
        bonus_time_progress = 0;
        bonus_time_ing_chk = 1;
        PlayerPrefs.SetInt("BONUS_TIME_ING_CHK", bonus_time_ing_chk);
        StartCoroutine(bonus_time_go_corou());

        game_manager_script.game_manager_script_singleton.menu_click("shop");
    }

    /// <summary>
    /// Ticks once per second. It hides the bonus button and shows the remaining time as m:ss, with
    /// seconds zero-padded (65 remaining shows "1:05"). When progress plus the comeback offset
    /// reaches 600, it clears the saved flag, shows the button and stops.
    /// </summary>
    IEnumerator bonus_time_go_corou()
    {
        while (true)
        {
            if (bonus_time_progress + game_manager_script.comback_second_bonus >= bonus_time_total)
            {
                bonus_time_ing_chk = 0;
                PlayerPrefs.SetInt("BONUS_TIME_ING_CHK", bonus_time_ing_chk);
                shop_bonus_btn.SetActive(true);
                break;
            }
            else
            {
                shop_bonus_btn.SetActive(false);
                bonus_time_progress += 1;

                bonus_time_m = ((bonus_time_total - (bonus_time_progress + game_manager_script.comback_second_bonus)) / 60);
                bonus_time_s = ((bonus_time_total - (bonus_time_progress + game_manager_script.comback_second_bonus)) % 60);

                bonus_time_m_string = bonus_time_m.ToString();
                if (bonus_time_s < 10)
                {
                    bonus_time_s_string = "0" + bonus_time_s.ToString();
                }
                else
                {
                    bonus_time_s_string = bonus_time_s.ToString();
                }
                shop_bonus_time_text.text = bonus_time_m_string + ":" + bonus_time_s_string;
            }
            yield return new WaitForSeconds(1.0f);
        }
    }

    public void x2_btn_click()
    {
        game_manager_script.game_manager_script_singleton.ad_btn_click("powerx2");
    }

    /// <summary>
    /// Starts the power boost after the ad. It resets progress and the comeback offset, sets the
    /// multiplier to 2, saves the running flag and hides the ad button. Both the active-phase and
    /// the cooldown coroutines start together.
    /// </summary>
    public void x2_time_go()
    {
        sound_script.sound_singleton.alarm_sound_play();
        game_manager_script.comback_second_x2 = 0;
        x2_time_progress = 0;
        x2_int = 2;
        x2_time_wait_chk = 1;
        PlayerPrefs.SetInt("X2_INT", x2_time_wait_chk);
        shop_ad_atk_btn_obj.SetActive(false);
        StartCoroutine(x2_time_go_corou());
        StartCoroutine(x2_wait_time_go_corou());

        game_manager_script.game_manager_script_singleton.menu_click("shop");
    }

    /// <summary>
    /// Runs the active boost phase. It does not advance x2_time_progress itself; it reads the
    /// counter that x2_wait_time_go_corou increments each second. Each loop lasts 1 second in four
    /// 0.25-second steps, and the multiplier is re-evaluated at each step. The countdown text
    /// updates once per loop.
    /// </summary>
    IEnumerator x2_time_go_corou()
    {
        top_x2_obj.SetActive(true);
        game_manager_script.game_manager_script_singleton.slot_all_set();
        while (true)
        {
            // At 600 seconds the boost ends: the multiplier drops to 1, the top indicator hides,
            // and slots and monster attack are recalculated so they stop using the doubled value.
            if (x2_time_progress + game_manager_script.comback_second_x2 >= x2_act_time_total)
            {
                x2_int = 1;
                top_x2_obj.SetActive(false);
                game_manager_script.game_manager_script_singleton.slot_all_set();
                monster_set_monster_script.monster_atk_set();
                break;
            }
            else
            {
                x2_time_m = ((x2_act_time_total - (x2_time_progress + game_manager_script.comback_second_x2)) / 60);
                x2_time_s = ((x2_act_time_total - (x2_time_progress + game_manager_script.comback_second_x2)) % 60);

                x2_time_m_string = x2_time_m.ToString();
                if (x2_time_s < 10)
                {
                    x2_time_s_string = "0" + x2_time_s.ToString();
                }
                else
                {
                    x2_time_s_string = x2_time_s.ToString();
                }
                top_x2_text.text = x2_time_m_string + ":" + x2_time_s_string;

                // The boost is suspended while the game state is "map" or "pvp" and resumes
                // elsewhere, but the countdown keeps running either way.
                if (game_manager_script.game_state == "map" || game_manager_script.game_state == "pvp")
                {
                    x2_int = 1;
                }
                else
                {
                    x2_int = 2;
                }
            }
            yield return new WaitForSeconds(0.25f);

            if (game_manager_script.game_state == "map" || game_manager_script.game_state == "pvp")
            {
                x2_int = 1;
            }
            else
            {
                x2_int = 2;
            }
            yield return new WaitForSeconds(0.25f);


            if (game_manager_script.game_state == "map" || game_manager_script.game_state == "pvp")
            {
                x2_int = 1;
            }
            else
            {
                x2_int = 2;
            }

            yield return new WaitForSeconds(0.25f);
            if (game_manager_script.game_state == "map" || game_manager_script.game_state == "pvp")
            {
                x2_int = 1;
            }
            else
            {
                x2_int = 2;
            }
            yield return new WaitForSeconds(0.25f);
            
        }
    }

    /// <summary>
    /// Runs the ad cooldown on the same progress counter, advancing it by 1 each second. The ad
    /// button stays hidden until progress plus the comeback offset reaches 1800, which is 1200
    /// seconds after the 600-second boost ends. At that point the saved flag is cleared and the
    /// button is shown again.
    /// </summary>
    IEnumerator x2_wait_time_go_corou()
    {
        while (true)
        {
            if (x2_time_progress + game_manager_script.comback_second_x2 >= x2_wait_time_total)
            {
                x2_time_wait_chk = 0;
                PlayerPrefs.SetInt("X2_INT", x2_time_wait_chk);
                shop_ad_atk_btn_obj.SetActive(true);
                break;
            }
            else
            {
                shop_ad_atk_btn_obj.SetActive(false);
                x2_time_progress += 1;

                x2_wait_time_m = ((x2_wait_time_total - (x2_time_progress + game_manager_script.comback_second_x2)) / 60);
                x2_wait_time_s = ((x2_wait_time_total - (x2_time_progress + game_manager_script.comback_second_x2)) % 60);

                x2_wait_time_m_string = x2_wait_time_m.ToString();
                if (x2_wait_time_s < 10)
                {
                    x2_wait_time_s_string = "0" + x2_wait_time_s.ToString();
                }
                else
                {
                    x2_wait_time_s_string = x2_wait_time_s.ToString();
                }
                shop_x2_text.text = x2_wait_time_m_string + ":" + x2_wait_time_s_string;
            }
            yield return new WaitForSeconds(1.0f);
        }
    }
}
