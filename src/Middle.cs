using UnityEngine;

public class Middle : MonoBehaviour
{
	GUITexture myGUITexture;

	void Awake ()
	{	
		myGUITexture = gameObject.GetComponent("GUITexture") as GUITexture;	
	}
	
	void Start ()
	{
	    //변수의 대입
	    int originalHeight = guiTexture.texture.height; // 소스이미지의 높이	
	    int originalWidth = guiTexture.texture.width; // 소스이미지의 폭
	    int screenHeight = Screen.height; // 스크린 세로(현재 스크린에 표시되는 픽셀수)
	    int screenWidth = Screen.width; // 스크린 가로
	    //이미지 폭과 높이 산출
	    float screenAspect = (float)screenWidth / screenHeight; // 스크린의 가로세로 비
	    float originalAspect = (float)originalWidth / originalHeight; // 이미지의 가로세로 비
	    int textureTotalHeight; // 이미지의 실제 높이
	    int textureTotalWidth; // 이미지의 실제 폭
	    // A picture relatively narrower than the screen fills the full height, otherwise the full
	    // width, so the whole picture always fits without stretching.
	    if (originalAspect <= screenAspect) {
	        textureTotalHeight = screenHeight;
	        // For a 1920x1080 screen and a 1024x1024 picture, the aspect is 1.0, giving 1080x1080.
	        textureTotalWidth = (int)(screenHeight * originalAspect);
	    } else {
	        textureTotalWidth = screenWidth;
	        textureTotalHeight = (int)(textureTotalWidth / originalAspect);
	    }
	    //이미지와 이미지의 시작점을 결정
	    float x = screenWidth / 2 - textureTotalWidth / 2; // 이미지의 시작 x점
	    myGUITexture.pixelInset = new Rect(x, // 이미지의 시작 x점
	                                            screenHeight / 2 - textureTotalHeight / 2, // 이미지의 시작 y점
	                                            textureTotalWidth, // 이미지의 실제 폭
	                                            textureTotalHeight); // 이미지의 실제 높이
	}
}
