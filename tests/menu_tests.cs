/*
 * Runs the host through the menus, the back key and quit, the class up, the daily bonus, the ads
 * and banner, and the achievements. Most tests start from team(), a profile past the tutorial, and
 * read "show" lines and the saved prefs. The back key is sent as "key Escape", mostly followed by
 * a short wait before the next press. The daily bonus tests rely on the time server game_run
 * points the program at, and one of them points it at a port with no listener. Tests that run
 * twice on one profile check what the first run saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The menus, back key and quit, the player level and class, the daily bonus, the ads and
/// banner, and the achievements and leaderboard, each from the start through the host.</summary>
public class menu_tests
{
    /// <summary>Two monsters in slots 1 and 2, past the tutorial.</summary>
    static Dictionary<string, string> team(params string[] more)
    {
        // No DAILY_STRING_SAVE here, so game_run marks today's bonus as taken unless more names
        // it.
        var prefs = new Dictionary<string, string>
        {
            ["SLOT_1_MONSTER_NUM"] = "1", ["SLOT_1_MONSTER_LV"] = "1",
            ["SLOT_2_MONSTER_NUM"] = "2", ["SLOT_2_MONSTER_LV"] = "3",
            ["PLAYER_LV"] = "3", ["GOLD_TOTAL"] = "5000", ["MANA_TOTAL"] = "0",
        };
        // Keys and values alternate in more, each pair overwriting a default; e.g.
        // team("PLAYER_LV", "150") sets level 150.
        for (int i = 0; i < more.Length; i += 2) prefs[more[i]] = more[i + 1];
        return prefs;
    }

    [Fact]
    public void menu_click_opens_each_screen_and_the_back_key_leads_to_quit()
    {
        var game = new game_run(team());
        const string gm = "game_manager_script.";
        // Each menu name is paired with an object its screen should show.
        var menus = new (string what, string look)[] {
            ("monster", "monster_pop_script.monster_pop_canvas.activeSelf"), ("monster_resist", "monster_pop_script.slot_0_obj.activeSelf"),
            ("skill", gm + "canvas_skill.activeSelf"), ("artifact", gm + "btn_hide_5_obj.activeSelf"), ("map", gm + "canvas_map.activeSelf"),
            ("pvp", gm + "btn_hide_4_obj.activeSelf"), ("shop", gm + "btn_hide_6_obj.activeSelf"), ("option", gm + "canvas_option_pop.activeSelf") };
        // monster_resist places a summoned monster: its button shows after a summon.
        game.run("wait 1\nmonster_script monster_gate_tab\n"
            + string.Concat(menus.Select(m => $"game_manager_script menu_click {m.what}\nwait 0.3\nshow {gm}game_state\nshow {m.look}\n"))
            + "key Escape\nwait 0.3\nshow game_manager_script.game_state\nkey Escape\nwait 0.3\nshow game_manager_script.game_state\n"
            + "show game_manager_script.canvas_quit_pop.activeSelf\ngame_manager_script menu_click main\nshow game_manager_script.game_state\n"
            + "show game_manager_script.x_btn_obj.activeSelf\ngame_manager_script menu_click quit\ngame_manager_script game_quit\nwait 1\n"
            + "show game_manager_script.gold_total\n");
        game.no_exception();
        // game_state follows each menu name in order, then main after the first Escape, quit after
        // the second, and main again after menu_click main.
        Assert.Equal(menus.Select(m => m.what).Concat(new[] { "main", "quit", "main" }), game.all_shown(gm + "game_state"));
        // Only the first value read for each object must be True; later menus may hide it.
        foreach (var m in menus) Assert.Equal("True", game.all_shown(m.look)[0]);
        Assert.Equal("True", game.shown(gm + "canvas_quit_pop.activeSelf"));
        // Back on main through menu_click, the close button is hidden.
        Assert.Equal("False", game.shown(gm + "x_btn_obj.activeSelf"));
        // game_quit saves and ends the program: nothing after it runs.
        Assert.Contains("GAME_QUIT", game.output);
        Assert.DoesNotContain(gm + "gold_total = ", game.output);
        // The close time saved on quit is the key the invasion and refill tests set by hand for
        // time away.
        Assert.NotEqual("", game.pref("SAVE_GAME_CLOSE_TIME"));
    }

    [Fact]
    public void back_key_closes_the_open_popup_waits_between_presses_and_needs_a_monster_in_slot_1()
    {
        var game = new game_run(team());
        game.run("wait 1\ngame_manager_script player_state_pop_open\nkey Escape\nwait 0.3\nshow game_manager_script.player_state_pop_obj.activeSelf\n"
            + "game_manager_script daily_btn_click\nwait 1\nkey Escape\nwait 0.3\nshow game_manager_script.canvas_daily_pop.activeSelf\n"
            + "game_manager_script dps_btn_click\nwait 0.1\nshow game_manager_script.show_ad_canvas.activeSelf\nkey Escape\nwait 0.3\n"
            + "show game_manager_script.game_state\nkey Escape\nkey Escape\nwait 0.3\nshow game_manager_script.game_state\n");
        game.no_exception();
        // Escape closes the player state popup, then the daily popup opened by daily_btn_click.
        Assert.Equal("False", game.shown("game_manager_script.player_state_pop_obj.activeSelf"));
        Assert.Equal("False", game.shown("game_manager_script.canvas_daily_pop.activeSelf"));
        // dps_btn_click opens the ad screen.
        Assert.Equal("True", game.shown("game_manager_script.show_ad_canvas.activeSelf"));
        // The ad screen closes to main; two presses within 0.2 s open the quit popup only once.
        Assert.Equal(new[] { "main", "quit" }, game.all_shown("game_manager_script.game_state"));

        // No monster in slot 1.
        var empty = new game_run(new Dictionary<string, string> { ["PLAYER_LV"] = "3", ["GOLD_TOTAL"] = "5000", ["MANA_TOTAL"] = "0" });
        empty.run("wait 1\nkey Escape\nwait 0.3\nshow game_manager_script.game_state\nshow game_manager_script.canvas_quit_pop.activeSelf\n");
        empty.no_exception();
        // Escape does nothing here: the state stays main and no quit popup opens.
        Assert.Equal("main", empty.shown("game_manager_script.game_state"));
        Assert.Equal("False", empty.shown("game_manager_script.canvas_quit_pop.activeSelf"));
    }

    [Fact]
    public void class_up_pays_its_rewards_raises_the_level_to_the_stage_and_starts_a_new_run()
    {
        // Level 10 at stage 60 sub 3 with 50 gems and 100 mana; monsters 5 and 4 in slots 1 and 2
        // with two and one skill letters.
        var game = new game_run(team("SLOT_1_MONSTER_NUM", "5", "SLOT_1_MONSTER_SKILL_STRING", "ab", "SLOT_2_MONSTER_NUM", "4",
            "SLOT_2_MONSTER_SKILL_STRING", "c", "PLAYER_LV", "10", "GAME_STAGE", "60", "GAME_SUB_STAGE", "3", "GEM_TOTAL", "50", "MANA_TOTAL", "100"));
        const string gm = "game_manager_script.";
        game.run("wait 1\ngame_manager_script player_state_pop_open\nshow game_manager_script.revive_set_obj.activeSelf\n"
            + "show game_manager_script.class_up_get_gem_text.text\nshow game_manager_script.class_up_next_lv_text.text\n"
            + "game_manager_script class_up_pop_open\ngame_manager_script class_up_pop_close\nshow game_manager_script.class_up_pop_GameObject.activeSelf\n"
            + "game_manager_script class_up_pop_open\ngame_manager_script player_class_up_btn_click\nwait 3\nkey Escape\nwait 4\n"
            + "show game_manager_script.game_state\nshow game_manager_script.class_up_ok_btn.activeSelf\nshow game_manager_script.player_lv_text.text\n"
            + "show game_manager_script.game_stage\nshow game_manager_script.slot_1_monster_num\nshow game_manager_script.gem_total\n"
            + "show game_manager_script.mana_total\nshow game_manager_script.class_up_gold_text.text\n"
            + "game_manager_script class_up_end_ok_click\nwait 3\nshow game_manager_script.class_up_bg_black_obj.activeSelf\n"
            + "game_manager_script player_state_pop_close\nshow game_manager_script.player_state_pop_obj.activeSelf\n");
        game.no_exception();
        // Stage 60 is past 50, so the class up set shows.
        Assert.Equal("True", game.shown(gm + "revive_set_obj.activeSelf"));
        // gems: 60*2 + ((5+3)+(4+2)+6*1)*2 - 10*2 = 140; gold: 140 * (5+4+5) * 3 stars; mana: 140 + 14*3.
        Assert.Equal("+140", game.shown(gm + "class_up_get_gem_text.text"));
        // The next level offered is the stage, 60.
        Assert.Equal("60", game.shown(gm + "class_up_next_lv_text.text"));
        // Closing the popup hides it; it is opened again before the class up.
        Assert.Equal("False", game.shown(gm + "class_up_pop_GameObject.activeSelf"));
        // After the class up, an Escape and seven seconds, the state screen is still up with its
        // OK button.
        Assert.Equal("state", game.shown(gm + "game_state"));
        Assert.Equal("True", game.shown(gm + "class_up_ok_btn.activeSelf"));
        // The level becomes 60, the stage goes back to 1 and slot 1 is emptied.
        Assert.Equal("60", game.shown(gm + "player_lv_text.text"));
        Assert.Equal("1", game.shown(gm + "game_stage"));
        Assert.Equal("0", game.shown(gm + "slot_1_monster_num"));
        // 50 gems + 140 = 190; 100 mana + 182 = 282; 140 * 14 * 3 = 5880 gold.
        Assert.Equal("190", game.shown(gm + "gem_total"));
        Assert.Equal("282", game.shown(gm + "mana_total"));
        Assert.Equal("+5880", game.shown(gm + "class_up_gold_text.text"));
        // class_up_end_ok_click clears the dark background within three seconds.
        Assert.Equal("False", game.shown(gm + "class_up_bg_black_obj.activeSelf"));
        Assert.Equal("False", game.shown(gm + "player_state_pop_obj.activeSelf"));
        // Reaching level 60 reports the level 50 achievement.
        Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_PLAYER_LV_50 100", game.output);
        Assert.Equal("60", game.pref("PLAYER_LV"));
        Assert.Equal("1", game.pref("GAME_STAGE"));
        Assert.Equal("0", game.pref("SLOT_1_MONSTER_NUM"));
    }

    [Fact]
    public void class_up_is_offered_from_stage_50_only_and_the_level_reports_its_achievements()
    {
        // Level 150 at stage 49, one stage short of the class up.
        var game = new game_run(team("PLAYER_LV", "150", "GAME_STAGE", "49"));
        game.run("wait 1\ngame_manager_script player_state_pop_open\nshow game_manager_script.revive_set_obj.activeSelf\n"
            + "show game_manager_script.revive_set_no_obj.activeSelf\nshow game_manager_script.player_state_lv_text.text\n");
        game.no_exception();
        // Below stage 50 the set is swapped for its "no" object.
        Assert.Equal("False", game.shown("game_manager_script.revive_set_obj.activeSelf"));
        Assert.Equal("True", game.shown("game_manager_script.revive_set_no_obj.activeSelf"));
        Assert.Equal("150", game.shown("game_manager_script.player_state_lv_text.text"));
        // At level 150, each of the 50, 100 and 150 achievements is reported and 250 is not.
        foreach (var lv in new[] { 50, 100, 150 }) Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_PLAYER_LV_" + lv + " 100", game.output);
        Assert.DoesNotContain("PLAYER_LV_250", game.output);
    }

    /// <summary>
    /// Waits two seconds for the time server's reply, then reads the popup, the scrolls, the day
    /// and the countdown.
    /// </summary>
    const string daily_looks = "wait 2\nshow game_manager_script.canvas_daily_pop.activeSelf\nshow game_manager_script.monster_revive_scroll\n"
        + "show game_manager_script.daily_bonus_int\nshow game_manager_script.net_time_text.text\n";

    [Fact]
    public void daily_bonus_pays_day_1_on_a_new_day_and_nothing_more_the_same_day()
    {
        // An empty DAILY_STRING_SAVE keeps game_run from writing today's date, so this start is a
        // new day.
        var game = new game_run(team("DAILY_STRING_SAVE", ""));
        game.run(daily_looks);
        game.no_exception();
        Assert.Equal("True", game.shown("game_manager_script.canvas_daily_pop.activeSelf"));
        // Day 1 pays 10 revive scrolls from none.
        Assert.Equal("10", game.shown("game_manager_script.monster_revive_scroll"));
        Assert.Equal("1", game.shown("game_manager_script.daily_bonus_int"));
        // The server's reply is printed: the text shows the time left in that day.
        var now = Regex.Match(game.output, @"^(\d{4}-\d\d-\d\d) (\d\d):(\d\d):\d\d", RegexOptions.Multiline);
        // The regex finds the server's date and time in the output; e.g. 14:05 leaves "9hour :
        // 54min ".
        Assert.True(now.Success, game.output);
        Assert.EndsWith((23 - int.Parse(now.Groups[2].Value)) + "hour : " + (59 - int.Parse(now.Groups[3].Value)) + "min ",
            game.shown("game_manager_script.net_time_text.text"));
        // The server's date is saved after a newline, the same form game_run writes.
        Assert.Equal("\n" + now.Groups[1].Value, game.pref("DAILY_STRING_SAVE"));

        // A second run the same day, where daily_btn_click opens the popup by hand.
        game.run(daily_looks + "game_manager_script daily_btn_click\nwait 1\nshow game_manager_script.game_state\n"
            + "show game_manager_script.daily_old_frame_1.activeSelf\nshow game_manager_script.monster_revive_scroll\n"
            + "game_manager_script daily_pop_close\nshow game_manager_script.canvas_daily_pop.activeSelf\n"
            + "game_manager_script daily_pop_open\nwait 1\nshow game_manager_script.game_state\n");
        game.no_exception();
        // The same day the popup does not open by itself, and it is closed again after
        // daily_pop_close.
        Assert.Equal(new[] { "False", "False" }, game.all_shown("game_manager_script.canvas_daily_pop.activeSelf"));
        // No second payment: 10 scrolls both times.
        Assert.Equal(new[] { "10", "10" }, game.all_shown("game_manager_script.monster_revive_scroll"));
        // daily_btn_click and daily_pop_open each bring up daily_pop.
        Assert.Equal(new[] { "daily_pop", "daily_pop" }, game.all_shown("game_manager_script.game_state"));
        // Day 1 is shown as taken.
        Assert.Equal("True", game.shown("game_manager_script.daily_old_frame_1.activeSelf"));
        Assert.Equal("1", game.pref("DAILY_BONUS_INT"));
    }

    [Fact]
    public void daily_bonus_after_an_older_day_pays_the_next_day_and_day_10_starts_over()
    {
        // A save date in the past with day 1 taken and 5 scrolls.
        var game = new game_run(team("DAILY_STRING_SAVE", "\n2000-01-01", "DAILY_BONUS_INT", "1", "MONSTER_REVIVE_SCROLL", "5"));
        game.run(daily_looks);
        game.no_exception();
        Assert.Equal("True", game.shown("game_manager_script.canvas_daily_pop.activeSelf"));
        // Day 2 pays 20 scrolls: 5 + 20 = 25.
        Assert.Equal("25", game.shown("game_manager_script.monster_revive_scroll"));
        Assert.Equal("2", game.pref("DAILY_BONUS_INT"));

        // After day 10 the count starts over.
        var last = new game_run(team("DAILY_STRING_SAVE", "\n2000-01-01", "DAILY_BONUS_INT", "10", "TICKET_STAR", "3"));
        last.run(daily_looks + "show game_manager_script.ticket_star\n");
        last.no_exception();
        // Day 1 again: 10 scrolls from none, the tickets unchanged at 3, and DAILY_BONUS_INT saved
        // as 1.
        Assert.Equal("10", last.shown("game_manager_script.monster_revive_scroll"));
        Assert.Equal("3", last.shown("game_manager_script.ticket_star"));
        Assert.Equal("1", last.pref("DAILY_BONUS_INT"));
    }

    [Fact]
    public void daily_bonus_without_the_time_server_pays_nothing_and_the_game_goes_on()
    {
        // A new day, but free_port gives a port nothing listens on, so the time server cannot be
        // reached.
        var game = new game_run(team("DAILY_STRING_SAVE", ""));
        game.time_port = time_server.free_port();
        game.run(daily_looks + "game_manager_script menu_click shop\nshow game_manager_script.game_state\nshow game_manager_script.gold_total_text.text\n");
        // No popup, no scrolls, and the day stays at 0.
        Assert.Equal("False", game.shown("game_manager_script.canvas_daily_pop.activeSelf"));
        Assert.Equal("0", game.shown("game_manager_script.monster_revive_scroll"));
        Assert.Equal("0", game.shown("game_manager_script.daily_bonus_int"));
        // The rest of the game still answers: the shop opens and gold reads 5000.
        Assert.Equal("shop", game.shown("game_manager_script.game_state"));
        Assert.Equal("5000", game.shown("game_manager_script.gold_total_text.text"));
        // Nothing is saved for the day.
        Assert.Equal("", game.pref("DAILY_STRING_SAVE"));
    }

    [Fact]
    public void rewarded_ads_pay_by_name_and_the_banner_shows_on_the_idle_ad_screen()
    {
        // Stage 10 sub 3 and 4 battle points.
        var game = new game_run(team("GAME_STAGE", "10", "GAME_SUB_STAGE", "3", "BATTLE_POINT", "4"));
        const string gm = "game_manager_script.";
        game.run("wait 1\nshow admob_script.bannerView.shown\ngame_manager_script ad_btn_click battle_point\nshow game_manager_script.battle_point\n"
            + "game_manager_script ad_btn_click battle_point\nshow game_manager_script.battle_point\n"
            + "game_manager_script ad_btn_click powerx2\nwait 0.1\nshow shop_script.x2_int\nshow shop_script.top_x2_obj.activeSelf\n"
            + "show game_manager_script.gold_total\nshow game_manager_script.gem_total\ngame_manager_script ad_btn_click nothing\n"
            + "show game_manager_script.gold_total\nshow game_manager_script.gem_total\n"
            + "game_manager_script ad_btn_click bonus\nshow shop_script.bonus_pop_obj.activeSelf\nshow game_manager_script.gold_total\n"
            + "show game_manager_script.mana_total\nshow game_manager_script.gem_total\n"
            + "game_manager_script menu_click main\ngame_manager_script dps_btn_click\nwait 0.1\nshow game_manager_script.game_state\n"
            + "show admob_script.bannerView.shown\ngame_manager_script ad_canvas_hide\nshow game_manager_script.show_ad_canvas.activeSelf\n"
            + "show admob_script.bannerView.shown\ngame_manager_script admob_show\nshow admob_script.bannerView.shown\n"
            + "game_manager_script admob_hide\nshow admob_script.bannerView.shown\n");
        game.no_exception();
        // Battle points: 4, then 5 and no more.
        Assert.Equal(new[] { "5", "5" }, game.all_shown(gm + "battle_point"));
        // After powerx2, x2_int reads 2 and the top marker shows, while X2_INT is saved as 1.
        Assert.Equal("2", game.shown("shop_script.x2_int"));
        Assert.Equal("True", game.shown("shop_script.top_x2_obj.activeSelf"));
        // An ad of no known name pays nothing; the bonus pays stage 10 * (30 + (1+2+1)*5) * 60 gold, 10*5+3 mana, 10+1 gems.
        var gold = game.all_shown(gm + "gold_total").Select(decimal.Parse).ToArray();
        // Gold is unchanged after the "nothing" ad.
        Assert.Equal(gold[0], gold[1]);
        Assert.Equal(gold[1] + 30000, gold[2]);
        // Gems read after powerx2, after nothing and after bonus: the 11 comes only from the
        // bonus.
        Assert.Equal(new[] { "0", "0", "11" }, game.all_shown(gm + "gem_total"));
        // Mana starts at 0 in team(), so all 53 comes from the bonus.
        Assert.Equal("53", game.shown(gm + "mana_total"));
        Assert.Equal("True", game.shown("shop_script.bonus_pop_obj.activeSelf"));
        // dps_btn_click on main leads to wait_ad.
        Assert.Equal("wait_ad", game.shown(gm + "game_state"));
        // The banner is hidden at start, shown on the ad screen, hidden by ad_canvas_hide, then
        // shown and hidden again by admob_show and admob_hide.
        Assert.Equal(new[] { "False", "True", "False", "True", "False" }, game.all_shown("admob_script.bannerView.shown"));
        Assert.Equal("False", game.shown(gm + "show_ad_canvas.activeSelf"));
        Assert.Equal("5", game.pref("BATTLE_POINT"));
        Assert.Equal("1", game.pref("X2_INT"));
        Assert.Equal("1", game.pref("BONUS_TIME_ING_CHK"));
    }

    [Fact]
    public void achievements_are_reported_when_signed_in_and_the_best_stage_goes_to_the_leaderboard()
    {
        // SLOT_LOCK_CHK 4, stage 30 with a best of 42, and MONSTER_HIGH_NUM 15.
        var prefs = team("SLOT_LOCK_CHK", "4", "GAME_STAGE", "30", "GAME_STAGE_BEST", "42", "MONSTER_HIGH_NUM", "15");
        // Slots 3 to 8 hold monsters, then slot 7 is emptied.
        for (int i = 3; i <= 8; i++) { prefs["SLOT_" + i + "_MONSTER_NUM"] = "" + i; prefs["SLOT_" + i + "_MONSTER_LV"] = "1"; }
        prefs["SLOT_7_MONSTER_NUM"] = "0";
        var game = new game_run(prefs);
        // The same taps run signed in and again after logout_btn_click; achieve_chk_invasion is
        // called with 1 and then 0.
        const string taps = "wait 1\ngame_manager_script menu_click monster\nmonster_script new_monster_get\noption_script google_api_ranking_show\n"
            + "game_manager_script achieve_chk_artifact 1\ngame_manager_script achieve_chk_pvp 1\ngame_manager_script achieve_chk_invasion 1\n"
            + "game_manager_script achieve_chk_invasion 0\n";
        game.run(taps + "option_script google_api_archive_show\noption_script logout_btn_click\n" + taps);
        game.no_exception();
        // Everything printed before "signed out" is the signed in part.
        var signed_in = game.output.Substring(0, game.output.IndexOf("signed out"));
        // Slots 5, 6 and 8 but not the empty slot 7; high monster 10 and 15 but not 20.
        foreach (var id in new[] { "SLOT_5", "SLOT_6", "SLOT_8", "MONSTER_HIGH_10", "MONSTER_HIGH_15", "ARTIFACT", "PVP", "INVASION" })
            Assert.Contains("achievement YOUR_ACHIEVEMENT_ID_" + id + " 100", signed_in);
        Assert.DoesNotContain("SLOT_7", signed_in);
        Assert.DoesNotContain("MONSTER_HIGH_20", signed_in);
        // achieve_chk_invasion with 1 then 0 reports the invasion achievement once.
        Assert.Single(Regex.Matches(signed_in, "_INVASION 100"));
        // The leaderboard gets the best stage, 42, not the current 30.
        Assert.Contains("score LEADERBOARD_ID_PLACEHOLDER 42", signed_in);
        Assert.Contains("achievements shown", signed_in);
        // Signed out, the same taps report no achievement.
        Assert.DoesNotContain("achievement ", game.output.Substring(game.output.IndexOf("signed out")));
    }
}
