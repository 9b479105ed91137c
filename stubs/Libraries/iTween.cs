// Stand-in for the iTween tween library: nothing is animated. Punches and shakes return to where
// they began, so they leave the object as it was; MoveTo puts it at the end of its move at once.
using System.Collections;
using UnityEngine;

public class iTween
{
    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        var p = target.transform.position;
        target.transform.position = new Vector3(Number(args, "x", p.x), Number(args, "y", p.y), Number(args, "z", p.z));
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;
    }

    public static void PunchScale(GameObject target, Hashtable args) { }
    public static void ShakePosition(GameObject target, Hashtable args) { }
    public static void PunchPosition(GameObject target, Hashtable args) { }
    public static void RotateTo(GameObject target, Hashtable args) { }
}
