/*
 * Checks duels against a peer that mirrors the player's team, and the monster collection book, by
 * running command scripts through game_run. The team helper builds the shared starting profile,
 * and to_duel opens the pvp menu and presses start. Each test waits through the room connection
 * and the duel time with wait commands. It then checks the recorded values, output text and prefs:
 * damage totals and rewards, a peer leaving, refused starts, and the book's unlocks and
 * auto-battle choice.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xunit;

/// <summary>The duels (through the real-time room stand-in) and the collection book, from
/// the start through the host.</summary>
public class pvp_library_tests
{
    /// <summary>A profile with monsters in slots 1 and 2, two skills (bolt and poison) set for duels
    /// and three battle points. Today's daily bonus counts as taken.</summary>
    static Dictionary<string, string> team(params string[] more)
    {
        // Slot 1 holds monster 5 at level 10 and slot 2 holds monster 9; SKILL_BUY_STRING and the
        // three SKILL_SET values are the same in every mode.
        var prefs = new Dictionary<string, string>
        {
            ["PLAYER_LV"] = "12", ["MONSTER_HIGH_NUM"] = "9", ["GOLD_TOTAL"] = "5000", ["MANA_TOTAL"] = "100",
            ["GEM_TOTAL"] = "50", ["MONSTER_REVIVE_SCROLL"] = "2", ["BATTLE_POINT"] = "3", ["PVP_WIN"] = "4",
            ["SLOT_1_MONSTER_NUM"] = "5", ["SLOT_1_MONSTER_LV"] = "10", ["SLOT_1_MONSTER_SKILL_STRING"] = "12",
            ["SLOT_2_MONSTER_NUM"] = "9", ["SLOT_2_MONSTER_LV"] = "5", ["SLOT_2_MONSTER_SKILL_STRING"] = "1",
            ["SKILL_BUY_STRING"] = "18", ["SKILL_SET_MAIN"] = "18000", ["SKILL_SET_MAP"] = "18000", ["SKILL_SET_PVP"] = "18000",
            ["DAILY_BONUS_INT"] = "2",
        };
        // The extra arguments are key and value pairs that add or override prefs; an odd last key
        // is ignored, because i + 1 must be in range.
        for (int i = 0; i + 1 < more.Length; i += 2) prefs[more[i]] = more[i + 1];
        return prefs;
    }

    /// <summary>
    /// Waits one second after the start, opens the pvp menu and presses start, which begins every
    /// duel test.
    /// </summary>
    const string to_duel = "wait 1\ngame_manager_script menu_click pvp\npvp_script pvp_start_btn_click\n";

    [Fact]
    public void duel_runs_from_the_wait_to_its_result_with_attacks_and_skills_both_ways()
    {
        var game = new game_run(team());
        // The 6.2-second wait lets the room connect, the 0.02-second wait lets the peer's skills
        // come back, and the 34-second wait lets the duel run to its result.
        game.run(to_duel
            + "show pvp_script.canvas_pvp_pop.activeSelf\nshow pvp_script.pvp_wait_full_bg.activeSelf\n"
            + "wait 6.2\nshow pvp_script.pvp_start_bool\nshow pvp_script.player_2_name_text.text\n"
            + "show pvp_script.monster_1_2_name_text.text\nshow pvp_script.monster_2_1_name_text.text\nshow pvp_script.monster_2_2_name_text.text\n"
            + "show game_manager_script.battle_point\n"
            + "skill_script skill_click 1\nskill_script skill_click 8\nwait 0.02\n"
            + "show pvp_script.pvp_player_1_total_damage\nshow pvp_script.pvp_player_2_total_damage\n"
            + "show pvp_script.player_1_damage_bar.transform.localScale.x\n"
            + "show damage_num_script.damage_num_skill_p2_8_text.text\nshow damage_num_script.damage_num_skill_p1_8_text.text\n"
            + "wait 34\nshow pvp_script.win_pop.activeSelf\nshow pvp_script.lose_pop.activeSelf\n"
            + "show pvp_script.pvp_player_1_total_damage\nshow pvp_script.pvp_player_2_total_damage\n"
            + "show game_manager_script.pvp_win\nshow game_manager_script.gem_total\nshow game_manager_script.monster_revive_scroll\n"
            + "pvp_script win_lose_pop_close\nwait 0.5\nshow pvp_script.lose_pop.activeSelf\nshow pvp_script.pvp_start_btn.activeSelf\n");
        game.no_exception();
        Assert.Equal("True", game.shown("pvp_script.canvas_pvp_pop.activeSelf"));
        Assert.Equal("True", game.shown("pvp_script.pvp_wait_full_bg.activeSelf"));
        // The room connected and both teams show: the peer mirrors the player's team.
        Assert.Equal("True", game.shown("pvp_script.pvp_start_bool"));
        Assert.Equal("peer", game.shown("pvp_script.player_2_name_text.text"));
        Assert.Equal("9. Orc Warrior", game.shown("pvp_script.monster_1_2_name_text.text"));
        Assert.Equal("5. Skeleton Soldier", game.shown("pvp_script.monster_2_1_name_text.text"));
        Assert.Equal("9. Orc Warrior", game.shown("pvp_script.monster_2_2_name_text.text"));
        // Starting the duel spends one of the profile's three battle points.
        Assert.Equal("2", game.shown("game_manager_script.battle_point"));
        // Skills 1 (50) and 8 (poison, 130) hit at once; the peer's come back on the next frame, the
        // poison numbers show on both sides, and the bar moves.
        Assert.Contains("pvp_script.pvp_player_1_total_damage = 180\npvp_script.pvp_player_2_total_damage = 180\n", game.output);
        Assert.Equal("130", game.shown("damage_num_script.damage_num_skill_p2_8_text.text"));
        Assert.Equal("130", game.shown("damage_num_script.damage_num_skill_p1_8_text.text"));
        Assert.NotEqual("0.5", game.shown("pvp_script.player_1_damage_bar.transform.localScale.x"));
        // The peer's attacks count too, so the totals stay close: the player's at least the peer's is
        // a win (20 gems, 3 scrolls, a win counted), less is a loss (10 gems, a scroll).
        decimal player_1 = decimal.Parse(game.shown("pvp_script.pvp_player_1_total_damage"), CultureInfo.InvariantCulture);
        decimal player_2 = decimal.Parse(game.shown("pvp_script.pvp_player_2_total_damage"), CultureInfo.InvariantCulture);
        // By the end, the peer's attacks have pushed its total above the 180 from skills, and the
        // gap between the two totals stays under 1.
        Assert.True(player_2 > 180 && Math.Abs(player_1 - player_2) < 1, player_1 + " against " + player_2);
        // A tie counts as a win, matching the popup the game shows.
        bool won = player_1 >= player_2;
        Assert.Equal(won ? "True" : "False", game.shown("pvp_script.win_pop.activeSelf"));
        // lose_pop is shown twice, so its first value is cut from the output: 5 characters for
        // "False" and 4 for "True".
        Assert.Equal(won ? "False" : "True", game.output.Split("pvp_script.lose_pop.activeSelf = ")[1].Substring(0, won ? 5 : 4));
        // A win makes pvp_win 5, gems 50 + 20 = 70 and scrolls 2 + 3 = 5; a loss leaves pvp_win at
        // 4, with 60 gems and 3 scrolls.
        Assert.Equal(won ? "5" : "4", game.shown("game_manager_script.pvp_win"));
        Assert.Equal(won ? "70" : "60", game.shown("game_manager_script.gem_total"));
        Assert.Equal(won ? "5" : "3", game.shown("game_manager_script.monster_revive_scroll"));
        // Half a second after the close, the popup is gone and the start button is back.
        Assert.Equal("False", game.shown("pvp_script.lose_pop.activeSelf"));
        Assert.Equal("True", game.shown("pvp_script.pvp_start_btn.activeSelf"));
    }

    [Fact]
    public void peer_that_leaves_mid_duel_gives_the_win_and_wait_x_leaves_the_room()
    {
        var game = new game_run(team());
        // The 10-second wait puts the peer's leave inside a duel that is already running.
        game.run(to_duel + "wait 10\npeer leave\nwait 0.1\n"
            + "show pvp_script.win_dis_pop.activeSelf\nshow pvp_script.pvp_start_bool\n"
            + "show game_manager_script.gem_total\nshow game_manager_script.monster_revive_scroll\n"
            + "pvp_script win_lose_pop_close\nwait 1\nshow pvp_script.win_dis_pop.activeSelf\n"
            // A second start, left with the wait's X before the room connects: no duel, no point spent.
            + "pvp_script pvp_start_btn_click\nshow pvp_script.top_x_btn.activeSelf\npvp_script wait_x_btn_click\n"
            + "wait 8\nshow pvp_script.pvp_start_bool\nshow pvp_script.pvp_start_btn.activeSelf\nshow game_manager_script.battle_point\n");
        game.no_exception();
        // win_dis_pop is shown twice, so the first value is read from the output text.
        Assert.Equal("True", game.output.Split("pvp_script.win_dis_pop.activeSelf = ")[1].Substring(0, 4));
        // Gems 50 + 20 and scrolls 2 + 3 are the win rewards.
        Assert.Equal("70", game.shown("game_manager_script.gem_total"));
        Assert.Equal("5", game.shown("game_manager_script.monster_revive_scroll"));
        Assert.Equal("False", game.shown("pvp_script.win_dis_pop.activeSelf"));
        Assert.Equal("True", game.shown("pvp_script.top_x_btn.activeSelf"));
        Assert.Equal("False", game.shown("pvp_script.pvp_start_bool"));
        Assert.Equal("True", game.shown("pvp_script.pvp_start_btn.activeSelf"));
        // Battle points go from 3 to 2, because only the first, connected duel spent one.
        Assert.Equal("2", game.shown("game_manager_script.battle_point"));
        // The win is saved and read back at the next start.
        Assert.Equal("5", game.pref("PVP_WIN"));
        // The restarted game reads pvp_win from the saved PVP_WIN.
        game.run("show game_manager_script.pvp_win\n");
        Assert.Equal("5", game.shown("game_manager_script.pvp_win"));
    }

    [Fact]
    public void duel_start_refused_with_slot_1_empty_and_no_battle_point_shows_the_no_button()
    {
        var empty = team();
        // With slot 1's monster gone, the start has to be refused.
        empty.Remove("SLOT_1_MONSTER_NUM");
        var game = new game_run(empty);
        game.run(to_duel + "wait 8\nshow pvp_script.pvp_wait_full_bg.activeSelf\nshow pvp_script.pvp_start_bool\n"
            + "show pvp_script.player_2_name_text.text\nshow game_manager_script.battle_point\n");
        game.no_exception();
        // The wait screen never opens, no duel starts and no peer name is set.
        Assert.Equal("False", game.shown("pvp_script.pvp_wait_full_bg.activeSelf"));
        Assert.Equal("False", game.shown("pvp_script.pvp_start_bool"));
        Assert.Equal("", game.shown("pvp_script.player_2_name_text.text"));
        Assert.Equal("5", game.shown("game_manager_script.battle_point"));

        // A BATTLE_POINT of 0 overrides the base profile's 3 through team's pairs.
        var tired = new game_run(team("BATTLE_POINT", "0"));
        tired.run("wait 1\ngame_manager_script menu_click pvp\nshow pvp_script.battle_point_text.text\n"
            + "show pvp_script.battle_start_btn.activeSelf\nshow pvp_script.battle_start_btn_no.activeSelf\n");
        tired.no_exception();
        // The point text shows the current points over a maximum of 5.
        Assert.Equal("0 / 5", tired.shown("pvp_script.battle_point_text.text"));
        Assert.Equal("False", tired.shown("pvp_script.battle_start_btn.activeSelf"));
        Assert.Equal("True", tired.shown("pvp_script.battle_start_btn_no.activeSelf"));
    }

    [Fact]
    public void collection_book_shows_unlocked_monsters_and_sets_the_auto_battle_monster()
    {
        // Slot 1 stays empty: nothing here needs the team, and the start asks no time server.
        var game = new game_run(new Dictionary<string, string> { ["MONSTER_HIGH_NUM"] = "9" });
        game.run("wait 1\nlibrary_script canvas_library_open\nshow game_manager_script.game_state\n"
            + "show library_script.collect_text.text\nshow library_script.monster_thum_9.sprite\nshow library_script.monster_thum_10.sprite\n"
            + "library_script canvas_library_pop_open 12\nshow library_script.canvas_library_pop.activeSelf\n"
            + "library_script canvas_library_pop_open 3\nshow library_script.monster_pop_name.text\nlibrary_script canvas_library_pop_close\n"
            + "show library_script.canvas_library_pop.activeSelf\n"
            + "library_script canvas_library_pop_open 7\nshow library_script.canvas_library_pop.activeSelf\n"
            + "library_script monster_auto_btn_click\nshow monster_script.monster_auto_select_num\nshow monster_script.monster_auto_tab_bool\n"
            + "show library_script.auto_thum_btn_Image.sprite\nshow library_script.canvas_library.activeSelf\n"
            + "library_script monster_auto_thum_hide\nshow library_script.auto_thum_btn.activeSelf\n"
            + "library_script monster_auto_thum_view\nshow library_script.auto_thum_btn.activeSelf\n"
            + "library_script canvas_library_open\nlibrary_script canvas_library_close\nshow game_manager_script.game_state\n");
        game.no_exception();
        // game_state is library while the book is open and main after it closes.
        Assert.Equal("main", game.shown("game_manager_script.game_state"));
        Assert.Contains("game_manager_script.game_state = library", game.output);
        Assert.Equal("Collect : 23.1%", game.shown("library_script.collect_text.text"));
        // Thumbnails are set up to MONSTER_HIGH_NUM 9, so thumbnail 10 is still null.
        Assert.Equal("monster_thum_sprite_script[9]", game.shown("library_script.monster_thum_9.sprite"));
        Assert.Equal("null", game.shown("library_script.monster_thum_10.sprite"));
        // Monster 12 is not unlocked: its popup stays shut; 3 opens and closes, 7 becomes the auto-battle monster.
        Assert.Contains("library_script.canvas_library_pop.activeSelf = False\nlibrary_script.monster_pop_name.text = 3. Wild Wolf\n"
            + "library_script.canvas_library_pop.activeSelf = False\nlibrary_script.canvas_library_pop.activeSelf = True", game.output);
        // Choosing monster 7 sets it as the auto-battle monster, turns on its tab, puts 7's
        // thumbnail on the auto button and closes the book.
        Assert.Equal("7", game.shown("monster_script.monster_auto_select_num"));
        Assert.Equal("True", game.shown("monster_script.monster_auto_tab_bool"));
        Assert.Equal("monster_thum_sprite_script[7]", game.shown("library_script.auto_thum_btn_Image.sprite"));
        Assert.Equal("False", game.shown("library_script.canvas_library.activeSelf"));
        // Hiding and then viewing the auto thumbnail toggles its button off and back on.
        Assert.Contains("library_script.auto_thum_btn.activeSelf = False\nlibrary_script.auto_thum_btn.activeSelf = True\n", game.output);
    }
}
