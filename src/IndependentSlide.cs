using UnityEngine;

public static class IndependentSlide {

	//коэффиуиент, чтобы вычислить скорость в зависимости от времени
	public static float X_SpeedDependent(Touch _touch){
		if(_touch.deltaTime>0){
			return _touch.deltaPosition.x*(Time.deltaTime/_touch.deltaTime);
		}
		
		return 0;
	}
	
	//коэффиуиент, чтобы вычислить скорость в зависимости от времени
	public static float Y_SpeedDependent(Touch _touch){
		if(_touch.deltaTime>0){
			return _touch.deltaPosition.y*(Time.deltaTime/_touch.deltaTime);
		}
		
		return 0;
	}
}
