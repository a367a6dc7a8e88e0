using UnityEngine;
using NS_AUTHORIZATION.API;

/// <summary>
/// Plain class driven by its owner: OnGUI_My from OnGUI and SafeEscPressd from Update. Results go
/// out through the two delegates.
/// </summary>
public class MainMenu {

	//размер кнопок главного меню в пикселях
	private int												buttonsHeight;
	private int												buttonsOffsetVert;	//вертикальный отступ кнопок

	//делегат-событие
	public delegate void Empty();

	//делегат возникает, когда кнопка <Назад> нажата
	public Empty											Event_LoadBackSceneButtonPressd;
	public Empty											Event_MainManuClosed;                               //когда главное меню закрывается


	//на каком сейчас этапе(состоянии)
	enum EN_CuretnState{
		MAIN_MENU,
		ABOUT_DEVELOPERS,
		SOCIAL_NETWORKS
	}

	private EN_CuretnState									en_curentState;

	//делаем для того, чотбы не было конфликта при нажатии кнопки "назад" в телефоне
	private bool											safeEscPressd;
	private float											safeEscPressdTime;

	private bool											escPressd;
	private float											escPressdTime;


	//#########################################################################################################
	/*
	 * Методы
	 */

	//главный вызываемый метод для отрисовки
	public void OnGUI_My(){
		MySkinBlack.I().ApplySkin();

		switch(en_curentState){

		case EN_CuretnState.MAIN_MENU:
			//обработка состояния <главное меню>
			MainMenu_Processing();
			break;
		}
	}

	//обработка состояния <главное меню>
	private void MainMenu_Processing(){
		buttonsHeight=ScreenPersentage.PersentToPX(15.0f);
		buttonsOffsetVert=ScreenPersentage.PersentToPX(2.0f);

		int horizontalAdsOffsert=NS_AdMobVelvavel.AdsSizeHelper.Banner_HEIGHT_PIXELS;

		//<Назад>
		if(GUI.Button(new Rect(0,Screen.height-buttonsHeight,buttonsHeight,buttonsHeight),"<<"))
			if(Event_LoadBackSceneButtonPressd!=null) Event_LoadBackSceneButtonPressd.Invoke();

		//<Назад> но другая
		if(Input.GetKeyDown(KeyCode.Escape)){
			escPressd=true; escPressdTime=Time.time;
		}
			
		// Checked every GUI pass, so the close event fires on the first pass more than 0.1 s after
		// the press.
		if(escPressd && Time.time-escPressdTime>0.1f){
			escPressd=false;
			if(Event_MainManuClosed!=null) Event_MainManuClosed.Invoke();
		}
	}

	//используется, когда заходишь в функцию GUI из функции Update(), т.е. когда надо перейти состояния
	//Для того чтобы уменьшить количество вызовов в методе Update. Метод исключительно для метода Update,
	//в данного метода нельзя вызывать метод OnGUI
	public bool SafeEscPressd(){
		bool returnValue=false;
		
		//<Назад>
		if(Input.GetKeyDown(KeyCode.Escape)){
			safeEscPressd=true; safeEscPressdTime=Time.time;
		}
		
		if(safeEscPressd && Time.time-safeEscPressdTime>0.1f){
			returnValue=true;
			safeEscPressd=false;
		}
		return returnValue;
	}

	//#############################################################################
	//Обработчки событий (срабатывают на событие, сгенерированное объектом)

	//событие при нажатии кнопки <Назад> в окне <О разработчиках>
	private void Event_BackButtonPressd_AboutDevelopers(){
		en_curentState=EN_CuretnState.MAIN_MENU;
	}

	//событие при нажатии кнопки <Назад> в окне <Социальные сети>
	private void Event_BackButtonPressd_SocialNetworks(){
		en_curentState=EN_CuretnState.MAIN_MENU;
	}
}
