/*
 * Draws a main menu with IMGUI every frame, choosing the page from listid. The button page loads
 * the game scene or switches to the settings or credits page, and each of those fills the screen
 * with a scroll view whose back button returns to the button page.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	public GUIStyle buttonstyle;
	public GUIStyle boxstyle;
	
	/// <summary>
	/// 0 is the button page, 1 the settings page and 2 the credits page; any other value draws
	/// nothing.
	/// </summary>
	private int listid = 0;

	
	
	Vector2 scrollviewpos;
	
	void OnGUI() { 

		if(listid == 0){
		// Buttons start a sixth of the way in from the left and are two thirds wide and a tenth
		// tall; Screen sizes are ints, so a width of 1920 gives x 320 and width 1280.
		if (GUI.Button (new Rect (Screen.width / 6, Screen.height / 6, Screen.width / 6 *4, Screen.height / 10), "Spiel starten", buttonstyle)) {
			Application.LoadLevel("game");
		}
		if (GUI.Button (new Rect (Screen.width / 6, Screen.height / 6 *4, Screen.width / 6 *4, Screen.height / 10), "Einstellungen", buttonstyle)) {
			listid = 1;
		}
		if (GUI.Button (new Rect (Screen.width / 6, Screen.height / 6 *5, Screen.width / 6 *4, Screen.height / 10), "Credits", buttonstyle)) {
			listid = 2;
		}
		}
		else if (listid == 1){
			// Settingsmenu
			scrollviewpos = GUILayout.BeginScrollView(scrollviewpos, GUILayout.Width( Screen.width), GUILayout.Height(Screen.height));
			
			GUILayout.Box ("Einstellungen", boxstyle);

			
			if (GUILayout.Button ("Zurück", buttonstyle, GUILayout.Height(Screen.height/10))) {
				listid = 0;
				// Both pages share scrollviewpos, so zeroing it makes the next page open at its
				// top.
				scrollviewpos = new Vector2(0,0);
			}
			GUILayout.EndScrollView();
		}
		
		
		else if (listid == 2){
			// Infomenu
			scrollviewpos = GUILayout.BeginScrollView(scrollviewpos, GUILayout.Width( Screen.width), GUILayout.Height(Screen.height));
			
			GUILayout.Box ("Credits\n\nCoding: Jonas Weber\nDesign: Lena Kurz\nPublisher: Jonas Weber\nSounds: Jonas Weber/Lena Kurz\n\n\nCopyright by Nordlicht Studio", boxstyle);

			if (GUILayout.Button ("Zurück", buttonstyle, GUILayout.Height(Screen.height/10))) {
				listid = 0;
				scrollviewpos = new Vector2(0,0);
			}
			GUILayout.EndScrollView();
		}
	}
}
