/*
 * Manages a cube's twelve door objects. Start hides them all. Once CloseDoors sets the flag, the
 * next Update that still sees all twelve hidden shows each group of three and hides one random
 * door per group. That leaves doors visible, so this happens only once.
 */
using UnityEngine;

public class openDors : MonoBehaviour {


	/// <summary>
	/// Needs at least twelve entries.
	/// </summary>
	public GameObject[] door1;
	private bool close;


	// Use this for initialization
	void Start () {
		OpenAllDors();
	}
	// Update is called once per frame
	void Update () {
		if (close &&
		    door1[0].activeSelf==false &&
		    door1[1].activeSelf==false &&
		    door1[2].activeSelf==false &&
		    door1[3].activeSelf==false &&
		    door1[4].activeSelf==false &&
		    door1[5].activeSelf==false &&
		    door1[6].activeSelf==false &&
		    door1[7].activeSelf==false &&
		    door1[8].activeSelf==false &&
		    door1[9].activeSelf==false &&
		    door1[10].activeSelf==false &&
		    door1[11].activeSelf==false){
			
			// Integer Random.Range excludes its upper bound: 0, 1 or 2 here, then 3-5, 6-8 and
			// 9-11.
			int a=Random.Range(0,3);
			
			
			door1[0].SetActive(true);
			door1[1].SetActive(true);
			door1[2].SetActive(true);
			
			door1[a].SetActive(false);
			
			a=Random.Range(3,6);
			door1[3].SetActive(true);
			door1[4].SetActive(true);
			door1[5].SetActive(true);
			
			door1[a].SetActive(false);
			
			a=Random.Range(6,9);
			door1[6].SetActive(true);
			door1[7].SetActive(true);
			door1[8].SetActive(true);
			
			door1[a].SetActive(false);
			
			a=Random.Range(9,12);
			door1[9].SetActive(true);
			door1[10].SetActive(true);
			door1[11].SetActive(true);
			
			door1[a].SetActive(false);
			
		}
	}
	//закрывает двери над кубиком
	public void CloseDoors(){
		close=true;
	}

	//откртывает все двери
	private void OpenAllDors(){
		for (int j=0 ; j < 12 ; j++) {
			door1[j].SetActive (false);
		}
	}
}
