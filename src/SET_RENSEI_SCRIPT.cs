using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Fungus;
using Boomlagoon.JSON;
public class SET_RENSEI_SCRIPT : MonoBehaviour
{
}
