/*
 * Animates four arrow objects and places them at one of 152 marker transforms, casle_Transform_1
 * to casle_Transform_152, split into four bands of 38, with one arrow per band. A call to
 * invasion_arrow_pos_set with a marker index does three things: it shows the one arrow whose band
 * matches game_manager_script.invasion_clear_int, copies the indexed marker's local position onto
 * the arrow that owns that index, and lifts every arrow 60 units on y. Separately, a coroutine
 * started in Start steps all four arrow images through the frames of
 * arrow_sprite_script.sprite_img every 0.035 seconds, but only while
 * game_manager_script.game_state is "map". The two paths share only the arrow objects and images.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// None of the reference fields is assigned in this code, so each is set from outside, usually in
/// the inspector. Start needs the four images and arrow_sprite_script, and invasion_arrow_pos_set
/// needs the four arrow objects and the indexed marker. Any of these left empty throws when it is
/// first used.
/// </summary>
public class invasion_arrow_script : MonoBehaviour
{
    /// <summary>
    /// Supplies the animation frames through its sprite_img array. The coroutine reads the array's
    /// Length on every pass and wraps the index before using it, so the array may change size
    /// between passes.
    /// </summary>
    public sprite_script arrow_sprite_script;
    /// <summary>
    /// The arrows come in matching pairs. arrow_obj_N is shown, hidden and moved, and arrow_Image_N
    /// has its sprite swapped by the coroutine. Arrow 1 serves indices 0 to 37, arrow 2 indices 38
    /// to 75, arrow 3 indices 76 to 113 and arrow 4 indices 114 to 151.
    /// </summary>
    public GameObject arrow_obj_1;
    public Image arrow_Image_1;
    public GameObject arrow_obj_2;
    public Image arrow_Image_2;
    public GameObject arrow_obj_3;
    public Image arrow_Image_3;
    public GameObject arrow_obj_4;
    public Image arrow_Image_4;

    /// <summary>
    /// Marker N is the target for index N minus 1, so casle_Transform_1 answers ppp 0 and
    /// casle_Transform_152 answers ppp 151. Only localPosition is read, and it is copied unchanged
    /// into an arrow's localPosition. An arrow therefore lands on its marker only if both sit under
    /// parents that share the same coordinate space.
    /// </summary>
    public Transform casle_Transform_1;
    public Transform casle_Transform_2;
    public Transform casle_Transform_3;
    public Transform casle_Transform_4;
    public Transform casle_Transform_5;
    public Transform casle_Transform_6;
    public Transform casle_Transform_7;
    public Transform casle_Transform_8;
    public Transform casle_Transform_9;
    public Transform casle_Transform_10;

    /// <summary>
    /// Markers 11 to 38 complete the first band of 38, all served by arrow_obj_1 for ppp 10 to 37.
    /// </summary>
    public Transform casle_Transform_11;
    public Transform casle_Transform_12;
    public Transform casle_Transform_13;
    public Transform casle_Transform_14;
    public Transform casle_Transform_15;
    public Transform casle_Transform_16;
    public Transform casle_Transform_17;
    public Transform casle_Transform_18;
    public Transform casle_Transform_19;
    public Transform casle_Transform_20;
    public Transform casle_Transform_21;
    public Transform casle_Transform_22;
    public Transform casle_Transform_23;
    public Transform casle_Transform_24;
    public Transform casle_Transform_25;
    public Transform casle_Transform_26;
    public Transform casle_Transform_27;
    public Transform casle_Transform_28;
    public Transform casle_Transform_29;
    public Transform casle_Transform_30;
    public Transform casle_Transform_31;
    public Transform casle_Transform_32;
    public Transform casle_Transform_33;
    public Transform casle_Transform_34;
    public Transform casle_Transform_35;
    public Transform casle_Transform_36;
    public Transform casle_Transform_37;
    public Transform casle_Transform_38;

    /// <summary>
    /// Markers 39 to 76 form the second band, served by arrow_obj_2 for ppp 38 to 75.
    /// </summary>
    public Transform casle_Transform_39;
    public Transform casle_Transform_40;
    public Transform casle_Transform_41;
    public Transform casle_Transform_42;
    public Transform casle_Transform_43;
    public Transform casle_Transform_44;
    public Transform casle_Transform_45;
    public Transform casle_Transform_46;
    public Transform casle_Transform_47;
    public Transform casle_Transform_48;
    public Transform casle_Transform_49;
    public Transform casle_Transform_50;
    public Transform casle_Transform_51;
    public Transform casle_Transform_52;
    public Transform casle_Transform_53;
    public Transform casle_Transform_54;
    public Transform casle_Transform_55;
    public Transform casle_Transform_56;
    public Transform casle_Transform_57;
    public Transform casle_Transform_58;
    public Transform casle_Transform_59;
    public Transform casle_Transform_60;
    public Transform casle_Transform_61;
    public Transform casle_Transform_62;
    public Transform casle_Transform_63;
    public Transform casle_Transform_64;
    public Transform casle_Transform_65;
    public Transform casle_Transform_66;
    public Transform casle_Transform_67;
    public Transform casle_Transform_68;
    public Transform casle_Transform_69;
    public Transform casle_Transform_70;
    public Transform casle_Transform_71;
    public Transform casle_Transform_72;
    public Transform casle_Transform_73;
    public Transform casle_Transform_74;
    public Transform casle_Transform_75;
    public Transform casle_Transform_76;

    /// <summary>
    /// Markers 77 to 114 form the third band, served by arrow_obj_3 for ppp 76 to 113.
    /// </summary>
    public Transform casle_Transform_77;
    public Transform casle_Transform_78;
    public Transform casle_Transform_79;
    public Transform casle_Transform_80;
    public Transform casle_Transform_81;
    public Transform casle_Transform_82;
    public Transform casle_Transform_83;
    public Transform casle_Transform_84;
    public Transform casle_Transform_85;
    public Transform casle_Transform_86;
    public Transform casle_Transform_87;
    public Transform casle_Transform_88;
    public Transform casle_Transform_89;
    public Transform casle_Transform_90;
    public Transform casle_Transform_91;
    public Transform casle_Transform_92;
    public Transform casle_Transform_93;
    public Transform casle_Transform_94;
    public Transform casle_Transform_95;
    public Transform casle_Transform_96;
    public Transform casle_Transform_97;
    public Transform casle_Transform_98;
    public Transform casle_Transform_99;
    public Transform casle_Transform_100;
    public Transform casle_Transform_101;
    public Transform casle_Transform_102;
    public Transform casle_Transform_103;
    public Transform casle_Transform_104;
    public Transform casle_Transform_105;
    public Transform casle_Transform_106;
    public Transform casle_Transform_107;
    public Transform casle_Transform_108;
    public Transform casle_Transform_109;
    public Transform casle_Transform_110;
    public Transform casle_Transform_111;
    public Transform casle_Transform_112;
    public Transform casle_Transform_113;
    public Transform casle_Transform_114;

    /// <summary>
    /// Markers 115 to 152 form the last band, served by arrow_obj_4 for ppp 114 to 151. No marker
    /// exists for ppp 152; that index parks every arrow instead.
    /// </summary>
    public Transform casle_Transform_115;
    public Transform casle_Transform_116;
    public Transform casle_Transform_117;
    public Transform casle_Transform_118;
    public Transform casle_Transform_119;
    public Transform casle_Transform_120;
    public Transform casle_Transform_121;
    public Transform casle_Transform_122;
    public Transform casle_Transform_123;
    public Transform casle_Transform_124;
    public Transform casle_Transform_125;
    public Transform casle_Transform_126;
    public Transform casle_Transform_127;
    public Transform casle_Transform_128;
    public Transform casle_Transform_129;
    public Transform casle_Transform_130;
    public Transform casle_Transform_131;
    public Transform casle_Transform_132;
    public Transform casle_Transform_133;
    public Transform casle_Transform_134;
    public Transform casle_Transform_135;
    public Transform casle_Transform_136;
    public Transform casle_Transform_137;
    public Transform casle_Transform_138;
    public Transform casle_Transform_139;
    public Transform casle_Transform_140;
    public Transform casle_Transform_141;
    public Transform casle_Transform_142;
    public Transform casle_Transform_143;
    public Transform casle_Transform_144;
    public Transform casle_Transform_145;
    public Transform casle_Transform_146;
    public Transform casle_Transform_147;
    public Transform casle_Transform_148;
    public Transform casle_Transform_149;
    public Transform casle_Transform_150;
    public Transform casle_Transform_151;
    public Transform casle_Transform_152;

    /// <summary>
    /// Built once in Start and reused by every yield, so the loop does not create a new wait object
    /// on each pass. Because it is a WaitForSeconds, it counts scaled game time, and the animation
    /// stalls while Time.timeScale is 0.
    /// </summary>
    private WaitForSeconds wait_arrow_time;
    /// <summary>
    /// Index of the next frame to show. It starts at 0 and only the coroutine changes it. It keeps
    /// its value while game_state is not "map", so the animation resumes from the same frame.
    /// </summary>
    private int ani_count;
    // Start is called before the first frame update
    void Start()
    {
        // At 0.035 seconds per frame, the sprite changes about 28.6 times per second (1 / 0.035).
        // With an 8-frame sprite_img, one full cycle takes 8 × 0.035 = 0.28 seconds. This must be
        // assigned before StartCoroutine, because that call runs the coroutine's first pass at
        // once, up to the yield that uses this value.
        wait_arrow_time = new WaitForSeconds(0.035f);

        // The coroutine loops forever and nothing here stops it. Deactivating the GameObject halts
        // its coroutines, and Start runs only once per component, so after reactivation the images
        // no longer animate.
        StartCoroutine(arrow_ani_start_corou());
    }


    /// <summary>
    /// Takes a marker index ppp, expected in 0 to 152, and acts only through the visibility and
    /// local positions of the four arrows. Visibility and position come from different inputs:
    /// visibility from game_manager_script.invasion_clear_int, position from ppp. With
    /// invasion_clear_int 50 and ppp 45, arrow_obj_2 is shown and moved to casle_Transform_46,
    /// raised by 60. With invasion_clear_int 20 and ppp 45, arrow_obj_1 is shown but arrow_obj_2 is
    /// moved, so the shown arrow only gets the 60-unit lift.
    /// </summary>
    public void invasion_arrow_pos_set(int ppp)
    {

        // All four are hidden first so that exactly one is active when the method returns,
        // whichever one an earlier call showed.
        arrow_obj_1.SetActive(false);
        arrow_obj_2.SetActive(false);
        arrow_obj_3.SetActive(false);
        arrow_obj_4.SetActive(false);

        // The bands are tested from the top down, so each test needs only a lower bound. Values 0
        // to 37 show arrow 1, 38 to 75 arrow 2, 76 to 113 arrow 3, and 114 or more (including
        // anything past 152) arrow 4. Negative values fall through to arrow 1. Example: 75 fails
        // 114 and 76, then passes 38, so arrow_obj_2 is shown.
        if(game_manager_script.invasion_clear_int >= 114)
        {
            arrow_obj_4.SetActive(true);
        }
        else if(game_manager_script.invasion_clear_int >= 76)
        {
            arrow_obj_3.SetActive(true);
        }
        else if (game_manager_script.invasion_clear_int >= 38)
        {
            arrow_obj_2.SetActive(true);
        }
        else
        {
            arrow_obj_1.SetActive(true);
        }



        // Each branch maps ppp to marker ppp + 1 and to the arrow that owns that band, and at most
        // one branch runs. An index outside 0 to 152, such as -1 or 200, matches no branch, so no
        // arrow is moved, but the lift below still applies.
        if (ppp == 0)
        {
            // ppp 0 targets the first marker, and arrow 1 covers ppp 0 to 37.
            arrow_obj_1.transform.localPosition = casle_Transform_1.localPosition;
        }
        else if (ppp == 1)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_2.localPosition;
        }
        else if (ppp == 2)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_3.localPosition;
        }
        else if (ppp == 3)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_4.localPosition;
        }
        else if (ppp == 4)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_5.localPosition;
        }
        else if (ppp == 5)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_6.localPosition;
        }
        else if (ppp == 6)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_7.localPosition;
        }
        else if (ppp == 7)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_8.localPosition;
        }
        else if (ppp == 8)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_9.localPosition;
        }
        else if (ppp == 9)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_10.localPosition;
        }
        else if (ppp == 10)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_11.localPosition;
        }
        else if (ppp == 11)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_12.localPosition;
        }
        else if (ppp == 12)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_13.localPosition;
        }
        else if (ppp == 13)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_14.localPosition;
        }
        else if (ppp == 14)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_15.localPosition;
        }
        else if (ppp == 15)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_16.localPosition;
        }
        else if (ppp == 16)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_17.localPosition;
        }
        else if (ppp == 17)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_18.localPosition;
        }
        else if (ppp == 18)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_19.localPosition;
        }
        else if (ppp == 19)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_20.localPosition;
        }
        else if (ppp == 20)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_21.localPosition;
        }
        else if (ppp == 21)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_22.localPosition;
        }
        else if (ppp == 22)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_23.localPosition;
        }
        else if (ppp == 23)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_24.localPosition;
        }
        else if (ppp == 24)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_25.localPosition;
        }
        else if (ppp == 25)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_26.localPosition;
        }
        else if (ppp == 26)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_27.localPosition;
        }
        else if (ppp == 27)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_28.localPosition;
        }
        else if (ppp == 28)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_29.localPosition;
        }
        else if (ppp == 29)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_30.localPosition;
        }
        else if (ppp == 30)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_31.localPosition;
        }
        else if (ppp == 31)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_32.localPosition;
        }
        else if (ppp == 32)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_33.localPosition;
        }
        else if (ppp == 33)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_34.localPosition;
        }
        else if (ppp == 34)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_35.localPosition;
        }
        else if (ppp == 35)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_36.localPosition;
        }
        else if (ppp == 36)
        {
            arrow_obj_1.transform.localPosition = casle_Transform_37.localPosition;
        }
        else if (ppp == 37)
        {
            // Last index of the first band: 37 targets marker 38. From ppp 38 onward the target
            // arrow becomes arrow_obj_2.
            arrow_obj_1.transform.localPosition = casle_Transform_38.localPosition;
        }


        else if (ppp == 38)
        {
            // ppp 38 opens the second band and moves arrow_obj_2 to marker 39. Arrows of the other
            // bands keep the positions they already had.
            arrow_obj_2.transform.localPosition = casle_Transform_39.localPosition;
        }
        else if (ppp == 39)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_40.localPosition;
        }
        else if (ppp == 40)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_41.localPosition;
        }
        else if (ppp == 41)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_42.localPosition;
        }
        else if (ppp == 42)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_43.localPosition;
        }
        else if (ppp == 43)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_44.localPosition;
        }
        else if (ppp == 44)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_45.localPosition;
        }
        else if (ppp == 45)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_46.localPosition;
        }
        else if (ppp == 46)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_47.localPosition;
        }
        else if (ppp == 47)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_48.localPosition;
        }
        else if (ppp == 48)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_49.localPosition;
        }
        else if (ppp == 49)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_50.localPosition;
        }
        else if (ppp == 50)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_51.localPosition;
        }
        else if (ppp == 51)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_52.localPosition;
        }
        else if (ppp == 52)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_53.localPosition;
        }
        else if (ppp == 53)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_54.localPosition;
        }
        else if (ppp == 54)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_55.localPosition;
        }
        else if (ppp == 55)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_56.localPosition;
        }
        else if (ppp == 56)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_57.localPosition;
        }
        else if (ppp == 57)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_58.localPosition;
        }
        else if (ppp == 58)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_59.localPosition;
        }
        else if (ppp == 59)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_60.localPosition;
        }
        else if (ppp == 60)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_61.localPosition;
        }
        else if (ppp == 61)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_62.localPosition;
        }
        else if (ppp == 62)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_63.localPosition;
        }
        else if (ppp == 63)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_64.localPosition;
        }
        else if (ppp == 64)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_65.localPosition;
        }
        else if (ppp == 65)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_66.localPosition;
        }
        else if (ppp == 66)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_67.localPosition;
        }
        else if (ppp == 67)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_68.localPosition;
        }
        else if (ppp == 68)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_69.localPosition;
        }
        else if (ppp == 69)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_70.localPosition;
        }
        else if (ppp == 70)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_71.localPosition;
        }
        else if (ppp == 71)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_72.localPosition;
        }
        else if (ppp == 72)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_73.localPosition;
        }
        else if (ppp == 73)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_74.localPosition;
        }
        else if (ppp == 74)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_75.localPosition;
        }
        else if (ppp == 75)
        {
            arrow_obj_2.transform.localPosition = casle_Transform_76.localPosition;
        }


        else if (ppp == 76)
        {
            // ppp 76 opens the third band and moves arrow_obj_3 to marker 77.
            arrow_obj_3.transform.localPosition = casle_Transform_77.localPosition;
        }
        else if (ppp == 77)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_78.localPosition;
        }
        else if (ppp == 78)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_79.localPosition;
        }
        else if (ppp == 79)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_80.localPosition;
        }
        else if (ppp == 80)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_81.localPosition;
        }
        else if (ppp == 81)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_82.localPosition;
        }
        else if (ppp == 82)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_83.localPosition;
        }
        else if (ppp == 83)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_84.localPosition;
        }
        else if (ppp == 84)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_85.localPosition;
        }
        else if (ppp == 85)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_86.localPosition;
        }
        else if (ppp == 86)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_87.localPosition;
        }
        else if (ppp == 87)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_88.localPosition;
        }
        else if (ppp == 88)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_89.localPosition;
        }
        else if (ppp == 89)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_90.localPosition;
        }
        else if (ppp == 90)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_91.localPosition;
        }
        else if (ppp == 91)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_92.localPosition;
        }
        else if (ppp == 92)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_93.localPosition;
        }
        else if (ppp == 93)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_94.localPosition;
        }
        else if (ppp == 94)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_95.localPosition;
        }
        else if (ppp == 95)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_96.localPosition;
        }
        else if (ppp == 96)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_97.localPosition;
        }
        else if (ppp == 97)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_98.localPosition;
        }
        else if (ppp == 98)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_99.localPosition;
        }
        else if (ppp == 99)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_100.localPosition;
        }
        else if (ppp == 100)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_101.localPosition;
        }
        else if (ppp == 101)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_102.localPosition;
        }
        else if (ppp == 102)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_103.localPosition;
        }
        else if (ppp == 103)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_104.localPosition;
        }
        else if (ppp == 104)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_105.localPosition;
        }
        else if (ppp == 105)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_106.localPosition;
        }
        else if (ppp == 106)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_107.localPosition;
        }
        else if (ppp == 107)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_108.localPosition;
        }
        else if (ppp == 108)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_109.localPosition;
        }
        else if (ppp == 109)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_110.localPosition;
        }
        else if (ppp == 110)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_111.localPosition;
        }
        else if (ppp == 111)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_112.localPosition;
        }
        else if (ppp == 112)
        {
            arrow_obj_3.transform.localPosition = casle_Transform_113.localPosition;
        }
        else if (ppp == 113)
        {
            // Last index of the third band: 113 targets marker 114. ppp 114 passes the target to
            // arrow_obj_4.
            arrow_obj_3.transform.localPosition = casle_Transform_114.localPosition;
        }


        else if (ppp == 114)
        {
            // ppp 114 opens the fourth band and moves arrow_obj_4 to marker 115.
            arrow_obj_4.transform.localPosition = casle_Transform_115.localPosition;
        }
        else if (ppp == 115)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_116.localPosition;
        }
        else if (ppp == 116)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_117.localPosition;
        }
        else if (ppp == 117)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_118.localPosition;
        }
        else if (ppp == 118)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_119.localPosition;
        }
        else if (ppp == 119)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_120.localPosition;
        }
        else if (ppp == 120)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_121.localPosition;
        }
        else if (ppp == 121)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_122.localPosition;
        }
        else if (ppp == 122)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_123.localPosition;
        }
        else if (ppp == 123)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_124.localPosition;
        }
        else if (ppp == 124)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_125.localPosition;
        }
        else if (ppp == 125)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_126.localPosition;
        }
        else if (ppp == 126)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_127.localPosition;
        }
        else if (ppp == 127)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_128.localPosition;
        }
        else if (ppp == 128)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_129.localPosition;
        }
        else if (ppp == 129)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_130.localPosition;
        }
        else if (ppp == 130)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_131.localPosition;
        }
        else if (ppp == 131)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_132.localPosition;
        }
        else if (ppp == 132)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_133.localPosition;
        }
        else if (ppp == 133)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_134.localPosition;
        }
        else if (ppp == 134)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_135.localPosition;
        }
        else if (ppp == 135)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_136.localPosition;
        }
        else if (ppp == 136)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_137.localPosition;
        }
        else if (ppp == 137)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_138.localPosition;
        }
        else if (ppp == 138)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_139.localPosition;
        }
        else if (ppp == 139)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_140.localPosition;
        }
        else if (ppp == 140)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_141.localPosition;
        }
        else if (ppp == 141)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_142.localPosition;
        }
        else if (ppp == 142)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_143.localPosition;
        }
        else if (ppp == 143)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_144.localPosition;
        }
        else if (ppp == 144)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_145.localPosition;
        }
        else if (ppp == 145)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_146.localPosition;
        }
        else if (ppp == 146)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_147.localPosition;
        }
        else if (ppp == 147)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_148.localPosition;
        }
        else if (ppp == 148)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_149.localPosition;
        }
        else if (ppp == 149)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_150.localPosition;
        }
        else if (ppp == 150)
        {
            arrow_obj_4.transform.localPosition = casle_Transform_151.localPosition;
        }
        else if (ppp == 151)
        {
            // Highest index that has a marker: 151 targets casle_Transform_152.
            arrow_obj_4.transform.localPosition = casle_Transform_152.localPosition;
        }

        // 마지막 카슬.
        else if (ppp == 152)
        {
            // Index 152 has no marker to point at, so every arrow, shown or hidden, is sent to
            // (10000, 10000, 0) in its own local space. After the lift below, each sits at (10000,
            // 10060, 0).
            arrow_obj_1.transform.localPosition = new Vector3(10000, 10000, 0);
            arrow_obj_2.transform.localPosition = new Vector3(10000, 10000, 0);
            arrow_obj_3.transform.localPosition = new Vector3(10000, 10000, 0);
            arrow_obj_4.transform.localPosition = new Vector3(10000, 10000, 0);
        }

        // 방향 약간 위로.
        arrow_obj_1.transform.localPosition = new Vector3(arrow_obj_1.transform.localPosition.x,
        arrow_obj_1.transform.localPosition.y + 60, arrow_obj_1.transform.localPosition.z);
        // transform.localPosition returns a copy of a Vector3 struct, so its y cannot be changed
        // in place. Each arrow gets a new vector that keeps x and z and adds 60 to y. This runs
        // for all four arrows on every call, not just the moved one, so an arrow that no branch
        // repositioned rises another 60 units each time. Example: three calls with ppp 10 leave
        // arrow_obj_2 180 units above where it stood before the first call.
        arrow_obj_2.transform.localPosition = new Vector3(arrow_obj_2.transform.localPosition.x,
       arrow_obj_2.transform.localPosition.y + 60, arrow_obj_2.transform.localPosition.z);
        arrow_obj_3.transform.localPosition = new Vector3(arrow_obj_3.transform.localPosition.x,
     arrow_obj_3.transform.localPosition.y + 60, arrow_obj_3.transform.localPosition.z);
        arrow_obj_4.transform.localPosition = new Vector3(arrow_obj_4.transform.localPosition.x,
        arrow_obj_4.transform.localPosition.y + 60, arrow_obj_4.transform.localPosition.z);
    }


    /// <summary>
    /// Endless animation loop. Each pass either advances all four images by one frame or, outside
    /// the "map" state, changes nothing. It then waits wait_arrow_time before the next pass.
    /// </summary>
    IEnumerator arrow_ani_start_corou()
    {
        // Every path through the body reaches the yield at the bottom, so the loop hands control
        // back to Unity between passes instead of blocking the frame.
        while(true)
        {
            // In C#, == on strings compares their contents. Any other game_state, including null,
            // skips the frame change but still waits, so the check repeats every 0.035 seconds.
            if (game_manager_script.game_state == "map")
            {
                // The wrap happens before indexing rather than right after the increment, so it
                // also catches a sprite_img that has shrunk since the last pass. With 6 frames,
                // ani_count runs 0 to 5, becomes 6 after the sixth frame, and is reset to 0 on the
                // next pass. If the array is empty, ani_count becomes 0 and the indexing below
                // throws IndexOutOfRangeException; a null array throws on Length.
                if (ani_count >= arrow_sprite_script.sprite_img.Length)
                {
                    ani_count = 0;
                }

                // All four images get the same frame, hidden arrows included. Whichever arrow
                // invasion_arrow_pos_set shows next is therefore already in step with the
                // animation.
                arrow_Image_1.sprite = arrow_sprite_script.sprite_img[ani_count];
                arrow_Image_2.sprite = arrow_sprite_script.sprite_img[ani_count];
                arrow_Image_3.sprite = arrow_sprite_script.sprite_img[ani_count];
                arrow_Image_4.sprite = arrow_sprite_script.sprite_img[ani_count];

                // Incremented only after all four images are set, so the next pass shows the
                // following frame. The value may reach Length here and is wrapped at the top of
                // the next pass.
                ani_count += 1;
            }

            // Yielding the cached WaitForSeconds resumes the loop after 0.035 seconds of scaled
            // time.
            yield return wait_arrow_time;
        }
    }
}
