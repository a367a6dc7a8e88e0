using UnityEngine;

/// <summary>
/// Starts closed (default enum value); Escape opens the menu and nothing is drawn while it is
/// closed.
/// </summary>
public class DROPABLE_MainMenu : MonoBehaviour {

	//перечисление текущего состояния GUI
	enum EnCurentGUI{
		MAIN_MENU_CLOSED,
		MAIN_MENU_OPENED
	}

	private EnCurentGUI										enCurentGUI;

	//сцена, кооторую надо подгрузить при нажатии кнопки назад в главном меню
	[SerializeField]
	private string 												scenePreviousToLoad="menu3D";

	private MainMenu										mainMenu=new MainMenu();

	void Start () {
		mainMenu.Event_LoadBackSceneButtonPressd+=Event_LoadPrevSceneButPressd_MainMenu;
		mainMenu.Event_MainManuClosed+=Event_ManMenuClosed;
	}

	void Update () {
		// SafeEscPressd is polled every frame even while open so its pending flag is cleared.
		if(mainMenu.SafeEscPressd() && enCurentGUI!=EnCurentGUI.MAIN_MENU_OPENED)
			enCurentGUI=EnCurentGUI.MAIN_MENU_OPENED;
	}

	//##################################################################################################################
	//GUI

	void OnGUI(){

		MySkinBlack.I().ApplySkin();

		// MAIN_MENU_CLOSED has no case, so nothing is drawn while the menu is closed.
		switch(enCurentGUI){

		case EnCurentGUI.MAIN_MENU_OPENED:
			//Отрисуем главное меню
			mainMenu.OnGUI_My();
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
		enCurentGUI=EnCurentGUI.MAIN_MENU_CLOSED;
	}
}
