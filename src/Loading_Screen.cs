/*
 * Shows a GUI texture picked at random from two pictures while a static flag is set. The first
 * instance to start clears that flag, which all instances share, and hides the texture.
 */
using UnityEngine;

[System.Serializable]
public class Loading_Screen : MonoBehaviour {
	
	
	public Texture2D pic1;
	public Texture2D pic2;
	[System.NonSerialized]
	public static bool LoadingScreenOn =true;
		

		void Start(){
		
			if(LoadingScreenOn){ 
				LoadingScreenOn=false;     
						guiTexture.enabled = false;
						}

		}
		
		
		void Update () {
			if (LoadingScreenOn)
			{
				Debug.Log("loading"); 
							RandomPic();
						guiTexture.enabled = true;
		
			}
		
		}
		void RandomPic()
		{
			
			
			// The int overload of Random.Range excludes its upper bound, so rand is only 0 or 1.
			int rand = Random.Range(0,2);
			
			switch(rand){
        case 0:
            guiTexture.texture = pic1;
            break;
            
        case 1:
            guiTexture.texture = pic2;
            break;
    }
			
		}
		
}
