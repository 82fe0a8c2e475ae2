using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using System.IO;
using System;

#if UNITY_ANDROID
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
#endif //UNITY_ANDROID

[Serializable]
public	class	SaveData {
	
	public	string					daily_string_save								= null;
	public	int						daily_bonus_int									= 0;
	public	string					language_string									= null;
	public	int						player_lv										= 0;
	public	int						pvp_win											= 0;
	public	int						game_stage_best									= 0;
	public	int						game_stage										= 0;
	public	int						game_sub_stage									= 0;
	public	int						monster_high_num								= 0;
	public	int						slot_lock_chk									= 0;
	
	public	string					slot_1_monster_skill_string						= null;		// 몬스터 기술 문자열
	public	string					slot_2_monster_skill_string						= null;		// 몬스터 기술 문자열
	public	string					slot_3_monster_skill_string						= null;		// 몬스터 기술 문자열
	public	string					slot_4_monster_skill_string						= null;		// 몬스터 기술 문자열
	public	string					slot_5_monster_skill_string						= null;		// 몬스터 기술 문자열
	public	string					slot_6_monster_skill_string						= null;		// 몬스터 기술 문자열
	public	string					slot_7_monster_skill_string						= null;		// 몬스터 기술 문자열
	public	string					slot_8_monster_skill_string						= null;		// 몬스터 기술 문자열
	
	public	int						slot_1_monster_num								= 0;
	public	int						slot_2_monster_num								= 0;
	public	int						slot_3_monster_num								= 0;
	public	int						slot_4_monster_num								= 0;
	public	int						slot_5_monster_num								= 0;
	public	int						slot_6_monster_num								= 0;
	public	int						slot_7_monster_num								= 0;
	public	int						slot_8_monster_num								= 0;
	
	public	int						slot_1_monster_lv								= 0;
	public	int						slot_2_monster_lv								= 0;
	public	int						slot_3_monster_lv								= 0;
	public	int						slot_4_monster_lv								= 0;
	public	int						slot_5_monster_lv								= 0;
	public	int						slot_6_monster_lv								= 0;
	public	int						slot_7_monster_lv								= 0;
	public	int						slot_8_monster_lv								= 0;
	
	public	string					skill_buy_string								= null;
	public	string					skill_set_main									= null;
	public	string					skill_set_map									= null;
	public	string					skill_set_pvp									= null;
	public	int						skill_1_level									= 0;
	public	int						skill_2_level									= 0;
	public	int						skill_3_level									= 0;
	public	int						skill_4_level									= 0;
	public	int						skill_5_level									= 0;
	public	int						skill_6_level									= 0;
	public	int						skill_7_level									= 0;
	public	int						skill_8_level									= 0;
	public	int						skill_9_level									= 0;
	public	int						skill_10_level									= 0;
	
	public	int						invasion_clear_int								= 0;
	public	string					gold_total_save_string							= null;
	public	string					mana_total_save_string							= null;
	public	int						gem_total										= 0;
	
	public	string					artifact_save_string							= null;
	
	public	int						ticket_star										= 0;						// 스타 티켓 갯수
	public	int						ticket_ran										= 0;						// 랜덤 티켓 갯수
	public	int						monster_revive_scroll							= 0;						// 스크롤
	public	int						battle_point									= 0;						// 배틀 포인트
	
	public	string					shop_buy_save_string							= null;						// 상점 구매 기록
	
	public	int						invasion_clear_zone_int							= 0;
	public	int						tower_a_best_int								= 0;
	public	int						tower_b_best_int								= 0;
	public	int						tower_c_best_int								= 0;


	public static byte[] ToBytes(SaveData data) {
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
		using(MemoryStream ms = new MemoryStream() ) {
			bf.Serialize(ms, data);
			return ms.ToArray();
		}
	}

	public static SaveData FromBytes(byte[] data) {
		using(MemoryStream ms = new MemoryStream() ) {
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			bf.Binder = new SaveDataBinder();
			ms.Write(data, 0, data.Length);
			ms.Seek (0, SeekOrigin.Begin);
			SaveData myData = (SaveData)bf.Deserialize(ms);
			return myData;
		}
	}

	private sealed class SaveDataBinder : System.Runtime.Serialization.SerializationBinder {
		public override Type BindToType(string assemblyName, string typeName) {
			if(typeName == typeof(SaveData).FullName){
				return typeof(SaveData);
			}
			throw new System.Runtime.Serialization.SerializationException("Unexpected type in save data: " + typeName);
		}
	}
}
