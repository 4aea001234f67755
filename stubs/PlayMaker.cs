// Stand-in for PlayMaker's FSM component: only the named variables the scripts read and write,
// kept in memory. The FSM graphs themselves are scene content and are not written.
using System.Collections.Generic;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
    public FsmVariables FsmVariables { get; } = new FsmVariables();
}

public class FsmVariables
{
    readonly Dictionary<string, FsmInt> ints = new Dictionary<string, FsmInt>();
    readonly Dictionary<string, FsmString> strings = new Dictionary<string, FsmString>();

    public FsmInt GetFsmInt(string name)
    {
        if (!ints.TryGetValue(name, out var v)) ints[name] = v = new FsmInt();
        return v;
    }

    public FsmString GetFsmString(string name)
    {
        if (!strings.TryGetValue(name, out var v)) strings[name] = v = new FsmString();
        return v;
    }
}

public class FsmInt
{
    public int Value { get; set; }
}

public class FsmString
{
    public string Value { get; set; } = string.Empty;
}
