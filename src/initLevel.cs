using UnityEngine;

/// <summary>
/// Builds the labyrinth in Start: a random path of main cubes on an iLevelSize x iLevelSize grid,
/// block cubes around it, then the door pass.
/// </summary>
public class initLevel : MonoBehaviour {


    public static string finalBlockName="FinalBlock";
	
	//Ширина одного основного куба
	public float fMainCubeWidth=3.0f;

	//Размер лабиринта
	public int iLevelSize=10;

	//Количество блоков, чтобы разместить основные кубы
	private int blickNumber;

	//Количество основных кубов
	private int numberOfMainCubs;

	//Массив инстанциированных основных кубов
	public GameObject[] mainCube;
	
	//Массив всех инстанциированных основных объектов
	private GameObject[] mainCubesInstantiated=new GameObject[200];

	//Массив инстанциированных блоков (основных)
	private GameObject[] blockCubeInstantiated=new GameObject[100];

	//Куб блока
	public GameObject blockCube;

	//Матрица инстансов объектов
	private GameObject[,]CubeInstantiated= new GameObject[100,100];

	//Был ли поставлен первый основной куб
	private bool firstCubePaste=false;

	//Сколько основных кубов создано
	private int iHowManuMainCubesCreated=0;

	//Лабиринт был построен
	private bool levelWasBuild=false;

	//Позиции главных кубов
	private float fPositionMainCubeX=0;
	private float fPositionMainCubeZ=0;

	private int iPositionMainCubeX=0;
	private int iPositionMainCubeZ=0;

	//Матрица основных кубов
	//Куб проставлен - true
	//Куб не проставлен - false
	private bool[,]mainCubesPastebAR;


	// Use this for initialization
	void Start () {

        // Must exist before instantiayeMainCubes writes to it. The reset loop after the build
        // clears every mark, so blockMainCubes and OpenDoors have to run inside the build, before
        // that loop.
        mainCubesPastebAR = new bool[iLevelSize, iLevelSize];
        mainCubesInstantiated = new GameObject[iLevelSize * iLevelSize];
        blockCubeInstantiated = new GameObject[4 * iLevelSize * iLevelSize];
        CubeInstantiated = new GameObject[iLevelSize, iLevelSize];

		//получаем количество основных кубов из массива кубов.
		numberOfMainCubs=mainCube.Length;

		//создание лабиринта
		instantiayeMainCubes();

		for(int i=0;i<iLevelSize;i++)
			for(int j=0;j<iLevelSize;j++)
				mainCubesPastebAR[i,j]=false;

	}

	//создает основные кубы лабиринта
	private void instantiayeMainCubes(){
		//Проставляем Основные кубы и генерируем для них случайную позицию и поворот
		while(iPositionMainCubeZ<iLevelSize-1){
			// Fills the cell to the grid with its final position first, so instantiane puts the
			// object at the right place.
			calculateNextPosition();
			instantiane(iHowManuMainCubesCreated,calculateNextRotation());
			
			iHowManuMainCubesCreated++;
		}

		blockMainCubes();

		OpenDoors();

		levelWasBuild=true;
	}

	//Уничтожает основные кубы и сбрасывает состояние генератора
	private void destroyMainCubes(){
		// Only objects from the last build are destroyed, using the count of made cubes.
		for (int i=0;i<iHowManuMainCubesCreated;i++) {
			Destroy (mainCubesInstantiated[i]);
		}
		
		for(int i=0;i<iLevelSize;i++){
			for(int j=0;j<iLevelSize;j++)
				mainCubesPastebAR[i,j]=false;
		}
		
		//Уничтожаем блоки
		destroyBlockMainCubes ();
		
		//Переменные обнулям
		fPositionMainCubeX=0;
		fPositionMainCubeZ=0;
		iPositionMainCubeX=0;
		iPositionMainCubeZ=0;
		levelWasBuild=false;
		iHowManuMainCubesCreated=0;
		firstCubePaste=false;
	}
	
	// Update is called once per frame
	void Update () {
		//Если была нажата кнопка O, то уничтожаем все фигни и создаем новые для генератора
		if(Input.GetKeyDown(KeyCode.O) && levelWasBuild){
			// Key O rebuilds only once a build has completed.
			destroyMainCubes();

			instantiayeMainCubes();
		}
	}

	//пытается выполнить позицию в обратную сторону
	private void calculateDownPosition(){
		if (iPositionMainCubeZ < iLevelSize - 1) {

			fPositionMainCubeZ+=fMainCubeWidth;
			iPositionMainCubeZ++;
		}
	}

	//пытается выполнить позицию в левую либо правую сторону
	private bool calculateRightLeftPosition(){
		

		// Sideways fails at the grid edge or on a marked cell; the caller then goes up a row.
		if (randomInt1or2() == 1) {
			if(iPositionMainCubeX>0){
				if(!calculateLeftPosition())
					return false;
			}else{
				return false;
			}
		} else{
			
			
			if (iPositionMainCubeX < iLevelSize - 1) {
				
				if(!calculateRightPosition())
					return false;
			}else{
				return false;
			}
		}
		return true;
	}
	
	private bool calculateLeftPosition(){
		
		
			if(canIPasteMainKube(iPositionMainCubeX-1,iPositionMainCubeZ)){
				fPositionMainCubeX-=fMainCubeWidth;
				iPositionMainCubeX--;
				return true;
			}
		return false;
	}
	
	private bool calculateRightPosition(){

			if(canIPasteMainKube(iPositionMainCubeX+1,iPositionMainCubeZ)){


			fPositionMainCubeX+=fMainCubeWidth;
			iPositionMainCubeX++;

				return true; 
			}
		return false;
	}

	//Вычисляет следующую позицию для создания основного куба
	private void calculateNextPosition(){
		//если 1, то проходим в лево/право, если 2 - то вниз (случайный выбор)
		if(randomInt1or2()==1){
			if(!calculateRightLeftPosition()){
				calculateDownPosition();
			}
		}else{
			calculateDownPosition();
		}



		//если первый куб за все время работы метода, то ставим его в центр первого ряда
		if(!firstCubePaste){
			fPositionMainCubeX=(iLevelSize/2)*fMainCubeWidth;
			fPositionMainCubeZ=0;

			iPositionMainCubeX=iLevelSize/2;
			iPositionMainCubeZ=0;
			firstCubePaste=true;
		}
		// Marks the cell; canIPasteMainKube reads these marks so the sideways steps never go back
		// over the path.
		mainCubesPastebAR[iPositionMainCubeX,iPositionMainCubeZ]=true;
	}

	//Вычисляет поворот объекта
	private float calculateNextRotation(){
		float randonRotation=0;
		
		// Range(1,5) gives 1 to 4; 360 is the same facing as 0.
		int rand=Random.Range(1,5);
		if(rand==1)
			randonRotation=90f;
		else if(rand==2)
			randonRotation=180f;
		else if(rand==3)
			randonRotation=270.0f;
		else if(rand==4)
			randonRotation=360;

		return(randonRotation);
	}

	//Instantiane main kube and rotate it
	private void instantiane(int i,float randonRotation){
		
		int rand=Random.Range(0,numberOfMainCubs);
		mainCubesInstantiated[i]=Instantiate(mainCube[rand],new Vector3(fPositionMainCubeX,0.0f,fPositionMainCubeZ),Quaternion.identity) as GameObject;
		// Keeps the X tilt of the prefab and only sets the random Y turn.
		mainCubesInstantiated[i].transform.rotation=Quaternion.Euler(mainCube[rand].transform.eulerAngles.x,randonRotation,0.0f);

		CubeInstantiated[iPositionMainCubeX,iPositionMainCubeZ]=mainCubesInstantiated[i];
	}
	
	private	void  blockMainCubes(){

		for(int i=0;i<iLevelSize;i++){
			for(int j=0;j<iLevelSize;j++){
				//если в матрице главных кубиков есть куб, то надо поставить вокруг его блоки
				if(mainCubesPastebAR[i,j]){
					if(canIPasteBlockKube(i+1,j)){//справа
						instantiateBlickKubes(i+1,j);
					}

					if(canIPasteBlockKube(i-1,j)){//слева
						instantiateBlickKubes(i-1,j);
					}

					if(canIPasteBlockKube(i,j-1)){//снизу
						instantiateBlickKubes(i,j-1);
					}

					if(canIPasteBlockKube(i,j+1)){//сверху
						instantiateBlickKubes(i,j+1);
					}
				}
			}
		}
	}

	//Открывает не нужные двери
	private void OpenDoors(){
		for(int i=0;i<iLevelSize;i++){
			for(int j=0;j<iLevelSize;j++){
				if(mainCubesPastebAR[i,j]){
					// Closes doors in a checkerboard pattern: even rows and even columns, odd rows
					// and odd columns. Only cells up to 11 x 13 are covered.
					if (i==0){
						if(j==0|| j==2 || j==4 || j==6 || j==8 || j==10 || j==12){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
					if (i==1){
						if(j==1|| j==3 || j==5 || j==7 || j==9 || j==11 || j==13){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
					if (i==2){
						if(j==0|| j==2 || j==4 || j==6 || j==8 || j==10 || j==12){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
					if (i==3){
						if(j==1|| j==3 || j==5 || j==7 || j==9 || j==11 || j==13){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
					if (i==4){
						if(j==0|| j==2 || j==4 || j==6 || j==8 || j==10 || j==12){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
					if (i==5){
						if(j==1|| j==3 || j==5 || j==7 || j==9 || j==11 || j==13){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
					if (i==6){
						if(j==0|| j==2 || j==4 || j==6 || j==8 || j==10 || j==12){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
					if (i==7){
						if(j==1|| j==3 || j==5 || j==7 || j==9 || j==11 || j==13){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
					if (i==8){
						if(j==0|| j==2 || j==4 || j==6 || j==8 || j==10 || j==12){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
					if (i==9){
						if(j==1|| j==3 || j==5 || j==7 || j==9 || j==11 || j==13){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
					if (i==10){

						if(j==0|| j==2 || j==4 || j==6 || j==8 || j==10 || j==12){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
							
						}
					}
					if (i==11){
						if(j==1|| j==3 || j==5 || j==7 || j==9 || j==11 || j==13){
							CubeInstantiated[i,j].GetComponent<openDors>().CloseDoors();
						}
					}
				}
			}
		}
	}





	//Уничтожает блоки основных кубиков
	private void destroyBlockMainCubes(){
		
		for(int i=0;i<blickNumber;i++){
			Destroy(blockCubeInstantiated[i]);
		}
		blickNumber=0;
	}

	private bool canIPasteBlockKube(int _i,int _j){

		// Off-grid cells always accept a block, which walls in the border.
		if (_i > iLevelSize-1 || _i < 0)
			return true;

		if (_j > iLevelSize-1  || _j < 0)
			return true;

		if(_i>=0 && _j>=0 && _i<iLevelSize && _j< iLevelSize && !mainCubesPastebAR[_i,_j] )
			return true;

		return false;
	}

	private bool canIPasteMainKube(int _i,int _j){
		

		if(_i>=0 && _j>=0 && _i<=iLevelSize-1 && _j<=iLevelSize-1 && !mainCubesPastebAR[_i,_j] )
			return true;
		
		return false;
	}
	
	private void instantiateBlickKubes(int _i,int _j){
		blockCubeInstantiated[blickNumber]=Instantiate(blockCube,new Vector3(_i*fMainCubeWidth,0.0f,_j*fMainCubeWidth),Quaternion.identity) as GameObject;
		blockCubeInstantiated[blickNumber].transform.rotation=Quaternion.Euler(0,0,0);
		// Only a block one row past the grid (j == iLevelSize) is named as the final block.
		// Several can get the name, and GameObject.Find returns one of them.
		if(_j==iLevelSize){
			blockCubeInstantiated[blickNumber].name=finalBlockName;
		}

		blickNumber++;
	}

	//Возвращает выбор цифрой 1 или 2 (для формирования случайного расположения объектов 1-слева 2-справа)
	private int randomInt1or2(){
		if(Random.Range(1,3)==1){
			return 1;
		}
		
		return 2;
	}
}
