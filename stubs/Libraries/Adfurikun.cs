// Stand-in for the Adfurikun ad component (on "AdfurikunMovieRewardUtility"): plays no video and
// reports it watched to the end, as the SDK reports by a message to the delegate object the scene
// names (Inspector: delegateObject, finishedMessage).
using UnityEngine;

public class Adfurikun : MonoBehaviour
{
    public GameObject delegateObject;
    public string finishedMessage;

    public void playMovieReward()
    {
        System.Console.WriteLine("Adfurikun: reward video watched to the end");
        SdkMessage.Send(delegateObject, finishedMessage);
    }
}
