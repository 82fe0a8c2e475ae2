/*
 * Keeps the camera's view at a 9:16 ratio (0.5625) by shrinking its viewport rect and centring it,
 * and paints the uncovered screen black.
 */
using UnityEngine;

public class camera_re : MonoBehaviour
{
	private int ScreenSizeX = 0;
	private int ScreenSizeY = 0;

    void RescaleCamera()
    {
        if(Screen.width == ScreenSizeX && Screen.height == ScreenSizeY)
        {
            return;
        }
        float targetRatio = 0.5625f;
        float currentRatio = (float)Screen.width / Screen.height;
        float resultRatio = currentRatio / targetRatio;

		Camera myCamera = gameObject.GetComponent<Camera>();

        // If the screen is narrower than the target, the viewport keeps full width and its height
        // is reduced and centred; for example, 1080x2400 gives 0.45 / 0.5625 = 0.8, so the height
        // is 0.8 and y is 0.1.
        if( resultRatio < 1 ){
			Rect rt = myCamera.rect;

			
			rt.width = 1.0f;
			rt.height = resultRatio;
			rt.x = 0;
			rt.y = ( 1.0f - resultRatio ) / 2f;
			myCamera.rect = rt;
		} else {
			float resultRatio2 = 1.0f / resultRatio;
			Rect rt = myCamera.rect;

			
			rt.width = resultRatio2;
			rt.height = 1f;
			rt.x = ( 1.0f - resultRatio2 ) / 2f;
			rt.y = 0;
			myCamera.rect = rt;
		}

        ScreenSizeX = Screen.width;
        ScreenSizeY = Screen.height;
    }
	void OnPreCull() {
		// エディタ上の表示には黒帯を表示させないため
		if( Application.isEditor ) return;
 
		// Widens the main camera to the whole screen just long enough to clear it to black, then
		// restores the letterboxed rect.
		var wp = Camera.main.rect;
		var nrp = new Rect(0, 0, 1, 1);
 
		Camera.main.rect = nrp;
		GL.Clear(true, true, Color.black);
 
		Camera.main.rect = wp;
	}
	private void Awake()
	{
		RescaleCamera();
	}
}
