using UnityEngine;

[System.Serializable]
public class Tutorial_animplayer : MonoBehaviour {
	
	//insert game object with animation component in the inspector
	public GameObject anim_object;
	
    /// <summary>
    /// Called by name, for example from an animation or UI event; anim_object needs a clip called
    /// "get_up".
    /// </summary>
    public void play_getup(){
        anim_object.animation.Play("get_up");
    }
	
}
