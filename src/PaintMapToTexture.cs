using UnityEngine;
using NS_AUTHORIZATION.API;

/// <summary>
/// Minimap: at startup it makes a see-through texture, marks each player position on it in blue,
/// and draws a red square at the current position.
/// </summary>
public class PaintMapToTexture : MonoBehaviour {

	//Текстура ввиде задника
	public Texture2D										backgroundTx;
	private Texture2D										tmpTexture;
	private Texture2D										playerPositionTexture;					//Маркер позиции игрока
	public GameObject 										playerGameobject;						//позиция игрока

	/// <summary>
	/// Set in Start, so getI() returns null before any instance has started.
	/// </summary>
	private static PaintMapToTexture 						instance;

	//ограничения
	private float											maxX=0;
	private float											minX=0;
	private float											maxZ=0;
	private float											minZ=0;

	//весь размер для создаваемого лабиринта
	private float											allAreaWidth;
	private float											allAreaHeight;

	private bool											initDone;								//определяет, закончен ли инит внутри фиксированного апдейта

	//позиция игрока на текстуре
	private float											texturePlayerPosX;
	private float											texturePlayerPosZ;

	//длинна\ширина текстуры.
	private int												textureWidth;					//текущая ширина текстуры
	private int												textureHeight;					//Высота текстуры.

	/// <summary>
	/// With size 3, the integer halving (3/2 = 1) centres the marker on the pixel.
	/// </summary>
	private int												playerPositionTextureSize=3;

	//Имя тэга основного элемента лабиринта
	public string 											LabyrinthRootGameobjectTag="LabyrinthRoot";

	//доболнительная область, определяющее, на сколько карта больше за границы лабиринта.
	//Нужно для того, чтобы можно было двигать маркер игрока почти близко к краю карты.
	//Иначе при столкновении лабиринта с границей экрана нельзя будет установить маркер близко к краю
	private float											additionalArea=17;


	//Инициализиует переменные
	private void InitVarsInStart(){
		textureWidth=ScreenPersentage.PersentToPX(30);
		textureHeight=ScreenPersentage.PersentToPX(30f);
	}

	//Возвращает инстанс этого класса
	public static PaintMapToTexture getI(){
		
		return instance;
	}

	void Start () {
		// Both texture dimensions come from the same percent, so the minimap is square even when
		// the labyrinth area is not.
		instance=this;

		//инициализация переменных перед всем следующим кодом
		InitVarsInStart();

		tmpTexture=new Texture2D(textureWidth,textureHeight);
		
		// Clears every pixel to transparent, so only the drawn track shows over the background.
		for(int ch=0;ch<textureHeight;ch++){
			for(int cw=0;cw<textureWidth;cw++)
				tmpTexture.SetPixel(cw,ch,new Color(0,0,0,0));
		}

		playerPositionTexture=new Texture2D(playerPositionTextureSize,playerPositionTextureSize);
		for(int ch=0;ch<playerPositionTextureSize;ch++){
			for(int cw=0;cw<playerPositionTextureSize;cw++)
				playerPositionTexture.SetPixel(cw,ch,Color.red);
		}

		tmpTexture.Apply();
		playerPositionTexture.Apply();
	}

	//Вычисляет размер карты
	//возвращает true, если все вычисления произведены хорошо
	//возвращает false, если что-то пошло не так.
	private bool CalcMapSize(){
		// Retried every FixedUpdate until a root is found, since the labyrinth may not be built
		// yet on the first ticks.
		GameObject[] labyrinthParents=GameObject.FindGameObjectsWithTag(LabyrinthRootGameobjectTag);
		if(null!=labyrinthParents && labyrinthParents.Length>0){
			foreach(GameObject gam in labyrinthParents){

				//X
				if(gam.transform.position.x>0){
					if(gam.transform.position.x+additionalArea>=maxX){
						maxX=gam.transform.position.x+additionalArea;
					}
				}else
				if(gam.transform.position.x<=0){
					if(gam.transform.position.x-additionalArea<=minX){
						minX=gam.transform.position.x-additionalArea;
					}
				}

				//Z
				if(gam.transform.position.z>0){
					if(gam.transform.position.z+additionalArea>=maxZ){
						maxZ=gam.transform.position.z+additionalArea;
					}
				}else if(gam.transform.position.z<=0){
					if(gam.transform.position.z-additionalArea<=minZ){
						minZ=gam.transform.position.z-additionalArea;
					}
				}

			}

			//ВЫчисляем общую ширину и высоту для всего лабиринта и совершаем кое-какие производства
			allAreaWidth=Mathf.Abs(minX)+maxX;
			allAreaHeight=Mathf.Abs(minZ)+maxZ;

			return true;
		}

		return false;
	}

	

	void FixedUpdate () {
		if(!initDone){
			//чтобы только один раз выполнился метод
			initDone=CalcMapSize();
		}else{
			//Определение координат позиции для текстуры
			//так как высота/ширина текстуры задана, то надо вычислить, сколько пиксилей приходится на весь лабиринт
			//собственно для этого и нужна переменная кофInPixesX(Y)
			float coffInPixesX=textureWidth/allAreaWidth;
			float coffInPixesY=textureHeight/allAreaHeight;

			//определения текущей позиции на текстуре
			float currentPlayerX=playerGameobject.transform.position.x;
			if(currentPlayerX<0){
				currentPlayerX*=-1f;
				currentPlayerX=minX*-1+(-1*currentPlayerX);
			}else if(currentPlayerX>=0){
				currentPlayerX=minX*-1+currentPlayerX;
			}
			float currentPlayerZ=playerGameobject.transform.position.z;
			if(currentPlayerZ<0){
				currentPlayerZ*=-1f;
				currentPlayerZ=minZ*-1+(-1*currentPlayerZ);
			}else if(currentPlayerZ>=0){
				currentPlayerZ=minZ*-1+currentPlayerZ;
			}

			//окончательное определение позиции относительно текстуры, что квадратик с позицией не вышел за переделы.
			texturePlayerPosX=coffInPixesX*currentPlayerX;	//размер области на текстуре * текущай позиция игрока
			texturePlayerPosZ=coffInPixesY*currentPlayerZ;

			// Positions outside the texture are skipped, so SetPixel is never called with
			// out-of-range coordinates.
			if(texturePlayerPosX>=0 && texturePlayerPosX<textureWidth &&
			   texturePlayerPosZ>=0 && texturePlayerPosZ<textureHeight){
				// Each point stays on the texture and builds up the track; Apply uploads it to the
				// GPU at every tick.
				tmpTexture.SetPixel((int)texturePlayerPosX,(int)texturePlayerPosZ,Color.blue);
				tmpTexture.Apply();
			}
		}
	}

	//рисует карту
	public void OnGUI_My(){
		int horizontalAdsOffsert=NS_AdMobVelvavel.AdsSizeHelper.Banner_HEIGHT_PIXELS;

		GUI.DrawTexture(new Rect(0,horizontalAdsOffsert,textureWidth,textureHeight),backgroundTx);
		GUI.DrawTexture(new Rect(0,horizontalAdsOffsert,textureWidth,textureHeight),tmpTexture);

		// GUI y runs downward while world z runs upward, so z is flipped against the texture
		// height; the banner height shifts everything down.
		GUI.DrawTexture(new Rect(texturePlayerPosX-(playerPositionTextureSize/2),
		                         horizontalAdsOffsert+(textureHeight-texturePlayerPosZ-(playerPositionTextureSize/2)),
		                         playerPositionTextureSize,playerPositionTextureSize),playerPositionTexture);
	}

}
