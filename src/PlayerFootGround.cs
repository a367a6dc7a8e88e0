using UnityEngine;

/// <summary>
/// Point at the player's feet from which CheckHillByRay looks ahead.
/// </summary>
public class PlayerFootGround : MonoBehaviour
{
	public Vector3 getPosition()
	{
		return transform.position;
	}

	public Vector3 getForward()
	{
		return transform.forward;
	}
}
