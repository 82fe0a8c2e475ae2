/*
 * Plays the game's sound effects through one shared AudioSource and keeps an on/off sound setting
 * in PlayerPrefs. Awake publishes the instance in the static sound_singleton so other scripts can
 * call the play methods, and Start reads the saved SOUND_CHK value and applies it through
 * sound_on_off. Each play method fires its clip with PlayOneShot, so overlapping calls layer over
 * each other rather than cutting the previous clip off.
 */
using UnityEngine;

public class sound_script : MonoBehaviour
{
    public static sound_script sound_singleton;
    //배경음 출력
    public AudioSource sound_manager_AudioSource;
    public sound_script sound_manager_sound_script;

    public AudioClip monster_tab_win_sound;
    public AudioClip monster_tab_failed_sound;

    //hit_sound 목록
    public AudioClip hit_1_sound;
    public AudioClip hit_2_sound;
    public AudioClip hit_3_sound;
    public AudioClip hit_4_sound;
    public AudioClip hit_5_sound;
    public AudioClip hit_6_sound;

    //bomb_sound 목록
    public AudioClip bomb_1_sound;
    public AudioClip bomb_2_sound;

    public AudioClip coin_drop_sound;
    public AudioClip pop_open_sound;
    public AudioClip upgrade_sound;
    public AudioClip thunder_sound;
    public AudioClip score_up_sound;
    public AudioClip ice_sound;
    public AudioClip lose_sound;
    public AudioClip win_sound;
    public AudioClip artifact_roll_sound;
    public AudioClip roll_sound;

    //결과창 사운드
    public AudioClip soul_get_sound;
    public AudioClip mana_get_sound;
    public AudioClip gem_get_sound;
    public AudioClip alarm_sound;
    private void Awake()
    {
        // Set in Awake so the instance is reachable before other scripts' Start runs; Start
        // assigns it again.
        sound_singleton = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when SOUND_CHK was never saved, so sound starts enabled on
        // a first run.
        sound_chk = PlayerPrefs.GetInt("SOUND_CHK");
        sound_on_off();
        sound_singleton = this;
    }

    //점수 상승
    public void score_up_sound_play()
    {
        // Every play method follows this pattern: one fire-and-forget PlayOneShot on the shared
        // AudioSource.
        sound_manager_AudioSource.PlayOneShot(score_up_sound);
    }

    //번개공격 특수스킬
    public void thunder_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(thunder_sound);
    }

    //업그레이드
    public void upgrade_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(upgrade_sound);
    }

    //팝업창 ON
    public void pop_open_play()
    {
        sound_manager_AudioSource.PlayOneShot(pop_open_sound);
    }


    //코인소리(몬스터 죽고 땅에 코인 떨어지는 소리)
    public void coin_drop_play()
    {
        sound_manager_AudioSource.PlayOneShot(coin_drop_sound);
    }

    //ice 특수공격 소리
    public void ice_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(ice_sound);
    }

    //win 메시지 소리
    public void win_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(win_sound);
    }

    //lose 메시지 소리
    public void lose_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(lose_sound);
    }

    //유물 뽑기 sound
    public void artifact_roll_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(artifact_roll_sound);
    }
    //아이템 뽑기 sound
    public void roll_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(roll_sound);
    }
    //result 창 sound
    public void soul_get_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(soul_get_sound);
    }
    //result 창 sound
    public void mana_get_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(mana_get_sound);
    }
    //result 창 sound
    public void gem_get_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(gem_get_sound);
    }

    public void alarm_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(alarm_sound);
    }
    //폭탄 공격 특수공격 소리
    public void bomb_play(int num)
    {
        // Only 1 selects the first bomb clip; every other value, including 0 or negatives, plays
        // the second.
        if (num == 1)
        {
            sound_manager_AudioSource.PlayOneShot(bomb_1_sound);
        }
        else
        {
            sound_manager_AudioSource.PlayOneShot(bomb_2_sound);
        }
    }

    //사운드 off
    int sound_chk;
    public void sound_on_off()
    {
        // 0 means sound on; any non-zero value disables the AudioSource, which silences every clip
        // played through it here.
        if (sound_chk == 0)
        {
            sound_manager_AudioSource.enabled = true;
        }
        else
        {
            sound_manager_AudioSource.enabled = false;
        }

        // Saves the current state so the next Start restores the same setting.
        PlayerPrefs.SetInt("SOUND_CHK", sound_chk);
    }

    public void monster_tab_win_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(monster_tab_win_sound);
    }
    public void monster_tab_failed_sound_play()
    {
        sound_manager_AudioSource.PlayOneShot(monster_tab_failed_sound);
    }

    //몬스터 hit 사운드 랜덤재생
    int hit_sound_ran;
    /// <summary>
    /// Picks one of the six hit clips at random so repeated hits don't all sound the same.
    /// </summary>
    public void hit_sound_play()
    {
        // The int overload of Random.Range excludes the upper bound, so the result is 0 to 5 and
        // each of the six hit clips is equally likely; e.g. 3 plays hit_4_sound.
        hit_sound_ran = Random.Range(0, 6);
        if (hit_sound_ran == 0)
        {
            sound_manager_AudioSource.PlayOneShot(hit_1_sound);
        }
        else if (hit_sound_ran == 1)
        {
            sound_manager_AudioSource.PlayOneShot(hit_2_sound);
        }
        else if (hit_sound_ran == 2)
        {
            sound_manager_AudioSource.PlayOneShot(hit_3_sound);
        }
        else if (hit_sound_ran == 3)
        {
            sound_manager_AudioSource.PlayOneShot(hit_4_sound);
        }
        else if (hit_sound_ran == 4)
        {
            sound_manager_AudioSource.PlayOneShot(hit_5_sound);
        }
        else if (hit_sound_ran == 5)
        {
            sound_manager_AudioSource.PlayOneShot(hit_6_sound);
        }
    }
}
