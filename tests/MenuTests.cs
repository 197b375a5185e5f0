/*
 * Tests the splash, global settings and rate prompt scenes. A loaded main menu shows only as a
 * console line, and a nested Flurry component records the events it is sent. PlayerPrefs survive
 * Engine.Reset, so a test can set prefs in one scene and read them in the next.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    const string MainMenu = "Loaded scene acc_mainMenuScene";

    /// <summary>
    /// TrackEvent is private, so the rate scene can only reach it by name, not by a direct call.
    /// </summary>
    class Flurry : MonoBehaviour
    {
        public List<string> events = new List<string>();

        void TrackEvent(string name) => events.Add(name);
    }

    [Fact]
    public void Splash_FirstStartGives300Cash_LaterStartsDont_MainMenuAfter3s()
    {
        // Zeroed first so that 60 afterwards shows the splash set it.
        Application.targetFrameRate = 0;
        Scenes.Logo();
        Engine.Run(2.9f);
        Assert.Equal(1, PlayerPrefs.GetInt("firstTimePlayed"));
        Assert.Equal(300, PlayerPrefs.GetInt("totalCash"));
        Assert.Equal(60, Application.targetFrameRate);
        Assert.DoesNotContain(MainMenu, Lines);
        Engine.Run(0.2f);
        Assert.Contains(MainMenu, Lines);

        // A second start raises firstTimePlayed to 2 and leaves the cash at 300, so the 300 is
        // given only on the first start.
        Engine.Reset();
        Scenes.Logo();
        Engine.Run(0.02f);
        Assert.Equal(2, PlayerPrefs.GetInt("firstTimePlayed"));
        Assert.Equal(300, PlayerPrefs.GetInt("totalCash"));
    }

    [Fact]
    public void KeptBetweenScenes_SettingsAndSoundsSurviveTheLoad_LogoDoesNot()
    {
        Scenes.Logo();
        Engine.Run(3.1f);
        Assert.Contains(MainMenu, Lines);
        Assert.NotNull(GameObject.Find("GlobalSettings"));
        Assert.NotNull(GameObject.Find("Sounds"));
        Assert.Null(GameObject.Find("Logo"));
    }

    [Fact]
    public void StoreSettings_StoreNameAndEveryIdKeyAndLinkGoToPlayerPrefs()
    {
        Scenes.Logo();
        var settings = Find<GlobalSettingsAndVariables>("GlobalSettings");
        // Set before the first step so that the store chosen here is the one written.
        settings.appstore = AppStores.opera;
        Engine.Run(0.02f);
        Assert.Equal("opera", PlayerPrefs.GetString("appstore"));
        // Every public string field must be copied to a PlayerPrefs key named after the field.
        foreach (var field in typeof(GlobalSettingsAndVariables).GetFields())
            if (field.FieldType == typeof(string))
                Assert.Equal(field.GetValue(settings), PlayerPrefs.GetString(field.Name));
        Assert.Equal(15, PlayerPrefs.GetInt("numberOfTimesNeededToPlayForRateGameToAppear"));
    }

    [Fact]
    public void Rate_OkIWill_PlaysTouch_OpensTheLink_SetsRated_TellsFlurry()
    {
        PlayerPrefs.SetString("appstore", "google");
        PlayerPrefs.SetString("rateGameLink_googlePlay", "market://rate");
        Scenes.Ratings();
        var flurry = new GameObject("FlurryPersistantObject").AddComponent<Flurry>();
        Engine.Run(0.02f);
        // The buttons sit on the row y 0: x -2 is the agreeing one, while the theory below uses x
        // 0, stored as 2, and x 2, stored as 3.
        Click(-2, 0);
        Assert.Contains("Play touch", Lines);
        Assert.Contains("OpenURL market://rate", Lines);
        Assert.Equal(1, PlayerPrefs.GetInt("gameRated"));
        Assert.Equal(new[] { "Ok I will Rate" }, flurry.events);
    }

    [Theory]
    [InlineData(AppStores.google, "googlePlay")]
    [InlineData(AppStores.amazon, "amazon")]
    [InlineData(AppStores.ios, "ios")]
    [InlineData(AppStores.slideme, "slideme")]
    [InlineData(AppStores.opera, "opera")]
    [InlineData(AppStores.samsung, "samsung")]
    [InlineData(AppStores.mobango, "mobango")]
    public void Rate_OkIWill_OpensTheLinkOfTheStoreSetInGlobalSettings(AppStores store, string link)
    {
        Scenes.Logo();
        Find<GlobalSettingsAndVariables>("GlobalSettings").appstore = store;
        Engine.Run(0.02f);
        Engine.Reset();
        Scenes.Ratings();
        Engine.Run(0.02f);
        Click(-2, 0);
        // Exactly one URL opens, the placeholder link for the chosen store; the google store's
        // link name is googlePlay.
        Assert.Single(Lines, line => line.StartsWith("OpenURL"));
        Assert.Contains("OpenURL placeholder_rateGameLink_" + link, Lines);
    }

    [Theory]
    [InlineData(0, 2)]
    [InlineData(2, 3)]
    public void Rate_MayBeLaterOrNoNever_StoresTheAnswer_MainMenu075sLater(float x, int rated)
    {
        Scenes.Ratings();
        Engine.Run(0.02f);
        Click(x, 0);
        Assert.Contains("Play touch", Lines);
        Assert.Equal(rated, PlayerPrefs.GetInt("gameRated"));
        // The main menu is not loaded 0.72 s after the click began but is by 0.82 s.
        Engine.Run(0.7f);
        Assert.DoesNotContain(MainMenu, Lines);
        Engine.Run(0.1f);
        Assert.Contains(MainMenu, Lines);
    }

    [Fact]
    public void Rate_AlreadyRated_GoesToMainMenuAtOnce()
    {
        // A stored answer of 1 skips the prompt.
        PlayerPrefs.SetInt("gameRated", 1);
        Scenes.Ratings();
        Engine.Run(0.02f);
        Assert.Contains(MainMenu, Lines);
    }

    [Fact]
    public void Rate_Escape_GoesToMainMenu()
    {
        Scenes.Ratings();
        Engine.Run(0.02f);
        Input.PressKey(KeyCode.Escape);
        Engine.Run(0.02f);
        Assert.Contains(MainMenu, Lines);
    }

    [Fact]
    public void Rate_ClickOnNothing_DoesNothing()
    {
        Scenes.Ratings();
        Engine.Run(0.02f);
        // The point 5, 5 hits no button: nothing is logged and no answer is stored, even a second
        // later.
        Click(5, 5);
        Engine.Run(1);
        Assert.Empty(Lines);
        Assert.Equal(0, PlayerPrefs.GetInt("gameRated"));
    }
}
