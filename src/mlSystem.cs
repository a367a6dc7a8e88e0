using UnityEngine;

public class mlSystem {

	//проверяет, равны ли числа с плавающей точкой до заданного знака после запятой
	public static bool FloatsTheSame(float _floatFirst,float _floatSecond,int _signsAfterComa){
		if(System.Math.Round(_floatFirst,_signsAfterComa)==System.Math.Round(_floatSecond,_signsAfterComa))
			return true;
		return false;
	}
}
