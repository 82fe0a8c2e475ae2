/*
 * Shows Unity rewarded video ads and grants a reward when one is watched to the end. Start
 * initializes the Advertisement SDK with the serialized game id, and ShowRewardedVideo displays
 * the rewardedVideo placement with HandleShowResult as its callback. The static ad_name, which
 * Start clears, decides in the callback which reward is granted.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class unityads : MonoBehaviour
{
    public static string ad_name;
    public shop_script shop_manager_shop_script;
    [SerializeField]
    bool testMode;
    [SerializeField]
    private string androidGameId = "YOUR_ANDROID_GAME_ID";
    // Start is called before the first frame update

    void Start()
    {
        string _gameId;
        _gameId = androidGameId;
        ad_name = string.Empty;
        // Guarded so initialization runs once and only on platforms the SDK supports.
        if (Advertisement.isSupported && !Advertisement.isInitialized)

            Advertisement.Initialize(_gameId, testMode);

    }



    //광고보고 재화 획득 버튼 클릭시에 실행
    public void ShowRewardedVideo()
    {
        print("showAD");
        // If the placement isn't loaded yet the click does nothing and no callback fires.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    //광고가 실행된 이후 실행
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Rewards only on Finished; an empty or unknown ad_name matches no case and grants
            // nothing.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");

                //광고보고 랭크연습 배틀 포인트 획득할 경우
                if (ad_name == "battle_point")
                {
                    game_manager_script.game_manager_script_singleton.battle_point_plus();
                }
                //광고보고 x2 버프 획득할 경우
                if (ad_name == "powerx2")
                {
                    shop_manager_shop_script.x2_time_go();
                }
                //광고보고 보너스 골드 획득할 경우
                if (ad_name == "bonus")
                {
                    shop_manager_shop_script.bonus_time_go();
                }

                if (ad_name == "box")
                {
                    effect_manager.effect_manager_singlton.box_open();
                }
                
                break;
            // Skipped and Failed only log, so no reward is given.
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
