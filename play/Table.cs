using System;
using System.Collections.Generic;
using UnityEngine;

internal static partial class Scenes
{
    /// <summary>Each scene and the scripts that sit on its scene objects (from the LoadLevel calls).</summary>
    static readonly Dictionary<string, Type[]> Managers = new Dictionary<string, Type[]>
    {
        ["MainMenu"] = new[] { typeof(spawnMenu) },
        ["ChooseLevelScene"] = new[] { typeof(levelSelectManager) },
        ["InfoScene"] = new[] { typeof(InfoSceneMananger) },
        ["PetSelectionMenu"] = new[] { typeof(PetMenuGameManager) },
        ["mypetsScene"] = new[] { typeof(myPetsGM) },
        ["UnlockPetsScene"] = new[] { typeof(ShopMenu) },
        ["UnlockPetsScene2"] = new[] { typeof(ShopMenu2) },
        ["buyPerlsScene"] = new[] { typeof(gmbuyperls) },
        ["Level1"] = new[] { typeof(SpawnTheMenu), typeof(GoldScore), typeof(Pausemenu) },
    };

    /// <summary>How an object that carries a script is dressed, whichever field or command puts it there.</summary>
    static readonly Dictionary<Type, Action<GameObject>> Roots = new Dictionary<Type, Action<GameObject>>
    {
        // A fish senses food and is found by what hunts it through its own box; it is hit through noobfishHitBox.
        [typeof(RandomFishMovement)] = Is("NoobFish", false).And(Box(2, 2)).And(WithChild<Animator>("animator")),
        [typeof(Piraya)] = Box(2, 2).And(WithChild<Animator>("animator")),

        // An enemy: its root tag and the box it finds fish with; a sharkHit piece is what a click hits.
        [typeof(Shark)] = Is("GreatShark", false).And(Box(3, 2)).And(Target("sharkHit", 2, 1)),
        [typeof(Pufferfish)] = Is("pufferfish", false).And(Box(2, 2)).And(Target("sharkHit", 1.5f, 1.5f)),
        [typeof(EvilSquid)] = Is("squid", false).And(Box(2, 2)).And(Target("sharkHit", 1.5f, 1.5f)),
        [typeof(Deepfish)] = Is("deepfish", false).And(Box(6, 6)).And(Target("sharkHit", 2, 1)),
        [typeof(DeepfishBlack)] = Is("deepfishBlack", false).And(Box(2, 2)).And(Target("sharkHit", 2, 1)),
        [typeof(Bombershark)] = Is("Bombershark", false).And(Box(3, 2)).And(Target("sharkHit", 2, 1)),
        [typeof(TigerShark)] = Box(3, 2).And(Target("sharkHit", 2, 1)),
        // Their shots: a spike rises, a cannonball blows up the fish within its box, a rocket homes in on one.
        [typeof(Spike)] = Box(0.5f, 0.5f).And(Target("sharkHit", 0.5f, 0.5f)).And(Carrying<spikeseries>()),
        [typeof(Cannonball)] = Box(3, 3).And(Target("Cannonball", 0.6f, 0.6f)),
        [typeof(Rocket)] = Box(3, 3).And(Target("Rocket", 0.6f, 0.6f)),
        // The squid's oil covers the middle of the tank.
        [typeof(Oilspill)] = Target("sharkHit", 10, 5),
        [typeof(MotherPuffer)] = Is("pufferfish", false).And(Box(3, 3)).And(Target("sharkHit", 2, 2)),

        // Pets that find what they work on through their own box: bodies, enemies, coins.
        [typeof(AngelFish)] = Box(2, 2),
        [typeof(Eal)] = Box(6, 6),
        [typeof(Seahorse)] = Box(4, 4),
        [typeof(TurtlePet)] = Box(2, 2),
        [typeof(Crab)] = Box(2, 1).And(Carrying<crabcoinhit>()),
        [typeof(NoobFishLevel2)] = Box(2, 2),
    };

    /// <summary>What a field's placeholder holds, by "Script.field" or by field alone.</summary>
    static readonly Dictionary<string, Piece> Fields = new Dictionary<string, Piece>
    {
        // MainMenu
        ["spawnMenu.menuButtons"] = Prefab(Holding("Play", "Shop", "mypets", "Exit", "facebook")),
        ["spawnMenu.soundButton"] = Prefab(Is("mute", sprite: true)),
        ["spawnMenu.perlShopButton"] = Prefab(Is("perlShop")),
        ["spawnMenu.sharePanel"] = SceneObject(Holding("HideButton").And(At(-2, -2))),
        ["PearlButtonInfo"] = Prefab(With<DestroyInfo>()),
        ["PearlButtonInfo2"] = Prefab(With<DestroyInfo>()),
        ["shareInfo"] = Prefab(With<DestroyInfo>()),

        // ChooseLevelScene
        ["levelSelectManager.menuButton"] = Prefab(Is("Backtomenubutton")),
        ["levelSelectManager.infoPanel"] = Prefab(Holding("Okbutton")),
        ["levelSelectManager.infoPanelW"] = Prefab(Holding("Okbutton2")),

        // InfoScene: each page holds its own tab; the first page holds the start piece.
        ["InfoSceneMananger.page1"] = Prefab(Tab("page1", 0).And(Tab("startgame", 5))),
        ["InfoSceneMananger.page2"] = Prefab(Tab("page2", 1)),
        ["InfoSceneMananger.page3"] = Prefab(Tab("page3", 2)),
        ["InfoSceneMananger.page4"] = Prefab(Tab("page4", 3)),

        // PetSelectionMenu and mypetsScene
        ["PetMenuGameManager.okButton"] = Prefab(Is("Okbutton", collider: false, sprite: true)),
        ["PetMenuGameManager.backButton"] = Prefab(Is("Backtomenubutton")),
        ["PetMenuGameManager.infoPanel"] = Prefab(Holding("HideButton")),
        ["myPetsGM.prefabMenuButton"] = Prefab(Is("Backtomenubutton")),
        ["myPetsGM.infoPanel"] = Prefab(Holding("Okbutton")),

        // UnlockPetsScene and UnlockPetsScene2: the quit banner the back button shows (an ad's blank stand-in)
        ["InstancequitADBanner"] = Prefab(null),

        // UnlockPetsScene
        ["ShopMenu.prefabMenuButton"] = Prefab(Is("Backtomenubutton")),
        ["ShopMenu.prefabMoreButton"] = Prefab(Is("moreButton")),
        ["ShopMenu.prefabPerlCount"] = Prefab(Is("perlShop").And(With<GUIText>()).And(With<perlcount>())),
        ["ShopMenu.infoPanel"] = Prefab(Holding("Okbutton")),
        ["ShopMenu.turtle"] = Prefab(Is("turtle", false, true)),
        ["ShopMenu.goldfish"] = Prefab(Is("goldfish", false, true)),
        ["ShopMenu.motherFish"] = Prefab(Is("motherfish", false, true)),
        ["ShopMenu.seahorse"] = Prefab(Is("seahorse", false, true)),
        ["ShopMenu.angelfish"] = Prefab(Is("angel", false, true)),
        ["ShopMenu.piraya"] = Prefab(Is("Piraya", false, true)),
        ["ShopMenu.crab"] = Prefab(Is("crab", false, true)),
        ["ShopMenu.foodlvl2"] = Prefab(Is("UpgradeFoodButton", false, true)),
        ["ShopMenu.weplvl2"] = Prefab(Is("UpgradeWepButton", false, true)),
        ["ShopMenu.boat"] = Prefab(Is("boat", false, true)),
        ["prefabTurtleMenu"] = Prefab(Dialog("TurtleBuyButton", "TurtleCancelButton")),
        ["prefabMotherMenu"] = Prefab(Dialog("MotherFishBuyButton", "MotherFishCancelButton")),
        ["prefabGoldfishMenu"] = Prefab(Dialog("GoldFishBuyButton", "GoldFishCancelButton")),
        ["prefabAngelfishMenu"] = Prefab(Dialog("AngelFishBuyButton", "AngelFishCancelButton")),
        ["prefabSeahorseMenu"] = Prefab(Dialog("SeahorseBuyButton", "SeahorseCancelButton")),
        ["prefabCrabMenu"] = Prefab(Dialog("CrabBuyButton", "CrabCancelButton")),
        ["prefabPirayaMenu"] = Prefab(Dialog("PirayaBuyButton", "PirayaCancelButton")),
        ["prefabFoodLvL2Menu"] = Prefab(Dialog("FoodupgBuyButton", "FoodupgCancelButton")),
        ["prefabWepLvL2Menu"] = Prefab(Dialog("WepupgBuyButton", "WepupgCancelButton")),
        ["prefabBoatMenu"] = Prefab(Dialog("BoatBuyButton", "BoatCancelButton")),

        // UnlockPetsScene2
        ["ShopMenu2.prefabMenuButton"] = Prefab(Is("Backtomenubutton")),
        ["ShopMenu2.prefabMoreButton"] = Prefab(Is("backButton")),
        ["ShopMenu2.prefabPerlCount"] = Prefab(Is("perlShop").And(With<GUIText>()).And(With<perlcount>())),
        ["ShopMenu2.Headstart"] = Prefab(Is("headstart", false, true)),
        ["ShopMenu2.Eel"] = Prefab(Is("eal", false, true)),
        ["ShopMenu2.Fatherfish"] = Prefab(Is("fatherfish", false, true)),
        ["ShopMenu2.Diamondfish"] = Prefab(Is("diamondfish", false, true)),
        ["ShopMenu2.Armorturtle"] = Prefab(Is("armorturtle", false, true)),
        ["ShopMenu2.Twinhorses"] = Prefab(Is("twinhorses", false, true)),
        ["ShopMenu2.Twincrabs"] = Prefab(Is("twincrab", false, true)),
        ["ShopMenu2.Boatlvl2"] = Prefab(Is("boat2", false, true)),
        ["ShopMenu2.Boatlvl3"] = Prefab(Is("boat3", false, true)),
        ["ShopMenu2.Foodlvl3"] = Prefab(Is("Upgradefoodbutton2", false, true)),
        ["prefabHeadstartButton"] = Prefab(Dialog("headstartBuyButton", "headstartCancelButton")),
        ["prefabEelMenu"] = Prefab(Dialog("EelBuyButton", "EelCancelButton")),
        ["prefabFatherMenu"] = Prefab(Dialog("FatherfishBuyButton", "FatherfishCancelButton", "fatherfishbuymenu")),
        ["prefabDiamondfishMenu"] = Prefab(Dialog("DiamondfishBuyButton", "DiamondfishCancelBuyButton", "diamondfishbuymenu")),
        ["prefabArmorturtleMenu"] = Prefab(Dialog("ArmorturtleBuyButton", "ArmorturtleCancelButton", "armorturtlebuymenu")),
        ["prefabTwinMenu"] = Prefab(Dialog("TwinhorsesBuyButton", "TwinhorsesCancelButton", "twinhorsesbuymenu")),
        ["prefabTwinCMenu"] = Prefab(Dialog("twincrabBuyButton", "twincrabCancelButton", "twincrabbuymenu")),
        ["prefabBoatlvl2menu"] = Prefab(Dialog("Boat2BuyButton", "Boat2CancelButton", "boat2buymenu")),
        ["prefabBoatlvl3menu"] = Prefab(Dialog("Boat3BuyButton", "Boat3CancelButton", "boat3buymenu")),
        ["prefabFoodlvl3menu"] = Prefab(Dialog("FoodupgBuyButton2", "FoodupgCancelButton2", "foodlvl3buymenu")),

        // buyPerlsScene
        ["gmbuyperls.menuButton"] = Prefab(Is("backButton")),

        // Level1: the level scene (SpawnTheMenu, GoldScore, Pausemenu) and its level controllers
        ["upgradeFoodButton"] = Prefab(Is("UpgradeFoodButton", false, true)),
        ["upgradeWepButton"] = Prefab(Is("UpgradeWepButton1", false, true)),
        ["pirayaButton"] = Prefab(Is("PirayaButton", false, true)),
        ["prefabFoodGrid"] = Prefab(Is("FoodGrid", false).And(Box(Camera.WorldWidth, 12))),
        ["prefabBottom"] = Prefab(With<DestroyFood>().And(Box(2 * Camera.WorldWidth, 2))),
        ["prefabFood"] = Prefab(Is("food").And(Carrying<Fall>())),
        ["prefabFoodlvl2"] = Prefab(Is("food2").And(Carrying<Fall>())),
        ["prefabFoodlvl3"] = Prefab(Is("food3").And(Carrying<Fall>())),
        ["sharkHitprefab"] = Prefab(Carrying<sharkHit>()),
        ["sharkHitprefabLvL2"] = Prefab(Carrying<sharkHit>()),
        ["sharkHitprefabLvL3"] = Prefab(Carrying<sharkHit>()),
        ["PirayaPrefab"] = Prefab(Carrying<Piraya>()),
        ["prefabGoldbar"] = Prefab(Is("Goldbar").And(Carrying<CoinFall>())),
        ["prefabNoobFish"] = Prefab(Carrying<RandomFishMovement>()),
        ["victoryMenu"] = Prefab(Holding("vicshopbutton", "viclevelbutton", "vicrestartbutton", "vicmenubutton")),
        ["gameOverMenu"] = Prefab(Holding("vicshopbutton", "viclevelbutton", "vicrestartbutton", "vicmenubutton")),
        ["Pausemenu.menu"] = Prefab(Holding("continue", "mainmenu", "restart")),
        ["Pausemenu.soundButton"] = Prefab(Is("mute", sprite: true)),
        // The block behind a pause menu (Pausemenu's and gameMananger's) takes every click that misses the menu.
        ["menuBlock"] = Prefab(Box(Camera.WorldWidth, Camera.WorldHeight)),
        ["noobifshButton"] = Prefab(Is("SpawnNoobFishButton")),
        ["clammisButton"] = Prefab(Is("UpgradeClam", sprite: true)),
        ["prefabClammis"] = Prefab(WithChild<SpriteRenderer>("sprite")),
        ["perlPrefab"] = Prefab(Is("Perl")),
        ["sharkInfoPanel"] = Prefab(Holding("hideShark")),
        ["squidInfoPanel"] = Prefab(Holding("hideSquid")),
        ["pufferInfoPanel"] = Prefab(Holding("hidePufferfish")),
        ["deepfishInfoPanel"] = Prefab(Holding("hideDeepfish")),
        ["bomberfishInfoPanel"] = Prefab(Holding("hideBombershark")),
        ["rocketsharkInfoPanel"] = Prefab(Holding("hideRocketshark")),

        // Enemies and what they shoot; the pieces they move, aim from and show health at are their own children.
        ["prefabGreatShark"] = Prefab(Carrying<Shark>()),
        ["prefabGreatShark2"] = Prefab(Carrying<Shark>()),
        ["prefabEvilSquid"] = Prefab(Carrying<EvilSquid>()),
        ["prefabEvilSquid2"] = Prefab(Carrying<EvilSquid>()),
        ["prefabDeepfishDrag"] = Prefab(Carrying<Deepfish>()),
        ["prefabDeepfishDrag2"] = Prefab(Carrying<Deepfish>()),
        ["spikePrefab"] = Prefab(Carrying<Spike>()),
        ["Spike.spikePrefab"] = Self,
        ["pufferfishPrefab"] = Self,
        ["deepFish"] = Self,
        ["Oil"] = Self,
        ["oilspill"] = Prefab(Carrying<Oilspill>()),
        ["cannonballPrefab"] = Prefab(Carrying<Cannonball>()),
        ["rocketPrefab"] = Prefab(Carrying<Rocket>()),
        ["hpbarpos"] = Own(With<SpriteRenderer>()),
        ["sharkmouth"] = Own(null),
        ["shootPos"] = Own(null),
        ["shootPosition"] = Own(null),
        ["fire"] = Own(null),

        // Pets in the level: each chosen pet's prefab carries its script; what it makes is the level's own.
        ["SpawnTheMenu.AngelFishPrefab"] = Prefab(Carrying<AngelFish>()),
        ["SpawnTheMenu.MotherFishPrefab"] = Prefab(Carrying<MotherFish>()),
        ["SpawnTheMenu.FatherfishPrefab"] = Prefab(Carrying<Fatherfish>()),
        ["SpawnTheMenu.goldFishPrefab"] = Prefab(Carrying<Goldfish>()),
        ["SpawnTheMenu.DiamondfishPrefab"] = Prefab(Carrying<Goldfish>()),
        ["SpawnTheMenu.eelPrefab"] = Prefab(Carrying<Eal>()),
        ["SpawnTheMenu.SeahorsePrefab"] = Prefab(Carrying<Seahorse>()),
        ["SpawnTheMenu.Twinhorse1Prefab"] = Prefab(Carrying<Seahorse>()),
        ["SpawnTheMenu.Twinhorse2Prefab"] = Prefab(Carrying<Seahorse>()),
        ["SpawnTheMenu.turtlePrefab"] = Prefab(Carrying<TurtlePet>()),
        ["SpawnTheMenu.ArmorturtlePrefab"] = Prefab(Carrying<TurtlePet>()),
        ["SpawnTheMenu.boatPrefab"] = Prefab(Carrying<Boat>()),
        ["SpawnTheMenu.boatlvl2Prefab"] = Prefab(Carrying<Boat>()),
        ["SpawnTheMenu.boatlvl3Prefab"] = Prefab(Carrying<Boat>()),
        ["SpawnTheMenu.crabPrefab"] = Prefab(Carrying<Crab>()),
        ["SpawnTheMenu.crab2Prefab"] = Prefab(Carrying<Crab>()),
        ["AngelFish.AngelFishPrefab"] = Self,
        ["MotherFish.MotherFishPrefab"] = Self,
        ["FatherFishPrefab"] = Self,
        ["theBoat"] = Self,
        ["CrabPrefab"] = Self,
        ["fishpos1"] = Own(Beside(-1.5f)),
        ["fishpos2"] = Own(Beside(1.5f)),
        ["AngelFish.noobfishPrefab"] = Same("prefabNoobFish"),
        ["Boat.foodPrefab"] = Same("prefabFood"),

        // Scripts that no scene holds, as `spawn` puts them in: the mother pufferfish's kids are
        // pufferfish, the lone fish drops silver, the health bar follows its own object.
        ["MotherPuffer.kid"] = Same("prefabPufferfish"),
        ["NoobFishLevel2.prefabCoin"] = Same("prefabSilverCoin"),
        ["Healthbartest.shark"] = Self,

        // The fish: its hitbox, sprite and coin spot are its own children; its coins and bodies fall.
        ["yourMovementObject"] = Self,
        ["coin"] = Self,
        ["RandomFishMovement.noobfishHitBox"] = Own(Is("noobfishhitbox")),
        ["RandomFishMovement.fishSpritePosition"] = Own(null),
        ["RandomFishMovement.crapspot"] = Own(null),
        ["RandomFishMovement.infoPanel"] = Prefab(Holding("hideLvL5fish")),
        ["prefabSilverCoin"] = Prefab(Is("SilverCoin").And(Carrying<CoinFall>())),
        ["prefabGoldCoin"] = Prefab(Is("GoldCoin").And(Carrying<CoinFall>())),
        ["prefabPlatCoin"] = Prefab(Is("Platinacoin").And(Carrying<CoinFall>())),
        ["prefabDiamondCoin"] = Prefab(Is("diamond").And(Carrying<CoinFall>())),
    };

    /// <summary>The pets of the pet screens, by field, and each one's info card with its ok and cancel pieces.</summary>
    static readonly (string field, string tag)[] MenuPets =
    {
        ("turtlePrefab", "turtle"), ("boatPrefab", "boat"), ("boat2Prefab", "boat2"), ("boat3Prefab", "boat3"),
        ("MotherFishPrefab", "motherfish"), ("crabPrefab", "crab"), ("crab2Prefab", "twincrab"), ("crab3Prefab", "twincrab"),
        ("SeahorsePrefab", "seahorse"), ("goldFishPrefab", "goldfish"), ("AngelFishPrefab", "angel"), ("eelPrefab", "eal"),
        ("FatherfishPrefab", "fatherfish"), ("Twinhorse1Prefab", "twinhorses"), ("Twinhorse2Prefab", "twinhorses"),
        ("ArmorturtlePrefab", "armorturtle"), ("DiamondfishPrefab", "diamondfish"),
    };

    static readonly (string field, string ok, string cancel)[] PetCards =
    {
        ("turtleInfo", "okTurtleButton", "TurtleCancelButton"), ("boatInfo", "okBoatButton", "BoatCancelButton"),
        ("boat2Info", "okBoat2", "Boat2CancelButton"), ("boat3Info", "okBoat3", "Boat3CancelButton"),
        ("motherFishInfo", "okMamaButton", "MotherFishCancelButton"), ("crabInfo", "okCrabButton", "CrabCancelButton"),
        ("crab2Info", "okTwincrab", "twincrabCancelButton"), ("seahorseInfo", "okSeahorseButton", "SeahorseCancelButton"),
        ("goldfishInfo", "okGoldButton", "GoldFishCancelButton"), ("angelInfo", "okAngelButton", "AngelFishCancelButton"),
        ("eelInfo", "okEelBUtton", "EelCancelButton"), ("fatherfishInfo", "okFather", "FatherfishCancelButton"),
        ("twinhorsesInfo", "okTwin", "TwinhorsesCancelButton"), ("armorTurtleInfo", "okArmor", "ArmorturtleCancelButton"),
        ("diamondfisInfo", "okDiamond", "DiamondfishCancelBuyButton"),
    };

    static Scenes()
    {
        foreach (var (field, tag) in MenuPets)
        {
            Fields["PetMenuGameManager." + field] = Prefab(Is(tag));
            Fields["myPetsGM." + field] = Prefab(Is(tag).And(Carrying<MovementForPetsInMyPetsScene>()));
        }
        for (int level = 1; level <= 19; level++) Fields["levelSelectManager.Level" + level] = Prefab(Is("Level" + level, sprite: true));
        foreach (var (field, ok, cancel) in PetCards) Fields[field] = Prefab(Holding(ok, cancel));
        // Each enemy kind comes within its spawn time, somewhere over the middle of the tank (viewport units).
        foreach (string enemy in new[] { "Shark", "Squid", "Pufferfish", "DeepfishDrag", "DeepfishBlack", "BomberShark", "TigerShark" })
        {
            Numbers["min" + enemy + "Spawn"] = 60f;
            Numbers["max" + enemy + "Spawn"] = 90f;
            Numbers["MinRandomX" + enemy + "Spawn"] = 0.2f;
            Numbers["MaxRandomX" + enemy + "Spawn"] = 0.8f;
            foreach (string y in new[] { enemy, enemy + "fish" })
            {
                Numbers["MinRandomY" + y + "Spawn"] = 0.5f;
                Numbers["MaxRandomY" + y + "Spawn"] = 0.8f;
            }
        }
        foreach (string n in new[] { "", "2", "3", "4" })
        {
            Fields["prefabPufferfish" + n] = Prefab(Carrying<Pufferfish>());
            Fields["prefabDeepfishBlack" + n] = Prefab(Carrying<DeepfishBlack>());
            Fields["BomberShark" + n] = Prefab(Carrying<Bombershark>());
            Fields["prefabTigerShark" + n] = Prefab(Carrying<TigerShark>());
        }
        Fields["prefabTigerShark5"] = Prefab(Carrying<TigerShark>());
        for (int n = 1; n <= 5; n++) Fields["shoopos" + n] = Own(null);
        // Wave counters whose spawn method's lowest branch is 1, with nothing for 0: the first wave starts at 1.
        foreach (string counter in new[] { "Level10.sharkType", "Level11.sharkType", "Level14.SquidType", "Level15.sharkType",
            "Level15.pufferType", "Level17.deepfishBlackType", "Level17.sharkType", "Level18.pufferType", "Level19.pufferType",
            "Level19.SquidType", "Level19.sharkTypeT", "Level19.sharkType" })
            Numbers["SpawnMenuController" + counter] = 1;
        for (int level = 1; level <= 5; level++) Fields["deadFishLvl" + level + "Prefab"] = Prefab(Is("deadfish" + level).And(Carrying<deadfish>()));
        foreach (Type controller in Controllers)
        {
            Fields["SpawnTheMenu.prefabGameControllerLevel" + (Array.IndexOf(Controllers, controller) + 1)] = Prefab(Carrying(controller));
            Fields[controller.Name + ".prefabBG"] = Prefab(WithChild<Animator>("animator"));
        }
    }

    /// <summary>A page's tab, placed apart from the other tabs.</summary>
    static Action<GameObject> Tab(string tag, int slot) => g => Is(tag)(Child(g, tag, new Vector3(-6 + 2 * slot, 3, 0)));

    /// <summary>Fields that scripts set at run time besides their Instance… ones.</summary>
    static readonly HashSet<string> RunTimeFields = new HashSet<string>
    {
        "targetFood", "targetFish", "targetEnemy", "targetCoin", "adbannerInstance",
    };

    /// <summary>The level controllers, level 1 to 19.</summary>
    static readonly Type[] Controllers =
    {
        typeof(SpawnMenuController), typeof(SpawnMenuControllerLvl2), typeof(SpawnMenuControllerLvl3),
        typeof(SpawnMenuControllerLevel4), typeof(SpawnMenuControllerLevel5), typeof(SpawnMenuControllerLevel6),
        typeof(SpawnMenuControllerLevel7), typeof(SpawnMenuControllerLevel8), typeof(SpawnMenuControllerLevel9),
        typeof(SpawnMenuControllerLevel10), typeof(SpawnMenuControllerLevel11), typeof(SpawnMenuControllerLevel12),
        typeof(SpawnMenuControllerLevel13), typeof(SpawnMenuControllerLevel14), typeof(SpawnMenuControllerLevel15),
        typeof(SpawnMenuControllerLevel16), typeof(SpawnMenuControllerLevel17), typeof(SpawnMenuControllerLevel18),
        typeof(SpawnMenuControllerLevel19),
    };

    /// <summary>The inspector numbers the scripts need, by field name (or "Script.field").</summary>
    static readonly Dictionary<string, object> Numbers = new Dictionary<string, object>
    {
        // Grid layouts (viewport units): the level select's 5 columns and the shops' rows.
        ["addValueX"] = 0.18f,
        ["addValueY"] = 0.2f,
        ["currentButtonPositionX"] = 0.1f,
        ["currentButtonPositionY"] = 0.75f,

        // The clam's three prices, as in the controllers' own example: the pearl costs 600 gold in all.
        ["goldScoreLimit"] = 100,
        ["goldScoreLimitLvl2"] = 200,
        ["goldScoreLimitLvl3"] = 300,

        // A fish: seconds of food in hand (hungry from 20 down, dies at 0), and food to its first growth.
        ["RandomFishMovement.hungerTimer"] = 25f,
        ["RandomFishMovement.fishLevel"] = 1,
        ["levelUpLimit"] = 3,
        ["deadfish.fallSpeed"] = 0.5f,

        // Enemies: health (a weapon-1 click takes 1), speed where the script has no default,
        // seconds between shots or between a shark's meals, and what each shot holds.
        ["Shark.sharkHealth"] = 10f,
        ["Pufferfish.sharkHealth"] = 5f,
        ["EvilSquid.sharkHealth"] = 8f,
        ["Deepfish.sharkHealth"] = 8f,
        ["DeepfishBlack.sharkHealth"] = 8f,
        ["Bombershark.sharkHealth"] = 10f,
        ["TigerShark.sharkHealth"] = 10f,
        ["Deepfish.moveSpeed"] = 1f,
        ["DeepfishBlack.moveSpeed"] = 1f,
        ["cooldownLimit"] = 5f,
        ["shootTimer"] = 6f,
        ["bombCount"] = 2,
        ["rocketCount"] = 2,
        ["Cannonball.timer"] = 3f,
        ["bombHealth"] = 1,
        ["oilCooldown"] = 10f,
        ["OilHealth"] = 10,
        ["MotherPuffer.sharkHealth"] = 20f,
        ["CoolDown"] = 10f,

        // Pets: the angel's seconds between revivals, the mother fish's between young, the goldfish's
        // pay and its seconds, the eel's between bolts, the seahorse's between coins, the boat's food.
        ["resurrectionCooldown"] = 10f,
        ["spawnNoobFishCooldown"] = 20,
        ["amountOfGold"] = 20,
        ["passiveGoldtimeLimit"] = 10,
        ["tunderCooldown"] = 3f,
        ["pickUpCoinCooldown"] = 2,
        ["Boat.moveSpeed"] = 1f,
        ["foodNumber"] = 3,
        ["lowRandonFoodtime"] = 5f,
        ["maxRandonFoodtime"] = 10f,
    };
}
