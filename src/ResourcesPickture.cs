/*
 * A lazily created singleton that loads GUI textures from Resources into static fields and hands
 * them out through getter methods. GetInstance creates a new GameObject carrying the component
 * when none is registered. The textures are loaded in Start, not in AddComponent, so the getters
 * return null until Unity has run Start on that instance. ResoursesPicktureStaticbase prefixes
 * every path with "Images/" and logs an error when a texture is missing, which leaves that field
 * null.
 */
using UnityEngine;

//Singletone
public class ResourcesPickture : MonoBehaviour
{
    /// <summary>
    /// Only GetInstance assigns this, so a copy of the component placed in a scene is not
    /// registered, and GetInstance will still create its own. Both copies load into the same static
    /// fields.
    /// </summary>
    static private ResourcesPickture instance;
    static public ResourcesPickture GetInstance()
    {
        if (instance == null)
        {
            // This object is not marked to survive scene loads. When it is destroyed, Unity's
            // overloaded == reports the reference as null, and the next call creates a fresh one.
            GameObject newSingleton = new GameObject("Singletone_ResourcesPickture");
            instance = newSingleton.AddComponent<ResourcesPickture>();
        }
        return instance;
    }

    /// <summary>
    /// The texture fields are static, so they are shared by every instance and stay loaded after
    /// the instance is destroyed.
    /// </summary>
    static Texture2D button_normal_private;
    static Texture2D button_pressd_effect_private;

    static Texture2D button_fly_up;
    static Texture2D button_fly;
    static Texture2D buttonFlyUpAndFront;

    static Texture2D panel_size_energy;

    static Texture2D button_chat;
    static Texture2D button_menu;
    static Texture2D button_previous_scene;
    static Texture2D buttonClose;

    static Texture2D button_muzoff;
    static Texture2D button_muzon;
    static Texture2D button_next_sound;

    static Texture2D changeCameraView;


    static Texture2D bell;
    static Texture2D bellOff;

    /// <summary>
    /// Each getter returns null before Start has run, or if loading that texture failed.
    /// </summary>
    public Texture2D Get_button_normal()
    {
        return button_normal_private;
    }

    public Texture2D Get_button_pressd_effect()
    {
        return button_pressd_effect_private;
    }

    public Texture2D Get_button_fly_up()
    {
        return button_fly_up;
    }

    public Texture2D Get_button_fly()
    {
        return button_fly;
    }

    public Texture2D Get_buttonFlyUpAndFront()
    {
        return buttonFlyUpAndFront;
    }

    public Texture2D Get_panel_size_energy()
    {
        return panel_size_energy;
    }

    public Texture2D Get_button_chat()
    {
        return button_chat;
    }

    public Texture2D Get_button_menu()
    {
        return button_menu;
    }

    public Texture2D Get_button_previous_scene()
    {
        return button_previous_scene;
    }

    public Texture2D Get_buttonClose()
    {
        return buttonClose;
    }

    public Texture2D Get_button_muzoff()
    {
        return button_muzoff;
    }

    public Texture2D Get_button_muzon()
    {
        return button_muzon;
    }

    public Texture2D Get_button_next_sound()
    {
        return button_next_sound;
    }

    public Texture2D Get_changeCameraView()
    {
        return changeCameraView;
    }
    public Texture2D Get_bell()
    {
        return bell;
    }
    public Texture2D Get_bellOff()
    {
        return bellOff;
    }


    // Use this for initialization
    void Start()
    {
        InitResourcesPickture();
    }
    void InitResourcesPickture()
    {
        // The name is appended to the folder prefix, so "my/bell" loads "Images/my/bell", while
        // "button_normal" loads straight from "Images".
        ResoursesPicktureStaticbase.Load(out bell, "my/bell");
        ResoursesPicktureStaticbase.Load(out bellOff, "my/bellOff");

        ResoursesPicktureStaticbase.Load(out button_normal_private, "button_normal");
        ResoursesPicktureStaticbase.Load(out button_pressd_effect_private, "button_pressd_effect");

        ResoursesPicktureStaticbase.Load(out changeCameraView, "my/changeCameraView");

        ResoursesPicktureStaticbase.Load(out button_fly_up, "my/button_fly_up");
        ResoursesPicktureStaticbase.Load(out button_fly, "my/button_fly");
        ResoursesPicktureStaticbase.Load(out buttonFlyUpAndFront, "my/buttonFlyUpAndFront");


        ResoursesPicktureStaticbase.Load(out panel_size_energy, "my/panel_size_energy");


        ResoursesPicktureStaticbase.Load(out button_chat, "my/button_chat");
        ResoursesPicktureStaticbase.Load(out button_menu, "my/button_menu");
        ResoursesPicktureStaticbase.Load(out button_previous_scene, "my/button_previous_scene");
        ResoursesPicktureStaticbase.Load(out buttonClose, "my/buttonClose");


        ResoursesPicktureStaticbase.Load(out button_muzon, "my/button_muzon");
        ResoursesPicktureStaticbase.Load(out button_muzoff, "my/button_muzoff");
        ResoursesPicktureStaticbase.Load(out button_next_sound, "my/button_next_sound");
    }
}

public static class ResoursesPicktureStaticbase
{
    private static string thisPluginName = "Images";

    public static void Load(out Texture2D texture, string name)
    {
        // Resources.Load returns null for a missing path, and the "as" cast also gives null for an
        // asset that isn't a Texture2D, so both cases log the same error.
        texture = Resources.Load(thisPluginName + "/" + name) as Texture2D;
        if (texture == null)
        {
            Debug.LogError("Plugin " + thisPluginName + " cant find Texture2D in: Resources/" + thisPluginName + "/" + name);
        }
    }
}
