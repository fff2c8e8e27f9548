// The two scenes, built in code with the project's components and wired as the scene's inspector
// would wire them. Object names are listed in README.md.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Builds the level: the bike and its parts, hazards, triggers, effects and canvas, then wires
    /// the scripts' fields by hand. Each Make runs the new components' Awake at once, before any
    /// field below is set, so only Start and later can rely on this wiring.
    /// </summary>
    public static void Level()
    {
        var input = Make("InputManager", null, typeof(AccordController));
        var bike = Make("Bike", null, typeof(Rigidbody), typeof(BoxCollider), typeof(Fall), typeof(LevelTwoManager));
        // The bike's children in the order the scripts rely on: the Accelerate button is child 5.
        var parts = new[] { "RearWheel", "FrontWheel", "RearFork", "FrontFork" }.Select(n => Make(n, bike, typeof(Rigidbody), typeof(BoxCollider))).ToArray();
        parts[0].AddComponent<CollisionDetection>();
        // Made after the four parts and before Accelerate, so Rider is child 4 and Accelerate
        // child 5.
        var rider = Make("Rider", bike, typeof(Animator), typeof(CharacterController));
        Make("Accelerate", bike, typeof(RectTransform), typeof(Button));
        var ragdoll = Make("Ragdoll", bike);
        Make("RagdollHead", ragdoll, typeof(Rigidbody));
        Make("RagdollBody", ragdoll, typeof(Rigidbody));
        // RagdollHead and RagdollBody follow their parent in activeInHierarchy, so they count as
        // inactive too until the ragdoll is switched on.
        ragdoll.SetActive(false);

        // Index 0 is the bike and 1 to 4 the parts in the order above, so bodies[1] is the rear
        // wheel and bodies[4] the front fork. The three tuple assignments below depend on this
        // order.
        var bodies = new[] { bike }.Concat(parts).Select(o => o.GetComponent<Rigidbody>()).ToArray();
        foreach (var body in bodies)
            body.constraints = RigidbodyConstraints.FreezePositionX;
        var accord = input.GetComponent<AccordController>();
        (accord.body, accord.rearWheel, accord.frontWheel, accord.rearFork, accord.frontFork) = (bodies[0], bodies[1], bodies[2], bodies[3], bodies[4]);
        var fall = bike.GetComponent<Fall>();
        (fall.originalCharacter, fall.ragdollCharacter) = (rider, ragdoll);
        (fall.bikeBody, fall.rearWheel, fall.frontWheel, fall.rearSuspension, fall.frontSuspension) = (bodies[0], bodies[1], bodies[2], bodies[3], bodies[4]);
        var manager = bike.GetComponent<LevelTwoManager>();
        (manager.bikerObjectAnim, manager.currentbikerObject) = (rider, ragdoll);
        var character = rider.GetComponent<CharacterController>();
        (character._controllerInstance, character.animatorComp) = (accord, rider.GetComponent<Animator>());

        var mine = Make("Mine", null, typeof(BoxCollider), typeof(MeshRenderer), typeof(Explosion));
        Make("MineParticles", mine, typeof(ParticleSystem));
        (mine.GetComponent<Explosion>().InputManager, mine.GetComponent<Explosion>().lvlInstance) = (input, manager);
        var plank = Make("Plank", null, typeof(BoxCollider), typeof(MeshRenderer), typeof(BrakPlankScript));
        Make("PlankParticles", plank, typeof(ParticleSystem));
        Make("Ramp", null, typeof(BoxCollider), typeof(Rigidbody), typeof(FallRampGravity)).GetComponent<Rigidbody>().useGravity = false;
        Make("Ground", null, typeof(BoxCollider));
        Make("Spikes", null, typeof(BoxCollider));
        // LevelTwoManager on the bike counts trigger entries into objects with this tag.
        Make("Checkpoint", null, typeof(BoxCollider)).tag = "Checkpoint";
        Make("LevelEnd", null, typeof(BoxCollider)).tag = "levelTrigger";
        Make("CheckpointFlag", null, typeof(Animation), typeof(CheckPointAnimation)).GetComponent<CheckPointAnimation>()._lvInstance = manager;
        Make("Camera", null, typeof(Animator), typeof(CameraPanner));

        var effects = Make("Effects", null);
        Make("Dust", effects, typeof(ParticleSystem));
        Make("Sparks", effects, typeof(ParticleSystem));
        effects.AddComponent<EffectPlayScript>().psys = new ParticleSystem[2];

        var canvas = Make("Canvas", null, typeof(RectTransform), typeof(Canvas), typeof(ControllerScript));
        var controls = canvas.GetComponent<ControllerScript>();
        (controls.currentBikeObject, controls.mCanvas) = (bike, canvas.GetComponent<Canvas>());
        // The button is bound to AssignControls on this ControllerScript instance; click
        // ControlsButton invokes it.
        Button("ControlsButton", canvas, controls.AssignControls);
    }

    public static void Menu()
    {
        // These objects keep themselves across loads. When the menu is built again, AdMobFinal and
        // Sprite_Saver find an instance already kept and destroy the new copy in their Awake,
        // while Make runs.
        Make("AdMob", null, typeof(AdMobFinal));
        Make("SpriteSaver", null, typeof(Sprite_Saver));
        Make("ChartAds", null, typeof(chart_Ads));
        var canvas = Make("Canvas", null, typeof(RectTransform), typeof(Canvas));
        // The copy in this scene may have destroyed itself, so the button calls the one kept.
        Button("AdsButton", canvas, () => chart_Ads.chart_AdsInstance.ShowAds());

        var splash = Make("Splash", canvas, typeof(RectTransform));
        // The splash is assigned after Make but before any frame, so StartPromp has it by its
        // Start.
        Make("StartPromp", canvas, typeof(StartPromp)).GetComponent<StartPromp>().splashScreen = splash;

        var coinText = Make("CoinText", canvas, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
        // Read once while the scene is built, so the Text shows the count saved by an earlier run;
        // a missing ca key shows 0.
        coinText.text = PlayerPrefs.GetInt("ca").ToString();
        var coins = Make("CoinsButton", canvas, typeof(RectTransform), typeof(Button), typeof(ShowVideoAdScript));
        // The toast Animator is child 3.
        foreach (var child in new[] { "CoinsIcon", "CoinsLabel", "CoinsAmount" })
            Make(child, coins, typeof(RectTransform));
        Make("Toast", coins, typeof(RectTransform), typeof(Animator));
        coins.GetComponent<ShowVideoAdScript>().coinText = coinText;

        var doubleReward = Make("DoubleReward", null, typeof(DoubleReward)).GetComponent<DoubleReward>();
        Button("InitAdsButton", canvas, doubleReward.IntializeAds);
        Button("DoubleRewardButton", canvas, doubleReward.DoubleReward_click);

        var offerBox = Make("SpecialOfferBox", canvas, typeof(RectTransform), typeof(SpecialOffer));
        // The time text is a child of the offer box, so deactivating the box makes it inactive in
        // the hierarchy too.
        offerBox.GetComponent<SpecialOffer>().offerTimeLeftText = Make("OfferTimeLeft", offerBox, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
        var offer = Make("OfferSheet", canvas, typeof(offer_sheet)).GetComponent<offer_sheet>();
        offer.SpecialOfferBox = offerBox;
        offer.OfferSheetProp = Make("OfferProp", canvas, typeof(RectTransform));
        offer.OfferSheetBlackPage = Make("OfferBlackPage", canvas, typeof(RectTransform));
        offer.OfferSheetBlackPage.SetActive(false);
        offer.Offersheet = Sheet("OfferSheetPanel", canvas);
        offer.OffersheetCongts = Sheet("OfferCongratsPanel", canvas);
        Button("OfferButton", canvas, offer.OfferSheet);
        Button("OfferCrossButton", canvas, offer.OfferSheetCross);
        Button("OfferCongratsCrossButton", canvas, offer.OfferSheetCongratsCross);

        var gotPoints = Make("GotPointSheet", canvas, typeof(GotPoint_sheet)).GetComponent<GotPoint_sheet>();
        gotPoints.OfferSheetBlackPage_store = Make("StoreBlackPage", canvas, typeof(RectTransform));
        gotPoints.OfferSheetBlackPage_store.SetActive(false);
        gotPoints.GotpointsCongts = Sheet("GotPointsPanel", canvas);
        Button("GotPointsCrossButton", canvas, gotPoints.GotPointsCross);

        Make("PlayButton", canvas, typeof(RectTransform), typeof(ButtonPlayScript));
        Make("OptionsButton", canvas, typeof(RectTransform), typeof(Animator), typeof(ButtonTwoScript));

        // Exit ads: the three addresses point at the server in EXIT_ADS_SERVER (empty when unset).
        var exitAds = Make("ExitAds", null, typeof(Exit_Ads), typeof(MenuManager));
        var ads = exitAds.GetComponent<Exit_Ads>();
        // A set variable S gives S/userdata, S/campaign and S/click; an unset one leaves all three
        // empty.
        var server = Environment.GetEnvironmentVariable("EXIT_ADS_SERVER");
        (ads.phpURLUserData, ads.UrlGetCampaign, ads.UrlGetClickCount) = server == null ? ("", "", "") : (server + "/userdata", server + "/campaign", server + "/click");
        ads.gameid = "";
        ads.Uicont = exitAds.GetComponent<MenuManager>();
        // The two components point at each other: MenuManager.ExitAdClick reports the click
        // through this Exit_Ads.
        ads.Uicont.exitAds = ads;
        // n runs from 1 to 5 and each lambda keeps its own n. ExitAd3 therefore calls
        // ExitAdClick(3), which opens links[2], Sprite_Saver's s3Link. Each button's Image becomes
        // adsImg1 to adsImg5 in order.
        var images = Enumerable.Range(1, 5).Select(n => Button("ExitAd" + n, canvas, () => ads.Uicont.ExitAdClick(n)).GetComponent<Image>()).ToArray();
        (ads.adsImg1, ads.adsImg2, ads.adsImg3, ads.adsImg4, ads.adsImg5) = (images[0], images[1], images[2], images[3], images[4]);
    }

    /// <summary>
    /// The components' Awake runs inside the GameObject constructor, before the object is attached
    /// under parent. A null parent leaves a root object, which a later scene load destroys unless
    /// it was kept with DontDestroyOnLoad.
    /// </summary>
    static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        var o = new GameObject(name, components);
        if (parent)
            o.transform.parent = parent.transform;
        return o;
    }

    /// <summary>
    /// A clickable image with this one listener; the object is returned so callers can reach its
    /// Image.
    /// </summary>
    static GameObject Button(string name, GameObject parent, UnityEngine.Events.UnityAction onClick)
    {
        var o = Make(name, parent, typeof(RectTransform), typeof(Image), typeof(Button));
        o.GetComponent<Button>().onClick.AddListener(onClick);
        return o;
    }

    /// <summary>A sheet that slides in from below the screen.</summary>
    static TweenPosition Sheet(string name, GameObject parent)
    {
        // from is 1000 units down, to is the origin and the duration 0.5 s, so PlayForward brings
        // the sheet up in 0.5 × 60 = 30 frames. Placing it at from now keeps it off screen until
        // then.
        var tween = Make(name, parent, typeof(RectTransform), typeof(TweenPosition)).GetComponent<TweenPosition>();
        (tween.from, tween.to, tween.duration) = (new Vector3(0, -1000, 0), new Vector3(), 0.5f);
        tween.transform.localPosition = tween.from;
        return tween;
    }
}
