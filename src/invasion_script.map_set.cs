/*
 * Rebuilds the invasion map screen from saved progress each time it is entered. set_invasion
 * resets the panels and reward totals, then walks 152 clear thresholds in ascending order. For
 * each cleared castle it sets the sprite and reward label, adds the castle's gold or mana to
 * running totals, may raise a shared monster limit, and pre-marks the following castle. Afterwards
 * the totals may be doubled and shown, the zone tier picks tower visibility and zone button
 * sprites, and the map scroll is positioned. Last, the arrow, battle points and any pending
 * zone-clear popup are updated, all driven by game_manager_script's invasion_clear_int.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;


public partial class invasion_script : MonoBehaviour
{
    /// <summary>
    /// Must run after game_manager_script's progress fields (invasion_clear_int,
    /// invasion_clear_zone_int, shop_buy_save_string) hold their loaded values, because every
    /// decision below reads them. invasion_castle_sprite_script.sprite_img is indexed up to 6 and
    /// zone_Image_sprite_script.sprite_img up to 11, so those collections need at least 7 and 12
    /// entries or indexing throws. The method can be called repeatedly, since the totals are
    /// rebuilt from zero. Castle sprites and labels whose thresholds are not met are left as they
    /// were and are not reset here.
    /// </summary>
    public void set_invasion() {
        // This method only writes false here and never reads the flag. Setting it first means a
        // value left by an earlier invasion does not last through this rebuild.
        invasion_end_chk = false;
        // Skill state is reset through skill_set_skill_script before any panel changes. Nothing
        // later in this method reads a result from this call.
        skill_set_skill_script.skill_act_reset();
        // These three calls leave invasion_first_set as the only visible panel of the three,
        // whichever one was showing before. The castle map built below is therefore what is on
        // screen.
        invasion_bg.SetActive(false);
        invasion_first_set.SetActive(true);
        invasion_battle_set.SetActive(false);
        // The player-level popup is closed on every entry, and nothing in this method reopens it.
        player_lv_no_pop_close();
        // Both totals must start at zero because every castle block below only adds to them with
        // +=. Without this reset, a second call would count the same castles again. For example,
        // two calls with invasion_clear_int 3 would show castle_1_1_gold + castle_1_3_gold twice
        // over.
        invation_total_gold = 0;
        invation_total_mana = 0;
        // All four scroll objects are hidden first, so at most one is active after the chain
        // below. If chk_invasion_map_num is outside 1 to 4, none of them is shown.
        scroll_1.SetActive(false);
        scroll_2.SetActive(false);
        scroll_3.SetActive(false);
        scroll_4.SetActive(false);
        // chk_invasion_map_num picks the scroll object by number: 1 shows scroll_1 and 4 shows
        // scroll_4. The same field is read again near the end to choose which scroll_n_view to
        // call.
        if(chk_invasion_map_num == 1){
            scroll_1.SetActive(true);
        } else if(chk_invasion_map_num == 2){
            scroll_2.SetActive(true);
        } else if(chk_invasion_map_num == 3){
            scroll_3.SetActive(true);
        } else if(chk_invasion_map_num == 4){
            scroll_4.SetActive(true);
        }

        // From here on there is one independent if per clear count from 1 to 152, run in ascending
        // order, not an else-if chain. With invasion_clear_int N, every block from 1 to N runs.
        // Castle z_k of zone z is marked at threshold 38 × (z − 1) + k, so 1_1 is at 1, 2_1 at 39
        // and 3_16 at 92. Each block marks its own castle as cleared and then gives the next
        // castle a sprite.
        if(game_manager_script.invasion_clear_int >= 1){
            // Gold castle pattern: the label shows the castle's gold value, that value is added to
            // invation_total_gold, the image switches to sprite_img[2] and the label turns
            // color_yellow. Gold castles add nothing to the mana total.
            invasion_castle_1_1_gold_text.text = "" + castle_1_1_gold;
            invation_total_gold += castle_1_1_gold;
            invasion_castle_1_1_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_1_gold_text.color = color_yellow;

            // The following castle gets a preview sprite chosen by its own type: sprite_img[1]
            // before a gold castle, [3] before a castle labelled Get and [5] before a mana castle.
            // 1_2 is a Get castle, so it gets [3] here. When the next threshold is also met, that
            // castle's own block overwrites this sprite, so a preview stays only on the first
            // castle not yet cleared.
            invasion_castle_1_2_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // Get castle pattern: the label shows the word Get instead of an amount, no gold or mana
        // is added, the image becomes sprite_img[4], and game_manager_script.monster_high_num is
        // set.
        if(game_manager_script.invasion_clear_int >= 2){
            invasion_castle_1_2_gold_text.text = "Get";
            // monster_high_num is assigned, not incremented, so the last Get block that runs
            // decides its value. With invasion_clear_int 9, the Get blocks at 2, 4 and 7 run in
            // turn and leave 6. Below 2 this method never touches it, so it keeps whatever value
            // it already had. Across all Get castles the assigned values climb by one, from 4 to
            // 39.
            game_manager_script.monster_high_num = 4;
            invasion_castle_1_2_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_2_gold_text.color = color_yellow;

            // This points the preview at 1_3, a gold castle, so it uses sprite_img[1]. Ascending
            // order matters here: block 1 put sprite_img[3] on 1_2, and this block replaces it
            // with the cleared sprite_img[4]. If the blocks ran in reverse order, cleared castles
            // would be left showing preview sprites.
            invasion_castle_1_3_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 3){
            invasion_castle_1_3_gold_text.text = "" + castle_1_3_gold;
            invation_total_gold += castle_1_3_gold;
            invasion_castle_1_3_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_3_gold_text.color = color_yellow;

            invasion_castle_1_4_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // Every block has the same shape. Changing one castle's reward type therefore means
        // editing its own block (label field, total, sprite and color) and also the preview sprite
        // set by the block before it.
        if(game_manager_script.invasion_clear_int >= 4){
            invasion_castle_1_4_gold_text.text = "Get";
            game_manager_script.monster_high_num = 5;
            invasion_castle_1_4_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_4_gold_text.color = color_yellow;

            invasion_castle_1_5_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        // 1_5 and 1_6 are consecutive gold castles. With invasion_clear_int 6, the gold total is
        // castle_1_1_gold + castle_1_3_gold + castle_1_5_gold + castle_1_6_gold, while the Get
        // castles 1_2 and 1_4 add nothing.
        if(game_manager_script.invasion_clear_int >= 5){
            invasion_castle_1_5_gold_text.text = "" + castle_1_5_gold;
            invation_total_gold += castle_1_5_gold;
            invasion_castle_1_5_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_5_gold_text.color = color_yellow;

            invasion_castle_1_6_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 6){
            invasion_castle_1_6_gold_text.text = "" + castle_1_6_gold;
            invation_total_gold += castle_1_6_gold;
            invasion_castle_1_6_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_6_gold_text.color = color_yellow;

            invasion_castle_1_7_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // This is the third Get castle of zone 1, so monster_high_num is left at 6 unless a later
        // Get block runs.
        if(game_manager_script.invasion_clear_int >= 7){
            invasion_castle_1_7_gold_text.text = "Get";
            game_manager_script.monster_high_num = 6;
            invasion_castle_1_7_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_7_gold_text.color = color_yellow;

            invasion_castle_1_8_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        // With invasion_clear_int 8, five gold castles have been added: 1_1, 1_3, 1_5, 1_6 and
        // 1_8. Get castles 1_2, 1_4 and 1_7 leave the gold total alone and set monster_high_num to
        // 4, 5 and then 6.
        if(game_manager_script.invasion_clear_int >= 8){
            invasion_castle_1_8_gold_text.text = "" + castle_1_8_gold;
            invation_total_gold += castle_1_8_gold;
            invasion_castle_1_8_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_8_gold_text.color = color_yellow;

            invasion_castle_1_9_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 9){
            invasion_castle_1_9_gold_text.text = "" + castle_1_9_gold;
            invation_total_gold += castle_1_9_gold;
            invasion_castle_1_9_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_9_gold_text.color = color_yellow;

            invasion_castle_1_10_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 10){
            invasion_castle_1_10_gold_text.text = "Get";
            game_manager_script.monster_high_num = 7;
            invasion_castle_1_10_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_10_gold_text.color = color_yellow;

            invasion_castle_1_11_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 11){
            invasion_castle_1_11_gold_text.text = "" + castle_1_11_gold;
            invation_total_gold += castle_1_11_gold;
            invasion_castle_1_11_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_11_gold_text.color = color_yellow;

            invasion_castle_1_12_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        // 1_11 to 1_13 are three gold castles in a row, so the 1_12 and 1_13 previews are both
        // sprite_img[1]. The type of the next castle, not the current one, decides the preview
        // sprite.
        if(game_manager_script.invasion_clear_int >= 12){
            invasion_castle_1_12_gold_text.text = "" + castle_1_12_gold;
            invation_total_gold += castle_1_12_gold;
            invasion_castle_1_12_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_12_gold_text.color = color_yellow;

            invasion_castle_1_13_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 13){
            invasion_castle_1_13_gold_text.text = "" + castle_1_13_gold;
            invation_total_gold += castle_1_13_gold;
            invasion_castle_1_13_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_13_gold_text.color = color_yellow;

            invasion_castle_1_14_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 14){
            invasion_castle_1_14_gold_text.text = "Get";
            game_manager_script.monster_high_num = 8;
            invasion_castle_1_14_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_14_gold_text.color = color_yellow;

            // Clearing Get castle 1_14 gives the first mana castle, 1_15, its sprite_img[5]
            // preview.
            invasion_castle_1_15_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        // Mana castle pattern: it uses the castle's mana_text label instead of a gold label and
        // adds castle_1_15_mana to invation_total_mana. It then switches the image to
        // sprite_img[6]. invation_total_gold is not changed by this block.
        if(game_manager_script.invasion_clear_int >= 15){
            invasion_castle_1_15_mana_text.text = "" + castle_1_15_mana;
            invation_total_mana += castle_1_15_mana;
            invasion_castle_1_15_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            // color_blue is read from game_manager_script. The gold labels use color_yellow, a
            // field of this class.
            invasion_castle_1_15_mana_text.color = game_manager_script.color_blue;

            invasion_castle_1_16_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        // Right after mana castle 1_15 the pattern returns to gold. invation_total_mana does not
        // change again until 1_20 at threshold 20.
        if(game_manager_script.invasion_clear_int >= 16){
            invasion_castle_1_16_gold_text.text = "" + castle_1_16_gold;
            invation_total_gold += castle_1_16_gold;
            invasion_castle_1_16_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_16_gold_text.color = color_yellow;

            invasion_castle_1_17_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 17){
            invasion_castle_1_17_gold_text.text = "" + castle_1_17_gold;
            invation_total_gold += castle_1_17_gold;
            invasion_castle_1_17_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_17_gold_text.color = color_yellow;

            invasion_castle_1_18_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // 1_18 sets monster_high_num to 9. Clear counts from 18 to 21 leave it there, because the
        // next Get castle, 1_22, needs 22.
        if(game_manager_script.invasion_clear_int >= 18){
            invasion_castle_1_18_gold_text.text = "Get";
            game_manager_script.monster_high_num = 9;
            invasion_castle_1_18_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_18_gold_text.color = color_yellow;

            invasion_castle_1_19_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 19){
            invasion_castle_1_19_gold_text.text = "" + castle_1_19_gold;
            invation_total_gold += castle_1_19_gold;
            invasion_castle_1_19_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_19_gold_text.color = color_yellow;

            // 1_20 is the second mana castle, so it also gets the sprite_img[5] preview.
            invasion_castle_1_20_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 20){
            invasion_castle_1_20_mana_text.text = "" + castle_1_20_mana;
            invation_total_mana += castle_1_20_mana;
            invasion_castle_1_20_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_1_20_mana_text.color = game_manager_script.color_blue;

            invasion_castle_1_21_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 21){
            invasion_castle_1_21_gold_text.text = "" + castle_1_21_gold;
            invation_total_gold += castle_1_21_gold;
            invasion_castle_1_21_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_21_gold_text.color = color_yellow;

            invasion_castle_1_22_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // 1_22 sets monster_high_num to 10. Between Get castles the value stays fixed, however
        // many gold or mana castles are cleared.
        if(game_manager_script.invasion_clear_int >= 22){
            invasion_castle_1_22_gold_text.text = "Get";
            game_manager_script.monster_high_num = 10;
            invasion_castle_1_22_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_22_gold_text.color = color_yellow;

            invasion_castle_1_23_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 23){
            invasion_castle_1_23_gold_text.text = "" + castle_1_23_gold;
            invation_total_gold += castle_1_23_gold;
            invasion_castle_1_23_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_23_gold_text.color = color_yellow;

            invasion_castle_1_24_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 24){
            invasion_castle_1_24_gold_text.text = "" + castle_1_24_gold;
            invation_total_gold += castle_1_24_gold;
            invasion_castle_1_24_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_24_gold_text.color = color_yellow;

            invasion_castle_1_25_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 25){
            invasion_castle_1_25_mana_text.text = "" + castle_1_25_mana;
            invation_total_mana += castle_1_25_mana;
            invasion_castle_1_25_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_1_25_mana_text.color = game_manager_script.color_blue;

            // The castle after mana castle 1_25 is Get castle 1_26, so its preview is
            // sprite_img[3] rather than [1].
            invasion_castle_1_26_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 26){
            invasion_castle_1_26_gold_text.text = "Get";
            game_manager_script.monster_high_num = 11;
            invasion_castle_1_26_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_26_gold_text.color = color_yellow;

            invasion_castle_1_27_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 27){
            invasion_castle_1_27_gold_text.text = "" + castle_1_27_gold;
            invation_total_gold += castle_1_27_gold;
            invasion_castle_1_27_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_27_gold_text.color = color_yellow;

            invasion_castle_1_28_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 28){
            invasion_castle_1_28_gold_text.text = "" + castle_1_28_gold;
            invation_total_gold += castle_1_28_gold;
            invasion_castle_1_28_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_28_gold_text.color = color_yellow;

            invasion_castle_1_29_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }if(game_manager_script.invasion_clear_int >= 29){
            invasion_castle_1_29_gold_text.text = "" + castle_1_29_gold;
            invation_total_gold += castle_1_29_gold;
            invasion_castle_1_29_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_29_gold_text.color = color_yellow;

            invasion_castle_1_30_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // 1_30 sets monster_high_num to 12, and its block previews mana castle 1_31 with
        // sprite_img[5].
        if(game_manager_script.invasion_clear_int >= 30){
            invasion_castle_1_30_gold_text.text = "Get";
            game_manager_script.monster_high_num = 12;
            invasion_castle_1_30_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_30_gold_text.color = color_yellow;

            invasion_castle_1_31_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 31){
            invasion_castle_1_31_mana_text.text = "" + castle_1_31_mana;
            invation_total_mana += castle_1_31_mana;
            invasion_castle_1_31_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_1_31_mana_text.color = game_manager_script.color_blue;

            invasion_castle_1_32_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 32){
            invasion_castle_1_32_gold_text.text = "" + castle_1_32_gold;
            invation_total_gold += castle_1_32_gold;
            invasion_castle_1_32_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_32_gold_text.color = color_yellow;

            invasion_castle_1_33_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 33){
            invasion_castle_1_33_gold_text.text = "" + castle_1_33_gold;
            invation_total_gold += castle_1_33_gold;
            invasion_castle_1_33_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_33_gold_text.color = color_yellow;

            invasion_castle_1_34_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // 1_34 and 1_36 are Get castles only two apart, with gold castle 1_35 between them. 1_36
        // then previews mana castle 1_37.
        if(game_manager_script.invasion_clear_int >= 34){
            invasion_castle_1_34_gold_text.text = "Get";
            game_manager_script.monster_high_num = 13;
            invasion_castle_1_34_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_34_gold_text.color = color_yellow;

            invasion_castle_1_35_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 35){
            invasion_castle_1_35_gold_text.text = "" + castle_1_35_gold;
            invation_total_gold += castle_1_35_gold;
            invasion_castle_1_35_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_1_35_gold_text.color = color_yellow;

            invasion_castle_1_36_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 36){
            invasion_castle_1_36_gold_text.text = "Get";
            game_manager_script.monster_high_num = 14;
            invasion_castle_1_36_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_36_gold_text.color = color_yellow;

            invasion_castle_1_37_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        // This is the last mana castle of zone 1. With invasion_clear_int 37, invation_total_mana
        // sums the five zone 1 mana castles: 1_15, 1_20, 1_25, 1_31 and 1_37.
        if(game_manager_script.invasion_clear_int >= 37){
            invasion_castle_1_37_mana_text.text = "" + castle_1_37_mana;
            invation_total_mana += castle_1_37_mana;
            invasion_castle_1_37_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_1_37_mana_text.color = game_manager_script.color_blue;

            invasion_castle_1_38_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // 1_38 is the last castle of zone 1, and its Get block sets monster_high_num to 15. Its
        // preview goes to 2_1, crossing into zone 2. The same hand-off happens at 76 for 3_1 and
        // at 114 for 4_1.
        if(game_manager_script.invasion_clear_int >= 38){
            invasion_castle_1_38_gold_text.text = "Get";
            game_manager_script.monster_high_num = 15;
            invasion_castle_1_38_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_1_38_gold_text.color = color_yellow;

            invasion_castle_2_1_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        // Zone 2 starts here. Castle 2_k is at threshold 38 + k, so 2_1 is at 39 and 2_38 at 76.
        // Zones 2 to 4 place their mana castles at the same positions: 7, 16, 24, 31 and 37.
        if(game_manager_script.invasion_clear_int >= 39){
            invasion_castle_2_1_gold_text.text = "" + castle_2_1_gold;
            invation_total_gold += castle_2_1_gold;
            invasion_castle_2_1_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_1_gold_text.color = color_yellow;

            invasion_castle_2_2_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 40){
            invasion_castle_2_2_gold_text.text = "" + castle_2_2_gold;
            invation_total_gold += castle_2_2_gold;
            invasion_castle_2_2_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_2_gold_text.color = color_yellow;

            invasion_castle_2_3_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 41){
            invasion_castle_2_3_gold_text.text = "" + castle_2_3_gold;
            invation_total_gold += castle_2_3_gold;
            invasion_castle_2_3_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_3_gold_text.color = color_yellow;

            invasion_castle_2_4_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 42){
            invasion_castle_2_4_gold_text.text = "" + castle_2_4_gold;
            invation_total_gold += castle_2_4_gold;
            invasion_castle_2_4_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_4_gold_text.color = color_yellow;

            invasion_castle_2_5_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // Zones 2 to 4 put Get castles at positions 5, 10, 15, 20, 25, 30, 34 and 38. That is
        // eight per zone, against twelve in zone 1, so monster_high_num rises by eight per later
        // zone: 16 to 23, 24 to 31, then 32 to 39.
        if(game_manager_script.invasion_clear_int >= 43){
            invasion_castle_2_5_gold_text.text = "Get";
            game_manager_script.monster_high_num = 16;
            invasion_castle_2_5_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_2_5_gold_text.color = color_yellow;

            invasion_castle_2_6_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 44){
            invasion_castle_2_6_gold_text.text = "" + castle_2_6_gold;
            invation_total_gold += castle_2_6_gold;
            invasion_castle_2_6_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_6_gold_text.color = color_yellow;

            invasion_castle_2_7_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        // With invasion_clear_int 45, invation_total_mana holds six terms before any doubling: the
        // mana of 1_15, 1_20, 1_25, 1_31, 1_37 and 2_7.
        if(game_manager_script.invasion_clear_int >= 45){
            invasion_castle_2_7_mana_text.text = "" + castle_2_7_mana;
            invation_total_mana += castle_2_7_mana;
            invasion_castle_2_7_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_2_7_mana_text.color = game_manager_script.color_blue;

            invasion_castle_2_8_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 46){
            invasion_castle_2_8_gold_text.text = "" + castle_2_8_gold;
            invation_total_gold += castle_2_8_gold;
            invasion_castle_2_8_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_8_gold_text.color = color_yellow;

            invasion_castle_2_9_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 47){
            invasion_castle_2_9_gold_text.text = "" + castle_2_9_gold;
            invation_total_gold += castle_2_9_gold;
            invasion_castle_2_9_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_9_gold_text.color = color_yellow;

            invasion_castle_2_10_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 48){
            invasion_castle_2_10_gold_text.text = "Get";
            game_manager_script.monster_high_num = 17;
            invasion_castle_2_10_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_2_10_gold_text.color = color_yellow;

            invasion_castle_2_11_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 49){
            invasion_castle_2_11_gold_text.text = "" + castle_2_11_gold;
            invation_total_gold += castle_2_11_gold;
            invasion_castle_2_11_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_11_gold_text.color = color_yellow;

            invasion_castle_2_12_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        // Zone 2 has a gold run from 2_11 to 2_14, so four blocks in a row add gold and preview
        // with sprite_img[1]. The run ends when 2_14 previews Get castle 2_15 with [3].
        if(game_manager_script.invasion_clear_int >= 50){
            invasion_castle_2_12_gold_text.text = "" + castle_2_12_gold;
            invation_total_gold += castle_2_12_gold;
            invasion_castle_2_12_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_12_gold_text.color = color_yellow;

            invasion_castle_2_13_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 51){
            invasion_castle_2_13_gold_text.text = "" + castle_2_13_gold;
            invation_total_gold += castle_2_13_gold;
            invasion_castle_2_13_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_13_gold_text.color = color_yellow;

            invasion_castle_2_14_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 52){
            invasion_castle_2_14_gold_text.text = "" + castle_2_14_gold;
            invation_total_gold += castle_2_14_gold;
            invasion_castle_2_14_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_14_gold_text.color = color_yellow;

            invasion_castle_2_15_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 53){
            invasion_castle_2_15_gold_text.text = "Get";
            game_manager_script.monster_high_num = 18;
            invasion_castle_2_15_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_2_15_gold_text.color = color_yellow;

            invasion_castle_2_16_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 54){
            invasion_castle_2_16_mana_text.text = "" + castle_2_16_mana;
            invation_total_mana += castle_2_16_mana;
            invasion_castle_2_16_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_2_16_mana_text.color = game_manager_script.color_blue;

            invasion_castle_2_17_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 55){
            invasion_castle_2_17_gold_text.text = "" + castle_2_17_gold;
            invation_total_gold += castle_2_17_gold;
            invasion_castle_2_17_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_17_gold_text.color = color_yellow;

            invasion_castle_2_18_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 56){
            invasion_castle_2_18_gold_text.text = "" + castle_2_18_gold;
            invation_total_gold += castle_2_18_gold;
            invasion_castle_2_18_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_18_gold_text.color = color_yellow;

            invasion_castle_2_19_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 57){
            invasion_castle_2_19_gold_text.text = "" + castle_2_19_gold;
            invation_total_gold += castle_2_19_gold;
            invasion_castle_2_19_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_19_gold_text.color = color_yellow;

            invasion_castle_2_20_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 58){
            invasion_castle_2_20_gold_text.text = "Get";
            game_manager_script.monster_high_num = 19;
            invasion_castle_2_20_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_2_20_gold_text.color = color_yellow;

            invasion_castle_2_21_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 59){
            invasion_castle_2_21_gold_text.text = "" + castle_2_21_gold;
            invation_total_gold += castle_2_21_gold;
            invasion_castle_2_21_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_21_gold_text.color = color_yellow;

            invasion_castle_2_22_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 60){
            invasion_castle_2_22_gold_text.text = "" + castle_2_22_gold;
            invation_total_gold += castle_2_22_gold;
            invasion_castle_2_22_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_22_gold_text.color = color_yellow;

            invasion_castle_2_23_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 61){
            invasion_castle_2_23_gold_text.text = "" + castle_2_23_gold;
            invation_total_gold += castle_2_23_gold;
            invasion_castle_2_23_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_23_gold_text.color = color_yellow;

            invasion_castle_2_24_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 62){
            invasion_castle_2_24_mana_text.text = "" + castle_2_24_mana;
            invation_total_mana += castle_2_24_mana;
            invasion_castle_2_24_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_2_24_mana_text.color = game_manager_script.color_blue;

            invasion_castle_2_25_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // 2_25 sets monster_high_num to 20. It directly follows mana castle 2_24, whose block gave
        // 2_25 its sprite_img[3] preview.
        if(game_manager_script.invasion_clear_int >= 63){
            invasion_castle_2_25_gold_text.text = "Get";
            game_manager_script.monster_high_num = 20;
            invasion_castle_2_25_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_2_25_gold_text.color = color_yellow;

            invasion_castle_2_26_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 64){
            invasion_castle_2_26_gold_text.text = "" + castle_2_26_gold;
            invation_total_gold += castle_2_26_gold;
            invasion_castle_2_26_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_26_gold_text.color = color_yellow;

            invasion_castle_2_27_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 65){
            invasion_castle_2_27_gold_text.text = "" + castle_2_27_gold;
            invation_total_gold += castle_2_27_gold;
            invasion_castle_2_27_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_27_gold_text.color = color_yellow;

            invasion_castle_2_28_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 66){
            invasion_castle_2_28_gold_text.text = "" + castle_2_28_gold;
            invation_total_gold += castle_2_28_gold;
            invasion_castle_2_28_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_28_gold_text.color = color_yellow;

            invasion_castle_2_29_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 67){
            invasion_castle_2_29_gold_text.text = "" + castle_2_29_gold;
            invation_total_gold += castle_2_29_gold;
            invasion_castle_2_29_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_29_gold_text.color = color_yellow;

            invasion_castle_2_30_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 68){
            invasion_castle_2_30_gold_text.text = "Get";
            game_manager_script.monster_high_num = 21;
            invasion_castle_2_30_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_2_30_gold_text.color = color_yellow;

            invasion_castle_2_31_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 69){
            invasion_castle_2_31_mana_text.text = "" + castle_2_31_mana;
            invation_total_mana += castle_2_31_mana;
            invasion_castle_2_31_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_2_31_mana_text.color = game_manager_script.color_blue;

            invasion_castle_2_32_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 70){
            invasion_castle_2_32_gold_text.text = "" + castle_2_32_gold;
            invation_total_gold += castle_2_32_gold;
            invasion_castle_2_32_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_32_gold_text.color = color_yellow;

            invasion_castle_2_33_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 71){
            invasion_castle_2_33_gold_text.text = "" + castle_2_33_gold;
            invation_total_gold += castle_2_33_gold;
            invasion_castle_2_33_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_33_gold_text.color = color_yellow;

            invasion_castle_2_34_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        // 2_34 is a Get castle and sets monster_high_num to 22. The next raise comes at 76.
        if(game_manager_script.invasion_clear_int >= 72){
            invasion_castle_2_34_gold_text.text = "Get";
            game_manager_script.monster_high_num = 22;
            invasion_castle_2_34_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_2_34_gold_text.color = color_yellow;

            invasion_castle_2_35_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 73){
            invasion_castle_2_35_gold_text.text = "" + castle_2_35_gold;
            invation_total_gold += castle_2_35_gold;
            invasion_castle_2_35_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_35_gold_text.color = color_yellow;

            invasion_castle_2_36_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        // 2_36 previews mana castle 2_37 with sprite_img[5], and 2_37 in turn previews Get castle
        // 2_38 with [3].
        if(game_manager_script.invasion_clear_int >= 74){
            invasion_castle_2_36_gold_text.text = "" + castle_2_36_gold;
            invation_total_gold += castle_2_36_gold;
            invasion_castle_2_36_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_2_36_gold_text.color = color_yellow;

            invasion_castle_2_37_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 75){
            invasion_castle_2_37_mana_text.text = "" + castle_2_37_mana;
            invation_total_mana += castle_2_37_mana;
            invasion_castle_2_37_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_2_37_mana_text.color = game_manager_script.color_blue;

            invasion_castle_2_38_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // 2_38 closes zone 2 at threshold 76 and sets monster_high_num to 23. The zone tier check
        // and the zone-2 popup check below use the same bound.
        if(game_manager_script.invasion_clear_int >= 76){
            invasion_castle_2_38_gold_text.text = "Get";
            game_manager_script.monster_high_num = 23;
            invasion_castle_2_38_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_2_38_gold_text.color = color_yellow;

            invasion_castle_3_1_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        // Zone 3 castle 3_k is at threshold 76 + k, so 3_1 is at 77 and 3_38 at 114.
        if(game_manager_script.invasion_clear_int >= 77){
            invasion_castle_3_1_gold_text.text = "" + castle_3_1_gold;
            invation_total_gold += castle_3_1_gold;
            invasion_castle_3_1_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_1_gold_text.color = color_yellow;

            invasion_castle_3_2_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 78){
            invasion_castle_3_2_gold_text.text = "" + castle_3_2_gold;
            invation_total_gold += castle_3_2_gold;
            invasion_castle_3_2_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_2_gold_text.color = color_yellow;

            invasion_castle_3_3_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 79){
            invasion_castle_3_3_gold_text.text = "" + castle_3_3_gold;
            invation_total_gold += castle_3_3_gold;
            invasion_castle_3_3_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_3_gold_text.color = color_yellow;

            invasion_castle_3_4_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 80){
            invasion_castle_3_4_gold_text.text = "" + castle_3_4_gold;
            invation_total_gold += castle_3_4_gold;
            invasion_castle_3_4_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_4_gold_text.color = color_yellow;

            invasion_castle_3_5_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 81){
            invasion_castle_3_5_gold_text.text = "Get";
            game_manager_script.monster_high_num = 24;
            invasion_castle_3_5_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_3_5_gold_text.color = color_yellow;

            invasion_castle_3_6_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 82){
            invasion_castle_3_6_gold_text.text = "" + castle_3_6_gold;
            invation_total_gold += castle_3_6_gold;
            invasion_castle_3_6_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_6_gold_text.color = color_yellow;

            invasion_castle_3_7_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 83){
            invasion_castle_3_7_mana_text.text = "" + castle_3_7_mana;
            invation_total_mana += castle_3_7_mana;
            invasion_castle_3_7_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_3_7_mana_text.color = game_manager_script.color_blue;

            invasion_castle_3_8_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 84){
            invasion_castle_3_8_gold_text.text = "" + castle_3_8_gold;
            invation_total_gold += castle_3_8_gold;
            invasion_castle_3_8_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_8_gold_text.color = color_yellow;

            invasion_castle_3_9_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 85){
            invasion_castle_3_9_gold_text.text = "" + castle_3_9_gold;
            invation_total_gold += castle_3_9_gold;
            invasion_castle_3_9_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_9_gold_text.color = color_yellow;

            invasion_castle_3_10_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // 3_10 sets monster_high_num to 25. Zone 3 has the same castle types at the same positions
        // as zone 2, offset by 38 in threshold and by 8 in monster_high_num.
        if(game_manager_script.invasion_clear_int >= 86){
            invasion_castle_3_10_gold_text.text = "Get";
            game_manager_script.monster_high_num = 25;
            invasion_castle_3_10_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_3_10_gold_text.color = color_yellow;

            invasion_castle_3_11_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 87){
            invasion_castle_3_11_gold_text.text = "" + castle_3_11_gold;
            invation_total_gold += castle_3_11_gold;
            invasion_castle_3_11_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_11_gold_text.color = color_yellow;

            invasion_castle_3_12_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 88){
            invasion_castle_3_12_gold_text.text = "" + castle_3_12_gold;
            invation_total_gold += castle_3_12_gold;
            invasion_castle_3_12_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_12_gold_text.color = color_yellow;

            invasion_castle_3_13_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 89){
            invasion_castle_3_13_gold_text.text = "" + castle_3_13_gold;
            invation_total_gold += castle_3_13_gold;
            invasion_castle_3_13_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_13_gold_text.color = color_yellow;

            invasion_castle_3_14_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 90){
            invasion_castle_3_14_gold_text.text = "" + castle_3_14_gold;
            invation_total_gold += castle_3_14_gold;
            invasion_castle_3_14_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_14_gold_text.color = color_yellow;

            invasion_castle_3_15_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 91){
            invasion_castle_3_15_gold_text.text = "Get";
            game_manager_script.monster_high_num = 26;
            invasion_castle_3_15_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_3_15_gold_text.color = color_yellow;

            invasion_castle_3_16_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        // 3_16 is at threshold 76 + 16 = 92, which matches the threshold formula at the first
        // block.
        if(game_manager_script.invasion_clear_int >= 92){
            invasion_castle_3_16_mana_text.text = "" + castle_3_16_mana;
            invation_total_mana += castle_3_16_mana;
            invasion_castle_3_16_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_3_16_mana_text.color = game_manager_script.color_blue;

            invasion_castle_3_17_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 93){
            invasion_castle_3_17_gold_text.text = "" + castle_3_17_gold;
            invation_total_gold += castle_3_17_gold;
            invasion_castle_3_17_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_17_gold_text.color = color_yellow;

            invasion_castle_3_18_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 94){
            invasion_castle_3_18_gold_text.text = "" + castle_3_18_gold;
            invation_total_gold += castle_3_18_gold;
            invasion_castle_3_18_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_18_gold_text.color = color_yellow;

            invasion_castle_3_19_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 95){
            invasion_castle_3_19_gold_text.text = "" + castle_3_19_gold;
            invation_total_gold += castle_3_19_gold;
            invasion_castle_3_19_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_19_gold_text.color = color_yellow;

            invasion_castle_3_20_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 96){
            invasion_castle_3_20_gold_text.text = "Get";
            game_manager_script.monster_high_num = 27;
            invasion_castle_3_20_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_3_20_gold_text.color = color_yellow;

            invasion_castle_3_21_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 97){
            invasion_castle_3_21_gold_text.text = "" + castle_3_21_gold;
            invation_total_gold += castle_3_21_gold;
            invasion_castle_3_21_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_21_gold_text.color = color_yellow;

            invasion_castle_3_22_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 98){
            invasion_castle_3_22_gold_text.text = "" + castle_3_22_gold;
            invation_total_gold += castle_3_22_gold;
            invasion_castle_3_22_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_22_gold_text.color = color_yellow;

            invasion_castle_3_23_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 99){
            invasion_castle_3_23_gold_text.text = "" + castle_3_23_gold;
            invation_total_gold += castle_3_23_gold;
            invasion_castle_3_23_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_23_gold_text.color = color_yellow;

            invasion_castle_3_24_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        // With invasion_clear_int 100, thirteen mana castles have been added: five each from zones
        // 1 and 2, plus 3_7, 3_16 and 3_24.
        if(game_manager_script.invasion_clear_int >= 100){
            invasion_castle_3_24_mana_text.text = "" + castle_3_24_mana;
            invation_total_mana += castle_3_24_mana;
            invasion_castle_3_24_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_3_24_mana_text.color = game_manager_script.color_blue;

            invasion_castle_3_25_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 101){
            invasion_castle_3_25_gold_text.text = "Get";
            game_manager_script.monster_high_num = 28;
            invasion_castle_3_25_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_3_25_gold_text.color = color_yellow;

            invasion_castle_3_26_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 102){
            invasion_castle_3_26_gold_text.text = "" + castle_3_26_gold;
            invation_total_gold += castle_3_26_gold;
            invasion_castle_3_26_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_26_gold_text.color = color_yellow;

            invasion_castle_3_27_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 103){
            invasion_castle_3_27_gold_text.text = "" + castle_3_27_gold;
            invation_total_gold += castle_3_27_gold;
            invasion_castle_3_27_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_27_gold_text.color = color_yellow;

            invasion_castle_3_28_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 104){
            invasion_castle_3_28_gold_text.text = "" + castle_3_28_gold;
            invation_total_gold += castle_3_28_gold;
            invasion_castle_3_28_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_28_gold_text.color = color_yellow;

            invasion_castle_3_29_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 105){
            invasion_castle_3_29_gold_text.text = "" + castle_3_29_gold;
            invation_total_gold += castle_3_29_gold;
            invasion_castle_3_29_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_29_gold_text.color = color_yellow;

            invasion_castle_3_30_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // 3_30 sets monster_high_num to 29 and previews mana castle 3_31 with sprite_img[5].
        if(game_manager_script.invasion_clear_int >= 106){
            invasion_castle_3_30_gold_text.text = "Get";
            game_manager_script.monster_high_num = 29;
            invasion_castle_3_30_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_3_30_gold_text.color = color_yellow;

            invasion_castle_3_31_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 107){
            invasion_castle_3_31_mana_text.text = "" + castle_3_31_mana;
            invation_total_mana += castle_3_31_mana;
            invasion_castle_3_31_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_3_31_mana_text.color = game_manager_script.color_blue;

            invasion_castle_3_32_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 108){
            invasion_castle_3_32_gold_text.text = "" + castle_3_32_gold;
            invation_total_gold += castle_3_32_gold;
            invasion_castle_3_32_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_32_gold_text.color = color_yellow;

            invasion_castle_3_33_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 109){
            invasion_castle_3_33_gold_text.text = "" + castle_3_33_gold;
            invation_total_gold += castle_3_33_gold;
            invasion_castle_3_33_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_33_gold_text.color = color_yellow;

            invasion_castle_3_34_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 110){
            invasion_castle_3_34_gold_text.text = "Get";
            game_manager_script.monster_high_num = 30;
            invasion_castle_3_34_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_3_34_gold_text.color = color_yellow;

            invasion_castle_3_35_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 111){
            invasion_castle_3_35_gold_text.text = "" + castle_3_35_gold;
            invation_total_gold += castle_3_35_gold;
            invasion_castle_3_35_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_35_gold_text.color = color_yellow;

            invasion_castle_3_36_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 112){
            invasion_castle_3_36_gold_text.text = "" + castle_3_36_gold;
            invation_total_gold += castle_3_36_gold;
            invasion_castle_3_36_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_3_36_gold_text.color = color_yellow;

            invasion_castle_3_37_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 113){
            invasion_castle_3_37_mana_text.text = "" + castle_3_37_mana;
            invation_total_mana += castle_3_37_mana;
            invasion_castle_3_37_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_3_37_mana_text.color = game_manager_script.color_blue;

            invasion_castle_3_38_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // This is the last castle of zone 3, at threshold 114. It sets monster_high_num to 31 and
        // previews 4_1. 114 is also the bound for the third tower tier below.
        if(game_manager_script.invasion_clear_int >= 114){
            invasion_castle_3_38_gold_text.text = "Get";
            game_manager_script.monster_high_num = 31;
            invasion_castle_3_38_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_3_38_gold_text.color = color_yellow;

            invasion_castle_4_1_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        // Zone 4 castle 4_k is at threshold 114 + k, ending with 4_38 at 152.
        if(game_manager_script.invasion_clear_int >= 115){
            invasion_castle_4_1_gold_text.text = "" + castle_4_1_gold;
            invation_total_gold += castle_4_1_gold;
            invasion_castle_4_1_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_1_gold_text.color = color_yellow;

            invasion_castle_4_2_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 116){
            invasion_castle_4_2_gold_text.text = "" + castle_4_2_gold;
            invation_total_gold += castle_4_2_gold;
            invasion_castle_4_2_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_2_gold_text.color = color_yellow;

            invasion_castle_4_3_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 117){
            invasion_castle_4_3_gold_text.text = "" + castle_4_3_gold;
            invation_total_gold += castle_4_3_gold;
            invasion_castle_4_3_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_3_gold_text.color = color_yellow;

            invasion_castle_4_4_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 118){
            invasion_castle_4_4_gold_text.text = "" + castle_4_4_gold;
            invation_total_gold += castle_4_4_gold;
            invasion_castle_4_4_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_4_gold_text.color = color_yellow;

            invasion_castle_4_5_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 119){
            invasion_castle_4_5_gold_text.text = "Get";
            game_manager_script.monster_high_num = 32;
            invasion_castle_4_5_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_4_5_gold_text.color = color_yellow;

            invasion_castle_4_6_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 120){
            invasion_castle_4_6_gold_text.text = "" + castle_4_6_gold;
            invation_total_gold += castle_4_6_gold;
            invasion_castle_4_6_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_6_gold_text.color = color_yellow;

            invasion_castle_4_7_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 121){
            invasion_castle_4_7_mana_text.text = "" + castle_4_7_mana;
            invation_total_mana += castle_4_7_mana;
            invasion_castle_4_7_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_4_7_mana_text.color = game_manager_script.color_blue;

            invasion_castle_4_8_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 122){
            invasion_castle_4_8_gold_text.text = "" + castle_4_8_gold;
            invation_total_gold += castle_4_8_gold;
            invasion_castle_4_8_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_8_gold_text.color = color_yellow;

            invasion_castle_4_9_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 123){
            invasion_castle_4_9_gold_text.text = "" + castle_4_9_gold;
            invation_total_gold += castle_4_9_gold;
            invasion_castle_4_9_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_9_gold_text.color = color_yellow;

            invasion_castle_4_10_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // Zone 4 keeps the same castle types at each position as zones 2 and 3. Here 4_10 sets
        // monster_high_num to 33, eight more than 3_10.
        if(game_manager_script.invasion_clear_int >= 124){
            invasion_castle_4_10_gold_text.text = "Get";
            game_manager_script.monster_high_num = 33;
            invasion_castle_4_10_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_4_10_gold_text.color = color_yellow;

            invasion_castle_4_11_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 125){
            invasion_castle_4_11_gold_text.text = "" + castle_4_11_gold;
            invation_total_gold += castle_4_11_gold;
            invasion_castle_4_11_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_11_gold_text.color = color_yellow;

            invasion_castle_4_12_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 126){
            invasion_castle_4_12_gold_text.text = "" + castle_4_12_gold;
            invation_total_gold += castle_4_12_gold;
            invasion_castle_4_12_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_12_gold_text.color = color_yellow;

            invasion_castle_4_13_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 127){
            invasion_castle_4_13_gold_text.text = "" + castle_4_13_gold;
            invation_total_gold += castle_4_13_gold;
            invasion_castle_4_13_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_13_gold_text.color = color_yellow;

            invasion_castle_4_14_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 128){
            invasion_castle_4_14_gold_text.text = "" + castle_4_14_gold;
            invation_total_gold += castle_4_14_gold;
            invasion_castle_4_14_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_14_gold_text.color = color_yellow;

            invasion_castle_4_15_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 129){
            invasion_castle_4_15_gold_text.text = "Get";
            game_manager_script.monster_high_num = 34;
            invasion_castle_4_15_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_4_15_gold_text.color = color_yellow;

            invasion_castle_4_16_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 130){
            invasion_castle_4_16_mana_text.text = "" + castle_4_16_mana;
            invation_total_mana += castle_4_16_mana;
            invasion_castle_4_16_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_4_16_mana_text.color = game_manager_script.color_blue;

            invasion_castle_4_17_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 131){
            invasion_castle_4_17_gold_text.text = "" + castle_4_17_gold;
            invation_total_gold += castle_4_17_gold;
            invasion_castle_4_17_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_17_gold_text.color = color_yellow;

            invasion_castle_4_18_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 132){
            invasion_castle_4_18_gold_text.text = "" + castle_4_18_gold;
            invation_total_gold += castle_4_18_gold;
            invasion_castle_4_18_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_18_gold_text.color = color_yellow;

            invasion_castle_4_19_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 133){
            invasion_castle_4_19_gold_text.text = "" + castle_4_19_gold;
            invation_total_gold += castle_4_19_gold;
            invasion_castle_4_19_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_19_gold_text.color = color_yellow;

            invasion_castle_4_20_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 134){
            invasion_castle_4_20_gold_text.text = "Get";
            game_manager_script.monster_high_num = 35;
            invasion_castle_4_20_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_4_20_gold_text.color = color_yellow;

            invasion_castle_4_21_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 135){
            invasion_castle_4_21_gold_text.text = "" + castle_4_21_gold;
            invation_total_gold += castle_4_21_gold;
            invasion_castle_4_21_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_21_gold_text.color = color_yellow;

            invasion_castle_4_22_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 136){
            invasion_castle_4_22_gold_text.text = "" + castle_4_22_gold;
            invation_total_gold += castle_4_22_gold;
            invasion_castle_4_22_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_22_gold_text.color = color_yellow;

            invasion_castle_4_23_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 137){
            invasion_castle_4_23_gold_text.text = "" + castle_4_23_gold;
            invation_total_gold += castle_4_23_gold;
            invasion_castle_4_23_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_23_gold_text.color = color_yellow;

            invasion_castle_4_24_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        // 4_24 is a mana castle, and its block previews Get castle 4_25 with sprite_img[3].
        if(game_manager_script.invasion_clear_int >= 138){
            invasion_castle_4_24_mana_text.text = "" + castle_4_24_mana;
            invation_total_mana += castle_4_24_mana;
            invasion_castle_4_24_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_4_24_mana_text.color = game_manager_script.color_blue;

            invasion_castle_4_25_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 139){
            invasion_castle_4_25_gold_text.text = "Get";
            game_manager_script.monster_high_num = 36;
            invasion_castle_4_25_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_4_25_gold_text.color = color_yellow;

            invasion_castle_4_26_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 140){
            invasion_castle_4_26_gold_text.text = "" + castle_4_26_gold;
            invation_total_gold += castle_4_26_gold;
            invasion_castle_4_26_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_26_gold_text.color = color_yellow;

            invasion_castle_4_27_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 141){
            invasion_castle_4_27_gold_text.text = "" + castle_4_27_gold;
            invation_total_gold += castle_4_27_gold;
            invasion_castle_4_27_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_27_gold_text.color = color_yellow;

            invasion_castle_4_28_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 142){
            invasion_castle_4_28_gold_text.text = "" + castle_4_28_gold;
            invation_total_gold += castle_4_28_gold;
            invasion_castle_4_28_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_28_gold_text.color = color_yellow;

            invasion_castle_4_29_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 143){
            invasion_castle_4_29_gold_text.text = "" + castle_4_29_gold;
            invation_total_gold += castle_4_29_gold;
            invasion_castle_4_29_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_29_gold_text.color = color_yellow;

            invasion_castle_4_30_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        if(game_manager_script.invasion_clear_int >= 144){
            invasion_castle_4_30_gold_text.text = "Get";
            game_manager_script.monster_high_num = 37;
            invasion_castle_4_30_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_4_30_gold_text.color = color_yellow;

            invasion_castle_4_31_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        if(game_manager_script.invasion_clear_int >= 145){
            invasion_castle_4_31_mana_text.text = "" + castle_4_31_mana;
            invation_total_mana += castle_4_31_mana;
            invasion_castle_4_31_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_4_31_mana_text.color = game_manager_script.color_blue;

            invasion_castle_4_32_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 146){
            invasion_castle_4_32_gold_text.text = "" + castle_4_32_gold;
            invation_total_gold += castle_4_32_gold;
            invasion_castle_4_32_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_32_gold_text.color = color_yellow;

            invasion_castle_4_33_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 147){
            invasion_castle_4_33_gold_text.text = "" + castle_4_33_gold;
            invation_total_gold += castle_4_33_gold;
            invasion_castle_4_33_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_33_gold_text.color = color_yellow;

            invasion_castle_4_34_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // 4_34 sets monster_high_num to 38. Only 4_38 at 152 sets a higher value.
        if(game_manager_script.invasion_clear_int >= 148){
            invasion_castle_4_34_gold_text.text = "Get";
            game_manager_script.monster_high_num = 38;
            invasion_castle_4_34_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_4_34_gold_text.color = color_yellow;

            invasion_castle_4_35_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 149){
            invasion_castle_4_35_gold_text.text = "" + castle_4_35_gold;
            invation_total_gold += castle_4_35_gold;
            invasion_castle_4_35_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_35_gold_text.color = color_yellow;

            invasion_castle_4_36_Image.sprite = invasion_castle_sprite_script.sprite_img[1];
        }
        if(game_manager_script.invasion_clear_int >= 150){
            invasion_castle_4_36_gold_text.text = "" + castle_4_36_gold;
            invation_total_gold += castle_4_36_gold;
            invasion_castle_4_36_Image.sprite = invasion_castle_sprite_script.sprite_img[2];
            invasion_castle_4_36_gold_text.color = color_yellow;

            invasion_castle_4_37_Image.sprite = invasion_castle_sprite_script.sprite_img[5];
        }
        // This is the last mana castle. With all 152 cleared, invation_total_mana is the sum of 20
        // mana castles, five per zone, before any doubling.
        if(game_manager_script.invasion_clear_int >= 151){
            invasion_castle_4_37_mana_text.text = "" + castle_4_37_mana;
            invation_total_mana += castle_4_37_mana;
            invasion_castle_4_37_Image.sprite = invasion_castle_sprite_script.sprite_img[6];
            invasion_castle_4_37_mana_text.color = game_manager_script.color_blue;

            invasion_castle_4_38_Image.sprite = invasion_castle_sprite_script.sprite_img[3];
        }
        // The final block has no next castle to preview, so it only marks 4_38. Clear counts above
        // 152 behave exactly like 152 throughout this method, because every check is a lower
        // bound.
        if(game_manager_script.invasion_clear_int >= 152){
            invasion_castle_4_38_gold_text.text = "Get";
            game_manager_script.monster_high_num = 39;
            invasion_castle_4_38_Image.sprite = invasion_castle_sprite_script.sprite_img[4];
            invasion_castle_4_38_gold_text.color = color_yellow;
        }


        // This runs once per call, after every castle has been totalled. When shop_buy_save_string
        // contains the character a, both totals are doubled in place and the labels get an (X2)
        // suffix. Otherwise the raw totals are shown. The shown values, doubled or not, stay in
        // invation_total_gold and invation_total_mana after the call.
        if(game_manager_script.shop_buy_save_string.Contains("a")){
            // Example: gold 1200 and mana 30 from the castle blocks become 2400 and 60 here.
            // Doubling happens only once per rebuild because the totals were zeroed at the top.
            // Without that reset, each call would double a sum that had already been doubled.
            invation_total_gold = invation_total_gold * 2;
            invation_total_mana = invation_total_mana * 2;
            // The gold label reads game_manager_script.number_string right after
            // number_string_change_gold is called on the singleton with the total. The call must
            // stay before that read.
            game_manager_script.game_manager_script_singleton.number_string_change_gold(invation_total_gold);
            // The gold label uses the formatted string, while the mana label concatenates the raw
            // number. The suffix is a rich-text color tag, which shows as colored only when the
            // Text component has rich text enabled.
            invastion_gold.text = "" + game_manager_script.number_string + "<color='#FFAA00'> (X2)</color>";
            invastion_mana.text = "" + invation_total_mana + "<color='#FFAA00'> (X2)</color>";
        } else {
            // This is the same formatting call without doubling, and the call-before-read order
            // applies here too.
            game_manager_script.game_manager_script_singleton.number_string_change_gold(invation_total_gold);
            invastion_gold.text = "" + game_manager_script.number_string;
            // The trailing empty string changes nothing, so the mana total is shown as a plain
            // integer.
            invastion_mana.text = "" + invation_total_mana + ""; 
        }
        // This zone tier chain is checked from the highest bound down as an else-if chain, so only
        // the first matching branch runs. The ranges are 152 or more, 114 to 151, 76 to 113, 38 to
        // 75, and below 38. For example, 120 fails the first test and takes the 114 branch.
        // Reordering the tests would let a lower bound catch high counts.
        if(game_manager_script.invasion_clear_int >= 152){
            // Towers follow the clear count: none below 38, tower_a from 38, tower_b from 76 and
            // tower_c from 114. This branch and the next both show all three.
            tower_a_obj.SetActive(true);
            tower_b_obj.SetActive(true);
            tower_c_obj.SetActive(true);
            // Zone button sprites follow index = (button − 1) + 4 × stage. A button's stage is 0
            // below 38 × (button − 1) clears, 1 from that count, and 2 from 38 × button clears.
            // Here every button is at stage 2, giving indices 8, 9, 10 and 11.
            zone_btn_1_Image.sprite = zone_Image_sprite_script.sprite_img[8];
            zone_btn_2_Image.sprite = zone_Image_sprite_script.sprite_img[9];
            zone_btn_3_Image.sprite = zone_Image_sprite_script.sprite_img[10];
            zone_btn_4_Image.sprite = zone_Image_sprite_script.sprite_img[11];
            // first_map_view_bool limits the tier-based scroll to the first call that sees it
            // false. Once it is true, later calls skip this step and rely on the
            // chk_invasion_map_num checks below. This method never sets it back to false.
            if(first_map_view_bool == false){
                scroll_4_view();
                first_map_view_bool = true;
            }
        } else if(game_manager_script.invasion_clear_int >= 114){
            tower_a_obj.SetActive(true);
            tower_b_obj.SetActive(true);
            tower_c_obj.SetActive(true);
            zone_btn_1_Image.sprite = zone_Image_sprite_script.sprite_img[8];
            zone_btn_2_Image.sprite = zone_Image_sprite_script.sprite_img[9];
            zone_btn_3_Image.sprite = zone_Image_sprite_script.sprite_img[10];
            // Only zone_btn_4 differs from the branch above. At 114 to 151 its stage is 1, giving
            // index 3 + 4 = 7.
            zone_btn_4_Image.sprite = zone_Image_sprite_script.sprite_img[7];
            if(first_map_view_bool == false){
                scroll_4_view();
                first_map_view_bool = true;
            }
        } else if(game_manager_script.invasion_clear_int >= 76){
            // For 76 to 113, tower_c stays hidden. Buttons 1 and 2 are at stage 2 (indices 8 and
            // 9), button 3 at stage 1 (6) and button 4 at stage 0 (3). The first-view jump targets
            // map 3.
            tower_a_obj.SetActive(true);
            tower_b_obj.SetActive(true);
            tower_c_obj.SetActive(false);
            zone_btn_1_Image.sprite = zone_Image_sprite_script.sprite_img[8];
            zone_btn_2_Image.sprite = zone_Image_sprite_script.sprite_img[9];
            zone_btn_3_Image.sprite = zone_Image_sprite_script.sprite_img[6];
            zone_btn_4_Image.sprite = zone_Image_sprite_script.sprite_img[3];
            if(first_map_view_bool == false){
                scroll_3_view();
                first_map_view_bool = true;
            }
        } else if(game_manager_script.invasion_clear_int >= 38){
            // For 38 to 75, only tower_a is shown. Button 1 is at stage 2 (index 8), button 2 at
            // stage 1 (5), and buttons 3 and 4 at stage 0 (2 and 3). The first-view jump targets
            // map 2.
            tower_a_obj.SetActive(true);
            tower_b_obj.SetActive(false);
            tower_c_obj.SetActive(false);
            zone_btn_1_Image.sprite = zone_Image_sprite_script.sprite_img[8];
            zone_btn_2_Image.sprite = zone_Image_sprite_script.sprite_img[5];
            zone_btn_3_Image.sprite = zone_Image_sprite_script.sprite_img[2];
            zone_btn_4_Image.sprite = zone_Image_sprite_script.sprite_img[3];
            if(first_map_view_bool == false){
                scroll_2_view();
                first_map_view_bool = true;
            }
        } else {
            // Below 38, including 0, no towers are shown. Button 1 is at stage 1 (index 4) and the
            // other buttons are at stage 0 (indices 1, 2 and 3). The first-view jump targets map
            // 1.
            tower_a_obj.SetActive(false);
            tower_b_obj.SetActive(false);
            tower_c_obj.SetActive(false);
            zone_btn_1_Image.sprite = zone_Image_sprite_script.sprite_img[4];
            zone_btn_2_Image.sprite = zone_Image_sprite_script.sprite_img[1];
            zone_btn_3_Image.sprite = zone_Image_sprite_script.sprite_img[2];
            zone_btn_4_Image.sprite = zone_Image_sprite_script.sprite_img[3];
            if(first_map_view_bool == false){
                scroll_1_view();
                first_map_view_bool = true;
            }
        }

        // These checks run on every call, after the tier block. When chk_invasion_map_num is 1 to
        // 4, its scroll_n_view call is the last one made, after any first-view call above. Only
        // one of these separate ifs can match, because the field holds a single value. With a
        // value outside 1 to 4, only the first-view call, if any, positions the map.
        if(chk_invasion_map_num == 4){
            scroll_4_view();
        }
        if(chk_invasion_map_num == 3){
            scroll_3_view();
        }
        if(chk_invasion_map_num == 2){
            scroll_2_view();
        }
        if(chk_invasion_map_num == 1){
            scroll_1_view();
        }
        // The arrow is positioned from the raw clear count, after all castle sprites have been
        // set.
        invasion_manager_invasion_arrow_script.invasion_arrow_pos_set(game_manager_script.invasion_clear_int);

        // battle_point_set takes no arguments and runs after the map, totals and arrow have been
        // rebuilt.
        battle_point_set();

        // Zone-clear popup n opens when invasion_clear_zone_int is n − 1 and invasion_clear_int
        // has reached 38 × n. For example, a zone count of 1 and a clear count of 80 open popup 2
        // only. The checks run in sequence and each reads the current field. If
        // invasion_zone_clear_pop_open raises invasion_clear_zone_int, a following check can also
        // pass within the same call.
        if(game_manager_script.invasion_clear_zone_int == 0 && game_manager_script.invasion_clear_int >= 38){
            invasion_zone_clear_pop_open(1);
        }
        if(game_manager_script.invasion_clear_zone_int == 1 && game_manager_script.invasion_clear_int >= 76){
            invasion_zone_clear_pop_open(2);
        }
        if(game_manager_script.invasion_clear_zone_int == 2 && game_manager_script.invasion_clear_int >= 114){
            invasion_zone_clear_pop_open(3);
        }
        // The last popup needs all 152 castles cleared. When invasion_clear_zone_int is outside 0
        // to 3, none of these four checks match.
        if(game_manager_script.invasion_clear_zone_int == 3 && game_manager_script.invasion_clear_int >= 152){
            invasion_zone_clear_pop_open(4);
        }
    }





}
