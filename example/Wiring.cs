using System;
using UnityEngine;

/// <summary>
/// Does the Inspector's part for a scene built in code: adds a script to an object and gives each of
/// its public fields still unset (an object, a component, a clip or a material) a new one named
/// after the field.
/// </summary>
public static class Wiring
{
    public static T Wire<T>(this GameObject host) where T : Component
    {
        var script = host.AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
            if (!field.IsStatic && field.GetValue(script) == null && typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
                field.SetValue(script, Make(field.FieldType, field.Name));
        return script;
    }

    /// <summary>The object a script's public field holds, by the field's name.</summary>
    public static GameObject Field(this Component script, string name) => (GameObject)script.GetType().GetField(name).GetValue(script);

    static UnityEngine.Object Make(Type type, string name)
    {
        if (type == typeof(GameObject)) return new GameObject(name);
        if (type == typeof(Transform)) return new GameObject(name).transform;
        if (typeof(Component).IsAssignableFrom(type))
            return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(new GameObject(name), null);
        var asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }
}
