using UnityEngine;

/// <summary>
/// Plain class, not a MonoBehaviour: nothing advances it unless the owner calls draw() every frame,
/// and init() must run before the first draw.
/// </summary>
public class timer{


/*ПЕРЕМЕННЫЕ*/
	
	private float lastTime;//Время с момента открытия экрана.
	private Texture2D fon;//Фоновая текстура.
	private int FON_WIDTH,FON_HEIGHT;//Ширина и высота задника.
	private string translated_minets=string.Empty;//Переведенные минуты
	private string translated_seconds=string.Empty;//Перевелденные секунды.

	private int minets,seconds;//Минуты и секунды


	private bool activ=false;

	private int i_second=1;

/*МЕТОДЫ*/

	/// <summary>
	/// Инициализирует таймер.
	/// </summary>
	public void init(){
		lastTime=Time.time;
		fon=Resources.Load("textures/timer_fon") as Texture2D;
		FON_WIDTH=fon.width;
		FON_HEIGHT=fon.height;
	}

	/// <summary>
	/// Рестартует таймер.
	/// </summary>
	public void resrtTimer(){
		lastTime=Time.time;
		seconds=minets=0;
	}

	/// <summary>
	/// Вычисляет секунды
	/// </summary>
	private void calkSeconds(){
		// At most one second is added per call, so a frame gap of 2.5 s still counts as 1 and the
		// rest is dropped when lastTime is reset.
		if(Time.time-lastTime>=1.0f){
			lastTime=Time.time;
			i_second=1;
		}else{
			i_second=0;
		}
	}

	/// <summary>
	/// Вычисляет время на таймере.
	/// </summary>
	private void calkTime(){
		if(activ){
			calkSeconds();

			seconds+=i_second;

			// Seconds wrap at 60 into minutes; minutes have no upper bound.
			if(seconds>=60){
				seconds=0;
				minets++;
			}
		}

	}

	/// <summary>
	/// Переводит числовое представление времени в строковое.
	/// </summary>
	private void transleteTime(){
		// Pads to two digits, e.g. 5 minutes 7 seconds becomes "05 : 07"; 100 minutes stays "100".
		if(minets<10){
			translated_minets="0"+minets;
		}else{
			translated_minets=string.Empty+minets;
		}

		if(seconds<10){
			translated_seconds="0"+seconds;
		}else{
			translated_seconds=string.Empty+seconds;
		}
	}

	/// <summary>
	/// Возвращает текущее значение таймера в строковом формате.
	/// </summary>
	public string getCurrentTimeInStr(){
		// Returns empty parts until draw() has run once, since the fields start as empty strings.
		return translated_minets+" : "+translated_seconds;
	}

	/// <summary>
	///Возрашает текущие секунды.
	/// </summary>
	public int getCurrentSec(){


		return seconds;
	}

	/// <summary>
	/// Возвращает текущие минуты.
	/// </summary>
	public int getCurrentMin(){


		return minets;
	}

	/// <summary>
	/// Устанавливает текущие секунды.
	/// </summary>
	public void setCurrentSec(int _sec){
		seconds=_sec;
	}

	/// <summary>
	/// Устанавливает текущие минуты.
	/// </summary>
	public void setCurrentMin(int _min){
		minets=_min;
	}

	/// <summary>
	/// Отображает значения таймера.
	/// </summary>
	public void draw(){
		// Counting happens here, so the timer only advances on frames where draw() is called, and
		// the text is refreshed right after.
		calkTime();
		transleteTime();
	}

	/// <summary>
	/// Деактивирует таймер. Таймер перестает отсчитывать время.
	/// </summary>
	public void disActivate(){
		activ=false;
	}

	/// <summary>
	/// Активирует таймер. Таймер начинает отсчет времени.
	/// </summary>
	public void activate(){
		activ=true;
	}
}
