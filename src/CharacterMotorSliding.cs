/*
 * Serializable settings for sliding: an on/off switch, slide speed and two control factors.
 */
using UnityEngine;

[System.Serializable]
 public class CharacterMotorSliding
 {
 public bool enabled = true;
  
 public float slidingSpeed = 15;
 public float sidewaysControl = 1f; 
 public float speedControl = 0.4f;
}
