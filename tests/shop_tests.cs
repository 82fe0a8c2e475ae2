/*
 * Drives the shop through game_run scripts. Each run starts from a dictionary of saved keys and
 * executes lines that call a script method, show a value or wait some seconds. The asserts then
 * read the whole log (output), the last value shown for a path (shown) or a saved key (pref). A
 * second script on the same game_run starts again from what the first run saved, and the restart
 * checks rely on that. The paid-purchase test instead boots host in this process, sends commands
 * one at a time, reads the statics and the shop singleton directly, and switches
 * UnityPurchasing.answer_paid on only around that work.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>The shop and the purchases for money through iap_script and the store.</summary>
public class shop_tests
{
    /// <summary>A profile past the first launch (its totals are read from the save), with no monster
    /// in slot 1 so that no daily bonus is asked for.</summary>
    static Dictionary<string, string> profile(params string[] pairs)
    {
        // Every test starts from these defaults, and keys passed in replace them. Totals start at
        // zero, so any currency a test needs is given explicitly.
        var prefs = new Dictionary<string, string> { ["PLAYER_LV"] = "3", ["GAME_STAGE"] = "10", ["GAME_SUB_STAGE"] = "3", ["SLOT_LOCK_CHK"] = "1",
            ["GOLD_TOTAL"] = "0", ["MANA_TOTAL"] = "0", ["GEM_TOTAL"] = "0" };
        // Arguments are read as alternating key and value; an odd count makes pairs[i + 1] run
        // past the array and throw.
        for (int i = 0; i < pairs.Length; i += 2) prefs[pairs[i]] = pairs[i + 1];
        return prefs;
    }

    [Fact]
    public void shop_sells_items_scrolls_and_tickets_and_starts_the_bonus_and_x2()
    {
        // Gems, gold and mana are set high enough for every buy in the script below.
        var game = new game_run(profile("GEM_TOTAL", "20000", "GOLD_TOTAL", "40000000", "MANA_TOTAL", "20000"));
        // Item 4's popup is opened and closed without confirming, so only item 3 is bought; the
        // timers then run for 2.5 s before their texts are read.
        game.run(@"game_manager_script menu_click shop
show shop_script.canvas_shop.activeSelf
show shop_script.shop_bonus_btn.activeSelf
show shop_script.shop_ad_atk_btn_obj.activeSelf
shop_script shop_buy_gem_btn_click 3
show shop_script.shop_buy_pop.activeSelf
shop_script shop_buy_gem_ok
show shop_script.shop_3_get_obj.activeSelf
shop_script shop_buy_gem_btn_click 4
shop_script shop_buy_pop_close
show shop_script.shop_buy_pop.activeSelf
shop_script shop_revive_pop_open
shop_script revive_buy_10_gem_click
shop_script revive_buy_100_gold_click
shop_script shop_revive_pop_close
shop_script shop_tickete_pop_open
shop_script ticket_45_gem_click
shop_script ticket_nomal_mana_click_10
shop_script shop_ticket_pop_close
show game_manager_script.gem_total
show game_manager_script.gold_total
show game_manager_script.monster_revive_scroll
show shop_script.ticket_num_1_text.text
show shop_script.ticket_num_2_text.text
shop_script shop_bonus_click
show shop_script.bonus_pop_obj.activeSelf
show shop_script.bonus_gem_text.text
show game_manager_script.gem_total
shop_script bonus_pop_close
shop_script x2_btn_click
show shop_script.x2_int
wait 2.5
show shop_script.shop_bonus_btn.activeSelf
show shop_script.shop_bonus_time_text.text
show shop_script.top_x2_text.text
show shop_script.shop_ad_atk_btn_obj.activeSelf
shop_script canvas_shop_close
show shop_script.canvas_shop.activeSelf
");
        game.no_exception();
        Assert.Equal("False", game.shown("shop_script.canvas_shop.activeSelf"));
        Assert.Equal("True", game.shown("shop_script.shop_3_get_obj.activeSelf"));
        Assert.Equal("False", game.shown("shop_script.shop_buy_pop.activeSelf"));
        // shown keeps only the last value for a path, so states that change later in the script
        // are looked for in the whole log instead.
        Assert.Contains("shop_script.canvas_shop.activeSelf = True", game.output);
        Assert.Contains("shop_script.shop_buy_pop.activeSelf = True", game.output);
        // The bonus and x2 buttons show until their timers start.
        Assert.Contains("shop_script.shop_bonus_btn.activeSelf = True", game.output);
        Assert.Contains("shop_script.shop_ad_atk_btn_obj.activeSelf = True", game.output);
        // 20000 - 2200 (item 3) - 50 (10 scrolls) - 500 (a star ticket), then + 11 from the bonus at stage 10.
        Assert.Contains("game_manager_script.gem_total = 17250", game.output);
        // The last gem total shown, after the bonus popup added its 11.
        Assert.Equal("17261", game.shown("game_manager_script.gem_total"));
        // Gold falls by 30,000,000 from the 40,000,000 start across the revive and ticket buys.
        Assert.Equal("10000000", game.shown("game_manager_script.gold_total"));
        // 10 scrolls bought with gems plus 100 bought with gold, from a profile with none.
        Assert.Equal("110", game.shown("game_manager_script.monster_revive_scroll"));
        Assert.Equal("10", game.shown("shop_script.ticket_num_1_text.text"));
        Assert.Equal("1", game.shown("shop_script.ticket_num_2_text.text"));
        Assert.Equal("True", game.shown("shop_script.bonus_pop_obj.activeSelf"));
        Assert.Equal("11", game.shown("shop_script.bonus_gem_text.text"));
        Assert.Equal("2", game.shown("shop_script.x2_int"));
        Assert.Equal("False", game.shown("shop_script.shop_bonus_btn.activeSelf"));
        Assert.Equal("9:57", game.shown("shop_script.shop_bonus_time_text.text"));
        Assert.Equal("9:57", game.shown("shop_script.top_x2_text.text"));
        Assert.Equal("False", game.shown("shop_script.shop_ad_atk_btn_obj.activeSelf"));
        // The gem buy of item 3 alone leaves "a" in the saved purchase string; compare the empty
        // string when nothing is bought in the next test.
        Assert.Equal("a", game.pref("SHOP_BUY_SAVE_STRING"));

        // The next start draws the shop from the saved purchases and goes on with x2.
        game.run("show shop_script.shop_3_get_obj.activeSelf\nshow shop_script.shop_set_2_btn.activeSelf\nshow shop_script.x2_int\nshow game_manager_script.ticket_ran\n");
        game.no_exception();
        Assert.Equal("True", game.shown("shop_script.shop_3_get_obj.activeSelf"));
        Assert.Equal("False", game.shown("shop_script.shop_set_2_btn.activeSelf"));
        Assert.Equal("2", game.shown("shop_script.x2_int"));
        // The 10 normal tickets bought with mana are kept across the restart.
        Assert.Equal("10", game.shown("game_manager_script.ticket_ran"));
    }

    [Fact]
    public void shop_refuses_what_the_gems_gold_or_mana_do_not_cover()
    {
        // Each total sits just below a price: 2199 gems against the 2200 that item 3 costs above,
        // with gold and mana likewise one short.
        var game = new game_run(profile("GEM_TOTAL", "2199", "GOLD_TOTAL", "299999", "MANA_TOTAL", "9999"));
        // The script tries one buy per currency and shows whether each confirm popup or button set
        // opened.
        game.run(@"game_manager_script menu_click shop
shop_script shop_buy_gem_btn_click 3
show shop_script.shop_buy_pop.activeSelf
shop_script shop_revive_pop_open
show shop_script.revive_buy_100_set.activeSelf
shop_script revive_buy_1_gold_click
shop_script shop_tickete_pop_open
show shop_script.ticket_normal_10_btn_set.activeSelf
shop_script ticket_nomal_mana_click_10
show game_manager_script.gem_total
show game_manager_script.gold_total
show game_manager_script.mana_total
show game_manager_script.monster_revive_scroll
show game_manager_script.ticket_ran
show game_manager_script.shop_buy_save_string
");
        game.no_exception();
        // None of the popups or button sets opened, so none of the three buys went ahead.
        Assert.Equal("False", game.shown("shop_script.shop_buy_pop.activeSelf"));
        Assert.Equal("False", game.shown("shop_script.revive_buy_100_set.activeSelf"));
        Assert.Equal("False", game.shown("shop_script.ticket_normal_10_btn_set.activeSelf"));
        Assert.Equal("2199", game.shown("game_manager_script.gem_total"));
        Assert.Equal("299999", game.shown("game_manager_script.gold_total"));
        Assert.Equal("9999", game.shown("game_manager_script.mana_total"));
        Assert.Equal("0", game.shown("game_manager_script.monster_revive_scroll"));
        Assert.Equal("0", game.shown("game_manager_script.ticket_ran"));
        // An empty save string means no purchase was recorded.
        Assert.Equal("", game.shown("game_manager_script.shop_buy_save_string"));
    }

    [Fact]
    public void bonus_and_x2_timers_resume_from_the_save_and_end()
    {
        // X2_INT "1" loads as x2_int 2, and once x2 ends the key goes to "0" and x2_int to 1.
        // Bonus progress 595 and x2 progress 597 start both timers close to their ends.
        var game = new game_run(profile("BONUS_TIME_ING_CHK", "1", "BONUS_TIME_PROGRESS", "595", "X2_INT", "1", "X2_TIME_PROGRESS", "597"));
        // 8 s is enough to end both resumed timers; the attack ad button then stays hidden until
        // after the further 1230 s wait.
        game.run(@"show shop_script.x2_int
show shop_script.top_x2_obj.activeSelf
show shop_script.shop_bonus_btn.activeSelf
wait 8
show shop_script.shop_bonus_btn.activeSelf
show shop_script.top_x2_obj.activeSelf
show shop_script.shop_ad_atk_btn_obj.activeSelf
show shop_script.x2_int
wait 1230
show shop_script.shop_ad_atk_btn_obj.activeSelf
");
        game.no_exception();
        // These states from before the first wait are found in the log; the Equal checks below
        // read the state after the last wait.
        Assert.Contains("shop_script.x2_int = 2", game.output);
        Assert.Contains("shop_script.top_x2_obj.activeSelf = True", game.output);
        Assert.Contains("shop_script.shop_bonus_btn.activeSelf = False", game.output);
        Assert.Contains("shop_script.shop_ad_atk_btn_obj.activeSelf = False", game.output);
        Assert.Equal("1", game.shown("shop_script.x2_int"));
        Assert.Equal("False", game.shown("shop_script.top_x2_obj.activeSelf"));
        Assert.Equal("True", game.shown("shop_script.shop_bonus_btn.activeSelf"));
        Assert.Equal("True", game.shown("shop_script.shop_ad_atk_btn_obj.activeSelf"));
        // Both running flags are saved as ended.
        Assert.Equal("0", game.pref("BONUS_TIME_ING_CHK"));
        Assert.Equal("0", game.pref("X2_INT"));
    }

    [Fact]
    public void money_purchases_answered_unpaid_grant_nothing()
    {
        // The save string starts as "2" so the test can check that declined purchases leave it as
        // it was.
        var game = new game_run(profile("GEM_TOTAL", "500", "MONSTER_REVIVE_SCROLL", "7", "SHOP_BUY_SAVE_STRING", "2"));
        // One gem pack, one item and one set are bought for money.
        game.run(@"game_manager_script menu_click shop
shop_script shop_gem_pop_open
shop_script gem_buy_click 1
shop_script shop_item_money_click 3
shop_script shop_set_item_money_click 2
show game_manager_script.gem_total
show game_manager_script.monster_revive_scroll
show game_manager_script.shop_buy_save_string
show shop_script.shop_3_get_obj.activeSelf
show shop_script.gem_1_btn.activeSelf
");
        game.no_exception();
        // Splitting on the word yields one more piece than it has occurrences, so subtracting one
        // counts three declined answers, one per purchase.
        Assert.Equal(3, game.output.Split("PaymentDeclined").Length - 1);
        Assert.Equal("500", game.shown("game_manager_script.gem_total"));
        Assert.Equal("7", game.shown("game_manager_script.monster_revive_scroll"));
        Assert.Equal("2", game.shown("game_manager_script.shop_buy_save_string"));
        Assert.Equal("False", game.shown("shop_script.shop_3_get_obj.activeSelf"));
        // The gem pack button stays, unlike after the paid buy in the next test.
        Assert.Equal("True", game.shown("shop_script.gem_1_btn.activeSelf"));
        Assert.Equal("2", game.pref("SHOP_BUY_SAVE_STRING"));
    }

    /// <summary>The only test that runs the program in this process: the store stand-in answers paid
    /// only to this process's own call.</summary>
    [Fact]
    public void money_purchases_answered_paid_are_granted_once()
    {
        // host.boot reads the keys through game.prefs_file, so this test starts from the same kind
        // of profile as the scripted runs.
        var game = new game_run(profile("GEM_TOTAL", "500", "MONSTER_REVIVE_SCROLL", "7"));
        // Seeding Unity's random generator makes any random rolls during the run repeat.
        UnityEngine.Random.InitState(7);
        host.boot(game.prefs_file);
        // The shop object is taken from host.singles so its buttons can be read directly between
        // commands.
        var shop = (shop_script)host.singles[typeof(shop_script)];
        // From here on purchases are answered as paid; the finally block turns this off again even
        // when an assert fails.
        UnityPurchasing.answer_paid(true);
        try
        {
            host.command("game_manager_script menu_click shop");
            host.command("shop_script shop_gem_pop_open");
            host.command("shop_script gem_buy_click 1");
            // 500 + 1000 from gem pack 1.
            Assert.Equal(1500, game_manager_script.gem_total);
            Assert.False(shop.gem_1_btn.activeSelf);
            // Buying item 4 for money shows its owned marker and hides set 2's button.
            host.command("shop_script shop_item_money_click 4");
            Assert.True(shop.shop_4_get_obj.activeSelf);
            Assert.False(shop.shop_set_2_btn.activeSelf);
            host.command("shop_script shop_set_item_money_click 3");
            // Set 3 adds 10,000 gems (1500 to 11500) and 500 scrolls (7 to 507).
            Assert.Equal(11500, game_manager_script.gem_total);
            Assert.Equal(507, game_manager_script.monster_revive_scroll);
            Assert.False(shop.shop_set_3_btn.activeSelf);
            // Each product is granted once: a second purchase of the same adds nothing.
            host.command("shop_script gem_buy_click 1");
            host.command("shop_script shop_item_money_click 4");
            host.command("shop_script shop_set_item_money_click 3");
            Assert.Equal(11500, game_manager_script.gem_total);
            Assert.Equal(507, game_manager_script.monster_revive_scroll);
            // The three purchases leave "1bcdg"; the repeated ones add no gems, no scrolls and
            // nothing to the string.
            Assert.Equal("1bcdg", game_manager_script.shop_buy_save_string);
            // The saved key is read only after one frame has run.
            host.frame();
            Assert.Equal("1bcdg", game.pref("SHOP_BUY_SAVE_STRING"));
        }
        finally
        {
            // Declined answers resume, as the test of unpaid purchases expects.
            UnityPurchasing.answer_paid(false);
        }
    }
}
