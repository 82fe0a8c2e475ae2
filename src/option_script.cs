/*
 * Drives the options panel. On start it restores music and effect volumes from PlayerPrefs, sets
 * up Play Games with saved games enabled, and signs in or out according to the stored login state.
 * Its buttons switch language, toggle audio, show leaderboards and achievements, open an Android
 * share sheet, and open cloud save and load popups that hand the work to
 * cloudsave_cloudsave_script. A cloud load lock held in game_manager_script.cloud_lock_chk is
 * shown with a countdown that clears the lock after 1800 one-second ticks. Each choice is written
 * to PlayerPrefs as soon as it changes, so it survives restarts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using System.Collections;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
public class option_script : MonoBehaviour {
	public	cloudsave_script			cloudsave_cloudsave_script			= null;
	public	AudioSource					bgm_AudioSource						= null;
	public	AudioSource					sound_AudioSource					= null;

	// 저장
	private	int							bgm_save							= 0;		
	/// <summary>
	/// Like bgm_save, 0 means on and 1 means off, and the value doubles as an index into
	/// btn_on_off_sprite_script.sprite_img.
	/// </summary>
	private	int							sound_save							= 0;
	private	string						language_string						= null;

	/// <summary>
	/// Login state is shared by all instances and persisted as GOOGLE_LOGIN: 0 before any attempt,
	/// 1 after a successful sign-in, and 2 after a sign-out or a failed sign-in.
	/// </summary>
	public	static	int					google_login						= 0;
	public	sprite_script				google_login_sprite_script			= null;
	public	Image						google_login_Image					= null;
	public	Image						google_logout_Image					= null;

	public	GameObject					load_lock_obj						= null;
	public	Text						load_lock_time_text					= null;
	/// <summary>
	/// Keeps first_language_btn_set from starting a second countdown while one is already running.
	/// </summary>
	private	bool						time_active_bool					= false;
	/// <summary>
	/// Seconds elapsed on the lock countdown. It is reset only when it reaches 1800 and is not
	/// saved, so after a restart the countdown begins from zero.
	/// </summary>
	private	int							time_progress						= 0;
	private	int							time_m								= 0;
	private	int							time_s								= 0;
	private	string						time_m_string						= null;
	private	string						time_s_string						= null;

	public	sprite_script				btn_languag_sprite_script			= null;
	public	Image						btn_language_1_image				= null;
	public	Image						btn_language_2_image				= null;
	public	Image						btn_language_3_image				= null;
	public	Image						btn_language_4_image				= null;
	public	Image						btn_language_5_image				= null;
	public	Image						btn_language_6_image				= null;


	public	sprite_script				btn_on_off_sprite_script			= null;
	public	Image						btn_bgm_1_image						= null;
	public	Image						btn_bgm_2_image						= null;
	public	Image						btn_sound_1_image					= null;
	public	Image						btn_sound_2_image					= null;

	public	GameObject					cloud_save_pop_obj					= null;
	public	GameObject					cloud_load_pop_obj					= null;
	public	GameObject					cloud_save_ing_pop_obj				= null;
	public	Text						cloud_save_text						= null;
	public	GameObject					cloud_end_obj						= null;
	public	GameObject					cloud_end_btn_obj					= null;

	void Start () {
		time_active_bool = false;
		load_lock_time_text.text = "30:00";
		
		// GetInt returns 0 for a missing key, so a fresh install starts with both music and
		// effects on.
		bgm_save						= PlayerPrefs.GetInt("BGM_SAVE");
		sound_save						= PlayerPrefs.GetInt("SOUND_SAVE");

		
		if(bgm_save == 0){
			bgm_on_off("on");
		}else{
			bgm_on_off("off");
		}
		
		if(sound_save == 0){
			sound_on_off("on");
		}else{
			sound_on_off("off");
		}

		google_login						= PlayerPrefs.GetInt("GOOGLE_LOGIN");
		// Play Games must be initialized with saved games enabled and then activated before
		// Social.localUser.Authenticate runs, because Activate makes it the platform that the
		// Social calls go to.
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
			.EnableSavedGames()
			.Build();
		
		PlayGamesPlatform.InitializeInstance(config);
		PlayGamesPlatform.DebugLogEnabled 	= true;
		PlayGamesPlatform.Activate();


		// States 0 and 1 both try to sign in. Only state 2, left by a sign-out or a failed
		// sign-in, keeps the player signed out on later starts; any other value does nothing.
		if(google_login == 0){ // 처음으로 로그인시행
			login_btn_click();
		}
		else if(google_login == 1){ // 자동로그인
			login_btn_click();
		}
		else if(google_login == 2){// 로그아웃 한적이있을경우
			logout_btn_click();
		}
	}

	/// <summary>
	/// Authentication runs asynchronously. On success it stores state 1 and swaps in the logged-in
	/// button art. On failure it falls back to logout_btn_click, which records state 2, so the next
	/// start will not try to sign in automatically.
	/// </summary>
	public	void login_btn_click		(){
		Social.localUser.Authenticate((bool success) => {
			if(success){
				google_login				 		= 1;
				PlayerPrefs.SetInt("GOOGLE_LOGIN", google_login);
				google_login_Image.sprite			= google_login_sprite_script.sprite_img[0];
				google_logout_Image.sprite			= google_login_sprite_script.sprite_img[3];
			}else{
				logout_btn_click();
			}
		});
	}

	/// <summary>
	/// Signs out, persists state 2 and shows the logged-out sprites, indexes 1 and 2, in place of 0
	/// and 3 used when logged in.
	/// </summary>
	public	void logout_btn_click		(){
		PlayGamesPlatform.Instance.SignOut();
		google_login				 		= 2;
		PlayerPrefs.SetInt("GOOGLE_LOGIN", google_login);
		google_login_Image.sprite			= google_login_sprite_script.sprite_img[1];
		google_logout_Image.sprite			= google_login_sprite_script.sprite_img[2];
	}

	/// <summary>
	/// Adds one tick per second to time_progress and shows the remaining time as m:ss. For example,
	/// at time_progress 65 the remainder is 1735, which gives 28 and 55 and the text "28:55". At
	/// 1800 it clears cloud_lock_chk, saves it as CLOUD_LOCK_CHK, hides the lock, and resets the
	/// counter and the text.
	/// </summary>
	IEnumerator cloud_lock_time_start_corou (){
		time_active_bool = true;
		
		while(true){
			
			if(time_progress >= 30 * 60 ){
				game_manager_script.cloud_lock_chk = 0;
				time_progress = 0;
				load_lock_time_text.text = "30:00";
				PlayerPrefs.SetInt("CLOUD_LOCK_CHK", game_manager_script.cloud_lock_chk);
				load_lock_obj.SetActive(false);
				time_active_bool = false;
				break;
			}
			time_progress++;
			time_m = (30 * 60 - time_progress) / 60;
			time_s = (30 * 60 - time_progress) % 60;
			
			
			time_m_string = time_m.ToString();
			
			// Pads seconds to two digits so 5 shows as "05"; minutes are left unpadded.
			if(time_s < 10){
				time_s_string = "0" + time_s.ToString();
			}else{
				time_s_string = time_s.ToString();
			}
			
			load_lock_time_text.text = time_m_string + ":" + time_s_string;
			
			yield return new WaitForSeconds(1f);
		}
	}

	/// <summary>
	/// When the cloud lock flag is 1, shows the lock overlay and starts the countdown if none is
	/// running. It then reapplies the current language so the button highlights and texts match it.
	/// </summary>
	public	void first_language_btn_set (){
		if(game_manager_script.cloud_lock_chk == 1){
			load_lock_obj.SetActive(true);
			if(time_active_bool == false){
				StartCoroutine(cloud_lock_time_start_corou());
			}
		}
		else{
			load_lock_obj.SetActive(false);
		}
		btn_l_click(text_script.language_string);
	}

	/// <summary>
	/// Sets all six language buttons to sprite 1, then marks the matching one with sprite 0 and
	/// applies its texts. An unrecognized name leaves every button unmarked and the texts
	/// unchanged, but it is still saved and slot_all_set still runs.
	/// </summary>
	public	void btn_l_click			(string what){
		btn_language_1_image.sprite		= btn_languag_sprite_script.sprite_img[1];
		btn_language_2_image.sprite		= btn_languag_sprite_script.sprite_img[1];
		btn_language_3_image.sprite		= btn_languag_sprite_script.sprite_img[1];
		btn_language_4_image.sprite		= btn_languag_sprite_script.sprite_img[1];
		btn_language_5_image.sprite		= btn_languag_sprite_script.sprite_img[1];
		btn_language_6_image.sprite		= btn_languag_sprite_script.sprite_img[1];

		if(what == "ENGLISH"){
			btn_language_1_image.sprite		= btn_languag_sprite_script.sprite_img[0];
			text_script.text_script_singlton.text_english_set();
		}
		if(what == "KOREA"){
			btn_language_2_image.sprite		= btn_languag_sprite_script.sprite_img[0];
			text_script.text_script_singlton.text_korea_set();
		}
		if(what == "JAPAN"){
			btn_language_3_image.sprite		= btn_languag_sprite_script.sprite_img[0];
			text_script.text_script_singlton.text_japan_set();
		}
		if(what == "RUSIA"){
			btn_language_4_image.sprite		= btn_languag_sprite_script.sprite_img[0];
			text_script.text_script_singlton.text_rusia_set();
		}
		if(what == "CHINA"){
			btn_language_5_image.sprite		= btn_languag_sprite_script.sprite_img[0];
			text_script.text_script_singlton.text_china_set();
		}
		if(what == "TAIWAN"){
			btn_language_6_image.sprite		= btn_languag_sprite_script.sprite_img[0];
			text_script.text_script_singlton.text_taiwan_set();
		}

		PlayerPrefs.SetString("LANGUAGE_STRING", what);

		game_manager_script.game_manager_script_singleton.slot_all_set();
	}

	/// <summary>
	/// Music plays at full volume when on. Sprites at bgm_save and bgm_save + 2 form the on/off
	/// pairs for the two buttons. Any argument other than "on" or "off" keeps the current volume
	/// but still redraws the buttons and saves the current state.
	/// </summary>
	public	void bgm_on_off(string what){
		if(what == "on"){	
			bgm_AudioSource.volume		= 1f;
			bgm_save					= 0;
		}
		if(what == "off"){	
			bgm_AudioSource.volume		= 0f;
			bgm_save					= 1;
		}

		btn_bgm_1_image.sprite			= btn_on_off_sprite_script.sprite_img[bgm_save];
		btn_bgm_2_image.sprite			= btn_on_off_sprite_script.sprite_img[bgm_save + 2];
		PlayerPrefs.SetInt("BGM_SAVE", bgm_save);
	}

	/// <summary>
	/// Works the same way as bgm_on_off, except that effects play at 0.7 volume when on.
	/// </summary>
	public	void sound_on_off(string what){
		if(what == "on"){	
			sound_AudioSource.volume	= 0.7f;
			sound_save					= 0;
		}
		if(what == "off"){	
			sound_AudioSource.volume	= 0f;
			sound_save					= 1;
		}

		btn_sound_1_image.sprite		= btn_on_off_sprite_script.sprite_img[sound_save];
		btn_sound_2_image.sprite		= btn_on_off_sprite_script.sprite_img[sound_save + 2];
		PlayerPrefs.SetInt("SOUND_SAVE", sound_save);
	}

	/// <summary>
	/// Starts a sign-in and a cloud save together; the save does not wait for the authentication
	/// callback.
	/// </summary>
	public	void cloud_save_pop_open	(){
		login_btn_click();
		cloud_save_pop_obj.SetActive(true);
		cloudsave_cloudsave_script.cloud_save();
	}
	public	void cloud_load_pop_open	(){
		login_btn_click();
		cloud_load_pop_obj.SetActive(true);
	}
	public	void cloud_pop_close		(){
		cloud_save_pop_obj.SetActive(false);
		cloud_load_pop_obj.SetActive(false);
	}

	/// <summary>
	/// Closes the in-progress popup and requests another save.
	/// </summary>
	public	void cloud_end_btn_click	(){
		cloud_save_ing_pop_obj.SetActive(false);
		cloudsave_cloudsave_script.cloud_save();
	}
	
	/// <summary>
	/// The save is requested right away here and again when cloud_save_start ends its animation.
	/// </summary>
	public	void cloud_save_btn_click	(){
		StartCoroutine(cloud_save_start());
		cloudsave_cloudsave_script.cloud_save();
	}

	public	void cloud_load_btn_click	(){
		cloudsave_cloudsave_script.cloud_load();
	}


	/// <summary>
	/// Stops monster attacks and auto tapping, shows the progress popup, and adds a dot every 0.2
	/// seconds over six waits, 1.2 seconds in all. It then reveals the end message and button,
	/// saves, and restarts monster attacks through the game manager.
	/// </summary>
	IEnumerator cloud_save_start(){
		game_manager_script.monster_attack_act_bool = false;
		monster_script.monster_auto_tab_bool		= false;
		cloud_save_pop_obj.SetActive(false);
		cloud_save_ing_pop_obj.SetActive(true);
		cloud_end_obj.SetActive(false);
		cloud_end_btn_obj.SetActive(false);

		cloud_save_text.text = "Data Save";
		
		yield return new WaitForSeconds(0.2f);
		cloud_save_text.text = "Data Save .";		
		yield return new WaitForSeconds(0.2f);
		cloud_save_text.text = "Data Save . .";		
		yield return new WaitForSeconds(0.2f);
		cloud_save_text.text = "Data Save . . .";		
		yield return new WaitForSeconds(0.2f);
		cloud_save_text.text = "Data Save . . . .";		
		yield return new WaitForSeconds(0.2f);
		cloud_save_text.text = "Data Save . . . . .";		
		yield return new WaitForSeconds(0.2f);

		cloud_save_text.text = string.Empty;
		cloud_end_obj.SetActive(true);
		cloud_end_btn_obj.SetActive(true);

		cloudsave_cloudsave_script.cloud_save();
		game_manager_script.game_manager_script_singleton.monster_atk_start_set_singlton();
	}

	/// <summary>
	/// Reports the best stage to the leaderboard before opening it. The result of the report is
	/// ignored.
	/// </summary>
	public	void google_api_ranking_show(){
		print("best_stage = " + game_manager_script.game_stage_best);
		Social.ReportScore(game_manager_script.game_stage_best, "LEADERBOARD_ID_PLACEHOLDER", (bool success) => {});
		Social.ShowLeaderboardUI();
	}

	public	void google_api_archive_show(){
		Social.ShowAchievementsUI();
	}

	public	void share_btn_click	(){
		StartCoroutine (share_start ());
	}
	
	/// <summary>
	/// Waits for the end of the frame, then builds an Android ACTION_SEND intent with plain text.
	/// The subject is a Korean title for KOREA and an English one otherwise, and the text is a
	/// link. The intent starts through a chooser titled "Share" from Unity's current activity.
	/// </summary>
	IEnumerator share_start (){
		yield return new WaitForEndOfFrame ();
		
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		if(text_script.language_string == "KOREA"){
			intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"),"괴물의 문");
		}else{
			intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"),"Monster gate");
		}
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), "https://play.google.com/store/apps/details?id=com.TALVOTO.monstergate");
		
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject> ("createChooser", intentObject, "Share");
		currentActivity.Call ("startActivity", jChooser);
	}
}
