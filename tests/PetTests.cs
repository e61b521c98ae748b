/*
 * Starts Level1 with chosen pets saved as 1 and checks each pet through what it changes in the
 * scene. The checks cover how many of each pet component spawn, coins taken for gold, how fast
 * food and coins fall, revivals, added fish, damage to a shark and a piranha's gold bar. All
 * gathers live components of one type, and Drop places a copy of a level prefab on another object
 * so the pet meets it at once. The last test puts loose scripts into MainMenu and checks where and
 * when each acts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 14, pets in a level, and the rules it rests on: coins taken, the angel's and the mother fish's timers.</summary>
public class PetTests
{
    /// <summary>
    /// Looks up T on every scene object and keeps the matches. Objects without T add nothing, so
    /// the array can be empty.
    /// </summary>
    static T[] All<T>() where T : Component => Engine.SceneObjects().Select(o => o.GetComponent<T>()).Where(c => c != null).ToArray();

    /// <summary>A copy of one of the level's own prefabs, put where a thing is.</summary>
    static GameObject Drop(Transform prefab, Component at) =>
        ((Transform)Object.Instantiate(prefab, at.transform.position, Quaternion.identity)).gameObject;


    [Fact]
    public void ChosenPetsAppearAndWork()
    {
        string[] pets = { "Turtle", "ArmorTurtle", "Seahorse", "Twinhorses", "Crab", "Twincrabs", "Goldfish", "Diamondfish", "Motherfish", "Fatherfish", "Angelfish", "Eel", "Boat" };
        using var game = new Game("Level1", LevelJobTests.Playing(1, pets.Select(p => p + "=1").ToArray()));
        // The nine counts follow the order of the All calls: two TurtlePet, three Seahorse, two
        // Crab, two Goldfish, then one of each remaining type.
        Assert.Equal(new[] { 2, 3, 2, 2, 1, 1, 1, 1, 1 }, new[] { All<TurtlePet>().Length, All<Seahorse>().Length, All<Crab>().Length,
            All<Goldfish>().Length, All<MotherFish>().Length, All<Fatherfish>().Length, All<AngelFish>().Length, All<Eal>().Length, All<Boat>().Length });
        Assert.Equal(2, SpawnTheMenu.fishCount);
        game.Do("wait 10");
        // At 10 s the gold is 340, two payments of 20, and food is present. fishCount goes from 2
        // to 3 by 20.5 s.
        Assert.Equal(300 + 2 * 20, GoldScore.playersGold);
        Assert.NotEmpty(Game.Tagged("food"));
        game.Do("wait 10.5");
        Assert.Equal(3, SpawnTheMenu.fishCount);
    }

    [Theory]
    [InlineData("Turtle", "SilverCoin", 50)]
    [InlineData("Turtle", "GoldCoin", 100)]
    [InlineData("Turtle", "Platinacoin", 250)]
    [InlineData("Turtle", "diamond", 500)]
    [InlineData("Turtle", "Goldbar", 1000)]
    [InlineData("Seahorse", "SilverCoin", 50)]
    [InlineData("Seahorse", "GoldCoin", 100)]
    [InlineData("Seahorse", "Platinacoin", 250)]
    [InlineData("Seahorse", "diamond", 500)]
    [InlineData("Seahorse", "Goldbar", 1000)]
    [InlineData("Crab", "SilverCoin", 50)]
    [InlineData("Crab", "GoldCoin", 100)]
    [InlineData("Crab", "Platinacoin", 250)]
    [InlineData("Crab", "diamond", 500)]
    [InlineData("Crab", "Goldbar", 1000)]
    public void APetTakesACoinForItsValue(string pet, string coin, int value)
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1, pet + "=1"));
        // Single over the three taker types requires exactly one of them in the tank. A coin
        // dropped on it must be gone within 0.5 s and paid at full value; for example, a Goldbar
        // gives 1300.
        Component taker = All<TurtlePet>().Cast<Component>().Concat(All<Seahorse>()).Concat(All<Crab>()).Single();
        GameObject dropped = Drop(Game.CoinPrefab(coin), taker);
        game.Do("wait 0.5");
        Assert.False(dropped);
        Assert.Equal(300 + value, GoldScore.playersGold);
    }

    [Fact]
    public void FoodAndCoinsSinkSlowerWithAnArmourTurtle()
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1, "ArmorTurtle=1"));
        // The coin is placed on the SpawnTheMenu object, and the food comes from a tap at 0.5 0.7.
        // After one second both have dropped 1.2 units, compared to two decimal places.
        GameObject coin = Drop(Game.LevelFish().prefabGoldCoin, All<SpawnTheMenu>().Single());
        game.Do("tap 0.5 0.7", "wait 0.02");
        Transform food = Game.Tagged("food").Single().transform;
        float foodStart = food.position.y, coinStart = coin.transform.position.y;
        game.Do("wait 1");
        Assert.Equal(-1.2f, food.position.y - foodStart, 2);
        Assert.Equal(-1.2f, coin.transform.position.y - coinStart, 2);
    }

    [Fact]
    public void TheAngelRevivesABodyAsAFishOfItsLevelOnlyAfterItsCooldown()
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1, "Angelfish=1"));
        AngelFish angel = All<AngelFish>().Single();
        // A level-3 body dropped at once is still there after 1 s, while the angel's cooldown
        // runs.
        GameObject early = Drop(Game.LevelFish().deadFishLvl3Prefab, angel);
        game.Do("wait 1");
        Assert.True(early);
        Object.Destroy(early);
        game.Do("wait 9");
        // At 10 s, a level-3 body and a level-2 body arrive together. The level-3 body returns as
        // the only fish, at level 3, and the level-2 body is left. A level-1 body dropped after
        // that also survives, so the cooldown starts again after each revival.
        Drop(Game.LevelFish().deadFishLvl3Prefab, angel);
        GameObject touchedInTheWait = Drop(Game.LevelFish().deadFishLvl2Prefab, angel);
        game.Do("wait 1");
        Assert.Equal(3, Game.Fish().Single().fishLevel);
        Assert.Empty(Game.Tagged("deadfish3"));
        Assert.True(touchedInTheWait);
        GameObject next = Drop(Game.LevelFish().deadFishLvl1Prefab, angel);
        game.Do("wait 1");
        Assert.True(next);
    }

    [Fact]
    public void TheMotherFishAddsAFishEachCooldown()
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1, "Motherfish=1"));
        game.Do("wait 20");
        // fishCount is still 0 at 20 s, and the mother fish's first fish arrives before 20.5 s.
        Assert.Equal(0, SpawnTheMenu.fishCount);
        game.Do("wait 0.5");
        Assert.Equal(1, SpawnTheMenu.fishCount);
    }

    [Fact]
    public void TheEelStrikesAnEnemyInReachOnItsCooldown()
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1, "Eel=1"));
        Eal eel = All<Eal>().Single();
        // Both the eel and the shark are stopped so the shark stays in reach. The shark's health
        // reads 6 after 0.1 s and 2 after 3.1 s.
        eel.moveSpeed = 0;
        game.Do(Game.At("spawn Shark", eel));
        Shark shark = All<Shark>().Single();
        shark.moveSpeed = 0;
        game.Do("wait 0.1");
        Assert.Equal(6, shark.sharkHealth);
        game.Do("wait 3");
        Assert.Equal(2, shark.sharkHealth);
    }

    [Fact]
    public void ThePiranhaEatsAFishAndLeavesAGoldBar()
    {
        using var game = new Game("Level1", LevelJobTests.Playing(1, "Piraya=0"));
        GoldScore.playersGold = 1500;
        game.Do("click PirayaButton", "wait 20", "click SpawnNoobFishButton", "wait 5.1");
        Piraya piranha = All<Piraya>().Single();
        RandomFishMovement fish = Game.Fish().Single();
        // The piranha is bought and a fish is added, then the fish is moved onto the piranha and
        // is gone 0.2 s later. Clicking the Goldbar left behind brings gold to 1000.
        fish.transform.position = piranha.transform.position;
        game.Do("wait 0.2");
        Assert.False(fish);
        game.Do("click Goldbar");
        Assert.Equal(1000, GoldScore.playersGold);
    }

    [Fact]
    public void ScriptsNoSceneHoldsRunWhereTheyArePut()
    {
        using var game = new Game("MainMenu");
        // Spawn coordinates are fractions of the view width, with 0.5 at the centre. For example,
        // moveStraigth spawned at 0.2 starts at (0.2 − 0.5) × width, which is −0.3 × width, and is
        // 4.9 units right of that after 4.9 s, one unit per second.
        game.Do("spawn MotherPuffer 0.5 0.2", "spawn NoobFishLevel2 0.5 0.6", "spawn MoveScriptSquid 0.5 0.5", "spawn moveStraigth 0.2 0.5",
            "spawn Healthbartest 0.3 0.3", "spawn petMenu", "spawn FishHunger", "wait 4.9");
        Assert.False(FishHunger.hungry);
        // petMenu places its turtle button at x −0.4 × width, y 4, z 0.
        Vector3 button = All<Transform>().Single(t => t.name == "petButtonTurtle(Clone)").position;
        Assert.Equal(-0.4f * Camera.WorldWidth, button.x, 3);
        Assert.Equal(4, button.y, 3);
        Assert.Equal(0, button.z);
        Assert.Contains(Engine.lastDrawn, d => d.kind == "texture" && d.text == "progressBarEmpty");
        Assert.InRange(All<Healthbartest>().Single().lifeleft.x, 1, 10);
        Assert.Equal(-0.3f * Camera.WorldWidth + 4.9f, All<moveStraigth>().Single().transform.position.x, 1);
        Assert.True(All<MoveScriptSquid>().Single().transform.position.x > 0);
        game.Do("wait 0.2");
        // FishHunger turns hungry between 4.9 s and 5.1 s.
        Assert.True(FishHunger.hungry);
        game.Do("wait 1");
        // A Spike exists by 6.1 s, and a Pufferfish appears by 10.1 s within 0.5 to 1.5 units of
        // its mother. A SilverCoin must then show within 30 more seconds.
        Assert.Single(All<Spike>());
        game.Do("wait 4");
        Pufferfish kid = All<Pufferfish>().Single();
        MotherPuffer mother = All<MotherPuffer>().Single();
        Assert.InRange(Vector2.Distance(kid.transform.position, mother.transform.position), 0.5f, 1.5f);
        Assert.True(game.Until(() => Game.Tagged("SilverCoin").Any(), 30));
    }
}
