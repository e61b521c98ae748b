/*
 * Runs each menu scene through its buttons and checks where each one leads. It reads back saved
 * PlayerPrefs values, static flags such as AudioListener.volume and Engine.quitRequested, and the
 * scene the Game ends in. Scenes that are normally reached through others are opened directly,
 * with their preconditions passed as key=value saves, so each job runs on its own.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 1–8: the menus, the level select, the pet screens and the shops, run through play.</summary>
public class MenuJobTests
{
    [Fact]
    public void MainMenuSavesTheFirstStartTogglesSoundSharesAndQuits()
    {
        using var game = new Game("MainMenu");
        // A first start writes CurrentLevel 1, TotalGems 2, PetCount 0 and FirstTimer 1. The mute
        // button then flips the volume between 0 and 1.
        Assert.Equal(new[] { 1, 2, 0, 1 }, new[] { Game.Int("CurrentLevel"), Game.Int("TotalGems"), Game.Int("PetCount"), Game.Int("FirstTimer") });
        game.Do("click mute");
        Assert.Equal(0, AudioListener.volume);
        game.Do("click mute");
        Assert.Equal(1, AudioListener.volume);
        // The share panel is found as the parent of its HideButton. The facebook button brings the
        // panel to the origin, and hiding slides it past the left edge of the view within 9 s,
        // after which no object carrying DestroyInfo remains.
        Transform panel = Game.Tagged("HideButton")[0].transform.parent;
        game.Do("click facebook");
        Assert.Equal(new Vector2(0, 0), (Vector2)panel.position);
        game.Do("click HideButton", "wait 9");
        Assert.True(panel.position.x < -Camera.WorldWidth);
        Assert.DoesNotContain(Engine.SceneObjects(), o => o.GetComponent<DestroyInfo>() != null);
        game.Do("click Exit");
        Assert.True(Engine.quitRequested);
    }

    [Theory]
    [InlineData("Play", "ChooseLevelScene")]
    [InlineData("Shop", "UnlockPetsScene")]
    [InlineData("mypets", "mypetsScene")]
    [InlineData("perlShop", "buyPerlsScene")]
    public void MainMenuButtonsLoadTheirScenes(string button, string scene)
    {
        using var game = new Game("MainMenu");
        Assert.Equal(scene, game.Do("click " + button).Scene);
    }

    [Fact]
    public void ChooseALevelUnlockedSoFar()
    {
        // Unlocks follow CurrentLevel, so Level3 opens and Level4 doesn't. With no pets, the
        // choice is saved in WhatLevelToLoad while the scene loaded is Level1, so the chosen level
        // travels in the saved string rather than the scene name.
        using var game = new Game("ChooseLevelScene", "CurrentLevel=3", "PetCount=0");
        Assert.True(Game.Clickable("Level3"));
        Assert.False(Game.Clickable("Level4"));
        game.Do("click Okbutton");
        Assert.Empty(Game.Tagged("Okbutton"));
        game.Do("click Level3");
        Assert.Equal("Level3", PlayerPrefs.GetString("WhatLevelToLoad"));
        Assert.Equal("Level1", game.Scene);
    }

    [Fact]
    public void HowToPlayBringsAPageForwardAndStartsTheChosenLevel()
    {
        using var game = new Game("InfoScene", "WhatLevelToLoad=\"Level1\"");
        game.Do("click page2");
        // Clicking page2 moves it to z -3. startgame then loads the Level1 scene.
        Assert.Equal(-3, Game.Tagged("page2")[0].transform.position.z);
        Assert.Equal("Level1", game.Do("click startgame").Scene);
    }

    [Fact]
    public void PickAPetAndGoToTheLevel()
    {
        using var game = new Game("PetSelectionMenu", "Turtle=0", "maxPetNumber=1", "PetCount=2", "WhatLevelToLoad=\"Level3\"");
        // Picking the turtle moves Turtle from 0 to 1. Buying leaves a pet at 0, and the pet tests
        // start levels with pets at 1. The scene then goes to Level1 even though WhatLevelToLoad
        // names Level3.
        game.Do("click HideButton", "click turtle", "click okTurtleButton", "click Okbutton");
        Assert.Equal(1, Game.Int("Turtle"));
        Assert.Equal("Level1", game.Scene);
    }

    [Fact]
    public void MyPetsMoveAndShowTheirCards()
    {
        using var game = new Game("mypetsScene", "Turtle=0");
        Vector3 start = Game.Tagged("turtle")[0].transform.position;
        // After Okbutton, the turtle must have moved within 3 s. Opening its card and cancelling
        // removes okTurtleButton.
        game.Do("click Okbutton", "wait 3");
        Assert.NotEqual(start, Game.Tagged("turtle")[0].transform.position);
        game.Do("click turtle", "click TurtleCancelButton");
        Assert.Empty(Game.Tagged("okTurtleButton"));
        Assert.Equal("MainMenu", game.Do("click Backtomenubutton").Scene);
    }

    [Fact]
    public void BuyAPetWithPearls()
    {
        using var game = new Game("UnlockPetsScene", "TotalGems=6", "PetCount=0");
        // Six gems less the turtle's price of five leave 1, which the perlShop label shows as
        // "x1". The purchase also raises PetCount to 1 and disables the turtle tile.
        game.Do("click Okbutton", "click turtle", "click TurtleBuyButton");
        Assert.Equal(new[] { 1, 0, 1 }, new[] { Game.Int("TotalGems"), Game.Int("Turtle"), Game.Int("PetCount") });
        Assert.False(Game.Clickable("turtle"));
        Assert.Equal("x1", Game.Tagged("perlShop")[0].GetComponent<GUIText>().text);
        Assert.Equal("UnlockPetsScene2", game.Do("click moreButton").Scene);
    }

    [Theory]
    [InlineData("UnlockPetsScene", "perlShop", "buyPerlsScene")]
    [InlineData("UnlockPetsScene2", "perlShop", "buyPerlsScene")]
    [InlineData("UnlockPetsScene2", "Backtomenubutton", "MainMenu")]
    public void ThePetShopsLeadToThePearlShopAndTheMenu(string shop, string button, string scene)
    {
        using var game = new Game(shop, "InfoPanelShop=\"\"");
        Assert.Equal(scene, game.Do("click " + button).Scene);
    }

    [Fact]
    public void PetShopPageTwoSellsTheHeadStartAndGoesBack()
    {
        using var game = new Game("UnlockPetsScene2", "TotalGems=2");
        // Two gems buy the head start, which sets Headstart to 1.
        game.Do("click headstart", "click headstartBuyButton");
        Assert.Equal(1, Game.Int("Headstart"));
        Assert.Equal("UnlockPetsScene", game.Do("click backButton").Scene);
    }

    [Fact]
    public void PearlShopGoesBackToTheMenu()
    {
        using var game = new Game("buyPerlsScene");
        Assert.Equal("MainMenu", game.Do("click backButton").Scene);
    }
}
