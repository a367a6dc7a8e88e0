/*
 * On the first trigger entry it loads sceneToLoad, then removes itself so it fires once.
 */
using UnityEngine;

public class EnterTriggerLoadScene : MonoBehaviour {
	[SerializeField]private string sceneToLoad;
	void OnTriggerEnter () {
		SceneLoader.LoadScene (sceneToLoad);
		Destroy (this);
	}
}
