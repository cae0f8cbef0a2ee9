using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Awake and Start both move the scrollbar to the top. Start hides the page first, so its lookup includes inactive
/// objects.
/// </summary>
public class PageController : MonoBehaviour
{
    public GameObject page;
    public Button closeButton;

    // Start is called before the first frame update
    void Start()
    {
        //활성화 유무
        page.SetActive(false);

        //스크롤 바를 맨 처음으로 올리기
        GetComponentInChildren<Scrollbar>(true).value = 1;

        //대화창 닫기
        closeButton.GetComponent<Button>().onClick.AddListener(PageClose);
    }

    // Awake is called when the script instance is being loaded
    void Awake()
    {
        //스크롤 바를 맨 처음으로 올리기
        GetComponentInChildren<Scrollbar>().value = 1;
    }


    void PageClose()
    {
        page.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
