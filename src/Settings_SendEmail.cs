using UnityEngine;

public class Settings_SendEmail {
		
	//ссылка на php файл для передачи письма
	//возможно, этот путь будет изменен
	public static string 				www_php_file_url="http://mail-relay.example/Unity/send_email.php";

	//email адреса, с которых можно отправлять письма
	public static class EMAIL{
		public static string 				TORBEDEXMARAT_GMAIL_COM="sender.one@mail.example";
		public static string 				DDEVELOPMENTLETTER_GMAIL_COM="sender.two@mail.example";
	}
}
