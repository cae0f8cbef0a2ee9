// The host's part of the scene: builds the objects, components and prefabs that the scripts expect, as the Unity
// scene and its Resources folder would hold them. The app tests build their scene with this code too.
using easyar;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

namespace Player
{
    /// <summary>
    /// Holds the two components callers use after building; Program reads easyAR to answer the
    /// 'see' command.
    /// </summary>
    public class Scene
    {
        public MainGame mainGame;
        public EasyARBehaviour easyAR;

        /// <summary>
        /// Every object is created before MainGame, so each field wired at the end already exists.
        /// Names matter because objects are later looked up by name, as Program's click command
        /// does with GameObject.Find.
        /// </summary>
        public static Scene Build()
        {
            var scene = new Scene();
            var setup = new GameObject("EasyAR_Setup");
            scene.easyAR = setup.AddComponent<EasyARBehaviour>();
            var tracker = new GameObject("ImageTracker").AddComponent<ImageTrackerBehaviour>();
            // No reference to this object is kept, so it exists in the scene only under its name.
            new GameObject("ImageTarget");

            // Resources/ImageTarget_video: an image target with a video quad.
            var prefab = new GameObject("ImageTarget_video");
            prefab.AddComponent<ImageTargetController>();
            Child(prefab, "Quad").AddComponent<VideoPlayer>();
            // Registered under its own name, with an ImageTargetController on the root and a
            // VideoPlayer on its Quad child.
            Resources.Register("ImageTarget_video", prefab);

            var bgImage = new GameObject("bgImage");
            var pageView = new GameObject("pageView");
            var startButton = Child(pageView, "startButton").AddComponent<Button>();
            var startText = Child(startButton.gameObject, "startText").AddComponent<Text>();
            var rawImage = new GameObject("rawImage");
            rawImage.AddComponent<VideoPlayer>();
            var fullScreen = new GameObject("fullScreen");
            fullScreen.AddComponent<Button>();
            var fullText = Child(fullScreen, "fullText").AddComponent<Text>();
            var scanSprite = new GameObject("scanSprite");
            var akagi = new GameObject("akagi");

            // Info page: its open button is wired in the scene, as an inspector listener would be.
            var info = new GameObject("info");
            var page = Child(info, "page");
            // Starts at 0.3, which Show prints as scrollbar=0.3.
            Child(page, "pageScrollbar").AddComponent<Scrollbar>().value = 0.3f;
            var pageClose = Child(page, "pageCloseButton").AddComponent<Button>();
            // This listener is the only code here that opens the info page; PageController is
            // given the page and its close button.
            new GameObject("infoButton").AddComponent<Button>().onClick.AddListener(() => page.SetActive(true));
            var pageController = info.AddComponent<PageController>();
            pageController.page = page;
            pageController.closeButton = pageClose;

            var agreement = new GameObject("agreement");
            var panel = Child(agreement, "agreementPanel");
            Child(panel, "UAScrollbar").AddComponent<Scrollbar>().value = 0.3f;
            var userAgreement = agreement.AddComponent<UserAgreement>();
            userAgreement.userAgreement = panel;
            // The open button is a root object outside the panel, while the close button is the
            // panel's child, so hiding the panel hides only the close button.
            userAgreement.openButton = new GameObject("agreementOpenButton").AddComponent<Button>();
            userAgreement.closeButton = Child(panel, "agreementCloseButton").AddComponent<Button>();

            var particle = new GameObject("particle");
            particle.AddComponent<ParticleSystem>().main.duration = 5;
            Host.MakeAsset(particle);
            // TimeManager receives the particle object only after its main duration is set to 5
            // and Host.MakeAsset has been applied to it.
            new GameObject("TimeManager").AddComponent<TimeManager>().particleSystem = particle;

            var game = new GameObject("MainGame").AddComponent<MainGame>();
            game.EasyAR_Setup = setup;
            game.bgImage = bgImage;
            game.pageView = pageView;
            game.rawImage = rawImage;
            game.fullScreen = fullScreen;
            game.fullText = fullText;
            game.tracker = tracker;
            game.startButton = startButton;
            game.startText = startText;
            game.scanSprite = scanSprite;
            game.akagi = akagi;
            scene.mainGame = game;
            return scene;
        }

        /// <summary>
        /// Parenting through transform.parent is what Program.Path follows, giving names such as
        /// info/page/pageScrollbar.
        /// </summary>
        static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.parent = parent.transform;
            return child;
        }
    }
}
