using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Boot screen that loads the "play" scene asynchronously and shows the percent done.
/// </summary>
public class loading_script : MonoBehaviour{
    public Text loading_text; // 로딩 %(프로그래스바 위치에 나타낼 텍스트)

    float load_progress; // 백분율
    int load_progress_int; //백분율 int

    private void Start()
    {
        //화면을 항상 켜두기 위한 옵션 수정
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // 해당 코루틴 함수 실행(씬매니저, 코루틴) 
        StartCoroutine(loading_start_corou());
    }

    // 코루틴
    IEnumerator loading_start_corou()
    {
        //비동기 방식으로 씬 로드
        AsyncOperation asyncload = SceneManager.LoadSceneAsync("play");

        //씬로드가 끝나면 자동으로 호출해줍니다.
        while (!asyncload.isDone)
        {
            // AsyncOperation.progress stops at 0.9 until activation. Once loading finishes, isDone
            // ends the loop.
            load_progress = asyncload.progress * 100; //프로그래스 값을 백분율로 표시
            load_progress_int = Mathf.RoundToInt(load_progress); //정수 값으로 변경

            //90퍼가 넘어가면 100퍼라 로드하게끔 설정
            if (load_progress_int >= 90)
            {
                load_progress_int = 100;
            }

            loading_text.text = load_progress_int + "%";  //로딩 프로그래스 텍스트

            yield return null;
        }
    }



}
