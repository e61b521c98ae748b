/*
 * Builds a 19-slot level-select grid when the scene starts and turns left-clicks on it into scene
 * loads. Start first calls setUpMenu, which instantiates every level button plus a background and
 * a menu button, gives each level copy the locked sprite and strips its BoxCollider. Start then
 * reads the saved progress from PlayerPrefs and, for each level up to that number, restores the
 * unlocked sprite and a new BoxCollider; it can also show up to two info panels that appear only
 * once. Update casts a ray from the mouse on each left-click, plays a click sound and acts on the
 * tag of the object it hits. A level click stores the chosen level name in PlayerPrefs, and on the
 * pet path also a pet limit, before it loads the next scene.
 */
using System;

/// <summary>
/// MonoBehaviour for the level-select scene. Every spawned object comes in a pair of fields: the
/// prefab assigned in the Inspector, and the matching Instance field that setUpMenu or Start fills
/// with the spawned copy. Start and Update work only through the copies, and Update tells buttons
/// apart by tag rather than by these references.
/// </summary>
[System.Serializable]
public class levelSelectManager : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Played at the hit point on every left-click whose ray hits any collider. It plays before the
    /// tag is checked, so clicks on colliders that are not buttons make the sound too.
    /// </summary>
    public UnityEngine.AudioClip buttonsSound;
    /// <summary>
    /// Sprite that setUpMenu puts on all 19 level copies; Start then replaces it, level by level,
    /// on the unlocked ones.
    /// </summary>
    public UnityEngine.Sprite levelLockedSprite;
    /// <summary>
    /// Unlocked sprites, one per level: availbeSpriteLvlN goes on the Nth button once the saved
    /// CurrentLevel reaches N. Start pairs each sprite with its button by hand, so the numbering
    /// must match Level1 to Level19.
    /// </summary>
    public UnityEngine.Sprite availbeSpriteLvl1;
    public UnityEngine.Sprite availbeSpriteLvl2;
    public UnityEngine.Sprite availbeSpriteLvl3;
    public UnityEngine.Sprite availbeSpriteLvl4;
    public UnityEngine.Sprite availbeSpriteLvl5;
    public UnityEngine.Sprite availbeSpriteLvl6;
    public UnityEngine.Sprite availbeSpriteLvl7;
    public UnityEngine.Sprite availbeSpriteLvl8;
    public UnityEngine.Sprite availbeSpriteLvl9;
    public UnityEngine.Sprite availbeSpriteLvl10;
    public UnityEngine.Sprite availbeSpriteLvl11;
    public UnityEngine.Sprite availbeSpriteLvl12;
    public UnityEngine.Sprite availbeSpriteLvl13;
    public UnityEngine.Sprite availbeSpriteLvl14;
    public UnityEngine.Sprite availbeSpriteLvl15;
    public UnityEngine.Sprite availbeSpriteLvl16;
    public UnityEngine.Sprite availbeSpriteLvl17;
    public UnityEngine.Sprite availbeSpriteLvl18;
    public UnityEngine.Sprite availbeSpriteLvl19;
    /// <summary>
    /// Prefab for the panel shown the first time progress reaches 2. Its spawned copy goes into
    /// InstanceinfoPanel, and clicking the Okbutton tag destroys it.
    /// </summary>
    public UnityEngine.Transform infoPanel;
    /// <summary>
    /// Start assigns this only on the visit that first shows the panel; on other visits it keeps
    /// whatever the Inspector gave it.
    /// </summary>
    public UnityEngine.Transform InstanceinfoPanel;
    /// <summary>
    /// Prefab for the second one-time panel, shown the first time progress reaches 7. Its copy goes
    /// into InstanceinfoPanelW and is destroyed by the Okbutton2 tag.
    /// </summary>
    public UnityEngine.Transform infoPanelW;
    public UnityEngine.Transform InstanceinfoPanelW;
    /// <summary>
    /// Prefab that setUpMenu places as the first cell of the fourth row, ahead of Level16;
    /// instancemenuButton keeps the copy.
    /// </summary>
    public UnityEngine.Transform menuButton;
    public UnityEngine.Transform instancemenuButton;
    /// <summary>
    /// Background prefab. It is spawned at the viewport centre and pinned at z = 10, apart from the
    /// buttons at z = 0 and the info panels at z = -7.
    /// </summary>
    public UnityEngine.Transform prefabBG;
    public UnityEngine.Transform instanceBG;
    /// <summary>
    /// Level button prefabs and their spawned copies, in pairs: setUpMenu instantiates LevelN into
    /// InstanceLevelN, and Start changes only the copies. Start adds the BoxCollider to each copy's
    /// root object, so the ray hits that root and reads its tag; the root must carry the tag LevelN
    /// for a click to load anything.
    /// </summary>
    public UnityEngine.Transform Level1;
    public UnityEngine.Transform InstanceLevel1;
    public UnityEngine.Transform Level2;
    public UnityEngine.Transform InstanceLevel2;
    public UnityEngine.Transform Level3;
    public UnityEngine.Transform InstanceLevel3;
    public UnityEngine.Transform Level4;
    public UnityEngine.Transform InstanceLevel4;
    public UnityEngine.Transform Level5;
    public UnityEngine.Transform InstanceLevel5;
    public UnityEngine.Transform Level6;
    public UnityEngine.Transform InstanceLevel6;
    public UnityEngine.Transform Level7;
    public UnityEngine.Transform InstanceLevel7;
    public UnityEngine.Transform Level8;
    public UnityEngine.Transform InstanceLevel8;
    public UnityEngine.Transform Level9;
    public UnityEngine.Transform InstanceLevel9;
    public UnityEngine.Transform Level10;
    public UnityEngine.Transform InstanceLevel10;
    public UnityEngine.Transform Level11;
    public UnityEngine.Transform InstanceLevel11;
    public UnityEngine.Transform Level12;
    public UnityEngine.Transform InstanceLevel12;
    public UnityEngine.Transform Level13;
    public UnityEngine.Transform InstanceLevel13;
    public UnityEngine.Transform Level14;
    public UnityEngine.Transform InstanceLevel14;
    public UnityEngine.Transform Level15;
    public UnityEngine.Transform InstanceLevel15;
    public UnityEngine.Transform Level16;
    public UnityEngine.Transform InstanceLevel16;
    public UnityEngine.Transform Level17;
    public UnityEngine.Transform InstanceLevel17;
    public UnityEngine.Transform Level18;
    public UnityEngine.Transform InstanceLevel18;
    public UnityEngine.Transform Level19;
    public UnityEngine.Transform InstanceLevel19;
    /// <summary>
    /// Viewport step between neighbouring cells in a row. With addValueX = 0.2 and a row starting
    /// at 0.1, the five cells land at x = 0.1, 0.3, 0.5, 0.7 and 0.9.
    /// </summary>
    public float addValueX;
    /// <summary>
    /// Viewport drop from one row to the next. setUpMenu subtracts it, and viewport y grows upward,
    /// so a positive value moves each row lower on screen.
    /// </summary>
    public float addValueY;
    /// <summary>
    /// Viewport coordinates of the first cell. setUpMenu uses them as a running cursor and leaves
    /// them at the Level19 cell, so a second call would start from there, not from the Inspector
    /// values. Rows after the first restart at x = 0.1 whatever this starting X is.
    /// </summary>
    public float currentButtonPositionX;
    public float currentButtonPositionY;
    /// <summary>
    /// Highest unlocked level, loaded from PlayerPrefs in Start. It is 0 when the key is missing,
    /// which leaves every button locked.
    /// </summary>
    public int currentLevel;
    /// <summary>
    /// True when the saved PetCount is above zero; decides whether a level click goes through
    /// PetSelectionMenu.
    /// </summary>
    public bool goToPetScene;
    /// <summary>
    /// These fields hold the latest click's ray and hit only between the Raycast call and the tag
    /// checks in Update.
    /// </summary>
    private UnityEngine.Ray ray;
    private UnityEngine.RaycastHit hit;
    /// <summary>
    /// Unity creates the component itself, so all setup happens in Start and setUpMenu, not here.
    /// </summary>
    public levelSelectManager() {
    }
    /// <summary>
    /// Unity calls this once before the first Update. setUpMenu must run first: it creates the
    /// InstanceLevelN copies that every line below uses and resets them all to locked, and only
    /// after that does this method unlock levels 1 to currentLevel. Example: a saved CurrentLevel
    /// of 7 swaps the sprites of buttons 1 to 7 and gives each a new BoxCollider, and on a first
    /// visit it also spawns both info panels. Buttons 8 to 19 keep the locked sprite and get no
    /// collider from this code.
    /// </summary>
    public virtual void Start() {
        // Builds and locks every button; the checks below assume these copies already exist.
        this.setUpMenu();
        // GetInt returns 0 for a missing key, so a fresh profile unlocks nothing. A value above 19
        // unlocks all nineteen buttons, and zero or a negative value unlocks none.
        this.currentLevel = UnityEngine.PlayerPrefs.GetInt("CurrentLevel");
        // Prints the loaded progress to the Unity console.
        UnityEngine.Debug.Log(this.currentLevel);
        // A missing PetCount reads as 0, so the pet scene is skipped until some pet count above
        // zero has been saved.
        if (UnityEngine.PlayerPrefs.GetInt("PetCount") > 0) this.goToPetScene = true; else this.goToPetScene = false;
        // These are separate ifs, not else-ifs, so every check whose threshold is at or below
        // currentLevel runs and levels unlock cumulatively. Each unlock fetches the sprite
        // renderer with GetComponentInChildren, which searches the button and its children; if it
        // finds no SpriteRenderer, the sprite assignment throws.
        if (this.currentLevel >= 1) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel1.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl1;
            // The new collider makes the button clickable, because the raycast in Update only sees
            // objects that have colliders. The Destroy calls in setUpMenu targeted the component
            // that existed before this one was added, so this new collider is not removed.
            this.InstanceLevel1.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        // Reaching level 2 also triggers the level-select info panel, once per saved profile.
        if (this.currentLevel >= 2) {
            // The key works as a shown-once flag: only whether it exists is checked, never its
            // value. It is written before the panel spawns, so the panel never appears again
            // unless PlayerPrefs is cleared.
            if (!UnityEngine.PlayerPrefs.HasKey("InfoPanelLevelSelect")) {
                UnityEngine.PlayerPrefs.SetString("InfoPanelLevelSelect", string.Empty);
                // Viewport (0.5, 0.5) is the centre of the screen. The vector's z of 0 puts the
                // world point at the camera's own depth, which is why the z is overwritten a few
                // lines later.
                UnityEngine.Vector3 viewportCenter = new UnityEngine.Vector3(0.5f, 0.5f);
                UnityEngine.Vector3 panelPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportCenter);
                // The copy is kept so that Update can destroy it when something tagged Okbutton is
                // clicked.
                this.InstanceinfoPanel = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.infoPanel, panelPoint, UnityEngine.Quaternion.identity);
                UnityEngine.Vector3 panelPosition = this.InstanceinfoPanel.position;
                // Fixed depth of -7, distinct from the buttons at 0 and the background at 10.
                panelPosition.z = -7;
                this.InstanceinfoPanel.position = panelPosition;
            }
            ((UnityEngine.SpriteRenderer)this.InstanceLevel2.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl2;
            this.InstanceLevel2.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 3) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel3.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl3;
            this.InstanceLevel3.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 4) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel4.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl4;
            this.InstanceLevel4.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 5) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel5.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl5;
            this.InstanceLevel5.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 6) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel6.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl6;
            this.InstanceLevel6.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        // Second one-time panel, keyed by InfoPanelWeapon and stored in InstanceinfoPanelW so that
        // the Okbutton2 tag can close it. A profile whose first visit already has progress of 7 or
        // more gets both panels at once, both at the screen centre and both at z = -7.
        if (this.currentLevel >= 7) {
            if (!UnityEngine.PlayerPrefs.HasKey("InfoPanelWeapon")) {
                UnityEngine.PlayerPrefs.SetString("InfoPanelWeapon", string.Empty);
                UnityEngine.Vector3 viewportCenter = new UnityEngine.Vector3(0.5f, 0.5f);
                UnityEngine.Vector3 panelPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportCenter);
                this.InstanceinfoPanelW = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.infoPanelW, panelPoint, UnityEngine.Quaternion.identity);
                UnityEngine.Vector3 panelPosition = this.InstanceinfoPanelW.position;
                panelPosition.z = -7;
                this.InstanceinfoPanelW.position = panelPosition;
            }
            ((UnityEngine.SpriteRenderer)this.InstanceLevel7.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl7;
            this.InstanceLevel7.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 8) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel8.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl8;
            this.InstanceLevel8.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 9) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel9.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl9;
            this.InstanceLevel9.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        // setUpMenu starts new rows at Level6, Level11 and Level16, but unlocking ignores rows and
        // goes only by level number.
        if (this.currentLevel >= 10) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel10.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl10;
            this.InstanceLevel10.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 11) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel11.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl11;
            this.InstanceLevel11.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 12) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel12.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl12;
            this.InstanceLevel12.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 13) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel13.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl13;
            this.InstanceLevel13.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 14) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel14.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl14;
            this.InstanceLevel14.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 15) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel15.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl15;
            this.InstanceLevel15.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 16) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel16.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl16;
            this.InstanceLevel16.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 17) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel17.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl17;
            this.InstanceLevel17.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        if (this.currentLevel >= 18) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel18.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl18;
            this.InstanceLevel18.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
        // Last threshold; the grid has no button beyond Level19.
        if (this.currentLevel >= 19) {
            ((UnityEngine.SpriteRenderer)this.InstanceLevel19.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.availbeSpriteLvl19;
            this.InstanceLevel19.gameObject.AddComponent(typeof(UnityEngine.BoxCollider));
        }
    }
    /// <summary>
    /// Runs every frame but does work only on the frame the left mouse button goes down. The ray
    /// from Camera.main through the cursor picks the nearest collider, and that collider's tag
    /// decides the action. Level tags store WhatLevelToLoad in PlayerPrefs, plus maxPetNumber when
    /// goToPetScene is set, and call Save before loading.
    /// </summary>
    public virtual void Update() {
        // GetMouseButtonDown is true only on the frame of the press, so holding the button down
        // acts once.
        if (!UnityEngine.Input.GetMouseButtonDown(0)) return;
        // Uses the same Camera.main that placed the buttons in setUpMenu, so screen clicks line up
        // with the grid.
        this.ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
        // Raycast only hits colliders, which is how locked levels are skipped: setUpMenu removed
        // their BoxColliders, and Start added new ones only to unlocked levels.
        if (UnityEngine.Physics.Raycast(this.ray, out this.hit)) {
            // The click sound plays for any hit, before the tag is known. PlayClipAtPoint plays it
            // from a temporary audio source at the hit position.
            UnityEngine.AudioSource.PlayClipAtPoint(this.buttonsSound, this.hit.transform.position);
            // LoadLevel does not return from this method, so the tag checks below still run; they
            // cannot match, because one hit has one tag.
            if (this.hit.transform.tag == "Backtomenubutton") UnityEngine.Application.LoadLevel("MainMenu");
            // Closes the first info panel through the reference Start saved. InstanceinfoPanel
            // must point at a live panel, or the gameObject access fails.
            if (this.hit.transform.tag == "Okbutton") UnityEngine.Object.Destroy(this.InstanceinfoPanel.gameObject);
            // This else belongs only to the Okbutton2 test, so every other tag, including
            // Backtomenubutton and Okbutton, also enters the level chain below. There it matches
            // no LevelN test and nothing more happens.
            if (this.hit.transform.tag == "Okbutton2") UnityEngine.Object.Destroy(this.InstanceinfoPanelW.gameObject); else {
                // One branch per level tag, nested as else-ifs, so at most one level branch runs
                // per click.
                if (this.hit.transform.tag == "Level1") {
                    // With pets saved, every level goes to PetSelectionMenu and also stores
                    // maxPetNumber. Without pets, Level1 goes to InfoScene and every other level
                    // loads the scene named Level1; in both cases WhatLevelToLoad names the chosen
                    // level.
                    if (this.goToPetScene) {
                        // WhatLevelToLoad is written the same way on both paths; only the scene
                        // loaded differs.
                        UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level1");
                        // maxPetNumber grows with the level: 1 for Level1, 2 for Levels 2-3, 3 for
                        // 4-8, 4 for 9-10, 5 for 11-13, 6 for 14, 7 for 15-17 and 9 for 18-19.
                        UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 1);
                        // Save writes the changed keys to disk before the scene switches, so the
                        // next scene reads values that are already stored.
                        UnityEngine.PlayerPrefs.Save();
                        UnityEngine.Application.LoadLevel("PetSelectionMenu");
                    } else {
                        // This branch writes no maxPetNumber, so any value saved by an earlier
                        // click on the pet path stays in PlayerPrefs.
                        UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level1");
                        UnityEngine.PlayerPrefs.Save();
                        // Only Level1 goes through InfoScene; every other branch on the no-pet
                        // path loads the scene named Level1 directly.
                        UnityEngine.Application.LoadLevel("InfoScene");
                    }
                } else {
                    if (this.hit.transform.tag == "Level2") {
                        if (this.goToPetScene) {
                            UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level2");
                            // Level2 and Level3 share a limit of 2.
                            UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 2);
                            UnityEngine.PlayerPrefs.Save();
                            UnityEngine.Application.LoadLevel("PetSelectionMenu");
                        } else {
                            UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level2");
                            UnityEngine.PlayerPrefs.Save();
                            // The scene named Level1 is loaded for level 2 too; only the
                            // WhatLevelToLoad string set above differs from the other levels.
                            UnityEngine.Application.LoadLevel("Level1");
                        }
                    } else {
                        if (this.hit.transform.tag == "Level3") {
                            if (this.goToPetScene) {
                                UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level3");
                                UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 2);
                                UnityEngine.PlayerPrefs.Save();
                                UnityEngine.Application.LoadLevel("PetSelectionMenu");
                            } else {
                                UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level3");
                                UnityEngine.PlayerPrefs.Save();
                                UnityEngine.Application.LoadLevel("Level1");
                            }
                        } else {
                            if (this.hit.transform.tag == "Level4") {
                                if (this.goToPetScene) {
                                    UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level4");
                                    // From Level4 through Level8 the limit stays at 3.
                                    UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 3);
                                    UnityEngine.PlayerPrefs.Save();
                                    UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                } else {
                                    UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level4");
                                    UnityEngine.PlayerPrefs.Save();
                                    UnityEngine.Application.LoadLevel("Level1");
                                }
                            } else {
                                if (this.hit.transform.tag == "Level5") {
                                    if (this.goToPetScene) {
                                        UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level5");
                                        UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 3);
                                        UnityEngine.PlayerPrefs.Save();
                                        UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                    } else {
                                        UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level5");
                                        UnityEngine.PlayerPrefs.Save();
                                        UnityEngine.Application.LoadLevel("Level1");
                                    }
                                } else {
                                    if (this.hit.transform.tag == "Level6") {
                                        if (this.goToPetScene) {
                                            UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level6");
                                            UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 3);
                                            UnityEngine.PlayerPrefs.Save();
                                            UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                        } else {
                                            UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level6");
                                            UnityEngine.PlayerPrefs.Save();
                                            UnityEngine.Application.LoadLevel("Level1");
                                        }
                                    } else {
                                        if (this.hit.transform.tag == "Level7") {
                                            if (this.goToPetScene) {
                                                UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level7");
                                                UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 3);
                                                UnityEngine.PlayerPrefs.Save();
                                                UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                            } else {
                                                UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level7");
                                                UnityEngine.PlayerPrefs.Save();
                                                UnityEngine.Application.LoadLevel("Level1");
                                            }
                                        } else {
                                            if (this.hit.transform.tag == "Level8") {
                                                if (this.goToPetScene) {
                                                    UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level8");
                                                    UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 3);
                                                    UnityEngine.PlayerPrefs.Save();
                                                    UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                } else {
                                                    UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level8");
                                                    UnityEngine.PlayerPrefs.Save();
                                                    UnityEngine.Application.LoadLevel("Level1");
                                                }
                                            } else {
                                                if (this.hit.transform.tag == "Level9") {
                                                    if (this.goToPetScene) {
                                                        UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level9");
                                                        // Levels 9 and 10 share a limit of 4.
                                                        UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 4);
                                                        UnityEngine.PlayerPrefs.Save();
                                                        UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                    } else {
                                                        UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level9");
                                                        UnityEngine.PlayerPrefs.Save();
                                                        UnityEngine.Application.LoadLevel("Level1");
                                                    }
                                                } else {
                                                    if (this.hit.transform.tag == "Level10") {
                                                        if (this.goToPetScene) {
                                                            UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level10");
                                                            UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 4);
                                                            UnityEngine.PlayerPrefs.Save();
                                                            UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                        } else {
                                                            UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level10");
                                                            UnityEngine.PlayerPrefs.Save();
                                                            UnityEngine.Application.LoadLevel("Level1");
                                                        }
                                                    } else {
                                                        if (this.hit.transform.tag == "Level11") {
                                                            if (this.goToPetScene) {
                                                                UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level11");
                                                                // Levels 11 to 13 share a limit of 5.
                                                                UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 5);
                                                                UnityEngine.PlayerPrefs.Save();
                                                                UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                            } else {
                                                                UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level11");
                                                                UnityEngine.PlayerPrefs.Save();
                                                                UnityEngine.Application.LoadLevel("Level1");
                                                            }
                                                        } else {
                                                            if (this.hit.transform.tag == "Level12") {
                                                                if (this.goToPetScene) {
                                                                    UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level12");
                                                                    UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 5);
                                                                    UnityEngine.PlayerPrefs.Save();
                                                                    UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                                } else {
                                                                    UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level12");
                                                                    UnityEngine.PlayerPrefs.Save();
                                                                    UnityEngine.Application.LoadLevel("Level1");
                                                                }
                                                            } else {
                                                                if (this.hit.transform.tag == "Level13") {
                                                                    if (this.goToPetScene) {
                                                                        UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level13");
                                                                        UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 5);
                                                                        UnityEngine.PlayerPrefs.Save();
                                                                        UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                                    } else {
                                                                        UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level13");
                                                                        UnityEngine.PlayerPrefs.Save();
                                                                        UnityEngine.Application.LoadLevel("Level1");
                                                                    }
                                                                } else {
                                                                    if (this.hit.transform.tag == "Level14") {
                                                                        if (this.goToPetScene) {
                                                                            UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level14");
                                                                            // Level14 alone has a limit of 6.
                                                                            UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 6);
                                                                            UnityEngine.PlayerPrefs.Save();
                                                                            UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                                        } else {
                                                                            UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level14");
                                                                            UnityEngine.PlayerPrefs.Save();
                                                                            UnityEngine.Application.LoadLevel("Level1");
                                                                        }
                                                                    } else {
                                                                        if (this.hit.transform.tag == "Level15") {
                                                                            if (this.goToPetScene) {
                                                                                UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level15");
                                                                                // Levels 15 to 17 share a limit of 7.
                                                                                UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 7);
                                                                                UnityEngine.PlayerPrefs.Save();
                                                                                UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                                            } else {
                                                                                UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level15");
                                                                                UnityEngine.PlayerPrefs.Save();
                                                                                UnityEngine.Application.LoadLevel("Level1");
                                                                            }
                                                                        } else {
                                                                            if (this.hit.transform.tag == "Level16") {
                                                                                if (this.goToPetScene) {
                                                                                    UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level16");
                                                                                    UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 7);
                                                                                    UnityEngine.PlayerPrefs.Save();
                                                                                    UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                                                } else {
                                                                                    UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level16");
                                                                                    UnityEngine.PlayerPrefs.Save();
                                                                                    UnityEngine.Application.LoadLevel("Level1");
                                                                                }
                                                                            } else {
                                                                                if (this.hit.transform.tag == "Level17") {
                                                                                    if (this.goToPetScene) {
                                                                                        UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level17");
                                                                                        UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 7);
                                                                                        UnityEngine.PlayerPrefs.Save();
                                                                                        UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                                                    } else {
                                                                                        UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level17");
                                                                                        UnityEngine.PlayerPrefs.Save();
                                                                                        UnityEngine.Application.LoadLevel("Level1");
                                                                                    }
                                                                                } else {
                                                                                    if (this.hit.transform.tag == "Level18") {
                                                                                        if (this.goToPetScene) {
                                                                                            UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level18");
                                                                                            // The limit goes from 7 straight to 9 here; Level18
                                                                                            // and Level19 share it.
                                                                                            UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 9);
                                                                                            UnityEngine.PlayerPrefs.Save();
                                                                                            UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                                                        } else {
                                                                                            UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level18");
                                                                                            UnityEngine.PlayerPrefs.Save();
                                                                                            UnityEngine.Application.LoadLevel("Level1");
                                                                                        }
                                                                                    } else {
                                                                                        // Last branch. A tag outside Level1 to Level19 gets
                                                                                        // no match here and loads nothing.
                                                                                        if (this.hit.transform.tag == "Level19") {
                                                                                            if (this.goToPetScene) {
                                                                                                UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level19");
                                                                                                UnityEngine.PlayerPrefs.SetInt("maxPetNumber", 9);
                                                                                                UnityEngine.PlayerPrefs.Save();
                                                                                                UnityEngine.Application.LoadLevel("PetSelectionMenu");
                                                                                            } else {
                                                                                                UnityEngine.PlayerPrefs.SetString("WhatLevelToLoad", "Level19");
                                                                                                UnityEngine.PlayerPrefs.Save();
                                                                                                UnityEngine.Application.LoadLevel("Level1");
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Lays out the grid in viewport space. For each cell it turns the cursor into a world point
    /// through Camera.main, instantiates the prefab there and sets z to 0. Rows 1 to 3 hold Levels
    /// 1-5, 6-10 and 11-15; row 4 starts with the menu button and then holds Levels 16-19. Example
    /// with start (0.1, 0.8), addValueX = 0.2 and addValueY = 0.2: row 1 sits at y = 0.8 with x
    /// from 0.1 to 0.9, and rows 2, 3 and 4 sit at y = 0.6, 0.4 and 0.2. It ends by locking every
    /// level copy.
    /// </summary>
    public virtual void setUpMenu() {
        // Starts from the Inspector's cursor. The vector's z of 0 gives a point at the camera's
        // depth, which is corrected below.
        UnityEngine.Vector3 viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        // ViewportToWorldPoint maps (0, 0) to the bottom-left and (1, 1) to the top-right of the
        // camera's view, so the layout follows the screen size.
        UnityEngine.Vector3 worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        // Instantiate is given a Transform prefab, so the cast to Transform holds as long as
        // Level1 is assigned.
        this.InstanceLevel1 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level1, worldPoint, UnityEngine.Quaternion.identity);
        UnityEngine.Vector3 position = this.InstanceLevel1.position;
        // Every button is set to z = 0 so that all cells share one depth, whatever the camera's
        // position.
        position.z = 0;
        this.InstanceLevel1.position = position;
        // The background is created between Level1 and Level2 at its own point, the screen centre,
        // and does not move the cursor.
        viewportPoint = new UnityEngine.Vector3(0.5f, 0.5f);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.instanceBG = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.prefabBG, worldPoint, UnityEngine.Quaternion.identity);
        this.instanceBG.transform.Translate(0, 0, 10);
        position = this.instanceBG.position;
        // The background's final depth is 10, separate from the buttons at 0.
        position.z = 10;
        this.instanceBG.position = position;
        // The cursor advances only after Level1 and the background, so Level2 lands one addValueX
        // to the right of Level1.
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel2 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level2, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel2.position;
        position.z = 0;
        this.InstanceLevel2.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel3 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level3, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel3.position;
        position.z = 0;
        this.InstanceLevel3.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel4 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level4, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel4.position;
        position.z = 0;
        this.InstanceLevel4.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel5 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level5, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel5.position;
        position.z = 0;
        this.InstanceLevel5.position = position;
        // Each new row restarts at the fixed viewport x of 0.1, not at the Inspector's starting X,
        // and moves down by addValueY. With a starting X other than 0.1, row 1 is shifted sideways
        // from the rows below it.
        this.currentButtonPositionX = 0.1f;
        this.currentButtonPositionY = this.currentButtonPositionY - this.addValueY;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel6 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level6, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel6.position;
        position.z = 0;
        this.InstanceLevel6.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel7 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level7, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel7.position;
        position.z = 0;
        this.InstanceLevel7.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel8 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level8, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel8.position;
        position.z = 0;
        this.InstanceLevel8.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel9 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level9, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel9.position;
        position.z = 0;
        this.InstanceLevel9.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel10 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level10, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel10.position;
        position.z = 0;
        this.InstanceLevel10.position = position;
        // The same row break starts row three, Levels 11 to 15.
        this.currentButtonPositionX = 0.1f;
        this.currentButtonPositionY = this.currentButtonPositionY - this.addValueY;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel11 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level11, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel11.position;
        position.z = 0;
        this.InstanceLevel11.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel12 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level12, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel12.position;
        position.z = 0;
        this.InstanceLevel12.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel13 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level13, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel13.position;
        position.z = 0;
        this.InstanceLevel13.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel14 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level14, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel14.position;
        position.z = 0;
        this.InstanceLevel14.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel15 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level15, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel15.position;
        position.z = 0;
        this.InstanceLevel15.position = position;
        // Fourth row: the menu button takes the first cell at x = 0.1, which pushes Levels 16 to
        // 19 one step right so that they sit under columns two to five.
        this.currentButtonPositionX = 0.1f;
        this.currentButtonPositionY = this.currentButtonPositionY - this.addValueY;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        // Kept in instancemenuButton. Unlike the level copies, it gets no sprite swap and no
        // collider removal, so whatever collider its prefab carries works from the first frame.
        this.instancemenuButton = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.menuButton, worldPoint, UnityEngine.Quaternion.identity);
        position = this.instancemenuButton.position;
        position.z = 0;
        this.instancemenuButton.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel16 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level16, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel16.position;
        position.z = 0;
        this.InstanceLevel16.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel17 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level17, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel17.position;
        position.z = 0;
        this.InstanceLevel17.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        this.InstanceLevel18 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level18, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel18.position;
        position.z = 0;
        this.InstanceLevel18.position = position;
        this.currentButtonPositionX = this.currentButtonPositionX + this.addValueX;
        viewportPoint = new UnityEngine.Vector3(this.currentButtonPositionX, this.currentButtonPositionY);
        worldPoint = UnityEngine.Camera.main.ViewportToWorldPoint(viewportPoint);
        // After this, currentButtonPositionX and currentButtonPositionY hold the Level19 cell, not
        // their starting values.
        this.InstanceLevel19 = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.Level19, worldPoint, UnityEngine.Quaternion.identity);
        position = this.InstanceLevel19.position;
        position.z = 0;
        this.InstanceLevel19.position = position;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel1.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel2.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel3.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel4.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel5.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel6.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel7.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel8.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel9.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel10.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel11.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel12.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel13.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel14.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel15.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel16.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel17.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel18.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        ((UnityEngine.SpriteRenderer)this.InstanceLevel19.GetComponentInChildren(typeof(UnityEngine.SpriteRenderer))).sprite = this.levelLockedSprite;
        // By now all nineteen copies show levelLockedSprite. Removing each BoxCollider leaves a
        // button without one for Update's raycast to hit until Start adds a new one. Destroy takes
        // effect at the end of the frame and removes only the component fetched here, so the
        // collider Start adds later in the same frame is a different object and stays.
        UnityEngine.Object.Destroy(this.InstanceLevel1.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel2.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel3.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel4.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel5.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel6.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel7.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel8.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel9.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel10.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel11.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel12.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel13.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel14.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel15.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel16.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel17.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel18.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
        UnityEngine.Object.Destroy(this.InstanceLevel19.gameObject.GetComponent(typeof(UnityEngine.BoxCollider)));
    }
    public virtual void Main() {
    }
}
