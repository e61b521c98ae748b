/*
 * Plays Level1 through the Game harness to pin down the numbers behind the level scripts. It
 * covers hunger stages and death, growth from food, the coin each fish level drops and what each
 * coin pays, the clam's costs and pearl, the pearl's gem reward and unlock, and the victory and
 * pause menus. Each test builds its own Game in a using block, chains text commands through Do,
 * and reads back static state such as GoldScore.playersGold or saved ints. Gold is checked as 300
 * plus a change, since 300 is what the restart test shows a fresh level holds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the level jobs rest on: hunger, growth and coins, the clam's prices, rewards, losing and leaving.</summary>
public class LevelRuleTests
{
    /// <summary>
    /// Buys one starter fish and returns it. Single throws unless exactly one fish exists
    /// afterwards, so this only suits a tank that starts empty.
    /// </summary>
    static RandomFishMovement BuyFish(Game game)
    {
        game.Do("click SpawnNoobFishButton");
        return Game.Fish().Single();
    }

    [Fact]
    public void AFishGetsHungryThenStarvingThenDies()
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1));
        RandomFishMovement fish = BuyFish(game);
        Animator look = fish.GetComponentInChildren<Animator>();
        // The timeline runs as follows: at 4 s the fish is not hungry, and at 8 s it is hungry
        // with Hungerstate 0. At 14 s Hungerstate is 1, and by 25 s the fish is destroyed, which
        // Unity's bool conversion reports as false, leaving one deadfish1 body.
        game.Do("wait 4");
        Assert.False(fish.hungry);
        game.Do("wait 4");
        Assert.True(fish.hungry);
        Assert.Equal(0, look.GetInteger("Hungerstate"));
        game.Do("wait 6");
        Assert.Equal(1, look.GetInteger("Hungerstate"));
        game.Do("wait 11");
        Assert.False(fish);
        Assert.Single(Game.Tagged("deadfish1"));
    }

    [Fact]
    public void BetterFoodGrowsAFishFaster()
    {
        using var game = new Game("Level1", LevelJobTests.Playing(6, "Headstart=1", "Foodlvl2=0", "Foodlvl3=0"));
        RandomFishMovement fish = BuyFish(game);
        // Two food upgrades are bought before feeding, and TapAbove aims at the point above the
        // fish. One second later the fish is at level 2 with a levelUpLimit of 4, and 100 gold is
        // left.
        game.Do("click UpgradeFoodButton", "click UpgradeFoodButton", "wait 5.5").TapAbove(fish).Do("wait 1");
        Assert.Equal(100, GoldScore.playersGold);
        Assert.Equal(2, fish.fishLevel);
        Assert.Equal(4, fish.levelUpLimit);
    }

    [Theory]
    [InlineData(2, "SilverCoin")]
    [InlineData(3, "GoldCoin")]
    [InlineData(4, "Platinacoin")]
    [InlineData(5, "diamond")]
    [InlineData(5, "diamond", 130f)]
    public void EachFishLevelDropsItsCoin(int level, string coin, float levelFiveAge = 0)
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1));
        RandomFishMovement fish = BuyFish(game);
        // SendMessage calls setFishLevel by name on the fish's scripts. The timers are then set
        // straight on the fields, and the two diamond rows differ only in fishLvL5Timer (0 and
        // 130), so either start must yield a diamond within 30 s.
        fish.SendMessage("setFishLevel", level);
        fish.hungerTimer = 400;
        fish.fishLvL5Timer = levelFiveAge;
        Assert.True(game.Until(() => Game.Tagged(coin).Any(), 30));
    }

    [Theory]
    [InlineData("SilverCoin", 50)]
    [InlineData("GoldCoin", 100)]
    [InlineData("Platinacoin", 250)]
    [InlineData("diamond", 500)]
    [InlineData("Goldbar", 1000)]
    public void ACoinClickedIsWorthItsValue(string coin, int value)
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1));
        // The coin is copied into the scene with no fish, so only the click pays. For example, a
        // Platinacoin takes gold from 300 to 550 and the coin is gone.
        Object.Instantiate(Game.CoinPrefab(coin), new Vector3(0, 0, -7), Quaternion.identity);
        game.Do("click " + coin);
        Assert.Equal(300 + value, GoldScore.playersGold);
        Assert.Empty(Game.Tagged(coin));
    }

    [Fact]
    public void TheClamCostsEachOfItsThreePricesInTurnAndThenGivesThePearl()
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1));
        // The gold deltas show the schedule. From 150, the first two clicks leave 50 (100 spent);
        // from 500, the third leaves 300 (200 spent). The last two clicks spend the remaining 300,
        // after which one Perl exists and the clam no longer takes clicks.
        GoldScore.playersGold = 150;
        game.Do("click UpgradeClam", "click UpgradeClam");
        Assert.Equal(50, GoldScore.playersGold);
        GoldScore.playersGold = 500;
        game.Do("click UpgradeClam");
        Assert.Equal(300, GoldScore.playersGold);
        Assert.Empty(Game.Tagged("Perl"));
        game.Do("click UpgradeClam", "click UpgradeClam");
        Assert.Equal(0, GoldScore.playersGold);
        Assert.Single(Game.Tagged("Perl"));
        Assert.False(Game.Clickable("UpgradeClam"));
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(9, 2)]
    [InlineData(10, 3)]
    [InlineData(17, 4)]
    [InlineData(18, 5)]
    [InlineData(19, 6)]
    public void ThePearlGivesTheLevelsRewardAndOpensTheNextLevel(int level, int reward)
    {
        // With Headstart=1, three clam clicks reach the pearl instead of five. Gems end at 2 plus
        // the reward; for example, level 9 gives 4 gems and saves CurrentLevel 10. The victory
        // menu shows for every row except level 19, the only row with reward 6.
        using var game = new Game("Level1", LevelJobTests.Playing(level, "Headstart=1"));
        game.Do("click UpgradeClam", "click UpgradeClam", "click UpgradeClam", "click Perl", "wait 1.1");
        Assert.Equal(2 + reward, Game.Int("TotalGems"));
        Assert.Equal(level + 1, Game.Int("CurrentLevel"));
        Assert.Equal(reward == 6 ? 0 : 1, Game.Tagged("vicmenubutton").Length);
    }

    [Fact]
    public void AnOlderLevelWonGivesItsRewardButOpensNothing()
    {
        // Winning level 2 while CurrentLevel is already 5 still adds its one gem (2 to 3) but
        // leaves CurrentLevel at 5. Within 9.5 s the scene becomes MainMenu.
        using var game = new Game("Level1", LevelJobTests.Playing(2, "Headstart=1", "CurrentLevel=5"));
        game.Do("click UpgradeClam", "click UpgradeClam", "click UpgradeClam", "click Perl");
        Assert.Equal(new[] { 3, 5 }, new[] { Game.Int("TotalGems"), Game.Int("CurrentLevel") });
        Assert.Equal("MainMenu", game.Do("wait 9.5").Scene);
    }

    [Theory]
    [InlineData("vicshopbutton", "UnlockPetsScene")]
    [InlineData("viclevelbutton", "ChooseLevelScene")]
    [InlineData("vicrestartbutton", "Level1")]
    public void TheVictoryMenuLeadsOn(string button, string scene)
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1, "Headstart=1"));
        game.Do("click UpgradeClam", "click UpgradeClam", "click UpgradeClam", "click Perl", "wait 1.1");
        Assert.Equal(scene, game.Do("click " + button).Scene);
    }

    [Fact]
    public void TheLevelIsLostOnlyWithNoFishAndUnderAHundredGold()
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1));
        // The end-of-level menu is detected by its vicmenubutton tag. It stays absent both in an
        // empty tank holding 300 gold and 20 s after three fish are bought.
        game.Do("wait 1");
        Assert.Empty(Game.Tagged("vicmenubutton"));
        game.Do("click SpawnNoobFishButton", "click SpawnNoobFishButton", "click SpawnNoobFishButton", "wait 20");
        Assert.Empty(Game.Tagged("vicmenubutton"));
    }

    [Fact]
    public void RestartFromThePauseMenuPlaysTheLevelAgain()
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1));
        // After pausing with Escape and restarting, the level reloads with 300 gold and
        // Time.timeScale at 1, so neither the purchase nor the pause carries over.
        game.Do("click SpawnNoobFishButton", "key Escape", "click restart");
        Assert.Equal("Level1", game.Scene);
        Assert.Equal(300, GoldScore.playersGold);
        Assert.Equal(1, Time.timeScale);
    }
}
