// Stand-in for the Adfurikun ad component: plays no video and reports it watched to the end.
using UnityEngine;

public class Adfurikun : MonoBehaviour
{
    public void playMovieReward() { System.Console.WriteLine("Adfurikun: reward video played"); }
}
