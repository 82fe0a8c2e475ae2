/*
 * Holds the state for an invasion mode. It declares references to UI images and texts,
 * GameObjects, a Spine skeleton animation and sprite helpers, alongside private counters,
 * hit-point values, rewards and remembered monster positions. Public instance fields are set in
 * the Unity Inspector and override their initializers there. Private fields are not serialized, so
 * each new component starts from the initializers written here. Four castle groups share one
 * layout of 38 slots, each slot an Image paired with a Text named either gold or mana, and static
 * fields carry totals and flags that every instance sees.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public partial class invasion_script : MonoBehaviour
{
    // 개체에 추가되는거 아니지롱///
    public GameObject invasion_win_monster_thum;
    /// <summary>
    /// Image and Text come from UnityEngine.UI and draw on a Canvas. Like every reference field
    /// here, an unassigned one stays null, and using its members throws.
    /// </summary>
    public Image invasion_win_monster_thum_Image;
    public Text invasion_win_monster_name_text;

    public sprite_script monster_thum_sprite_script;

    //////////////////
    public GameObject pop_monster_obj;
    public Image pop_monster_thum_Image;
    public Text pop_monster_name_text;

    //////////////////

    public GameObject monster_invasion_spine;
    /// <summary>
    /// SkeletonAnimation from the Spine runtime renders a skeletal animation as a scene object
    /// rather than as a Canvas element, unlike the Image fields around it.
    /// </summary>
    public SkeletonAnimation monster_invasion_SkeletonAnimation;
    
    public monster_script monster_set_monster_script;

    /// <summary>
    /// Four separate fields rather than an array, so each scroll object has to be assigned on its
    /// own in the Inspector, and code cannot loop over them by index.
    /// </summary>
    public GameObject scroll_1;
    public GameObject scroll_2;
    public GameObject scroll_3;
    public GameObject scroll_4;
    public skill_script skill_set_skill_script;


    /// <summary>
    /// The background and castle sprite are scene renderers (SpriteRenderer), not UI Images, so
    /// they are drawn by the camera and not by a Canvas.
    /// </summary>
    public GameObject invasion_bg;
    public SpriteRenderer invasion_battle_castle;
    public sprite_script invasion_battle_castle_sprite_script;

    /// <summary>
    /// The first-view set and the battle set are kept as separate roots so each whole group can be
    /// toggled with one reference.
    /// </summary>
    public GameObject invasion_first_set;
    public GameObject invasion_battle_set;




    /// <summary>
    /// Static, so the flag belongs to the class rather than to one component: every instance reads
    /// the same value, and it is not reset when a component is destroyed or a scene reloads.
    /// </summary>
    public static bool invasion_start_bool;

    /// <summary>
    /// Field names keep the "invastion" spelling, and renaming them would drop the Inspector links
    /// stored under the old name.
    /// </summary>
    public Text invastion_gold;
    public Text invastion_mana;


    ///////////////////////////////////////////

    public sprite_script zone_Image_sprite_script;
    
    /// <summary>
    /// Four zone button images, the same count as the four castle groups declared below.
    /// </summary>
    public Image zone_btn_1_Image;
    public Image zone_btn_2_Image;
    public Image zone_btn_3_Image;
    public Image zone_btn_4_Image;

    /// <summary>
    /// A single arrow object shared by all four zone buttons, not one arrow per button.
    /// </summary>
    public GameObject zone_btn_arrow_GameObject;

    public GameObject invasion_pop_mana_icon_obj;

    ///////////////////////////////////////////

    /// <파워>
    public sprite_script invasion_castle_sprite_script;

    ///1관문
    public Image invasion_castle_1_1_Image;
    /// <summary>
    /// Slot N of this group is the pair invasion_castle_1_N_Image and a Text. In this group the
    /// Text is named mana at slots 15, 20, 25, 31 and 37 and gold everywhere else, so slot 20 pairs
    /// with invasion_castle_1_20_mana_text and slot 21 with invasion_castle_1_21_gold_text.
    /// </summary>
    public Text invasion_castle_1_1_gold_text;
    public Image invasion_castle_1_2_Image;
    public Text invasion_castle_1_2_gold_text;
    public Image invasion_castle_1_3_Image;
    public Text invasion_castle_1_3_gold_text;
    public Image invasion_castle_1_4_Image;
    public Text invasion_castle_1_4_gold_text;
    public Image invasion_castle_1_5_Image;
    public Text invasion_castle_1_5_gold_text;
    public Image invasion_castle_1_6_Image;
    public Text invasion_castle_1_6_gold_text;
    public Image invasion_castle_1_7_Image;
    public Text invasion_castle_1_7_gold_text;
    public Image invasion_castle_1_8_Image;
    public Text invasion_castle_1_8_gold_text;
    public Image invasion_castle_1_9_Image;
    public Text invasion_castle_1_9_gold_text;
    public Image invasion_castle_1_10_Image;
    public Text invasion_castle_1_10_gold_text;
    public Image invasion_castle_1_11_Image;
    public Text invasion_castle_1_11_gold_text;
    public Image invasion_castle_1_12_Image;
    public Text invasion_castle_1_12_gold_text;
    public Image invasion_castle_1_13_Image;
    public Text invasion_castle_1_13_gold_text;
    public Image invasion_castle_1_14_Image;
    public Text invasion_castle_1_14_gold_text;
    public Image invasion_castle_1_15_Image;
    public Text invasion_castle_1_15_mana_text;
    public Image invasion_castle_1_16_Image;
    public Text invasion_castle_1_16_gold_text;
    public Image invasion_castle_1_17_Image;
    public Text invasion_castle_1_17_gold_text;
    public Image invasion_castle_1_18_Image;
    public Text invasion_castle_1_18_gold_text;
    public Image invasion_castle_1_19_Image;
    public Text invasion_castle_1_19_gold_text;
    public Image invasion_castle_1_20_Image;
    public Text invasion_castle_1_20_mana_text;
    public Image invasion_castle_1_21_Image;
    public Text invasion_castle_1_21_gold_text;
    public Image invasion_castle_1_22_Image;
    public Text invasion_castle_1_22_gold_text;
    public Image invasion_castle_1_23_Image;
    public Text invasion_castle_1_23_gold_text;
    public Image invasion_castle_1_24_Image;
    public Text invasion_castle_1_24_gold_text;
    public Image invasion_castle_1_25_Image;
    public Text invasion_castle_1_25_mana_text;
    public Image invasion_castle_1_26_Image;
    public Text invasion_castle_1_26_gold_text;
    public Image invasion_castle_1_27_Image;
    public Text invasion_castle_1_27_gold_text;
    public Image invasion_castle_1_28_Image;
    public Text invasion_castle_1_28_gold_text;
    public Image invasion_castle_1_29_Image;
    public Text invasion_castle_1_29_gold_text;
    public Image invasion_castle_1_30_Image;
    public Text invasion_castle_1_30_gold_text;
    public Image invasion_castle_1_31_Image;
    public Text invasion_castle_1_31_mana_text;
    public Image invasion_castle_1_32_Image;
    public Text invasion_castle_1_32_gold_text;
    public Image invasion_castle_1_33_Image;
    public Text invasion_castle_1_33_gold_text;
    public Image invasion_castle_1_34_Image;
    public Text invasion_castle_1_34_gold_text;
    public Image invasion_castle_1_35_Image;
    public Text invasion_castle_1_35_gold_text;
    public Image invasion_castle_1_36_Image;
    public Text invasion_castle_1_36_gold_text;
    public Image invasion_castle_1_37_Image;
    public Text invasion_castle_1_37_mana_text;
    public Image invasion_castle_1_38_Image;
    public Text invasion_castle_1_38_gold_text;

    //////////////////////
    //2관문
    public Image invasion_castle_2_1_Image;
    /// <summary>
    /// Same 38-slot layout as group 1, but here the mana slots are 7, 16, 24, 31 and 37, so slot 7
    /// carries a mana Text while slot 15 carries a gold one, the reverse of group 1.
    /// </summary>
    public Text invasion_castle_2_1_gold_text;
    public Image invasion_castle_2_2_Image;
    public Text invasion_castle_2_2_gold_text;
    public Image invasion_castle_2_3_Image;
    public Text invasion_castle_2_3_gold_text;
    public Image invasion_castle_2_4_Image;
    public Text invasion_castle_2_4_gold_text;
    public Image invasion_castle_2_5_Image;
    public Text invasion_castle_2_5_gold_text;
    public Image invasion_castle_2_6_Image;
    public Text invasion_castle_2_6_gold_text;
    public Image invasion_castle_2_7_Image;
    public Text invasion_castle_2_7_mana_text;
    public Image invasion_castle_2_8_Image;
    public Text invasion_castle_2_8_gold_text;
    public Image invasion_castle_2_9_Image;
    public Text invasion_castle_2_9_gold_text;
    public Image invasion_castle_2_10_Image;
    public Text invasion_castle_2_10_gold_text;
    public Image invasion_castle_2_11_Image;
    public Text invasion_castle_2_11_gold_text;
    public Image invasion_castle_2_12_Image;
    public Text invasion_castle_2_12_gold_text;
    public Image invasion_castle_2_13_Image;
    public Text invasion_castle_2_13_gold_text;
    public Image invasion_castle_2_14_Image;
    public Text invasion_castle_2_14_gold_text;
    public Image invasion_castle_2_15_Image;
    public Text invasion_castle_2_15_gold_text;
    public Image invasion_castle_2_16_Image;
    public Text invasion_castle_2_16_mana_text;
    public Image invasion_castle_2_17_Image;
    public Text invasion_castle_2_17_gold_text;
    public Image invasion_castle_2_18_Image;
    public Text invasion_castle_2_18_gold_text;
    public Image invasion_castle_2_19_Image;
    public Text invasion_castle_2_19_gold_text;
    public Image invasion_castle_2_20_Image;
    public Text invasion_castle_2_20_gold_text;
    public Image invasion_castle_2_21_Image;
    public Text invasion_castle_2_21_gold_text;
    public Image invasion_castle_2_22_Image;
    public Text invasion_castle_2_22_gold_text;
    public Image invasion_castle_2_23_Image;
    public Text invasion_castle_2_23_gold_text;
    public Image invasion_castle_2_24_Image;
    public Text invasion_castle_2_24_mana_text;
    public Image invasion_castle_2_25_Image;
    public Text invasion_castle_2_25_gold_text;
    public Image invasion_castle_2_26_Image;
    public Text invasion_castle_2_26_gold_text;
    public Image invasion_castle_2_27_Image;
    public Text invasion_castle_2_27_gold_text;
    public Image invasion_castle_2_28_Image;
    public Text invasion_castle_2_28_gold_text;
    public Image invasion_castle_2_29_Image;
    public Text invasion_castle_2_29_gold_text;
    public Image invasion_castle_2_30_Image;
    public Text invasion_castle_2_30_gold_text;
    public Image invasion_castle_2_31_Image;
    public Text invasion_castle_2_31_mana_text;
    public Image invasion_castle_2_32_Image;
    public Text invasion_castle_2_32_gold_text;
    public Image invasion_castle_2_33_Image;
    public Text invasion_castle_2_33_gold_text;
    public Image invasion_castle_2_34_Image;
    public Text invasion_castle_2_34_gold_text;
    public Image invasion_castle_2_35_Image;
    public Text invasion_castle_2_35_gold_text;
    public Image invasion_castle_2_36_Image;
    public Text invasion_castle_2_36_gold_text;
    public Image invasion_castle_2_37_Image;
    public Text invasion_castle_2_37_mana_text;
    public Image invasion_castle_2_38_Image;
    public Text invasion_castle_2_38_gold_text;

    //////////////////////
    //3관문
    public Image invasion_castle_3_1_Image;
    /// <summary>
    /// Group 3 repeats group 2's pattern exactly: mana Texts at 7, 16, 24, 31 and 37, gold at the
    /// other slots.
    /// </summary>
    public Text invasion_castle_3_1_gold_text;
    public Image invasion_castle_3_2_Image;
    public Text invasion_castle_3_2_gold_text;
    public Image invasion_castle_3_3_Image;
    public Text invasion_castle_3_3_gold_text;
    public Image invasion_castle_3_4_Image;
    public Text invasion_castle_3_4_gold_text;
    public Image invasion_castle_3_5_Image;
    public Text invasion_castle_3_5_gold_text;
    public Image invasion_castle_3_6_Image;
    public Text invasion_castle_3_6_gold_text;
    public Image invasion_castle_3_7_Image;
    public Text invasion_castle_3_7_mana_text;
    public Image invasion_castle_3_8_Image;
    public Text invasion_castle_3_8_gold_text;
    public Image invasion_castle_3_9_Image;
    public Text invasion_castle_3_9_gold_text;
    public Image invasion_castle_3_10_Image;
    public Text invasion_castle_3_10_gold_text;
    public Image invasion_castle_3_11_Image;
    public Text invasion_castle_3_11_gold_text;
    public Image invasion_castle_3_12_Image;
    public Text invasion_castle_3_12_gold_text;
    public Image invasion_castle_3_13_Image;
    public Text invasion_castle_3_13_gold_text;
    public Image invasion_castle_3_14_Image;
    public Text invasion_castle_3_14_gold_text;
    public Image invasion_castle_3_15_Image;
    public Text invasion_castle_3_15_gold_text;
    public Image invasion_castle_3_16_Image;
    public Text invasion_castle_3_16_mana_text;
    public Image invasion_castle_3_17_Image;
    public Text invasion_castle_3_17_gold_text;
    public Image invasion_castle_3_18_Image;
    public Text invasion_castle_3_18_gold_text;
    public Image invasion_castle_3_19_Image;
    public Text invasion_castle_3_19_gold_text;
    public Image invasion_castle_3_20_Image;
    public Text invasion_castle_3_20_gold_text;
    public Image invasion_castle_3_21_Image;
    public Text invasion_castle_3_21_gold_text;
    public Image invasion_castle_3_22_Image;
    public Text invasion_castle_3_22_gold_text;
    public Image invasion_castle_3_23_Image;
    public Text invasion_castle_3_23_gold_text;
    public Image invasion_castle_3_24_Image;
    public Text invasion_castle_3_24_mana_text;
    public Image invasion_castle_3_25_Image;
    public Text invasion_castle_3_25_gold_text;
    public Image invasion_castle_3_26_Image;
    public Text invasion_castle_3_26_gold_text;
    public Image invasion_castle_3_27_Image;
    public Text invasion_castle_3_27_gold_text;
    public Image invasion_castle_3_28_Image;
    public Text invasion_castle_3_28_gold_text;
    public Image invasion_castle_3_29_Image;
    public Text invasion_castle_3_29_gold_text;
    public Image invasion_castle_3_30_Image;
    public Text invasion_castle_3_30_gold_text;
    public Image invasion_castle_3_31_Image;
    public Text invasion_castle_3_31_mana_text;
    public Image invasion_castle_3_32_Image;
    public Text invasion_castle_3_32_gold_text;
    public Image invasion_castle_3_33_Image;
    public Text invasion_castle_3_33_gold_text;
    public Image invasion_castle_3_34_Image;
    public Text invasion_castle_3_34_gold_text;
    public Image invasion_castle_3_35_Image;
    public Text invasion_castle_3_35_gold_text;
    public Image invasion_castle_3_36_Image;
    public Text invasion_castle_3_36_gold_text;
    public Image invasion_castle_3_37_Image;
    public Text invasion_castle_3_37_mana_text;
    public Image invasion_castle_3_38_Image;
    public Text invasion_castle_3_38_gold_text;

    //////////////////////
    //4관문
    public Image invasion_castle_4_1_Image;
    /// <summary>
    /// Group 4 also follows group 2's pattern, with mana Texts at 7, 16, 24, 31 and 37.
    /// </summary>
    public Text invasion_castle_4_1_gold_text;
    public Image invasion_castle_4_2_Image;
    public Text invasion_castle_4_2_gold_text;
    public Image invasion_castle_4_3_Image;
    public Text invasion_castle_4_3_gold_text;
    public Image invasion_castle_4_4_Image;
    public Text invasion_castle_4_4_gold_text;
    public Image invasion_castle_4_5_Image;
    public Text invasion_castle_4_5_gold_text;
    public Image invasion_castle_4_6_Image;
    public Text invasion_castle_4_6_gold_text;
    public Image invasion_castle_4_7_Image;
    public Text invasion_castle_4_7_mana_text;
    public Image invasion_castle_4_8_Image;
    public Text invasion_castle_4_8_gold_text;
    public Image invasion_castle_4_9_Image;
    public Text invasion_castle_4_9_gold_text;
    public Image invasion_castle_4_10_Image;
    public Text invasion_castle_4_10_gold_text;
    public Image invasion_castle_4_11_Image;
    public Text invasion_castle_4_11_gold_text;
    public Image invasion_castle_4_12_Image;
    public Text invasion_castle_4_12_gold_text;
    public Image invasion_castle_4_13_Image;
    public Text invasion_castle_4_13_gold_text;
    public Image invasion_castle_4_14_Image;
    public Text invasion_castle_4_14_gold_text;
    public Image invasion_castle_4_15_Image;
    public Text invasion_castle_4_15_gold_text;
    public Image invasion_castle_4_16_Image;
    public Text invasion_castle_4_16_mana_text;
    public Image invasion_castle_4_17_Image;
    public Text invasion_castle_4_17_gold_text;
    public Image invasion_castle_4_18_Image;
    public Text invasion_castle_4_18_gold_text;
    public Image invasion_castle_4_19_Image;
    public Text invasion_castle_4_19_gold_text;
    public Image invasion_castle_4_20_Image;
    public Text invasion_castle_4_20_gold_text;
    public Image invasion_castle_4_21_Image;
    public Text invasion_castle_4_21_gold_text;
    public Image invasion_castle_4_22_Image;
    public Text invasion_castle_4_22_gold_text;
    public Image invasion_castle_4_23_Image;
    public Text invasion_castle_4_23_gold_text;
    public Image invasion_castle_4_24_Image;
    public Text invasion_castle_4_24_mana_text;
    public Image invasion_castle_4_25_Image;
    public Text invasion_castle_4_25_gold_text;
    public Image invasion_castle_4_26_Image;
    public Text invasion_castle_4_26_gold_text;
    public Image invasion_castle_4_27_Image;
    public Text invasion_castle_4_27_gold_text;
    public Image invasion_castle_4_28_Image;
    public Text invasion_castle_4_28_gold_text;
    public Image invasion_castle_4_29_Image;
    public Text invasion_castle_4_29_gold_text;
    public Image invasion_castle_4_30_Image;
    public Text invasion_castle_4_30_gold_text;
    public Image invasion_castle_4_31_Image;
    public Text invasion_castle_4_31_mana_text;
    public Image invasion_castle_4_32_Image;
    public Text invasion_castle_4_32_gold_text;
    public Image invasion_castle_4_33_Image;
    public Text invasion_castle_4_33_gold_text;
    public Image invasion_castle_4_34_Image;
    public Text invasion_castle_4_34_gold_text;
    public Image invasion_castle_4_35_Image;
    public Text invasion_castle_4_35_gold_text;
    public Image invasion_castle_4_36_Image;
    public Text invasion_castle_4_36_gold_text;
    public Image invasion_castle_4_37_Image;
    public Text invasion_castle_4_37_mana_text;
    public Image invasion_castle_4_38_Image;
    public Text invasion_castle_4_38_gold_text;

    //공용

    public static long invation_total_gold;
    public static long invation_total_mana;

    ///////////////
    /// <관문 값>
    long castle_1_1_gold;
    /// <summary>
    /// Only certain slot numbers get a value field: in group 1 these are 1, 3, 5, 6, 8, 9, 11, 12,
    /// 13, 15, 16, 17, 19, 20, 21, 23, 24, 25, 27, 28, 29, 31, 32, 33, 35 and 37. The mana-valued
    /// ones, 15, 20, 25, 31 and 37, line up with the slots whose Text is named mana.
    /// </summary>
    long castle_1_3_gold =0;
    long castle_1_5_gold =0;
    long castle_1_6_gold =0;
    long castle_1_8_gold =0;
    long castle_1_9_gold =0;
    long castle_1_11_gold =0;
    long castle_1_12_gold =0;
    long castle_1_13_gold =0;
    long castle_1_15_mana =0;
    long castle_1_16_gold =0;
    long castle_1_17_gold =0;
    long castle_1_19_gold =0;
    long castle_1_20_mana=0;
    long castle_1_21_gold =0;
    long castle_1_23_gold =0;
    long castle_1_24_gold =0;
    long castle_1_25_mana =0;
    long castle_1_27_gold =0;
    long castle_1_28_gold =0;
    long castle_1_29_gold =0;
    long castle_1_31_mana =0;
    long castle_1_32_gold =0;
    long castle_1_33_gold =0;
    long castle_1_35_gold =0;
    long castle_1_37_mana =0;

    /// <summary>
    /// Groups 2, 3 and 4 all declare value fields for the same slot numbers: 1 to 4, 6 to 9, 11 to
    /// 14, 16 to 19, 21 to 24, 26 to 29, 31 to 33 and 35 to 37. In each group the mana entries are
    /// 7, 16, 24, 31 and 37, matching their mana Texts.
    /// </summary>
    long castle_2_1_gold =0;
    long castle_2_2_gold =0;
    long castle_2_3_gold =0;
    long castle_2_4_gold =0;
    long castle_2_6_gold =0;
    long castle_2_7_mana =0;
    long castle_2_8_gold =0;
    long castle_2_9_gold =0;
    long castle_2_11_gold =0;
    long castle_2_12_gold =0;
    long castle_2_13_gold =0;
    long castle_2_14_gold =0;
    long castle_2_16_mana =0;
    long castle_2_17_gold =0;
    long castle_2_18_gold =0;
    long castle_2_19_gold =0;
    long castle_2_21_gold =0;
    long castle_2_22_gold =0;
    long castle_2_23_gold =0;
    long castle_2_24_mana =0;
    long castle_2_26_gold =0;
    long castle_2_27_gold =0;
    long castle_2_28_gold =0;
    long castle_2_29_gold =0;
    long castle_2_31_mana =0;
    long castle_2_32_gold =0;
    long castle_2_33_gold =0;
    long castle_2_35_gold =0;
    long castle_2_36_gold =0;
    long castle_2_37_mana =0;
    
    /// <summary>
    /// Same slot numbering as group 2, with mana at 7, 16, 24, 31 and 37.
    /// </summary>
    long castle_3_1_gold =0;
    long castle_3_2_gold =0;
    long castle_3_3_gold =0;
    long castle_3_4_gold =0;
    long castle_3_6_gold =0;
    long castle_3_7_mana =0;
    long castle_3_8_gold =0;
    long castle_3_9_gold =0;
    long castle_3_11_gold =0;
    long castle_3_12_gold =0;
    long castle_3_13_gold =0;
    long castle_3_14_gold =0;
    long castle_3_16_mana =0;
    long castle_3_17_gold =0;
    long castle_3_18_gold =0;
    long castle_3_19_gold =0;
    long castle_3_21_gold =0;
    long castle_3_22_gold =0;
    long castle_3_23_gold =0;
    long castle_3_24_mana =0;
    long castle_3_26_gold =0;
    long castle_3_27_gold =0;
    long castle_3_28_gold =0;
    long castle_3_29_gold =0;
    long castle_3_31_mana =0;
    long castle_3_32_gold =0;
    long castle_3_33_gold =0;
    long castle_3_35_gold =0;
    long castle_3_36_gold =0;
    long castle_3_37_mana =0;

    /// <summary>
    /// Same slot numbering as groups 2 and 3.
    /// </summary>
    long castle_4_1_gold =0;
    long castle_4_2_gold =0;
    long castle_4_3_gold =0;
    long castle_4_4_gold =0;
    long castle_4_6_gold =0;
    long castle_4_7_mana  =0;
    long castle_4_8_gold =0;
    long castle_4_9_gold =0;
    long castle_4_11_gold =0;
    long castle_4_12_gold =0;
    long castle_4_13_gold =0;
    long castle_4_14_gold =0;
    long castle_4_16_mana =0;
    long castle_4_17_gold =0;
    long castle_4_18_gold =0;
    long castle_4_19_gold =0;
    long castle_4_21_gold =0;
    long castle_4_22_gold =0;
    long castle_4_23_gold =0;
    long castle_4_24_mana=0;
    long castle_4_26_gold =0;
    long castle_4_27_gold =0;
    long castle_4_28_gold =0;
    long castle_4_29_gold =0;
    long castle_4_31_mana =0;
    long castle_4_32_gold =0;
    long castle_4_33_gold =0;
    long castle_4_35_gold =0;
    long castle_4_36_gold =0;
    long castle_4_37_mana =0;

    ///////////////
    // 공격 성공 팝업
    public GameObject invasion_pop;
    /// <summary>
    /// The success popup has only a gold text here. Mana is shown through the separate mana icon
    /// object declared earlier.
    /// </summary>
    public Text invasion_pop_gold_text;

    //////
    /// <몬스터 찬스 개별 오브젝트>
    public GameObject monster_1_obj;
    /// <summary>
    /// Eight monster objects, numbered to match remem_monster_1_pos through remem_monster_8_pos
    /// further down, so monster N pairs with position N.
    /// </summary>
    public GameObject monster_2_obj;
    public GameObject monster_3_obj;
    public GameObject monster_4_obj;
    public GameObject monster_5_obj;
    public GameObject monster_6_obj;
    public GameObject monster_7_obj;
    public GameObject monster_8_obj;

    //타임머신 관련
    public GameObject invasion_hp_bar;
    /// <summary>
    /// Bars and texts for time and HP are separate objects, so each can be shown or hidden on its
    /// own.
    /// </summary>
    public GameObject invasion_time_bar;
    public Text invasion_time_text;
    public Text invasion_hp_text;

    //전투 처리
    public GameObject canvas_celebration;

    //투기장 승패 오브젝트
    public GameObject invasion_win_pop;
    public GameObject canvas_invasion_lose;
    public sprite_script invasion_top_title_sprite_script;
    public Image invasion_top_title_Image;
    /// <summary>
    /// invasion_arrow_script is a type of its own, held here as an Inspector-assigned component.
    /// </summary>
    public invasion_arrow_script invasion_manager_invasion_arrow_script;

    //투기장 타워 관련
    public GameObject tower_a_obj;
    public GameObject tower_b_obj;
    public GameObject tower_c_obj;
    public GameObject tower_pop_obj;
    public GameObject tower_battle_set;
    public GameObject tower_1;
    public GameObject tower_2;
    public GameObject tower_3;
    public GameObject tower_4;
    /// <summary>
    /// Private and unserialized, so the count of cleared towers starts at 0 on every new component
    /// and is not saved with the scene.
    /// </summary>
    int tower_clear_int = 0;
    public GameObject tower_flag_set;
    public Text tower_flag_text;
    /// <summary>
    /// Starts false on each new component for the same reason.
    /// </summary>
    bool chk_tower_battle = false;

    //타워 오브젝트
    public Text tower_a_best_text;
    /// <summary>
    /// One best-score text per tower, for towers a, b and c.
    /// </summary>
    public Text tower_b_best_text;
    public Text tower_c_best_text;

    ////////
    /// <최초에 맵을 열었는지 체크>
    bool first_map_view_bool =false;

    ////////

    Color color_yellow = new Color(0.9450981f, 0.7607844f, 0.2156863f, 1f);


    /// <summary>
    /// No initializer, so it starts at 0 like gold_plus_method below.
    /// </summary>
    int gold_int_count;
    int gold_plus_method = 0;
    /// <입력된 관문 HP>
    int invasion_castle_hp_plus;
    /// <지도버튼을 통해 들어온 관문 숫자>
    
    int chk_invasion_map_num = 0;
    /// <summary>
    /// Held as long to match the long castle value fields it sits beside.
    /// </summary>
    long select_pop_gold = 0;
    int castle_select_num = 0;
    /// <summary>
    /// Decimal holds values such as 10000 exactly, and unlike long its arithmetic throws
    /// OverflowException instead of wrapping. Both this and the backup beside it start at 10000,
    /// the same value as castle_invasion_hp_now and castle_invasion_hp_max.
    /// </summary>
    decimal csstle_hp_num_int = 10000;
    decimal csstle_hp_num_int_2 = 10000; //관문전 데미지 연산용 관문 hp 백업
    /// <summary>
    /// A string field with no initializer is null until it is assigned, so calling a method on it
    /// before then throws. Concatenating it with + treats null as empty.
    /// </summary>
    string castle_select_string;
    int monster_new_get_number = 0;

    /////
    //1회차 스킬 tip 오브젝트
    public GameObject invasion_skill_chk_obj;

    /////

    //2회차 전투 확인
    public GameObject invasion_end_pop_obj;
    /// <summary>
    /// Starts at 0 on each new component, since private counters are not serialized.
    /// </summary>
    int invasion_end_count = 0;
    public GameObject invasion_zone_clear_pop;
    /// <summary>
    /// The zone-clear popup shows a gem amount in its own Text, apart from the gold and mana texts
    /// used elsewhere.
    /// </summary>
    public Text invasion_zone_clear_pop_gem_text;

    ///////
    /// <배틀 포인트>
    public Text battle_point_text;
    public GameObject battle_point_ad_obj;
    public Text battle_point_no_text;

    /// <summary>
    /// Stays null until a tower object is stored in it.
    /// </summary>
    GameObject select_tower_obj;
    /// <summary>
    /// Tower base HP is 300000, thirty times the 10000 starting castle HP. It is decimal, so it
    /// overflows by throwing rather than by wrapping.
    /// </summary>
    decimal tower_hp_basic = 300000;
    int selcet_tower_int = 0;


    bool tower_down_ing_bool = false;
    /// <summary>
    /// Float with no initializer, so it starts at 0.
    /// </summary>
    float tower_down_pos;

    /// <summary>
    /// Int time value with no initializer, so it starts at 0, alongside the separate
    /// invasion_time_bool flag.
    /// </summary>
    int invastion_time;
    /// <summary>
    /// Float while the HP values are decimal. C# has no implicit conversion between them, so
    /// filling this needs an explicit cast. For example, (float)(5000m / 10000m) gives 0.5, and a
    /// max of 0 makes the decimal division throw DivideByZeroException.
    /// </summary>
    float castle_hp_per;
    /// <summary>
    /// Current and maximum castle HP both start at 10000, so a freshly created component reads as
    /// full HP.
    /// </summary>
    decimal castle_invasion_hp_now =10000;
    decimal castle_invasion_hp_max = 10000;

    public GameObject win_obj;
    /// <summary>
    /// Float with no initializer, so it starts at 0.
    /// </summary>
    float pos_y_speed;


    bool invasion_time_bool = false;

    public Image win_obj_Image;
    public sprite_script win_obj_sprite_script;
    /// <summary>
    /// Static like invasion_start_bool, so its value is shared by every instance and is not reset
    /// when a scene reloads.
    /// </summary>
    public static bool invasion_end_chk =false;
    /// <summary>
    /// Tower gold is decimal while tower mana is long. A long converts to decimal implicitly, but
    /// the reverse needs an explicit cast, which truncates toward zero and throws OverflowException
    /// when the value does not fit.
    /// </summary>
    decimal tower_get_gold;
    long tower_get_mana;
    public GameObject invasion_win_tower_pop;
    public GameObject end_tower_obj;
    public GameObject end_flag_obj;
    public GameObject tower_award_obj_gold;
    public GameObject tower_award_obj_mana;
    public Text tower_win_flag_text;

    public Text tower_award_gold_text;
    public Text tower_award_mana_text;

    /////////////
    //몬스터 죽었다가 재설정될때 재설정할 자리를 기억하기 위한 코드

    Vector3 remem_monster_1_pos;
    Vector3 remem_monster_2_pos;
    Vector3 remem_monster_3_pos;
    Vector3 remem_monster_4_pos;
    Vector3 remem_monster_5_pos;
    Vector3 remem_monster_6_pos;
    Vector3 remem_monster_7_pos;
    Vector3 remem_monster_8_pos;



    /// <얻은 아이템 오브젝트>
    public GameObject invasion_ani_icon;
    public GameObject invasion_bonus_icon_set;

    /// <summary>
    /// Bonus gold and mana are long, the same type as the static invation_total_gold and
    /// invation_total_mana.
    /// </summary>
    long invasion_bonus_gold;
    long invasion_bonus_mana;

    public Text invasion_bonus_gold_text;
    public Text invasion_bonus_mana_text;

    public GameObject invasion_bottom_icon;

    /// <summary>
    /// Starts false on every new component.
    /// </summary>
    bool chk_invasion_bonus_icon_ani_bool =false;

    /// <summary>
    /// A starting value of 1 means unscaled, the normal size for a Transform scale factor.
    /// </summary>
    float icon_scale =1;

    /// <summary>
    /// Separate objects for the particle canvas, the bonus text set and the level popup, so each
    /// can be turned on or off independently.
    /// </summary>
    public GameObject invasion_bonus_particle_canvas_obj;
    public GameObject invasoin_bonus_text_set;
    public GameObject player_lv_no_pop_obj;
    /// <summary>
    /// The popup has separate gold and dia children under player_lv_no_pop_obj, each held by its
    /// own reference.
    /// </summary>
    public GameObject player_lv_no_gold_obj;
    public GameObject player_lv_no_dia_obj;
}
