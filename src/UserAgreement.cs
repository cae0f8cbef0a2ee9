/*
 * Starts the user agreement panel hidden with its scrollbar at the top, then wires an open button
 * that toggles the panel and a close button that hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserAgreement : MonoBehaviour
{
    public GameObject userAgreement;
    public Button openButton;
    public Button closeButton;

    void Start()
    {
        // This runs before the panel is hidden, because GameObject.Find skips inactive objects.
        GameObject.Find("UAScrollbar").GetComponent<Scrollbar>().value = 1;

        PlayerPrefs.GetString("Agreement", "DefaultValue");
        userAgreement.SetActive(false);

        PlayerPrefs.SetString("Agreement", "read");

        //대화창 닫기
        closeButton.GetComponent<Button>().onClick.AddListener(UserAgreementClose);

        //대화창 열기
        openButton.GetComponent<Button>().onClick.AddListener(UserAgreementOpen);
    }

    void UserAgreementClose()
    {
        userAgreement.SetActive(false);
    }

    void UserAgreementOpen()
    {
        // A second press of the open button hides the panel again.
        userAgreement.SetActive(!userAgreement.activeSelf);
    }

    void Update()
    {

    }
}
