/*
 * Holds one attack's damage and cooldown and derives its damage per second.
 */
using UnityEngine;

[System.Serializable]
public class Attack {

    public EAttackType attackType;
    public int damage;
    public float cooldown;

    public float dps {
        get {
            // A cooldown at or below zero returns the raw damage; otherwise 10 damage over 2.5
            // gives 4.
            return cooldown > 0? damage/cooldown : damage;
        }
    }

    public EElement Element {
        get {
            return DataBinder.Instance.GetAttackElement(attackType);
        }
    }
}
