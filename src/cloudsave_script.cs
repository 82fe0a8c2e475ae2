/*
 * Copies the game's saved statics into a SaveData object for the player's cloud save, and copies a
 * loaded one back into them. cloud_save and cloud_load both go through cloud_open, which signs in
 * and opens the save before their callback runs. game_field matches each SaveData field by name to
 * a static, so save_data_make and save_data_set walk the same field list in opposite directions.
 * After a load, game_manager_script's save_game and load_game run, with two PlayerPrefs keys set
 * between them.
 */
using System;
using System.Reflection;
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;

/// <summary>
/// Cloud save and load of the game through the player's saved game. Every SaveData field has a
/// static of the same name on game_manager_script (language_string on text_script).
/// </summary>
public class cloudsave_script : MonoBehaviour
{
    const string cloud_file_name = "save_data";

    public void cloud_save()
    {
        cloud_open((game) =>
        {
            // Serializes a fresh snapshot from save_data_make; the callback only prints the
            // status.
            PlayGamesPlatform.Instance.SavedGame.CommitUpdate(game, new SavedGameMetadataUpdate.Builder().Build(),
                SaveData.ToBytes(save_data_make()), (status, saved_game) => { print("cloud save " + status); });
        });
    }

    public void cloud_load()
    {
        cloud_open((game) =>
        {
            PlayGamesPlatform.Instance.SavedGame.ReadBinaryData(game, (status, data) =>
            {
                print("cloud load " + status);
                // Any status other than Success leaves the game's values untouched.
                if (status != SavedGameRequestStatus.Success)
                {
                    return;
                }
                SaveData save_data;
                // A save that does not parse is reported and dropped before any field is set.
                try
                {
                    save_data = SaveData.FromBytes(data);
                }
                catch (Exception e)
                {
                    print("cloud load failed: " + e.Message);
                    return;
                }
                save_data_set(save_data);
            });
        });
    }

    void cloud_open(Action<ISavedGameMetadata> open_end)
    {
        Social.localUser.Authenticate((bool success) =>
        {
            // A failed sign-in ends the request silently, and open_end never runs.
            if (!success)
            {
                return;
            }
            PlayGamesPlatform.Instance.SavedGame.OpenWithAutomaticConflictResolution(cloud_file_name, DataSource.ReadCacheOrNetwork,
                ConflictResolutionStrategy.UseLongestPlaytime, (status, game) =>
                {
                    // If the open fails, open_end never runs, so the save or load does not happen.
                    if (status == SavedGameRequestStatus.Success)
                    {
                        open_end(game);
                    }
                });
        });
    }

    /// <summary>
    /// Only language_string lives on text_script; every other SaveData field needs a public field
    /// of the same name on game_manager_script.
    /// </summary>
    static FieldInfo game_field(string name)
    {
        if (name == "language_string")
        {
            return typeof(text_script).GetField(name);
        }
        return typeof(game_manager_script).GetField(name);
    }

    SaveData save_data_make()
    {
        // Gold and mana travel as strings; save_data_set parses them back after its copy.
        game_manager_script.gold_total_save_string = game_manager_script.gold_total.ToString();
        game_manager_script.mana_total_save_string = game_manager_script.mana_total.ToString();

        SaveData save_data = new SaveData();
        foreach (FieldInfo field in typeof(SaveData).GetFields())
        {
            // GetValue(null) reads the static field.
            field.SetValue(save_data, game_field(field.Name).GetValue(null));
        }
        return save_data;
    }

    void save_data_set(SaveData save_data)
    {
        foreach (FieldInfo field in typeof(SaveData).GetFields())
        {
            game_field(field.Name).SetValue(null, field.GetValue(save_data));
        }
        // Must follow the loop, which fills the save strings that these lines parse.
        game_manager_script.gold_total = decimal.Parse(game_manager_script.gold_total_save_string);
        game_manager_script.mana_total = long.Parse(game_manager_script.mana_total_save_string);

        // A load locks the next load for 30 minutes; option_script counts it down.
        game_manager_script.cloud_lock_chk = 1;

        // The two keys are set between save_game and load_game, so load_game runs after both are
        // written.
        game_manager_script.game_manager_script_singleton.save_game();
        PlayerPrefs.SetInt("GAME_STAGE_BEST", game_manager_script.game_stage_best);
        PlayerPrefs.SetString("SHOP_BUY_SAVE_STRING", game_manager_script.shop_buy_save_string);
        game_manager_script.game_manager_script_singleton.load_game();
    }
}
