/*
 * Pins down the rules behind the menu screens: which level buttons open, how many pets each level
 * allows, how the pet picker stops at its cap, and what each shop item costs and needs first.
 * Purchases are tried twice, with one gem too few and with exactly enough, so both the price and
 * the refusal are fixed. Prerequisites are checked the same way, with and without the earlier
 * item's saved key.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the menu jobs rest on: level unlocks and pet caps, the pet picker's gates, the shops' prices and prerequisites.</summary>
public class MenuRuleTests
{
    [Fact]
    public void LevelsUpToTheSavedLevelAreUnlockedAndTheWeaponPanelShowsFromLevelSeven()
    {
        using var game = new Game("ChooseLevelScene", "CurrentLevel=7", "InfoPanelLevelSelect=\"\"");
        // Clickability of Level1 to Level19 must match n <= 7 exactly, so Level7 is open and
        // Level8 is shut. No Okbutton is shown, but Okbutton2 is there to click at this level.
        Assert.Equal(Enumerable.Range(1, 19).Select(n => n <= 7), Enumerable.Range(1, 19).Select(n => Game.Clickable("Level" + n)));
        Assert.Empty(Game.Tagged("Okbutton"));
        game.Do("click Okbutton2", "click Level5");
        Assert.Equal("Level1", game.Scene);
        Assert.Equal("Level5", PlayerPrefs.GetString("WhatLevelToLoad"));
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(3, 2)]
    [InlineData(8, 3)]
    [InlineData(10, 4)]
    [InlineData(13, 5)]
    [InlineData(14, 6)]
    [InlineData(17, 7)]
    [InlineData(19, 9)]
    public void WithPetsALevelGoesThroughThePetPickerWithItsCap(int level, int cap)
    {
        using var game = new Game("ChooseLevelScene", "CurrentLevel=19", "PetCount=2", "InfoPanelLevelSelect=\"\"", "InfoPanelWeapon=\"\"");
        // With two pets owned and all nineteen levels open, every level leads to the pet picker
        // and saves its own cap in maxPetNumber. For example, Level10 allows 4 pets and Level19
        // allows 9.
        game.Do("click Level" + level);
        Assert.Equal(cap, Game.Int("maxPetNumber"));
        Assert.Equal("PetSelectionMenu", game.Scene);
    }

    [Fact]
    public void WithoutPetsTheFirstLevelStartsWithHowToPlay()
    {
        using var game = new Game("ChooseLevelScene", "CurrentLevel=1");
        Assert.Equal("InfoScene", game.Do("click Level1").Scene);
        Assert.Equal("Level1", PlayerPrefs.GetString("WhatLevelToLoad"));
    }

    [Fact]
    public void LevelSelectBackGoesToTheMenu()
    {
        using var game = new Game("ChooseLevelScene", "CurrentLevel=1");
        Assert.Equal("MainMenu", game.Do("click Backtomenubutton").Scene);
    }

    [Theory]
    [InlineData(3, 1)]
    [InlineData(1, 2)]
    public void ThePetCapIsTheSmallerOfTheLevelsCapAndThePetsOwned(int levelCap, int owned)
    {
        using var game = new Game("PetSelectionMenu", "InfoPanelPickPets=\"\"", "Turtle=0", "Goldfish=0", "maxPetNumber=" + levelCap, "PetCount=" + owned, "WhatLevelToLoad=\"Level1\"");
        // Both rows leave one slot: a cap of 3 with one pet owned, or a cap of 1 with two owned.
        // Okbutton is off until a pet is picked. The goldfish card is opened, cancelled and
        // reopened before it is confirmed, and after that the turtle's confirm button never
        // appears because the single slot is taken.
        Assert.False(Game.Clickable("Okbutton"));
        game.Do("click goldfish", "click GoldFishCancelButton", "click goldfish", "click okGoldButton", "click turtle");
        Assert.Equal(new[] { 1, 0 }, new[] { Game.Int("Goldfish"), Game.Int("Turtle") });
        Assert.Empty(Game.Tagged("okTurtleButton"));
        Assert.Equal("InfoScene", game.Do("click Okbutton").Scene);
    }

    [Fact]
    public void PetPickerBackGoesToTheLevelSelect()
    {
        using var game = new Game("PetSelectionMenu", "InfoPanelPickPets=\"\"");
        Assert.Equal("ChooseLevelScene", game.Do("click Backtomenubutton").Scene);
    }

    [Theory]
    [InlineData("turtle", "Turtle", 5)]
    [InlineData("motherfish", "MotherFish", 6)]
    [InlineData("goldfish", "GoldFish", 1)]
    [InlineData("angel", "AngelFish", 3)]
    [InlineData("seahorse", "Seahorse", 3)]
    [InlineData("crab", "Crab", 2)]
    [InlineData("Piraya", "Piraya", 2)]
    [InlineData("UpgradeFoodButton", "Foodupg", 1)]
    [InlineData("UpgradeWepButton", "Wepupg", 3)]
    [InlineData("boat", "Boat", 2)]
    public void AShopItemCostsItsPriceAndIsRefusedForLess(string tile, string dialog, int price)
    {
        using var poor = new Game("UnlockPetsScene", "InfoPanelShop=\"\"", "TotalGems=" + (price - 1));
        // With one gem short, the gems stay, the last sound is errorBuy, and the tile stays
        // clickable. For example, the turtle is refused at 4 gems and bought at 5. The buy
        // button's name is built from the dialog column plus "BuyButton", so that column must
        // match the scene's names exactly.
        poor.Do("click " + tile, "click " + dialog + "BuyButton");
        Assert.Equal(price - 1, Game.Int("TotalGems"));
        Assert.Equal("errorBuy", Engine.sounds.Last());
        Assert.True(Game.Clickable(tile));
        using var rich = new Game("UnlockPetsScene", "InfoPanelShop=\"\"", "TotalGems=" + price);
        // A second Game with exactly the price spends the gems down to 0 and disables the tile.
        rich.Do("click " + tile, "click " + dialog + "BuyButton");
        Assert.Equal(0, Game.Int("TotalGems"));
        Assert.False(Game.Clickable(tile));
    }

    [Fact]
    public void AnOwnedItemIsShownOwnedAndCannotBeBoughtAgain()
    {
        using var game = new Game("UnlockPetsScene", "InfoPanelShop=\"\"", "TotalGems=9", "Weplvl2=0");
        // With Weplvl2 already saved, the weapon upgrade tile is not clickable and shows
        // weplvl2OwndSprite. This holds even with 9 gems, more than its price of 3.
        Assert.False(Game.Clickable("UpgradeWepButton"));
        Assert.Equal("weplvl2OwndSprite", Game.Tagged("UpgradeWepButton")[0].GetComponentInChildren<SpriteRenderer>().sprite.name);
        game.Do("click Backtomenubutton");
        Assert.Equal("MainMenu", game.Scene);
    }

    [Theory]
    [InlineData("fatherfish", "FatherfishBuyButton", "Motherfish", "Fatherfish", 7)]
    [InlineData("diamondfish", "DiamondfishBuyButton", "Goldfish", "Diamondfish", 3)]
    [InlineData("armorturtle", "ArmorturtleBuyButton", "Turtle", "ArmorTurtle", 6)]
    [InlineData("twinhorses", "TwinhorsesBuyButton", "Seahorse", "Twinhorses", 4)]
    [InlineData("twincrab", "twincrabBuyButton", "Crab", "Twincrabs", 3)]
    [InlineData("boat2", "Boat2BuyButton", "Boat", "BoatLvl2", 3)]
    [InlineData("boat3", "Boat3BuyButton", "BoatLvl2", "BoatLvl3", 3)]
    [InlineData("Upgradefoodbutton2", "FoodupgBuyButton2", "Foodlvl2", "Foodlvl3", 3)]
    public void ASecondPageItemNeedsItsFirstStep(string tile, string buyButton, string needs, string key, int price)
    {
        using var without = new Game("UnlockPetsScene2", "TotalGems=" + price);
        // Without the needed key, the buy neither writes the item's key nor takes gems. With the
        // needed key saved as 0, the item's key appears and the full price is spent. The steps
        // chain: boat2 writes BoatLvl2, which boat3 needs, and Foodlvl3 needs Foodlvl2.
        without.Do("click " + tile, "click " + buyButton);
        Assert.False(PlayerPrefs.HasKey(key));
        Assert.Equal(price, Game.Int("TotalGems"));
        using var with = new Game("UnlockPetsScene2", "TotalGems=" + price, needs + "=0");
        with.Do("click " + tile, "click " + buyButton);
        Assert.True(PlayerPrefs.HasKey(key));
        Assert.Equal(0, Game.Int("TotalGems"));
    }
}
