using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep their state in singletons, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a new scene over an empty data folder of its own, and acts as the user does.
/// </summary>
public abstract class SceneTest
{
    protected readonly Scene Scene;

    protected SceneTest()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Reload();
        Scene = new Scene();
    }

    /// <summary>Makes DataController read the saved list again, as at the next start.</summary>
    protected static void Reload()
    {
        typeof(DataController).GetField("m_Instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    /// <summary>Stores a record as another part of the program would, without the browse form.</summary>
    protected static void Store(string name, EPokemonType kind, int cp, EAttackType quick, EAttackType charge)
    {
        DataController.Instance.SubmitPokemon(new Pokemon { name = name, PokemonType = (int)kind, CP = cp, PrimaryAttack = (int)quick, SecondaryAttack = (int)charge });
    }

    protected void Act(params string[] actions)
    {
        foreach (string action in actions)
            Assert.Null(Scene.Do(action));
    }

    protected static List<T> Rows<T>(Transform content)
    {
        List<T> rows = new List<T>();
        for (int i = 0; i < content.childCount; i++)
            rows.Add(content.GetChild(i).GetComponent<T>());
        return rows;
    }
}
