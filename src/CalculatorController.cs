/*
 * Ranks every stored record against an opponent kind and a desired CP entered in the form. Start
 * fills the kind dropdown and reads an 18 by 18 table of elemental modifiers. Calculate checks the
 * input and starts DisplayRoutine, which takes the ranking from OrderedPokemon and adds one result
 * row per frame, calling LoadingPulse for each row and EndLoading at the end. OrderedPokemon
 * scores each record from its attacks' dps, the modifier table and its CP relative to the desired
 * CP, writes FavorAttack and CombatValue onto the stored records, and sorts by score, highest
 * first.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System.Linq;

[Serializable]
public class MultiDimensionalInt
{
    public int[] intArray;
}

public class CalculatorController : MonoBehaviour
{
    public Dropdown PokemonKind;
    public InputField CPField;
    public Button CalculateButton;
    public GameObject ResultField;
    public GameObject NoPokemonMessage;
    public GameObject ResultForm;
    public Transform EntryContent;
    public GameObject EntryPrefab;
    /// <summary>
    /// Rows made by DisplayRoutine, kept so ClearEntries can destroy them.
    /// </summary>
    List<GameObject> entries = new List<GameObject>();
    /// <summary>
    /// Filled by Start. Entry [a, b] is the modifier of element index a against element index b,
    /// where an index is the base-2 log of an element value.
    /// </summary>
    public float[,] ElementalModifiers = new float[18, 18];
    
    // Use this for initialization
    void Start ()
    {
        PokemonKind.ClearOptions();
        string[] pokemonTypeList = System.Enum.GetNames(typeof(EPokemonType));
        int index = 0;
        PokemonKind.options.Add(new Dropdown.OptionData { text = "None" });
        foreach (string pokemonType in pokemonTypeList)
        {
            index++;
            PokemonKind.options.Add(new Dropdown.OptionData { text = index + ". " + pokemonType });
        }

        CPField.text = string.Empty;
        PokemonKind.value = 0;
        PokemonKind.captionText.text = "None";
        ClearEntries();


        TextAsset tableTextFile = Resources.Load<TextAsset>("elementTable");
        // elementTable must hold at least 18 lines of at least 18 comma-separated floats, or this
        // throws. The figures are read with a point as the decimal separator, whatever the culture.
        string[] lines = tableTextFile.text.Split('\n');
        for (int i = 0; i < 18; i++)
        {
            string[] elementIndexes = lines[i].Split(',');
            for (int j = 0; j < 18; j++)
            {
                ElementalModifiers[i, j] = float.Parse(elementIndexes[j], System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }

    public void ClearEntries()
    {
        for (int i = entries.Count - 1; i >= 0; i--)
        {
            Destroy(entries[i]);
        }
        entries.Clear();
    }

    public void Setup()
    {
        NoPokemonMessage.SetActive(false);
        ResultField.SetActive(false);
        CPField.text = string.Empty;
        PokemonKind.value = 0;
        PokemonKind.captionText.text = "None";
        ClearEntries();
        ResultForm.SetActive(false);
    }

    public void Calculate()
    {
        // Stops a run still adding rows, and its loading pulse, before the list is cleared.
        StopAllCoroutines();
        PokedexController.Instance.EndLoading();
        ClearEntries();
        if (PokemonKind.value <= 0)
            return;
        int input;
        // No result is shown when the CP text is not an integer or is 0. The 0 check also keeps
        // OrderedPokemon from dividing by zero.
        if (!int.TryParse(CPField.text, out input) || input == 0)
            return;
        ResultField.SetActive(true);
        NoPokemonMessage.SetActive(false);
        ResultForm.SetActive(false);
        if (DataController.Instance.myPokemons.Count <= 0)
        {
            NoPokemonMessage.SetActive(true);
            return;
        }
        SoundController.Instance.PlayClip("key");
        ResultForm.SetActive(true);
        StartCoroutine(DisplayRoutine());
    }

    IEnumerator DisplayRoutine()
    {
        List<Pokemon> pokemon = OrderedPokemon();
        // The content height fits one 50-unit row per record, matching the -i*50 offsets below.
        EntryContent.GetComponent<RectTransform>().sizeDelta = new Vector2(740f, pokemon.Count * 50);
        for (int i = 0; i < pokemon.Count; i++)
        {
            PokedexController.Instance.LoadingPulse();
            GameObject entry = Instantiate(EntryPrefab);
            entry.transform.parent = EntryContent;
            entry.transform.localPosition = new Vector3(0f, -(i * 50f), 0f);
            // Setting the parent keeps world scale, so local scale is reset to one right after.
            entry.transform.localScale = Vector3.one;
            EntryController cont = entry.GetComponent<EntryController>();
            string suggestion;
            // FavorAttack was set by OrderedPokemon just before this loop.
            if (pokemon[i].FavorAttack == 1)
                suggestion = "Focus on Primary Attacks";
            else
                suggestion = "Focus on Charge Attacks";
            // Truncates the score to two decimals, so 15.678 shows as 15.67.
            string efficiency = ((System.Math.Truncate(100 * pokemon[i].CombatValue) / 100).ToString());
            // The number shown is the record's 1-based position in the stored list, not its rank.
            cont.Setup((DataController.Instance.myPokemons.IndexOf(pokemon[i]) + 1).ToString(), pokemon[i].name, pokemon[i].CP.ToString(), suggestion, efficiency);
            entries.Add(entry);
            yield return null;
        }
        PokedexController.Instance.EndLoading();
    }

    /// <summary>
    /// Works on the stored records in place, then returns a sorted copy of the list.
    /// </summary>
    public List<Pokemon> OrderedPokemon()
    {
        foreach (Pokemon p in DataController.Instance.myPokemons)
        {
            float power = 1;
            float weakness = 1;
            float primaryDps = 0;
            float secondaryDps = 0;

            Attack primaryAttack = null ;
            Attack secondaryAttack = null;

            if(p.PrimaryAttack > 0)
            {
                primaryAttack = DataBinder.Instance.GetAttack((EAttackType)p.PrimaryAttack);
            }

            if (p.SecondaryAttack > 0)
            {
                secondaryAttack = DataBinder.Instance.GetAttack((EAttackType)p.SecondaryAttack);
            }

            if (primaryAttack != null)
            {
                primaryDps = primaryAttack.dps;
            }
            if (secondaryAttack != null)
            {
                secondaryDps = secondaryAttack.dps;
            }

            List<EElement> myElements = DataBinder.Instance.GetPokemonElements((EPokemonType)p.PokemonType);
            List<EElement> desiredElements = DataBinder.Instance.GetPokemonElements((EPokemonType)PokemonKind.value);

            for (int i = 0; i < myElements.Count; i++)
            {
                for (int j = 0; j < desiredElements.Count; j++)
                {
                    // power starts at 1 and adds the modifier of each own element against each
                    // opponent element, and weakness adds the reverse. Two dual-element kinds
                    // therefore sum four table entries into each.
                    power = power + CompareElements(myElements[i], desiredElements[j]);
                    weakness = weakness + CompareElements(desiredElements[j], myElements[i]);
                }
            }

            if (primaryAttack != null)
            {
                // An attack sharing one of the record's elements gets 1.25 added to its
                // multiplier.
                if (myElements.Contains(primaryAttack.Element))
                {
                    primaryDps = primaryDps * (power + 1.25f);
                }
                else
                {
                    primaryDps = primaryDps * power;
                }
            }
            if (secondaryAttack != null)
            {
                if (myElements.Contains(secondaryAttack.Element))
                {
                    secondaryDps = secondaryDps * (power + 1.25f);
                }
                else
                {
                    secondaryDps = secondaryDps * power;
                }
            }
            // Primary is favoured unless it falls below three quarters of the charge attack; 10
            // against 20 gives FavorAttack 2, since 10 is less than 15.
            if (primaryDps >= secondaryDps * 0.75f)
                p.FavorAttack = 1;
            else
                p.FavorAttack = 2;
            // Charge dps counts half, so 10 and 20 give (10 + 10) / 2 = 10.
            float attackPower = (primaryDps + secondaryDps / 2) / 2;

            int desiredCP = 1;
            if (!int.TryParse(CPField.text, out desiredCP))
                desiredCP = 1;
            float cpRatio = (float)p.CP / desiredCP;

            // For example, CP 1000 against 2000 with weakness 1 and attackPower 10 scores (0.5 +
            // 1) * 10 = 15.
            p.CombatValue = (cpRatio + weakness) * attackPower;

        }
        return DataController.Instance.myPokemons.OrderByDescending(x => x.CombatValue).ToList();
    }

    /// <summary>
    /// Turns each element value into its base-2 log, so 16 becomes 4, and reads that table cell.
    /// </summary>
    float CompareElements(EElement first, EElement second)
    {
        int firstIndex = (int)Mathf.Log((int)first, 2);
        int secondIndex = (int)Mathf.Log((int)second, 2);
        return ElementalModifiers[firstIndex, secondIndex];
    }
}
