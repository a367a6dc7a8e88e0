using UnityEngine;

/// <summary>
/// Starts in the controls view; Escape switches to the main menu, and closing the menu returns to
/// the controls.
/// </summary>
public class DROPABLE_MenuForLevel_menu3D : MonoBehaviour {


	//перечисление текущего состояния GUI
	enum EnCurentGUI{
		MAIN_MENU,
		CONTROLLS
	}

	//сцена, кооторую надо подгрузить при нажатии кнопки назад в главном меню
	[SerializeField]
	private string 												scenePreviousToLoad="menu3D";

	private EnCurentGUI										enCurentGUI=EnCurentGUI.CONTROLLS;

	MainMenu												mainMenu=new MainMenu();


	/// <summary>
	/// Handlers are attached in Start and never removed; mainMenu lives as long as this component.
	/// </summary>
	void Start () {
		mainMenu.Event_LoadBackSceneButtonPressd+=Event_LoadPrevSceneButPressd_MainMenu;
		mainMenu.Event_MainManuClosed+=Event_ManMenuClosed;
	}

	void Update () {
		// SafeEscPressd must be called every frame to follow its delay, so it is called first and
		// the state check only blocks a repeat switch.
		if(mainMenu.SafeEscPressd() && enCurentGUI!=EnCurentGUI.MAIN_MENU)
			enCurentGUI=EnCurentGUI.MAIN_MENU;
	}

	void OnGUI(){
		MySkinBlack.I().ApplySkin();

		// The menu and the camera controls are never drawn in the same pass.
		switch(enCurentGUI){

		case EnCurentGUI.MAIN_MENU:
			//Отрисуем главное меню
			mainMenu.OnGUI_My();
			break;

		case EnCurentGUI.CONTROLLS:
			//Отрисуем управление
			CameraControll.getI().OnGUI_My();
			PaintMapToTexture.getI().OnGUI_My();
			break;
		}
	}

	//##################################################################################################################
	//Обработчики событий от объектов

	//Событие при нажатии кнопки <Назад>. Загружаем сцену, которая указана в переменной scenePreviousToLoad
	private void Event_LoadPrevSceneButPressd_MainMenu(){
		SceneLoader.LoadScene(scenePreviousToLoad);
	}

	//Событие происходит при закрытии главного меню и устанавливает состояния управления
	private void Event_ManMenuClosed(){
		enCurentGUI=EnCurentGUI.CONTROLLS;
	}
}
