using UnityEngine;

namespace NS_CHAT_WWW.API
{
    public class Localizator
    {
        private static Localizator instance;

        /// <summary>
        /// Init is the only code here that writes the five text fields, and each is read only by
        /// its matching getter. Since Init has a default branch in each switch, none of them stays
        /// null once Init has run.
        /// </summary>
        private string strThisIsChat;
        private string strHello;
        private string strCopyName;
        /// <summary>
        /// Each of its texts begins in lower case with a verb and has no subject, so it reads as
        /// the end of a sentence.
        /// </summary>
        private string strHeIsInOtherGame;
        /// <summary>
        /// Filled by the first switch in Init, the one that runs before the other four.
        /// </summary>
        private string strOpenGooglePlay;

        public Localizator() { }

        /// <summary>
        /// Lazy accessor for the shared object. The first call creates it and runs Init. Later
        /// calls skip both and return the stored reference, so the language is read only once
        /// unless someone calls Init again.
        /// </summary>
        public static Localizator I()
        {
            // This null test is the only signal of first use; the object and its texts are built
            // only on this path.
            if (instance == null)
            {
                instance = new Localizator();
                instance.Init();
            }
            return instance;
        }

        /// <summary>
        /// These getters return whatever the last Init stored. They return null if Init has not
        /// run.
        /// </summary>
        public string GetStrThisIsChat() { return strThisIsChat;}
        /// <summary>
        /// Like the other getters, this reads one field directly, with no lookup and no fallback;
        /// any fallback to English already happened in Init.
        /// </summary>
        public string GetStrHello() { return strHello;}
        public string GetStrCopyName() { return strCopyName; }
        /// <summary>
        /// Returns the sentence fragment described at its field. Whatever stands before it on
        /// screen comes from the caller, not from this class.
        /// </summary>
        public string GetStrHeIsInOtherGame() { return strHeIsInOtherGame; }
        /// <summary>
        /// Returns the text from the first switch in Init.
        /// </summary>
        public string GetStrOpenGooglePlay() { return strOpenGooglePlay; }

        /// <summary>
        /// Runs five independent switches on Application.systemLanguage, one per text. Their order
        /// does not matter, since none reads another's result. Calling Init again reads the
        /// language again and overwrites each text. A language with no case of its own gets the
        /// English text. To add a language, add a case to all five switches, or some texts will
        /// be English for it.
        /// </summary>
        public void Init()
        {

            // First switch: the hint that points the user to the store app. Each section writes
            // only strOpenGooglePlay and leaves the other four fields unchanged.
            switch(Application.systemLanguage)
            {
                // Each section assigns one literal and ends with break. C# does not allow control
                // to fall from one section into the next, so a language that shares a text needs
                // its label stacked directly above another label, as in the Chinese group below.
                case SystemLanguage.Afrikaans:   strOpenGooglePlay = "Maak Google Play, en kyk na die spel, wat gespeel"; break;
                case SystemLanguage.Basque:      strOpenGooglePlay = "Ireki Google play, eta ikusi jokoa, hau da jokatzen"; break;
                case SystemLanguage.Belarusian:  strOpenGooglePlay = "Адкрыць Google play, і паглядзець гульню, у якую гуляе"; break;
                case SystemLanguage.Bulgarian:   strOpenGooglePlay = "Отворете игра Google, и да гледат играта, която се играе"; break;
                case SystemLanguage.Catalan:     strOpenGooglePlay = "Obre Google play, i veure el joc, que es juga"; break;
                // Three stacked labels share one section: Chinese, ChineseTraditional and
                // ChineseSimplified get the same text here and in each of the four switches below.
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseTraditional:
                case SystemLanguage.ChineseSimplified:
                                                 strOpenGooglePlay = "打开谷歌播放和观看比赛，这是发挥"; break;
                case SystemLanguage.Czech:       strOpenGooglePlay = "Otevřete Google Play, a dívat se na hru, která se hraje"; break;
                case SystemLanguage.Danish:      strOpenGooglePlay = "Åbn Google Play, og se spillet, som spilles"; break;
                case SystemLanguage.Dutch:       strOpenGooglePlay = "Open Google play, en kijken naar het spel, dat wordt gespeeld"; break;

                // Unknown, the listed languages and any other with no translation of their own
                // share the English text. This is the fallback.
                case SystemLanguage.Unknown:
                case SystemLanguage.English:
                // In C# the place of default among the labels does not matter: it is taken only
                // when no label in the switch matches. So the explicit Arabic, Faroese, Hebrew and
                // Thai labels give the same result that default would give alone.
                default:
                // To give one of these languages its own text, remove its label from this group as
                // well as adding the new case. The same label twice in one switch is a compile
                // error.
                case SystemLanguage.Arabic:
                case SystemLanguage.Faroese:
                case SystemLanguage.Hebrew:
                case SystemLanguage.Thai:
                                                 // Every language not named anywhere in this switch
                                                 // lands here. For example, a device that reports
                                                 // SystemLanguage.Vietnamese matches no label, takes
                                                 // default, and gets this English text.
                                                 strOpenGooglePlay = "Open Google play, and watch the game, which is played "; break;
                    
                // Sections after the fallback group are matched exactly like those before it. The
                // order of sections has no effect on which one a language selects.
                case SystemLanguage.Estonian:    strOpenGooglePlay = "Avage Google Play, ja vaadata mängu, mida mängitakse"; break;
                case SystemLanguage.Finnish:     strOpenGooglePlay = "Avaa Google Play ja katsella peliä, jota pelataan"; break;
                case SystemLanguage.French:      strOpenGooglePlay = "Ouvrez Google Play, et regarder le jeu, qui est joué"; break;
                case SystemLanguage.German:      strOpenGooglePlay = "Öffnen Sie Google Play und beobachten das Spiel, die gespielt wird"; break;
                case SystemLanguage.Greek:       strOpenGooglePlay = "Ανοίξτε το Google Play, και να παρακολουθήσουν το παιχνίδι, το οποίο παίζεται"; break;
                case SystemLanguage.Hungarian:   strOpenGooglePlay = "Nyissa meg a Google Play és nézni a játékot, amelyet játszott"; break;
                case SystemLanguage.Icelandic:   strOpenGooglePlay = "Opnaðu Google Play og horfa á leikinn, sem er spilað"; break;
                case SystemLanguage.Indonesian:  strOpenGooglePlay = "Buka Google Play, dan menonton pertandingan, yang dimainkan"; break;
                case SystemLanguage.Italian:     strOpenGooglePlay = "Apri Google Play, e guardare la partita, che si gioca"; break;
                case SystemLanguage.Japanese:    strOpenGooglePlay = "プレイされるゲームを、Google Playを開き、時計"; break;
                case SystemLanguage.Korean:      strOpenGooglePlay = "연주 게임을, Google Play를 열고 시계"; break;
                case SystemLanguage.Latvian:     strOpenGooglePlay = "Atveriet Google Play, un skatīties spēli, kas tiek spēlēta"; break;
                case SystemLanguage.Lithuanian:  strOpenGooglePlay = "Atidarykite Google Play, ir žiūrėti žaidimą, kuris žaidžiamas"; break;
                case SystemLanguage.Norwegian:   strOpenGooglePlay = "Åpne Google Play, og se kampen, som spilles"; break;
                case SystemLanguage.Polish:      strOpenGooglePlay = "Otwórz Google Play i oglądać grę, która jest odtwarzana"; break;
                case SystemLanguage.Portuguese:  strOpenGooglePlay = "Abra o Google Play, e assistir ao jogo, que é jogado"; break;
                case SystemLanguage.Romanian:    strOpenGooglePlay = "Deschideți Google Play și urmăriți jocul, care este jucat"; break;
                // Russian and Ukrainian share this section and therefore one text. Ukrainian gets
                // its own text only if its label moves into a new section.
                case SystemLanguage.Russian:
                case SystemLanguage.Ukrainian:   strOpenGooglePlay = "Открыть Google Play, и посмотреть игру, в которую играет"; break;
                case SystemLanguage.SerboCroatian: strOpenGooglePlay = "Отворите Google Play, и гледам утакмицу која се игра"; break;
                case SystemLanguage.Slovak:      strOpenGooglePlay = "Otvorte Google Play, a pozerať sa na hru, ktorá sa hrá"; break;
                case SystemLanguage.Slovenian:   strOpenGooglePlay = "Odprite Google Play, in gledati igro, ki se igra"; break;
                case SystemLanguage.Spanish:     strOpenGooglePlay = "Abra Google Play y ver el juego, que se juega"; break;
                case SystemLanguage.Swedish:     strOpenGooglePlay = "Öppna Google Play och titta på spelet, som spelas"; break;
                // Each language label appears only once in this switch, and default covers every
                // other value. So whatever Application.systemLanguage returns, strOpenGooglePlay
                // is assigned before the next switch starts.
                case SystemLanguage.Turkish:     strOpenGooglePlay = "Google Play açın ve oyunu izlemek hangi o oynadı"; break;
            }

            // Second switch: the note about messages from other games. Its language groups match
            // those of the first switch label for label, so one language picks the same group in
            // both.
            switch(Application.systemLanguage)
            {
                // Like the English text, each translation here is a sentence tail starting in
                // lower case. Any change to the wording should keep that shape in every language,
                // so they all read the same way after whatever precedes them.
                case SystemLanguage.Afrikaans:   strHeIsInOtherGame = "skryf van ander speletjies. Hierdie klets is algemeen om al die speletjies wat ontwikkel is deur Elnoza."; break;
                case SystemLanguage.Basque:      strHeIsInOtherGame = "jokoak beste idazten. Berriketa hau Elnoza garatutako jokoak guztietarako komuna da."; break;
                case SystemLanguage.Belarusian:  strHeIsInOtherGame = "піша з іншай гульні. Гэты чат агульны на ўсе гульні распрацаваныя кампаніяй Elnoza."; break;
                case SystemLanguage.Bulgarian:   strHeIsInOtherGame = "пише от други игри. Този разговор е общ за всички игри, разработени от Elnoza."; break;
                case SystemLanguage.Catalan:     strHeIsInOtherGame = "escriu des d'altres jocs. Aquest xat és comú a tots els jocs desenvolupats per Elnoza."; break;
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseTraditional:
                case SystemLanguage.ChineseSimplified:
                                                 strHeIsInOtherGame = "她从其他游戏写道。 此聊天常见的由Elnoza开发的所有游戏。"; break;
                case SystemLanguage.Czech:       strHeIsInOtherGame = "píše od ostatních her. Tento chat je společný pro všechny her vyvinutých Elnoza."; break;
                case SystemLanguage.Danish:      strHeIsInOtherGame = "skriver fra andre spil. Denne chat er fælles for alle de spil udviklet af Elnoza."; break;
                case SystemLanguage.Dutch:       strHeIsInOtherGame = "schrijft vanuit andere spellen. Deze chat is gemeenschappelijk voor alle spellen ontwikkeld door Elnoza."; break;

                // Same fallback group as in the first switch. Removing a language from the group
                // here but not there would give that language a translated note next to an English
                // store hint.
                case SystemLanguage.Unknown:
                case SystemLanguage.English:
                default:
                case SystemLanguage.Arabic:
                case SystemLanguage.Faroese:
                case SystemLanguage.Hebrew:
                case SystemLanguage.Thai:
                                                 strHeIsInOtherGame = "writes from other game. This chat is common to all the games developed by Elnoza."; break;
                    
                case SystemLanguage.Estonian:    strHeIsInOtherGame = "kirjutab teistest mängudest. See vestlus on ühised kõik mängud poolt välja töötatud Elnoza."; break;
                case SystemLanguage.Finnish:     strHeIsInOtherGame = "kirjoittaa muista peleistä. Tämä keskustelu on yhteinen kaikille pelien kehittänyt Elnoza."; break;
                case SystemLanguage.French:      strHeIsInOtherGame = "écrit des autres jeux. Cette discussion est commune à tous les jeux développés par Elnoza."; break;
                case SystemLanguage.German:      strHeIsInOtherGame = "schreibt von anderen Spielen. Dieser Chat ist allen gemeinsam, die von Elnoza entwickelte Spiele."; break;
                case SystemLanguage.Greek:       strHeIsInOtherGame = "γράφει από άλλα παιχνίδια. Αυτή η συζήτηση είναι κοινή για όλα τα παιχνίδια που αναπτύχθηκε από Elnoza."; break;
                case SystemLanguage.Hungarian:   strHeIsInOtherGame = "írja a többi játék. Ez a beszélgetés a közös az összes játékok által kifejlesztett Elnoza."; break;
                case SystemLanguage.Icelandic:   strHeIsInOtherGame = "skrifar frá öðrum leikjum. Þetta spjall er sameiginlegt öllum leikjum þróað af Elnoza."; break;
                case SystemLanguage.Indonesian:  strHeIsInOtherGame = "menulis dari permainan lainnya. Chatting ini adalah umum untuk semua game yang dikembangkan oleh Elnoza."; break;
                case SystemLanguage.Italian:     strHeIsInOtherGame = "scrive da altri giochi. Questa chat è comune a tutti i giochi sviluppati da Elnoza."; break;
                case SystemLanguage.Japanese:    strHeIsInOtherGame = "他のゲームから書いています。このチャットはElnozaが開発したすべてのゲームに共通です。"; break;
                case SystemLanguage.Korean:      strHeIsInOtherGame = "그녀는 다른 게임에서 기록합니다. 이 채팅 Elnoza에 의해 개발 된 모든 게임에 공통입니다."; break;
                case SystemLanguage.Latvian:     strHeIsInOtherGame = "raksta no citām spēlēm. Šī tērzēšana ir kopīgs visām spēlēm ar Elnoza izstrādātajiem."; break;
                case SystemLanguage.Lithuanian:  strHeIsInOtherGame = "rašo iš kitų žaidimų. Šis pokalbis yra bendras visoms žaidimų sukurtų Elnoza."; break;
                case SystemLanguage.Norwegian:   strHeIsInOtherGame = "skriver fra andre spill. Denne praten er felles for alle spill utviklet av Elnoza."; break;
                case SystemLanguage.Polish:      strHeIsInOtherGame = "pisze z innych gier. Ten czat jest wspólny dla wszystkich gier opracowanych przez Elnoza."; break;
                case SystemLanguage.Portuguese:  strHeIsInOtherGame = "escreve a partir de outros jogos. Este chat é comum a todos os jogos desenvolvidos pela Elnoza."; break;
                case SystemLanguage.Romanian:    strHeIsInOtherGame = "scrie din alte jocuri. Acest chat este comun pentru toate jocurile dezvoltate de Elnoza."; break;
                // Ukrainian again takes the Russian text through a shared section, just as in the
                // first switch.
                case SystemLanguage.Russian:
                case SystemLanguage.Ukrainian:   strHeIsInOtherGame = "пишет из другой игры, этот чат общий на все игры разработанные компанией Elnoza."; break;
                case SystemLanguage.SerboCroatian: strHeIsInOtherGame = "пише из других игара. Овај разговор је заједничко свим играма развио Welnelix."; break;
                case SystemLanguage.Slovak:      strHeIsInOtherGame = "píše od ostatných hier. Tento chat je spoločný pre všetky hier vyvinutých Elnoza."; break;
                case SystemLanguage.Slovenian:   strHeIsInOtherGame = "piše od drugih iger. Ta klepet je skupna vsem iger, ki jih Elnoza razvite."; break;
                case SystemLanguage.Spanish:     strHeIsInOtherGame = "escribe desde otros juegos. Este chat es común a todos los juegos desarrollados por Elnoza."; break;
                case SystemLanguage.Swedish:     strHeIsInOtherGame = "skriver från andra spel. Den här chatten är gemensam för alla spel som utvecklats av Elnoza."; break;
                case SystemLanguage.Turkish:     strHeIsInOtherGame = "diğer oyunlardan yazıyor. Bu sohbet Elnoza tarafından geliştirilen tüm oyunlar için ortaktır."; break;
            }

            // Third switch: the label for copying a name. It uses the same language groups as the
            // two before, and each section holds one short phrase.
            switch(Application.systemLanguage)
            {
                case SystemLanguage.Afrikaans:   strCopyName = "Kopieer die naam"; break;
                case SystemLanguage.Basque:      strCopyName = "Kopiatu izenean"; break;
                case SystemLanguage.Belarusian:  strCopyName = "Скапіяваць імя"; break;
                case SystemLanguage.Bulgarian:   strCopyName = "Копирайте името"; break;
                case SystemLanguage.Catalan:     strCopyName = "Copiar el nom"; break;
                // The Chinese group again gets one shared text for all three Chinese values of
                // SystemLanguage.
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseTraditional:
                case SystemLanguage.ChineseSimplified:
                                                 strCopyName = "副本的名称"; break;
                case SystemLanguage.Czech:       strCopyName = "Zkopírujte název"; break;
                case SystemLanguage.Danish:      strCopyName = "Kopier navnet"; break;
                case SystemLanguage.Dutch:       strCopyName = "Kopieer de naam"; break;

                // The fallback group again, with the same members as in the other switches.
                // Default still catches every language not named here.
                case SystemLanguage.Unknown:
                case SystemLanguage.English:
                default:
                case SystemLanguage.Arabic:
                case SystemLanguage.Faroese:
                case SystemLanguage.Hebrew:
                case SystemLanguage.Thai:
                                                 // English label for copying a name. Unknown,
                                                 // English, the four listed languages and every
                                                 // unlisted one get this text.
                                                 strCopyName = "Copy the name"; break;
                    
                case SystemLanguage.Estonian:    strCopyName = "Kopeeri nime"; break;
                case SystemLanguage.Finnish:     strCopyName = "Kopioi nimi"; break;
                case SystemLanguage.French:      strCopyName = "Copiez le nom"; break;
                case SystemLanguage.German:      strCopyName = "Kopieren Sie den Namen ein"; break;
                case SystemLanguage.Greek:       strCopyName = "Αντιγράψτε το όνομα"; break;
                case SystemLanguage.Hungarian:   strCopyName = "Másolja ki a nevet"; break;
                case SystemLanguage.Icelandic:   strCopyName = "Afrita nafnið"; break;
                case SystemLanguage.Indonesian:  strCopyName = "Salin nama"; break;
                case SystemLanguage.Italian:     strCopyName = "Copiare il nome"; break;
                case SystemLanguage.Japanese:    strCopyName = "名前をコピーします"; break;
                case SystemLanguage.Korean:      strCopyName = "이름을 복사합니다"; break;
                case SystemLanguage.Latvian:     strCopyName = "Kopēt vārdu"; break;
                case SystemLanguage.Lithuanian:  strCopyName = "Nukopijuokite vardą"; break;
                case SystemLanguage.Norwegian:   strCopyName = "Kopier navnet"; break;
                case SystemLanguage.Polish:      strCopyName = "Skopiuj nazwę"; break;
                case SystemLanguage.Portuguese:  strCopyName = "Copie o nome"; break;
                case SystemLanguage.Romanian:    strCopyName = "Copiați numele"; break;
                // The shared Russian and Ukrainian section, kept the same as in the other
                // switches.
                case SystemLanguage.Russian:
                case SystemLanguage.Ukrainian:   strCopyName = "Скопировать имя"; break;
                case SystemLanguage.SerboCroatian: strCopyName = "Копирајте име"; break;
                case SystemLanguage.Slovak:      strCopyName = "Skopírujte názov"; break;
                case SystemLanguage.Slovenian:   strCopyName = "Kopirajte ime"; break;
                case SystemLanguage.Spanish:     strCopyName = "Copiar el nombre"; break;
                case SystemLanguage.Swedish:     strCopyName = "Kopiera namnet"; break;
                case SystemLanguage.Turkish:     strCopyName = "Adını kopyalayın"; break;
            }

            // Greeting text. Several languages share identical strings. Each still needs its own
            // case, because a missing case falls back to English.
            switch(Application.systemLanguage)
            {
                // Afrikaans and Dutch here, and Norwegian further down, hold the same literal in
                // separate sections. They could share one section with stacked labels and give
                // exactly the same result.
                case SystemLanguage.Afrikaans:   strHello = "Hallo"; break;
                case SystemLanguage.Basque:      strHello = "Kaixo"; break;
                case SystemLanguage.Belarusian:  strHello = "Добры дзень"; break;
                case SystemLanguage.Bulgarian:   strHello = "Здравейте"; break;
                case SystemLanguage.Catalan:     strHello = "Hola"; break;
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseTraditional:
                case SystemLanguage.ChineseSimplified:
                                                 strHello = "你好"; break;
                case SystemLanguage.Czech:       strHello = "Haló"; break;
                case SystemLanguage.Danish:      strHello = "Hej"; break;
                case SystemLanguage.Dutch:       strHello = "Hallo"; break;

                case SystemLanguage.Unknown:
                case SystemLanguage.English:
                // Default sits in the middle of this group as well, with the same meaning as
                // before: it is taken only when no explicit label in this switch matches.
                default:
                case SystemLanguage.Arabic:
                case SystemLanguage.Faroese:
                case SystemLanguage.Hebrew:
                case SystemLanguage.Thai:
                                                 // English greeting. This is what GetStrHello returns
                                                 // for Unknown, English, the four listed languages
                                                 // and every unlisted one.
                                                 strHello = "Hello"; break;
                    
                case SystemLanguage.Estonian:    strHello = "Tere"; break;
                case SystemLanguage.Finnish:     strHello = "Hei"; break;
                case SystemLanguage.French:      strHello = "Bonjour"; break;
                case SystemLanguage.German:      strHello = "Guten Tag"; break;
                case SystemLanguage.Greek:       strHello = "Γεια σας"; break;
                case SystemLanguage.Hungarian:   strHello = "Helló"; break;
                case SystemLanguage.Icelandic:   strHello = "Halló"; break;
                case SystemLanguage.Indonesian:  strHello = "Halo"; break;
                case SystemLanguage.Italian:     strHello = "Ciao"; break;
                case SystemLanguage.Japanese:    strHello = "もしもし"; break;
                case SystemLanguage.Korean:      strHello = "안녕하세요."; break;
                case SystemLanguage.Latvian:     strHello = "Sveiki"; break;
                case SystemLanguage.Lithuanian:  strHello = "Sveiki"; break;
                case SystemLanguage.Norwegian:   strHello = "Hallo"; break;
                case SystemLanguage.Polish:      strHello = "Halo"; break;
                case SystemLanguage.Portuguese:  strHello = "Olá"; break;
                case SystemLanguage.Romanian:    strHello = "Alo"; break;
                // Russian and Ukrainian again share one greeting through stacked labels.
                case SystemLanguage.Russian:
                case SystemLanguage.Ukrainian:   strHello = "Здравствуйте"; break;
                case SystemLanguage.SerboCroatian: strHello = "здраво"; break;
                case SystemLanguage.Slovak:      strHello = "Haló"; break;
                case SystemLanguage.Slovenian:   strHello = "Pozdravljeni"; break;
                case SystemLanguage.Spanish:     strHello = "¡Hola"; break;
                case SystemLanguage.Swedish:     strHello = "Hallå"; break;
                case SystemLanguage.Turkish:     strHello = "Merhaba"; break;
            }

            // Fifth and last switch: the hint that names the chat and asks for a click. Its groups
            // match the four switches above, so a language that is translated there is translated
            // here too.
            switch(Application.systemLanguage)
            {
                case SystemLanguage.Afrikaans:   strThisIsChat = "Hierdie klets. Klik om 'n boodskap te skryf."; break;
                case SystemLanguage.Basque:      strThisIsChat = "Berriketa hau. Sakatu mezu bat idazteko."; break;
                case SystemLanguage.Belarusian:  strThisIsChat = "Гэта чат. Націсні каб напісаць паведамленне."; break;
                case SystemLanguage.Bulgarian:   strThisIsChat = "Този чат. Кликнете, за да напишете съобщение."; break;
                case SystemLanguage.Catalan:     strThisIsChat = "Aquest xat. Feu clic per escriure un missatge."; break;
                // The three Chinese values share this hint, as they share every other text in
                // Init.
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseTraditional:
                case SystemLanguage.ChineseSimplified:
                                                 strThisIsChat = "此聊天。点击写邮件。"; break;
                case SystemLanguage.Czech:       strThisIsChat = "Tento chat. Kliknutím na napsání zprávy."; break;
                case SystemLanguage.Danish:      strThisIsChat = "Denne chat. Klik for at skrive en besked."; break;
                case SystemLanguage.Dutch:       strThisIsChat = "Deze chat. Klik hier om een bericht te schrijven."; break;

                // The same fallback group again: Unknown, English, Arabic, Faroese, Hebrew, Thai
                // and any other language receive the English hint.
                case SystemLanguage.Unknown:
                case SystemLanguage.English:
                default:
                case SystemLanguage.Arabic:
                case SystemLanguage.Faroese:
                case SystemLanguage.Hebrew:
                case SystemLanguage.Thai:
                                                 // English hint, assigned for the fallback group and
                                                 // for any language the switch does not name.
                                                 strThisIsChat = "This is chat. Click to write a message."; break;
                    
                case SystemLanguage.Estonian:    strThisIsChat = "See chat. Vajuta, et sisestada teadet."; break;
                case SystemLanguage.Finnish:     strThisIsChat = "Tämä chat. Klikkaa kirjoittaa viestin."; break;
                case SystemLanguage.French:      strThisIsChat = "Cette discussion. Cliquez pour écrire un message."; break;
                case SystemLanguage.German:      strThisIsChat = "Dieser Chat. Klicken Sie auf eine Nachricht zu schreiben."; break;
                case SystemLanguage.Greek:       strThisIsChat = "Αυτή η συνομιλία. Κάντε κλικ για να γράψετε ένα μήνυμα."; break;
                case SystemLanguage.Hungarian:   strThisIsChat = "Ez a beszélgetés. Kattintson, hogy írjon egy üzenetet."; break;
                case SystemLanguage.Icelandic:   strThisIsChat = "Þetta spjall. Smelltu til að skrifa skilaboð."; break;
                case SystemLanguage.Indonesian:  strThisIsChat = "Obrolan ini. Klik untuk menulis pesan."; break;
                case SystemLanguage.Italian:     strThisIsChat = "Questa chat. Clicca per scrivere un messaggio."; break;
                case SystemLanguage.Japanese:    strThisIsChat = "このチャット。メッセージを書くためにクリックしてください。"; break;
                case SystemLanguage.Korean:      strThisIsChat = "이 채팅. 메시지를 작성 클릭합니다."; break;
                case SystemLanguage.Latvian:     strThisIsChat = "Šī tērzēšana. Uzklikšķiniet, lai rakstītu ziņu."; break;
                case SystemLanguage.Lithuanian:  strThisIsChat = "Šis pokalbis. Spustelėkite, jei norite rašyti žinutę."; break;
                case SystemLanguage.Norwegian:   strThisIsChat = "Denne chatten. Klikk for å skrive en melding."; break;
                case SystemLanguage.Polish:      strThisIsChat = "Ten czat. Kliknij aby napisać wiadomość."; break;
                case SystemLanguage.Portuguese:  strThisIsChat = "Este chat. Clique para escrever uma mensagem."; break;
                case SystemLanguage.Romanian:    strThisIsChat = "Acest chat. Click aici pentru a scrie un mesaj."; break;
                // Russian and Ukrainian share this hint just as they do in every switch above, so
                // all five texts for Ukrainian are the Russian ones.
                case SystemLanguage.Russian:
                case SystemLanguage.Ukrainian:   strThisIsChat = "Это чат. Нажми чтобы написать сообщение."; break;
                case SystemLanguage.SerboCroatian: strThisIsChat = "Овај разговор. Кликните да напише поруку."; break;
                case SystemLanguage.Slovak:      strThisIsChat = "Tento chat. Kliknutím na napísanie správy."; break;
                case SystemLanguage.Slovenian:   strThisIsChat = "Ta klepet. Kliknite, da bi napisal sporočilo."; break;
                case SystemLanguage.Spanish:     strThisIsChat = "Este chat. Haga clic para escribir un mensaje."; break;
                case SystemLanguage.Swedish:     strThisIsChat = "Denna chatt. Klicka för att skriva ett meddelande."; break;
                // Last case in Init. Nothing follows this switch, so Init returns with only the
                // five text fields changed and no result value.
                case SystemLanguage.Turkish:     strThisIsChat = "Bu sohbet. Bir mesaj yazmak için tıklayın."; break;
            }
        }
    }
}
