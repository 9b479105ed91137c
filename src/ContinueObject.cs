/*
 * Part of a Unity component that holds two GameObject references, both starting null, and one flag
 * starting false.
 */
using UnityEngine;

public partial class ContinueObject : MonoBehaviour
{
    GameObject MBUFF = null;
    GameObject MATBUFF = null;

    bool syokai = false;


}
