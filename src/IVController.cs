/*
 * Estimates a Pokémon's possible stat combinations from the type, HP, CP and dust cost in the
 * form. Calculate and Refine check the inputs, stop any run in progress, clear old rows and start
 * DisplayPerfection; Calculate first empties the cache, while Refine passes it along.
 * DisplayPerfection gathers valid combinations over all levels, adds a row per frame, writes a
 * perfection summary and appends the results to the cache.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class IVController : MonoBehaviour {

    public Dropdown PokemonKind;
    public InputField HPField;
    public InputField CPField;
    public Dropdown DustPrice;
    public GameObject ResultPrefab;
    public Transform ListContent;
    public GameObject ErrorMessage;
    public GameObject ResultList;
    public Text ResultForm;

    /// <summary>
    /// Only the first 50 results get a row and content height, but all of them are still counted in
    /// the summary.
    /// </summary>
    const int MAX_DISPLAY = 50;

    private List<GameObject> results = new List<GameObject>();
    /// <summary>
    /// Holds the results of past runs, each tagged with the dropdown value. Refine needs the last
    /// entry to match the current selection, and Calculate empties it.
    /// </summary>
    private List<PokemonStat> cache = new List<PokemonStat>();

    private void Start() {
        PokemonKind.ClearOptions();

        string[] typeNames = Enum.GetNames(typeof(EPokemonType));
        // Index 0 is None, so option v shows the v-th enum name, numbered from 1, and Calculate
        // casts the dropdown value straight to EPokemonType.
        PokemonKind.options.Add(new Dropdown.OptionData() { text = "None" });
        int cnt = 0;
        foreach (string s in typeNames) {
            cnt++;
            PokemonKind.options.Add(new Dropdown.OptionData() { text = cnt + ". " + s });
        }

        DustPrice.ClearOptions();
        // The 0 entry is a placeholder that Calculate and Refine reject; real costs are parsed
        // back from the caption text.
        DustPrice.options.Add(new Dropdown.OptionData() { text = "0" });
        Array dusts = Enum.GetValues(typeof(EDustLevel));
        foreach (int dust in dusts) {
            DustPrice.options.Add(new Dropdown.OptionData() { text = "" + dust });
        }

        ClearField();
    }

    public void ClearField() {
        PokemonKind.captionText.text = "None";
        PokemonKind.value = 0;
        DustPrice.captionText.text = "0";
        DustPrice.value = 0;
        ErrorMessage.SetActive(false);
        ResultList.SetActive(false);
    }

    public void ClearResults() {
        for (int i = results.Count - 1; i >= 0; i--) {
            Destroy(results[i]);
        }
        results.Clear();
    }

    public void Calculate() {
        if (PokemonKind.value <= 0) {
            return;
        }

        if (DustPrice.value <= 0) {
            return;
        }

        if (CPField.text == string.Empty) {
            return;
        }

        if (HPField.text == string.Empty) {
            return;
        }
        // Stops a run still adding rows, and its loading pulse, before the list is cleared.
        StopAllCoroutines();
        PokedexController.Instance.EndLoading();
        ErrorMessage.SetActive(false);
        ClearResults();
        cache.Clear();
        ResultList.SetActive(false);
        PokemonIV p = new PokemonIV((EPokemonType)PokemonKind.value, int.Parse(HPField.text), int.Parse(CPField.text), int.Parse(DustPrice.captionText.text), 0, null);
        StartCoroutine(DisplayPerfection(p));
    }

    public void Refine() {
        if(cache.Count <= 0) {
            return;
        }
        // Refine works only on the same type as the last cached run; picking another type makes it
        // return without doing anything.
        if (cache[cache.Count-1].PokemonType!=PokemonKind.value) {
            return;
        }

        if (DustPrice.value <= 0) {
            return;
        }

        if (CPField.text == string.Empty) {
            return;
        }

        if (HPField.text == string.Empty) {
            return;
        }

        // Stops a run still adding rows, and its loading pulse, before the list is cleared.
        StopAllCoroutines();
        PokedexController.Instance.EndLoading();
        ErrorMessage.SetActive(false);
        ClearResults();
        ResultList.SetActive(false);
        // Unlike Calculate, this keeps the cache and passes it in, and new results are appended to
        // it when the run finishes.
        PokemonIV p = new PokemonIV((EPokemonType)PokemonKind.value, int.Parse(HPField.text), int.Parse(CPField.text), int.Parse(DustPrice.captionText.text), 0, cache);
        StartCoroutine(DisplayPerfection(p));
    }

    IEnumerator DisplayPerfection(PokemonIV p) {
        List<PokemonStat> valids = new List<PokemonStat>();

        // Steps half a level at a time from LevelMin to LevelMax.
        for (float level = p.LevelMin; level <= p.LevelMax; level += 0.5f) {
            List<PokemonStat> combos = p.SetLevel(level);
            if (combos == null)
                continue;
            for (int i = 0; i < combos.Count; i++) {
                valids.Add(new PokemonStat(combos[i].STA, combos[i].ATT, combos[i].DEF));
                valids[valids.Count - 1].Level = level;
            }
        }
        if (valids.Count > 0) {
            ResultList.SetActive(true);
            // These hold the running minimum and maximum of stat sums, so each row shows the range
            // seen so far, not the final one.
            float minPerf = 46;
            float maxPerf = -1;
            // The height is 50 per shown row; for example, 120 results give 2500.
            ListContent.GetComponent<RectTransform>().sizeDelta = new Vector2(740, (valids.Count <= MAX_DISPLAY ? valids.Count : MAX_DISPLAY) * 50);
            for (int i = 0; i < valids.Count; i++) {
                int sum = valids[i].ATT + valids[i].DEF + valids[i].STA;
                minPerf = Mathf.Min(sum, minPerf);
                maxPerf = Mathf.Max(sum, maxPerf);
                if (i < MAX_DISPLAY) {
                    GameObject go = Instantiate(ResultPrefab);
                    IVEntryController controller = go.GetComponent<IVEntryController>();
                    controller.Setup(valids[i].Level.ToString(), valids[i].ATT.ToString(), valids[i].DEF.ToString(), valids[i].STA.ToString(), minPerf.ToString(), maxPerf.ToString());
                    go.transform.parent = ListContent;
                    go.transform.localPosition = new Vector3(0, -(i * 50));
                    go.transform.localScale = Vector3.one;
                    results.Add(go);
                }
                PokedexController.Instance.LoadingPulse();
                // Yields one frame per result, including results beyond MAX_DISPLAY, so long lists
                // keep the loading pulse turning.
                yield return null;
            }
            // Sums become whole percents of 45, so a sum of 30 gives floor(66.67) = 66; the
            // average is floored from the two already rounded values.
            minPerf = (Mathf.Floor(minPerf / 45.0f * 100.0f));
            maxPerf = (Mathf.Floor(maxPerf / 45.0f * 100.0f));
            float averagePerf = Mathf.Floor((minPerf + maxPerf) / 2.0f);
            ResultForm.text = "Possible Combinations <color=#ff0000ff>" + valids.Count + "</color>. Min Perfection : <color=#ff0000ff>" + minPerf + "%</color>. Max Perfection <color=#ff0000ff>" + maxPerf + "%</color>. Average Perfection <color=#ff0000ff>" + averagePerf + "%</color>.";
            foreach (PokemonStat valid in valids)
                valid.PokemonType = PokemonKind.value;
            cache.AddRange(valids);

            PokedexController.Instance.EndLoading();
        }
        else{
            // No combination was found at any level, so only the error message is shown.
            ErrorMessage.SetActive(true);
            ResultList.SetActive(false);
        }
    }
}
