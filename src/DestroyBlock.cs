/*
 * Picks a damage-stage texture for a damage percentage, and can restore the separate reset
 * texture.
 */
using UnityEngine;

public class DestroyBlock : MonoBehaviour {

    public Texture[] DestroyState;
    public Texture ResetText;

	public void TextureToPercent(float percent) {
		for (int t = 0; t < DestroyState.Length; t++) {

			// Integer division: with four stages, 100 / 3 = 33, so the thresholds are 0, 33, 66
			// and 99.
			float loopPercent = 100 / (DestroyState.Length - 1) * t;

			// The 5 point margin lets 30 percent reach the stage-1 threshold of 33; because
			// thresholds rise, the first one missed ends the loop.
			if (loopPercent < percent + 5f) {


                renderer.material.SetTexture("_MainTex",DestroyState[t]);

			}
			else {
				return;
			}
		}
	}
	// Prozentüberprüfung
	public void TextureToPercent(float part, float whole) {
		// Converts a part of a whole into a percentage, so 3 of 6 gives 50.
		TextureToPercent ((part /whole) * 100f);
	}

    public void ResetTexture()
    {
        renderer.material.SetTexture("_MainTex", ResetText);
    }
}
