/*
 * Shows one house ad on a main panel and another on an exit panel, chosen through the shared index
 * Stuff.selected_house_ad into the textures and game arrays, which are read in parallel. Awake
 * fills the game names and captures today's day and year, which Start relies on. Start writes the
 * chosen names back to Stuff and resizes both ad objects.
 */
using UnityEngine;

[System.Serializable]
public class house_ad : MonoBehaviour {

public Texture2D[] textures = new Texture2D[3];
public string[] game = new string[3];

public UITexture panel_ad_texture;
public Transform panel_ad_object;

public UITexture exit_ad_texture;
public Transform exit_ad_object;

public int exit_ad;

private int day_of_year;
private int year;


public void Awake () {

game[0] = "deadinthebox";
game[1] = "EnemyStrike";
game[2] = "zombieobjective";

day_of_year = System.DateTime.Now.DayOfYear;
year = System.DateTime.Now.Year;
}


public void Start () {

// An index past the end resets to slot 0.
if( Stuff.selected_house_ad >= textures.Length )
Stuff.selected_house_ad = 0;

if( day_of_year <= 259 && year == 2016 )
Stuff.there_is_new_game = true;
else
Stuff.there_is_new_game = false;

panel_ad_texture.mainTexture = textures[Stuff.selected_house_ad];
Stuff.housead_panel = game[Stuff.selected_house_ad];
panel_ad_object.localScale = new Vector3(1280, 640, 1);

// The exit ad is the next slot and wraps: with three textures, selected 1 gives exit 2 and
// selected 2 gives exit 0; while the new-game flag is set the exit ad is always slot 0.
exit_ad = Stuff.selected_house_ad + 1;
if(exit_ad >= textures.Length)
exit_ad = 0;

if(Stuff.there_is_new_game)
exit_ad = 0;

exit_ad_texture.mainTexture = textures[exit_ad];
Stuff.housead_exit = game[exit_ad];
exit_ad_object.localScale = new Vector3(577, 288, 1);
}

}
