/*
 * Holds the user's saved records in a lazily created singleton and keeps them in myPokemon.json,
 * in a db folder under the persistent data path. The first read of Instance builds the object,
 * which creates the folder if needed and loads the file when it exists. SubmitPokemon and
 * UpdateMyPokemons rewrite the whole file from the list.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class DataController
{
    private static DataController m_Instance;
    public List<Pokemon> myPokemons = new List<Pokemon>();
    public List<Pokemon> allPokemons = new List<Pokemon>();
    private string dataPath;

    private DataController()
    {
        // Recorded here so every later read of Instance returns this object.
        m_Instance = this;
        Setup();
    }

    public static DataController Instance
    {
        get { return ((m_Instance == null) ? new DataController() : m_Instance); }
    }

    private void Setup()
    {
        dataPath = Application.persistentDataPath;
        if (!System.IO.Directory.Exists(dataPath + "/db"))
            System.IO.Directory.CreateDirectory(dataPath + "/db");
        
        dataPath += "/db/";

        if (!System.IO.File.Exists(dataPath + "myPokemon.json"))
            return;
        
        System.IO.StreamReader myReader = new System.IO.StreamReader(dataPath + "myPokemon.json");
        string data = myReader.ReadToEnd();
        myReader.Close();
        myPokemons = JsonMapper.ToObject<List<Pokemon>>(data);
    }

    public void SubmitPokemon(Pokemon pokemon)
    {
        myPokemons.Add(pokemon);
        string myPokemonData = JsonMapper.ToJson(myPokemons);
        System.IO.File.WriteAllText(dataPath + "myPokemon.json", myPokemonData);
    }

    public void UpdateMyPokemons()
    {
        string myPokemonData = JsonMapper.ToJson(myPokemons);
        System.IO.File.WriteAllText(dataPath + "myPokemon.json", myPokemonData);
    }
}
