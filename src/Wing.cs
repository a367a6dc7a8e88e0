using UnityEngine;
 /// <summary>
 /// У Wing в юнити hierarchi mirror эффект. Так что если  расмотреть трансформ у обоих крыльев, у правого будет, например, такой:
 /// (2,2,1)
 /// А у левого:
 ///(-2,2,1).
/// </summary>
public class Wing : MonoBehaviour {
	private static Wing instance;
	public static Wing Instance { get{return instance;} }
	Material materialMy;
	float rotateDistance = 45f;
	float hidedLocalEulerY;
	Vector3 startLocalEuler;
	float hidedTransparency = 0.69411767f;
	Transform transformMy;
	Renderer rendererMy;
	bool visible = true;
	float curentRotationDistance = 0f;
	bool rotateFront = true;
	/// <summary>
	/// -1 for an unmirrored wing; set to 1 once when the wing's local scale x is negative.
	/// </summary>
	int mirorEffectX = -1;//Коэффициент для mirror эффекта
	bool mirrorEffectChewcked = false;//Если проверили какая сторфона(левая или правая, hirrorEffectChewcked = false) , запоминаем и больше не выясняем
	
	/// <summary>
	/// Must run before the other methods, since they use transformMy, rendererMy and
	/// startLocalEuler.
	/// </summary>
	public void InitPhotonIsMineAndMArionetka () {
		rendererMy = GetComponent<Renderer> ();	
		if (rendererMy == null) {//Когда направляющее крыло(пустышка) игнорирует хоз эффект, оно набирает с другими вещами вроде текста 
			//которые имеют Renderer - для них в данном случае получается одинаковый размер, 
			//и их рендеер к сожалению прописывается первым. Так я это обошел.
			rendererMy = GetComponentInChildren<Renderer>();
		} 
		transformMy = transform;
		materialMy = rendererMy.material;

		CheckMirrorEffect ();
		// Turns the wing by rotateDistance degrees outward on the side given by mirorEffectX, and
		// keeps that pose as the rest pose.
		transform.localRotation = Quaternion.Euler (0f, rotateDistance * -mirorEffectX, 0f);
		startLocalEuler = transformMy.localEulerAngles;
	}
	public float GetLocalEulerY () {
		return transformMy.localEulerAngles.y;
	}
	public void SetLocalEulerY (float _angleY) {
		transformMy.localEulerAngles = new Vector3 (transformMy.localEulerAngles.x, _angleY, transformMy.localEulerAngles.z);
	}
	public void InitInstance () {
		instance = this;
	}
	public void Init (float startSize) {
		// Uses mirorEffectX as it stands at the time of the call; CheckMirrorEffect is not called
		// here first.
		transform.localScale = new Vector3(startSize*-mirorEffectX, startSize, startSize);
	}
	public void ChangeSize(float _size){
		CheckMirrorEffect ();
		// Multiplying x by -mirorEffectX keeps the sign of the mirrored scale while the size
		// changes.
		transformMy.localScale = new Vector3(_size*-mirorEffectX, _size, _size);
	}
	public void ResetRotation () {
		CheckMirrorEffect ();
		transformMy.localEulerAngles = startLocalEuler;
	}
	public void HideUnhide () {
		visible = !visible;
		rendererMy.enabled = visible;
	}
	/// <summary>
	/// Swings between -rotateDistance and +rotateDistance around the start angle, reversing at each
	/// end; it can overshoot by one frame step.
	/// </summary>
	public void Rotation (float wingSpeed) {				//	крылья крутятся
		if (rotateFront == true) {
			curentRotationDistance += wingSpeed * Time.deltaTime;
			if (curentRotationDistance > rotateDistance) {
				rotateFront = false;
			}
		} else {
			curentRotationDistance -= wingSpeed * Time.deltaTime;
			if (curentRotationDistance < -rotateDistance) {
				rotateFront = true;
			}
		}
		transformMy.localEulerAngles = 
			new Vector3 (
				transformMy.localEulerAngles.x, 
				startLocalEuler.y + curentRotationDistance * mirorEffectX, 
				transformMy.localEulerAngles.z);
	}
	private void CheckMirrorEffect () {
		// Read only once, when the wing is first set up.
		if (!mirrorEffectChewcked) {
			if (transform.localScale.x < 0) {
				mirorEffectX = 1;
			}
			mirrorEffectChewcked = true;
		}
	}
}
