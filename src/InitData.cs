/*
 * Runs startup in three OnGUI stages: the version check repeats until OnGUIMy returns true, then
 * the authorization singleton is activated and polled until finished, then it is deactivated and
 * the "genreSeletion" scene is loaded.
 */
using UnityEngine;
using NS_AUTHORIZATION;

public class InitData : MonoBehaviour {


	/// <summary>
	/// Unassigned, so it starts at CHECK_VERSION, the enum's first member and zero value.
	/// </summary>
	private EnCurentState enCurentState;

	private Authorization authorization;

	//проверка версии и принудительное обновление до последней версии
	CheckVersionAndForceToUpdate checkVersionAndForceToUpdate=new CheckVersionAndForceToUpdate();

	void Start () {
		authorization=Authorization.GetInstance();
	}

	void OnGUI(){

		MySkinBlack.I().ApplySkin();

		switch(enCurentState){

		case EnCurentState.CHECK_VERSION:
			if(checkVersionAndForceToUpdate.OnGUIMy(this)){
				authorization.IsActive(true);
				enCurentState=EnCurentState.AUTHORIZAION;
			}
			break;

		case EnCurentState.AUTHORIZAION:
			if(authorization.IsFinished()){
				enCurentState=EnCurentState.FINISHED;
				authorization.IsActive(false);
			}
			break;

		case EnCurentState.FINISHED:
			SceneLoader.DrawLoadScreen();
			SceneLoader.LoadScene("genreSeletion");
			break;
		}
	}

	//перечисление текущего состояни инициализации
	private enum EnCurentState{
		CHECK_VERSION,
		AUTHORIZAION,
		FINISHED
	}
}
