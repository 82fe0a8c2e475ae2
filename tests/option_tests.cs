/*
 * Drives the game through game_run command scripts to check the options screen, the sound and
 * cloud saving. Each test builds a game from a pref dictionary and runs newline-separated
 * commands, where show records a field's value. It then reads those records back with shown and
 * all_shown, along with the raw output and the saved prefs. Calling run again on the same game
 * starts it anew from the saved prefs, so the later part of several tests checks what persists.
 * The last test round-trips SaveData through its byte methods and expects it to reject another
 * type's bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Xunit;

/// <summary>The options (language, music, sound, sign-in, cloud save and load, the services) and the sound.</summary>
public class option_tests
{
    /// <summary>A profile with gold, gems, mana, a monster in slot 1 and a best stage.</summary>
    static Dictionary<string, string> profile() => new Dictionary<string, string>
    {
        ["PLAYER_LV"] = "1", ["GOLD_TOTAL"] = "5000", ["MANA_TOTAL"] = "70", ["GEM_TOTAL"] = "300",
        ["SLOT_1_MONSTER_NUM"] = "2", ["SLOT_1_MONSTER_LV"] = "4", ["GAME_STAGE"] = "3", ["GAME_STAGE_BEST"] = "4",
        ["SHOP_BUY_SAVE_STRING"] = "a", ["LANGUAGE_STRING"] = "ENGLISH",
    };

    [Fact]
    public void option_buttons_switch_language_music_sound_sign_in_and_open_the_services()
    {
        var game = new game_run(profile());
        // Each language is clicked in this order, and the languages are tied to the buttons below
        // by position: ENGLISH 1, KOREA 2, RUSIA 4, CHINA 5, TAIWAN 6 and JAPAN 3.
        var languages = new[] { "ENGLISH", "KOREA", "RUSIA", "CHINA", "TAIWAN", "JAPAN" };
        // JAPAN is chosen last, so button 3 is the one expected to stay lit at the end.
        var buttons = new[] { 1, 2, 4, 5, 6, 3 };
        // Button 1 is shown once before any click, while the profile's ENGLISH is still the chosen
        // language.
        var commands = "game_manager_script menu_click option\nshow option_script.btn_language_1_image.sprite\n";
        for (int i = 0; i < languages.Length; i++)
            commands += "option_script btn_l_click " + languages[i] + "\nshow text_script.language_string\nshow option_script.btn_language_" + buttons[i] + "_image.sprite\n";
        // After every click, all six buttons are shown once more to record their final sprites.
        for (int b = 1; b <= 6; b++)
            commands += "show option_script.btn_language_" + b + "_image.sprite\n";
        // Music and sound are turned off, then the account is signed out, signed in, used for the
        // leaderboard, achievements and share, and signed out again, so the last sign-out is the
        // state that gets saved.
        game.run(commands + @"option_script bgm_on_off off
option_script sound_on_off off
option_script logout_btn_click
show option_script.google_login_Image.sprite
option_script login_btn_click
show option_script.google_login
show option_script.google_login_Image.sprite
option_script google_api_ranking_show
option_script google_api_archive_show
option_script share_btn_click
wait 0.1
option_script logout_btn_click
");
        game.no_exception();
        Assert.Equal(languages, game.all_shown("text_script.language_string"));
        // Each language lights its own button while it is chosen; at the end only the last one is lit.
        for (int i = 0; i < languages.Length; i++)
            Assert.Equal("btn_languag_sprite_script[0]", game.all_shown("option_script.btn_language_" + buttons[i] + "_image.sprite")[i == 0 ? 1 : 0]);
        // The first show of button 1 is already lit, because the profile starts in ENGLISH.
        Assert.Equal("btn_languag_sprite_script[0]", game.all_shown("option_script.btn_language_1_image.sprite")[0]);
        for (int b = 1; b <= 6; b++)
            Assert.Equal("btn_languag_sprite_script[" + (b == 3 ? 0 : 1) + "]", game.shown("option_script.btn_language_" + b + "_image.sprite"));
        // After the first sign-out the sign-in image shows sprite 1, and signing in then sets
        // google_login to 1 and the image to sprite 0.
        Assert.Equal("google_login_sprite_script[1]", game.all_shown("option_script.google_login_Image.sprite")[0]);
        Assert.Equal("1", game.shown("option_script.google_login"));
        Assert.Equal("google_login_sprite_script[0]", game.shown("option_script.google_login_Image.sprite"));
        // The leaderboard step reports the profile's GAME_STAGE_BEST of 4.
        Assert.Contains("best_stage = 4", game.output);
        Assert.Contains("leaderboard shown", game.output);
        Assert.Contains("achievements shown", game.output);
        Assert.Contains("share: action=ACTION_SEND; type=text/plain; EXTRA_SUBJECT=", game.output);
        // The saved flags read 1 for music and sound after they were turned off, and GOOGLE_LOGIN
        // reads 2 after the final sign-out.
        Assert.Equal(("JAPAN", "1", "1", "2"), (game.pref("LANGUAGE_STRING"), game.pref("BGM_SAVE"), game.pref("SOUND_SAVE"), game.pref("GOOGLE_LOGIN")));

        // The next start keeps the language, the music and sound off, and the sign-out.
        game.run("game_manager_script menu_click option\nshow text_script.language_string\nshow option_script.btn_language_3_image.sprite\n"
            + "show option_script.bgm_AudioSource.volume\nshow sound_script.sound_manager_AudioSource.volume\nshow option_script.google_login\n");
        game.no_exception();
        Assert.Equal("JAPAN", game.shown("text_script.language_string"));
        Assert.Equal("btn_languag_sprite_script[0]", game.shown("option_script.btn_language_3_image.sprite"));
        // Both volumes start at 0 because BGM_SAVE and SOUND_SAVE were saved as 1.
        Assert.Equal("0", game.shown("option_script.bgm_AudioSource.volume"));
        Assert.Equal("0", game.shown("sound_script.sound_manager_AudioSource.volume"));
        Assert.Equal("2", game.shown("option_script.google_login"));
    }

    [Fact]
    public void sound_effects_play_until_the_options_mute_them_and_music_follows_its_button()
    {
        var game = new game_run(profile());
        // The play count is read four times: after opening options, after the main menu and
        // monster gate, after the same clicks with sound off, and after turning sound on and
        // opening options.
        const string count = "show sound_script.sound_manager_AudioSource.play_count\n";
        game.run("game_manager_script menu_click option\n" + count + "game_manager_script menu_click main\nmonster_script monster_gate_tab\n" + count
            + "option_script sound_on_off off\nshow option_script.btn_sound_1_image.sprite\ngame_manager_script menu_click option\ngame_manager_script menu_click main\nmonster_script monster_gate_tab\n" + count
            + "option_script sound_on_off on\ngame_manager_script menu_click option\n" + count
            + "show option_script.bgm_AudioSource.volume\noption_script bgm_on_off off\nshow option_script.bgm_AudioSource.volume\nshow option_script.btn_bgm_1_image.sprite\n");
        game.no_exception();
        var counts = game.all_shown("sound_script.sound_manager_AudioSource.play_count").Select(int.Parse).ToList();
        Assert.True(counts[1] > counts[0], "the menu and the summon play their sounds");
        // With sound off, the same clicks add no plays, so the third count equals the second.
        Assert.Equal(counts[1], counts[2]);
        Assert.True(counts[3] > counts[2], "sound on plays again");
        Assert.Equal("btn_on_off_sprite_script[1]", game.shown("option_script.btn_sound_1_image.sprite"));
        // The music volume reads 1 before the bgm button and 0 after it, and sprite 1 marks the
        // off state on both buttons.
        Assert.Equal(new[] { "1", "0" }, game.all_shown("option_script.bgm_AudioSource.volume"));
        Assert.Equal("btn_on_off_sprite_script[1]", game.shown("option_script.btn_bgm_1_image.sprite"));
    }

    [Fact]
    public void cloud_save_then_load_brings_back_gold_gems_and_slot_and_starts_the_load_lock()
    {
        var game = new game_run(profile());
        // The profile is saved to the cloud, gems and the slot 1 level are then changed, and a
        // load must bring the saved values back.
        game.run(@"game_manager_script menu_click option
option_script cloud_save_pop_open
option_script cloud_save_btn_click
wait 1.5
show option_script.cloud_end_btn_obj.activeSelf
option_script cloud_end_btn_click
show game_manager_script.gold_total
game_manager_script menu_click main
game_manager_script test_gold_up
monster_pop_script slot_upgrade_click 1
show game_manager_script.gem_total_text.text
show game_manager_script.slot_1_monster_lv
game_manager_script menu_click option
option_script cloud_load_pop_open
option_script cloud_load_btn_click
option_script cloud_pop_close
show game_manager_script.gold_total_text.text
show game_manager_script.gem_total_text.text
show game_manager_script.slot_1_monster_lv
game_manager_script menu_click main
game_manager_script menu_click option
show option_script.load_lock_obj.activeSelf
show option_script.load_lock_time_text.text
");
        game.no_exception();
        // The end button becomes active once the save finishes within the 1.5-second wait.
        Assert.Equal("True", game.shown("option_script.cloud_end_btn_obj.activeSelf"));
        Assert.Equal("5000", game.shown("game_manager_script.gold_total"));
        // Gems read 10300 after the gold-up and upgrade steps and return to 300 after the load,
        // and the slot 1 level goes from 5 back to 4.
        Assert.Equal(new[] { "10300", "300" }, game.all_shown("game_manager_script.gem_total_text.text"));
        Assert.Equal(new[] { "5", "4" }, game.all_shown("game_manager_script.slot_1_monster_lv"));
        Assert.Equal("5000", game.shown("game_manager_script.gold_total_text.text"));
        Assert.Equal("True", game.shown("option_script.load_lock_obj.activeSelf"));
        // The timer already reads below 30:00, so the countdown started at the load.
        Assert.Equal("29:59", game.shown("option_script.load_lock_time_text.text"));
        // The prefs hold the saved profile again, including the untouched shop string and best
        // stage, and CLOUD_LOCK_CHK 1 marks the lock.
        Assert.Equal(("5000", "300", "4", "a", "4", "1"), (game.pref("GOLD_TOTAL"), game.pref("GEM_TOTAL"), game.pref("SLOT_1_MONSTER_LV"),
            game.pref("SHOP_BUY_SAVE_STRING"), game.pref("GAME_STAGE_BEST"), game.pref("CLOUD_LOCK_CHK")));

        // The lock is saved: the next start counts it down again from 30:00.
        game.run("game_manager_script menu_click option\nwait 2.1\nshow option_script.load_lock_obj.activeSelf\nshow option_script.load_lock_time_text.text\n");
        game.no_exception();
        Assert.Equal("True", game.shown("option_script.load_lock_obj.activeSelf"));
        // After 2.1 more seconds on the restarted game, the timer reads 29:57.
        Assert.Equal("29:57", game.shown("option_script.load_lock_time_text.text"));

        // Another device, a new profile, the same saved game: the load brings the whole game over.
        var device = new game_run();
        // The target folder is created first, because File.Copy does not create missing
        // directories.
        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(device.folder, "saved_games"));
        foreach (var file in System.IO.Directory.GetFiles(System.IO.Path.Combine(game.folder, "saved_games")))
            System.IO.File.Copy(file, System.IO.Path.Combine(device.folder, "saved_games", System.IO.Path.GetFileName(file)));
        // The load runs straight away, without opening the options screen first.
        device.run("option_script cloud_load_btn_click\nshow game_manager_script.gold_total_text.text\nshow game_manager_script.slot_1_monster_num\n");
        device.no_exception();
        Assert.Equal("5000", device.shown("game_manager_script.gold_total_text.text"));
        Assert.Equal("2", device.shown("game_manager_script.slot_1_monster_num"));
        // Mana 70 and ENGLISH were never set on this device, so they show that the load writes its
        // prefs from the saved game.
        Assert.Equal(("300", "70", "4", "a", "4", "ENGLISH"), (device.pref("GEM_TOTAL"), device.pref("MANA_TOTAL"), device.pref("SLOT_1_MONSTER_LV"),
            device.pref("SHOP_BUY_SAVE_STRING"), device.pref("GAME_STAGE_BEST"), device.pref("LANGUAGE_STRING")));
    }

    [Fact]
    public void cloud_load_with_no_saved_game_leaves_the_game_unchanged()
    {
        var game = new game_run(profile());
        // Nothing is saved before this load, so it finds no saved game.
        game.run(@"game_manager_script menu_click option
option_script cloud_load_pop_open
option_script cloud_load_btn_click
show game_manager_script.gold_total_text.text
show game_manager_script.gem_total_text.text
show game_manager_script.slot_1_monster_lv
show game_manager_script.cloud_lock_chk
game_manager_script menu_click main
game_manager_script menu_click option
show option_script.load_lock_obj.activeSelf
");
        game.no_exception();
        // The failed load is logged as InternalError and replaces nothing: gold, gems and slot
        // level keep the profile's values, cloud_lock_chk stays 0 and the lock panel stays hidden.
        Assert.Contains("cloud load InternalError", game.output);
        Assert.Equal("5000", game.shown("game_manager_script.gold_total_text.text"));
        Assert.Equal("300", game.shown("game_manager_script.gem_total_text.text"));
        Assert.Equal("4", game.shown("game_manager_script.slot_1_monster_lv"));
        Assert.Equal("0", game.shown("game_manager_script.cloud_lock_chk"));
        Assert.Equal("False", game.shown("option_script.load_lock_obj.activeSelf"));
    }

    [Fact]
    public void load_lock_ends_after_30_minutes_and_a_second_load_locks_again()
    {
        var game = new game_run(profile());
        game.run(@"option_script cloud_save_pop_open
option_script cloud_load_btn_click
game_manager_script menu_click option
wait 1810
show option_script.load_lock_obj.activeSelf
show option_script.load_lock_time_text.text
show game_manager_script.cloud_lock_chk
option_script cloud_load_btn_click
game_manager_script menu_click main
game_manager_script menu_click option
show option_script.load_lock_obj.activeSelf
show option_script.load_lock_time_text.text
");
        game.no_exception();
        // After the wait the lock is hidden and the timer reads 30:00; the second load locks again
        // and the timer reads 29:59.
        Assert.Equal(new[] { "False", "True" }, game.all_shown("option_script.load_lock_obj.activeSelf"));
        Assert.Equal(new[] { "30:00", "29:59" }, game.all_shown("option_script.load_lock_time_text.text"));
        // cloud_lock_chk is shown only once, after the first lock has lapsed.
        Assert.Equal("0", game.shown("game_manager_script.cloud_lock_chk"));
    }

    /// <summary>
    /// A serializable type other than SaveData, whose bytes FromBytes must refuse.
    /// </summary>
    [Serializable]
    class other_data
    {
        public int gem_total = 5;
    }

    [Fact]
    public void save_data_bytes_carry_every_field_and_refuse_another_type()
    {
        var data = new SaveData();
        // GetFields with no arguments returns only the public fields, and the round trip below
        // checks each of them.
        var fields = typeof(SaveData).GetFields();
        for (int i = 0; i < fields.Length; i++)
            fields[i].SetValue(data, fields[i].FieldType == typeof(int) ? (object)(i + 1) : "value_" + i);
        var back = SaveData.FromBytes(SaveData.ToBytes(data));
        // The count check keeps the comparison loop from passing trivially if few fields were
        // found.
        Assert.True(fields.Length > 60);
        foreach (var field in fields)
            Assert.Equal(field.GetValue(data), field.GetValue(back));

#pragma warning disable SYSLIB0011
        var stream = new System.IO.MemoryStream();
        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new other_data());
#pragma warning restore SYSLIB0011
        // FromBytes must throw SerializationException on these bytes rather than return an object.
        Assert.Throws<SerializationException>(() => SaveData.FromBytes(stream.ToArray()));
    }
}
