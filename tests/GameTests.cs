/*
 * Runs the game's panel flow end to end through xUnit: main menu, popups, character and colour
 * choice, pressing, chalk marking, cutting, sewing, dress-up, and unlocking by rewarded video.
 * Every test begins from a freshly loaded scene, acts through the few helpers below, and checks
 * the navigation state and the panels' public fields. The tests also set fields on the
 * GameManager, InAppPurchases and AdvertisementManager singletons directly, either to arrange a
 * case or to read its outcome. Side effects such as analytics, ads, sounds and opened URLs are
 * checked as text written to the console.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

// The engine's stand-in keeps its scene in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the player does: the scene loaded and its first frame run. A tap calls the
/// panel's public method, then runs a frame.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Holds all console text from the constructor onward. Assertions search the whole text, so a
    /// Contains check passes if the message appeared at any point in the test.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every one. The console is
    /// redirected before the scene loads, so messages from loading and the first frame are
    /// captured, such as the main menu's analytics line.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(output);
        Scene.Load();
        Engine.Frame();
    }

    private static GameState State
    {
        get { return GameNavigationController.Instance.currentState; }
    }

    /// <summary>
    /// Returns component T from the panel on top of the navigation stack. Tests use it both to
    /// reach the panel and to check what kind of panel is on top.
    /// </summary>
    private static T Top<T>()
    {
        return GameNavigationController.Instance.currentPanel.GetComponent<T>();
    }

    /// <summary>
    /// The frame runs after the action so effects the game applies on the next frame are visible to
    /// the assertions.
    /// </summary>
    private static void Tap(Action tap)
    {
        tap();
        Engine.Frame();
    }

    /// <summary>
    /// Returns dynamic so one theory can reach fields like colorsList or nextButton on panels of
    /// different types. Assigning the result to a typed local, as in RateScript rate = Open(...),
    /// converts it at run time.
    /// </summary>
    private static dynamic Open(GameState state)
    {
        Tap(() => GameNavigationController.Instance.PushPanel(state));
        return Top<BasePanel>();
    }

    /// <summary>
    /// Tests treat child 0 of a character or dress-up item, and child 1 of a colour swatch, as its
    /// lock marker.
    /// </summary>
    private static bool Shown(GameObject go, int child)
    {
        return go.transform.GetChild(child).gameObject.activeSelf;
    }

    [Fact]
    public void StartShowsTheMainMenuAndLogsIt()
    {
        Assert.Equal(GameState.MainMenuPanel, State);
        Assert.NotNull(Top<MainMenuPanel>());
        Assert.Contains("analytics: screen MainMenuScreen", output.ToString());
    }

    /// <summary>
    /// The first tap must bring the volume to 0 and the second back to 1, so the scene is expected
    /// to start unmuted.
    /// </summary>
    [Fact]
    public void SoundButtonMutesThenUnmutes()
    {
        var menu = Top<MainMenuPanel>();

        Tap(menu.SoundOnBtnCallBack);
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(menu.musicOff.activeSelf);
        Assert.False(menu.musicOn.activeSelf);

        Tap(menu.SoundOnBtnCallBack);
        Assert.Equal(1f, AudioListener.volume);
        Assert.False(menu.musicOff.activeSelf);
        Assert.True(menu.musicOn.activeSelf);
    }

    /// <summary>
    /// Characters 0, 2 and 3 are visible with their lock child hidden; character 1 shows its lock.
    /// </summary>
    [Fact]
    public void PlayShowsTheOpenCharactersAndKeepsAmberLocked()
    {
        Tap(Top<MainMenuPanel>().OnPlayButtonClicked);

        Assert.Equal(GameState.SelectionScene, State);
        var selection = Top<SelectionScreenPanel>();

        foreach (int open in new[] { 0, 2, 3 })
        {
            Assert.True(selection.characters[open].activeSelf);
            Assert.False(Shown(selection.characters[open], 0));
        }

        Assert.True(Shown(selection.characters[1], 0));
    }

    /// <summary>
    /// Each popup goes over the menu and its close button pops back to it. The reference check
    /// shows the same MainMenuPanel is still underneath, not a rebuilt one. Top&lt;BasePanel&gt;
    /// works for every popup because they share OnCloseButtonClicked.
    /// </summary>
    [Fact]
    public void MainMenuPopupsOpenAndCloseOverIt()
    {
        var menu = Top<MainMenuPanel>();
        var popups = new (Action open, GameState state)[]
        {
            (menu.DailyBonusButtonClicked, GameState.DailyBonusPopUp),
            (menu.OnStoreButtonClicked, GameState.Store),
            (menu.OnPrivacyPolicyClicked, GameState.PrivacyPolicyPanel),
            (menu.OnFeedbackButtonClicked, GameState.RateUsPopUp)
        };

        foreach (var popup in popups)
        {
            Tap(popup.open);
            Assert.Equal(popup.state, State);

            Tap(Top<BasePanel>().OnCloseButtonClicked);
            Assert.Equal(GameState.MainMenuPanel, State);
            Assert.True(Top<MainMenuPanel>() == menu);
        }
    }

    /// <summary>
    /// Tapping star child 2, the third star, fills stars 0 to 2 and empties the rest. A rating of
    /// three sends the player to the store URL, while child 1 (two stars) opens a mail URL instead.
    /// </summary>
    [Fact]
    public void RatePopupFillsStarsAndSendsLowRatingsByMailAndHighOnesToTheStore()
    {
        RateScript rate = Open(GameState.RateUsPopUp);
        Tap(() => rate.btnStarClicked(rate.starsRoot.transform.GetChild(2).gameObject));

        var textures = rate.starsRoot.transform.Cast<Transform>().Select(star => star.GetComponent<UITexture>().mainTexture).ToList();
        Assert.All(textures.Take(3), texture => Assert.Same(rate.fullStar, texture));
        Assert.All(textures.Skip(3), texture => Assert.Same(rate.emptyStar, texture));

        Tap(rate.btnRate);
        Assert.Equal(GameState.MainMenuPanel, State);
        Assert.Contains("open url: market://details?id=" + Constants.GAME_BUNDLE_ID, output.ToString());

        rate = Open(GameState.RateUsPopUp);
        Tap(() => rate.btnStarClicked(rate.starsRoot.transform.GetChild(1).gameObject));
        Tap(rate.btnRate);
        Assert.Contains("open url: mailto:contact@studio.example?subject=Deficiencies%20in%20Example%20Sewing%20Game"
            + "&body=Hello!%20Following%20is%20what%20I%20think%20can%20improve%20the%20game%20Example%20Sewing%20Game%0A\n", output.ToString());

        rate = Open(GameState.RateUsPopUp);
        // Splitting on "open url" gives one more piece than the number of URLs logged, so equal
        // counts before and after show that btnNotNow opened none.
        int urls = output.ToString().Split("open url").Length;
        Tap(rate.btnNotNow);
        Assert.Equal(GameState.MainMenuPanel, State);
        Assert.Equal(urls, output.ToString().Split("open url").Length);
    }

    /// <summary>
    /// The tapped object's name carries the character index. Name "1" maps to key "Character1",
    /// which is locked, so the video popup is filled with that item. Name "2" is open and is stored
    /// as the selected index.
    /// </summary>
    [Fact]
    public void CharacterSelectionStoresAnOpenCharacterAndOffersALockedOne()
    {
        Tap(Top<MainMenuPanel>().OnPlayButtonClicked);
        var selection = Top<SelectionScreenPanel>();

        Tap(() => selection.OnCharacterClicked(new GameObject("1")));
        Assert.Equal(GameState.WatchVideoPopUp, State);
        Assert.Same(GameManager.Instance.charactersDictionary["Character1"], InAppPurchases.Instance.itemToUnlock);
        Assert.Equal("Amber", InAppPurchases.Instance.itemToUnlockText);
        Assert.Equal("Characters/1", InAppPurchases.Instance.itemToUnlockTexture.name);

        Tap(Top<BasePanel>().OnCloseButtonClicked);
        Tap(() => selection.OnCharacterClicked(new GameObject("2")));
        Assert.Equal(2, GameManager.Instance.selectedCharacetrIndex);
        Assert.Equal(GameState.ShirtSelectionPanel, State);
    }

    /// <summary>
    /// Runs once for shirts and once for trousers. selected reads whichever GameManager colour
    /// field matches the panel.
    /// </summary>
    [Theory]
    [InlineData(GameState.ShirtSelectionPanel, GameState.ShirtPressingPanel)]
    [InlineData(GameState.TrouserSelectionPanel, GameState.TrouserPressingPanel)]
    public void ColourSelectionChoosesAnOpenColourAndOffersALockedOne(GameState state, GameState next)
    {
        var panel = Open(state);
        Func<Color> selected = () => state == GameState.ShirtSelectionPanel
            ? GameManager.Instance.selectedShirtColor : GameManager.Instance.selectedTrouserColor;
        // Swatch 3 starts unlocked and swatch 4 locked.
        Assert.False(Shown(panel.colorsList[3], 1));
        Assert.True(Shown(panel.colorsList[4], 1));

        Tap(() => panel.OnClothClicked(panel.colorsList[2]));
        Assert.Equal(panel.clothColorsArray[2], selected());
        // Exactly one of the first ten ticks, the one at index 2, may be active after the tap.
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 10).Where(i => panel.selectedClothTick[i].activeSelf));
        Assert.Equal(panel.clothColorsArray[2], panel.clothColorTween.to);
        Assert.True(panel.nextButton.activeSelf);

        // A locked colour opens the popup and keeps the earlier choice: the selection stays at
        // index 2 and no tick appears at 4.
        Tap(() => panel.OnClothClicked(panel.colorsList[4]));
        Assert.Equal(GameState.WatchVideoPopUp, State);
        Assert.Equal("Cloth Color", InAppPurchases.Instance.itemToUnlockText);
        Assert.Equal(panel.clothColorsArray[2], selected());
        Assert.False(panel.selectedClothTick[4].activeSelf);

        Tap(Top<BasePanel>().OnCloseButtonClicked);
        Tap(() => panel.OnNextButtonPressed());
        Assert.Equal(next, State);
    }

    /// <summary>
    /// The pressing panel takes its cloth colour from GameManager when it opens, so both colours
    /// are set before Open: red for the shirt case, blue for the trouser case.
    /// </summary>
    [Theory]
    [InlineData(GameState.ShirtPressingPanel, GameState.ShirtChalkMarkingPanel)]
    [InlineData(GameState.TrouserPressingPanel, GameState.TrouserChalkMarkingPanel)]
    public void PressingColoursThePressedCloth(GameState state, GameState next)
    {
        GameManager.Instance.selectedShirtColor = new Color(1f, 0f, 0f);
        GameManager.Instance.selectedTrouserColor = new Color(0f, 0f, 1f);

        var panel = Open(state);
        Assert.Equal(state == GameState.ShirtPressingPanel ? new Color(1f, 0f, 0f) : new Color(0f, 0f, 1f), panel.clothPressed.color);

        Tap(() => panel.OnNextButtonClicked());
        Assert.Equal(next, State);
    }

    [Theory]
    [InlineData(GameState.ShirtChalkMarkingPanel, GameState.ShirtCuttingPanel)]
    [InlineData(GameState.TrouserChalkMarkingPanel, GameState.TrouserCuttingPanel)]
    public void ChalkMarkingEndsOnlyWhenTheBarIsFull(GameState state, GameState next)
    {
        // The chalk is activated by hand so its collider can be checked. ChalkMarkingProgress is
        // driven by the static UIProgressBar.current, set here before each call.
        var panel = Open(state);
        GameObject chalk = panel.chalk;
        chalk.SetActive(true);

        // At 0.9 the marking is unfinished: the next button stays hidden and the chalk stays
        // clickable.
        UIProgressBar.current = new UIProgressBar { value = 0.9f };
        Tap(() => panel.ChalkMarkingProgress());
        Assert.False(panel.nextButton.activeSelf);
        Assert.True(chalk.GetComponent<Collider>().enabled);

        // Only a full bar finishes it: next appears, the collider turns off and particles are
        // logged. After one second of engine time the chalk sits at (1500, 1500, 0).
        UIProgressBar.current.value = 1f;
        Tap(() => panel.ChalkMarkingProgress());
        Assert.True(panel.nextButton.activeSelf);
        Assert.False(chalk.GetComponent<Collider>().enabled);
        Assert.Contains("particles:", output.ToString());
        Engine.Run(1f);
        Assert.Equal(new Vector3(1500, 1500, 0), chalk.transform.position);

        Tap(() => panel.OnNextButtonClicked());
        Assert.Equal(next, State);
    }

    [Theory]
    [InlineData(GameState.ShirtCuttingPanel, GameState.ShirtSewingPanel)]
    [InlineData(GameState.TrouserCuttingPanel, GameState.TrouserSewingPanel)]
    public void CuttingHidesEachCornersChalkLineThenOffersNext(GameState state, GameState next)
    {
        // The lines and tween callbacks share corner order: top-left, top-right, bottom-left,
        // bottom-right.
        var panel = Open(state);
        GameObject[] lines = { panel.topLeftChalkImage, panel.topRightChalkImage, panel.bottomLeftChalkImage, panel.bottomRightChalkImage };
        Action[] tweenEnds = { () => panel.TopLeftClothTweenFinished(), () => panel.TopRightClothTweenFinished(),
            () => panel.BottomLeftClothTweenFinished(), () => panel.BottomRightClothTweenFinished() };
        Array.ForEach(lines, line => line.SetActive(true));
        panel.scissor.SetActive(true);

        for (int corner = 0; corner < 4; corner++)
        {
            Tap(tweenEnds[corner]);
            // After corner k, only lines k+1 to 3 stay active. For example, k = 0 expects 1, 2, 3,
            // and k = 3 expects Range(4, 0), which is empty.
            Assert.Equal(Enumerable.Range(corner + 1, 3 - corner), Enumerable.Range(0, 4).Where(i => lines[i].activeSelf));
        }

        Tap(() => panel.CuttingComplete());
        Assert.False(panel.scissor.activeSelf);
        Assert.True(panel.nextButton.activeSelf);

        Tap(() => panel.OnNextButtonClicked());
        Assert.Equal(next, State);
    }

    /// <summary>
    /// The shirt sewing leads to trouser selection, and the trouser sewing leads to dress-up.
    /// </summary>
    [Theory]
    [InlineData(GameState.ShirtSewingPanel, GameState.TrouserSelectionPanel)]
    [InlineData(GameState.TrouserSewingPanel, GameState.DressupScreenPanel)]
    public void SewingRunsTheMachineForEighteenSeconds(GameState state, GameState next)
    {
        var panel = Open(state);
        GameObject machineButton = panel.machineButton;
        // The machine collider is turned off first, so the check below shows that choosing a
        // thread is what enables it.
        machineButton.GetComponent<Collider>().enabled = false;
        panel.threadsGrid.SetActive(true);

        Tap(() => panel.OnThreadClicked(panel.colorsList[1]));
        Assert.Equal(panel.clothColorsArray[1], panel.threadTexture.color);
        Assert.True(panel.selectedThreadTick[1].activeSelf);
        Assert.True(machineButton.GetComponent<Collider>().enabled);

        // Starting the machine hides the thread grid, locks the machine button and starts the
        // looping machine sound.
        Tap(() => panel.OnMachineButtonClicked());
        Assert.False(panel.threadsGrid.activeSelf);
        Assert.False(machineButton.GetComponent<Collider>().enabled);
        Assert.Contains("play sound: Sounds/Machine (looping)", output.ToString());

        // At 17.5 seconds the sewing is still running; half a second later, at 18, next appears
        // and the sound stops.
        Engine.Run(17.5f);
        Assert.False(panel.nextButton.activeSelf);
        Engine.Run(0.5f);
        Assert.True(panel.nextButton.activeSelf);
        Assert.Contains("stop sound: Sounds/Machine", output.ToString());

        Tap(() => panel.OnNextButtonClicked());
        Assert.Equal(next, State);
    }

    [Fact]
    public void DressupStartDressesABoyOrAGirl()
    {
        // Index 2 dresses a boy: boy pants shown, boy sprites on the pants and outfits tabs.
        // lockCharacter is shown while Character1 is still locked.
        GameManager.Instance.selectedCharacetrIndex = 2;
        DressupScreenPanel boy = Open(GameState.DressupScreenPanel);
        Assert.Equal("Characters/2", boy.characterTexture.mainTexture.name);
        Assert.True(boy.boyPantTexture.gameObject.activeSelf);
        Assert.False(boy.girlPantTexture.gameObject.activeSelf);
        Assert.Equal("BoyPant0", boy.pantsButtonSprite.transform.GetChild(0).GetComponent<UISprite>().spriteName);
        Assert.Equal("outfitsBoy", boy.outfitsButtonSprite.transform.GetChild(0).GetComponent<UISprite>().spriteName);
        Assert.True(boy.lockCharacter.activeSelf);

        // The first dress-up panel is popped so the second Open builds a new one for index 3, a
        // girl. Unlocking Character1 beforehand makes lockCharacter hidden.
        Tap(GameNavigationController.Instance.PopMenu);
        GameManager.Instance.selectedCharacetrIndex = 3;
        GameManager.Instance.charactersDictionary["Character1"].isLocked = false;
        DressupScreenPanel girl = Open(GameState.DressupScreenPanel);
        Assert.False(girl.boyPantTexture.gameObject.activeSelf);
        Assert.True(girl.girlPantTexture.gameObject.activeSelf);
        Assert.Null(girl.pantsButtonSprite.transform.GetChild(0).GetComponent<UISprite>().spriteName);
        Assert.False(girl.lockCharacter.activeSelf);
    }

    [Fact]
    public void DressupItemsDressTheCharacter()
    {
        DressupScreenPanel panel = Open(GameState.DressupScreenPanel);
        UITexture[] pieces = { panel.shirtTexture, panel.boyPantTexture, panel.girlPantTexture, panel.shoesTexture,
            panel.hatsTexture, panel.dressTexture, panel.outfitTextureBoy, panel.outfitTextureGirl };
        // Each row holds the item tap, its grid, the texture it fills, the texture folder, and the
        // indexes into pieces expected active afterwards. Rows run in order on one panel, so each
        // expectation holds given the rows before it.
        var items = new (Action<GameObject> tap, GameObject grid, UITexture piece, string folder, int[] shown)[]
        {
            (panel.OnShirtItemClicked, panel.shirtGrid, panel.shirtTexture, "Shirts", new[] { 0, 1, 2, 3, 4 }),
            (panel.OnBoyPantItemClicked, panel.pantsGridBoy, panel.boyPantTexture, "BoyPants", new[] { 0, 1, 2, 3, 4 }),
            (panel.OnGirlPantItemClicked, panel.pantsGridGirl, panel.girlPantTexture, "GirlPants", new[] { 0, 1, 2, 3, 4 }),
            (panel.OnDressesItemClicked, panel.dressesGrid, panel.dressTexture, "Dresses", new[] { 3, 4, 5 }),
            (panel.OnShoeItemClicked, panel.shoesGrid, panel.shoesTexture, "Shoes", new[] { 3, 4, 5 }),
            (panel.OnHatsItemClicked, panel.hatsGrid, panel.hatsTexture, "Hats", new[] { 3, 4, 5 }),
            (panel.OnBoyOutfitItemClicked, panel.outfitsGridBoy, panel.outfitTextureBoy, "BoyOutfit", new[] { 6 }),
            (panel.OnGirlOutfitItemClicked, panel.outfitsGridGirl, panel.outfitTextureGirl, "GirlOutfit", new[] { 7 })
        };

        foreach (var item in items)
        {
            // Grid child 2 loads texture 3 from the folder, and child 4 below loads texture 5, so
            // texture numbers are child index plus one.
            Tap(() => item.tap(item.grid.transform.GetChild(2).gameObject));
            Assert.Equal(item.folder + "/3", item.piece.mainTexture.name);
            Assert.Equal(item.shown, Enumerable.Range(0, pieces.Length).Where(i => pieces[i].gameObject.activeSelf));
            Assert.True(panel.nextButton.activeSelf);

            // Child 4 is locked. It opens the video popup with that item, and closing the popup
            // leaves the previously worn piece on.
            Tap(() => item.tap(item.grid.transform.GetChild(4).gameObject));
            Assert.Equal(GameState.WatchVideoPopUp, State);
            Assert.Equal(item.folder + "/5", InAppPurchases.Instance.itemToUnlockTexture.name);
            Tap(Top<BasePanel>().OnCloseButtonClicked);
            Assert.Equal(item.folder + "/3", item.piece.mainTexture.name);
        }

        // Removing the hat and shoes clears their textures and hides them.
        Tap(() => panel.OnShoeItemClicked(panel.shoesGrid.transform.GetChild(2).gameObject));
        Tap(panel.OnRemoveHatButtonClicked);
        Tap(panel.OnRemoveShoesButtonClicked);
        Assert.All(new[] { panel.hatsTexture, panel.shoesTexture }, piece =>
        {
            Assert.Null(piece.mainTexture);
            Assert.False(piece.gameObject.activeSelf);
        });
    }

    [Fact]
    public void DressupTabsShowTheirOwnGridAlone()
    {
        DressupScreenPanel panel = Open(GameState.DressupScreenPanel);
        // Tabs are checked against all eight views but only six buttons; the pants and outfits
        // buttons serve both the boy and girl views.
        GameObject[] views = { panel.shirtScrollView, panel.pantsScrollViewBoy, panel.pantsScrollViewGirl, panel.shoesScrollView,
            panel.hatsScrollView, panel.dressesScrollView, panel.outfitsScrollViewBoy, panel.outfitsScrollViewGirl };
        UISprite[] buttons = { panel.shirtsButtonSprite, panel.pantsButtonSprite, panel.shoesButtonSprite,
            panel.hatsButtonSprite, panel.dressesButtonSprite, panel.outfitsButtonSprite };
        var tabs = new (Action tap, int view, int button)[]
        {
            (panel.OnShirtButtonClicked, 0, 0), (panel.OnPantButtonClicked, 1, 1), (panel.OnShoesButtonClicked, 3, 2),
            (panel.OnHatsButtonClicked, 4, 3), (panel.OnDressesButtonClicked, 5, 4), (panel.OnOutfitsButtonClicked, 6, 5)
        };

        // Each tab must leave exactly one view active and exactly one button green. With the
        // character index as the scene sets it, the boy views are expected.
        foreach (var tab in tabs)
        {
            Tap(tab.tap);
            Assert.Equal(new[] { tab.view }, Enumerable.Range(0, views.Length).Where(i => views[i].activeSelf));
            Assert.Equal(new[] { tab.button }, Enumerable.Range(0, buttons.Length).Where(i => buttons[i].spriteName == "buttongreen"));
        }

        // Index 1 switches the pants and outfits tabs to the girl views.
        GameManager.Instance.selectedCharacetrIndex = 1;
        Tap(panel.OnPantButtonClicked);
        Assert.True(panel.pantsScrollViewGirl.activeSelf);
        Tap(panel.OnOutfitsButtonClicked);
        Assert.True(panel.outfitsScrollViewGirl.activeSelf);
    }

    [Fact]
    public void DressupFinishCelebratesSharesAndLeadsHomeOrToTheNextCharacter()
    {
        // Play is tapped first so the selection screen lies beneath dress-up, which is where the
        // next-character button returns to.
        Tap(Top<MainMenuPanel>().OnPlayButtonClicked);
        DressupScreenPanel panel = Open(GameState.DressupScreenPanel);
        panel.objectsToOff[0].SetActive(true);
        panel.nextButton.SetActive(true);

        // Finishing hides the working objects and next button, shows the final screen with
        // particles, logs the screen, shows a game-over interstitial and marks the first session
        // as played.
        Tap(panel.OnNextButtonClicked);
        Assert.False(panel.objectsToOff[0].activeSelf);
        Assert.False(panel.nextButton.activeSelf);
        Assert.True(panel.finalScreenPanel.activeSelf);
        Assert.True(panel.celebrationParticles.activeSelf);
        Assert.Contains("analytics: screen FinalScreen", output.ToString());
        Assert.Contains("ad: interstitial GAMEOVER", output.ToString());
        Assert.True(AdvertisementManager.Instance.firstSessionPlayed);

        Tap(panel.OnShareButtonClicked);
        Assert.Contains("share: Hi, Check out and play my", output.ToString());

        Tap(panel.OnNextCharacterButtonClicked);
        Assert.Equal(GameState.SelectionScene, State);

        panel = Open(GameState.DressupScreenPanel);
        // Home leads back to the main menu and hides the banner.
        Tap(panel.OnHomeButtonClicked);
        Assert.Equal(GameState.MainMenuPanel, State);
        Assert.Contains("ad: banner hidden", output.ToString());
    }

    [Fact]
    public void WatchVideoPopUpShowsTheLockedItemAndUnlocksNothingWithoutAVideo()
    {
        Tap(Top<MainMenuPanel>().OnPlayButtonClicked);
        Tap(() => Top<SelectionScreenPanel>().OnCharacterClicked(new GameObject("1")));
        var popup = Top<WatchVideoPopUp>();
        Assert.Equal("Amber", popup.itemLabel.text);
        Assert.Equal("Characters/1", popup.itemTexture.mainTexture.name);

        // With no video available nothing unlocks and the popup stays open. Only closing it
        // returns to the selection screen.
        Tap(popup.OnWatchVideoButtonClicked);
        Assert.True(GameManager.Instance.charactersDictionary["Character1"].isLocked);
        Assert.Equal(GameState.WatchVideoPopUp, State);
        Assert.Contains("ad: no rewarded video available", output.ToString());

        Tap(popup.OnCloseButtonClicked);
        Assert.Equal(GameState.SelectionScene, State);
    }

    [Fact]
    public void WatchedVideoUnlocksTheItemAndThePanelBeneathShowsIt()
    {
        // With testVideoWatched set, watching the video counts as done.
        AdvertisementManager.Instance.testVideoWatched = true;

        ShirtSelectionPanel colours = Open(GameState.ShirtSelectionPanel);
        Tap(() => colours.OnClothClicked(colours.colorsList[4]));
        Tap(Top<WatchVideoPopUp>().OnWatchVideoButtonClicked);
        // Shirt colour swatch 4 unlocks key "5" in ShirtSelectionDictionary. The colour panel
        // beneath updates its lock marker once the popup closes.
        Assert.False(GameManager.Instance.ShirtSelectionDictionary["5"].isLocked);
        Assert.Equal(GameState.ShirtSelectionPanel, State);
        Assert.False(Shown(colours.colorsList[4], 1));

        DressupScreenPanel dressup = Open(GameState.DressupScreenPanel);
        var shirt = dressup.shirtGrid.transform.GetChild(4).gameObject;
        Tap(() => dressup.OnShirtItemClicked(shirt));
        Tap(Top<WatchVideoPopUp>().OnWatchVideoButtonClicked);
        // Dress-up shirts use their own dictionary, shirtsDictionary. Child 4 maps to key "5"
        // there too, and its lock child hides.
        Assert.False(GameManager.Instance.shirtsDictionary["5"].isLocked);
        Assert.Equal(GameState.DressupScreenPanel, State);
        Assert.False(Shown(shirt, 0));
    }
}
