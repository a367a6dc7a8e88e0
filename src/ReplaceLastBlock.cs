/*
 * Checks every frame for the block that initLevel names finalBlockName. Once that block exists, it
 * removes the block's "block_cube" child, moves two named scene objects under it at fixed local
 * transforms, then removes this component so the work happens once.
 */
using UnityEngine;

public class ReplaceLastBlock : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		// initLevel gives this name only to a boundary block one row past the grid's last row;
		// until that block exists, nothing happens.
		GameObject finalBlock =GameObject.Find(initLevel.finalBlockName);

		if (finalBlock != null) {

			Transform block_cube = finalBlock.transform.FindChild("block_cube");

			if (block_cube == null){
				Debug.LogError("Error");
			}else{
				Destroy(block_cube.gameObject);
			}
	

			GameObject finish_labyrinth_1 = GameObject.Find("finish_labyrinth_1");
			if (finish_labyrinth_1 == null){
				Debug.LogError("Error");
			}else{
				finish_labyrinth_1.transform.parent=finalBlock.transform;
			
				finish_labyrinth_1.transform.localPosition = new Vector3(0f,-5.777235f,0f);
				finish_labyrinth_1.transform.localEulerAngles = new Vector3(270f,266.788f,0f);
				
			}
			GameObject tr_labirinf_finish = GameObject.Find("tr_labirinf_finish");
			if (tr_labirinf_finish == null){
				Debug.LogError("Error");
			}else{
				tr_labirinf_finish.transform.parent=finalBlock.transform;
				
				tr_labirinf_finish.transform.localPosition = new Vector3(0.02435303f,0f,-17.22156f);
				tr_labirinf_finish.transform.localEulerAngles = new Vector3(0f,269.2586f,0f);
				tr_labirinf_finish.transform.localScale = new Vector3(0.6030886f,1.910048f,34.70979f);
				
			}

			// Destroys just this component, leaving its GameObject in place.
			Destroy(this);



		}
	
	}
}
