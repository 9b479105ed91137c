// The host's part of Unity: it builds each scene's objects that carry scripts (named as the code
// looks them up, with the scripts the scene would hold on them), declares the few prefab contents
// the jobs need, loads the first scene, and carries out taps. Tests build the scene through it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Loads the first scene, as a new start of the game does.</summary>
    public static void Start()
    {
        var seed = Environment.GetEnvironmentVariable("GAME_SEED");
        if (!string.IsNullOrEmpty(seed)) UnityEngine.Random.InitState(int.Parse(seed));
        PlayerPrefs.Reload();
        SceneManager.build = Build;
        Resources.declare = Declare;
        Build("Loading");
    }

    static void Build(string scene)
    {
        if (scene == "Loading")
        {
            Engine.Add<LoadingOBJ>(new GameObject("LoadingOBJ"));
            return;
        }
        // "Continue": the game's one scene. ContinueOBJ's Start runs first, as the other scripts
        // read what it sets up.
        var co = new GameObject("ContinueOBJ");
        Engine.Add<ContinueObject>(co);
        Engine.Add<TimeManageScript>(co);
        Engine.Add<SET_INVENTRY_SCRIPT>(co);
        Engine.Add<SET_PARAMETER_SCRIPT>(co);
        Engine.Add<SET_TRADE_SCRIPT>(co);
        Engine.Add<RankScript>(co);
        Engine.Add<PackageGetScript>(co);
        Engine.Add<Camera>(new GameObject("Main Camera"));
        var entry = new GameObject("ENTRYWND");
        entry.transform.FindChild("Title").GetComponent<Text>().text = "NAME ENTRY";
        entry.SetActive(false);
        // The loops nothing in src/ creates, each on an object of its own (some remove their object).
        Loop<LoadingTitleScript>(); Loop<GameSetupScript>(); Loop<TimeManager>(); Loop<TimeSave>();
        Loop<AUTOHEAL_SCRIPT>(); Loop<HEAL_MANAGE>(); Loop<PosionTimeManager>(); Loop<ExpUpFixedScript>();
        Loop<ExpFixedText>(); Loop<TextFixScript>(); Loop<FieldTextFixedScript>(); Loop<MOB_INSTANTIATE>();
        Loop<DeadLoop>(); Loop<SkillShortCutUpdateScript>(); Loop<PoisonStanScript>(); Loop<WaitScript>();
        Loop<LoginLoopCheck>(); Loop<TenHScript>(); Loop<GoldPlusCheckloop>(); Loop<AutoRank>();
        Loop<RankingAutoScript>(); Loop<ChecksScript>(); Loop<AssultCScript>(); Loop<MovieIconScript>();
        Loop<ReviewScriptLoop>();
    }

    static void Loop<T>() where T : MonoBehaviour, new()
    {
        Engine.Add<T>(new GameObject(typeof(T).Name));
    }

    /// <summary>What the prefabs the jobs need carry.</summary>
    static void Declare(string path, GameObject prefab)
    {
        switch (path)
        {
            // Messages and popups (ContinueObject.5.cs), each with the script that ends it.
            case "TTextAnim": Engine.Add<TTextAnimScript>(prefab); break;
            case "DamageText": case "DamageText2": Engine.Add<DamageDelete>(prefab); break;
            case "HealText": Engine.Add<MoveTextScript>(prefab); break;
            case "DrainText": Engine.Add<MoveTextScript2>(prefab); break;
            case "OBIOBJ": Engine.Add<TextDestroyScript>(prefab).times = 2.5f; break;
            case "LABELWND": Engine.Add<LabelWindowDelete>(prefab); break;
            case "ETCWINDOW": Engine.Add<ETCWindowsScript>(prefab.transform.FindChild("OKBTN").gameObject); break;
            case "NATKEFFECT": Engine.Add<DamageDeleteP>(prefab); break;
            case "ReturnText": Engine.Add<DamageDeleteR>(prefab); break;
            case "LvUpTextAnimOBJ": Words(prefab, "SKILL LV UP!"); break;
            case "PUpTextAnimOBJ": Words(prefab, "STATUS UP!"); break;
            case "RUpTextAnimOBJ": Words(prefab, "RANK UP!"); break;
            case "EQ_UPTextAnimOBJ": Words(prefab, "SUCCESS!"); break;
            case "EQ_FailTextAnimOBJ": Words(prefab, "FAILED..."); break;
            // The sound effects (LoadingTitleScript): each clip player plays through CAudioSource.
            case "ClipOBJ":
                foreach (var clip in Clips)
                    Engine.Add<ClipPlayScript>(prefab.transform.FindChild(clip).gameObject).gname = "CAudioSource";
                break;
        }
    }

    static readonly string[] Clips =
    {
        "MatClip", "KnockAudio", "Knock2Audio", "Knock3Audio", "EqgetAudio", "ChestAudio", "HealAudio", "hozyoAudio",
        "MissAudio", "PassyAudio", "DagekiAudio", "GuardAudio", "TenseiAudio", "ReturnAudio", "KeysAudio", "garasuAudio",
        "DcountAudio", "SlashClip", "CriticalClip", "ItemUseAudio", "LvupAudioClip", "SLvupAudioClip", "GoldClip",
        "EqGetClip", "WakiClip", "MGetClip",
    };

    /// <summary>A text prefab whose words are part of its art, gone after a while.</summary>
    static void Words(GameObject prefab, string words)
    {
        Engine.Add<TextDestroyScript>(prefab).times = 1.5f;
        prefab.transform.FindChild("Text").GetComponent<Text>().text = words;
    }

    /// <summary>Carries out one line of the tap language.</summary>
    public static void Tap(string line, TextWriter output)
    {
        var words = line.Trim().Split(' ', 2);
        var rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "": break;
            case "wait": Engine.Run(float.Parse(rest)); break;
            case "tap": Call(rest); break;
            case "type":
                {
                    var p = rest.Split(' ', 2);
                    GameObject.Find(p[0]).GetComponent<Text>().text = p.Length > 1 ? p[1] : "";
                    break;
                }
            case "set":
                {
                    var p = rest.Split(' ', 3);
                    var (target, member) = Member(p[0], p[1]);
                    var f = target.GetType().GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    f.SetValue(target, Convert.ChangeType(p[2], f.FieldType));
                    break;
                }
            case "show": Show(rest, output); break;
            default: output.WriteLine("unknown tap: " + line); break;
        }
    }

    /// <summary>What a tap on a Button bound in the scene does: a public method of a script.</summary>
    static void Call(string rest)
    {
        var p = rest.Split(' ', 3);
        var (target, member) = Member(p[0], p[1]);
        var m = target.GetType().GetMethod(member, BindingFlags.Instance | BindingFlags.Public);
        if (m == null) { Console.WriteLine("no method " + p[1]); return; }
        var args = m.GetParameters().Select(a => p.Length > 2 ? Convert.ChangeType(p[2], a.ParameterType) : a.DefaultValue).ToArray();
        try { m.Invoke(target, args); }
        catch (TargetInvocationException e) { Engine.onError(e.InnerException); }
    }

    static (Component, string) Member(string path, string scriptDotMember)
    {
        var dot = scriptDotMember.IndexOf('.');
        var type = typeof(ContinueObject).Assembly.GetType(scriptDotMember.Substring(0, dot))
                   ?? typeof(Text).Assembly.GetType("UnityEngine.UI." + scriptDotMember.Substring(0, dot));
        var go = GameObject.Find(path);
        var get = typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type);
        return ((Component)get.Invoke(go, null), scriptDotMember.Substring(dot + 1));
    }

    /// <summary>The screen in words: the active, non-empty Texts at or under the path.</summary>
    public static void Show(string path, TextWriter output)
    {
        foreach (var text in Engine.Active<Text>())
        {
            var full = Engine.PathOf(text.gameObject);
            if (path != "" && !("/" + full + "/").Contains("/" + path.Trim('/') + "/")) continue;
            if (text.text != "") output.WriteLine(full + ": " + text.text.Replace("\n", " "));
        }
    }
}
