// How the SDK stand-ins report back, as Unity's SendMessage: calls the public method of that name
// on the scripts of the object the scene named.
using System.Reflection;
using UnityEngine;

static class SdkMessage
{
    internal static void Send(GameObject target, string method, params object[] args)
    {
        foreach (var c in target.components.ToArray())
        {
            var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
            if (m == null || m.GetParameters().Length != args.Length) continue;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Engine.onError(e.InnerException); }
        }
    }
}
