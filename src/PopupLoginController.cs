/*
 * Drives a login popup: the Facebook button calls Init on the Facebook controller, and the Go
 * button checks the typed name, caches it and sends it to the server. The popup hides itself when
 * an UPDATE_NAME message arrives, which it listens for from Start onward.
 */
using LanleFen.Network;
using UnityEngine;
using UnityEngine.UI;
using LanleFen;
using DG.Tweening;
using com.ootii.Messages;
using FBSDK;
using Facebook.Unity;

public class PopupLoginController : MonoBehaviour
{
    public static string TAG = "PopupLoginController";
    // Start is called before the first frame update

    public InputField inputName;
    void Start()
    {
        MessageDispatcher.AddListener(Events.UPDATE_NAME, OnUpdateName);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void LoginFBClick()
    {
        FacebookController.Instance.Init();
    }
    public void GoClick(){
        Log.i(TAG, "Login with name " + inputName.text);
        // Names of up to six characters are rejected, so "player" (6) fails and "player1" (7)
        // passes.
        if (inputName.text.Length <= 6)
        {
            Notification.Current.ShowNotification("The name must be greater than 6 characters");
        }
        else
        {
            OnlineCache.Name = inputName.text;
            Utils.SendUpdateName(OnlineCache.Name);
        }
    }
    public void CloseClick()
    {
        this.gameObject.SetActive(false);
    }
    
    void OnUpdateName(com.ootii.Messages.IMessage rMessage){
        // The cast expects the dispatched data to be an SCUpdateName.
        SCUpdateName data = (SCUpdateName)rMessage.Data;
        Log.i(TAG, "LOGIN THANH CONG  In Popup: " + data.name);
        this.gameObject.SetActive(false);
    }
}
