using UnityEngine;

public class Simulate : MonoBehaviour {
	void Update () {
		//Инкримент размера крыльев что бы искусственно максимизировать размер крыльев и проверить как задний фон будет реагировать на разные размеры крыльев,
		//например, как он становится под ними при их максимальном расширении(ранее изображение задника съезжало границами). Сделано для тестирования в момент изменения игры
		if (Input.GetKey (KeyCode.Z)) {
			WingsManager.Instance.IncreaseSizeAndAllOther (1);
		}
		if (Input.GetKeyDown (KeyCode.Delete)) {
			PlayerPrefs.DeleteAll();
		}
	}
}
