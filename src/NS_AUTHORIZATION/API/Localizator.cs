/*
 * Picks the UI strings for a greeting, the name and password prompts, a connection error and a
 * loading label, based on the device language that Unity reports. Init must run before the getters
 * are useful: until then every field is null, and each getter just hands back its field. Init
 * reads UnityEngine.Application.systemLanguage in two separate switches. The first fills the four
 * prompt and error strings and the second fills only the loading label, so a new language has to
 * be added to both for all five strings to follow it. Languages without a case of their own get
 * the English text from the default branches.
 */
using System;


namespace NS_AUTHORIZATION.API
{
	/// <summary>
	/// Has no access modifier, so it is internal to its assembly. Callers create an instance, call
	/// Init once, then read the strings through the getters.
	/// </summary>
	class Localizator
	{
		/// <summary>
		/// Each of these five fields stays null until Init assigns it. After Init every one holds a
		/// value, because both switches have a default branch that catches any language not listed.
		/// </summary>
		string strHello;
		string strYourPassword;
		string strYourName;
		string strError;
		string strLoading;

		/// <summary>
		/// Loads nothing, so a getter called before Init returns null rather than any fallback
		/// text.
		/// </summary>
		public Localizator (){}
		/// <summary>
		/// Plain accessors with no fallback: each returns exactly what the last Init call stored.
		/// </summary>
		public string GetStrHello(){return this.strHello;}
		public string GetStrYourPassword(){return this.strYourPassword;}
		public string GetStrYourName(){return this.strYourName;}
		public string GetStrError(){return this.strError;}
		public string GetStrLoading(){return this.strLoading;}

		/// <summary>
		/// Makes two passes over the same language value: the first switch sets hello, name,
		/// password and error, and the second sets only the loading text. A second call to Init
		/// simply reassigns the same fields from the language reported at that time.
		/// </summary>
		public void Init()
		{
			// Each switch reads Application.systemLanguage on its own, and the value picks exactly
			// one block per switch.
			switch(UnityEngine.Application.systemLanguage)
			{
			// Every case in this switch assigns all four strings and then breaks. A case that set
			// only some of them would leave the rest null, or holding whatever an earlier Init
			// stored.
			case UnityEngine.SystemLanguage.Afrikaans:
				this.strHello = "Hallo";
				this.strYourName = "Jou naam";
				this.strYourPassword = "Jou wagwoord";
				this.strError = "'N Fout het voorgekom. Probeer asseblief later weer of gaan jou internet-verbinding.";
				break;

			case UnityEngine.SystemLanguage.Basque:
				this.strHello = "Kaixo";
				this.strYourName = "Zure izena";
				this.strYourPassword = "Zure pasahitza";
				this.strError = "Errore bat gertatu da. Saiatu berriro geroago edo zure Interneteko konexioa.";
				break;

			case UnityEngine.SystemLanguage.Belarusian:
				this.strHello = "Добры дзень";
				this.strYourName = "Ваша імя";
				this.strYourPassword = "Ваш пароль";
				this.strError = "Паўстала памылка. Калі ласка, паспрабуйце пазней або праверце падлучэнне да інтэрнэту.";
				break;
			case UnityEngine.SystemLanguage.Bulgarian:
				this.strHello = "Здравейте";
				this.strYourName = "Вашето име";
				this.strYourPassword = "Вашата парола";
				this.strError = "Възникнала е грешка. Моля, опитайте отново по-късно или проверете интернет връзката.";
				break;
				
			case UnityEngine.SystemLanguage.Catalan:
				this.strHello = "Hola";
				this.strYourName = "El seu nom";
				this.strYourPassword = "La seva contrasenya";
				this.strError = "S'ha produït un error. Torneu-ho de nou més tard o comprovi la seva connexió a Internet.";
				break;
				
			// The three Chinese enum values fall through to one block, so simplified and
			// traditional settings get identical text.
			case UnityEngine.SystemLanguage.Chinese:
			case UnityEngine.SystemLanguage.ChineseSimplified:
			case UnityEngine.SystemLanguage.ChineseTraditional:
				this.strHello = "你好";
				this.strYourName = "你的名字";
				this.strYourPassword = "您的密码";
				this.strError = "发生了错误。请稍后再试，或检查你的互联网连接。";
				break;
				
			case UnityEngine.SystemLanguage.Czech:
				this.strHello = "Haló";
				this.strYourName = "Vaše jméno";
				this.strYourPassword = "Vaše heslo";
				this.strError = "Došlo k chybě. Zkuste to znovu později nebo zkontrolujte své připojení k internetu.";
				break;
				
			case UnityEngine.SystemLanguage.Danish:
				this.strHello = "Hej";
				this.strYourName = "Dit navn";
				this.strYourPassword = "Din adgangskode";
				this.strError = "Der er opstået en fejl. Prøv igen senere eller tjek din internetforbindelse.";
				break;
				
			case UnityEngine.SystemLanguage.Dutch:
				this.strHello = "Hallo";
				this.strYourName = "Uw naam";
				this.strYourPassword = "Uw wachtwoord";
				this.strError = "Er is een fout opgetreden. Probeer het later opnieuw of controleer uw internet verbinding.";
				break;

			// The default label shares this block with six named values. Arabic, Faroese, Hebrew,
			// Thai, Unknown and any enum value without its own case all get the English text, so a
			// device reporting Thai ends here. The default sits in the middle of the switch, but
			// C# matches cases by value rather than by position, so the cases after it still win
			// for their own languages.
			case UnityEngine.SystemLanguage.Arabic:
			case UnityEngine.SystemLanguage.English:
			case UnityEngine.SystemLanguage.Faroese:
			case UnityEngine.SystemLanguage.Hebrew:
			case UnityEngine.SystemLanguage.Thai:
			case UnityEngine.SystemLanguage.Unknown:
			default:
				this.strHello = "Hello";
				this.strYourName = "Your name";
				this.strYourPassword = "Your password";
				this.strError = "An error has occurred. Please try again later or check your internet connection.";
				break;
				
			// Cases from here on come after the default in the source yet are matched normally. A
			// new language can go anywhere in the switch as long as its value is not already
			// listed, since a duplicate case label fails to compile.
			case UnityEngine.SystemLanguage.Estonian:
				this.strHello = "Tere";
				this.strYourName = "Sinu nimi";
				this.strYourPassword = "Teie parooli";
				this.strError = "Tekkis viga. Palun proovige hiljem uuesti või kontrollige internetiühendust.";
				break;
				
			case UnityEngine.SystemLanguage.Finnish:
				this.strHello = "Hei";
				this.strYourName = "Nimesi";
				this.strYourPassword = "Salasanasi";
				this.strError = "On tapahtunut virhe. Yritä myöhemmin uudelleen tai tarkista Internet-yhteys.";
				break;
				
			case UnityEngine.SystemLanguage.French:
				this.strHello = "Bonjour";
				this.strYourName = "Votre nom";
				this.strYourPassword = "Votre mot de passe";
				this.strError = "Une erreur est survenue. S'il vous plaît réessayer plus tard ou vérifiez votre connexion Internet.";
				break;
				
			case UnityEngine.SystemLanguage.German:
				this.strHello = "Guten Tag";
				this.strYourName = "Ihr Name";
				this.strYourPassword = "Ihr Passwort ein";
				this.strError = "Ein Fehler ist aufgetreten. Bitte versuchen Sie es später noch einmal oder überprüfen Sie Ihre Internetverbindung .";
				break;
				
			case UnityEngine.SystemLanguage.Greek:
				this.strHello = "Γεια σας";
				this.strYourName = "Το όνομά σας";
				this.strYourPassword = "Ο κωδικός πρόσβασής σας";
				this.strError = "Παρουσιάστηκε σφάλμα. Παρακαλώ δοκιμάστε ξανά αργότερα ή να ελέγξετε τη σύνδεσή σας στο Internet.";
				break;
				
			case UnityEngine.SystemLanguage.Hungarian:
				this.strHello = "Helló";
				this.strYourName = "Az Ön neve";
				this.strYourPassword = "Az Ön jelszava";
				this.strError = "Hiba történt. Kérjük, próbálja meg később újra vagy ellenőrizze az internetkapcsolatot.";
				break;
				
			case UnityEngine.SystemLanguage.Icelandic:
				this.strHello = "Halló";
				this.strYourName = "Nafnið þitt";
				this.strYourPassword = "Lykilorðið þitt";
				this.strError = "Villa kom upp. Reyndu aftur síðar eða athugaðu nettenginguna.";
				break;

			case UnityEngine.SystemLanguage.Indonesian:
				this.strHello = "Halo";
				this.strYourName = "Nama Anda";
				this.strYourPassword = "Sandi Anda";
				this.strError = "Sebuah kesalahan telah terjadi. Silakan coba lagi nanti atau periksa koneksi internet Anda.";
				break;

			case UnityEngine.SystemLanguage.Italian:
				this.strHello = "Ciao";
				this.strYourName = "Il tuo nome";
				this.strYourPassword = "La password";
				this.strError = "Si è verificato un errore. Si prega di riprovare più tardi o controllare la connessione a Internet.";
				break;

			case UnityEngine.SystemLanguage.Japanese:
				this.strHello = "もしもし";
				this.strYourName = "あなたのお名前";
				this.strYourPassword = "あなたのパスワード";
				this.strError = "エラーが発生しました。後でもう一度試すか、インターネット接続を確認してください。";
				break;
				
			case UnityEngine.SystemLanguage.Korean:
				this.strHello = "안녕하세요.";
				this.strYourName = "당신의 이름입니다";
				this.strYourPassword = "암호";
				this.strError = "오류가 발생했습니다. 나중에 다시 시도하거나 인터넷 연결을 확인하시기 바랍니다.";
				break;
				
			case UnityEngine.SystemLanguage.Latvian:
				this.strHello = "Sveiki";
				this.strYourName = "Tavs vārds";
				this.strYourPassword = "Jūsu parole";
				this.strError = "Radusies kļūda. Lūdzu, vēlāk mēģiniet vēlreiz vai pārbaudīt savu interneta pieslēgumu.";
				break;
				
			case UnityEngine.SystemLanguage.Lithuanian:
				this.strHello = "Sveiki";
				this.strYourName = "Jūsų vardas";
				this.strYourPassword = "Jūsų slaptažodis";
				this.strError = "Įvyko klaida. Bandykite dar kartą vėliau arba patikrinti savo interneto ryšį.";
				break;
				
			case UnityEngine.SystemLanguage.Norwegian:
				this.strHello = "Hallo";
				this.strYourName = "Ditt navn";
				this.strYourPassword = "Ditt passord";
				this.strError = "Det har oppstått en feil. Vennligst prøv igjen senere eller sjekk din internettforbindelse.";
				break;
				
			case UnityEngine.SystemLanguage.Polish:
				this.strHello = "Halo";
				this.strYourName = "Twoje imię i nazwisko";
				this.strYourPassword = "Twoje hasło";
				this.strError = "Wystąpił błąd. Spróbuj ponownie później lub sprawdzić swoje połączenie internetowe.";
				break;
				
			case UnityEngine.SystemLanguage.Portuguese:
				this.strHello = "Olá";
				this.strYourName = "O seu nome";
				this.strYourPassword = "Sua senha";
				this.strError = "Ocorreu um erro. Por favor, tente novamente mais tarde ou verifique sua conexão de internet.";
				break;
				
			case UnityEngine.SystemLanguage.Romanian:
				this.strHello = "Alo";
				this.strYourName = "Numele tău";
				this.strYourPassword = "Parola";
				this.strError = "A apărut o eroare. Vă rugăm să încercați din nou mai târziu sau verificați conexiunea la internet.";
				break;
				
			// Russian and Ukrainian share one block, so a Ukrainian system language gets the same
			// strings as Russian.
			case UnityEngine.SystemLanguage.Russian:
			case UnityEngine.SystemLanguage.Ukrainian:
				this.strHello = "Здравствуйте";
				this.strYourName = "Ваше имя";
				this.strYourPassword = "Ваш пароль";
				this.strError = "Возникла ошибка. Пожалуйста, попробуйте позже или проверьте подключение к интернету.";
				break;
				
			case UnityEngine.SystemLanguage.SerboCroatian:
				this.strHello = "здраво";
				this.strYourName = "Ваше име";
				this.strYourPassword = "Ваша лозинка";
				this.strError = "Дошло је до грешке. Покушајте поново касније или проверили интернет везу.";
				break;
				
			case UnityEngine.SystemLanguage.Slovak:
				this.strHello = "Haló";
				this.strYourName = "Vaše meno";
				this.strYourPassword = "Vaše heslo";
				this.strError = "Došlo k chybe. Skúste to znova neskôr alebo skontrolujte svoje pripojenie k internetu.";
				break;
				
			case UnityEngine.SystemLanguage.Slovenian:
				this.strHello = "Pozdravljeni";
				this.strYourName = "Vaše ime";
				this.strYourPassword = "Vaše geslo";
				this.strError = "Prišlo je do napake. Poskusite znova pozneje ali pa preverite internetno povezavo.";
				break;
				
			case UnityEngine.SystemLanguage.Spanish:
				this.strHello = "¡Hola";
				this.strYourName = "Su nombre";
				this.strYourPassword = "Su contraseña";
				this.strError = "Se ha producido un error. Por favor, inténtelo de nuevo más tarde o compruebe su conexión a Internet.";
				break;
				
			case UnityEngine.SystemLanguage.Swedish:
				this.strHello = "Hallå";
				this.strYourName = "Ditt namn";
				this.strYourPassword = "Ditt lösenord";
				this.strError = "Ett fel har uppstått. Försök igen senare eller kontrollera din Internet-anslutning.";
				break;
				
			case UnityEngine.SystemLanguage.Turkish:
				this.strHello = "Merhaba";
				this.strYourName = "Adınız";
				this.strYourPassword = "Parolanız";
				this.strError = "Bir hata oluştu. Lütfen daha sonra tekrar deneyin ya da internet bağlantınızı kontrol edin.";
				break;
			}
			
			// Second pass, repeating the case layout of the first switch for the loading label
			// alone. Its case list has to be kept in step with the first switch, or a language
			// could end up with localized prompts and the English loading text, or the reverse.
			switch(UnityEngine.Application.systemLanguage)
			{
			case UnityEngine.SystemLanguage.Afrikaans:
				this.strLoading = "Laai";
				break;
				
			case UnityEngine.SystemLanguage.Basque:
				this.strLoading = "Lanean";
				break;
				
			case UnityEngine.SystemLanguage.Belarusian:
				this.strLoading = "Загрузка";
				break;
			case UnityEngine.SystemLanguage.Bulgarian:
				this.strLoading = "Зареждане";
				break;
				
			case UnityEngine.SystemLanguage.Catalan:
				this.strLoading = "Carregant";
				break;
				
			case UnityEngine.SystemLanguage.Chinese:
			case UnityEngine.SystemLanguage.ChineseSimplified:
			case UnityEngine.SystemLanguage.ChineseTraditional:
				this.strLoading = "载入中";
				break;
				
			// Czech and Danish get the same loading text as the default branch, while the four
			// strings set for them in the first switch are their own.
			case UnityEngine.SystemLanguage.Czech:
				this.strLoading = "Loading";
				break;
				
			case UnityEngine.SystemLanguage.Danish:
				this.strLoading = "Loading";
				break;
				
			case UnityEngine.SystemLanguage.Dutch:
				this.strLoading = "Laden";
				break;
				
			// Same default grouping as in the first switch, so the fallback languages match across
			// both passes.
			case UnityEngine.SystemLanguage.Arabic:
			case UnityEngine.SystemLanguage.English:
			case UnityEngine.SystemLanguage.Faroese:
			case UnityEngine.SystemLanguage.Hebrew:
			case UnityEngine.SystemLanguage.Thai:
			case UnityEngine.SystemLanguage.Unknown:
			default:
				this.strLoading = "Loading";
				break;
				
			case UnityEngine.SystemLanguage.Estonian:
				this.strLoading = "Laadimine";
				break;
				
			case UnityEngine.SystemLanguage.Finnish:
				this.strLoading = "Lastaus";
				break;
				
			case UnityEngine.SystemLanguage.French:
				this.strLoading = "Chargement";
				break;
				
			case UnityEngine.SystemLanguage.German:
				this.strLoading = "Laden";
				break;
				
			case UnityEngine.SystemLanguage.Greek:
				this.strLoading = "Φόρτωση";
				break;
				
			case UnityEngine.SystemLanguage.Hungarian:
				this.strLoading = "Betöltés";
				break;
				
			// Icelandic, like Czech and Danish, gets the default branch's loading text.
			case UnityEngine.SystemLanguage.Icelandic:
				this.strLoading = "Loading";
				break;
				
			case UnityEngine.SystemLanguage.Indonesian:
				this.strLoading = "Pemuatan";
				break;
				
			case UnityEngine.SystemLanguage.Italian:
				this.strLoading = "Caricamento in corso";
				break;
				
			case UnityEngine.SystemLanguage.Japanese:
				this.strLoading = "読み込み中";
				break;
				
			case UnityEngine.SystemLanguage.Korean:
				this.strLoading = "로드 중입니다";
				break;
				
			case UnityEngine.SystemLanguage.Latvian:
				this.strLoading = "Iekraušana";
				break;
				
			case UnityEngine.SystemLanguage.Lithuanian:
				this.strLoading = "Kraunasi";
				break;
				
			case UnityEngine.SystemLanguage.Norwegian:
				this.strLoading = "Laster";
				break;
				
			case UnityEngine.SystemLanguage.Polish:
				this.strLoading = "Załadunek";
				break;
				
			case UnityEngine.SystemLanguage.Portuguese:
				this.strLoading = "Carregando";
				break;
				
			case UnityEngine.SystemLanguage.Romanian:
				this.strLoading = "Se incarca";
				break;
				
			// Mirrors the Russian and Ukrainian grouping of the first switch.
			case UnityEngine.SystemLanguage.Russian:
			case UnityEngine.SystemLanguage.Ukrainian:
				this.strLoading = "Загрузка";
				break;
				
			case UnityEngine.SystemLanguage.SerboCroatian:
				this.strLoading = "Лоадинг";
				break;
				
			case UnityEngine.SystemLanguage.Slovak:
				this.strLoading = "Načítava";
				break;
				
			case UnityEngine.SystemLanguage.Slovenian:
				this.strLoading = "Nalaganje";
				break;
				
			case UnityEngine.SystemLanguage.Spanish:
				this.strLoading = "Cargando";
				break;
				
			case UnityEngine.SystemLanguage.Swedish:
				this.strLoading = "Läser in";
				break;
				
			// Last case. A language added to the first switch but not here falls to the default
			// above and gets the English loading text.
			case UnityEngine.SystemLanguage.Turkish:
				this.strLoading = "Yükleniyor";
				break;
			}
		}
	}
}
