using System.Collections.Generic;
using Xunit;

public class boot_tests
{
    [Fact]
    public void boot_loads_the_play_scene_and_draws_the_save()
    {
        var game = new game_run();
        game.run("show game_manager_script.game_manager_script_singleton\nshow game_manager_script.gold_total_text.text\n");
        game.no_exception();
        Assert.Equal("game_manager_script", game.shown("game_manager_script.game_manager_script_singleton"));
        Assert.Equal("1000", game.shown("game_manager_script.gold_total_text.text"));
        Assert.Contains("100%", game.output);
    }

    [Fact]
    public void progress_is_kept_in_the_playerprefs_file_across_starts()
    {
        var game = new game_run();
        game.run("game_manager_script test_gold_up\nquit\n");
        Assert.NotEqual("", game.pref("SAVE_GAME_CLOSE_TIME"));
        game.run("show game_manager_script.gold_total\n");
        game.no_exception();
        Assert.Equal(game.pref("GOLD_TOTAL"), game.shown("game_manager_script.gold_total"));
    }
}
