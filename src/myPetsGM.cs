/*
 * Builds the pets screen and handles its clicks. Start places the background and a menu button,
 * shows an intro panel on the first visit only, then calls spawnOwnedPets. spawnOwnedPets clones
 * one scene object for each pet whose PlayerPrefs key exists, at fixed screen positions. Update
 * turns each left click into a raycast and acts on the tag of the object hit: pet tags open that
 * pet's info window, matching ok and cancel tags close it, and two other tags return to the main
 * menu or dismiss the intro panel. The shared menuWindowOpen flag lets a pet click open a window
 * only while the flag is clear.
 */
using System;
using UnityEngine;

[Serializable]
public class myPetsGM : MonoBehaviour
{
    /// <summary>
    /// Played at the hit point for every click whose ray strikes any collider, before any tag is
    /// checked, so clicks on objects with no tag branch still make the sound.
    /// </summary>
    public AudioClip buttonsSound;

    /// <summary>
    /// Fields come in pairs: the first of each pair is the prefab to clone, and the second holds
    /// the clone so a later step can move or destroy it. The background clone ends at depth z = 10,
    /// the largest z this class uses.
    /// </summary>
    public Transform prefabBG;
    public Transform instanceBG;

    /// <summary>
    /// Start places the menu button near the bottom-left corner at z = -3.
    /// </summary>
    public Transform prefabMenuButton;
    public Transform instancePrefabMenuButton;

    /// <summary>
    /// Intro panel cloned only on the first visit. Its clone is the object the Okbutton tag
    /// destroys.
    /// </summary>
    public Transform infoPanel;
    public Transform InstanceinfoPanel;

    /// <summary>
    /// Pet prefabs, one pair per pet. spawnOwnedPets fills an Instance field only when that pet's
    /// PlayerPrefs key exists, so the others stay null. boat, boat2 and boat3 are alternatives
    /// chosen by upgrade keys, and crab is likewise replaced by crab2 with crab3.
    /// </summary>
    public Transform boat3Prefab;
    public Transform Instanceboat3Prefab;
    
    public Transform boat2Prefab;
    public Transform Instanceboat2Prefab;

    public Transform crabPrefab;
    public Transform InstancecrabPrefab;

    public Transform crab2Prefab;
    public Transform Instancecrab2Prefab;

    public Transform crab3Prefab;
    public Transform Instancecrab3Prefab;

    public Transform eelPrefab;
    public Transform InstanceeelPrefab;

    public  Transform boatPrefab;
    public Transform InstanceboatPrefab;

    public  Transform turtlePrefab;
    public Transform InstanceturtlePrefab;

    public Transform goldFishPrefab;
    public Transform InstancegoldFishPrefab;

    public Transform AngelFishPrefab;
    public Transform InstanceAngelFishPrefab;

    public Transform MotherFishPrefab;
    public Transform InstanceMotherFishPrefab;

    public  Transform SeahorsePrefab;
    public Transform InstanceSeahorsePrefab;

    public Transform FatherfishPrefab;
    public Transform InstanceFatherfishPrefab;

    /// <summary>
    /// Both twin prefabs are cloned together under the single Twinhorses key, at the same height
    /// and side by side.
    /// </summary>
    public Transform Twinhorse1Prefab;
    public Transform InstanceTwinhorse1Prefab;

    public Transform Twinhorse2Prefab;
    public Transform InstanceTwinhorse2Prefab;

    public Transform ArmorturtlePrefab;
    public Transform InstanceArmorturtlePrefab;

    public Transform DiamondfishPrefab;
    public Transform InstanceDiamondfishPrefab;

    /// <summary>
    /// Set when a pet click opens an info window, and cleared by any ok or cancel tag. While it is
    /// set, further pet clicks are ignored, so a pet click cannot stack a second window on the
    /// first.
    /// </summary>
    public bool menuWindowOpen;

    /// <summary>
    /// Info-window prefabs, one for each pet tag in Update. Each clone is placed at screen centre
    /// at z = -3 and destroyed by that pet's ok or cancel tag. The crab2Info window answers the
    /// twincrab tag, and twinhorsesInfo answers the twinhorses tag.
    /// </summary>
    public Transform armorTurtleInfo;
    public Transform InstancearmorTurtleInfo;

    public Transform twinhorsesInfo;
    public Transform InstanceetwinhorsesInfo;

    public Transform diamondfisInfo;
    public Transform InstancediamondfisInfo;

    public Transform fatherfishInfo;
    public Transform InstancefatherfishInfo;

    public  Transform eelInfo;
    public Transform InstanceeelInfo;

    public  Transform angelInfo;
    public Transform InstanceangelInfo;

    public  Transform boat2Info;
    public Transform Instanceboat2Info;

    public  Transform boat3Info;
    public Transform Instanceboat3Info;

    public  Transform boatInfo;
    public Transform InstanceboatInfo;

    public Transform crabInfo;
    public Transform InstancecrabInfo;

     public Transform crab2Info;
    public Transform Instancecrab2Info;

    public  Transform turtleInfo;
    public Transform InstanceturtleInfo;

    public  Transform seahorseInfo;
    public Transform InstanceseahorseInfo;

    public  Transform goldfishInfo;
    public Transform InstancegoldfishInfo;

    public  Transform motherFishInfo;
    public Transform InstancemotherFishInfo;

    /// <summary>
    /// These fields are used only as scratch space. Update overwrites both on every left click
    /// before reading them.
    /// </summary>
    private Ray ray;
    private RaycastHit hit;
    
    /// <summary>
    /// Runs once before the first Update. Each object goes through the same steps: convert a
    /// viewport point to world space with Camera.main, instantiate the prefab there, then overwrite
    /// z to set its depth. Viewport coordinates run from (0,0) at the bottom-left to (1,1) at the
    /// top-right, so (0.5, 0.5) is screen centre. Like every Camera.main use here, this needs a
    /// camera tagged MainCamera.
    /// </summary>
    public  virtual void Start()
    {
        var AspectBGVector = new Vector3(0.5f, 0.5f);
        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);

        // Whatever depth ViewportToWorldPoint and the Translate below produce, the next three
        // lines pin z to 10. The background therefore sits apart from the pets at 0 and the
        // windows at -3.
        instanceBG = Instantiate(prefabBG, AspectBGVector, Quaternion.identity);
        instanceBG.transform.Translate(0, 0, 10);
        // Transform.position returns a struct copy, so z is edited on a local variable and written
        // back. Assigning instanceBG.position.z directly would not compile.
        var bgPosition = instanceBG.position;
        bgPosition.z = 10;
        instanceBG.position = bgPosition;


        // (0.1, 0.1) is ten percent in from the left edge and ten percent up from the bottom edge.
        AspectBGVector = new Vector3(0.1f, 0.1f);
        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);

        instancePrefabMenuButton = Instantiate(prefabMenuButton, AspectBGVector, Quaternion.identity);

        var menuButtonPosition = instancePrefabMenuButton.position;
        menuButtonPosition.z = -3;
        instancePrefabMenuButton.position = menuButtonPosition;

        // First-visit check. Only the key's presence matters, not its value, so storing an empty
        // string is enough to skip the panel on later visits.
        if (!PlayerPrefs.HasKey("InfoPanelPets"))
        {
            PlayerPrefs.SetString("InfoPanelPets", string.Empty);

            AspectBGVector = new Vector3(0.5f, 0.5f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceinfoPanel = Instantiate(infoPanel, AspectBGVector, Quaternion.identity);
            var infoPanelPosition = InstanceinfoPanel.position;
            // z = -7 is the most negative depth this class uses, set apart from the -3 layer
            // shared by the menu button and the info windows.
            infoPanelPosition.z = -7;
            InstanceinfoPanel.position = infoPanelPosition;
        }

        // Pets are spawned whether or not the intro panel was just shown.
        spawnOwnedPets();
    }

    /// <summary>
    /// Polls once per frame. GetMouseButtonDown is true only in the frame the left button goes
    /// down, so holding the button triggers one dispatch. Physics.Raycast tests 3D colliders and
    /// reports the nearest hit, so a clickable object needs a 3D Collider. Tags are compared with
    /// ==, so they must match exactly, including case.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                AudioSource.PlayClipAtPoint(buttonsSound, hit.transform.position);
                var AspectBGVector = new Vector3(0.5f, 0.5f);
                // This check is separate from the else-if chain below. After LoadLevel is called,
                // the same click still runs through the later checks, none of which can match this
                // tag.
                if (hit.transform.tag == "Backtomenubutton")
                    Application.LoadLevel("MainMenu");

                // Destroys the first-visit panel. Start sets InstanceinfoPanel only when the
                // InfoPanelPets key was missing.
                if (hit.transform.tag == "Okbutton") Destroy(InstanceinfoPanel.gameObject);

                else if (hit.transform.tag == "turtle")
                {
                    // Every pet branch follows this pattern: open only while menuWindowOpen is
                    // clear, set the flag, then clone the window at screen centre and move it to z
                    // = -3.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstanceturtleInfo = Instantiate(turtleInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosturtleInfo = InstanceturtleInfo.position;
                        tempPosturtleInfo.z = -3;
                        InstanceturtleInfo.position = tempPosturtleInfo;
                    }
                }
                else if (hit.transform.tag == "okTurtleButton")
                {
                    // The ok and cancel branches have the same effect: clear the flag so another
                    // pet can open its window, and destroy this pet's window. Either button closes
                    // it.
                    menuWindowOpen = false;
                    Destroy(InstanceturtleInfo.gameObject);
                }
                else if (hit.transform.tag == "TurtleCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceturtleInfo.gameObject);
                }
                else if (hit.transform.tag == "boat")
                {
                    // Same flow as the turtle branch. For example, clicking a turtle with no
                    // window open creates InstanceturtleInfo and sets the flag. Clicking the boat
                    // next does nothing until okTurtleButton or TurtleCancelButton clears the
                    // flag.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstanceboatInfo = Instantiate(boatInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosboatInfo = InstanceboatInfo.position;
                        tempPosboatInfo.z = -3;
                        InstanceboatInfo.position = tempPosboatInfo;
                    }
                }
                else if (hit.transform.tag == "okBoatButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceboatInfo.gameObject);
                }
                else if (hit.transform.tag == "BoatCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceboatInfo.gameObject);
                }
                else if (hit.transform.tag == "boat2")
                {
                    // The boat2 tag opens boat2Info. Its ok tag is okBoat2, which has no Button
                    // suffix.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        Instanceboat2Info = Instantiate(boat2Info, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosboat2Info = Instanceboat2Info.position;
                        tempPosboat2Info.z = -3;
                        Instanceboat2Info.position = tempPosboat2Info;
                    }
                }
                else if (hit.transform.tag == "okBoat2")
                {
                    
                    menuWindowOpen = false;
                    Destroy(Instanceboat2Info.gameObject);
                }
                else if (hit.transform.tag == "Boat2CancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(Instanceboat2Info.gameObject);
                }
                else if (hit.transform.tag == "boat3")
                {
                    // Update reacts only to which tag was hit, not to which boat tier
                    // spawnOwnedPets created. The boat3 tag always opens boat3Info.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        Instanceboat3Info = Instantiate(boat3Info, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosboat3Info = Instanceboat3Info.position;
                        tempPosboat3Info.z = -3;
                        Instanceboat3Info.position = tempPosboat3Info;
                    }
                }
                else if (hit.transform.tag == "okBoat3")
                {
                    
                    menuWindowOpen = false;
                    Destroy(Instanceboat3Info.gameObject);
                }
                else if (hit.transform.tag == "Boat3CancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(Instanceboat3Info.gameObject);
                }
                else if (hit.transform.tag == "motherfish")
                {
                    // The motherfish window closes on okMamaButton or MotherFishCancelButton. The
                    // tag and field names differ, so any rename must keep them paired by hand.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstancemotherFishInfo = Instantiate(motherFishInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosmotherFishInfo = InstancemotherFishInfo.position;
                        tempPosmotherFishInfo.z = -3;
                        InstancemotherFishInfo.position = tempPosmotherFishInfo;
                    }
                }
                else if (hit.transform.tag == "okMamaButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstancemotherFishInfo.gameObject);
                }
                else if (hit.transform.tag == "MotherFishCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstancemotherFishInfo.gameObject);
                }
                else if (hit.transform.tag == "crab")
                {
                    // The crab tag opens crabInfo, the window for the single crab.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstancecrabInfo = Instantiate(crabInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPoscrabInfo = InstancecrabInfo.position;
                        tempPoscrabInfo.z = -3;
                        InstancecrabInfo.position = tempPoscrabInfo;
                    }
                }
                else if (hit.transform.tag == "okCrabButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstancecrabInfo.gameObject);
                }
                else if (hit.transform.tag == "CrabCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstancecrabInfo.gameObject);
                }
                else if (hit.transform.tag == "twincrab")
                {
                    // The twincrab tag opens crab2Info, and okTwincrab or twincrabCancelButton
                    // closes it. Tag names and field names differ here, so they must be kept
                    // paired by hand.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        Instancecrab2Info = Instantiate(crab2Info, AspectBGVector, Quaternion.identity);
                        Vector3 tempPoscrab2Info = Instancecrab2Info.position;
                        tempPoscrab2Info.z = -3;
                        Instancecrab2Info.position = tempPoscrab2Info;
                    }
                }
                else if (hit.transform.tag == "okTwincrab")
                {
                    menuWindowOpen = false;
                    Destroy(Instancecrab2Info.gameObject);
                }
                else if (hit.transform.tag == "twincrabCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(Instancecrab2Info.gameObject);
                }
                else if (hit.transform.tag == "seahorse")
                {
                    // The seahorse tag opens seahorseInfo through the same open pattern.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstanceseahorseInfo = Instantiate(seahorseInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosseahorseInfo = InstanceseahorseInfo.position;
                        tempPosseahorseInfo.z = -3;
                        InstanceseahorseInfo.position = tempPosseahorseInfo;
                    }
                }
                else if (hit.transform.tag == "okSeahorseButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceseahorseInfo.gameObject);
                }
                else if (hit.transform.tag == "SeahorseCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceseahorseInfo.gameObject);
                }
                else if (hit.transform.tag == "goldfish")
                {
                    // The goldfish tag opens goldfishInfo. Its ok tag is okGoldButton.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstancegoldfishInfo = Instantiate(goldfishInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosgoldInfo = InstancegoldfishInfo.position;
                        tempPosgoldInfo.z = -3;
                        InstancegoldfishInfo.position = tempPosgoldInfo;
                    }
                }
                else if (hit.transform.tag == "okGoldButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstancegoldfishInfo.gameObject);
                }
                else if (hit.transform.tag == "GoldFishCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstancegoldfishInfo.gameObject);
                }
                else if (hit.transform.tag == "angel")
                {
                    // The angel tag opens angelInfo. It closes on okAngelButton or
                    // AngelFishCancelButton.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstanceangelInfo = Instantiate(angelInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosangelInfo = InstanceangelInfo.position;
                        tempPosangelInfo.z = -3;
                        InstanceangelInfo.position = tempPosangelInfo;
                    }
                }
                else if (hit.transform.tag == "okAngelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceangelInfo.gameObject);
                }
                else if (hit.transform.tag == "AngelFishCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceangelInfo.gameObject);
                }
                else if (hit.transform.tag == "eal")
                {
                    // This tag is spelled eal, and the eel's ok tag is okEelBUtton. Both must
                    // match the tags set on the objects exactly, character for character.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstanceeelInfo = Instantiate(eelInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPoseelInfo = InstanceeelInfo.position;
                        tempPoseelInfo.z = -3;
                        InstanceeelInfo.position = tempPoseelInfo;
                    }
                }
                else if (hit.transform.tag == "okEelBUtton")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceeelInfo.gameObject);
                }
                else if (hit.transform.tag == "EelCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceeelInfo.gameObject);
                }
                else if (hit.transform.tag == "fatherfish")
                {
                    // The fatherfish tag opens fatherfishInfo. It closes on okFather or
                    // FatherfishCancelButton.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstancefatherfishInfo = Instantiate(fatherfishInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosfatherfishInfo = InstancefatherfishInfo.position;
                        tempPosfatherfishInfo.z = -3;
                        InstancefatherfishInfo.position = tempPosfatherfishInfo;
                    }
                }
                else if (hit.transform.tag == "okFather")
                {
                    menuWindowOpen = false;
                    Destroy(InstancefatherfishInfo.gameObject);
                }
                else if (hit.transform.tag == "FatherfishCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstancefatherfishInfo.gameObject);
                }
                else if (hit.transform.tag == "twinhorses")
                {
                    // One window, InstanceetwinhorsesInfo, serves the twinhorses tag, even though
                    // spawnOwnedPets creates two twin objects.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstanceetwinhorsesInfo = Instantiate(twinhorsesInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosetwinhorsesInfo = InstanceetwinhorsesInfo.position;
                        tempPosetwinhorsesInfo.z = -3;
                        InstanceetwinhorsesInfo.position = tempPosetwinhorsesInfo;
                    }
                }
                else if (hit.transform.tag == "okTwin")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceetwinhorsesInfo.gameObject);
                }
                else if (hit.transform.tag == "TwinhorsesCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstanceetwinhorsesInfo.gameObject);
                }
                else if (hit.transform.tag == "armorturtle")
                {
                    // The armorturtle tag opens armorTurtleInfo. It closes on okArmor or
                    // ArmorturtleCancelButton.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstancearmorTurtleInfo = Instantiate(armorTurtleInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosarmorturtleInfo = InstancearmorTurtleInfo.position;
                        tempPosarmorturtleInfo.z = -3;
                        InstancearmorTurtleInfo.position = tempPosarmorturtleInfo;
                    }
                }
                else if (hit.transform.tag == "okArmor")
                {
                    menuWindowOpen = false;
                    Destroy(InstancearmorTurtleInfo.gameObject);
                }
                else if (hit.transform.tag == "ArmorturtleCancelButton")
                {
                    menuWindowOpen = false;
                    Destroy(InstancearmorTurtleInfo.gameObject);
                }
                else if (hit.transform.tag == "diamondfish")
                {
                    // The diamondfish tag opens diamondfisInfo through the same pattern.
                    if (!menuWindowOpen)
                    {
                        menuWindowOpen = true;
                        AspectBGVector = new Vector3(0.5f, 0.5f);

                        AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
                        InstancediamondfisInfo = Instantiate(diamondfisInfo, AspectBGVector, Quaternion.identity);
                        Vector3 tempPosdiamondfisInfo = InstancediamondfisInfo.position;
                        tempPosdiamondfisInfo.z = -3;
                        InstancediamondfisInfo.position = tempPosdiamondfisInfo;
                    }
                }
                else if (hit.transform.tag == "okDiamond")
                {
                    menuWindowOpen = false;
                    Destroy(InstancediamondfisInfo.gameObject);
                }
                else if (hit.transform.tag == "DiamondfishCancelBuyButton")
                {
                    // This cancel tag is DiamondfishCancelBuyButton, unlike the ...CancelButton
                    // form used by the other pets.
                    menuWindowOpen = false;
                    Destroy(InstancediamondfisInfo.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Ownership is read only through PlayerPrefs.HasKey, so a key with any value counts as owned.
    /// Each owned pet is cloned at a fixed viewport point and pinned to z = 0, between the
    /// background at 10 and the windows at -3. Positions are fixed fractions of the screen, so the
    /// layout scales with the screen size. Calling this again would clone every owned pet a second
    /// time and overwrite the Instance references.
    /// </summary>
    public virtual void spawnOwnedPets()
    {
        // A Vector2 is used throughout. It widens to a Vector3 with z = 0 for
        // ViewportToWorldPoint, and the returned world z is dropped when assigned back, so
        // Instantiate receives z = 0 before the explicit z = 0 below. The starting value is never
        // read, because each branch assigns its own point first.
        var AspectBGVector = new Vector2(0.5f, 0.5f);
        if (PlayerPrefs.HasKey("Fatherfish"))
        {
            // (0.534, 0.51233) is just right of and just above screen centre.
            AspectBGVector = new Vector2(0.534f, 0.51233f);

            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceFatherfishPrefab = Instantiate(FatherfishPrefab, AspectBGVector, Quaternion.identity);
            var tempPosfatherfish = InstanceFatherfishPrefab.position;
            tempPosfatherfish.z = 0;
            InstanceFatherfishPrefab.position = tempPosfatherfish;
        }

        if (PlayerPrefs.HasKey("ArmorTurtle"))
        {
            // The armor turtle sits near the top-right corner: 0.89654 across and 0.976 up.
            AspectBGVector = new Vector2(0.89654f, 0.976f);

            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceArmorturtlePrefab = Instantiate(ArmorturtlePrefab, AspectBGVector, Quaternion.identity);
            var tempPosarmorturtle = InstanceArmorturtlePrefab.position;
            tempPosarmorturtle.z = 0;
            InstanceArmorturtlePrefab.position = tempPosarmorturtle;
        }

        if (PlayerPrefs.HasKey("Twinhorses"))
        {
            // 0.6 and 0.7 place the two twins one tenth of the screen width apart at the same
            // height, 0.67.
            AspectBGVector = new Vector2(0.6f, 0.67f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceTwinhorse1Prefab = Instantiate(Twinhorse1Prefab, AspectBGVector, Quaternion.identity);
            var tempPostwinhorse1 = InstanceTwinhorse1Prefab.position;
            tempPostwinhorse1.z = 0;
            InstanceTwinhorse1Prefab.position = tempPostwinhorse1;

            AspectBGVector = new Vector2(0.7f, 0.67f);

            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceTwinhorse2Prefab = Instantiate(Twinhorse2Prefab, AspectBGVector, Quaternion.identity);
            var tempPostwinhorse2 = InstanceTwinhorse2Prefab.position;
            tempPostwinhorse2.z = 0;
            InstanceTwinhorse2Prefab.position = tempPostwinhorse2;
        }

        if (PlayerPrefs.HasKey("Diamondfish"))
        {
            AspectBGVector = new Vector2(0.92f, 0.321f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceDiamondfishPrefab = Instantiate(DiamondfishPrefab, AspectBGVector, Quaternion.identity);
            var tempPosdiamondfish = InstanceDiamondfishPrefab.position;
            tempPosdiamondfish.z = 0;
            InstanceDiamondfishPrefab.position = tempPosdiamondfish;
        }

        // Boat tiers are exclusive by key. Boat alone spawns boat, BoatLvl2 without BoatLvl3
        // spawns boat2, and BoatLvl3 overrides both. For example, keys Boat and BoatLvl2 give only
        // boat2 at (0.4, 1.004). Adding BoatLvl3 gives only boat3 at the same point. BoatLvl2 and
        // BoatLvl3 do not require the Boat key.
        if (PlayerPrefs.HasKey("Boat") && !PlayerPrefs.HasKey("BoatLvl2") && !PlayerPrefs.HasKey("BoatLvl3"))
        {
            // y = 1.004 is slightly beyond the top edge of the viewport, so the boat's position
            // lies just off screen at the top. The base boat is at x = 0.01, while both upgrades
            // use x = 0.4.
            AspectBGVector = new Vector2(0.01f, 1.004f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceboatPrefab = Instantiate(boatPrefab, AspectBGVector, Quaternion.identity);
            var tempPosboat = InstanceboatPrefab.position;
            tempPosboat.z = 0;
            InstanceboatPrefab.position = tempPosboat;
        }

        if (PlayerPrefs.HasKey("BoatLvl2") && !PlayerPrefs.HasKey("BoatLvl3"))
        {
            AspectBGVector = new Vector2(0.4f, 1.004f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            Instanceboat2Prefab = Instantiate(boat2Prefab, AspectBGVector, Quaternion.identity);
            var tempPosboat2 = Instanceboat2Prefab.position;
            tempPosboat2.z = 0;
            Instanceboat2Prefab.position = tempPosboat2;
        }

        if (PlayerPrefs.HasKey("BoatLvl3"))
        {
            AspectBGVector = new Vector2(0.4f, 1.004f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            Instanceboat3Prefab = Instantiate(boat3Prefab, AspectBGVector, Quaternion.identity);
            var tempPosboat3 = Instanceboat3Prefab.position;
            tempPosboat3.z = 0;
            Instanceboat3Prefab.position = tempPosboat3;
        }

        if (PlayerPrefs.HasKey("Eel"))
        {
            // The eel and the diamondfish both sit toward the lower right, at (0.87654, 0.22354)
            // and (0.92, 0.321).
            AspectBGVector = new Vector2(0.87654f, 0.22354f);

            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceeelPrefab = Instantiate(eelPrefab, AspectBGVector, Quaternion.identity);
            var tempPoseel = InstanceeelPrefab.position;
            tempPoseel.z = 0;
            InstanceeelPrefab.position = tempPoseel;
        }

        // Crab follows the boat rule: Twincrabs replaces the single crab. With both keys, the
        // single crab is skipped and crab2 and crab3 appear at (0.2, 0.1) and (0.5, 0.1). crab2
        // takes the single crab's spot.
        if (PlayerPrefs.HasKey("Crab") && !PlayerPrefs.HasKey("Twincrabs"))
        {
            AspectBGVector = new Vector2(0.2f, 0.1f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstancecrabPrefab = Instantiate(crabPrefab, AspectBGVector, Quaternion.identity);
            var tempPoscrab = InstancecrabPrefab.position;
            tempPoscrab.z = 0;
            InstancecrabPrefab.position = tempPoscrab;
        }

        if (PlayerPrefs.HasKey("Twincrabs"))
        {
            AspectBGVector = new Vector2(0.2f, 0.1f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            Instancecrab2Prefab = Instantiate(crab2Prefab, AspectBGVector, Quaternion.identity);
            var tempPoscrab1 = Instancecrab2Prefab.position;
            tempPoscrab1.z = 0;
            Instancecrab2Prefab.position = tempPoscrab1;
            AspectBGVector = new Vector2(0.5f, 0.1f);

            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            Instancecrab3Prefab = Instantiate(crab3Prefab, AspectBGVector, Quaternion.identity);
            var tempPoscrab2 = Instancecrab3Prefab.position;
            tempPoscrab2.z = 0;
            Instancecrab3Prefab.position = tempPoscrab2;
        }

        if (PlayerPrefs.HasKey("Turtle"))
        {
            // The turtle sits in the lower left, at (0.3, 0.2833).
            AspectBGVector = new Vector2(0.3f, 0.2833f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceturtlePrefab = Instantiate(turtlePrefab, AspectBGVector, Quaternion.identity);
            var tempPosturtle = InstanceturtlePrefab.position;
            tempPosturtle.z = 0;
            InstanceturtlePrefab.position = tempPosturtle;
        }

        if (PlayerPrefs.HasKey("Seahorse"))
        {
            // x = 0.0654 keeps the seahorse near the left edge, at about three quarters of the
            // screen height.
            AspectBGVector = new Vector2(0.0654f, 0.765f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceSeahorsePrefab = Instantiate(SeahorsePrefab, AspectBGVector, Quaternion.identity);
            var tempPosseahorse = InstanceSeahorsePrefab.position;
            tempPosseahorse.z = 0;
            InstanceSeahorsePrefab.position = tempPosseahorse;
        }

        if (PlayerPrefs.HasKey("Motherfish"))
        {
            // The motherfish at (0.7644, 0.123) and the goldfish at (0.7, 0.21) are placed close
            // together in the lower right, so their sprites may overlap depending on prefab size.
            AspectBGVector = new Vector2(0.7644f, 0.123f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceMotherFishPrefab = Instantiate(MotherFishPrefab, AspectBGVector, Quaternion.identity);
            var tempPosmother = InstanceMotherFishPrefab.position;
            tempPosmother.z = 0;
            InstanceMotherFishPrefab.position = tempPosmother;
        }

        if (PlayerPrefs.HasKey("Goldfish"))
        {
            AspectBGVector = new Vector2(0.7f, 0.21f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstancegoldFishPrefab = Instantiate(goldFishPrefab, AspectBGVector, Quaternion.identity);
            var tempPosgold = InstancegoldFishPrefab.position;
            tempPosgold.z = 0;
            InstancegoldFishPrefab.position = tempPosgold;
        }

        if (PlayerPrefs.HasKey("Angelfish"))
        {
            // x = 0.02 places the angelfish almost on the left edge, at 40 percent of the screen
            // height.
            AspectBGVector = new Vector2(0.02f, 0.4f);
            AspectBGVector = Camera.main.ViewportToWorldPoint(AspectBGVector);
            InstanceAngelFishPrefab = Instantiate(AngelFishPrefab, AspectBGVector, Quaternion.identity);
            var tempPosangel = InstanceAngelFishPrefab.position;
            tempPosangel.z = 0;
            InstanceAngelFishPrefab.position = tempPosangel;
        }
    }
}
