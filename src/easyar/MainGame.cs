/*
 * Fetches a JSON target list at start, then handles its "images" entries one per call: each
 * picture is cached under the temporary cache folder and turned into an image target whose quad
 * plays that entry's video. AR stays paused from init until the start button, whose handler is
 * attached only after the last entry. jsonData and imageIndex drive the saveImage chain. Globle
 * shares jsonData, rawImage, scanSprite and the found target's video index with the full-screen
 * handler.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using LitJson;
using System.Collections;
using System.IO;
using System.Net;
using UnityEngine.Events;

namespace easyar {
    public class MainGame : MonoBehaviour
    {
        public GameObject EasyAR_Setup;
        public GameObject bgImage;
        public GameObject pageView;
        public GameObject rawImage;
        public GameObject fullScreen;
        public Text fullText;
        public GameObject imageTargetVideo;
        public ImageTrackerBehaviour tracker;
        public Button startButton;
        public Text startText;
        public GameObject scanSprite;
        public GameObject akagi;
        /// <summary>
        /// Appended to Globle.domain before signing, as are every image and video path from the
        /// list.
        /// </summary>
        string jsonUrl = "/targets.json";
        EasyARBehaviour easyARBehaviour;
        string folder;
        // Start is called before the first frame update
        void Start()
        {
            init();
           
            StartCoroutine(getJsonData());
        }
        void init() {
            folder = Application.temporaryCachePath + "/";
            easyARBehaviour = EasyAR_Setup.GetComponent<EasyARBehaviour>();
            // Tracking stays paused until startHandler passes false.
            easyARBehaviour.OnApplicationPause(true);
            Globle.rawImage = rawImage;
            Globle.scanSprite = scanSprite;
            rawImage.SetActive(false);
            fullScreen.SetActive(false);
            scanSprite.SetActive(false);
            fullScreen.GetComponent<Button>().onClick.AddListener(fullScreenHandler);

        }
        void fullScreenHandler() {
            
            // Each click flips rawImage: hidden becomes shown with a fresh video URL, and shown
            // becomes hidden.
            bool open = !rawImage.activeSelf;
            rawImage.SetActive(open);
            if (open)
            {
                // Uses the index stored by the most recent TargetFound callback.
                rawImage.GetComponent<UnityEngine.Video.VideoPlayer>().url = CosSignature.Create(Globle.domain + jsonData["images"][Globle.videoIndex]["video"].ToString());
            }
            scanSprite.SetActive(true);
        }
        JsonData jsonData;
        IEnumerator getJsonData()
        {
            UnityWebRequest webRequest = UnityWebRequest.Get(CosSignature.Create(Globle.domain + jsonUrl));

            yield return webRequest.SendWebRequest();
            // On failure the chain never starts, so the start button never gets its handler.
            if (webRequest.isHttpError || webRequest.isNetworkError)
            {
                print(webRequest.error);
                webRequest.Dispose();
                yield break;
            }
             jsonData = JsonMapper.ToObject(webRequest.downloadHandler.text);
            webRequest.Dispose();
            Globle.jsonData = jsonData;
            saveImage();
        }
        int imageIndex = 0;
        void saveImage() {
            // With 3 entries the label reads 0/3, 1/3, 2/3, then 3/3 before the final text
            // replaces it.
            startText.text = "资源加载中..." + imageIndex.ToString() + "/" + jsonData["images"].Count.ToString();
            if (imageIndex >= jsonData["images"].Count)
            {
                startText.text = "开始AR之旅";

                startButton.GetComponent<Button>().onClick.AddListener(startHandler);
                return;
            }
            string url = jsonData["images"][imageIndex]["image"].ToString();
            
            // The cache name is the last path segment, so "a/b/c.jpg" becomes "c.jpg". Entries
            // sharing that segment share one cached file.
            string[] segments = url.Split('/');
            string name = segments[segments.Length - 1];
            // Stored on the entry so createImageTarget can rebuild the cached path.
            jsonData["images"][imageIndex]["name"] = name;
            string fileName = folder + name;
            FileInfo fileInfo = new FileInfo(fileName);
            // The next step waits 0.02 s for a cached picture and 0.1 s after a download.
            float t = 0.02f;
            // A picture that cannot be downloaded or opened is skipped, so the chain still reaches the start button.
            try
            {
                if (!fileInfo.Exists)
                {
                    t = 0.1f;
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.DownloadFile(CosSignature.Create(Globle.domain + url), fileName);
                    }
                }
                createImageTarget();
            }
            catch (System.Exception e)
            {
                print(e.Message);
            }
            // The index advances even when the entry failed.
            imageIndex++;

            // Scheduling by name lets a frame pass between entries, so the progress label can
            // redraw.
            Invoke("saveImage",  t);


        }
        void createImageTarget() {
            imageTargetVideo = Instantiate(Resources.Load("ImageTarget_video")) as GameObject;
            imageTargetVideo.transform.parent = GameObject.Find("ImageTarget").transform;
            tracker = GameObject.Find("ImageTracker").GetComponent<ImageTrackerBehaviour>();
            imageTargetVideo.GetComponent<ImageTargetController>().ImageTracker = tracker;
            var targetConfigure = imageTargetVideo.GetComponent<ImageTargetController>();
            targetConfigure.Type = PathType.Absolute;
          
            string name = jsonData["images"][imageIndex]["name"].ToString();
            print(name);

            targetConfigure.TargetName = imageIndex.ToString();
            // A recognised picture selects its video for full screen and hides the scan sprite.
            int index = imageIndex;
            targetConfigure.TargetFound += () => { Globle.videoIndex = index; Globle.scanSprite.SetActive(false); };
            targetConfigure.TargetPath = folder + name;
            // The picture's bytes are read only to learn its dimensions.
            FileStream fs = new FileStream(targetConfigure.TargetPath, FileMode.Open, FileAccess.Read);
            fs.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[fs.Length];
            fs.Read(bytes, 0, (int)fs.Length);
            fs.Close();
            fs.Dispose();
            fs = null;
            Texture2D texture2D = new Texture2D(1, 1);
            texture2D.LoadImage(bytes);
            // The quad takes the picture's aspect ratio, so 800x600 gives a Y scale of 0.75.
            float quadScaleY = (float)texture2D.height / texture2D.width;
            Destroy(texture2D);
            Transform video = imageTargetVideo.transform.Find("Quad");
            video.localScale = new Vector3(1, quadScaleY, 1);
            video.gameObject.GetComponent<UnityEngine.Video.VideoPlayer>().url = CosSignature.Create(Globle.domain + jsonData["images"][imageIndex]["video"].ToString());

        }
        /// <summary>
        /// Hides the intro UI, shows the full-screen button and scan sprite, resumes tracking and
        /// removes akagi.
        /// </summary>
        void startHandler() {
            bgImage.SetActive(false);
            rawImage.SetActive(false);
            pageView.SetActive(false);
            fullScreen.SetActive(true);
            scanSprite.SetActive(true);
            easyARBehaviour.OnApplicationPause(false);
            Destroy(akagi.gameObject);
        }

        // Update is called once per frame
        void Update()
        {
        }
    }
}
