/*
 * Drives the conquest map and the battle points through the host program. Each test builds a
 * profile with profile(), runs commands through game_run and checks the printed "show" values and
 * the saved prefs. The clear count decides which castle is next, and its integer division by 38
 * decides the zone. Castles are numbered across zones, so castle 42 is the fourth castle of zone
 * 2. Battles run on game time given by "wait" lines, so each test waits long enough for the win or
 * lose popup and the return to the map. Some tests run the program twice on one profile to check
 * what the first run saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// The conquest map (invasion_script, invasion_arrow_script) and the battle points, reached as a
/// player does: the map menu, a castle, the battle button, then game time until the battle ends.
/// </summary>
public class invasion_tests
{
    /// <summary>
    /// Colours in the form the program prints them: the battle point test expects red just after a
    /// refused battle and white half a second later.
    /// </summary>
    const string red = "RGBA(1.000, 0.000, 0.000, 1.000)", white = "RGBA(1.000, 1.000, 1.000, 1.000)";

    /// <summary>Two monsters in slots 1 and 2 at monster_lv, and the map cleared up to clear.</summary>
    static Dictionary<string, string> profile(int monster_lv, int clear, int battle_point = 5, int player_lv = 100) => new Dictionary<string, string>
    {
        ["PLAYER_LV"] = player_lv + "", ["GOLD_TOTAL"] = "1000", ["MANA_TOTAL"] = "0", ["GEM_TOTAL"] = "10",
        ["SLOT_1_MONSTER_NUM"] = "10", ["SLOT_1_MONSTER_LV"] = monster_lv + "", ["SLOT_1_MONSTER_SKILL_STRING"] = "0000",
        ["SLOT_2_MONSTER_NUM"] = "12", ["SLOT_2_MONSTER_LV"] = monster_lv + "", ["SLOT_2_MONSTER_SKILL_STRING"] = "0000",
        ["BATTLE_POINT"] = battle_point + "", ["INVASION_CLEAR_INT"] = clear + "", ["INVASION_CLEAR_ZONE_INT"] = clear / 38 + "",
    };

    /// <summary>
    /// Gives a close time that many minutes before now, in DateTime's default text form for the
    /// current culture.
    /// </summary>
    static string closed_minutes_ago(int minutes) => DateTime.Now.AddMinutes(-minutes).ToString();

    [Fact]
    public void won_battle_spends_a_point_clears_the_castle_and_pays_its_income()
    {
        // Monster level 30, nothing cleared, two battle points and player level 1, so castle 1 is
        // the next castle and the battle spends one of the two points.
        var game = new game_run(profile(30, 0, 2, 1));
        game.run(@"wait 1
game_manager_script menu_click map
invasion_script castle_click 2
show invasion_script.invasion_pop.activeSelf
invasion_script castle_click 1
show invasion_script.invasion_pop_gold_text.text
invasion_script invasion_battle_click
wait 3
show game_manager_script.battle_point
show invasion_script.invasion_battle_set.activeSelf
wait 7
show invasion_script.invasion_win_pop.activeSelf
show invasion_script.canvas_invasion_lose.activeSelf
wait 12
show invasion_script.invasion_first_set.activeSelf
show invasion_script.invastion_gold.text
show invasion_script.invasion_castle_1_2_Image.sprite
show invasion_arrow_script.arrow_obj_1.activeSelf
show invasion_arrow_script.arrow_Image_1.sprite
wait 60
show game_manager_script.invation_get_gold_text.text
");
        game.no_exception();
        // Castle 2 is not the next castle after a clear count of 0, so its popup stays closed.
        Assert.Equal("False", game.shown("invasion_script.invasion_pop.activeSelf"));
        Assert.Equal("15", game.shown("invasion_script.invasion_pop_gold_text.text"));
        // Read three seconds after the battle button: the two points less the one spent.
        Assert.Equal("1", game.shown("game_manager_script.battle_point"));
        Assert.Equal("True", game.shown("invasion_script.invasion_battle_set.activeSelf"));
        // Ten seconds after the button the win popup is up and the lose canvas is not.
        Assert.Equal("True", game.shown("invasion_script.invasion_win_pop.activeSelf"));
        Assert.Equal("False", game.shown("invasion_script.canvas_invasion_lose.activeSelf"));
        // Twelve seconds after the win the map's first set is back, and castle 1's 15 now counts
        // in the map's income.
        Assert.Equal("True", game.shown("invasion_script.invasion_first_set.activeSelf"));
        Assert.Equal("15", game.shown("invasion_script.invastion_gold.text"));
        // Castle 2, now the next castle, takes image index 3, and the first arrow shows.
        Assert.Equal("invasion_castle_sprite_script[3]", game.shown("invasion_script.invasion_castle_1_2_Image.sprite"));
        Assert.Equal("True", game.shown("invasion_arrow_script.arrow_obj_1.activeSelf"));
        Assert.StartsWith("arrow_sprite_script[", game.shown("invasion_arrow_script.arrow_Image_1.sprite"));
        // A further 60 seconds pays one minute of that income, 15 gold.
        Assert.Equal("+15", game.shown("game_manager_script.invation_get_gold_text.text"));
        // The new clear count and the spent point are in the prefs file once the run ends.
        Assert.Equal("1", game.pref("INVASION_CLEAR_INT"));
        Assert.Equal("1", game.pref("BATTLE_POINT"));
    }

    [Fact]
    public void lost_or_given_up_battle_keeps_the_clear_count_and_the_back_key_toggles_the_quit_popup()
    {
        // Monsters 1 and 2 at level 1 with empty skill strings and three points, a team the test
        // expects to lose castle 1 with.
        var prefs = profile(1, 0, 3, 1);
        prefs["SLOT_1_MONSTER_NUM"] = "1";
        prefs["SLOT_2_MONSTER_NUM"] = "2";
        prefs["SLOT_1_MONSTER_SKILL_STRING"] = prefs["SLOT_2_MONSTER_SKILL_STRING"] = "";
        var game = new game_run(prefs);
        game.run(@"wait 1
game_manager_script menu_click map
invasion_script castle_click 1
invasion_script invasion_battle_click
wait 3
key Escape
show invasion_script.invasion_end_pop_obj.activeSelf
wait 0.3
key Escape
show invasion_script.invasion_end_pop_obj.activeSelf
wait 35
show invasion_script.canvas_invasion_lose.activeSelf
wait 12
invasion_script castle_click 1
invasion_script invasion_battle_click
wait 3
invasion_script invasion_end_pop_open
invasion_script invasion_end
wait 1.5
show invasion_script.invasion_start_bool
show invasion_script.invasion_first_set.activeSelf
show invasion_script.invasion_end_pop_obj.activeSelf
wait 30
show invasion_script.invasion_win_pop.activeSelf
show game_manager_script.invasion_clear_int
show game_manager_script.battle_point
");
        game.no_exception();
        // The first Escape opens the give-up popup and the second, 0.3 s later, closes it; the
        // third value is read after the give-up.
        Assert.Equal(new[] { "True", "False", "False" }, game.all_shown("invasion_script.invasion_end_pop_obj.activeSelf"));
        // The first battle, left alone, ends in the lose canvas within 35 seconds.
        Assert.Equal("True", game.shown("invasion_script.canvas_invasion_lose.activeSelf"));
        // The second battle is given up through invasion_end_pop_open and invasion_end; 1.5 s
        // later the battle has stopped, the map is back and the popup is closed.
        Assert.Equal("False", game.shown("invasion_script.invasion_start_bool"));
        Assert.Equal("True", game.shown("invasion_script.invasion_first_set.activeSelf"));
        // Neither battle counts: no win popup and the clear count is still 0.
        Assert.Equal("False", game.shown("invasion_script.invasion_win_pop.activeSelf"));
        Assert.Equal("0", game.shown("game_manager_script.invasion_clear_int"));
        // Each battle spent a point, lost or given up: 3 - 2 = 1.
        Assert.Equal("1", game.shown("game_manager_script.battle_point"));
    }

    [Fact]
    public void last_castle_of_a_zone_gives_its_monster_and_the_zone_gems_once()
    {
        // Clear count 37 with level 3000 monsters, so castle 38, the last of zone 1, is next, and
        // the saved zone is 37 / 38 = 0.
        var game = new game_run(profile(3000, 37));
        game.run(@"wait 1
game_manager_script menu_click map
invasion_script castle_click 38
show invasion_script.pop_monster_obj.activeSelf
invasion_script invasion_battle_click
wait 25
show invasion_script.invasion_zone_clear_pop.activeSelf
show invasion_script.invasion_zone_clear_pop_gem_text.text
show game_manager_script.gem_total
show invasion_script.tower_a_obj.activeSelf
show invasion_script.zone_btn_2_Image.sprite
show invasion_arrow_script.arrow_obj_2.activeSelf
show invasion_arrow_script.arrow_obj_1.activeSelf
invasion_script invasion_zone_clear_pop_close
show invasion_script.invasion_zone_clear_pop.activeSelf
");
        game.no_exception();
        // The popup of a zone's last castle shows the monster it gives.
        Assert.Equal("True", game.shown("invasion_script.pop_monster_obj.activeSelf"));
        // The zone clear popup is up after the win and gone after invasion_zone_clear_pop_close.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("invasion_script.invasion_zone_clear_pop.activeSelf"));
        Assert.Equal("500", game.shown("invasion_script.invasion_zone_clear_pop_gem_text.text"));
        // The profile's 10 gems plus the zone's 500.
        Assert.Equal("510", game.shown("game_manager_script.gem_total"));
        // Clearing zone 1 opens tower a and zone 2's button, and the shown arrow moves from 1 to
        // 2.
        Assert.Equal("True", game.shown("invasion_script.tower_a_obj.activeSelf"));
        Assert.Equal("zone_Image_sprite_script[5]", game.shown("invasion_script.zone_btn_2_Image.sprite"));
        Assert.Equal("True", game.shown("invasion_arrow_script.arrow_obj_2.activeSelf"));
        Assert.Equal("False", game.shown("invasion_arrow_script.arrow_obj_1.activeSelf"));
        // Saved: clear count 38, zone 38 / 38 = 1, and MONSTER_HIGH_NUM 15.
        Assert.Equal("38", game.pref("INVASION_CLEAR_INT"));
        Assert.Equal("1", game.pref("INVASION_CLEAR_ZONE_INT"));
        Assert.Equal("15", game.pref("MONSTER_HIGH_NUM"));

        // A second run on the saved profile opens the map without the zone clear popup, so the
        // zone gems are paid only once.
        game.run("wait 1\ngame_manager_script menu_click map\nshow invasion_script.invasion_zone_clear_pop.activeSelf\n");
        game.no_exception();
        Assert.Equal("False", game.shown("invasion_script.invasion_zone_clear_pop.activeSelf"));
    }

    [Fact]
    public void tower_battle_runs_a_minute_and_pays_and_keeps_the_floors_reached()
    {
        // Clear count 38 puts the profile in zone 1 with tower a open; scroll_1_view and
        // castle_click a reach the tower popup.
        var game = new game_run(profile(3000, 38));
        game.run(@"wait 1
game_manager_script menu_click map
invasion_script scroll_1_view
invasion_script castle_click a
show invasion_script.tower_pop_obj.activeSelf
invasion_script invasion_battle_click
wait 2.9
show invasion_script.invasion_time_text.text
wait 62.1
show invasion_script.invasion_win_tower_pop.activeSelf
show invasion_script.tower_win_flag_text.text
show invasion_script.tower_award_mana_text.text
wait 12
show invasion_script.tower_a_best_text.text
");
        game.no_exception();
        // The floor count is not fixed by the test: it is read from the saved best and must be at
        // least two, and the texts below are checked against it.
        int floors = int.Parse(game.pref("TOWER_A_BEST_INT"));
        Assert.True(floors >= 2, game.output);
        Assert.Equal("True", game.shown("invasion_script.tower_pop_obj.activeSelf"));
        // 2.9 s after the button the tower clock reads 60, the minute the battle runs.
        Assert.Equal("60", game.shown("invasion_script.invasion_time_text.text"));
        // At 65 s the tower win popup names the floors reached and pays 20 mana a floor, e.g. 3
        // floors pay 60.
        Assert.Equal("True", game.shown("invasion_script.invasion_win_tower_pop.activeSelf"));
        Assert.Equal(floors + "floor", game.shown("invasion_script.tower_win_flag_text.text"));
        Assert.Equal(floors * 20 + "", game.shown("invasion_script.tower_award_mana_text.text"));
        // Twelve seconds later the map shows that count as tower a's best.
        Assert.Equal(floors + "floor", game.shown("invasion_script.tower_a_best_text.text"));
        // A tower battle leaves the clear count at 38.
        Assert.Equal("38", game.pref("INVASION_CLEAR_INT"));
    }

    [Fact]
    public void map_refuses_locked_zones_castles_and_levels_and_shows_each_castle_own_reward()
    {
        // Clear count 76 puts the profile in zone 76 / 38 = 2, so zone 4 is locked and castle 77
        // is next.
        var game = new game_run(profile(1, 76));
        game.run(@"wait 1
game_manager_script menu_click map
invasion_script scroll_4_view
show invasion_script.scroll_4.activeSelf
show invasion_script.scroll_3.activeSelf
invasion_script castle_click 78
show invasion_script.invasion_pop.activeSelf
invasion_script castle_click 77
show invasion_script.invasion_pop.activeSelf
show invasion_script.player_lv_no_gold_obj.activeSelf
");
        game.no_exception();
        // scroll_4_view does not open the locked zone; scroll 3 stays shown.
        Assert.Equal("False", game.shown("invasion_script.scroll_4.activeSelf"));
        Assert.Equal("True", game.shown("invasion_script.scroll_3.activeSelf"));
        // The last popup value is read after castle 77, the next castle: player_lv_no_gold_obj
        // shows in place of its popup, after castle 78, past the next one, was tapped.
        Assert.Equal("False", game.shown("invasion_script.invasion_pop.activeSelf"));
        Assert.Equal("True", game.shown("invasion_script.player_lv_no_gold_obj.activeSelf"));

        // Clear count 143 is zone 143 / 38 = 3; castle 143 is castle 29 of zone 4 and castle 144
        // is castle 30.
        game = new game_run(profile(1, 143));
        game.run(@"wait 1
game_manager_script menu_click map
invasion_script scroll_2_view
invasion_script castle_click 42
show invasion_script.invasion_pop_gold_text.text
show invasion_script.invasion_castle_2_4_gold_text.text
show invasion_script.invasion_castle_4_29_Image.sprite
show invasion_script.invasion_castle_4_30_Image.sprite
");
        game.no_exception();
        // Castle 42 is zone 2's fourth, so its popup and its map label show the same 4385 gold.
        Assert.Equal("4385", game.shown("invasion_script.invasion_castle_2_4_gold_text.text"));
        Assert.Equal("4385", game.shown("invasion_script.invasion_pop_gold_text.text"));
        // The last cleared castle takes index 2 and the next castle index 3, as castle 2 did after
        // the won battle.
        Assert.Equal("invasion_castle_sprite_script[2]", game.shown("invasion_script.invasion_castle_4_29_Image.sprite"));
        Assert.Equal("invasion_castle_sprite_script[3]", game.shown("invasion_script.invasion_castle_4_30_Image.sprite"));
    }

    [Fact]
    public void time_away_offers_the_invasion_bonus_which_a_tap_pays_once()
    {
        // Three castles cleared and a close time 30 minutes ago, with SHOP_BUY_SAVE_STRING set to
        // "a".
        var prefs = profile(1, 3);
        prefs["SAVE_GAME_CLOSE_TIME"] = closed_minutes_ago(30);
        prefs["SHOP_BUY_SAVE_STRING"] = "a";
        var game = new game_run(prefs);
        game.run(@"wait 1
show invasion_script.invastion_gold.text
show invasion_script.invasion_bonus_icon_set.activeSelf
show invasion_script.invasion_bonus_gold_text.text
show game_manager_script.gold_total
invasion_script invasion_bonus_click
show game_manager_script.gold_total
show invasion_script.invasion_bonus_icon_set.activeSelf
");
        game.no_exception();
        // Castles 1 and 3 pay 15 + 30 a minute, doubled; 30 minutes away at 20% a minute.
        Assert.StartsWith("90<color", game.shown("invasion_script.invastion_gold.text"));
        // 90 a minute * 30 minutes * 0.2 = 540.
        Assert.Equal("+540", game.shown("invasion_script.invasion_bonus_gold_text.text"));
        // Contains rather than shown: the last shown value is read after the tap, so the first
        // True is only found in the output.
        Assert.Contains("invasion_script.invasion_bonus_icon_set.activeSelf = True", game.output);
        Assert.Equal("False", game.shown("invasion_script.invasion_bonus_icon_set.activeSelf"));
        // Splitting on the printed prefix leaves the totals before and after the tap at indexes 1
        // and 2; the second must be 540 more.
        var totals = game.output.Split("game_manager_script.gold_total = ");
        Assert.Equal(decimal.Parse(totals[1].Split('\n')[0]) + 540, decimal.Parse(totals[2].Split('\n')[0]));
    }

    [Fact]
    public void battle_points_refuse_a_battle_at_zero_refill_in_five_minutes_cap_at_five_and_are_saved()
    {
        // No battle points, so the battle button is refused.
        var game = new game_run(profile(30, 0, 0));
        game.run(@"wait 1
game_manager_script menu_click map
invasion_script castle_click 1
invasion_script invasion_battle_click
wait 0.05
show invasion_script.battle_point_no_text.color
show game_manager_script.battle_point_time_text.color
wait 0.5
show invasion_script.battle_point_no_text.color
show invasion_script.invasion_battle_set.activeSelf
show game_manager_script.battle_point
wait 310
show game_manager_script.battle_point
show invasion_script.battle_point_text.text
game_manager_script battle_point_plus
game_manager_script battle_point_plus
game_manager_script battle_point_plus
game_manager_script battle_point_plus
game_manager_script battle_point_plus
show invasion_script.battle_point_text.text
show invasion_script.battle_point_ad_obj.activeSelf
game_manager_script battle_point_minus
show game_manager_script.battle_point
");
        game.no_exception();
        // The red colours are the values read at 0.05 s; the value read at 0.55 s must be white.
        Assert.Contains("battle_point_no_text.color = " + red, game.output);
        Assert.Contains("battle_point_time_text.color = " + red, game.output);
        Assert.Equal(white, game.shown("invasion_script.battle_point_no_text.color"));
        // The refused battle never starts.
        Assert.Equal("False", game.shown("invasion_script.invasion_battle_set.activeSelf"));
        // 0 at start; 1 after 310 s, past the five minutes a point takes; 4 after
        // battle_point_minus from the capped 5.
        Assert.Equal(new[] { "0", "1", "4" }, game.all_shown("game_manager_script.battle_point"));
        // Five battle_point_plus taps from 1 stop at 5, and at the cap the ad button is hidden.
        Assert.Equal(new[] { "1 / 5", "5 / 5" }, game.all_shown("invasion_script.battle_point_text.text"));
        Assert.Equal("False", game.shown("invasion_script.battle_point_ad_obj.activeSelf"));
        Assert.Equal("4", game.pref("BATTLE_POINT"));

        // A restart on the same profile keeps the 4 points.
        game.run("wait 1\nshow game_manager_script.battle_point\n");
        Assert.Equal("4", game.shown("game_manager_script.battle_point"));
        // With no monster in slot 1 the points are always full.
        game = new game_run(new Dictionary<string, string> { ["BATTLE_POINT"] = "1" });
        game.run("wait 1\nshow game_manager_script.battle_point\n");
        Assert.Equal("5", game.shown("game_manager_script.battle_point"));
    }

    [Fact]
    public void refill_pays_the_time_away_and_counts_its_remainder_toward_the_next_point()
    {
        // One point, a close 10 minutes ago and a refill under way with 100 seconds already
        // counted.
        var prefs = profile(30, 0, 1);
        prefs["SAVE_GAME_CLOSE_TIME"] = closed_minutes_ago(10);
        prefs["BATTLE_POINT_TIME_ING_CHK"] = "1";
        prefs["BATTLE_POINT_TIME_PROGRESS"] = "100";
        var game = new game_run(prefs);
        game.run(@"wait 1
show game_manager_script.battle_point
wait 205
show game_manager_script.battle_point
show game_manager_script.battle_point_time_text.text
");
        game.no_exception();
        // 100 + 600 seconds: two points, and 100 seconds toward the third.
        Assert.Equal(new[] { "3", "4" }, game.all_shown("game_manager_script.battle_point"));
        // 205 more seconds bring the 100 carried over to 305, past five minutes, so a fourth point
        // arrives; the countdown text must not show a negative value.
        Assert.DoesNotContain("-", game.shown("game_manager_script.battle_point_time_text.text"));
    }
}
