/*
 * Runs the game from boot through the host with a profile of prefs and a script of commands, then
 * checks the values the script showed, the console output and the prefs file. team builds the
 * starting profile, set_pref rewrites one key of the saved profile between two runs, and show
 * turns paths into show lines. A script is a string of lines that wait for game seconds, call a
 * method of a named script, show a value by its path, or pause, resume and quit. Several tests
 * call run twice on one game_run, so the profile saved by one run is the one the next run starts
 * from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Boot, the main battle, the pickups and the box, idle and return, speed, save and the button
/// effect, each run from the start through the host.
/// </summary>
public class battle_tests
{
    /// <summary>A profile with two monsters in the slots, at the given stage.</summary>
    static Dictionary<string, string> team(int stage = 1, int sub_stage = 1, params string[] more)
    {
        // Slot 1 holds monster 1 at level 1 and slot 2 holds monster 2 at level 3; the totals here
        // are the ones the tests count from, such as gold above 5000 or gems from 50.
        var prefs = new Dictionary<string, string>
        {
            ["PLAYER_LV"] = "1", ["GOLD_TOTAL"] = "5000", ["MANA_TOTAL"] = "10", ["GEM_TOTAL"] = "50",
            ["SLOT_1_MONSTER_NUM"] = "1", ["SLOT_1_MONSTER_LV"] = "1", ["SLOT_1_MONSTER_SKILL_STRING"] = "ab",
            ["SLOT_2_MONSTER_NUM"] = "2", ["SLOT_2_MONSTER_LV"] = "3", ["SLOT_2_MONSTER_SKILL_STRING"] = "a",
            ["GAME_STAGE"] = stage.ToString(), ["GAME_SUB_STAGE"] = sub_stage.ToString(),
        };
        // Each extra argument is key=value, cut at its first '=' so that a value may itself hold
        // '='; a later key overwrites an earlier or default one, and an argument with no '='
        // throws.
        foreach (var kv in more) prefs[kv.Split('=')[0]] = kv.Split('=', 2)[1];
        return prefs;
    }

    /// <summary>Writes one key into the profile between two starts.</summary>
    static void set_pref(game_run game, string key, string value)
    {
        // The key is matched with its trailing tab, so GAME_STAGE does not also remove
        // GAME_STAGE_BEST; the new line is escaped the way PlayerPrefs.load unescapes it, so the
        // next start of the same game reads it.
        var lines = File.ReadAllLines(game.prefs_file).Where(l => !l.StartsWith(key + "\t"));
        File.WriteAllLines(game.prefs_file, lines.Append(key + "\t" + Uri.EscapeDataString(value)));
    }

    /// <summary>
    /// One "show path" line per path, each ending in a newline so it can be joined onto other
    /// script lines; no paths give an empty string.
    /// </summary>
    static string show(params string[] paths) => string.Concat(paths.Select(p => "show " + p + "\n"));

    [Fact]
    public void boot_loads_the_save_and_starts_the_attacks()
    {
        var game = new game_run(team(1, 1, "ARTIFACT_SAVE_STRING=a34000000000000000000"));
        // Three seconds are enough, by the asserts below, to finish loading, start both monsters'
        // attacks and leave the first sub-stage.
        game.run("wait 3\n" + show("Camera.main.rect", "artifact_script.artifact_atk_bonus", "monster_script.monster_1_atk_start_bool",
            "monster_script.monster_2_atk_start_bool", "damage_num_script.damage_num_1_text.text", "game_manager_script.game_sub_stage",
            "game_manager_script.game_state", "monster_script.tutorial_set_1.activeSelf"));
        game.no_exception();
        Assert.Contains("loading 100%", game.output);
        // Camera's starting rect, so this checks that boot left the whole screen to the main
        // camera.
        Assert.Equal("(x:0.00, y:0.00, width:1.00, height:1.00)", game.shown("Camera.main.rect"));
        // "a34": 60 for three stars and 4 levels of 20, as loaded at boot.
        Assert.Equal("140", game.shown("artifact_script.artifact_atk_bonus"));
        Assert.Equal("True", game.shown("monster_script.monster_1_atk_start_bool"));
        Assert.Equal("True", game.shown("monster_script.monster_2_atk_start_bool"));
        Assert.NotEqual("", game.shown("damage_num_script.damage_num_1_text.text"));
        // Checks only that the first sub-stage was left, not how far the battle got.
        Assert.NotEqual("1", game.shown("game_manager_script.game_sub_stage"));
        Assert.Equal("main", game.shown("game_manager_script.game_state"));
        // The reset test below sees the tutorial shown once slot 1 is emptied.
        Assert.Equal("False", game.shown("monster_script.tutorial_set_1.activeSelf"));
    }

    [Fact]
    public void battle_clears_the_sub_stages_and_the_boss_and_the_castles_drop_gold()
    {
        var game = new game_run(team());
        // Forty seconds are enough for this team to clear stage 1 with its boss, so the stage and
        // the best stage both reach 2.
        game.run("wait 40\n" + show("game_manager_script.game_stage", "game_manager_script.game_stage_best",
            "game_manager_script.gold_total", "game_manager_script.gold_total_text.text"));
        game.no_exception();
        Assert.Equal("2", game.shown("game_manager_script.game_stage"));
        Assert.Equal("2", game.shown("game_manager_script.game_stage_best"));
        // The best stage is checked in the prefs file too, not only in memory.
        Assert.Equal("2", game.pref("GAME_STAGE_BEST"));
        var gold = decimal.Parse(game.shown("game_manager_script.gold_total"));
        Assert.True(gold > 5000, "gold " + gold);
        // The text shows the whole part of the total, so a total of 5123.7 must read 5123.
        Assert.Equal(((int)gold).ToString(), game.shown("game_manager_script.gold_total_text.text"));
    }

    [Fact]
    public void boss_timer_fails_back_to_sub_stage_9_and_the_boss_is_retried_or_given_up()
    {
        // Stage 30 is far too strong for this team: the boss always holds out.
        var game = new game_run(team(30, 10, "GAME_STAGE_BEST=40"));
        // In order: one second into the boss fight, 30 more for its timer, boss_back_stage, the
        // boss button, giving up, the boss button again, a trip to the map and back, and quit,
        // which saves.
        game.run("wait 1\n" + show("castle_script.boss_time_set.activeSelf", "castle_script.give_up_btn_obj.activeSelf") + "wait 30\n"
            + show("game_manager_script.game_sub_stage", "castle_script.boss_battle_btn.activeSelf", "castle_script.boss_time_set.activeSelf")
            + "castle_script boss_back_stage\n" + show("castle_script.boss_battle_btn.activeSelf", "game_manager_script.game_sub_stage")
            + "castle_script boss_btn_click\n" + show("castle_script.castle_boss_bar_start_bool", "game_manager_script.game_sub_stage")
            + "castle_script give_up_btn_click\n" + show("game_manager_script.game_sub_stage", "castle_script.castle_hp_max")
            + "castle_script boss_btn_click\ngame_manager_script menu_click map\ngame_manager_script menu_click main\nquit\n");
        game.no_exception();
        // The boss timer runs out after 30 seconds: back to sub-stage 9 with the boss button.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("castle_script.boss_time_set.activeSelf"));
        // The give-up button is up during the boss fight, at the one-second look.
        Assert.Equal("True", game.shown("castle_script.give_up_btn_obj.activeSelf"));
        // boss_back_stage outside a boss fight changes nothing; the boss button starts the fight,
        // giving up ends it on sub-stage 9's castle, (30*3+9)*30*(30*2+9).
        Assert.Equal(new[] { "True", "True" }, game.all_shown("castle_script.boss_battle_btn.activeSelf"));
        // The sub-stage after the timeout, after boss_back_stage, once the boss fight has begun
        // and after giving up.
        Assert.Equal(new[] { "9", "9", "10", "9" }, game.all_shown("game_manager_script.game_sub_stage"));
        Assert.Equal("True", game.shown("castle_script.castle_boss_bar_start_bool"));
        // The formula above works out as 99 × 30 × 69 = 204930.
        Assert.Equal("204930", game.shown("castle_script.castle_hp_max"));
        // Leaving for the map mid-fight sends the castle back to sub-stage 9; the best stage stays.
        Assert.Equal("9", game.pref("GAME_SUB_STAGE"));
        Assert.Equal("30", game.pref("GAME_STAGE"));
        Assert.Equal("40", game.pref("GAME_STAGE_BEST"));
    }

    [Fact]
    public void a_dropped_box_opens_through_its_ad_only_on_the_main_screens()
    {
        // With this seed a castle drops the box in the seventh second.
        var game = new game_run(team());
        // The first box_click comes on the shop screen and the second on the main screen, followed
        // by six seconds for the rewards to come in.
        game.run("wait 8\n" + show("effect_manager.box_btn_obj.activeSelf")
            + "game_manager_script menu_click shop\neffect_manager box_click\nwait 0.1\n" + show("game_manager_script.gem_total")
            + "game_manager_script menu_click main\n" + show("game_manager_script.gold_total", "game_manager_script.mana_total")
            + "effect_manager box_click\nwait 6\n"
            + show("effect_manager.box_btn_obj.activeSelf", "game_manager_script.gem_total_text.text", "game_manager_script.mana_total", "game_manager_script.gold_total"));
        game.no_exception();
        Assert.Equal(new[] { "True", "False" }, game.all_shown("effect_manager.box_btn_obj.activeSelf"));
        // Refused on the shop screen; then 2 + 2 + 1 gems, mana as the pool of ten frees up, and
        // gold times 30 in the last waves.
        Assert.Equal("50", game.shown("game_manager_script.gem_total"));
        // 50 + 2 + 2 + 1 = 55.
        Assert.Equal("55", game.shown("game_manager_script.gem_total_text.text"));
        // One value per show, in order: index 0 is read before the box opens, index 1 after the
        // six seconds.
        var mana = game.all_shown("game_manager_script.mana_total").Select(long.Parse).ToArray();
        var gold = game.all_shown("game_manager_script.gold_total").Select(decimal.Parse).ToArray();
        Assert.True(mana[1] >= mana[0] + 10, string.Join(" ", mana));
        Assert.True(gold[1] > gold[0] + 1000, string.Join(" ", gold));
    }

    [Fact]
    public void idle_for_two_minutes_or_the_dps_button_opens_the_ad_popup_with_a_monster_in_slot_1()
    {
        var game = new game_run(team());
        // 110 seconds fall short of two idle minutes and 125 pass them; ad_canvas_hide closes the
        // popup and returns the state to main, and the dps button opens it again.
        game.run("wait 110\n" + show("game_manager_script.show_ad_canvas.activeSelf") + "wait 15\n"
            + show("game_manager_script.show_ad_canvas.activeSelf", "game_manager_script.game_state") + "game_manager_script ad_canvas_hide\n"
            + show("game_manager_script.show_ad_canvas.activeSelf", "game_manager_script.game_state")
            + "game_manager_script dps_btn_click\nwait 0.1\n" + show("game_manager_script.show_ad_canvas.activeSelf"));
        game.no_exception();
        Assert.Equal(new[] { "False", "True", "False", "True" }, game.all_shown("game_manager_script.show_ad_canvas.activeSelf"));
        Assert.Equal(new[] { "wait_ad", "main" }, game.all_shown("game_manager_script.game_state"));

        // With slot 1 empty, neither 125 idle seconds nor the dps button opens the popup.
        var empty = new game_run(team(1, 1, "SLOT_1_MONSTER_NUM=0"));
        empty.run("wait 125\ngame_manager_script dps_btn_click\nwait 0.1\n" + show("game_manager_script.show_ad_canvas.activeSelf"));
        empty.no_exception();
        Assert.Equal("False", empty.shown("game_manager_script.show_ad_canvas.activeSelf"));
    }

    [Fact]
    public void pause_saves_the_close_time_and_the_next_start_pays_for_the_time_away()
    {
        var game = new game_run(team(7, 1, "INVASION_CLEAR_INT=3"));
        // Pause writes SAVE_GAME_CLOSE_TIME; a resume straight after is too short a time away for
        // the login gold popup.
        game.run("wait 1\npause\nresume\n" + show("game_manager_script.login_bonus_pop.activeSelf"));
        Assert.NotEqual("", game.pref("SAVE_GAME_CLOSE_TIME"));
        Assert.Equal("False", game.shown("game_manager_script.login_bonus_pop.activeSelf"));

        // Half an hour away: the conquest bonus (a fifth of its 45 gold a minute) but no gold popup.
        set_pref(game, "SAVE_GAME_CLOSE_TIME", DateTime.Now.AddMinutes(-30).ToString("s"));
        game.run("wait 1\n" + show("game_manager_script.login_bonus_pop.activeSelf", "invasion_script.invasion_bonus_gold", "game_manager_script.gold_total"));
        game.no_exception();
        Assert.Equal("False", game.shown("game_manager_script.login_bonus_pop.activeSelf"));
        // A fifth of 45 is 9 gold a minute, and 9 × 30 = 270.
        Assert.Equal("270", game.shown("invasion_script.invasion_bonus_gold"));
        // The total after the half-hour run, which the three-day run below counts from.
        var gold = decimal.Parse(game.shown("game_manager_script.gold_total"));

        // Three days away count as one day: 1440 minutes at 70 gold.
        set_pref(game, "SAVE_GAME_CLOSE_TIME", DateTime.Now.AddDays(-3).ToString("s"));
        // 1440 × 70 = 100800 login gold, shown as 100.8K.
        game.run("wait 1\n" + show("game_manager_script.login_bonus_pop.activeSelf", "game_manager_script.login_bonus_gold_text.text",
            "game_manager_script.gold_total") + "game_manager_script invasion_bonus_pop_close\ninvasion_script invasion_bonus_click\n"
            + show("game_manager_script.login_bonus_pop.activeSelf", "game_manager_script.gold_total"));
        game.no_exception();
        Assert.Equal(new[] { "True", "False" }, game.all_shown("game_manager_script.login_bonus_pop.activeSelf"));
        Assert.Equal("100.8K", game.shown("game_manager_script.login_bonus_gold_text.text"));
        // The conquest bonus, a fifth of 45 gold for each of the day's 1440 minutes.
        Assert.Equal(new[] { gold + 100800, gold + 100800 + 12960 }, game.all_shown("game_manager_script.gold_total").Select(decimal.Parse));
    }

    [Fact]
    public void speed_steps_through_three_rates_and_test_gold_up_adds_gold_and_gems()
    {
        var game = new game_run(team());
        // Each speed_2_click moves to the next rate: 1 to 1.5, 1.5 to 2, then 2 back to 1.
        game.run("game_manager_script speed_2_click\n" + show("Time.timeScale") + "game_manager_script speed_2_click\n" + show("Time.timeScale")
            + "game_manager_script speed_2_click\nshow Time.timeScale\ngame_manager_script test_gold_up\n"
            + show("game_manager_script.gold_total_text.text", "game_manager_script.gem_total_text.text"));
        game.no_exception();
        // Carriage returns are dropped so the expected lines match on any platform's line endings;
        // each show line reads "path = value".
        Assert.Contains("Time.timeScale = 1.5\nTime.timeScale = 2\nTime.timeScale = 1\n", game.output.Replace("\r", ""));
        Assert.Equal("1005K", game.shown("game_manager_script.gold_total_text.text"));
        // Gems go from 50 to 10050, 10000 more.
        Assert.Equal("10050", game.shown("game_manager_script.gem_total_text.text"));
    }

    [Fact]
    public void save_game_keeps_the_progress_for_the_next_start_and_reset_starts_over()
    {
        var game = new game_run(team());
        // Quitting saves through OnApplicationQuit, which calls save_game.
        game.run("wait 20\n" + show("game_manager_script.game_sub_stage", "game_manager_script.gold_total") + "quit\n");
        // Read from the first run, then checked against what quit wrote to the prefs file.
        var sub_stage = game.shown("game_manager_script.game_sub_stage");
        Assert.NotEqual("1", sub_stage);
        Assert.Equal(sub_stage, game.pref("GAME_SUB_STAGE"));
        Assert.Equal(game.shown("game_manager_script.gold_total"), game.pref("GOLD_TOTAL"));

        // The second run starts from the saved file, then reset starts the game over.
        game.run(show("game_manager_script.game_sub_stage", "game_manager_script.gold_total", "castle_script.stage_sub_num_text.text")
            + "game_manager_script reset\nwait 1\n"
            + show("game_manager_script.gold_total", "game_manager_script.slot_1_monster_num", "monster_script.tutorial_set_1.activeSelf"));
        game.no_exception();
        // The sub-stage shown before reset comes back as saved.
        Assert.Contains("game_manager_script.game_sub_stage = " + sub_stage, game.output);
        Assert.Equal(sub_stage, game.shown("castle_script.stage_sub_num_text.text"));
        Assert.Equal("1000", game.shown("game_manager_script.gold_total"));
        Assert.Equal("0", game.shown("game_manager_script.slot_1_monster_num"));
        Assert.Equal("True", game.shown("monster_script.tutorial_set_1.activeSelf"));
        // Reset writes the emptied slot to the prefs file as well.
        Assert.Equal("0", game.pref("SLOT_1_MONSTER_NUM"));
    }

    [Fact]
    public void a_button_shrinks_while_pressed()
    {
        // No profile: the button effect needs no team.
        var game = new game_run();
        // The scale is shown once while pressed and once after release.
        game.run("btn_script mouse_down\n" + show("btn_script.transform.localScale") + "btn_script mouse_up\nshow btn_script.transform.localScale\n");
        game.no_exception();
        // Vector3 prints two decimals, so 0.9 shows as 0.90.
        Assert.Contains("btn_script.transform.localScale = (0.90, 0.90, 1.00)", game.output);
        Assert.Equal("(1.00, 1.00, 1.00)", game.shown("btn_script.transform.localScale"));
    }
}
