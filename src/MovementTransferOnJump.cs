using UnityEngine;

/// <summary>
/// Serialized as an index, so keep existing member positions when adding modes.
/// </summary>
[System.Serializable]
public enum MovementTransferOnJump
{
	None, // The jump is not affected by velocity of floor at all.
	InitTransfer, // Jump gets the initial velocity of the floor.
	PermaTransfer, // Jump gets the velocity of the floor, plus the intended velocity.
	PermaLocked // Jump is relative to the movement of the last touched floor and will move together with that floor.
}
