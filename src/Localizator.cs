/*
 * Lazily builds one shared Localizator that holds three UI strings chosen by the device language:
 * a Google Play prompt, a developer greeting and a loading label. I() creates the instance on its
 * first call and runs Init before returning it, so callers that go through I() always get filled
 * strings. Init runs one switch on Application.systemLanguage per string, each with the same label
 * layout, and each switch puts default in the English section so that every language gets a value.
 * The strings stay fixed for the run unless Init is called again.
 */
using UnityEngine;

class Localizator
{
    /// <summary>
    /// Null until the first I() call and never reset afterwards.
    /// </summary>
    private static Localizator instance;
    public static Localizator     I()
    {
        // Creation and Init happen together only here, so the first caller pays for the three
        // switches and later callers get the stored strings.
        if (instance == null)
        { 
            instance = new Localizator();
            // Init runs before the instance is returned; an instance obtained without Init would
            // return null from all three getters.
            instance.Init();
        }
        return instance;
    }

    /// <summary>
    /// Set by the third switch; a single word or short phrase, such as "Loading" for English.
    /// </summary>
    private string strLoading;
    public string GetStrLoading() { return strLoading; }

    /// <summary>
    /// Set by the second switch; one or two sentences inviting the player to download another game.
    /// </summary>
    private string strHelloIAmDeveloper;
    public string GetStrHelloIAmDeveloper() { return strHelloIAmDeveloper; }

    /// <summary>
    /// Set by the first switch; one sentence telling the player to open Google Play.
    /// </summary>
    private string strMyGameAdsOpenGooglePlay;
    public string GetStrMyGameAdsOpenGooglePlay() { return strMyGameAdsOpenGooglePlay; }

    /// <summary>
    /// Each region picks one string by Application.systemLanguage, read again for every switch.
    /// Languages without a case get the English text.
    /// </summary>
    public void Init()
{
	#region Init ReklamMenu
	// The label layout here is repeated in the two switches below, so a language added to one
	// switch but not the others gets English text in the ones that lack it.
	switch(Application.systemLanguage)
	{
	case (SystemLanguage.Afrikaans): strMyGameAdsOpenGooglePlay = "Maak Google Play, en kyk na die spel."; break;
	case (SystemLanguage.Basque): strMyGameAdsOpenGooglePlay = "Ireki Google play, eta partida ikustera."; break;
	case (SystemLanguage.Belarusian): strMyGameAdsOpenGooglePlay = "Адкрыць Google play, і паглядзець гульню."; break;
	case (SystemLanguage.Bulgarian): strMyGameAdsOpenGooglePlay = "Отворете игра Google, и да гледат мача."; break;
	case (SystemLanguage.Catalan): strMyGameAdsOpenGooglePlay = "Obre Google joc, i veure el partit."; break;
	// The three Chinese variants stack empty labels onto one section; stacking empty labels is the
	// only fall-through C# allows, so each section still ends in break.
	case (SystemLanguage.Chinese):
	case (SystemLanguage.ChineseSimplified):
	case (SystemLanguage.ChineseTraditional): strMyGameAdsOpenGooglePlay = "打开谷歌播放和观看比赛。"; break;
	case (SystemLanguage.Czech): strMyGameAdsOpenGooglePlay = "Otevřete Google Play, a dívat se na hru."; break;
	case (SystemLanguage.Danish): strMyGameAdsOpenGooglePlay = "Åbn Google Play, og se kampen."; break;
	case (SystemLanguage.Dutch): strMyGameAdsOpenGooglePlay = "Open Google spelen, en kijken naar de wedstrijd."; break;
	// Arabic, Faroese, Hebrew, Thai and any language without a case use the English text, as does Unknown.
	case (SystemLanguage.Arabic):
	case (SystemLanguage.English):
	case (SystemLanguage.Faroese):
	case (SystemLanguage.Hebrew):
	case (SystemLanguage.Thai):
	// default shares this section instead of standing last; C# picks a section by matching labels,
	// not by their order, so the cases below still reach their own text.
	default:
	case (SystemLanguage.Unknown): strMyGameAdsOpenGooglePlay = "Open Google play, and watch the game."; break;
	// Estonian matches here even though it follows default: a device set to Estonian gets this
	// sentence, not the English one.
	case (SystemLanguage.Estonian): strMyGameAdsOpenGooglePlay = "Avage Google mängida ja vaadata mängu."; break;
	case (SystemLanguage.Finnish): strMyGameAdsOpenGooglePlay = "Avaa Google Play ja katsella peliä."; break;
	case (SystemLanguage.French): strMyGameAdsOpenGooglePlay = "Ouvrez Google Play, et regarder le match."; break;
	case (SystemLanguage.German): strMyGameAdsOpenGooglePlay = "Öffnen Sie Google Play, und beobachten das Spiel."; break;
	case (SystemLanguage.Greek): strMyGameAdsOpenGooglePlay = "Ανοίξτε το παιχνίδι της Google, και να παρακολουθήσουν το παιχνίδι."; break;
	case (SystemLanguage.Hungarian): strMyGameAdsOpenGooglePlay = "Nyissa meg a Google játszani, és nézni a játékot."; break;
	case (SystemLanguage.Icelandic): strMyGameAdsOpenGooglePlay = "Opnaðu Google Play og horfa á leikinn."; break;
	case (SystemLanguage.Indonesian): strMyGameAdsOpenGooglePlay = "Buka Google bermain, dan menonton pertandingan."; break;
	case (SystemLanguage.Italian): strMyGameAdsOpenGooglePlay = "Apri Google Play, e guardare la partita."; break;
	case (SystemLanguage.Japanese): strMyGameAdsOpenGooglePlay = "Googleのプレイを開き、試合を観戦。"; break;
	case (SystemLanguage.Korean): strMyGameAdsOpenGooglePlay = "구글 플레이를 열고 게임을 시계."; break;
	case (SystemLanguage.Latvian): strMyGameAdsOpenGooglePlay = "Atveriet Google Play, un skatīties spēli."; break;
	case (SystemLanguage.Lithuanian): strMyGameAdsOpenGooglePlay = "Atidarykite Google Play, ir žiūrėti rungtynes."; break;
	case (SystemLanguage.Norwegian): strMyGameAdsOpenGooglePlay = "Åpne Google Play, og se kampen."; break;
	case (SystemLanguage.Polish): strMyGameAdsOpenGooglePlay = "Otwórz Google Play i oglądać mecz."; break;
	case (SystemLanguage.Portuguese): strMyGameAdsOpenGooglePlay = "Abra o Google jogo, e assistir ao jogo."; break;
	case (SystemLanguage.Romanian): strMyGameAdsOpenGooglePlay = "Deschide Google Play și urmăriți jocul."; break;
	// Russian and Ukrainian share the Russian text.
	case (SystemLanguage.Russian):
	case (SystemLanguage.Ukrainian): strMyGameAdsOpenGooglePlay = "Открыть Google play, и посмотреть игру."; break;
	case (SystemLanguage.SerboCroatian): strMyGameAdsOpenGooglePlay = "Отворите Гоогле Плаи, и гледају утакмицу."; break;
	case (SystemLanguage.Slovak): strMyGameAdsOpenGooglePlay = "Otvorte Google Play, a pozerať sa na hru."; break;
	case (SystemLanguage.Slovenian): strMyGameAdsOpenGooglePlay = "Odprite Google Play, in gledati tekmo."; break;
	case (SystemLanguage.Spanish): strMyGameAdsOpenGooglePlay = "Abre Google juego, y ver el partido."; break;
	case (SystemLanguage.Swedish): strMyGameAdsOpenGooglePlay = "Öppna Google Play och titta på spelet."; break;
	case (SystemLanguage.Turkish): strMyGameAdsOpenGooglePlay = "Google oyun açın ve oyunu izlemek."; break;
	}
	#endregion

	#region Init HelloIAmDeveloper
	// Same labels and same fallback as the first switch; only the assigned field differs.
	switch(Application.systemLanguage)
	{
	case (SystemLanguage.Afrikaans): strHelloIAmDeveloper = "Hallo Ek is een van die ontwikkelaars van die spel. Ek stel voor dat jy ons spel 'n ander af te laai."; break;
	case (SystemLanguage.Basque): strHelloIAmDeveloper = "Kaixo I Joko hau garatu bat naiz. Gure beste partida bat deskargatu gomendatzen dut."; break;
	case (SystemLanguage.Belarusian): strHelloIAmDeveloper = "Добры дзень. Я з'яўляюся адным з распрацоўшчыкаў гэтай гульні. Прапаную вам спампаваць яшчэ адну нашу гульню."; break;
	case (SystemLanguage.Bulgarian): strHelloIAmDeveloper = "Здравейте Аз съм един от разработчиците на тази игра. Предлагам ви да изтеглите нашата игра друг."; break;
	case (SystemLanguage.Catalan): strHelloIAmDeveloper = "Hola Sóc un dels desenvolupadors d'aquest joc. Jo suggereixo que descarregar el nostre joc una altra."; break;
	case (SystemLanguage.Chinese):
	case (SystemLanguage.ChineseSimplified):
	case (SystemLanguage.ChineseTraditional): strHelloIAmDeveloper = "你好我是这个游戏的开发者之一。我建议你下载我们的游戏的另一个。"; break;
	case (SystemLanguage.Czech): strHelloIAmDeveloper = "Haló Jsem jeden z vývojářů této hry. Navrhuji, abyste si stáhnout naši hru další."; break;
	case (SystemLanguage.Danish): strHelloIAmDeveloper = "Hej Jeg er en af udviklerne af dette spil. Jeg foreslår, at du downloade vores spil en anden."; break;
	case (SystemLanguage.Dutch): strHelloIAmDeveloper = "Hallo Ik ben een van de ontwikkelaars van dit spel. Ik stel voor dat je ons spel een ander downloaden."; break;
	// These labels match the same section that default would, so removing them would not change
	// any result.
	case (SystemLanguage.Arabic):
	case (SystemLanguage.English):
	case (SystemLanguage.Faroese):
	case (SystemLanguage.Hebrew):
	case (SystemLanguage.Thai):
	default:
	case (SystemLanguage.Unknown): strHelloIAmDeveloper = "Hello I am one of the developers of this game. I suggest you download our game another."; break;
	case (SystemLanguage.Estonian): strHelloIAmDeveloper = "Tere Ma olen üks arendajad seda mängu. Ma soovitan teil laadida meie mängu teise."; break;
	case (SystemLanguage.Finnish): strHelloIAmDeveloper = "Hei Olen yksi kehittäjistä tämän pelin. Ehdotan ladata pelin toiseen."; break;
	case (SystemLanguage.French): strHelloIAmDeveloper = "Bonjour Je suis l'un des développeurs de ce jeu. Je vous suggère de télécharger notre jeu une autre."; break;
	case (SystemLanguage.German): strHelloIAmDeveloper = "Guten Tag. Ich bin einer der Entwickler dieses Spiels. Ich schlage vor, Sie unser Spiel ein anderes herunterladen."; break;
	case (SystemLanguage.Greek): strHelloIAmDeveloper = "Γεια σας Είμαι ένας από τους προγραμματιστές του αυτό το παιχνίδι. Σας προτείνω να κατεβάσετε το παιχνίδι μας άλλο."; break;
	case (SystemLanguage.Hungarian): strHelloIAmDeveloper = "Helló Én vagyok az egyik a fejlesztők a játék. Azt javaslom, hogy töltse le a játékot egy másik."; break;
	case (SystemLanguage.Icelandic): strHelloIAmDeveloper = "Halló Ég er einn af the verktaki af þessum leik. Ég legg til að þú sækja leikinn okkar annað."; break;
	case (SystemLanguage.Indonesian): strHelloIAmDeveloper = "Halo Saya salah satu pengembang game ini. Saya sarankan Anda men-download permainan kami yang lain."; break;
	case (SystemLanguage.Italian): strHelloIAmDeveloper = "Ciao Sono uno degli sviluppatori di questo gioco. Vi consiglio di scaricare il nostro gioco un altro."; break;
	case (SystemLanguage.Japanese): strHelloIAmDeveloper = "もしもし私はこのゲームの開発者の一人です。私はあなたが私たちのゲーム別のものをダウンロードしてください示唆しています。"; break;
	case (SystemLanguage.Korean): strHelloIAmDeveloper = "안녕하세요. 나는이 게임의 개발자 중 하나입니다. 나는 당신이 우리의 게임 서로를 다운로드하는 것이 좋습니다."; break;
	case (SystemLanguage.Latvian): strHelloIAmDeveloper = "Sveiki Es esmu viens no izstrādātājiem šajā spēlē. Es iesaku jums lejupielādēt mūsu spēli citu."; break;
	case (SystemLanguage.Lithuanian): strHelloIAmDeveloper = "Sveiki Aš esu viena iš šio žaidimo kūrėjams. Siūlyčiau atsisiųsti mūsų žaidimą dar."; break;
	case (SystemLanguage.Norwegian): strHelloIAmDeveloper = "Hallo Jeg er en av utviklerne av dette spillet. Jeg foreslår at du laster ned spillet vårt en annen."; break;
	case (SystemLanguage.Polish): strHelloIAmDeveloper = "Halo Jestem jednym z twórców tej gry. Proponuję ściągnąć naszą grę inną."; break;
	case (SystemLanguage.Portuguese): strHelloIAmDeveloper = "Olá Eu sou um dos desenvolvedores do jogo. Eu sugiro que você baixe o nosso jogo de outro."; break;
	case (SystemLanguage.Romanian): strHelloIAmDeveloper = "Alo Eu sunt unul dintre dezvoltatorii de acest joc. Vă sugerez să descărcați jocul nostru o alta."; break;
	// As in the first switch, Ukrainian gets the Russian text.
	case (SystemLanguage.Russian):
	case (SystemLanguage.Ukrainian): strHelloIAmDeveloper = "Здравствуйте. Я являюсь одним из разработчиков этой игры. Предлагаю вам скачать еще одну нашу игру."; break;
	case (SystemLanguage.SerboCroatian): strHelloIAmDeveloper = "здраво Ја сам један од девелопера ове игре. Ја предлажем да преузмете нашу игру другог."; break;
	case (SystemLanguage.Slovak): strHelloIAmDeveloper = "Haló Som jeden z vývojárov tejto hry. Navrhujem, aby ste si stiahnuť našu hru ďalšie."; break;
	case (SystemLanguage.Slovenian): strHelloIAmDeveloper = "Pozdravljeni Sem eden od razvijalcev te igre. Predlagam, da prenesete našo igro še."; break;
	case (SystemLanguage.Spanish): strHelloIAmDeveloper = "¡Hola Soy uno de los desarrolladores de este juego. Yo sugiero que descargar nuestro juego otra."; break;
	case (SystemLanguage.Swedish): strHelloIAmDeveloper = "Hallå Jag är en av utvecklarna av spelet. Jag föreslår att du ladda ner vårt spel en annan."; break;
	case (SystemLanguage.Turkish): strHelloIAmDeveloper = "Merhaba Ben bu oyunun geliştiricileri biriyim. Ben oyunumuzu başka indirmenizi öneririz."; break;
	}
	#endregion
	    
	#region Init strLoading
	// Third switch with the same labels; here several languages get English-spelled text from
	// their own cases.
	switch(Application.systemLanguage)
	{
	case (SystemLanguage.Afrikaans): strLoading = "Laai"; break;
	case (SystemLanguage.Basque): strLoading = "Lanean"; break;
	case (SystemLanguage.Belarusian): strLoading = "Загрузка"; break;
	case (SystemLanguage.Bulgarian): strLoading = "Зареждане"; break;
	case (SystemLanguage.Catalan): strLoading = "Carregant"; break;
	case (SystemLanguage.Chinese):
	case (SystemLanguage.ChineseSimplified):
	case (SystemLanguage.ChineseTraditional): strLoading = "载入中"; break;
	// Czech, Danish and Icelandic each have their own case here, but each assigns "Loading", the
	// same text as the English section.
	case (SystemLanguage.Czech): strLoading = "Loading"; break;
	case (SystemLanguage.Danish): strLoading = "Loading"; break;
	case (SystemLanguage.Dutch): strLoading = "Laden"; break;
	case (SystemLanguage.Arabic):
	case (SystemLanguage.English):
	case (SystemLanguage.Faroese):
	case (SystemLanguage.Hebrew):
	case (SystemLanguage.Thai):
	// As in the other switches, any language without a case, such as a value added to
	// SystemLanguage later, lands here and gets "Loading".
	default:
	case (SystemLanguage.Unknown): strLoading = "Loading"; break;
	case (SystemLanguage.Estonian): strLoading = "Laadimine"; break;
	case (SystemLanguage.Finnish): strLoading = "Lastaus"; break;
	case (SystemLanguage.French): strLoading = "Chargement"; break;
	case (SystemLanguage.German): strLoading = "Laden"; break;
	case (SystemLanguage.Greek): strLoading = "Φόρτωση"; break;
	case (SystemLanguage.Hungarian): strLoading = "Betöltés"; break;
	case (SystemLanguage.Icelandic): strLoading = "Loading"; break;
	case (SystemLanguage.Indonesian): strLoading = "Pemuatan"; break;
	case (SystemLanguage.Italian): strLoading = "Caricamento in corso"; break;
	case (SystemLanguage.Japanese): strLoading = "読み込み中"; break;
	case (SystemLanguage.Korean): strLoading = "로드 중입니다"; break;
	case (SystemLanguage.Latvian): strLoading = "Iekraušana"; break;
	case (SystemLanguage.Lithuanian): strLoading = "Kraunasi"; break;
	case (SystemLanguage.Norwegian): strLoading = "Laster"; break;
	case (SystemLanguage.Polish): strLoading = "Załadunek"; break;
	case (SystemLanguage.Portuguese): strLoading = "Carregando"; break;
	case (SystemLanguage.Romanian): strLoading = "Se incarca"; break;
	// Russian and Ukrainian share one text here too, so all three fields fall back the same way
	// for these two languages.
	case (SystemLanguage.Russian):
	case (SystemLanguage.Ukrainian): strLoading = "Загрузка"; break;
	case (SystemLanguage.SerboCroatian): strLoading = "Лоадинг"; break;
	case (SystemLanguage.Slovak): strLoading = "Načítava"; break;
	case (SystemLanguage.Slovenian): strLoading = "Nalaganje"; break;
	case (SystemLanguage.Spanish): strLoading = "Cargando"; break;
	case (SystemLanguage.Swedish): strLoading = "Läser in"; break;
	case (SystemLanguage.Turkish): strLoading = "Yükleniyor"; break;
	}
	#endregion

    }
}
