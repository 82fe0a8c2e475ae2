/*
 * Drives the monster screens end to end through game_run. Each test builds a saved-preferences
 * profile, feeds a new run a script of commands, shows and waits, then checks the values its shows
 * recorded and the preferences written back. Summon rolls are seeded. So tests that need a
 * particular roll first search for it with first_tap in one long run, then replay exactly that
 * many taps in a new run before acting on the result. profile and times only build inputs. The
 * static team array is read by two tests and changed by none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// The monster gate (summons, tickets, revive, sales, auto summon, tutorial), the monster options
/// and the team slots, each run from the start through the host.
/// </summary>
public class monster_tests
{
    /// <summary>A player past the tutorial with an empty team, and the given keys on top.</summary>
    static Dictionary<string, string> profile(params string[] pairs)
    {
        // The defaults give every test a level 20 player with a billion gold and no mana. A test
        // that needs a gold limit passes its own GOLD_TOTAL, which replaces this one.
        var prefs = new Dictionary<string, string> { ["PLAYER_LV"] = "20", ["GOLD_TOTAL"] = "1000000000", ["MANA_TOTAL"] = "0", ["LANGUAGE_STRING"] = "ENGLISH" };
        // Pairs are applied in order, so a later pair overrides both the defaults and any earlier
        // pair with the same key. Only the parts before the first and second '=' are used, so a
        // value cannot itself contain '='. "KEY=" gives an empty value, which the eight-slot test
        // relies on for a skill string with no letters.
        foreach (var pair in pairs) prefs[pair.Split('=')[0]] = pair.Split('=')[1];
        return prefs;
    }

    /// <summary>A team in slots 1 and 2.</summary>
    static readonly string[] team = {
        "SLOT_1_MONSTER_NUM=5", "SLOT_1_MONSTER_LV=3", "SLOT_1_MONSTER_SKILL_STRING=a",
        "SLOT_2_MONSTER_NUM=8", "SLOT_2_MONSTER_LV=1", "SLOT_2_MONSTER_SKILL_STRING=bc" };

    /// <summary>
    /// A count of 0 gives an empty script. The lines are repeated verbatim, so each block must end
    /// with its own newline.
    /// </summary>
    static string times(int count, string lines) => string.Concat(Enumerable.Repeat(lines, count));

    /// <summary>Runs the taps with a show of each path after every tap and returns the index of the
    /// first tap whose shown values pass the test. The rolls are seeded, so a new start on the same
    /// profile repeats them: a test replays that many taps to reach the outcome it needs.</summary>
    static (int taps, string[] values) first_tap(Dictionary<string, string> prefs, string tap, int count, Func<string[], bool> wanted, params string[] paths)
    {
        // The search runs once in a single game. A match found here is later reached by a fresh
        // game_run on the same profile, not by continuing this one.
        var game = new game_run(prefs);
        // After each tap, every path is shown once in the given order. So each path ends up with
        // exactly count shown values, one per tap.
        game.run(times(count, tap + "\n" + string.Concat(paths.Select(p => "show " + p + "\n"))));
        // shown[j][i] is the value of path j after tap i + 1. The predicate receives the values in
        // the same order as the paths argument.
        var shown = paths.Select(p => game.all_shown(p)).ToArray();
        for (int i = 0; i < count; i++)
        {
            // Every tap up to the match is checked. A predicate that asserts, like the ticket
            // test's, therefore checks every roll before the one it accepts, not only the winning
            // one.
            var values = shown.Select(s => s[i]).ToArray();
            // The returned count is i + 1, the number of taps to replay so that the last replayed
            // tap gives these values.
            if (wanted(values)) return (i + 1, values);
        }
        // The whole output goes into the failure message, so a seed that never gives the outcome
        // can be read off the run.
        throw new Xunit.Sdk.XunitException("no tap of " + count + " gave the outcome\n" + game.output);
    }

    // The gate summons with gold, level by level up to the highest unlocked; the summoned
    // monster sells for gold.
    [Fact]
    public void gold_summon_climbs_to_the_highest_monster_then_sells_for_gold()
    {
        // With MONSTER_HIGH_NUM=2, level 2 is the summon ceiling. The 1000 gold makes the spend
        // exact: 1000 - 30 - 84 = 886 is checked below.
        var game = new game_run(profile("GOLD_TOTAL=1000", "MONSTER_HIGH_NUM=2"));
        game.run(times(3, "monster_script monster_gate_tab\n") + @"show monster_script.monster_num
show game_manager_script.gold_total_text.text
show monster_script.player_lv_no_pop.activeSelf
show monster_script.monster_gold_btn_obj.activeSelf
show monster_script.monster_new_star
show monster_script.monster_final_gold
show text_script.text_monster_name.text
wait 1
monster_script gold_get_click
wait 1
show monster_script.monster_num
show game_manager_script.gold_total
show monster_script.gold_plus_text.text
show text_script.text_summon_gold_text.text
quit
");
        game.no_exception();
        // 0 to 1 and 1 to 2 cannot fail (slot 2 is empty); level 2 is the highest, so the third
        // tap opens the popup and costs nothing: 1000 - 30 - 84.
        Assert.Equal("2", game.all_shown("monster_script.monster_num")[0]);
        Assert.Equal("886", game.shown("game_manager_script.gold_total_text.text"));
        Assert.Equal("True", game.shown("monster_script.player_lv_no_pop.activeSelf"));
        Assert.Equal("True", game.shown("monster_script.monster_gold_btn_obj.activeSelf"));
        Assert.Equal("2. Poison Honey Bee", game.shown("text_script.text_monster_name.text"));
        // Level 2 sells for 24 x 2.5 gold a star.
        int star = int.Parse(game.shown("monster_script.monster_new_star"));
        // Worked number: at 3 stars the sale gives 60 x 3 = 180 gold, so the total becomes 886 +
        // 180 = 1066, both shown and saved.
        Assert.Equal(60m * star, decimal.Parse(game.shown("monster_script.monster_final_gold")));
        Assert.Equal("0", game.all_shown("monster_script.monster_num")[1]);
        Assert.Equal(886m + 60 * star, decimal.Parse(game.shown("game_manager_script.gold_total")));
        Assert.Equal("+" + 60 * star, game.shown("monster_script.gold_plus_text.text"));
        // After the sale the gate is back at level 0, so the summon price shows the 30 gold of the
        // first step again.
        Assert.Equal("30", game.shown("text_script.text_summon_gold_text.text"));
        // The saved preference must match the in-game total. A sale that only changed the display
        // would fail here.
        Assert.Equal(886m + 60 * star, decimal.Parse(game.pref("GOLD_TOTAL")));
    }

    // A failed summon drops the monster; the revive takes scrolls, and is refused without.
    [Fact]
    public void failed_summon_is_revived_with_scrolls()
    {
        // With a ceiling of 39, a level 0 shown after a gate tap can only mean a roll failed and
        // dropped the monster. The search takes the first such tap in 40.
        var (taps, _) = first_tap(profile("MONSTER_HIGH_NUM=39"), "monster_script monster_gate_tab", 40,
            v => v[0] == "0", "monster_script.monster_num");
        const string failed = @"show monster_script.monster_num
show monster_script.remember_monster_failed_num
show monster_script.monster_revive_scroll_int
show monster_script.monster_win_rate_plus
show monster_script.monster_re_btn_obj.activeSelf
show text_script.text_monster_failed_text.text
monster_script monster_re_set
show monster_script.monster_num
show game_manager_script.monster_revive_scroll_total_text.color
";
        // The replays differ from the search profile only in the scroll count. The test relies on
        // that count leaving the seeded rolls unchanged, so the failure lands on the same tap.
        var short_game = new game_run(profile("MONSTER_HIGH_NUM=39", "MONSTER_REVIVE_SCROLL=0"));
        short_game.run(times(taps, "monster_script monster_gate_tab\n") + failed);
        short_game.no_exception();
        // The failed level is read back from the game, not from the search, so the cost below
        // follows whatever level the seed failed at.
        int level = int.Parse(short_game.shown("monster_script.remember_monster_failed_num"));
        // Worked number: a failure at level 15 costs (15 - 10) x 2 = 10 scrolls. At level 8 the
        // product is -4, and Math.Max raises it to the minimum of 1.
        int cost = Math.Max(1, (level - 10) * 2);
        // Both shows of the level read 0, before and after monster_re_set, because with no scrolls
        // the revive is refused.
        Assert.Equal(new[] { "0", "0" }, short_game.all_shown("monster_script.monster_num"));
        Assert.Equal(cost.ToString(), short_game.shown("monster_script.monster_revive_scroll_int"));
        // The failure gives a bonus of 1 to the next rolls. The revive test below checks that a
        // sale clears it.
        Assert.Equal("1", short_game.shown("monster_script.monster_win_rate_plus"));
        Assert.Equal("True", short_game.shown("monster_script.monster_re_btn_obj.activeSelf"));
        Assert.Equal("Failed to summon!", short_game.shown("text_script.text_monster_failed_text.text"));
        // A refused revive flashes the scroll total red. Only the red and green parts are
        // compared, so the alpha does not matter.
        Assert.StartsWith("RGBA(1.000, 0.000, 0.000", short_game.shown("game_manager_script.monster_revive_scroll_total_text.color"));

        // Three scrolls above the cost leave exactly 3 after the revive, which is checked both in
        // game and in the saved preference.
        var game = new game_run(profile("MONSTER_HIGH_NUM=39", "MONSTER_REVIVE_SCROLL=" + (cost + 3)));
        game.run(times(taps, "monster_script monster_gate_tab\n") + failed + @"show monster_script.monster_re_btn_obj.activeSelf
show monster_script.monster_regist_btn_obj.activeSelf
show game_manager_script.monster_revive_scroll
wait 1
monster_script gold_get_click
show monster_script.monster_win_rate_plus
");
        game.no_exception();
        // Here the level goes from 0 back to the failed level, because this run can pay for the
        // revive.
        Assert.Equal(new[] { "0", level.ToString() }, game.all_shown("monster_script.monster_num"));
        // The revive button shows while the monster is lost and hides once the monster is
        // restored.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("monster_script.monster_re_btn_obj.activeSelf"));
        Assert.Equal("True", game.shown("monster_script.monster_regist_btn_obj.activeSelf"));
        Assert.Equal("3", game.shown("game_manager_script.monster_revive_scroll"));
        Assert.Equal("3", game.pref("MONSTER_REVIVE_SCROLL"));
        // A gold sale clears the bonus that the failure gave to the next rolls.
        Assert.Equal(new[] { "1", "0" }, game.all_shown("monster_script.monster_win_rate_plus"));
    }

    // Tickets place a random unlocked level (a star ticket with 3 stars or more); a monster
    // above level 30 sells for mana; no ticket left, no summon.
    [Fact]
    public void tickets_summon_and_a_high_monster_sells_for_mana()
    {
        var prefs = profile("MONSTER_HIGH_NUM=39", "TICKET_STAR=30", "TICKET_RAN=1");
        // Thirty star tickets are enough for the search. Each tap spends one, and the saved count
        // below is checked as 30 minus the replayed taps.
        var (taps, _) = first_tap(prefs, "monster_script ticket_star_click", 30, v =>
        {
            int level = int.Parse(v[0]), star = int.Parse(v[1]);
            Assert.InRange(level, 1, 39);
            Assert.InRange(star, 3, 5);
            // The skill string has one letter fewer than the stars, so 3 stars give 2 letters and
            // 5 stars give 4.
            Assert.Equal(star - 1, v[2].Length);
            // Only the tap that produces a level above 30 ends the search, since only such a
            // monster offers the mana sale.
            return level > 30;
        }, "monster_script.monster_num", "monster_script.monster_new_star", "monster_script.monster_skill");
        var game = new game_run(prefs);
        // The ticket panel is shown once before any tap and once after the replay. This brackets
        // the moment a monster takes the gate.
        game.run("show monster_script.ticket_set_obj.activeSelf\n" + times(taps, "monster_script ticket_star_click\n") + @"show monster_script.ticket_set_obj.activeSelf
show monster_script.monster_mana_btn_obj.activeSelf
show monster_script.monster_get_mana_text.text
wait 1
monster_script mana_get_click
wait 1
show game_manager_script.mana_total
show monster_script.monster_num
show monster_script.mana_plus_text.text
monster_script ticket_ran_click
show monster_script.monster_num
monster_script ticket_ran_click
show monster_script.monster_num
show game_manager_script.ticket_ran
");
        game.no_exception();
        // The ticket panel is visible with an empty gate and hidden once a ticket has placed a
        // monster.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("monster_script.ticket_set_obj.activeSelf"));
        Assert.Equal("True", game.shown("monster_script.monster_mana_btn_obj.activeSelf"));
        var mana = game.shown("monster_script.monster_get_mana_text.text");
        // MANA_TOTAL starts at 0, so after the sale the total must equal the mana amount the sell
        // button offered.
        Assert.Equal(mana, game.shown("game_manager_script.mana_total"));
        Assert.Equal("+" + mana, game.shown("monster_script.mana_plus_text.text"));
        Assert.Equal(mana, game.pref("MANA_TOTAL"));
        var levels = game.all_shown("monster_script.monster_num");
        // The mana sale empties the gate before the first random ticket is used.
        Assert.Equal("0", levels[0]);
        Assert.InRange(int.Parse(levels[1]), 1, 39);
        // The second random-ticket click leaves the level unchanged, with no random tickets left.
        Assert.Equal(levels[1], levels[2]);
        Assert.Equal("0", game.shown("game_manager_script.ticket_ran"));
        Assert.Equal((30 - taps).ToString(), game.pref("TICKET_STAR"));
        // Spent tickets are saved, as 0 random and 30 minus the replayed taps for star tickets.
        Assert.Equal("0", game.pref("TICKET_RAN"));
    }

    // The collection book's auto summon climbs to the chosen monster and stops; a new
    // monster lights the book's marker.
    [Fact]
    public void auto_summon_climbs_to_the_chosen_monster_and_a_new_monster_is_marked()
    {
        // The ceiling of 7 lets the auto summon below climb to 6 without meeting the highest
        // level.
        var game = new game_run(profile("MONSTER_HIGH_NUM=7"));
        // Opening the book clears the book's marker, while the marker for monster 7 inside the
        // popup is still on. The auto summon targets monster 6, with 15 waited seconds to finish
        // the climb.
        game.run(@"monster_script new_monster_get
show monster_script.library_new_icon.activeSelf
show monster_script.library_pop_new_icon_7.activeSelf
show monster_script.monster_high_name_text.text
library_script canvas_library_open
show monster_script.library_new_icon.activeSelf
library_script canvas_library_pop_open 6
library_script monster_auto_btn_click
show monster_script.monster_auto_tab_bool
wait 15
show monster_script.monster_num
show monster_script.monster_auto_tab_bool
show library_script.auto_thum_btn.activeSelf
monster_script gold_get_click
show library_script.auto_thum_btn.activeSelf
");
        game.no_exception();
        // The book's marker goes from on to off once the book is opened.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("monster_script.library_new_icon.activeSelf"));
        Assert.Equal("True", game.shown("monster_script.library_pop_new_icon_7.activeSelf"));
        Assert.StartsWith("7. ", game.shown("monster_script.monster_high_name_text.text"));
        Assert.Equal("6", game.shown("monster_script.monster_num"));
        // The auto flag is on right after the button and off again once level 6 is reached.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("monster_script.monster_auto_tab_bool"));
        // The thumbnail of the finished run comes back once the monster is sold.
        Assert.Equal(new[] { "False", "True" }, game.all_shown("library_script.auto_thum_btn.activeSelf"));
    }

    // The tutorial on a new profile, from the first summon to the first placed monster.
    [Fact]
    public void tutorial_leads_from_the_first_summon_to_the_first_slot()
    {
        // A game_run with no profile is a brand new player, which is what starts the tutorial.
        var game = new game_run();
        // Two gate taps summon levels 1 and 2. The monster_resist menu then leads to the slot
        // popup, where slot 1 is filled, and tutorial steps 4 and 5 are opened by hand to reach
        // the last step.
        game.run(@"show monster_script.tutorial_set_1.activeSelf
monster_script monster_gate_tab
monster_script monster_gate_tab
show monster_script.tutorial_set_1.activeSelf
show monster_script.tutorial_set_2.activeSelf
show monster_script.sell_btn_set.activeSelf
show monster_script.monster_num
show monster_script.monster_new_star
game_manager_script menu_click monster_resist
show monster_script.tutorial_set_2_1.activeSelf
monster_pop_script slot_new_set_click 1
show monster_script.tutorial_set_3.activeSelf
monster_script tutorial_set_open 4
monster_script tutorial_set_open 5
show monster_script.tutorial_set_3.activeSelf
show monster_script.tutorial_set_5.activeSelf
show game_manager_script.slot_1_monster_num
show game_manager_script.battle_point
");
        game.no_exception();
        // The first tutorial step is shown at start and hidden after the summons.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("monster_script.tutorial_set_1.activeSelf"));
        Assert.Equal("True", game.shown("monster_script.tutorial_set_2.activeSelf"));
        // During the tutorial the sell buttons are hidden, so the summoned monster can only go
        // into a slot.
        Assert.Equal("False", game.shown("monster_script.sell_btn_set.activeSelf"));
        // Tutorial summons cannot fail and give one star.
        Assert.Equal("2", game.shown("monster_script.monster_num"));
        Assert.Equal("1", game.shown("monster_script.monster_new_star"));
        Assert.Equal("True", game.shown("monster_script.tutorial_set_2_1.activeSelf"));
        // Step 3 appears after the first slot is filled and is hidden again once steps 4 and 5 are
        // opened.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("monster_script.tutorial_set_3.activeSelf"));
        Assert.Equal("True", game.shown("monster_script.tutorial_set_5.activeSelf"));
        // Slot 1 holds the level 2 monster summoned in the tutorial.
        Assert.Equal("2", game.shown("game_manager_script.slot_1_monster_num"));
        Assert.Equal("5", game.shown("game_manager_script.battle_point"));
    }

    // A 4 or 5 star monster's skills are rerolled for gems; short of gems, nothing changes.
    [Fact]
    public void monster_options_reroll_skills_for_gems()
    {
        var prefs = profile("MONSTER_HIGH_NUM=39", "TICKET_STAR=30");
        // The search stops at the first star ticket giving 4 or 5 stars, because only those
        // monsters offer the reroll. first keeps the level and stars of that monster.
        var (taps, first) = first_tap(prefs, "monster_script ticket_star_click", 30, v => int.Parse(v[1]) >= 4,
            "monster_script.monster_num", "monster_script.monster_new_star");
        // Worked number: a level 20 monster with 4 stars costs 20 x 2 x 4 = 160 gems a reroll.
        int cost = int.Parse(first[0]) * 2 * int.Parse(first[1]);
        // Starting with 2 x cost - 1 gems pays the first reroll and leaves cost - 1, exactly one
        // gem short of the second. In the example that is 319 gems, then 159 left.
        prefs["GEM_TOTAL"] = (2 * cost - 1).ToString();
        var game = new game_run(prefs);
        game.run(times(taps, "monster_script ticket_star_click\n") + @"show monster_script.monster_option_re_btn.activeSelf
show text_script.monster_skill_0_text.text
monster_script monster_option_pop_open
show monster_script.canvas_monster_option_pop.activeSelf
show monster_script.option_change_gem_text.text
show monster_script.option_change_pop_skill_text.text
monster_script monster_option_re
show monster_script.canvas_monster_option_pop.activeSelf
show game_manager_script.gem_total
show monster_script.monster_skill
show monster_script.monster_num
show monster_script.monster_new_star
monster_script monster_option_pop_open
monster_script monster_option_re
show monster_script.option_change_gem_text.color
show game_manager_script.gem_total
monster_script monster_option_pop_close
show monster_script.canvas_monster_option_pop.activeSelf
");
        game.no_exception();
        Assert.Equal("True", game.shown("monster_script.monster_option_re_btn.activeSelf"));
        Assert.Equal(cost.ToString(), game.shown("monster_script.option_change_gem_text.text"));
        // The popup shows the skills of the main monster panel.
        var skills = game.output.Split("text_script.monster_skill_0_text.text = ")[1].Split("\nmonster_script monster_option_pop_open")[0];
        Assert.NotEqual("", skills);
        // The popup's skill text must begin the main panel's text, so it may show a leading part
        // of it but nothing else.
        Assert.StartsWith(game.shown("monster_script.option_change_pop_skill_text.text"), skills);
        // The popup is open after the first open, closes itself after a paid reroll, and is closed
        // by hand after the refused one.
        Assert.Equal(new[] { "True", "False", "False" }, game.all_shown("monster_script.canvas_monster_option_pop.activeSelf"));
        // Both totals are cost - 1: after the paid reroll, and again after the refused one.
        Assert.Equal(new[] { (cost - 1).ToString(), (cost - 1).ToString() }, game.all_shown("game_manager_script.gem_total"));
        // A reroll replaces the skill letters but keeps their count at stars - 1, and it leaves
        // the level and stars as they were.
        Assert.Equal(int.Parse(first[1]) - 1, game.shown("monster_script.monster_skill").Length);
        Assert.Equal(first[0], game.shown("monster_script.monster_num"));
        Assert.Equal(first[1], game.shown("monster_script.monster_new_star"));
        // A refused reroll flashes the gem price red.
        Assert.StartsWith("RGBA(1.000, 0.000, 0.000", game.shown("monster_script.option_change_gem_text.color"));
        Assert.Equal((cost - 1).ToString(), game.pref("GEM_TOTAL"));
    }

    // A summoned monster goes into the next empty slot, or replaces a slotted one after the
    // comparison popup; the team is saved.
    [Fact]
    public void summoned_monster_is_placed_in_a_new_slot_or_replaces_one()
    {
        // Slots 1 and 2 are taken, so slot 3 is the next empty one and slot 4 is not yet offered.
        var game = new game_run(profile(team));
        // The first gate tap summons a Slime, which is placed in slot 3. The second tap summons
        // another Slime, which is compared with slot 1's Skeleton Soldier. The comparison is
        // closed once and then reopened before slot_change replaces slot 1. The skill is shown
        // before the swap so it can be checked against the saved string.
        game.run(@"monster_script monster_gate_tab
game_manager_script menu_click monster_resist
show monster_pop_script.slot_0_obj.activeSelf
show monster_pop_script.slot_0_monster_name_text.text
show monster_pop_script.slot_3_set_btn.activeSelf
show monster_pop_script.slot_4_set_btn.activeSelf
monster_pop_script slot_new_set_click 3
show game_manager_script.game_state
show monster_pop_script.slot_3_monster_name_text.text
show monster_script.monster_num
monster_script monster_gate_tab
game_manager_script menu_click monster_resist
monster_pop_script monster_change_pop_open 1
show monster_pop_script.monster_change_pop.activeSelf
show monster_pop_script.monster_arrow_1_obj.activeSelf
show monster_pop_script.monster_change_pop_name_left.text
show monster_pop_script.monster_change_pop_name_right.text
show monster_pop_script.monster_change_pop_atk_right.text
show text_script.text_monster_atk_text.text
monster_pop_script monster_change_pop_close
show monster_pop_script.monster_change_pop.activeSelf
show monster_pop_script.monster_arrow_1_obj.activeSelf
show monster_script.monster_skill
monster_pop_script monster_change_pop_open 1
monster_pop_script slot_change
show game_manager_script.slot_1_monster_num
show game_manager_script.slot_1_monster_lv
show monster_script.wait_monster_name_1.text
");
        game.no_exception();
        Assert.Equal("True", game.shown("monster_pop_script.slot_0_obj.activeSelf"));
        Assert.Equal("1. Slime", game.shown("monster_pop_script.slot_0_monster_name_text.text"));
        Assert.Equal("True", game.shown("monster_pop_script.slot_3_set_btn.activeSelf"));
        Assert.Equal("False", game.shown("monster_pop_script.slot_4_set_btn.activeSelf"));
        // Placing a monster in a new slot returns the game to the main state.
        Assert.Equal("main", game.shown("game_manager_script.game_state"));
        Assert.Equal("1. Slime", game.shown("monster_pop_script.slot_3_monster_name_text.text"));
        // The gate is empty after placing, so the next gate tap summons from level 0 again.
        Assert.Equal("0", game.shown("monster_script.monster_num"));
        Assert.Equal(new[] { "True", "False" }, game.all_shown("monster_pop_script.monster_change_pop.activeSelf"));
        Assert.Equal(new[] { "True", "False" }, game.all_shown("monster_pop_script.monster_arrow_1_obj.activeSelf"));
        // In the comparison the slotted monster is on the left and the new one on the right.
        Assert.Equal("5. Skeleton Soldier", game.shown("monster_pop_script.monster_change_pop_name_left.text"));
        Assert.Equal("1. Slime", game.shown("monster_pop_script.monster_change_pop_name_right.text"));
        // The right column's attack is the same figure the main panel shows for the gate monster.
        Assert.Equal(game.shown("text_script.text_monster_atk_text.text"), game.shown("monster_pop_script.monster_change_pop_atk_right.text"));
        Assert.Equal("1", game.shown("game_manager_script.slot_1_monster_num"));
        // The replaced slot takes the new monster's level 1, not the old level 3.
        Assert.Equal("1", game.shown("game_manager_script.slot_1_monster_lv"));
        Assert.Equal("1. Slime", game.shown("monster_script.wait_monster_name_1.text"));
        Assert.Equal("1", game.pref("SLOT_3_MONSTER_NUM"));
        Assert.Equal("1", game.pref("SLOT_1_MONSTER_NUM"));
        Assert.Equal("1", game.pref("SLOT_1_MONSTER_LV"));
        // The saved skill string is the one shown on the gate before the swap, so the swap carries
        // the summoned monster's skills into the slot.
        Assert.Equal(game.shown("monster_script.monster_skill"), game.pref("SLOT_1_MONSTER_SKILL_STRING"));
    }

    // The team popup shows a slot's details and upgrades a slot for gold; short of gold the
    // level stays; the level is kept across a restart.
    [Fact]
    public void slot_upgrade_costs_gold_and_is_kept()
    {
        // Append makes a new array, so the static team is not changed. The later GOLD_TOTAL=2000
        // overrides the default billion.
        var game = new game_run(profile(team.Append("GOLD_TOTAL=2000").ToArray()));
        // Detail 1, detail 2 and detail 1 again leave only slot 2's details open. Slot 2's upgrade
        // is paid, and slot 1's upgrade is then tried with what gold is left.
        game.run(@"game_manager_script menu_click monster
show monster_pop_script.monster_pop_canvas.activeSelf
show monster_pop_script.slot_2_upgrade_btn.activeSelf
show monster_pop_script.slot_3_upgrade_btn.activeSelf
monster_pop_script slot_detail_click 1
monster_pop_script slot_detail_click 2
show monster_pop_script.monster_arrow_1_obj.activeSelf
show monster_pop_script.monster_arrow_2_obj.activeSelf
monster_pop_script slot_detail_click 1
show monster_pop_script.skill_detail_1.activeSelf
show monster_pop_script.monster_arrow_1_obj.activeSelf
show monster_pop_script.skill_detail_2.activeSelf
show game_manager_script.gold_total
show monster_pop_script.slot_2_upgrade_cost
show monster_pop_script.slot_2_monster_atk_text.text
monster_pop_script slot_upgrade_click 2
show monster_pop_script.skill_detail_2.activeSelf
show game_manager_script.gold_total
show monster_pop_script.slot_2_monster_lv_text.text
show monster_pop_script.slot_2_monster_atk_text.text
show monster_pop_script.slot_1_upgrade_cost
monster_pop_script slot_upgrade_click 1
show game_manager_script.gold_total
show game_manager_script.slot_1_monster_lv
show monster_pop_script.slot_1_upgrade_cost_text.color
quit
");
        game.no_exception();
        Assert.Equal("True", game.shown("monster_pop_script.monster_pop_canvas.activeSelf"));
        Assert.Equal("True", game.shown("monster_pop_script.slot_2_upgrade_btn.activeSelf"));
        Assert.Equal("False", game.shown("monster_pop_script.slot_3_upgrade_btn.activeSelf"));
        // Slot 1's arrow is on after the first detail click and off after the second click on the
        // same slot.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("monster_pop_script.monster_arrow_1_obj.activeSelf"));
        Assert.Equal("True", game.shown("monster_pop_script.monster_arrow_2_obj.activeSelf"));
        Assert.Equal("False", game.shown("monster_pop_script.skill_detail_1.activeSelf"));
        // The upgrade hides the details.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("monster_pop_script.skill_detail_2.activeSelf"));
        // The three gold totals are read before the upgrades, after slot 2's upgrade, and after
        // slot 1's refused upgrade.
        var gold = game.all_shown("game_manager_script.gold_total").Select(decimal.Parse).ToArray();
        decimal cost = decimal.Parse(game.shown("monster_pop_script.slot_2_upgrade_cost"));
        // Worked check: gold[0] is 2000, and gold[1] is 2000 minus slot 2's shown cost.
        Assert.Equal(2000m - cost, gold[1]);
        Assert.Equal("Lv.2", game.shown("monster_pop_script.slot_2_monster_lv_text.text"));
        var attack = game.all_shown("monster_pop_script.slot_2_monster_atk_text.text").Select(decimal.Parse).ToArray();
        Assert.True(attack[1] > attack[0]);
        // Slot 1's cost is above the gold left, which is why the next total is unchanged and slot
        // 1 stays at level 3.
        Assert.True(decimal.Parse(game.shown("monster_pop_script.slot_1_upgrade_cost")) > gold[1]);
        Assert.Equal(gold[1], gold[2]);
        Assert.Equal("3", game.shown("game_manager_script.slot_1_monster_lv"));
        Assert.StartsWith("RGBA(0.500, 0.400, 0.300", game.shown("monster_pop_script.slot_1_upgrade_cost_text.color"));

        // The second script holds only shows, so level 2 can only come from what the first run
        // saved.
        game.run("show game_manager_script.slot_2_monster_lv\nshow monster_pop_script.slot_2_monster_lv_text.text\n");
        game.no_exception();
        Assert.Equal("2", game.shown("game_manager_script.slot_2_monster_lv"));
        Assert.Equal("Lv.2", game.shown("monster_pop_script.slot_2_monster_lv_text.text"));
    }

    // Slots 7 and 8 are bought with gems, 8 only after 7; short of gems, or out of order,
    // the price flashes; the unlock is kept across a restart.
    [Fact]
    public void slots_7_and_8_are_unlocked_with_gems_in_order()
    {
        // With SLOT_LOCK_CHK=2, slot 6 is already open and slot 7 is the next one to buy.
        var game = new game_run(profile("GEM_TOTAL=2500", "SLOT_LOCK_CHK=2"));
        // The script tries 8 out of order, opens 7's price and closes it, buys 7, waits, then
        // tries 8 again with 1500 gems left.
        game.run(@"show monster_pop_script.slot_lock_6.activeSelf
monster_pop_script slot_unlock 8
show monster_pop_script.slot_unlock_pop.activeSelf
show monster_pop_script.slot_7_unlock_cost_text.color
monster_pop_script slot_unlock 7
show monster_pop_script.slot_unlock_pop.activeSelf
show monster_pop_script.slot_lock_cost.text
monster_pop_script slot_unlock_pop_close
show monster_pop_script.slot_unlock_pop.activeSelf
show game_manager_script.gem_total
monster_pop_script slot_unlock 7
monster_pop_script slot_unlock_open
show monster_pop_script.slot_unlock_pop.activeSelf
show game_manager_script.gem_total
show monster_pop_script.slot_lock_7.activeSelf
show monster_pop_script.slot_lock_8.activeSelf
wait 1
monster_pop_script slot_unlock 8
show monster_pop_script.slot_unlock_pop.activeSelf
show monster_pop_script.slot_8_unlock_cost_text.color
");
        game.no_exception();
        Assert.Equal("False", game.shown("monster_pop_script.slot_lock_6.activeSelf"));
        // The unlock popup opens only for the in-order request for slot 7. It is off after slot 8
        // is refused, after the close, after the purchase, and after the second request for slot
        // 8.
        Assert.Equal(new[] { "False", "True", "False", "False", "False" }, game.all_shown("monster_pop_script.slot_unlock_pop.activeSelf"));
        Assert.StartsWith("RGBA(1.000, 0.000, 0.000", game.shown("monster_pop_script.slot_7_unlock_cost_text.color"));
        Assert.Equal("1000", game.shown("monster_pop_script.slot_lock_cost.text"));
        // Worked number: 2500 - 1000 = 1500 gems once slot 7 is bought.
        Assert.Equal(new[] { "2500", "1500" }, game.all_shown("game_manager_script.gem_total"));
        Assert.Equal("False", game.shown("monster_pop_script.slot_lock_7.activeSelf"));
        Assert.Equal("True", game.shown("monster_pop_script.slot_lock_8.activeSelf"));
        Assert.StartsWith("RGBA(1.000, 0.000, 0.000", game.shown("monster_pop_script.slot_8_unlock_cost_text.color"));
        // Buying slot 7 raises the saved lock count from 2 to 3.
        Assert.Equal("3", game.pref("SLOT_LOCK_CHK"));
        Assert.Equal("1500", game.pref("GEM_TOTAL"));

        game.run("show monster_pop_script.slot_lock_7.activeSelf\nshow game_manager_script.slot_lock_chk\n");
        game.no_exception();
        Assert.Equal("False", game.shown("monster_pop_script.slot_lock_7.activeSelf"));
        Assert.Equal("3", game.shown("game_manager_script.slot_lock_chk"));
    }

    // A full team of eight is drawn from the save, each slot by its own slot_N_set, with its
    // name, level and stars (skill letters + 1), also on the idle screen.
    [Fact]
    public void eight_saved_slots_are_each_drawn()
    {
        // A lock count of 4 opens all eight slots in this profile.
        var pairs = new List<string> { "SLOT_LOCK_CHK=4" };
        // Stars are skill letters + 1, so these strings give 1, 2, 3, 4, 5, 1, 2 and 3 stars for
        // slots 1 to 8.
        string[] skills = { "", "a", "bc", "def", "abca", "", "b", "cd" };
        for (int n = 1; n <= 8; n++)
            pairs.AddRange(new[] { $"SLOT_{n}_MONSTER_NUM={n + 10}", $"SLOT_{n}_MONSTER_LV={n}", $"SLOT_{n}_MONSTER_SKILL_STRING={skills[n - 1]}" });
        var game = new game_run(profile(pairs.ToArray()));
        var looks = string.Concat(Enumerable.Range(1, 8).Select(n => $@"show monster_pop_script.slot_{n}_monster_name_text.text
show monster_pop_script.slot_{n}_monster_lv_text.text
show monster_pop_script.slot_{n}_monster_star_Image.sprite
show monster_script.wait_monster_name_{n}.text
show game_manager_script.slot_{n}_monster_power
"));
        game.run("game_manager_script menu_click monster\n" + looks + "show monster_pop_script.slot_8_upgrade_btn.activeSelf\nshow monster_pop_script.slot_8_set_btn.activeSelf\n");
        game.no_exception();
        for (int n = 1; n <= 8; n++)
        {
            var name = game.shown($"monster_pop_script.slot_{n}_monster_name_text.text");
            Assert.StartsWith(n + 10 + ". ", name);
            Assert.Equal(name, game.shown($"monster_script.wait_monster_name_{n}.text"));
            Assert.Equal("Lv." + n, game.shown($"monster_pop_script.slot_{n}_monster_lv_text.text"));
            // The star sprite's shown name ends with the star count in brackets, which is checked
            // against the letter count + 1.
            Assert.EndsWith("[" + (skills[n - 1].Length + 1) + "]", game.shown($"monster_pop_script.slot_{n}_monster_star_Image.sprite"));
            Assert.True(decimal.Parse(game.shown($"game_manager_script.slot_{n}_monster_power")) > 0);
        }
        Assert.Equal("True", game.shown("monster_pop_script.slot_8_upgrade_btn.activeSelf"));
        // With all eight slots filled, slot 8 offers an upgrade and no set button.
        Assert.Equal("False", game.shown("monster_pop_script.slot_8_set_btn.activeSelf"));
    }

    // Rule: a summon short of gold is refused, flashes the gold, and ends an auto summon.
    [Fact]
    public void summon_short_of_gold_is_refused_and_stops_the_auto_summon()
    {
        // 29 gold is one short of the 30 that the first summon step costs.
        var game = new game_run(profile("GOLD_TOTAL=29"));
        game.run(@"monster_script monster_gate_tab
show monster_script.monster_num
show game_manager_script.gold_total
show game_manager_script.gold_total_text.color
show text_script.text_summon_gold_text.color
library_script canvas_library_open
library_script canvas_library_pop_open 2
library_script monster_auto_btn_click
show monster_script.monster_auto_tab_bool
wait 1
show monster_script.monster_num
");
        game.no_exception();
        // The level stays 0 both after the refused gate tap and after the auto summon's wait.
        Assert.Equal(new[] { "0", "0" }, game.all_shown("monster_script.monster_num"));
        Assert.Equal("29", game.shown("game_manager_script.gold_total"));
        Assert.StartsWith("RGBA(1.000, 0.000, 0.000", game.shown("game_manager_script.gold_total_text.color"));
        Assert.StartsWith("RGBA(1.000, 0.000, 0.000", game.shown("text_script.text_summon_gold_text.color"));
        // The flag is already off at the show right after the auto button, before any wait.
        Assert.Equal("False", game.shown("monster_script.monster_auto_tab_bool"));
    }
}
