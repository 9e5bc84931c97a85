/*
 * Fills one result row's six text fields with the level, the stats and the running perfection
 * range passed in by IVController.
 */
using UnityEngine;
using UnityEngine.UI;

public class IVEntryController : MonoBehaviour {

    public Text LEVEL;
    public Text ATT;
    public Text DEF;
    public Text STA;
    public Text MinPerf;
    public Text MaxPerf;

    public void Setup(string LEVEL, string ATT, string DEF, string STA, string MinPerf, string MaxPerf) {
        this.LEVEL.text = LEVEL;
        this.ATT.text = ATT;
        this.DEF.text = DEF;
        this.STA.text = STA;
        this.MinPerf.text = MinPerf;
        this.MaxPerf.text = MaxPerf;
    }
    
}
