/*
 * Exercises skills and artifacts with scripted runs that each begin with "wait 1", then compares
 * the values the scripts showed. profile turns "KEY=VALUE" strings into saved keys on top of a
 * two-monster player, and loadout gives the bought string and the same five slots for the main,
 * map and pvp sets. numbers parses every value shown for a path so damage and power can be
 * subtracted and compared. taps repeats one command once per argument, which keeps repeated button
 * presses short. Tests that cross a restart run a second script on the same game_run, and that
 * script starts from the first run's saved keys.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

/// <summary>
/// The skills (the skill screen and the casts in battle) and the artifacts, each run from the start
/// through the host.
/// </summary>
public class skill_artifact_tests
{
    /// <summary>A player with monsters in slots 1 and 2, and the given keys on top.</summary>
    static Dictionary<string, string> profile(params string[] pairs)
    {
        // Slot 1 holds monster 3 and slot 2 monster 2, both at level 1; 1,000,000 gold covers the
        // buys unless a test overrides it.
        var prefs = new Dictionary<string, string> {
            ["PLAYER_LV"] = "5", ["GOLD_TOTAL"] = "1000000", ["MANA_TOTAL"] = "0", ["GEM_TOTAL"] = "0", ["LANGUAGE_STRING"] = "ENGLISH",
            ["SLOT_1_MONSTER_NUM"] = "3", ["SLOT_1_MONSTER_LV"] = "1", ["SLOT_2_MONSTER_NUM"] = "2", ["SLOT_2_MONSTER_LV"] = "1" };
        // Each pair is cut at '=': a pair with no '=' throws on index 1, and a value holding a
        // second '=' keeps only the part before it. Later pairs override earlier ones and the
        // defaults.
        foreach (var pair in pairs) prefs[pair.Split('=')[0]] = pair.Split('=')[1];
        return prefs;
    }

    /// <summary>A loadout of the same five slots for the stage, the invasion and the duel.</summary>
    static string[] loadout(string bought, string slots) =>
        new[] { "SKILL_BUY_STRING=" + bought, "SKILL_SET_MAIN=" + slots, "SKILL_SET_MAP=" + slots, "SKILL_SET_PVP=" + slots };

    /// <summary>
    /// Invariant culture keeps "." as the decimal point whatever the machine's locale, and decimal
    /// keeps differences exact, so 7830 compares equal.
    /// </summary>
    static List<decimal> numbers(game_run game, string path) =>
        game.all_shown(path).Select(v => decimal.Parse(v, CultureInfo.InvariantCulture)).ToList();

    /// <summary>
    /// taps("s", "m", 1, 8) gives "s m 1\ns m 8\n".
    /// </summary>
    static string taps(string script, string method, params int[] args) =>
        string.Concat(args.Select(a => script + " " + method + " " + a + "\n"));

    // Skills are bought, put in the loadout and levelled on the skill screen, and cast in
    // battle they hit the castle.
    [Fact]
    public void skills_are_bought_placed_levelled_and_cast_in_battle()
    {
        // Stage 40, with no skills bought yet.
        var game = new game_run(profile("GAME_STAGE=40"));
        // Skills 1 and 8 are bought and placed, and skill 1 takes five single levels and one
        // ten-level step. The pvp set is picked and skill 8 removed, skill 8 is placed again from
        // the main screen, and then skill 1 is cast at the castle.
        game.run("wait 1\ngame_manager_script menu_click skill\n"
            + "show canvas_skill_script.skill_8_buy_cost.text\n"
            + taps("canvas_skill_script", "buy_skill", 1, 8)
            + "show game_manager_script.gold_total\n"
            + "canvas_skill_script skill_plus_btn_click 1\ncanvas_skill_script skill_slot_plus_click 1\n"
            + "canvas_skill_script skill_plus_btn_click 2\ncanvas_skill_script skill_slot_plus_click 8\n"
            + "show game_manager_script.skill_set_main\n"
            + taps("canvas_skill_script", "skill_upgrade_click", 1, 1, 1, 1, 1)
            + "show canvas_skill_script.skill_1_upgrade_10_btn_obj.activeSelf\nshow canvas_skill_script.skill_1_upgrade_cost_text_10.text\n"
            + "canvas_skill_script skill_upgrade_10_click 1\n"
            + "show game_manager_script.skill_1_level\nshow game_manager_script.gold_total\n"
            + "canvas_skill_script skill_set_type 3\nshow canvas_skill_script.now_set_skill_string\n"
            + "canvas_skill_script skill_icon_minus_click 8\nshow game_manager_script.skill_set_main\n"
            + "canvas_skill_script skill_set_info_obj_close\n"
            + "game_manager_script menu_click main\ncanvas_skill_script skill_plus_click 2\nshow game_manager_script.game_state\n"
            + "canvas_skill_script skill_slot_plus_click 8\nshow game_manager_script.skill_set_main\n"
            + "game_manager_script menu_click main\nshow skill_script.skill_8_obj.transform.localPosition.x\n"
            + "show castle_script.castle_hp_now\nskill_script skill_click 1\nshow castle_script.castle_hp_now\n"
            + "show damage_num_script.damage_num_skill_1_text.text\nshow effect_manager.skill_thunder_ParticleSystem.isPlaying\n"
            + "show skill_script.skill_1_text.text\n");
        game.no_exception();
        Assert.Equal("8000", game.shown("canvas_skill_script.skill_8_buy_cost.text"));
        // 1,000,000 − 8,500 for skills 1 (500) and 8 (8,000); then 125,500 more for the five
        // single levels (6,000) and the ten-level step (119,500).
        Assert.Equal(new[] { "991500", "866000" }, game.all_shown("game_manager_script.gold_total"));
        // The main set after placing 1 and 8, after skill 8 is removed, and after it is placed
        // again from the main screen; each character is one slot's skill number, 0 when empty.
        Assert.Equal(new[] { "18000", "10000", "18000" }, game.all_shown("game_manager_script.skill_set_main"));
        // Five single levels show the ten-level button: levels 6 to 15 cost 119,500 together.
        Assert.Equal("True", game.shown("canvas_skill_script.skill_1_upgrade_10_btn_obj.activeSelf"));
        Assert.Equal("119.5K", game.shown("canvas_skill_script.skill_1_upgrade_cost_text_10.text"));
        // 1 + 5 + 10 levels.
        Assert.Equal("16", game.shown("game_manager_script.skill_1_level"));
        Assert.Equal("pvp", game.shown("canvas_skill_script.now_set_skill_string"));
        // Tapping the skill slot button from the main screen switched the game to the skill
        // screen.
        Assert.Equal("skill", game.shown("game_manager_script.game_state"));
        // Skill 8 sits in the second slot; the restart test finds the first slot at -72.
        Assert.Equal("-36", game.shown("skill_script.skill_8_obj.transform.localPosition.x"));
        // Thunder at level 16: 48 + round(16 * 16 * 8 * 3.8) = 7830, off the castle at once.
        var hp = numbers(game, "castle_script.castle_hp_now");
        Assert.Equal(7830, hp[0] - hp[1]);
        Assert.Equal("7830", game.shown("damage_num_script.damage_num_skill_1_text.text"));
        Assert.Equal("True", game.shown("effect_manager.skill_thunder_ParticleSystem.isPlaying"));
        // The cooldown count right after the cast: 7 s with no skill time artifact.
        Assert.Equal("7", game.shown("skill_script.skill_1_text.text"));
        // The bought skills, the main set and the level all reach the saved keys.
        Assert.Equal("18", game.pref("SKILL_BUY_STRING"));
        Assert.Equal("18000", game.pref("SKILL_SET_MAIN"));
        Assert.Equal("16", game.pref("SKILL_1_LEVEL"));
    }

    // An artifact is rolled for gems, one is levelled and one sold; the attack artifact's
    // bonus reaches the monsters' power.
    [Fact]
    public void artifacts_are_rolled_levelled_and_sold_and_their_bonus_reaches_the_monsters()
    {
        // Seven three-character slots, with an empty slot between a34 and l20 that opening the
        // screen squeezes out.
        var game = new game_run(profile("GEM_TOTAL=5000", "ARTIFACT_SAVE_STRING=a34000l20000000000000"));
        // The script rolls one artifact, levels slot 1 once, sells slot 2 and leaves the screen
        // with the back key.
        game.run("wait 1\nshow game_manager_script.slot_1_monster_power\n"
            + "game_manager_script menu_click artifact\nshow artifact_script.canvas_artifact.activeSelf\n"
            + "show game_manager_script.artifact_save_string\nshow artifact_script.artifact_get_cost_text.text\n"
            + "show artifact_script.artifact_slot_1_lv.text\nshow artifact_script.slot_1_up_btn.activeSelf\nshow artifact_script.sell_btn.activeSelf\n"
            + "artifact_script artifact_pop_open\nshow artifact_script.artifact_get_pop.activeSelf\n"
            + "artifact_script artifact_get_btn_click\nshow game_manager_script.gem_total\nwait 10\n"
            + "show artifact_script.artifact_pop_ok_btn.activeSelf\nshow artifact_script.slot_count_text.text\n"
            + "artifact_script artifact_pop_close\nshow artifact_script.artifact_get_pop.activeSelf\n"
            + "artifact_script artifact_up_click 1\nshow artifact_script.up_pop_gem_text.text\n"
            + "artifact_script artifact_up_ok\nshow artifact_script.up_pop_lv_text.text\nshow game_manager_script.gem_total\n"
            + "show artifact_script.artifact_atk_bonus\nshow game_manager_script.slot_1_monster_power\n"
            + "artifact_script artifact_up_pop_close\nshow artifact_script.artifact_up_pop_obj.activeSelf\n"
            + "artifact_script slot_sell_click\nshow artifact_script.slot_2_sell_text.text\n"
            + "artifact_script artifact_sell 2\nshow game_manager_script.gem_total\nshow artifact_script.artifact_skill_time_bonus\n"
            + "key Escape\nshow game_manager_script.game_state\nshow artifact_script.canvas_artifact.activeSelf\n");
        game.no_exception();
        // Open while on the screen, closed after the Escape key.
        Assert.Equal(new[] { "True", "False" }, game.all_shown("artifact_script.canvas_artifact.activeSelf"));
        // Opening moves the filled slots to the front.
        Assert.Equal("a34l20000000000000000", game.shown("game_manager_script.artifact_save_string"));
        Assert.Equal("1000", game.shown("artifact_script.artifact_get_cost_text.text"));
        // a34 shows Lv.5: the stored level digit is one below the shown level, and a35 showing
        // Lv.6 after the level up matches this.
        Assert.Equal("Lv.5", game.shown("artifact_script.artifact_slot_1_lv.text"));
        // The screen opens in level-up mode, with the toggle to sell mode.
        Assert.Equal("True", game.shown("artifact_script.slot_1_up_btn.activeSelf"));
        Assert.Equal("True", game.shown("artifact_script.sell_btn.activeSelf"));
        Assert.Equal(new[] { "True", "False" }, game.all_shown("artifact_script.artifact_get_pop.activeSelf"));
        // After 10 s the roll has finished and its OK button shows.
        Assert.Equal("True", game.shown("artifact_script.artifact_pop_ok_btn.activeSelf"));
        // Three of the seven slots are filled after the roll.
        Assert.Equal("3 / 7", game.shown("artifact_script.slot_count_text.text"));
        Assert.Equal("1500", game.shown("artifact_script.up_pop_gem_text.text"));
        Assert.Equal("Lv.6", game.shown("artifact_script.up_pop_lv_text.text"));
        // 5000 − 1000 for the roll, − 1500 for the level up, + 150 from the sale.
        Assert.Equal(new[] { "4000", "2500", "2650" }, game.all_shown("game_manager_script.gem_total"));
        Assert.Equal("160", game.shown("artifact_script.artifact_atk_bonus"));
        var power = numbers(game, "game_manager_script.slot_1_monster_power");
        // power[0] was shown before the level up and power[1] after it.
        Assert.True(power[1] > power[0], string.Join(" < ", power));
        Assert.Equal("False", game.shown("artifact_script.artifact_up_pop_obj.activeSelf"));
        Assert.Equal("+150", game.shown("artifact_script.slot_2_sell_text.text"));
        // l20, the only skill time artifact here, has been sold, so no skill time bonus is left.
        Assert.Equal("0", game.shown("artifact_script.artifact_skill_time_bonus"));
        // The back key works again once the roll is over.
        Assert.Equal("main", game.shown("game_manager_script.game_state"));
        // 21 characters for seven slots: slot 1 is a35 and the sold slot 2 stays empty in place.
        var saved = game.pref("ARTIFACT_SAVE_STRING");
        Assert.Equal(21, saved.Length);
        Assert.StartsWith("a35000", saved);
        // Slot 3 holds the random roll, so the test only checks that it is filled.
        Assert.NotEqual("000", saved.Substring(6, 3));
    }

    [Fact]
    public void skill_buy_and_upgrade_are_refused_short_of_gold_and_levels_stop_at_the_cap()
    {
        // 1200 gold is enough for skill 1 and two of its levels, but not for skill 2.
        var poor = new game_run(profile("GOLD_TOTAL=1200"));
        poor.run("wait 1\ngame_manager_script menu_click skill\ncanvas_skill_script buy_skill 2\n"
            + "show game_manager_script.gold_total\nshow canvas_skill_script.skill_2_buy_btn.activeSelf\n"
            + "canvas_skill_script buy_skill 1\nshow game_manager_script.gold_total\n"
            + taps("canvas_skill_script", "skill_upgrade_click", 1, 1, 1)
            + "show game_manager_script.skill_1_level\nshow game_manager_script.gold_total\n"
            + "show canvas_skill_script.skill_1_upgrade_cost_text.color\n");
        poor.no_exception();
        // Skill 2 costs 3000; skill 1 costs 500, its levels 200 and 500, and the third 1000.
        Assert.Equal(new[] { "1200", "700", "0" }, poor.all_shown("game_manager_script.gold_total"));
        // Skill 2 stays unbought, so its buy button remains.
        Assert.Equal("True", poor.shown("canvas_skill_script.skill_2_buy_btn.activeSelf"));
        Assert.Equal("3", poor.shown("game_manager_script.skill_1_level"));
        // The cost text's color with 0 gold against the next level's 1000.
        Assert.Equal("RGBA(0.500, 0.400, 0.300, 1.000)", poor.shown("canvas_skill_script.skill_1_upgrade_cost_text.color"));
        // Only skill 1 reached the saved bought string.
        Assert.Equal("1", poor.pref("SKILL_BUY_STRING"));

        // The ten-level button shown for 119,500 goes stale once skill 7 is bought for 10,000: a tap
        // then buys nothing.
        var stale = new game_run(profile("GOLD_TOTAL=126000"));
        // Skill 1 and five levels use 6,500 of 126,000, leaving exactly the 119,500 the ten-level
        // button asks; buying skill 7 then drops gold below it.
        stale.run("wait 1\ngame_manager_script menu_click skill\ncanvas_skill_script buy_skill 1\n"
            + taps("canvas_skill_script", "skill_upgrade_click", 1, 1, 1, 1, 1)
            + "show canvas_skill_script.skill_1_upgrade_10_btn_obj.activeSelf\ncanvas_skill_script buy_skill 7\n"
            + "canvas_skill_script skill_upgrade_10_click 1\nshow game_manager_script.skill_1_level\nshow game_manager_script.gold_total\n");
        stale.no_exception();
        Assert.Equal("True", stale.shown("canvas_skill_script.skill_1_upgrade_10_btn_obj.activeSelf"));
        // Still level 6 after the tap.
        Assert.Equal("6", stale.shown("game_manager_script.skill_1_level"));
        // 126,000 − 500 − 6,000 − 10,000; the ten-level tap took nothing.
        Assert.Equal("109500", stale.shown("game_manager_script.gold_total"));

        // Skill 3 is bought and placed five levels below its cap, with gold that cannot run out.
        var rich = new game_run(profile(new[] { "GOLD_TOTAL=10000000000000", "SKILL_3_LEVEL=195" }.Concat(loadout("3", "30000")).ToArray()));
        // Five taps take it to 200; gold is shown before and after a sixth tap to check that this
        // tap costs nothing.
        rich.run("wait 1\ngame_manager_script menu_click skill\n"
            + taps("canvas_skill_script", "skill_upgrade_click", 3, 3, 3, 3, 3)
            + "show game_manager_script.gold_total\ncanvas_skill_script skill_upgrade_click 3\n"
            + "show game_manager_script.gold_total\nshow game_manager_script.skill_3_level\n"
            + "show canvas_skill_script.skill_3_upgrade_cost_text.text\nshow canvas_skill_script.skill_3_upgrade_10_btn_obj.activeSelf\n");
        rich.no_exception();
        // Skill 3 stops at level 200, and its ten-level button needs room for ten more levels.
        Assert.Equal("200", rich.shown("game_manager_script.skill_3_level"));
        Assert.Equal("Max", rich.shown("canvas_skill_script.skill_3_upgrade_cost_text.text"));
        Assert.Equal("False", rich.shown("canvas_skill_script.skill_3_upgrade_10_btn_obj.activeSelf"));
        var gold = rich.all_shown("game_manager_script.gold_total");
        // gold[0] before the sixth tap and gold[1] after it are equal.
        Assert.Equal(gold[0], gold[1]);
        Assert.Equal("200", rich.pref("SKILL_3_LEVEL"));
    }

    [Fact]
    public void a_cast_skill_waits_out_its_cooldown_which_a_skill_time_artifact_shortens()
    {
        // The skill time artifact l59: 6 + 9 * 0.2 = 7.8% off every cooldown.
        var game = new game_run(profile(new[] { "GAME_STAGE=40", "ARTIFACT_SAVE_STRING=l59000000000000000000" }.Concat(loadout("168", "16800")).ToArray()));
        // Skills 1, 6 and 8 are bought and placed. Thunder is cast, tapped again while cooling,
        // and cast again after the cooldown; power is checked during the buff and about 10 s after
        // its cast.
        game.run("wait 1\nshow castle_script.castle_hp_now\nskill_script skill_click 1\nshow castle_script.castle_hp_now\n"
            + "show skill_script.skill_1_text.text\nskill_script skill_click 1\nshow castle_script.castle_hp_now\n"
            + "skill_script skill_click 8\nshow skill_script.skill_8_text.text\n"
            + "show game_manager_script.slot_1_monster_power\nskill_script skill_click 6\nshow game_manager_script.slot_1_monster_power\n"
            + "wait 7\nshow skill_script.skill_1_text.text\n"
            + "show castle_script.castle_hp_now\nskill_script skill_click 1\nshow castle_script.castle_hp_now\n"
            + "wait 3\nshow game_manager_script.slot_1_monster_power\nshow skill_script.skill_6_act_text.text\n");
        game.no_exception();
        var hp = numbers(game, "castle_script.castle_hp_now");
        // Thunder at level 1 takes 50; a second tap while it cools down takes nothing.
        Assert.Equal(50, hp[0] - hp[1]);
        // hp[2] is read after the tap made during the cooldown.
        Assert.Equal(hp[1], hp[2]);
        // After the 7 s wait the shortened cooldown is over, and thunder hits again.
        Assert.Equal(50, hp[3] - hp[4]);
        // 7 s less 7.8% is 6 whole seconds; poison's 30 s, 27.
        Assert.Equal(new[] { "6", "" }, game.all_shown("skill_script.skill_1_text.text"));
        Assert.Equal("27", game.shown("skill_script.skill_8_text.text"));
        // The power buff (+50% for 8 s at level 1) raises the slots' power while it lasts.
        var power = numbers(game, "game_manager_script.slot_1_monster_power");
        Assert.True(power[1] > power[0], string.Join(" < ", power));
        // Power about 10 s after the buff's cast is back to its first value.
        Assert.Equal(power[0], power[2]);
        Assert.Equal("", game.shown("skill_script.skill_6_act_text.text"));
    }

    [Fact]
    public void artifact_roll_and_level_up_are_refused_without_gems_or_a_free_slot_and_stop_at_max()
    {
        // 900 gems and all seven slots filled, with slot 7 already at the top level.
        var game = new game_run(profile("GEM_TOTAL=900", "ARTIFACT_SAVE_STRING=a10b10c10d10e10f10l19"));
        // A roll is tried with no free slot and slot 7 at the top is offered a level up. Slot 1 is
        // levelled until the gems run out, then slot 7 is sold and a roll is tried again.
        game.run("wait 1\ngame_manager_script menu_click artifact\nartifact_script artifact_pop_open\n"
            + "show artifact_script.artifact_no_slot_pop_obj.activeSelf\nshow artifact_script.artifact_get_pop.activeSelf\n"
            + "artifact_script artifact_no_slot_close\nshow artifact_script.artifact_no_slot_pop_obj.activeSelf\n"
            + "artifact_script artifact_up_click 7\nshow artifact_script.up_pop_gem_text.text\nartifact_script artifact_up_ok\n"
            + "show game_manager_script.gem_total\n"
            + "artifact_script artifact_up_click 1\nartifact_script artifact_up_ok\nartifact_script artifact_up_ok\n"
            + "show game_manager_script.gem_total\nartifact_script artifact_up_ok\nshow game_manager_script.gem_total\n"
            + "show artifact_script.up_pop_lv_text.text\nshow artifact_script.up_pop_gem_text.color\n"
            + "artifact_script artifact_up_pop_close\nartifact_script slot_sell_click\nshow artifact_script.slot_7_sell_text.text\n"
            + "artifact_script artifact_sell 7\nshow game_manager_script.gem_total\nshow artifact_script.artifact_get_cost_text.text\n"
            + "artifact_script artifact_pop_open\nshow artifact_script.artifact_get_pop.activeSelf\n");
        game.no_exception();
        Assert.Equal(new[] { "True", "False" }, game.all_shown("artifact_script.artifact_no_slot_pop_obj.activeSelf"));
        // The second False comes after the sale freed a slot: with 1000 gems against the 4000
        // asked, the roll popup still does not open.
        Assert.Equal(new[] { "False", "False" }, game.all_shown("artifact_script.artifact_get_pop.activeSelf"));
        // Level 10 is the top; levels 2 and 3 of slot 1 cost 300 and 600, level 4 900.
        Assert.Equal("Max", game.shown("artifact_script.up_pop_gem_text.text"));
        // 900 at first, unchanged by slot 7's refused level up; then 900 − 300 − 600 = 0, the
        // level 4 step for 900 is refused, and the sale brings 1000.
        Assert.Equal(new[] { "900", "0", "0", "1000" }, game.all_shown("game_manager_script.gem_total"));
        // a12, one below the shown level.
        Assert.Equal("Lv.3", game.shown("artifact_script.up_pop_lv_text.text"));
        // The cost text turns red while the gems fall short.
        Assert.Equal("RGBA(1.000, 0.000, 0.000, 1.000)", game.shown("artifact_script.up_pop_gem_text.color"));
        // A 1-star artifact at level 10 sells for 100 * 10 gems; six slots then ask 4000 for a roll.
        Assert.Equal("+1000", game.shown("artifact_script.slot_7_sell_text.text"));
        // The roll test asked 1000 with two filled slots.
        Assert.Equal("4000", game.shown("artifact_script.artifact_get_cost_text.text"));
        // Slot 7 is emptied by the sale, and slot 1 is at a12.
        Assert.Equal("a12b10c10d10e10f10000", game.pref("ARTIFACT_SAVE_STRING"));
    }

    [Fact]
    public void skill_levels_loadout_and_artifact_levels_are_kept_across_a_restart()
    {
        // 2000 gems and one attack artifact, a34.
        var game = new game_run(profile("GEM_TOTAL=2000", "ARTIFACT_SAVE_STRING=a34000000000000000000"));
        // Skill 1 is bought, placed in the first slot and levelled twice, artifact slot 1 is
        // levelled once, and power is shown on the main screen before quit.
        game.run("wait 1\ngame_manager_script menu_click skill\ncanvas_skill_script buy_skill 1\n"
            + "canvas_skill_script skill_plus_btn_click 1\ncanvas_skill_script skill_slot_plus_click 1\n"
            + taps("canvas_skill_script", "skill_upgrade_click", 1, 1)
            + "game_manager_script menu_click artifact\nartifact_script artifact_up_click 1\nartifact_script artifact_up_ok\n"
            + "game_manager_script menu_click main\nshow game_manager_script.slot_1_monster_power\nquit\n");
        game.no_exception();
        // Power as shown before the restart, to compare with the value computed again from the
        // saves.
        var power = game.shown("game_manager_script.slot_1_monster_power");
        // The second run starts from the keys the first one saved.
        game.run("show game_manager_script.skill_1_level\nshow canvas_skill_script.skill_1_damage\n"
            + "show game_manager_script.skill_set_main\nshow skill_script.skill_1_obj.transform.localPosition.x\n"
            + "show game_manager_script.gold_total\nshow game_manager_script.gem_total\n"
            + "show artifact_script.artifact_atk_bonus\nshow game_manager_script.slot_1_monster_power\n");
        game.no_exception();
        Assert.Equal("3", game.shown("game_manager_script.skill_1_level"));
        // 48 + round(3 * 3 * 1.5 * 3.8) = 99
        Assert.Equal("99", game.shown("canvas_skill_script.skill_1_damage"));
        // Skill 1 alone in the first slot.
        Assert.Equal("10000", game.shown("game_manager_script.skill_set_main"));
        Assert.Equal("-72", game.shown("skill_script.skill_1_obj.transform.localPosition.x"));
        // 1,000,000 − 500 for the skill − 200 − 500 for its two levels.
        Assert.Equal("998800", game.shown("game_manager_script.gold_total"));
        // 2000 − 1500 for the artifact level up.
        Assert.Equal("500", game.shown("game_manager_script.gem_total"));
        // a35: 60 + 5 levels * 20, counted from the start.
        Assert.Equal("160", game.shown("artifact_script.artifact_atk_bonus"));
        // Power rebuilt after the restart matches the value shown before quit.
        Assert.Equal(power, game.shown("game_manager_script.slot_1_monster_power"));
    }
}
