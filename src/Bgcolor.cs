/*
 * Chooses the background texture for the current level when the object wakes, writing it onto the
 * assigned material according to LevelMenu.index.
 */
using UnityEngine;

[System.Serializable]
public class Bgcolor : MonoBehaviour {
	public Material bgMaterial;
	public Texture[] bgImages;

	// Use this for initialization
	public void Awake () {
		// Levels fall in bands of five, e.g. index 12 gets bgImages[2]; any index below 5,
		// negatives included, gets bgImages[0].
		if (LevelMenu.index < 5)
			bgMaterial.mainTexture = bgImages[0];	
		if (LevelMenu.index >= 5 && LevelMenu.index < 10)
			bgMaterial.mainTexture = bgImages[1];	
		if (LevelMenu.index >= 10 && LevelMenu.index < 15)
			bgMaterial.mainTexture = bgImages[2];	
		if (LevelMenu.index >= 15 && LevelMenu.index < 20)
			bgMaterial.mainTexture = bgImages[3];	
		if (LevelMenu.index >= 20 && LevelMenu.index < 25)
			bgMaterial.mainTexture = bgImages[4];	
		if (LevelMenu.index >= 25 && LevelMenu.index < 30)
			bgMaterial.mainTexture = bgImages[5];	
		if (LevelMenu.index >= 30 && LevelMenu.index < 35)
			bgMaterial.mainTexture = bgImages[6];	
		if (LevelMenu.index >= 35 && LevelMenu.index < 40)
			bgMaterial.mainTexture = bgImages[7];	
		if (LevelMenu.index >= 40 && LevelMenu.index < 45)
			bgMaterial.mainTexture = bgImages[8];	
		// This band also takes 50, so ten images are needed; an index above 50 leaves the texture
		// unchanged.
		if (LevelMenu.index >= 45 && LevelMenu.index <= 50)
			bgMaterial.mainTexture = bgImages[9];
	}
}
