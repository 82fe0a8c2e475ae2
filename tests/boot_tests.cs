/*
 * Starts the program on a fresh profile and checks that loading completes, the game manager
 * singleton exists and a new player sees the tutorial.
 */
using Xunit;

public class boot_tests
{
    [Fact]
    public void boot_loads_the_play_scene_and_a_new_profile_opens_the_tutorial()
    {
        var game = new game_run();
        game.run("show game_manager_script.game_manager_script_singleton\nshow game_manager_script.gold_total_text.text\n"
            + "show monster_script.tutorial_set_1.activeSelf\n");
        game.no_exception();
        Assert.Contains("loading 100%", game.output);
        Assert.Equal("game_manager_script", game.shown("game_manager_script.game_manager_script_singleton"));
        // game_run writes only the daily bonus key here, so 1000 is the gold the program gives a
        // new player.
        Assert.Equal("1000", game.shown("game_manager_script.gold_total_text.text"));
        Assert.Equal("True", game.shown("monster_script.tutorial_set_1.activeSelf"));
    }
}
