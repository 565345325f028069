/*
 * Both branches make the background cover the whole screen, matching one dimension exactly and
 * cropping the other, and this happens once at start.
 */
using UnityEngine;

// прикреплён к камере, задаёт её ортографический размер
// по размерам спрайта фона и пропорциям окна игры (mode = fitIn).
public class StartSceneArt : MonoBehaviour
{
	public SpriteRenderer background;
	
	public enum Mode {none, fitIn};
	
	public Mode modeSplashscreen = Mode.fitIn;
	
	void Start()
	{
		if ((background != null) && (background.sprite != null))
		{
			float bgSpriteHeight = background.sprite.bounds.size.y;
			float bgSpriteWidth = background.sprite.bounds.size.x;
			float displayWidth = Screen.width;
			float displayHeight = Screen.height;
			
			float cameraAngularHeight = 0.5f * bgSpriteHeight;
			float cameraAngularWidth = 0.5f * bgSpriteWidth;

			if (modeSplashscreen == Mode.fitIn)
			{	
				float spriteAspect = bgSpriteWidth/bgSpriteHeight;
				float displayAspect = displayWidth/displayHeight;
				
				float orthoHeight;			
				// Example: a 20x10 sprite (aspect 2) on a 1920x1080 display (aspect 1.78) takes
				// the else branch, so the size is 5 and the visible width of 17.8 crops the
				// sprite's sides.
				if (spriteAspect < displayAspect)    
					orthoHeight = cameraAngularWidth/displayAspect;			
				else
					orthoHeight = cameraAngularHeight;
								
				camera.orthographicSize = orthoHeight;				
			}
		}
	}
}
