/*
 * Spawns the Resources prefab Angels3/background_sound under a fixed name, then destroys its own
 * GameObject, so this runs once.
 */
using UnityEngine;

public class DropableInstantiateBackgroundSound : MonoBehaviour {
	void Start () {
		GameObject gameObjectInstance = Instantiate (Resources.Load ("Angels3/background_sound")) as GameObject;
		gameObjectInstance.name = "background_soundPrefabInstance";
		Destroy (gameObject);
	}
}
