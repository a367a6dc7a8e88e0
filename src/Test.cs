using UnityEngine;

public class Test : MonoBehaviour {

	/// <summary>
	/// Static, so it counts every started instance across scenes and is never reset.
	/// </summary>
	static int counter=0;
	// Use this for initialization
	void Start () {
		counter++;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){
	}
}
