/*
 * Gathers an aircraft's aim, gun and optional grenade components at Awake, then waits as many
 * seconds as its spline mover's speed value before arming them all together in ReadyFire.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class aircraft_control : MonoBehaviour{

public aircraft_aim aim;
public aircraft_fire gun1;
public aircraft_fire gun2;
public aircraft_fire_grenade grenade1;

	 public string path_name;
     public int path_ID;
     public SWS.splineMove SWS_splineMove;
	
	
	
	public void Awake () {
		// Child paths are fixed, so a renamed child makes Find return null and this lookup throw.
		aim = transform.Find("aircraft/spaceship_aim").GetComponent(typeof(aircraft_aim)) as aircraft_aim;
		gun1 = transform.Find("aircraft/spaceship_aim/ES_SpaceShip/gun_shoot1").GetComponent(typeof(aircraft_fire)) as aircraft_fire;
		gun2 = transform.Find("aircraft/spaceship_aim/ES_SpaceShip/gun_shoot2").GetComponent(typeof(aircraft_fire)) as aircraft_fire;
		
		// Only an object named aircraft_D(Clone) looks up a grenade launcher; ReadyFire checks the
		// same name, so grenade1 is never touched on other aircraft.
		if(this.name == "aircraft_D(Clone)"){
			grenade1 = transform.Find("aircraft/spaceship_aim/ES_SpaceShip/grenade1").GetComponent(typeof(aircraft_fire_grenade)) as aircraft_fire_grenade;
		}
	}
	
	
	
	// starting Coroutine to hold fire until the spline move speed (in seconds) has passed - related to spawning in dynamically
	public IEnumerator Start() {
	    SWS_splineMove = (SWS.splineMove)GetComponent(typeof(SWS.splineMove));
	    yield return new WaitForSeconds(SWS_splineMove.speed);
	    ReadyFire();
	}
	
	
	
	public void ReadyFire (){
			aim.ready_to_fire = true;
			gun1.ready_to_fire = true;
			gun2.ready_to_fire = true;
			
			if(this.name == "aircraft_D(Clone)"){
				grenade1.ready_to_fire = true;
			}
			
			// Sets the shared Stuff.take_out_aircraft flag once the weapons are armed.
			Stuff.take_out_aircraft = true;
	}
}
